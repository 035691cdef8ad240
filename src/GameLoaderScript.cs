using UnityEngine;

public class GameLoaderScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Loads the scene named "GameScene" as soon as this object starts.
		Application.LoadLevel("GameScene");
	}
	

}
