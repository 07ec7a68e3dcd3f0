/*
 * Scrolls a ground segment toward -z by the game speed each frame and wraps it from below -100 to
 * 100. With a FollowObject set, it moves only while the follower is further along z than itself,
 * and each such move places the follower 100 units ahead of it.
 */
using UnityEngine;

public class GroundScroll : MonoBehaviour {
	
	public GameObject FollowObject;
	private GameManager GM;

	void Start () {
		GM = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	void Update () {
		if(FollowObject != null)
		{
		if(FollowObject.transform.position.z > transform.position.z)
		{
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z -GM.PlayerSpeed);
		FollowObject.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 100);
		}
		}else{
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z -GM.PlayerSpeed);
		}
		
		// The wrap spans 200 units, e.g. z -100.1 jumps to 100.
		if(transform.position.z < -100){
		transform.position = new Vector3(transform.position.x, transform.position.y, 100);
		}
	}
}
