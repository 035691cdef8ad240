/*
 * Holds a public Material array that other components can read.
 */
using UnityEngine;

public class DigitMaterialSet : MonoBehaviour {

	public Material[] digitMaterial;

}
