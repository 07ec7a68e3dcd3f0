/*
 * Checks the launch flow, language choice, sound switches, menu navigation, coins and the settings
 * buttons that unlock all levels or reset progress. Time moves on through Do("wait …") and single
 * frames. Results are read from scene text, from PlayerPrefs, and from ZPlayerPrefs for the values
 * the game keeps there. One test keeps PlayerPrefs in a temporary file so they survive a
 * Host.Reset.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Launch, language, sound settings, the menu, coins and the progress tools.
public class MenuTests : Play
{
	/// <summary>
	/// CurrentUICulture is restored in the finally block, so a failing action cannot leak its
	/// culture into later tests.
	/// </summary>
	static void WithCulture(string culture, System.Action action)
	{
		var before = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
		try
		{
			action();
		}
		finally
		{
			CultureInfo.CurrentUICulture = before;
		}
	}

	[Fact]
	public void LaunchGoesThroughSplashToMenuInTheSystemLanguage()
	{
		// A Turkish UI culture on the first launch must choose LangInt 1. The culture is restored
		// before the Menu assertions run.
		WithCulture("tr-TR", () =>
		{
			Load("PreSplash");
			Assert.Equal("Splash", Application.loadedLevelName);
			// Splash must still be showing at 1.9 seconds and must have moved on to Menu by 2.1.
			Do("wait 1.9");
			Assert.Equal("Splash", Application.loadedLevelName);
			Do("wait 0.2");
		});
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, ZPlayerPrefs.GetInt("AppStart"));
		// AppStart is stored through ZPlayerPrefs, so the plain PlayerPrefs string under the same
		// key must not read "1".
		Assert.NotEqual("1", PlayerPrefs.GetString("AppStart"));
		Assert.Equal(1, PlayerPrefs.GetInt("LangInt"));
		Assert.Equal("TURKCE", TextOf("L_Language"));
		Assert.Equal(1, PlayerPrefs.GetInt("LockLevel1"));
		Assert.Equal(50, PlayerPrefs.GetInt("Level48_Star3"));
	}

	[Fact]
	public void OnlyTheFirstLaunchPicksTheLanguage()
	{
		WithCulture("en-US", () => Load("Splash"));
		Assert.Equal(0, PlayerPrefs.GetInt("LangInt"));
		PlayerPrefs.SetInt("LangInt", 3);
		// On the second launch the stored LangInt of 3 wins over the German culture, and the
		// AppStart count has risen to 2.
		WithCulture("de-DE", () => Load("Splash"));
		Assert.Equal(3, PlayerPrefs.GetInt("LangInt"));
		Assert.Equal(2, ZPlayerPrefs.GetInt("AppStart"));
	}

	[Fact]
	public void LanguageButtonStepsAndTheChoiceIsKept()
	{
		Load("Menu");
		// One press from the default language 0 moves to TURKCE. The choice then carries over into
		// the level, where the pause picture is hidden for that language.
		Do("press LanguageButton");
		Assert.Equal("TURKCE", TextOf("L_Language"));
		Assert.Equal("Magaza", TextOf("L_Store"));
		StartLevel("Level1");
		Assert.Equal("Dur", TextOf("L_Pause"));
		Do("press PauseButton");
		Assert.False(Active("PausePicture"));
	}

	[Fact]
	public void LanguageWrapsPastTheLastAndEnglishKeepsThePausePicture()
	{
		// The language with index 6 shows DEUTSCH, and one press wraps round to 0 (ENGLISH).
		PlayerPrefs.SetInt("LangInt", 6);
		Load("Menu");
		Assert.Equal("DEUTSCH", TextOf("L_Language"));
		Do("press LanguageButton");
		Assert.Equal(0, PlayerPrefs.GetInt("LangInt"));
		Assert.Equal("ENGLISH", TextOf("L_Language"));
		StartLevel("Level1");
		Do("press PauseButton");
		Assert.True(Active("PausePicture"));
	}

	[Fact]
	public void SoundSwitchesFlipMuteAndAreKeptAcrossARestart()
	{
		// Pointing PlayerPrefs at a temporary file lets the sound settings survive the Host.Reset
		// below. The scenes have to be registered again after the reset.
		string file = Path.GetTempFileName();
		Host.PrefsFile = file;
		Load("Menu");
		Do("wait 1", "press SfxButton", "press MusicButton", "wait 0.1");
		var sound = Find<SoundManager>("SoundManager");
		Assert.False(sound.SfxOn);
		Assert.True(Active("SfxOffIcon") && !Active("SfxOnIcon") && Active("MusicOffIcon"));
		Assert.Equal("SfxintOff", Find<Image>("SfxButton").sprite.name);
		Assert.True(Find<AudioSource>("MM").mute);
		// With sound effects off, PlaySound returns null.
		Assert.Null(sound.PlaySound(sound.GetButtonSfx, 1f));
		Do("quit");
		PlayerPrefs.Save();

		Host.Reset();
		Scenes.Register();
		Host.PrefsFile = file;
		StartLevel("Level1");
		Do("wait 0.1");
		Assert.False(Find<SoundManager>("SoundManager").SfxOn);
		Assert.True(Find<AudioSource>("LevelMusic").mute);
		File.Delete(file);
	}

	[Fact]
	public void PlayLoadsTheFirstLevelAfterHalfASecond()
	{
		Load("Splash");
		Load("Menu");
		// Play waits: the scene is still Menu at 0.4 seconds and is Level1 by 0.6.
		Do("press PlayButton", "wait 0.4");
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(30, Find<GameManager>("GameManager").LevelTime);
	}

	[Fact]
	public void MenuLoadsAtOnceWhileTimeIsStoppedAndEscapeGoesBack()
	{
		// Escape held over a scene change goes back once, and does not quit the Menu.
		Load("LevelSelect");
		// Escape is held for three frames across the scene change, but it goes back only once and
		// does not request a quit from Menu.
		for (int i = 0; i < 3; i++)
		{
			Host.SetKeys(KeyCode.Escape);
			Host.Frame();
		}
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(Host.QuitRequested);
		Load("Menu");
		// Time is stopped, yet the Shop button still loads its scene at once.
		Time.timeScale = 0;
		Do("press ShopButton");
		Assert.Equal("Shop", Application.loadedLevelName);
		Do("key Escape");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(Host.QuitRequested);
		Do("key Escape");
		Assert.True(Host.QuitRequested);
		Assert.Contains("Exit Program", Log);
	}

	[Fact]
	public void LinksOpenTheirAddressAndTheMenuAsksForAnAd()
	{
		Load("Menu");
		Do("press RateButton", "press OtherGamesButton", "press FacebookButton");
		// Splitting on the marker gives one more piece than there are occurrences, so a result of
		// 3 means each of the three buttons opened one address.
		Assert.Equal(3, Log.Split("OpenURL:").Length - 1);
		Assert.Contains("interstitial ad requested", Log);
	}

	[Fact]
	public void PanelsSlideSoThatAtMostOneIsUp()
	{
		Load("Menu");
		Do("press SettingsButton", "wait 1");
		Assert.Equal(0, Any("SettingsUI").transform.position.y, 2);
		Do("press ShopPanelButton", "wait 1");
		Assert.Equal(0, Any("ShopUI").transform.position.y, 2);
		// Opening the shop panel sends the settings panel back down to -600, so at most one panel
		// is up.
		Assert.Equal(-600, Any("SettingsUI").transform.position.y, 2);
		Do("press ShopPanelButton", "wait 1");
		Assert.Equal(-600, Any("ShopUI").transform.position.y, 2);
		Assert.Equal(-600, Any("CoinUI").transform.position.y, 2);
	}

	[Fact]
	public void InfoPanelOpensAndClosesWithTheCameraFade()
	{
		Load("Menu");
		Do("press InfoButton", "wait 2.1");
		Assert.True(Active("InfoPanel"));
		Assert.Equal(1, Find<Image>("iTween Camera Fade").color.a, 2);
		Do("press InfoCloseButton", "wait 2.1");
		Assert.False(Active("InfoPanel"));
		Assert.Equal(0, Find<Image>("iTween Camera Fade").color.a, 2);
	}

	[Fact]
	public void CoinsAreKeptEncryptedShownAndCredited()
	{
		Coins = 40;
		Load("Shop");
		Do("wait 0.1");
		Assert.Equal("40", TextOf("CoinText"));
		// The stored coin string must not contain the plain number.
		Assert.DoesNotContain("40", PlayerPrefs.GetString("Coin"));
		var coins = Find<CoinManager>("CoinManager");
		// Starting from 40, one small pack and two ad rewards together must bring the total to
		// 250.
		coins.CoinIapPlus("managed_coin_small_01");
		coins.CoinShowADs();
		coins.CoinShowADs();
		Do("wait 0.1");
		Assert.Equal("250", TextOf("CoinText"));
		Assert.Equal(250, Coins);
		Assert.Equal(2, ZPlayerPrefs.GetInt("ShowAds"));
	}

	[Fact]
	public void StoreProductsCreditTheirCoinsAndNoAdsOnlySetsItsFlag()
	{
		Load("Shop");
		Do("wait 0.1");
		var coins = Find<CoinManager>("CoinManager");
		// Starting from 0, the medium and large packs must total 1500. The no-ads product only
		// sets NoAds, and an unknown product only sets a PlayerPrefs flag under its own name.
		coins.CoinIapPlus("managed_coin_medium_01");
		coins.CoinIapPlus("managed_coin_large_01");
		coins.CoinIapPlus("managed_no_ads_01");
		coins.CoinIapPlus("unknown_product");
		Assert.Equal(1500, Coins);
		Assert.Equal(1, ZPlayerPrefs.GetInt("NoAds"));
		Assert.Equal(1, PlayerPrefs.GetInt("unknown_product"));
	}

	[Fact]
	public void OpenLevelsThenResetGoBackToAFreshInstall()
	{
		Load("Menu");
		// OpenLevels unlocks every level up to 48 and sets 10000 coins. Reset then brings back the
		// defaults: 0 coins, only level 1 open, no stars, no bought heroes, and hero 1 selected.
		Do("press SettingsButton", "wait 1", "press OpenLevelsButton");
		Assert.Equal(10000, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("LockLevel48"));
		PlayerPrefs.SetInt("StarLevel3", 2);
		PlayerPrefs.SetInt("Player_3_Lock", 1);
		Do("press ResetButton");
		Assert.Equal(0, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("LockLevel1"));
		Assert.Equal(0, PlayerPrefs.GetInt("LockLevel2"));
		Assert.Equal(0, PlayerPrefs.GetInt("StarLevel3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Player_3_Lock"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedPlayer"));
	}
}
