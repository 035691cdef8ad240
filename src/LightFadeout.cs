/*
 * Holds a Light on for a delay, then fades its intensity to zero and switches it off. Nothing
 * happens until setTimers is called. Once the delay expires, Update disables the LightFlickering
 * component on the same object so it stops overwriting intensity, and snapshots the current
 * intensity. Each later frame scales that snapshot by CubeInterp of the remaining fraction of
 * fadeOutTime.
 */
using UnityEngine;

public class LightFadeout : MonoBehaviour {

    private float timeBeforeStartToFadeOut;
    private float fadeOutTime;
    private float fadeOutCountdown;
    bool fadeStarted;
    float lightIntencity;

    bool processingEnabled;

	public void setTimers(float timeBeforeStartToFadeOut0, float fadeOutTime0)
    {
        timeBeforeStartToFadeOut = timeBeforeStartToFadeOut0;
        fadeOutTime = fadeOutTime0;
        fadeStarted = false;
        GetComponent<Light>().enabled = true;
        processingEnabled = true;

    }


	void Update () {

        if (!processingEnabled)
        {
            return;
        }

        if (!fadeStarted)
        {
            timeBeforeStartToFadeOut -= Time.deltaTime;
            if (timeBeforeStartToFadeOut <= 0.0f)
            {
                fadeStarted = true;
                LightFlickering flickering = gameObject.GetComponent<LightFlickering>();
                flickering.enabled = false;
                fadeOutCountdown = fadeOutTime;
                lightIntencity = GetComponent<Light>().intensity;
            }
        }
        else
        {
            fadeIteration();
        }

	}

    void fadeIteration()
    {

        fadeOutCountdown -= Time.deltaTime;

        // After the light turns off, Update keeps calling fadeIteration, which returns here on
        // every frame.
        if (fadeOutCountdown <= 0.0f )
        {
            GetComponent<Light>().enabled = false;
            return;
        }
       
        //in: 1..0
        float interp = CubeInterp.getFloat(fadeOutCountdown/fadeOutTime);
        GetComponent<Light>().intensity = lightIntencity * interp;

    }
}
