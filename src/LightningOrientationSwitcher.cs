/*
 * Pulses the x scale of each attached object using one shared static value, so all instances stay
 * in step. updateElectricBeamScale advances a one-second cycle that climbs from minScale to
 * maxScale in the first 0.05 and falls back over the remaining 0.95, eased by CubeInterp. Update
 * only copies the shared value, so the beams hold still unless updateElectricBeamScale is called
 * each frame.
 */
using UnityEngine;

public class LightningOrientationSwitcher : MonoBehaviour {
    private bool switchFlag;

    private const float minToMaxTime = 0.05f;
    private const float maxToMinTime = 1 - minToMaxTime;
    private const float fullCycleTime = 1;

    private const float minScale = 0.03f;
    private const float maxScale = 0.06f;
    private const float scaleDelta = maxScale - minScale;

    private static float stateTimer = minToMaxTime;
    private static float beamLocalScale = minScale;

    public static void updateElectricBeamScale() {
        stateTimer += Time.deltaTime;
        // The loop removes whole cycles, so a long frame still lands in [0, 1): 0.9 + 2.3 = 3.2
        // becomes 0.2.
        while (stateTimer >= fullCycleTime)
            stateTimer--;

        float scaleFactor;
        // On the falling side, a timer of 0.5 gives (1 - 0.5) / 0.95 ≈ 0.526 before easing.
        if (stateTimer <= minToMaxTime)
            scaleFactor = stateTimer / minToMaxTime;
        else
            scaleFactor = (fullCycleTime - stateTimer) / maxToMinTime;

        scaleFactor = CubeInterp.getFloat(scaleFactor);
        
        beamLocalScale = minScale + scaleFactor * scaleDelta;
    }

    private void Update() {
        Vector3 scale = gameObject.transform.localScale;
        scale.x = beamLocalScale;
        gameObject.transform.localScale = scale;
    }    
}
