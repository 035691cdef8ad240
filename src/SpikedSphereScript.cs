using UnityEngine;

// The sizzling of a spiked sphere: its micro lightnings show while an electric tube is within the
// discharge radius (CycleDeletionPuzzleGrid.updateSpikedSpheresMicroLigtnings).
public class SpikedSphereScript : MonoBehaviour {
	public GameObject microLightnings;

	// Made when the grid first asks for them: Awake waits for the piece's object to be activated,
	// and pieces are made before the game screen shows.
	GameObject getMicroLightnings() {
		if(microLightnings == null) {
			// A blank placeholder for the lightning effect, hidden until a discharge is near.
			microLightnings = new GameObject("Micro Lightnings");
			microLightnings.transform.SetParent(gameObject.transform);
			microLightnings.SetActive(false);
		}
		return microLightnings;
	}

	public void enableMicroLightninigs() {
		getMicroLightnings().SetActive(true);
	}

	public void disableMicroLightninigs() {
		getMicroLightnings().SetActive(false);
	}
}
