/*
 * Drives the menu buttons: scene navigation, character choice, and the sound and music toggles.
 * Start finds the SoundManager object and, when the icon objects are assigned, shows the on or off
 * icon of each pair to match its flags. Each navigation method stores a target scene name in
 * LoadScene. If time is running, it defers the load by half a second through Invoke of
 * SceneLoader; if time is paused, it loads at once. RePlay and NextPlay do not load a level
 * directly. They copy a saved level name into the PlayLevel preference and go through the
 * PreLoadLevel scene, whose loader reads that preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {

    /// <summary>
    /// Two on/off icon pairs, where exactly one object of each pair is active. Start tests only
    /// SfxOn for null, so assigning SfxOn means the other three must be assigned too.
    /// </summary>
    public GameObject SfxOn;
	public GameObject SfxOff;
    public GameObject MusicOn;
    public GameObject MusicOff;
	
	//PreLoladScene LoadScene bizde bu degiskenle oluyor
	string LoadScene;
	
	//Ses degiskenim
	SoundManager SM;

	// Use this for initialization
	void Start () {
		
		//Sound Manager Objemi buluyorum
		SM = GameObject.Find ("SoundManager").GetComponent<SoundManager>();
		
		//Eger ses on ses off butonlari var ise menulerde
		if (SfxOn != null) {
		
		//SFX degerim 1 ise oyunda sesler aciktir
		if (SM.SfxOn) {		
		SfxOn.SetActive(true);
		SfxOff.SetActive(false);		
		}
		else
		{
		SfxOn.SetActive(false);
		SfxOff.SetActive(true);		
		}
		
		//MUSIC degerim 1 ise oyunda muzik aciktir
		if (SM.MusicOn) {		
		MusicOn.SetActive(true);
		MusicOff.SetActive(false);		
		}
		else
		{
		MusicOn.SetActive(false);
		MusicOff.SetActive(true);		
		}
		
		}
	
	}
	
	//Oyuncunun en son oynadigi Level
	public void RePlay()
	{
		// Copies the last played level name into PlayLevel for the preload scene, then reuses
		// LoadScene for the preload scene's own name.
		LoadScene = PlayerPrefs.GetString("RePlayLevel");
		PlayerPrefs.SetString("PlayLevel",LoadScene);
		LoadScene = "PreLoadLevel";
		// Invoke runs on scaled time, so with a time scale of zero (a paused game) the deferred
		// call would not fire; that case loads immediately instead.
		if (Time.timeScale > 0f) {
			Invoke ("SceneLoader", 0.5f);
		} else {
			Application.LoadLevel("PreLoadLevel");
		}		
	}
	
	//Lock kilitli level yerine acik olan en yakin level
	public void NextPlay()
	{
		// Same route as RePlay, but the level comes from the NextLevel preference.
		LoadScene = PlayerPrefs.GetString("NextLevel");
		PlayerPrefs.SetString("PlayLevel",LoadScene);
		LoadScene = "PreLoadLevel";
		if (Time.timeScale > 0f) {
			Invoke ("SceneLoader", 0.5f);
		} else {
			Application.LoadLevel("PreLoadLevel");
		}
	}
	
	//Hizli oynama tusu Level icin
	public void Play()
	{
		// Goes straight to Level1 and skips the preload scene and the PlayLevel preference.
		LoadScene = "Level1";
		if (Time.timeScale > 0f) {
			Invoke ("SceneLoader", 0.5f);
		} else {
			Application.LoadLevel(LoadScene);
		}	
	}
	//Hizli oynama tusu Level2 icin
	public void Play2()
	{
		LoadScene = "Level2";
		if (Time.timeScale > 0f) {
			Invoke ("SceneLoader", 0.5f);
		} else {
			Application.LoadLevel(LoadScene);
		}	
	}
		
	//Alisveris
	public void Shop()
	{
		LoadScene = "Shop";
		if (Time.timeScale > 0f) {
			Invoke ("SceneLoader", 0.5f);
		} else {
			Application.LoadLevel(LoadScene);
		}		
	}
	
	public void LevelSelect()
	{
		LoadScene = "LevelSelect";
		if (Time.timeScale > 0f) {
			Invoke ("SceneLoader", 0.5f);
		} else {
			Application.LoadLevel(LoadScene);
		}	
		}
	public void Menu()
	{
		LoadScene = "Menu";
		if (Time.timeScale > 0f) {
			Invoke ("SceneLoader", 0.5f);
		} else {
			Application.LoadLevel(LoadScene);
		}	
		}	

	/// <summary>
	/// Reads LoadScene when the delay ends, not when the button was pressed. A second button press
	/// within 0.5 s therefore redirects both pending calls to the newer scene.
	/// </summary>
	void SceneLoader()
	{
		Application.LoadLevel(LoadScene);
	}

	public void SelectPlayer1()
	{
        // Stores a 1-based character index under the same key that PlayerSelect reads and writes.
        PlayerPrefs.SetInt("SelectedPlayer", 1);
        SelectedPlayerApply();
	}
	
	public void SelectPlayer2()
	{
        PlayerPrefs.SetInt("SelectedPlayer", 2);
        SelectedPlayerApply();
    }
	
	public void SelectPlayer3()
	{
        PlayerPrefs.SetInt("SelectedPlayer", 3);
        SelectedPlayerApply();
	}
	
    public void SelectedPlayerApply() {
	}

    /// <summary>
    /// Flips the state in SoundManager first, then reads the resulting flag, so the icons show the
    /// new state. SM comes from Start, so Start must have run.
    /// </summary>
    public void SfxChange()
    {
        SM.SfxStateChange();
        if (SM.SfxOn)
        {
            SfxOn.SetActive(true);
            SfxOff.SetActive(false);
        }
        else
        {
            SfxOn.SetActive(false);
            SfxOff.SetActive(true);
        }
    }

    /// <summary>
    /// Mirrors SfxChange for the music flag and its icon pair.
    /// </summary>
    public void MusicChange()
    {
        SM.MusicStateChange();
        if (SM.MusicOn)
        {
            MusicOn.SetActive(true);
            MusicOff.SetActive(false);
        }
        else
        {
            MusicOn.SetActive(false);
            MusicOff.SetActive(true);
        }
    }
	
	public void Rate()
	{
		Application.OpenURL(" ");
	}
	
	public void OtherGames()
	{
		Application.OpenURL(" ");
	}
	
	public void Facebook()
	{
		Application.OpenURL(" ");
	}
	
}
