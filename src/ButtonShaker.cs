/*
 * Pops this object in from zero scale after StartDelay seconds, playing the button sound. It also
 * offers position and rotation shake tweens for other code to call.
 */
using UnityEngine;

public class ButtonShaker : MonoBehaviour {
	
	private GameObject ShakeObject;
	private Vector3 FinalScale;
	public float StartDelay;
	private float ScaleF;
	/// <summary>
	/// onetime makes PopUp run only once, even if it is invoked again.
	/// </summary>
	private	bool onetime;
	private SoundManager SM;

	void Start () {	
		onetime = true;
		// Needs a GameObject named SoundManager in the scene; otherwise Find returns null and
		// Start throws.
		SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		if(ShakeObject == null){
		ShakeObject = gameObject;
		}
		FinalScale = new Vector3(0f, 0f, 0f);
		
		Invoke("PopUp", StartDelay);
	}
	
	public void ShakePos () {
	    iTween.ShakePosition (ShakeObject, iTween.Hash("x", 100f, "time", 1f));	
	}
	
	public void ShakeRot () {
	    iTween.ShakeRotation (ShakeObject, iTween.Hash("z", 15f, "time", 1f));	
	}
	
	public void PopUp () {
		if(onetime){
		onetime = false;
	    // ScaleFrom animates from the zero vector up to the object's current scale.
	    iTween.ScaleFrom (ShakeObject, iTween.Hash("scale", FinalScale, "time", 0.8f, "easetype", "easeOutBack", "Name", "PopUp" ));
		SM.ButtonSound();
		}	
	}
  

}
