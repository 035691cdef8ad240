/*
 * Spawns one explosion effect at a grid cell by cloning the inactive template; each clone destroys
 * itself after a set time.
 */
using UnityEngine;

public partial class CycleDeletionGame : MonoBehaviour
{
	private static void createExplosionParticleAt(int x, int y)
	{
		var worldPosition = CycleDeletionPuzzleGrid.gridPositionToWorldPosition(x, y);

		// Briefly activating the template makes the clone start out active.
		explosionSample.SetActive(true);
		GameObject newExplosion = (GameObject)Instantiate(
			explosionSample,
			worldPosition,
			Quaternion.identity
		);
		explosionSample.SetActive(false);

		newExplosion.transform.SetParent(MeshSamples.gameTubesParentTransform);

		Destroy(newExplosion, explosionLifeTime);
	}
}
