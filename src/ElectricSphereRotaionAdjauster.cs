/*
 * After each Update, forces world rotation to a fixed 90° X tilt.
 */
using UnityEngine;

public class ElectricSphereRotaionAdjauster : MonoBehaviour
{
    private static Quaternion defaultRotation = Quaternion.Euler (90, 0, 0);

    void LateUpdate()
    {
        gameObject.transform.rotation = defaultRotation;
    }
}
