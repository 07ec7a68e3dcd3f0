using UnityEngine;

public class Spawner : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
		// Draws only in the editor's debug view, from this spawner back along z to -100.
		Debug.DrawLine(transform.position,new Vector3(transform.position.x,transform.position.y,-100),Color.red);
	}
}
