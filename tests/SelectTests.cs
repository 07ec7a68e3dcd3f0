/*
 * Checks level select, the hero shop and the power-up shop by pressing buttons and moving time on.
 * Unlocks, stars, selected hero and purchases are read from PlayerPrefs, and coins from the Coins
 * helper.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Level select, heroes and the power-up shop.
public class SelectTests : Play
{
	[Fact]
	public void AnUnlockedLevelGoesThroughPreLoadIntoTheLevel()
	{
		Load("Splash");
		// The star value is written after Splash and before the level select loads, so star2 shows
		// for Level1.
		PlayerPrefs.SetInt("StarLevel1", 2);
		Load("LevelSelect");
		Assert.True(Active("star2"));
		Assert.Equal("1", Child("Level1", "LevelText").GetComponent<Text>().text);
		// A press leads to PreLoadLevel by 1.4 seconds and to Level1 by 1.6.
		Do("press Level1", "wait 1.4");
		Assert.Equal("PreLoadLevel", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedLevelOnlyShakes()
	{
		Load("Splash");
		Load("LevelSelect");
		var level2 = GameObject.Find("Level2");
		Assert.True(Child("Level2", "Lock").activeSelf);
		Assert.False(Child("Level2", "star0").activeSelf);
		// Pressing a locked level leaves the scene as it is. The button turns briefly and settles
		// back to an angle of 0 within a second.
		Do("press Level2", "wait 0.2");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Assert.NotEqual(0, level2.transform.eulerAngles.z);
		Do("wait 1");
		Assert.Equal(0, level2.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void WorldsSlideByButtonsKeysAndSwipes()
	{
		Load("LevelSelect");
		var worlds = Any("Worlds").transform;
		// Each step moves Worlds by 1000. LeftArrow steps forward like NextWorldButton, and a
		// right swipe steps back. From 1000, two Prev presses end at 0, not at -1000, so the first
		// world is the lower limit.
		Do("press NextWorldButton", "wait 0.6");
		Assert.Equal(1000, worlds.position.x, 1);
		Do("key LeftArrow", "wait 0.6");
		Assert.Equal(2000, worlds.position.x, 1);
		Do("swipe right", "wait 0.6");
		Assert.Equal(1000, worlds.position.x, 1);
		Do("press PrevWorldButton", "press PrevWorldButton", "wait 0.6");
		Assert.Equal(0, worlds.position.x, 1);
	}

	[Fact]
	public void PreLoadLevelHomeGoesBackToTheMenu()
	{
		Load("PreLoadLevel");
		Do("press HomeButton", "wait 0.6");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AHeroIsBoughtInTwoTapsThenChosenAndPlayed()
	{
		Coins = 300;
		Load("Shop");
		// The first press only asks for confirmation and costs nothing. The second press buys hero
		// 2 for 250, taking 300 coins down to 50.
		Do("press UnlockPlayer_2");
		Assert.Equal("Are you sure ?", TextOf("Player_2_Name"));
		Assert.Equal("Yes", TextOf("UnlockPlayer_2_Text"));
		Assert.Equal(300, Coins);
		Do("press UnlockPlayer_2");
		Assert.Equal(50, Coins);
		Assert.Equal("Ready to go!", TextOf("Player_2_Name"));
		Assert.False(Active("UnlockPlayer_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Player_2_Lock"));
		// NextHeroButton makes the bought hero 2 the selected hero, and it is the one spawned in
		// the next level.
		Do("press NextHeroButton", "wait 0.6");
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayer"));
		Assert.False(Active("Lockimage"));
		Assert.Equal(3, Any("PlayerList").transform.position.x, 1);
		StartLevel("Level1");
		Assert.NotNull(GameObject.Find("Player_2(Clone)"));
	}

	[Fact]
	public void ALockedHeroShowsTheLockAndKeepsTheLastChoice()
	{
		Load("Shop");
		// Two Next presses reach hero 3, which is locked, so the lock shows and SelectedPlayer
		// stays at 1.
		Do("press NextHeroButton", "press NextHeroButton");
		Assert.True(Active("Lockimage"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedPlayer"));
		Do("press PrevHeroButton", "press PrevHeroButton");
		Assert.False(Active("Lockimage"));
		// With no coins, trying to unlock hero 3 shows a message and plays the error sound.
		Do("press UnlockPlayer_3");
		Assert.Equal("Need more coin", TextOf("Player_3_Name"));
		Assert.Contains("UIerrorSfx", Sounds);
	}

	[Fact]
	public void MenuSelectPlayerButtonsChooseTheHero()
	{
		Load("Menu");
		Do("press SelectPlayer3Button");
		Assert.Equal(3, PlayerPrefs.GetInt("SelectedPlayer"));
	}

	[Fact]
	public void PowerUpsAreBoughtWithCoinsAndSlideToTheirSlot()
	{
		Coins = 100;
		Load("Shop");
		// GotOneUp costs 50. Once bought, its button moves to its slot and a second press charges
		// nothing. GotExtraTime is refused with the 50 coins left.
		Do("press Buy_GotOneUp", "wait 0.6");
		Assert.Equal(50, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("GotOneUp"));
		Assert.False(Active("GotOneUp_Price"));
		Assert.Equal(Any("GotOneUp_Slot").transform.position.y, Any("Buy_GotOneUp").transform.position.y, 1);
		Do("press Buy_GotOneUp");
		Assert.Equal(50, Coins);
		Do("press Buy_GotExtraTime");
		Assert.Equal(50, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("GotExtraTime"));
		Assert.Contains("UIerrorSfx", Sounds);
		// After the shop is loaded again, the bought button still sits in its slot.
		Load("Shop");
		Do("wait 0.6");
		Assert.Equal(Any("GotOneUp_Slot").transform.position.y, Any("Buy_GotOneUp").transform.position.y, 1);
	}
}
