// Plain stand-in of the ad service: no ad network is here, so no ad is shown; it logs the request.
using UnityEngine;

public static class UM_AdManager
{
	public static void LoadInterstitialAd() => Debug.Log("UM_AdManager: interstitial ad requested (no ad service here)");
}
