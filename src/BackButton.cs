using UnityEngine;

public class BackButton : MonoBehaviour {

	public string BackScene;
	
	// Update is called once per frame
	void Update () {
		// GetKey fires every frame while held, so the load or quit may be requested repeatedly.
		if(Input.GetKey(KeyCode.Escape))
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
