/*
 * Screen helpers: a GUI label placed by a 15-pixel line index, and the diagonal size from pixels
 * and DPI, e.g. 1080x1920 at 440 dpi gives about 5.0 inches.
 */
using UnityEngine;

public class ScreenUtils 
{
    public ScreenUtils()
    {
        
    }

    public static void labelAtLine(int line, string labelText)
    {
        GUI.Label(new Rect(0, line * 15, Screen.width, Screen.height), labelText);
    }

    public static float getScreenDiagonalInInches()
    {
        float dpi = Screen.dpi;
        if (dpi == 0)
        {
            //unknown size
            return 0.0f;
        }

        float w = Screen.width / dpi;
        float h = Screen.height / dpi;

        return Mathf.Sqrt(w * w + h * h);
    }

}
