/*
 * Adds an iTween camera fade layer at start, then fades it to opaque (FadeOut) or clear (FadeIn)
 * over two seconds.
 */
using UnityEngine;

public class CameraFade : MonoBehaviour {

    public Texture2D cameraTexture;
	private bool faded;
	
	void Start() {
        iTween.CameraFadeAdd(cameraTexture, 200);
	}

	public void FadeOut(){
	    iTween.CameraFadeTo(1, 2);
	}
	 
	public void FadeIn  (){
	    iTween.CameraFadeTo(0, 2);
	}

}
