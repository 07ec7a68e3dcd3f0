using UnityEngine;

public class PreSplash : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // Runs on Awake to move straight to the Splash scene.
        Application.LoadLevel("Splash");

	}
}
