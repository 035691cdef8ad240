/*
 * Shows a pulsing image while SynchronizationCanvas reports an upload in progress.
 * showOrHideIfRequired matches visibility to saveToCloudInProgress. Update advances the shared
 * timer so opacity swings between 0.2 and 0.7 and back every half second.
 */
using UnityEngine;
using UnityEngine.UI;

public class UploadIndicatorCanvas : MonoBehaviour {
    const float minOpacity = 0.2f;
    const float maxOpacity = 0.7f;
    const float blinkPeriod = 0.5f;
    const float halfBlinkPeriod = 0.25f;

    public static GameObject ui;
    static Image uploadIndicatorImage;

    static float curBlinkTime;

    public static void setup() {
        SceneUtils.tryToFindMandatoryNamedObject(out ui, "Upload Indicator Canvas");
        SceneUtils.tryToFindMandatoryNamedObjectComponent(out uploadIndicatorImage, "Upload Indicator Image");
        ui.SetActive(false);
    }

    public static void showOrHideIfRequired() {
        if (SynchronizationCanvas.saveToCloudInProgress) {
            if (ui.activeSelf) {
                return; //changing opacity in update()
            }
            // Showing restarts the cycle from zero, so the image appears near its minimum opacity.
            curBlinkTime = 0.0f;
            updateImageOpacity();
            ui.SetActive(true);
        } else {
            if (!ui.activeSelf) {
                return;
            }
            ui.SetActive(false);
        }
    }

    void Update() {
        if (ui == null) {
            return;
        }
        updateImageOpacity();
    }

    static void updateImageOpacity() {
        curBlinkTime += Time.deltaTime;
        // Long frames wrap several periods: a time of 1.2 becomes 0.7 and then 0.2.
        while (curBlinkTime > blinkPeriod) {
            curBlinkTime -= blinkPeriod;    
        }
        // Triangle wave: times 0.1 and 0.4 both give a distance of 0.1, which scales to 0.4 before
        // interpolation.
        var t = curBlinkTime < halfBlinkPeriod ? curBlinkTime : (blinkPeriod - curBlinkTime);
        t /= halfBlinkPeriod;
        t = CubeInterp.getFloat(t);

        // Linear blend of the interpolated value: 0 gives opacity 0.2 and 1 gives 0.7.
        var opacity = minOpacity *(1 - t) + maxOpacity * t;
        uploadIndicatorImage.color = new Color(1, 1, 1, opacity);
    }
}
