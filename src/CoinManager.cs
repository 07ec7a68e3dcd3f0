/*
 * Holds the player's coin balance, loads it from ZPlayerPrefs at start and saves it after every
 * change. Each change also plays the cashier sound through the SoundManager. A purchase by product
 * id either sets the NoAds flag or adds a fixed coin pack, and each ad reward adds five coins and
 * counts one more ad shown.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour {

	public int Coin;
	private SoundManager SM;

	void Start () {
		SM= GameObject.Find ("SoundManager").GetComponent<SoundManager>();
		// A nonzero Inspector value overrides the stored balance, and zero loads the saved one.
		if(Coin == 0){
		 Coin = ZPlayerPrefs.GetInt("Coin");
		 Debug.Log("Coin: "+ ZPlayerPrefs.GetInt("Coin") +", Encrypt: " + ZPlayerPrefs.GetRowString("Coin"));
        }
	}
	
	public void CoinMinus(int x){
		// The balance is not checked here, so callers must make sure it covers x.
		Coin = Coin-x;
		ZPlayerPrefs.SetInt("Coin", Coin);
		SM.GetCashierSound();
		ZPlayerPrefs.Save();
	}
	 public void CoinPlus(int x){
		Coin = Coin+x;
		ZPlayerPrefs.SetInt("Coin", Coin);
		SM.GetCashierSound();
		ZPlayerPrefs.Save();
	}
	
	public void CoinIapPlus(string PID){		
		// The no-ads id only sets its flag. Otherwise the pack ids add 200, 500 or 1000, and an
		// unknown id adds nothing but still rewrites the balance.
		if(PID == "managed_no_ads_01"){
		ZPlayerPrefs.SetInt("NoAds", 1);
		}else{
		if(PID == "managed_coin_small_01"){Coin = Coin + 200;}
		if(PID == "managed_coin_medium_01"){Coin = Coin + 500;}
		if(PID == "managed_coin_large_01"){Coin = Coin + 1000;}
		ZPlayerPrefs.SetInt("Coin", Coin);
		}
        // Marks the product id as bought in plain PlayerPrefs, apart from the ZPlayerPrefs values.
        PlayerPrefs.SetInt(PID, 1);
		SM.GetCashierSound();
		ZPlayerPrefs.Save();
		Debug.Log("Coin: "+ ZPlayerPrefs.GetInt("Coin") +", Encrypt: " + ZPlayerPrefs.GetRowString("Coin"));
		Debug.Log("NoAds: "+ ZPlayerPrefs.GetInt("NoAds") +", Encrypt: " + ZPlayerPrefs.GetRowString("NoAds"));		
	}
	
	public void CoinShowADs(){		
		ZPlayerPrefs.SetInt("ShowAds", ZPlayerPrefs.GetInt("ShowAds")+1);
		Coin = Coin + 5;
		ZPlayerPrefs.SetInt("Coin", Coin);
		ZPlayerPrefs.Save();
		Debug.Log("Coin: "+ ZPlayerPrefs.GetInt("Coin") +", Encrypt: " + ZPlayerPrefs.GetRowString("Coin"));
		SM.GetCashierSound();	
	}
}
