/*
 * Runs a timed level. Awake takes the level number from the scene name, loads the time and star
 * thresholds from PlayerPrefs, copies spawn settings from LevelSettings, spawns the selected
 * player prefab and starts a once-per-second CountDown. Time stays frozen (timeScale 0) until
 * GetStartGame. Other objects read its lane positions, PlayerSpeed and flags, and call GetPerl and
 * Dead. When the timer reaches zero, CountDown judges the pearl count, stores stars, unlocks the
 * next level and sets isGameOver, after which Update eases PlayerSpeed down.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	public int LevelTime;
	public int AchivePerlCount;
	public bool isGameOver;
	public bool isPause;
	public bool isSuccess;
	public bool isStarted;
	public GameObject deadfx;
	public GameObject Player;
	public GameObject pausepanelUI;
	public GameObject StarUI;
	public GameObject TictacSound;
	public int inLevelPerlCount;
	public float PlayerSpeed;
	public float pausePlayerSpeed;
	public bool PowerUpsSpeedOn;
	public float LeftLine;
	public float RightLine;
	public float CenterLine;
	public float UpLine;
	public float DownLine;
	public float SpawnFreePoint;
	public float EnvSpawnPoint;
	
	private int SelectedPlayer;
	private SoundManager SM;
	private Players PLY;
	public string LoadLevelString;
	public string LevelStar;
	public string LevelLock;
	public string sLoadedLevel;
	public string LevelNumber;
	public int LevelNumberint;
	public int star1_need;
	public int star2_need;
	public int star3_need;
	public int LevelStarSuccess;
	
	public GameObject StartLevelTextObj;
	private Text StartLevelText;
	
	private LevelSettings LSt;
	public float PerlSpawnGap;
	public float EnemySpawnGap;
	public float DirectEnSpawnTime;
	public float SideEnSpawnTime;
	public bool PowerUpsOneUp;
	public bool PowerUpsMagnet;
	private GameObject CamObject;
	private PowerUpsController PUC;

	void Awake () {
	Application.targetFrameRate = 60;
	PowerUpsOneUp = false;
	PowerUpsMagnet = false;
	sLoadedLevel = Application.loadedLevelName;
	PlayerPrefs.SetString("RePlayLevel", sLoadedLevel);
	// Assumes five characters before the number, e.g. Level12 gives 12; int.Parse throws if the
	// rest is not a number.
	LevelNumber = sLoadedLevel.Substring(5);
	LevelNumberint = int.Parse(LevelNumber);
	LevelTime = PlayerPrefs.GetInt(sLoadedLevel+"_Time");
	star1_need = PlayerPrefs.GetInt(sLoadedLevel+"_Star1");
	star2_need = PlayerPrefs.GetInt(sLoadedLevel+"_Star2");
	star3_need = PlayerPrefs.GetInt(sLoadedLevel+"_Star3");	
	// Reaching the one-star threshold is the pass condition.
	AchivePerlCount = star1_need;	
	// InvokeRepeating runs on scaled time, so the timer doesn't tick before start or while paused,
	// when timeScale is 0.
	InvokeRepeating("CountDown", 1, 1);
	PLY = GameObject.Find("Players").GetComponent<Players>();
	LSt = GameObject.Find("LevelSettings").GetComponent<LevelSettings>();
	SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
	CamObject = GameObject.Find("Main Camera");
	DirectEnSpawnTime = LSt.DirectEnSpawnTime;
	SideEnSpawnTime = LSt.SideEnSpawnTime;
	EnemySpawnGap = LSt.EnemySpawnGap;
	PerlSpawnGap = LSt.PerlSpawnGap;
		
	SelectedPlayer = PlayerPrefs.GetInt("SelectedPlayer");
		// A stored choice of 0 (nothing saved) falls back to prefab index 1.
		if (SelectedPlayer == 0)
		{
		SelectedPlayer = 1;
		}
	Instantiate(PLY.PlayersArray[SelectedPlayer], transform.position, Quaternion.identity);
	isGameOver = false;
	isStarted = false;
	PlayerSpeed = 0;
	LeftLine = -0.45f;
	RightLine = 0.45f;
	CenterLine = 0;
	UpLine = 0.8f;
	DownLine = 0.2f;
	// EnemyController treats enemies behind this z as free for reuse.
	SpawnFreePoint = -4.9f;
	EnvSpawnPoint = 60;
	isSuccess = false;
	StarUI.SetActive(true);
	StartLevelText = StartLevelTextObj.GetComponent<Text>();
	StartLevelText.text = LevelNumber;
	}
		
	void Start () {
	inLevelPerlCount = 0;
	Player = GameObject.FindGameObjectWithTag("Player");	
	// Freezes the game until GetStartGame sets timeScale back to 1.
	Time.timeScale = 0;
	}

 	void Update () {
	if(Player == null){
	Player = GameObject.FindGameObjectWithTag("Player");
	Debug.Log("Playerı tekrara aradı");
	}
	
	// Multiplying by timeScale zeroes the speed while paused. That is why GetPause saves it first
	// and GetPauseOff restores it.
	PlayerSpeed = PlayerSpeed * Time.timeScale;
	
	if (isGameOver){
	// After game over, each frame removes 3% of the remaining speed.
	PlayerSpeed = Mathf.Lerp(PlayerSpeed, 0, 0.03f);
	}
	}
	
	void CountDown()
	{
	if(!isGameOver){
		if(LevelTime > 0){
			LevelTime = LevelTime - 1 ;
			// The ticking sound plays while LevelTime is 5 down to 0.
			if(LevelTime < 6){
			TictacSound.SetActive(true);
			}else{
			TictacSound.SetActive(false);
			}
		}else{
			// When AchivePerlCount is 0 the level always passes; otherwise collecting fewer pearls
			// than it fails. The & operator on bools gives the same result as &&.
			if(AchivePerlCount > 0 & inLevelPerlCount < AchivePerlCount){
			isSuccess = false;
			}else{
			
			isSuccess = true;
			LoadLevelString = "Level" + LevelNumberint.ToString();
			LevelStar = "Star" + LoadLevelString;			
			// Three stars always overwrite the stored rating, while two or one only raise it, e.g.
			// a stored 3 stays 3 after a 2-star run.
			if(inLevelPerlCount >= star3_need) //3 Star
			{
			PlayerPrefs.SetInt(LevelStar, 3);
			LevelStarSuccess = 3;
			}else if(inLevelPerlCount >= star2_need) // 2 Star
			{
			if(PlayerPrefs.GetInt(LevelStar) < 2)
			{
			PlayerPrefs.SetInt(LevelStar, 2);
			}
			LevelStarSuccess = 2;
			}else if(inLevelPerlCount >= star1_need) // 1 Star
			{
			if(PlayerPrefs.GetInt(LevelStar) < 1)
			{
			PlayerPrefs.SetInt(LevelStar, 1);
			}
			LevelStarSuccess = 1;
			}
			// Unlocks the following level, e.g. finishing Level4 writes LockLevel5 = 1 and
			// NextLevel = Level5.
			LevelNumberint = LevelNumberint + 1;
			LoadLevelString = "Level" + LevelNumberint.ToString();
			LevelLock = "Lock" + LoadLevelString;
			PlayerPrefs.SetInt(LevelLock, 1);
			PlayerPrefs.SetString("NextLevel", LoadLevelString);
			}
	        // Set on pass and on fail alike, which stops further countdown.
	        isGameOver = true;
		}
	}else{
	TictacSound.SetActive(false);
	}	
	}
	
	public void GetPerl()
	{
		inLevelPerlCount = inLevelPerlCount +1;
		SM.GetPerlSound();
	}
	public void Dead()
	{
	if(!isGameOver){
		CameraShake(0.2f);
		Instantiate(deadfx, Player.transform.position, Quaternion.identity);
		SM.DeadSound();
		// With the one-up power-up active, the hit uses up the power-up instead of ending the
		// game.
		if(!PowerUpsOneUp){
		Player.GetComponent<PlayerControl>().Death(); 
		isSuccess = false;
		isGameOver = true;
		}
		
		PowerUpsOneUp = false;
		// Needs a scene object named PowUp_GotOneUp, and runs on every hit before game over.
		PUC = GameObject.Find("PowUp_GotOneUp").GetComponent<PowerUpsController>();
		PUC.UseTheForce();
		
		}
	}
	
	public void CameraShake(float shakepower)
	{
		iTween.ShakePosition (CamObject, new Vector3(shakepower, shakepower, 0), 0.5f);	
	}
	
	public void GetStartGame()
	{
	StarUI.SetActive(false);
	// Starting speed is 0.1 units per frame, which scrolling objects subtract from their z.
	PlayerSpeed = 0.1f;
	isStarted = true;
	Time.timeScale = 1;
	}
	
	public void GetPause()
	{
	// Pausing before start is ignored, so the frozen start state stays intact.
	if(isStarted){
	pausePlayerSpeed = PlayerSpeed;
	isPause = true;	
	Time.timeScale = 0;
	}
	}
	
	public void GetPauseOff()
	{
	if(isStarted){
	isPause = false;
	Time.timeScale = 1;
	PlayerSpeed = pausePlayerSpeed;
	}
	}
	
	public void PauseButton()
	{
	if(!isGameOver){
	if(isPause){
	//Pause butonu acik
	GetPauseOff();
	pausepanelUI.SetActive(false);
	}else{
	//Pause butonu aktif
	GetPause();
	pausepanelUI.SetActive(true);
	}	
	}
	}	
}
