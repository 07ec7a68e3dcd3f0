using UnityEngine;

public class AdsLoad : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Requests an interstitial ad as soon as this object starts in the scene.
		UM_AdManager.LoadInterstitialAd();
	}
}
