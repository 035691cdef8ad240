using UnityEngine;

// The sizzling of a spiked sphere: its micro lightnings show while an electric tube is within the
// discharge radius (CycleDeletionPuzzleGrid.updateSpikedSpheresMicroLigtnings).
public class SpikedSphereScript : MonoBehaviour {
	public GameObject microLightnings;

	void Awake() {
		if(microLightnings == null) {
			// A blank placeholder for the lightning effect, hidden until a discharge is near.
			microLightnings = new GameObject("Micro Lightnings");
			microLightnings.transform.SetParent(gameObject.transform);
			microLightnings.SetActive(false);
		}
	}

	public void enableMicroLightninigs() {
		microLightnings.SetActive(true);
	}

	public void disableMicroLightninigs() {
		microLightnings.SetActive(false);
	}
}
