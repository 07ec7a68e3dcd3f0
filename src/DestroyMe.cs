/*
 * Destroys its object destroytime seconds after start, or after one second when destroytime is
 * zero.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {

	public float destroytime;
	
	void Start () {
		if(destroytime == 0)
		{
		destroytime = 1f;
		}
		Destroy(gameObject, destroytime);
	}

}
