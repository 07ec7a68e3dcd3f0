/*
 * Plays this object's AudioSource clip on a loop and each frame mutes or unmutes it from the
 * SoundManager flags, so one component can gate a loop on either the sfx or the music setting.
 */
using UnityEngine;

public class SoundMuteControl : MonoBehaviour {

	public bool checkSfx;
	public bool checkMusic;


	private SoundManager SM;
	private AudioSource _backgroundMusic;
	public AudioClip BackgroundMusic;

	// Use this for initialization

	private GameManager GM;

	void Start () 
	{
		GM=GameObject.Find("GameManager").GetComponent<GameManager>();
		SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

		_backgroundMusic = GetComponent<AudioSource>();
		_backgroundMusic.clip =BackgroundMusic;
		_backgroundMusic.loop = true;
		_backgroundMusic.Play();
		// Starts muted; the first Update sets the real mute state.
		_backgroundMusic.mute=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(checkSfx)
		{
			if(SM.SfxOn)
			{
				_backgroundMusic.mute=false;
			}
			else
			{
				_backgroundMusic.mute=true;
			}
		}
		// Runs after the sfx check, so with both flags set the music settings decide the final
		// mute; game over mutes regardless of MusicOn.
		if(checkMusic)
		{
			_backgroundMusic.volume=SM.MusicVolume;
			if(SM.MusicOn)
			{
				_backgroundMusic.mute=false;
			}
			else
			{
				_backgroundMusic.mute=true;
			}
			if(GM.isGameOver)
			{
				_backgroundMusic.mute=true;
			}

		}
		
	}
}
