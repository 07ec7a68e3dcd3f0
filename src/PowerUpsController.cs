/*
 * Runs one in-level power-up button, chosen by PowerUpsName. Start remembers the button's resting
 * height and reads the owned flag. If owned, it raises the button to SetPositionPower's height. It
 * copies level-default speeds from LevelSettings into GameManager, then starts TimeBack as a
 * one-second tick. UseTheForce applies the effect for the name, consumes the owned flag and lowers
 * the button. The speed-up and magnet effects end when their tick counters run out.
 */
using UnityEngine;

public class PowerUpsController : MonoBehaviour {

    public string PowerUpsName;
    public bool GotPowerUps;
	public GameObject SetPositionPower;

    public GameObject Dolphin;

    GameManager GM;
    float lowY;
    SoundManager SM;
    DolphinMove DP;
    int timespeed;
    int timemagnet;
    LevelSettings LSt;

	void Start () {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        LSt = GameObject.Find("LevelSettings").GetComponent<LevelSettings>();

        // Resting height the button returns to after use.
        lowY = transform.position.y;

        // Only the dolphin power-up needs DP; for other names it stays null, and UseTheForce reads
        // it only under that name.
        if (PowerUpsName == "GotDolphineAttack")
        {
            DP = Dolphin.GetComponent<DolphinMove>();
        }
       


        CheckPowerUps();
        setNormalSpeeds();
        InvokeRepeating("TimeBack", 1, 1);
	}

    /// <summary>
    /// Also ends the speed boost, because it restores every value the boost changes.
    /// </summary>
    public void setNormalSpeeds()
    {
        GM.PlayerSpeed = LSt.PlayerLevelSpeed;
        GM.PowerUpsSpeedOn = false;
        GM.PerlSpawnGap = LSt.PerlSpawnGap;
        GM.EnemySpawnGap = LSt.EnemySpawnGap;
        GM.DirectEnSpawnTime = LSt.DirectEnSpawnTime;
        GM.SideEnSpawnTime = LSt.SideEnSpawnTime;

    }

    public void CheckPowerUps()
    {
        if (PlayerPrefs.GetInt(PowerUpsName) == 1)
        {
            GotPowerUps = true;
        }
        else
        {
            GotPowerUps = false;
        }

        if (GotPowerUps)
        {
            iTween.MoveTo(gameObject, iTween.Hash("y", SetPositionPower.transform.position.y, "easetype", "easeOutBack", "delay", 0.5, "time", 0.5));
        }

        // One-up works passively: it is flagged on GameManager here at start.
        if (PowerUpsName == "GotOneUp" && GotPowerUps)
        {
            GM.PowerUpsOneUp = true;
        }
        
    }

    public void UseTheForce()
    {
        if (PowerUpsName == "GotOneUp" && GotPowerUps)
        {
            

        }
        if (PowerUpsName == "GotExtraTime" && GotPowerUps)
        {
            // Adds 30 to GameManager's LevelTime.
            GM.LevelTime = GM.LevelTime + 30;
        }

        if (PowerUpsName == "GotMagnet" && GotPowerUps)
        {
            GM.PowerUpsMagnet = true;
            timemagnet = 20;
        }

        if (PowerUpsName == "GotDolphineAttack" && GotPowerUps)
        {
            DP.Move();
        }

        // Doubles player speed and halves the pearl and the direct and side enemy spawn times. For
        // example, a level speed of 0.2 becomes 0.4. The counter of 15 gives about 15 seconds of
        // ticks.
        if (PowerUpsName == "GotSpeedUp" && GotPowerUps)
        {
            GM.PowerUpsSpeedOn = true;
            GM.PlayerSpeed = LSt.PlayerLevelSpeed*2;
            GM.PerlSpawnGap = LSt.PerlSpawnGap / 2;
            GM.DirectEnSpawnTime = LSt.DirectEnSpawnTime / 2;
            GM.SideEnSpawnTime = LSt.SideEnSpawnTime / 2;
            timespeed = 15;
        }
        
        GM.CameraShake(0.1f);

        GotPowerUps = false;
        // Clearing the preference consumes the power-up, so it must be bought again in the shop.
        PlayerPrefs.SetInt(PowerUpsName, 0);
        iTween.MoveTo(gameObject, iTween.Hash("y", lowY, "easetype", "easeInBack", "delay", 0, "time", 0.5));
        SM.ButtonSound();
        SM.PowerUpsSfx();
    }

    public void TimeBack()
    {
        // With timespeed at 15, ticks decrease it to 1, and the tick that sees 1 restores normal
        // speeds before reaching 0. Using the power-up again resets the count to 15.
        if (timespeed > 0)
        {
            if (timespeed == 1)
            {
                setNormalSpeeds();
            }
            timespeed = timespeed - 1;
        }

        if (timemagnet > 0)
        {
            // The magnet ends on the tick that sees 1, about 20 seconds after use.
            if (timemagnet == 1)
            {
                GM.PowerUpsMagnet = false;
            }
            timemagnet = timemagnet - 1;
        }
    }

}
