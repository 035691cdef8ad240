using UnityEngine;

//In mobile games where both CPU and GPU are severely constrained compared to
// desktop machines, it is often useful to deliberately limit the application frame rate, in
// order to save battery power. For example, a puzzle game doesn't really need to run over
//30 FPS to provide good experience. It is often reasonable to limit the frame rate that way;
// while at the same time still using most of the processing power for the actual game.

public enum FrameRateLimiterMode { noVSync = 0, vertSync = 1, halfVertSync = 2, targetFrameRate = 3 };

/// <summary>
/// Only the first instance registers. The static setters use singletone, so they need an Awake to
/// have run first.
/// </summary>
public class FrameRateLimiter : MonoBehaviour
{
    public int targetFrameRate = 30;


    public FrameRateLimiterMode vSyncMode;
    //not works, if vSync enabled [QualitySettings.vSyncCount != 0] Application.targetFrameRate is ignored 

    public static FrameRateLimiter singletone;

    void Awake()
    {
        if (singletone == null)
        {
            singletone = this;
            apply();
        }
        else
        {
            TopLevelLogic.LogErrorMustBeOnlyOne("FrameRateLimiter");
        }
    }

    public static void setTargetFrameRateMode(int frameRate)
    {
        singletone.vSyncMode = FrameRateLimiterMode.targetFrameRate;
        singletone.targetFrameRate = frameRate;
        apply();
    }


    public static void setVertSyncMode(FrameRateLimiterMode mode)
    {
        singletone.vSyncMode = mode;
        apply();
    }

    public static void setHalfVertSyncMode()
    {
        singletone.vSyncMode = FrameRateLimiterMode.halfVertSync;
        apply();
    }

    static void apply()
    {
        // Enum values 1 and 2 are used directly as vSyncCount. targetFrameRate mode forces 0,
        // since a nonzero vSyncCount makes Application.targetFrameRate ignored.
        QualitySettings.vSyncCount = singletone.vSyncMode == FrameRateLimiterMode.targetFrameRate ? 0 : (int)singletone.vSyncMode;
        // This is set in every mode but only takes effect when vSyncCount is 0.
        Application.targetFrameRate = singletone.targetFrameRate;
    }
}
