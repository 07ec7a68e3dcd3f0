/*
 * Runs the shop entry for one power-up, keyed by the preference named in PowerUpsName. Start
 * writes the price into the price text. If the key is already 1, it hides the price and tweens the
 * item to the Position object's world position. Buying deducts coins through CoinManager, sets the
 * key to 1 and shows the same owned state. PowerUpsController uses the same keys and sets one back
 * to 0 when that power-up is used, so it can be bought again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpsBuy : MonoBehaviour {

    CoinManager CM;
    SoundManager SM;

    public GameObject PriceObj;
    public GameObject Position;
	public int PriceCoin;
    public string PowerUpsName;


    bool GotPowerUps;
    Text CoinPriceText;

    void Start () {
        CM = GameObject.Find("CoinManager").GetComponent<CoinManager>();
        SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        // PriceObj must carry a Text component.
        CoinPriceText = PriceObj.GetComponent<Text>(); 
        CoinPriceText.text = PriceCoin.ToString();



        GotPowerUps = false;
        // Only a stored 1 counts as owned; any other value, including the default 0, shows the
        // price.
        if (PlayerPrefs.GetInt(PowerUpsName) == 1)
        {
            GotPowerUps = true;
        }

        if (GotPowerUps)
        {
            PriceObj.SetActive(false);
            iTween.MoveTo(gameObject, iTween.Hash("x", Position.transform.position.x, "z", Position.transform.position.z, "y", Position.transform.position.y, "easetype", "easeOutBack", "delay", 0, "time", 0.5));
        }
	}

    public void BuyPowerUps()
    {
        // Buying takes coins only when the item is not owned and the balance covers the price;
        // otherwise it plays the error sound.
        if (CM.Coin >= PriceCoin && PlayerPrefs.GetInt(PowerUpsName) != 1)
        {
            // Coins are deducted before the owned flag is written.
            CM.CoinMinus(PriceCoin);
            PlayerPrefs.SetInt(PowerUpsName, 1);
            PriceObj.SetActive(false);
            iTween.MoveTo(gameObject, iTween.Hash("x", Position.transform.position.x, "z", Position.transform.position.z, "y", Position.transform.position.y, "easetype", "easeOutBack", "delay", 0, "time", 0.5));
        }
        else
        {
            SM.UIerrorSfxSound();
        }
    }


}
