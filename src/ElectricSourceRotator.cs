/*
 * After every Update, sets this object's local rotation to GridObject.commonRotation.
 */
using UnityEngine;

public class ElectricSourceRotator : MonoBehaviour
{
    void LateUpdate()
    {
        gameObject.transform.localRotation = GridObject.commonRotation;
    }
}
