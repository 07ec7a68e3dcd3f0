/*
 * Writes fixed per-level settings into PlayerPrefs whenever its object awakes, for levels numbered
 * 1 to 48. Each level gets a Time value and three Star values under keys of the form LevelN_Time
 * and LevelN_StarK. Level 1 also gets LockLevel1 set to 1. Because the values are rewritten on
 * every Awake, runtime changes made elsewhere to these keys last only until this component next
 * awakes.
 */
using UnityEngine;

public class LevelInfoSet : MonoBehaviour {

	/// <summary>
	/// Awake runs before any Start in the loaded scene. A LevelSelectManager tile in the same scene
	/// that reads LockLevel1 in its Start therefore sees 1, even on a first launch.
	/// </summary>
	void Awake () {

		// Only level 1 gets a lock key here. LockLevel2 and above are not written, so GetInt
		// returns 0 for them unless something else stores a value, and LevelSelectManager treats 0
		// as locked. It builds the same key from "Lock" plus "Level" plus the number, which keeps
		// the first tile playable.
		PlayerPrefs.SetInt("LockLevel1",1);
        // Level 1 is the only level with Time 30 and Star values 10, 20 and 30. Every level from 2
        // to 48 uses Time 60 and Star values 30, 40 and 50.
        PlayerPrefs.SetInt("Level1_Time",30);
        // The three Star values rise with K (10, 20, 30 here), so code that reads them by index
        // gets them in ascending order.
        PlayerPrefs.SetInt("Level1_Star1",10);
        PlayerPrefs.SetInt("Level1_Star2",20);
        // These LevelN_StarK keys are separate from the StarLevelN key that LevelSelectManager
        // reads to decide how many stars a tile shows. Values written here do not change a tile's
        // star display.
        PlayerPrefs.SetInt("Level1_Star3",30);

        // From level 2 on, the same four-key block repeats with only the number in the key
        // changing. Nothing derives these keys in a loop, so each level's values are edited, or a
        // new level added, as its own block.
        PlayerPrefs.SetInt("Level2_Time",60);
        PlayerPrefs.SetInt("Level2_Star1",30);
        PlayerPrefs.SetInt("Level2_Star2",40);
        PlayerPrefs.SetInt("Level2_Star3",50);

        PlayerPrefs.SetInt("Level3_Time",60);
        PlayerPrefs.SetInt("Level3_Star1",30);
        PlayerPrefs.SetInt("Level3_Star2",40);
        PlayerPrefs.SetInt("Level3_Star3",50);

        PlayerPrefs.SetInt("Level4_Time",60);
        PlayerPrefs.SetInt("Level4_Star1",30);
        PlayerPrefs.SetInt("Level4_Star2",40);
        PlayerPrefs.SetInt("Level4_Star3",50);

        PlayerPrefs.SetInt("Level5_Time",60);
        PlayerPrefs.SetInt("Level5_Star1",30);
        PlayerPrefs.SetInt("Level5_Star2",40);
        PlayerPrefs.SetInt("Level5_Star3",50);

        PlayerPrefs.SetInt("Level6_Time",60);
        PlayerPrefs.SetInt("Level6_Star1",30);
        PlayerPrefs.SetInt("Level6_Star2",40);
        PlayerPrefs.SetInt("Level6_Star3",50);

        PlayerPrefs.SetInt("Level7_Time",60);
        PlayerPrefs.SetInt("Level7_Star1",30);
        PlayerPrefs.SetInt("Level7_Star2",40);
        PlayerPrefs.SetInt("Level7_Star3",50);

        PlayerPrefs.SetInt("Level8_Time",60);
        PlayerPrefs.SetInt("Level8_Star1",30);
        PlayerPrefs.SetInt("Level8_Star2",40);
        PlayerPrefs.SetInt("Level8_Star3",50);

        PlayerPrefs.SetInt("Level9_Time",60);
        PlayerPrefs.SetInt("Level9_Star1",30);
        PlayerPrefs.SetInt("Level9_Star2",40);
        PlayerPrefs.SetInt("Level9_Star3",50);

        // Two-digit numbers go straight into the key with no padding, so level 10 uses
        // Level10_Time. That matches keys built by plain concatenation of the number, as
        // LevelSelectManager does with Level.ToString().
        PlayerPrefs.SetInt("Level10_Time",60);
        PlayerPrefs.SetInt("Level10_Star1",30);
        PlayerPrefs.SetInt("Level10_Star2",40);
        PlayerPrefs.SetInt("Level10_Star3",50);

        PlayerPrefs.SetInt("Level11_Time",60);
        PlayerPrefs.SetInt("Level11_Star1",30);
        PlayerPrefs.SetInt("Level11_Star2",40);
        PlayerPrefs.SetInt("Level11_Star3",50);

        PlayerPrefs.SetInt("Level12_Time",60);
        PlayerPrefs.SetInt("Level12_Star1",30);
        PlayerPrefs.SetInt("Level12_Star2",40);
        PlayerPrefs.SetInt("Level12_Star3",50);

        PlayerPrefs.SetInt("Level13_Time",60);
        PlayerPrefs.SetInt("Level13_Star1",30);
        PlayerPrefs.SetInt("Level13_Star2",40);
        PlayerPrefs.SetInt("Level13_Star3",50);

        PlayerPrefs.SetInt("Level14_Time",60);
        PlayerPrefs.SetInt("Level14_Star1",30);
        PlayerPrefs.SetInt("Level14_Star2",40);
        PlayerPrefs.SetInt("Level14_Star3",50);

        PlayerPrefs.SetInt("Level15_Time",60);
        PlayerPrefs.SetInt("Level15_Star1",30);
        PlayerPrefs.SetInt("Level15_Star2",40);
        PlayerPrefs.SetInt("Level15_Star3",50);

        PlayerPrefs.SetInt("Level16_Time",60);
        PlayerPrefs.SetInt("Level16_Star1",30);
        PlayerPrefs.SetInt("Level16_Star2",40);
        PlayerPrefs.SetInt("Level16_Star3",50);

        PlayerPrefs.SetInt("Level17_Time",60);
        PlayerPrefs.SetInt("Level17_Star1",30);
        PlayerPrefs.SetInt("Level17_Star2",40);
        PlayerPrefs.SetInt("Level17_Star3",50);

        PlayerPrefs.SetInt("Level18_Time",60);
        PlayerPrefs.SetInt("Level18_Star1",30);
        PlayerPrefs.SetInt("Level18_Star2",40);
        PlayerPrefs.SetInt("Level18_Star3",50);

        PlayerPrefs.SetInt("Level19_Time",60);
        PlayerPrefs.SetInt("Level19_Star1",30);
        PlayerPrefs.SetInt("Level19_Star2",40);
        PlayerPrefs.SetInt("Level19_Star3",50);

        // SetInt replaces any existing value under the same key. Each Awake therefore restores 60,
        // 30, 40 and 50 for this level, whatever was stored before.
        PlayerPrefs.SetInt("Level20_Time",60);
        PlayerPrefs.SetInt("Level20_Star1",30);
        PlayerPrefs.SetInt("Level20_Star2",40);
        PlayerPrefs.SetInt("Level20_Star3",50);

        PlayerPrefs.SetInt("Level21_Time",60);
        PlayerPrefs.SetInt("Level21_Star1",30);
        PlayerPrefs.SetInt("Level21_Star2",40);
        PlayerPrefs.SetInt("Level21_Star3",50);

        PlayerPrefs.SetInt("Level22_Time",60);
        PlayerPrefs.SetInt("Level22_Star1",30);
        PlayerPrefs.SetInt("Level22_Star2",40);
        PlayerPrefs.SetInt("Level22_Star3",50);

        PlayerPrefs.SetInt("Level23_Time",60);
        PlayerPrefs.SetInt("Level23_Star1",30);
        PlayerPrefs.SetInt("Level23_Star2",40);
        PlayerPrefs.SetInt("Level23_Star3",50);

        PlayerPrefs.SetInt("Level24_Time",60);
        PlayerPrefs.SetInt("Level24_Star1",30);
        PlayerPrefs.SetInt("Level24_Star2",40);
        PlayerPrefs.SetInt("Level24_Star3",50);

        PlayerPrefs.SetInt("Level25_Time",60);
        PlayerPrefs.SetInt("Level25_Star1",30);
        PlayerPrefs.SetInt("Level25_Star2",40);
        PlayerPrefs.SetInt("Level25_Star3",50);

        PlayerPrefs.SetInt("Level26_Time",60);
        PlayerPrefs.SetInt("Level26_Star1",30);
        PlayerPrefs.SetInt("Level26_Star2",40);
        PlayerPrefs.SetInt("Level26_Star3",50);

        PlayerPrefs.SetInt("Level27_Time",60);
        PlayerPrefs.SetInt("Level27_Star1",30);
        PlayerPrefs.SetInt("Level27_Star2",40);
        PlayerPrefs.SetInt("Level27_Star3",50);

        PlayerPrefs.SetInt("Level28_Time",60);
        PlayerPrefs.SetInt("Level28_Star1",30);
        PlayerPrefs.SetInt("Level28_Star2",40);
        PlayerPrefs.SetInt("Level28_Star3",50);

        PlayerPrefs.SetInt("Level29_Time",60);
        PlayerPrefs.SetInt("Level29_Star1",30);
        PlayerPrefs.SetInt("Level29_Star2",40);
        PlayerPrefs.SetInt("Level29_Star3",50);

        // Unity writes PlayerPrefs to disk on a normal quit or on PlayerPrefs.Save. Writes made
        // here that have not yet been flushed are simply repeated by the next Awake.
        PlayerPrefs.SetInt("Level30_Time",60);
        PlayerPrefs.SetInt("Level30_Star1",30);
        PlayerPrefs.SetInt("Level30_Star2",40);
        PlayerPrefs.SetInt("Level30_Star3",50);

        PlayerPrefs.SetInt("Level31_Time",60);
        PlayerPrefs.SetInt("Level31_Star1",30);
        PlayerPrefs.SetInt("Level31_Star2",40);
        PlayerPrefs.SetInt("Level31_Star3",50);

        PlayerPrefs.SetInt("Level32_Time",60);
        PlayerPrefs.SetInt("Level32_Star1",30);
        PlayerPrefs.SetInt("Level32_Star2",40);
        PlayerPrefs.SetInt("Level32_Star3",50);

        PlayerPrefs.SetInt("Level33_Time",60);
        PlayerPrefs.SetInt("Level33_Star1",30);
        PlayerPrefs.SetInt("Level33_Star2",40);
        PlayerPrefs.SetInt("Level33_Star3",50);

        PlayerPrefs.SetInt("Level34_Time",60);
        PlayerPrefs.SetInt("Level34_Star1",30);
        PlayerPrefs.SetInt("Level34_Star2",40);
        PlayerPrefs.SetInt("Level34_Star3",50);

        PlayerPrefs.SetInt("Level35_Time",60);
        PlayerPrefs.SetInt("Level35_Star1",30);
        PlayerPrefs.SetInt("Level35_Star2",40);
        PlayerPrefs.SetInt("Level35_Star3",50);

        PlayerPrefs.SetInt("Level36_Time",60);
        PlayerPrefs.SetInt("Level36_Star1",30);
        PlayerPrefs.SetInt("Level36_Star2",40);
        PlayerPrefs.SetInt("Level36_Star3",50);

        PlayerPrefs.SetInt("Level37_Time",60);
        PlayerPrefs.SetInt("Level37_Star1",30);
        PlayerPrefs.SetInt("Level37_Star2",40);
        PlayerPrefs.SetInt("Level37_Star3",50);

        PlayerPrefs.SetInt("Level38_Time",60);
        PlayerPrefs.SetInt("Level38_Star1",30);
        PlayerPrefs.SetInt("Level38_Star2",40);
        PlayerPrefs.SetInt("Level38_Star3",50);

        PlayerPrefs.SetInt("Level39_Time",60);
        PlayerPrefs.SetInt("Level39_Star1",30);
        PlayerPrefs.SetInt("Level39_Star2",40);
        PlayerPrefs.SetInt("Level39_Star3",50);

        // Each level owns its four keys, so changing one level's values here leaves every other
        // level's settings untouched.
        PlayerPrefs.SetInt("Level40_Time",60);
        PlayerPrefs.SetInt("Level40_Star1",30);
        PlayerPrefs.SetInt("Level40_Star2",40);
        PlayerPrefs.SetInt("Level40_Star3",50);

        PlayerPrefs.SetInt("Level41_Time",60);
        PlayerPrefs.SetInt("Level41_Star1",30);
        PlayerPrefs.SetInt("Level41_Star2",40);
        PlayerPrefs.SetInt("Level41_Star3",50);

        PlayerPrefs.SetInt("Level42_Time",60);
        PlayerPrefs.SetInt("Level42_Star1",30);
        PlayerPrefs.SetInt("Level42_Star2",40);
        PlayerPrefs.SetInt("Level42_Star3",50);

        PlayerPrefs.SetInt("Level43_Time",60);
        PlayerPrefs.SetInt("Level43_Star1",30);
        PlayerPrefs.SetInt("Level43_Star2",40);
        PlayerPrefs.SetInt("Level43_Star3",50);

        PlayerPrefs.SetInt("Level44_Time",60);
        PlayerPrefs.SetInt("Level44_Star1",30);
        PlayerPrefs.SetInt("Level44_Star2",40);
        PlayerPrefs.SetInt("Level44_Star3",50);

        PlayerPrefs.SetInt("Level45_Time",60);
        PlayerPrefs.SetInt("Level45_Star1",30);
        PlayerPrefs.SetInt("Level45_Star2",40);
        PlayerPrefs.SetInt("Level45_Star3",50);

        PlayerPrefs.SetInt("Level46_Time",60);
        PlayerPrefs.SetInt("Level46_Star1",30);
        PlayerPrefs.SetInt("Level46_Star2",40);
        PlayerPrefs.SetInt("Level46_Star3",50);

        PlayerPrefs.SetInt("Level47_Time",60);
        PlayerPrefs.SetInt("Level47_Star1",30);
        PlayerPrefs.SetInt("Level47_Star2",40);
        PlayerPrefs.SetInt("Level47_Star3",50);

        // Level 48 is the highest number written. Keys for level 49 or above read as the GetInt
        // default of 0, because nothing here sets them.
        PlayerPrefs.SetInt("Level48_Time",60);
        PlayerPrefs.SetInt("Level48_Star1",30);
        PlayerPrefs.SetInt("Level48_Star2",40);
        PlayerPrefs.SetInt("Level48_Star3",50);
		
	}
		     
}
