/*
 * Slides three UI panels (settings, shop, coins) up and down like drawers. Each Click method
 * lowers its panel if it is up; otherwise it raises that panel and lowers the other two, so at
 * most one is up. The Up and Down helpers tween a panel's y to the y of SetUPPosUI or
 * SetbottomPosUI over 0.7 seconds and set its flag.
 */
using UnityEngine;

public class UIMenuAnimate : MonoBehaviour {
		public GameObject SettingsUI;
		public GameObject ShopUI;
		public GameObject CoinUI;
		public GameObject SetUPPosUI;
		public GameObject SetbottomPosUI;

		bool SetShowed;
		bool ShopShowed;
		bool CoinShowed;

		void Start () {
				ShopShowed = false;
				SetShowed = false;
				CoinShowed = false;
		}

		public void ClickSettings(){
				Debug.Log("ClickSettings");
				// Flags change as soon as a tween starts, so a second click during the slide
				// already sees the panel as shown.
				if (SetShowed) {
						DownSettingUI ();
				} else {
						UpSettingUI ();
						DownShopUI ();
						DownCoinUI ();
				}
		}

		public void ClickShopUI(){
				Debug.Log("ClickShopUI");
				if (ShopShowed) {
						DownShopUI ();
				} else {
						UpShopUI ();
						DownSettingUI ();
						DownCoinUI();
				}
		}

		public void ClickCoinUI(){
				Debug.Log("ClickCoinUI");
				if (CoinShowed) {
						DownCoinUI ();
				} else {
						UpCoinUI ();
						DownSettingUI ();
						DownShopUI();
				}
		}

		void UpCoinUI(){
				// Only y is animated, so the panel keeps its x and z; lowering a panel that is
				// already down still starts a fresh tween to the same spot.
				iTween.MoveTo (CoinUI, iTween.Hash("y", SetUPPosUI.transform.position.y ,"delay", 0,  "time", .7, "Name", "UCoinUI", "easeType", "easeOutBack"));
				CoinShowed= true;
		}

		void DownCoinUI(){
				iTween.MoveTo (CoinUI, iTween.Hash("y", SetbottomPosUI.transform.position.y ,"delay", 0,  "time", .7, "Name", "DCoinUI", "easeType", "easeOutBack"));
				CoinShowed= false;
		}

		void UpShopUI(){
				iTween.MoveTo (ShopUI, iTween.Hash("y", SetUPPosUI.transform.position.y ,"delay", 0,  "time", .7, "Name", "UShopUI", "easeType", "easeOutBack"));
				ShopShowed= true;
		}

		void DownShopUI(){
				iTween.MoveTo (ShopUI, iTween.Hash("y", SetbottomPosUI.transform.position.y ,"delay", 0,  "time", .7, "Name", "DShopUI", "easeType", "easeOutBack"));
				ShopShowed= false;
		}

		void UpSettingUI(){
				iTween.MoveTo (SettingsUI, iTween.Hash("y", SetUPPosUI.transform.position.y ,"delay", 0,  "time", .7, "Name", "USettingUI", "easeType", "easeOutBack"));
				SetShowed= true;
		}

		void DownSettingUI(){
				iTween.MoveTo (SettingsUI, iTween.Hash("y", SetbottomPosUI.transform.position.y ,"delay",0,  "time", .7, "Name", "DSettingUI", "easeType", "easeOutBack"));
				SetShowed= false;
		}
}
