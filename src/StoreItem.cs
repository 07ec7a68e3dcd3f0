/*
 * Shows one store item and runs a two-click purchase: the first click checks the coin balance and
 * asks for confirmation, the second deducts the price and records the purchase in PlayerPrefs. A
 * once-per-second label refresh hides the button and shows the already-bought text whenever the
 * purchase key is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreItem : MonoBehaviour {

	public string ItemId;
	public string Name;
	public int PriceCoin;
	// Player Prefs'te ürünün alınıp alınmadığı
	public bool isPurchasedBefore=false;
	
	public GameObject UnlockButton;
	
	public int UButtonClickcount;

	public GameObject CoinPriceTextObj;
	public GameObject ItemNameTextObj;
	public GameObject UnlockButtonTextObj;


	private Text CoinPriceText;
	private Text ItemNameText;
	private Text UnlockButtonText;




	private CoinManager CM;
	private SoundManager SM;
	private Language Lang;

	private int isPurchasedint;
	
	
	void Start () 
	{
		SM=GameObject.Find("SoundManager").GetComponent<SoundManager>();
		Lang=GameObject.Find("Language").GetComponent<Language>();


		UButtonClickcount=0;
		if(CoinPriceTextObj!=null)
		{
			CoinPriceText=CoinPriceTextObj.GetComponent<Text>();
			CoinPriceText.text=PriceCoin.ToString();
		}
		if(ItemNameTextObj!=null)
		{
			ItemNameText= ItemNameTextObj.GetComponent<Text>();
			ItemNameText.text=Name;
		}
		if(UnlockButtonTextObj!=null)
		{
			UnlockButtonText= UnlockButtonTextObj.GetComponent<Text>();
			UnlockButtonText.text="Buy";
		}


		// label runs once before the repeat begins, so an owned item shows as bought at once; it
		// writes ItemNameText, so ItemNameTextObj must be assigned.
		label();
		InvokeRepeating("label",1.0f,1.0f);
		CM=GameObject.Find("CoinManager").GetComponent<CoinManager>();
	}
	
	
	public void label() 
	{

		isPurchasedint=PlayerPrefs.GetInt(ItemId + "_isPurchased");
		if(isPurchasedint==0)
		{
			isPurchasedBefore=false;
		}
		else
		{
			isPurchasedBefore=true;
		}





		
		if(isPurchasedBefore == true)
		{
			
			UnlockButton.SetActive(false);
			ItemNameText.text=Lang.S_alreadybuy;
			
		}
		
	}
	
	

	public void UnlockButtonClick() 
	{	



		// Checked before the zero case, so the click that sets the counter to 1 does not also buy;
		// the purchase happens on the next click.
		if(UButtonClickcount>0)
		{
			
			CM.CoinMinus(PriceCoin);



			isPurchasedint=1;
			PlayerPrefs.SetInt(ItemId + "_isPurchased", isPurchasedint);
			PlayerPrefs.SetInt(ItemId + "_Lock", isPurchasedint);
			ItemNameText.text=Lang.S_alreadybuy;
			UnlockButton.SetActive(false);




		}

		if(UButtonClickcount==0)
		{
			if(UnlockButtonTextObj!=null)
			{
				// With too few coins the counter stays 0, so each later click repeats this balance
				// check.
				if(CM.Coin>=PriceCoin)
				{
					ItemNameText.text=Lang.S_Eminmisin;
					UnlockButtonText.text="Yes";
					
					UButtonClickcount=1;	
				}
				else
				{
					ItemNameText.text=Lang.S_NeedMore;
					SM.UIerrorSfxSound();
				}


			}



		}



	}


}
