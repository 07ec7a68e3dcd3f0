/*
 * Loops the swim clip whenever nothing is playing, and plays the attack clip when a Player-tagged
 * collider enters this trigger.
 */
using UnityEngine;
 
public class AttackAnimation : MonoBehaviour {
	
	public string AttackAni;
	public string SwimAni;
	private Animation Ani;

	void Start () {
		Ani = GetComponent<Animation>();
	}

	void Update () {
		// A swim name of a single space turns off the idle loop.
		if(SwimAni == " "){return;}
		else if(!Ani.isPlaying)
			GetComponent<Animation>().Play(SwimAni);		
	}

	void OnTriggerEnter(Collider other){
        if(other.gameObject.tag == "Player")
			GetComponent<Animation>().Play(AttackAni);
	}
}
