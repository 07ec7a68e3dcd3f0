/*
 * Bobs the object endlessly to local y -0.6 and back, each leg lasting a random 1 to 1.3 seconds.
 */
using UnityEngine;

public class MoveUpDown : MonoBehaviour {

	private float speed;

	void Start () {
		speed  = Random.Range(1f,1.3f);
		iTween.MoveTo(gameObject,iTween.Hash("y", -0.6, "time", speed, "looptype", iTween.LoopType.pingPong, "easeType", "easeInQuad","isLocal",true));	
	}
	
	void Update () {
	}
}
