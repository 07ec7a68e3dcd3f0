/*
 * Sets the named clip's playback speed on this object's Animation once, at start.
 */
using UnityEngine;

public class AnimationSpeedSetter : MonoBehaviour {
	
	public float AnimationSpeed;
	public string AnimationName;
	
	void Start() {
		GetComponent<Animation>()[AnimationName].speed = AnimationSpeed;
	}
}
