/*
 * Pulses this object's scale to ScaleF on every axis and back in an endless ping-pong iTween
 * started in Start. When stoptime is positive, the tween is stopped by name after that many
 * seconds.
 */
using UnityEngine;

public class ButtonScaler : MonoBehaviour {
	
	private GameObject ScaleObject;
	private Vector3 FinalScale;
	public float ScaleF;
	public float time;
	public string ease;
	public float stoptime;

	void Start () {	
		// A single space entered in the Inspector selects easeOutQuad.
		if(ease == " "){
			ease = "easeOutQuad";
		}
		// ScaleObject is private and never assigned here, so it always falls back to this object.
		if(ScaleObject == null){
			ScaleObject = gameObject;
		}
		FinalScale = new Vector3(ScaleF, ScaleF, ScaleF);
		iTween.ScaleTo (ScaleObject, iTween.Hash("scale", FinalScale, "time", time, "loopType", iTween.LoopType.pingPong, "easetype", ease, "Name", "ButtonScaler"));	
		if(stoptime > 0)
		Invoke ("StopTween", stoptime);
	}
	
	public void StopTween () {
		if(stoptime > 0)
	    iTween.StopByName ("ButtonScaler");
	}
}
