using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors the coin count into a UI Text every frame.
/// </summary>
public class CoinShowStatus : MonoBehaviour {
	
	public GameObject CoinTextObj;
	private Text CoinText;
	private CoinManager CM;
	
	// Use this for initialization
	void Start () {
		CM = GameObject.Find("CoinManager").GetComponent<CoinManager>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(CoinTextObj != null)
		{
			// Looked up each frame so CoinTextObj can be swapped at runtime.
			CoinText = CoinTextObj.GetComponent<Text>();
			CoinText.text = CM.Coin.ToString();
		}
	}	
}
