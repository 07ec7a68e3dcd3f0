using UnityEngine;

public class BackButton : MonoBehaviour {

	public string BackScene;
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown fires only on the frame the key goes down, so a key still held in the next
		// scene does nothing.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The literal "Exit" quits the app instead of loading a scene.
			if (BackScene == "Exit")
			{
				Debug.Log("Exit Program");
			    Application.Quit();
			}
			else
			{
				Application.LoadLevel(BackScene);
			}
		}
	}
}
