using UnityEngine;
/// <summary>
/// Holds the saved sound and music switches and plays one-shot effects on temporary objects that
/// destroy themselves once the clip ends.
/// </summary>
public class SoundManager : MonoBehaviour {


	public bool MusicOn;							// For game music control
	public bool SfxOn;								// For game sfx control

	[Range(0, 1)]
	public float MusicVolume = 0.3f;				// Master audio volume control from script

	[Range(0, 1)]
	public float SfxVolume = 1f;					// Master audio volume control from script

	public AudioClip LevelCompletedSfx;

	public AudioClip LevelFailSfx;

	public AudioClip UIerrorSfx;

	public AudioClip DeadSoundSfx;	


	public AudioClip GetMoveSfx1;

	public AudioClip GetMoveSfx2;

	public AudioClip GetCashierSfx;

	public AudioClip GetPerlSfx;

	public AudioClip GetButtonSfx;

	public AudioClip GetCoinEarnSfx;

	public AudioClip GetPowerUpSfx;

	private int Sfxint;

	private int Musicint;


	void Awake()
	{
		// A saved 0, or no saved key at all, means "on" and 1 means "off", so a fresh install
		// starts with both sound and music enabled.
		Sfxint=PlayerPrefs.GetInt("Sfxint");
		Musicint=PlayerPrefs.GetInt("Musicint");

		if(Sfxint==0)
		{
			SfxOn =true;
		}
		else
		{
			SfxOn = false;
		}

		if(Musicint==0)
		{
			MusicOn =true;
		}
		else
		{
			MusicOn = false;
		}
	}

	void Start () {
	
	}

	/// <summary>
	/// Flips the switch and saves the inverted flag right away, so the Awake mapping reads it back
	/// the same way on the next launch.
	/// </summary>
	public void SfxStateChange()
	{
		Debug.Log("sfx değişti");
		if(SfxOn)
		{
			SfxOn=false;

			PlayerPrefs.SetInt("Sfxint",1);
		}
		else
		{
			SfxOn=true;
			PlayerPrefs.SetInt("Sfxint",0);
		}
	}

	public void MusicStateChange()
	{
		if(MusicOn)
		{
			MusicOn=false;
			PlayerPrefs.SetInt("Musicint",1);
		}
		else
		{
			MusicOn=true;
			PlayerPrefs.SetInt("Musicint",0);
		}
	}

	public void PowerUpsSfx()
	{
		PlaySound(GetPowerUpSfx,1f);
	}

	public void CoinEarnSfx()
	{
		PlaySound(GetCoinEarnSfx,1f);
	}


	public void LevelCompleteSound()
	{
		PlaySound(LevelCompletedSfx,1f);
	}

	public void LevelFailSound()
	{
		PlaySound(LevelFailSfx,1f);
	}

	public void ButtonSound()
	{
		PlaySound(GetButtonSfx,1f);
	}

	public void UIerrorSfxSound()
	{
		PlaySound(UIerrorSfx,1f);
	}
	/// <summary>
	/// Random.Range with ints excludes the upper bound, so randomNo is always 0 or 1 and exactly
	/// one of the two move clips plays.
	/// </summary>
	public void MoveSound()
	{
		int randomNo;
		randomNo=Random.Range(0,2);
		if(randomNo==0)
		{
			PlaySound(GetMoveSfx1,0.3f);	
		}
		if(randomNo==1)
		{
			PlaySound(GetMoveSfx2,0.3f);	
		}

	}
	public void GetCashierSound()
	{

			PlaySound(GetCashierSfx,1f);	

	}

	public void GetPerlSound()
	{
			PlaySound(GetPerlSfx,0.6f);	

	}
	public void DeadSound()
	{
		PlaySound(DeadSoundSfx,1f);
	}



	/// <summary>
	/// Creates the clip at this object's position and plays SFX from it
	/// </summary>
	public AudioSource PlaySound(AudioClip Sfx, float Volume)
	{
	    //If Sfx's are turned off, don't play any sounds
	    if (SfxOn == false)
	    	return null;

		//Create an empty game object
		GameObject tempAudio = new GameObject ("TempAudio");
		
		//Place the sound at this object's position
		tempAudio.transform.position = transform.position; 
		
		//Add an audio source to that game object
		AudioSource aSource = tempAudio.AddComponent<AudioSource> ();

		//Set the audioclip
		aSource.clip = Sfx; 
		
		//Set the audio settings
	    aSource.volume = Volume;
	    
		//Play the sound
		aSource.Play (); 
		
		//Destroy that audio source after the length of the clip(sfx) 
		Destroy (tempAudio, Sfx.length); 
	    
	    // Null is returned when effects are off, so callers that use the returned source have to
	    // check it.
	    return aSource;
	}

}
