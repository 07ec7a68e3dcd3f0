/*
 * Scrolls scenery toward the camera every frame by GameManager's PlayerSpeed. Once past
 * SpawnFreePoint, it jumps back to EnvSpawnPoint, so a few pieces loop endlessly.
 */
using UnityEngine;

public class SideScroll : MonoBehaviour {

    GameManager GM;

	// Use this for initialization
	void Start () {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () 
        {
               // The step is not scaled by frame time, so PlayerSpeed is units per frame.
               transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - GM.PlayerSpeed);
               if (transform.position.z < GM.SpawnFreePoint)
               {
                   transform.position = new Vector3(transform.position.x, transform.position.y, GM.EnvSpawnPoint);
               }
        
        }
}
