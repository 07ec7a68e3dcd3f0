/*
 * Plays looping menu music that survives scene loads, and keeps one copy. A new copy destroys
 * itself in Awake if an object named MM already exists; the survivor renames itself MM in Start.
 * Playback starts muted, and only Update, when checkMusic is set, applies the SoundManager mute
 * and volume.
 */
using UnityEngine;

public class MenuMusic : MonoBehaviour {

    public bool checkSfx = false;
    public bool checkMusic = false;


    SoundManager SM;
    AudioSource _backgroundMusic;
    public AudioClip BackgroundMusic;

    GameObject MenuM;

    void Awake()
    {
        MenuM = GameObject.Find("MM");
        if (MenuM != null)
        {
            Destroy(gameObject, 0.0f);
        }
    }

    // Use this for initialization
    void Start () {
		DontDestroyOnLoad(transform.gameObject);
        
        SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        _backgroundMusic = GetComponent<AudioSource>();
        _backgroundMusic.clip = BackgroundMusic;
        _backgroundMusic.loop = true;
        _backgroundMusic.Play();
        _backgroundMusic.mute = true;

        gameObject.name = "MM";

    }

	// Update is called once per frame
	void Update () {

        if (checkMusic)
        {
            // Music plays at half the stored volume, for example 0.8 becomes 0.4.
            _backgroundMusic.volume = SM.MusicVolume/2f;
            if (SM.MusicOn)
            {
                _backgroundMusic.mute = false;
            }
            else
            {
                _backgroundMusic.mute = true;
            }
        }
	}
}
