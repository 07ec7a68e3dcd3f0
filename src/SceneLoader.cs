using UnityEngine;

public class SceneLoader : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Opens the Menu scene as soon as this starts.
        Application.LoadLevel("Menu");
	}


}
