using UnityEngine;

//It calculates frames/second over each updateInterval,
//so the display does not keep changing wildly.

public class HUDFPS : MonoBehaviour
{
    public bool drawCounterOnScreen;

    public float updateInterval = 0.5f;

    /// <summary>
    /// These counters are static, so every active HUDFPS instance advances the same counters.
    /// </summary>
    static float accum = 0.0f;
    static int frames = 0; // Frames drawn over the interval
    static float timeleft; // Left time for current interval
    static string fpsStr = null;

    void Start()
    {
        timeleft = updateInterval;
    }

    static float fps = 0;

    void Update()
    {
        // A frame of time scale zero has no time of its own to count.
        if (Time.deltaTime <= 0f) return;
        timeleft -= Time.deltaTime;
        // Per-frame rates are summed and then averaged. At timeScale 1, frames of 0.02 s and 0.04
        // s give (50 + 25) / 2 = 37.5.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        if (timeleft <= 0.0)
        {
            // display two fractional digits (f2 format)
            fps = (accum / frames);
            if (drawCounterOnScreen)
                fpsStr = string.Format("{0:F2} FPS", fps);
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }

    void OnGUI()
    {
        if ((drawCounterOnScreen) && (fpsStr != null))
            GUI.Label(new Rect(0, Screen.height - 30, 100, 30), fpsStr);
    }

    /// <summary>
    /// Returns 0 until the first interval has finished.
    /// </summary>
    public static float getFPS()
    {
        return fps;
    }
}
