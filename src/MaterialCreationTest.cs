/*
 * The component's Start is empty, so attaching it does nothing.
 */
using UnityEngine;

public class MaterialCreationTest : MonoBehaviour {
    void Start() {
    }
}
