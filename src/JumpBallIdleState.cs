/*
 * Moves the attached object every frame along a looping hop path driven by GridObject's shared
 * phase index and phase time. Even phases feed the phase time to the parabola directly and odd
 * phases feed 1 - time, so each odd phase replays the previous curve backward. Phases 0–7 hold x
 * at the left edge, slide it across the center, hold it at the right edge, then slide it back.
 */
using UnityEngine;

public class JumpBallIdleState : MonoBehaviour {
    private const float minX = -0.35f;
    private const float maxX = 0.35f;

    private const float minY = -0.35f;
    private const float maxY = 0.35f;

    private void Update() {
        float newX = 0;

        float parabolaSemiPhaseTime = (GridObject.commonJumpBallPhaseIndex & 1) == 0
            ? GridObject.commonJumpBallPhaseTime
            : (1 - GridObject.commonJumpBallPhaseTime);
        // y stays in minY..maxY only while parabolaSegment returns 0..1; for example, 0.5 gives y
        // = 0.
        float y = minY + (maxY - minY) * ParabolicTrajectory.parabolaSegment(parabolaSemiPhaseTime);

        // Any phase index outside 0–7 leaves newX at its initial 0.
        switch (GridObject.commonJumpBallPhaseIndex) {
            case 0:
            case 1:
                newX = minX;
                break;

            case 2:
                newX = minX + (0 - minX) * GridObject.commonJumpBallPhaseTime;
                break;
            case 3:
                // Phase 3 continues from the center where phase 2 ended. For example, time 0.5
                // gives -0.35 + 0.35 * 1.5 = 0.175, and time 1 reaches maxX.
                newX = minX + (0 - minX) * (1 + GridObject.commonJumpBallPhaseTime);
                break;

            case 4:
            case 5:
                newX = maxX;
                break;

            case 6:
                newX = maxX + (0 - maxX) * GridObject.commonJumpBallPhaseTime;
                break;
            case 7:
                newX = maxX + (0 - maxX) * (1 + GridObject.commonJumpBallPhaseTime);
                break;
        }

        // Only x and y are replaced; z is kept, and all values are relative to the parent.
        Vector3 pos = gameObject.transform.localPosition;
        pos.x = newX;
        pos.y = y;
        gameObject.transform.localPosition = pos;
    }
}
