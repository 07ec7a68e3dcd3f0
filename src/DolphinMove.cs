/*
 * Runs a dolphin sweep. Move starts it, and Update then pushes the object along z each frame,
 * keeps its collider and seven child objects enabled and fades its sound. Once z passes 100, the
 * dolphin jumps back to -5 and stops. While idle, the collider and children are disabled. Every
 * frame, the mute state follows the SoundManager's SfxOn flag.
 */
using UnityEngine;

public class DolphinMove : MonoBehaviour {

	public float DolphinSpeed;
	public bool Run;
	private AudioSource AS;	
	private SoundManager SM;
	private BoxCollider BoxC;
	public GameObject D1;
    public GameObject D2;
	public GameObject D3;
	public GameObject D4;
	public GameObject D5;
	public GameObject D6;
    public GameObject D7;
		
	void Start () {
		SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		AS = gameObject.GetComponent<AudioSource>();
		Run = false;		
		AS.Stop();
		AS.volume = 1f;
		BoxC = gameObject.GetComponent<BoxCollider>();
		// The trigger stays off until Move, so the idle dolphin touches nothing.
		BoxC.enabled = false;
	}

	void Update () {
		if(Run){
			BoxC.enabled = true;
			if(!D1.activeSelf){
		    D1.SetActive(true);}
			if(!D2.activeSelf){
		    D2.SetActive(true);}
			if(!D3.activeSelf){
		    D3.SetActive(true);}
			if(!D4.activeSelf){
		    D4.SetActive(true);}
			if(!D5.activeSelf){
		    D5.SetActive(true);}
			if(!D6.activeSelf){
		    D6.SetActive(true);}
			if(!D7.activeSelf){
		    D7.SetActive(true);}
			
		// DolphinSpeed is added per frame and is not scaled by deltaTime.
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + DolphinSpeed);
		   // Volume falls by 0.005 each frame, reaching zero after 200 frames, about 3.3 seconds
		   // at 60 fps.
		   AS.volume = AS.volume - 0.005f;
			if(transform.position.z > 100){
			// Resets to z -5, ready for the next Move.
			transform.position = new Vector3(transform.position.x, transform.position.y, -5);
			Run = false;
			if(AS.isPlaying)
			AS.Stop();
			}
		}else{
			BoxC.enabled = false;
			if(D1.activeSelf){
		    D1.SetActive(false);}
			if(D2.activeSelf){
		    D2.SetActive(false);}
			if(D3.activeSelf){
		    D3.SetActive(false);}
			if(D4.activeSelf){
		    D4.SetActive(false);}
			if(D5.activeSelf){
		    D5.SetActive(false);}
			if(D6.activeSelf){
		    D6.SetActive(false);}
			if(D7.activeSelf){
		    D7.SetActive(false);}
		}
		
			if(SM.SfxOn){
			AS.mute = false;
			}else{
			AS.mute = true;
			} 
	}
	public void Move()
    { 
	   Run = true;
		// Restores full volume, so a repeated Move cancels the fade.
		AS.volume = 1f;
		if(!AS.isPlaying)
		AS.Play();
	}
}
