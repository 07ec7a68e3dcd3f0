/*
 * Drives one level tile on a selection screen. Start turns the Level number into PlayerPrefs keys
 * and shows a lock when LockLevelN is 0. Otherwise it shows the number and the star object
 * matching StarLevelN. LoadLevel stores the level name and loads the PreLoadLevel scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectManager : MonoBehaviour {

	public int Level;

	public GameObject star0;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject Lock;
	public GameObject LevelText;

	public int LevelStarint;
	public int LevelLockint;

	Text T_Level;

	public string LoadLevelString;
	public string LevelStar;
	public string LevelLock;
	// Use this for initialization
	void Start () {

		// For example, Level 7 gives LoadLevelString "Level7", LevelStar "StarLevel7" and
		// LevelLock "LockLevel7".
		LoadLevelString = "Level" + Level.ToString();
		LevelStar = "Star" + LoadLevelString;
		LevelLock = "Lock" + LoadLevelString;

		T_Level = LevelText.GetComponent<Text>();

		T_Level.text = " ";

		LevelStarint = PlayerPrefs.GetInt(LevelStar);
		LevelLockint = PlayerPrefs.GetInt(LevelLock);

		if (LevelLockint == 0){

			Lock.SetActive(true);

		} else {

			T_Level.text = Level.ToString();

			if (LevelStarint == 0){

				star0.SetActive(true);
				
			}if (LevelStarint == 1) {
				
				star1.SetActive(true);
				
			}if (LevelStarint == 2) {
				
				star2.SetActive(true);
				
			}if (LevelStarint == 3) {
				
				star3.SetActive(true);
				
			}

		}

	}

	public void LoadLevel () {

		// Locked tiles ignore the call. Only a stored lock value of exactly 1 allows loading.
		if (LevelLockint == 1){

			PlayerPrefs.SetString("RePlayLevel", LoadLevelString);
			PlayerPrefs.SetString("PlayLevel", LoadLevelString);
			Application.LoadLevel("PreLoadLevel");

		}
	}
}
