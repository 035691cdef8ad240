using UnityEngine;

/// <summary>
/// The countdown shown on a piece: two digits drawn with the digit materials of the scene's
/// DigitMaterialSet, material i drawing digit i. The tens digit is hidden below 10.
/// </summary>
public class TimerMeshSet : MonoBehaviour {
	private const int digitCount = 10;

	private static Material[] digitMaterials;

	public MeshRenderer tensDigit;
	public MeshRenderer unitsDigit;

	public static void setupStatic() {
		DigitMaterialSet digitMaterialSet;
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out digitMaterialSet, "Digit Material Set");
		digitMaterials = digitMaterialSet.digitMaterial;
	}

	public void setValue(int value) {
		int tens = (value / digitCount) % digitCount;
		tensDigit.gameObject.SetActive(tens != 0);
		tensDigit.sharedMaterial  = digitMaterials[tens];
		unitsDigit.sharedMaterial = digitMaterials[value % digitCount];
	}
}
