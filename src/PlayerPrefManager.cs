/*
 * Holds two preference maintenance actions. Reset returns a save to its fresh state. It zeroes
 * audio, coins, purchase flags and ad counters. It relocks characters 2 to 10, leaving only player
 * 1 unlocked and selected. It clears owned power-ups and the lock and star entries for levels 0 to
 * 100, then unlocks level 1. OpenLevels sets the coin balance to 10000 through ZPlayerPrefs, marks
 * the purchase keys as 1, and unlocks every level from 0 to 100 with its stars cleared.
 */
using UnityEngine;

public class PlayerPrefManager : MonoBehaviour {

    public void Reset()
    {
        //Oyun Ici Basliyor
        PlayerPrefs.SetInt("Sfxint", 0);
        PlayerPrefs.SetInt("Musicint", 0);
        PlayerPrefs.SetInt("Coin", 0);
        ZPlayerPrefs.SetInt("NoAds", 0); //Eski Reklam icin Kaldi
        PlayerPrefs.SetInt("managed_no_ads_01", 0);
        PlayerPrefs.SetInt("managed_coin_small_01", 0);
        PlayerPrefs.SetInt("managed_coin_medium_01", 0);
        PlayerPrefs.SetInt("managed_coin_large_01", 0);
        PlayerPrefs.SetInt("RewardedVideocount", 0); //Adcolony icin
        PlayerPrefs.SetInt("Videocount", 0);         //Unity Icin

        //Playerslar
        PlayerPrefs.SetString("RePlayLevel", " ");
        // These are the values RePlay and NextPlay in the menu copy into PlayLevel.
        PlayerPrefs.SetString("NextLevel", " ");
        // A lock value of 1 means available, which is the value PlayerSelect tests for; player 1
        // is unlocked and selected.
        PlayerPrefs.SetInt("Player_1_Lock",1);
        PlayerPrefs.SetInt("SelectedPlayer", 1);
        PlayerPrefs.SetInt("Player_2_Lock", 0);
        PlayerPrefs.SetInt("Player_3_Lock", 0);
        PlayerPrefs.SetInt("Player_4_Lock", 0);
        PlayerPrefs.SetInt("Player_5_Lock", 0);
        PlayerPrefs.SetInt("Player_6_Lock", 0);
        PlayerPrefs.SetInt("Player_7_Lock", 0);
        PlayerPrefs.SetInt("Player_8_Lock", 0);
        PlayerPrefs.SetInt("Player_9_Lock", 0);
        PlayerPrefs.SetInt("Player_10_Lock", 0);
        PlayerPrefs.SetInt("Player_2_isPurchased", 0);
        PlayerPrefs.SetInt("Player_3_isPurchased", 0);
        PlayerPrefs.SetInt("Player_4_isPurchased", 0);
        PlayerPrefs.SetInt("Player_5_isPurchased", 0);
        PlayerPrefs.SetInt("Player_6_isPurchased", 0);
        PlayerPrefs.SetInt("Player_7_isPurchased", 0);
        PlayerPrefs.SetInt("Player_8_isPurchased", 0);
        PlayerPrefs.SetInt("Player_9_isPurchased", 0);
        PlayerPrefs.SetInt("Player_10_isPurchased", 0);

        //Shopta Alinan PowerUps
        PlayerPrefs.SetInt("GotOneUp", 0);
        PlayerPrefs.SetInt("GotExtraTime", 0);
        PlayerPrefs.SetInt("GotMagnet", 0);
        PlayerPrefs.SetInt("GotDolphineAttack", 0);
        PlayerPrefs.SetInt("GotSpeedUp", 0);

        //Leveller kilit ve yildiz
        for (int i = 0; i <= 100; i++)
        {
            PlayerPrefs.SetInt("LockLevel" + i.ToString(), 0);
            PlayerPrefs.SetInt("StarLevel" + i.ToString(), 0);
        }

        // Must follow the loop, which has just set every level to locked.
        PlayerPrefs.SetInt("LockLevel1", 1);
     

    }

    public void OpenLevels()
    {
        ZPlayerPrefs.SetInt("Coin", 10000);
        // Flushes preferences right after the coin write. The keys set below stay in memory until
        // Unity next saves preferences.
        PlayerPrefs.Save();

        PlayerPrefs.SetInt("managed_no_ads_01", 1);
        PlayerPrefs.SetInt("managed_coin_small_01", 1);
        PlayerPrefs.SetInt("managed_coin_medium_01", 1);
        PlayerPrefs.SetInt("managed_coin_large_01", 1);

        for (int i = 0; i <= 100; i++)
        {
            PlayerPrefs.SetInt("LockLevel" + i.ToString(), 1);
            PlayerPrefs.SetInt("StarLevel" + i.ToString(), 0);
        }

    }

}
