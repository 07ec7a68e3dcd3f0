/*
 * Plays Level1 through the same helpers a player would use and checks the running level, enemies,
 * the level's end and the power-ups. Most tests start a level with StartLevel, then move time on
 * with Do("wait …") or with single frames. Peaceful and Steer act on live scene objects between
 * frames, so they only have an effect after the level is loaded. Every bought power-up and star
 * rating lives in PlayerPrefs, so each test sets the keys it needs before loading the level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Playing a level, enemies, the level's end and the power-ups.
public class LevelTests : Play
{
	/// <summary>
	/// The order matters: the last test skips the first name and takes the next two, which are
	/// GotExtraTime and GotMagnet.
	/// </summary>
	static readonly string[] PowerUps = { "GotOneUp", "GotExtraTime", "GotMagnet", "GotDolphineAttack", "GotSpeedUp" };

	// Enemies that cannot touch anyone, so a run lasts until its time is up.
	static void Peaceful()
	{
		// This only disables enemies that exist at the time of the call, so it is called after the
		// start button has been pressed.
		foreach (var enemy in Host.Objects.Where(go => go.tag == "Enemy"))
			enemy.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// This takes the first object with the clone name, so when several clones of a kind exist,
	/// which one is returned depends on the order of Host.Objects.
	/// </summary>
	static EnemyController Enemy(string name) => Any(name + "(Clone)").GetComponent<EnemyController>();

	// Holds the arrow key that leads to the nearest pearl on its way.
	static void Steer(GameManager gm)
	{
		var player = gm.Player.transform.position;
		// The target is the pearl with the lowest z among pearls whose isSpawnable is false and
		// whose z is above 0.5. If there is none, no keys are set for this frame.
		var pearl = Host.Objects.Where(go => go.name == "Pearl(Clone)" && !go.GetComponent<itemcontroller>().isSpawnable && go.transform.position.z > 0.5f)
			.OrderBy(go => go.transform.position.z).FirstOrDefault();
		if (pearl == null)
			return;
		var d = pearl.transform.position - player;
		var keys = new List<KeyCode>();
		// The x dead zone is 0.2 and the y dead zone is 0.3. For example, d = (-0.5, 0.1) holds
		// only LeftArrow, and d = (0.3, 0.5) holds RightArrow and UpArrow together.
		if (d.x < -0.2f) keys.Add(KeyCode.LeftArrow);
		if (d.x > 0.2f) keys.Add(KeyCode.RightArrow);
		if (d.y > 0.3f) keys.Add(KeyCode.UpArrow);
		if (d.y < -0.3f) keys.Add(KeyCode.DownArrow);
		Host.SetKeys(keys.ToArray());
	}

	[Fact]
	public void ALevelStartsCountsDownAndCountsCollectedPearls()
	{
		Load("Splash");
		Load("Level1");
		Do("wait 2");
		Assert.Equal("30", TextOf("TimeText"));
		Assert.Equal("1", TextOf("StartLevelText"));
		Do("press StartButton");
		Assert.False(Active("StarUI"));
		var gm = Find<GameManager>("GameManager");
		Peaceful();
		// The loop stops after 1200 frames at most, or as soon as three pearls are counted.
		for (int frame = 0; frame < 60 * 20 && gm.inLevelPerlCount < 3; frame++)
		{
			Steer(gm);
			Host.Frame();
		}
		Assert.True(gm.inLevelPerlCount >= 3);
		Assert.Equal(gm.inLevelPerlCount + "/10", TextOf("PerlText"));
		Assert.True(int.Parse(TextOf("TimeText")) < 30);
		// Either the rock has moved below z 30, or it has been sent back to EnvSpawnPoint.
		Assert.True(Any("Rock").transform.position.z < 30 || Any("Rock").transform.position.z == gm.EnvSpawnPoint);
	}

	[Fact]
	public void PlayerMovesBetweenLanesByKeysAndSwipes()
	{
		var gm = StartLevel("Level1");
		var player = gm.Player.transform;
		Do("key LeftArrow", "wait 1");
		// A second LeftArrow leaves x at -0.45, so the lanes stop at the edge instead of wrapping
		// around.
		Assert.Equal(-0.45f, player.position.x, 2);
		Do("key LeftArrow", "wait 1");
		Assert.Equal(-0.45f, player.position.x, 2);
		Do("key RightArrow", "wait 1");
		Assert.Equal(0, player.position.x, 2);
		Do("swipe up", "wait 1");
		Assert.Equal(0.8f, player.position.y, 2);
		Do("swipe right", "wait 1");
		Assert.Equal(0.45f, player.position.x, 2);
		Do("swipe down", "wait 1");
		Assert.Equal(0.2f, player.position.y, 2);
	}

	[Fact]
	public void AShortSwipeDoesNothingAndALongOneMovesOnce()
	{
		var gm = StartLevel("Level1");
		var player = gm.Player.transform;
		Do("swipe right", "wait 1");
		// Each step is a touch phase, a screen x and the expected lane afterwards. After the
		// opening swipe the player starts at 0.45. A 70-pixel drag from 300 to 230 does not move
		// the player. A 90-pixel drag from 600 to 510 moves one lane to 0. Dragging on to 420
		// within the same touch does not move the player again.
		var steps = new[] { (TouchPhase.Began, 300f, 0.45f), (TouchPhase.Moved, 230f, 0.45f), (TouchPhase.Began, 600f, 0.45f), (TouchPhase.Moved, 510f, 0f), (TouchPhase.Moved, 420f, 0f) };
		foreach (var (phase, x, lane) in steps)
		{
			Host.SetTouches(new Touch { phase = phase, position = new Vector2(x, 300) });
			Do("wait 1");
			Assert.Equal(lane, player.position.x, 2);
		}
	}

	[Fact]
	public void PauseWorksOnlyOnceStartedAndResumeRestoresTheSpeed()
	{
		Load("Splash");
		Load("Level1");
		var gm = Find<GameManager>("GameManager");
		Do("press PauseButton");
		Assert.False(gm.isPause);
		// Pressing Resume before the level has started must do nothing harmful. After Start and
		// Pause, two seconds pass, but the timer must still read 30.
		Do("press ResumeButton", "press StartButton", "press PauseButton", "wait 2");
		Assert.True(gm.isPause);
		Assert.Equal(0, gm.PlayerSpeed);
		Assert.Equal("30", TextOf("TimeText"));
		Do("press ResumeButton");
		Assert.False(Active("PausePanel"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.1f, gm.PlayerSpeed, 3);
		// isGameOver is set directly so the test can check that Pause is refused once the run is
		// over.
		gm.isGameOver = true;
		Do("press PauseButton");
		Assert.False(gm.isPause);
	}

	[Fact]
	public void EveryEnemyKindSpawnsFromItsPoolAndMoves()
	{
		Host.Load("Splash");
		Host.Load("Level1");
		// The gap is changed between Host.Load and the first frame, so the level sees 1 from the
		// beginning.
		Find<LevelSettings>("LevelSettings").EnemySpawnGap = 1;
		Host.Frame();
		Do("press StartButton");
		Peaceful();
		var seen = new Dictionary<string, float>();
		for (int second = 0; second < 16; second++)
		{
			Do("wait 1");
			foreach (var enemy in Host.Objects.Select(go => go.GetComponent<EnemyController>()).Where(e => e != null && !e.isSpawnable))
			{
				// The first sighting stores a z value under the clone name, and all clones of a
				// kind share that entry. A later lower z means the enemy moved, which sets the
				// -1000 marker. A kind that never appears keeps the default of 0, so the check
				// below fails for it.
				if (seen.TryGetValue(enemy.gameObject.name, out float z) && enemy.transform.position.z < z)
					seen[enemy.gameObject.name] = -1000;
				else if (!seen.ContainsKey(enemy.gameObject.name))
					seen[enemy.gameObject.name] = enemy.transform.position.z;
			}
		}
		var kinds = new[] { "Fish", "Blowfish", "Jellyfish", "Crab", "Shark", "SideFish", "SideCrab" };
		Assert.All(kinds, kind => Assert.Equal(-1000, seen.GetValueOrDefault(kind + "(Clone)")));
	}

	[Fact]
	public void TouchingAnEnemyEndsTheRunOrCostsTheOneUp()
	{
		// The one-up is bought before loading the level, so the GameManager starts with
		// PowerUpsOneUp set.
		PlayerPrefs.SetInt("GotOneUp", 1);
		var gm = StartLevel("Level1");
		Assert.True(gm.PowerUpsOneUp);
		var fish = Enemy("Fish");
		// Moving an enemy onto the player is the way these tests force a collision.
		fish.transform.position = gm.Player.transform.position;
		Do("wait 0.1");
		Assert.False(gm.isGameOver);
		Assert.False(gm.PowerUpsOneUp);
		Assert.Equal(0, PlayerPrefs.GetInt("GotOneUp"));
		var crab = Enemy("Crab");
		crab.transform.position = gm.Player.transform.position;
		Do("wait 0.1");
		Assert.True(gm.isGameOver);
		Assert.False(gm.isSuccess);
		Do("wait 1");
		// The fish that was hit has risen above 0.4. The crab that ended the run stays at its lane
		// height of 0.2 but is turned.
		Assert.True(fish.transform.position.y > 0.4f);
		Assert.Equal(0.2f, crab.transform.position.y, 2);
		Assert.NotEqual(0, crab.transform.eulerAngles.z);
		int effects = Host.Objects.Count(go => go.name == "DeadFx(Clone)");
		// Calling Dead a second time must not spawn another DeadFx.
		gm.Dead();
		Assert.Equal(effects, Host.Objects.Count(go => go.name == "DeadFx(Clone)"));
		Do("wait 9");
		Assert.True(gm.Player.transform.position.y > 3.5f);
	}

	[Fact]
	public void ABigEnemySurvivesTheTouchAndTheDolphinKillsEnemies()
	{
		PlayerPrefs.SetInt("GotDolphineAttack", 1);
		var gm = StartLevel("Level1");
		var blowfish = Enemy("Blowfish");
		// A collision with the blowfish ends the run and leaves the blowfish in place, even though
		// the dolphin power-up is owned.
		blowfish.transform.position = gm.Player.transform.position;
		Do("wait 1");
		Assert.True(gm.isGameOver);
		Assert.Equal(0.2f, blowfish.transform.position.y, 2);
		var fish = Enemy("Fish");
		// The fish is placed at z 10 in the middle lane so that the dolphin run reaches it.
		fish.transform.position = new Vector3(0, 0.5f, 10);
		Do("wait 1", "press PowUp_GotDolphineAttack", "wait 0.5");
		Assert.True(Find<DolphinMove>("Dolphin").Run);
		Assert.True(Active("D4"));
		Do("wait 1");
		Assert.True(fish.transform.position.y > 0.6f);
		Do("wait 4");
		Assert.False(Find<DolphinMove>("Dolphin").Run);
		// After the dolphin run ends, the dolphin waits at z -5.
		Assert.Equal(-5, Any("Dolphin").transform.position.z, 2);
	}

	[Fact]
	public void EnoughPearlsAtTimeOutSucceedSaveStarsAndPayCoins()
	{
		var gm = StartLevel("Level1");
		Peaceful();
		// With the player's collider off as well, pearls come only from the 25 GetPerl calls.
		gm.Player.GetComponent<BoxCollider>().enabled = false;
		for (int i = 0; i < 25; i++)
			gm.GetPerl();
		// The level lasts 30 seconds, so the run is still going at 30.5 seconds and must have
		// succeeded by 31.5.
		Do("wait 30.5");
		Assert.False(gm.isGameOver);
		Do("wait 1");
		Assert.True(gm.isSuccess);
		Assert.Equal(2, PlayerPrefs.GetInt("StarLevel1"));
		Assert.Equal(1, PlayerPrefs.GetInt("LockLevel2"));
		Assert.Equal("Level2", PlayerPrefs.GetString("NextLevel"));
		Do("wait 2.5");
		Assert.Equal("Stars2", Find<Image>("SuccessStar").sprite.name);
		Assert.Equal(Any("SetTop").transform.position.y, Any("SuccessPanel").transform.position.y, 1);
		Assert.Equal("X 8", TextOf("SuccessCoinText"));
		Assert.Equal(8, Coins);
		Do("press NextButton", "wait 2.1");
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void StarsFollowThePearlsAndASavedRatingIsNeverLowered()
	{
		// PlayerPrefs are not reset between the two rounds. After 30 pearls the rating is 3 stars.
		// After 12 pearls the level gives 1 star, but StarLevel1 stays at 3.
		foreach (var (pearls, stars, saved) in new[] { (30, 3, 3), (12, 1, 3) })
		{
			var gm = StartLevel("Level1");
			Peaceful();
			for (int i = 0; i < pearls; i++)
				gm.GetPerl();
			// Setting LevelTime to 0 ends the level on the next timer tick, so 1.1 seconds of
			// waiting is enough.
			gm.LevelTime = 0;
			Do("wait 1.1");
			Assert.True(gm.isSuccess);
			Assert.Equal(stars, gm.LevelStarSuccess);
			Assert.Equal(saved, PlayerPrefs.GetInt("StarLevel1"));
		}
	}

	[Fact]
	public void TooFewPearlsFailAndRePlayStartsTheLevelAgain()
	{
		var gm = StartLevel("Level1");
		Peaceful();
		// Nine pearls are below the target, so the level fails and Level2 stays locked.
		for (int i = 0; i < 9; i++)
			gm.GetPerl();
		gm.LevelTime = 0;
		Do("wait 1.1");
		Assert.True(gm.isGameOver);
		Assert.False(gm.isSuccess);
		Assert.Equal(0, PlayerPrefs.GetInt("LockLevel2"));
		Do("wait 2.1");
		Assert.Contains("LevelFailSfx", Sounds);
		Do("wait 0.5");
		Assert.Equal(Any("SetTop").transform.position.y, Any("FailPanel").transform.position.y, 1);
		Do("press FailRePlayButton", "wait 2.1");
		Assert.Equal("Level1", Application.loadedLevelName);
		// The replayed level must be playable again, and its pause menu must lead back to Menu.
		Do("press StartButton", "press PauseButton", "press PauseMenuButton");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AZeroTargetAlwaysPasses()
	{
		Host.Load("Splash");
		// The target is written after Splash and before Level1, so the level reads a target of 0
		// and succeeds with no pearls.
		PlayerPrefs.SetInt("Level1_Star1", 0);
		Load("Level1");
		Do("press StartButton");
		var gm = Find<GameManager>("GameManager");
		gm.LevelTime = 0;
		Do("wait 1.1");
		Assert.True(gm.isSuccess);
		Do("wait 2");
		Assert.True(Active("MenuButton"));
		Do("press MenuButton", "wait 0.6");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EachBoughtPowerUpWorksOnce()
	{
		foreach (var name in PowerUps)
			PlayerPrefs.SetInt(name, 1);
		var gm = StartLevel("Level1");
		Peaceful();
		Do("wait 1");
		Assert.Equal(Any("GotMagnet_Raised").transform.position.y, Any("PowUp_GotMagnet").transform.position.y, 1);
		int time = gm.LevelTime;
		// The second press of ExtraTime must add nothing, so the total grows by only 30.
		Do("press PowUp_GotExtraTime", "press PowUp_GotExtraTime");
		Assert.Equal(time + 30, gm.LevelTime);
		Do("press PowUp_GotMagnet", "press PowUp_GotSpeedUp");
		Assert.True(gm.PowerUpsMagnet);
		Assert.True(gm.PowerUpsSpeedOn);
		// SpeedUp doubles PlayerSpeed from 0.1 to 0.2 and sets PerlSpawnGap to 0.15. It ends
		// before Magnet does.
		Assert.Equal(0.2f, gm.PlayerSpeed, 3);
		Assert.Equal(0.15f, gm.PerlSpawnGap, 3);
		Do("wait 10");
		Assert.True(gm.inLevelPerlCount > 0);
		Do("wait 5.5");
		Assert.False(gm.PowerUpsSpeedOn);
		Assert.Equal(0.1f, gm.PlayerSpeed, 3);
		Assert.True(gm.PowerUpsMagnet);
		Do("wait 5");
		Assert.False(gm.PowerUpsMagnet);
		Assert.All(PowerUps.Skip(1).Take(2), name => Assert.Equal(0, PlayerPrefs.GetInt(name)));
		// A used power-up's button is moved down to y -500.
		Assert.Equal(-500, Any("PowUp_GotExtraTime").transform.position.y, 1);
	}
}
