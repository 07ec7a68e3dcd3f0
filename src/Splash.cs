/*
 * Runs at app start: schedules a repeating load of the Menu scene after two seconds, resets the
 * watch and watchcount prefs, and increments a launch counter in ZPlayerPrefs. On the first launch
 * only, it stores a language index taken from the system language.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	private int LangInt;
	private int LangFirst;
	// Use this for initialization
	void Start () {
		InvokeRepeating("LoadGame",2.0f,2.0f);
		PlayerPrefs.SetInt("watch", 0);
		
		PlayerPrefs.SetInt("watchcount", 0);

	
		int AppStartcount=ZPlayerPrefs.GetInt("AppStart");
		Debug.Log("AppStart: "+ZPlayerPrefs.GetInt("AppStart")+", Encrypt: "+ZPlayerPrefs.GetRowString("AppStart"));
		AppStartcount=AppStartcount+1;
		ZPlayerPrefs.SetInt("AppStart",AppStartcount);
		ZPlayerPrefs.Save();


		LangFirst=PlayerPrefs.GetInt("LangFirst");
		// LangFirst reads 0 only until the key is first set, so detection runs once and later
		// launches keep the stored LangInt.
		if(LangFirst==0)
		{
			PlayerPrefs.SetInt("LangFirst",1);
			LangInt=0;
			
			if(Application.systemLanguage.ToString()=="Turkish")
			{
				LangInt=1;
			}
			else if(Application.systemLanguage.ToString()=="Spanish")
			{
				LangInt=2;
			}
			else if(Application.systemLanguage.ToString()=="Russian")
			{
				LangInt=3;
			}
				
			else if(Application.systemLanguage.ToString()=="ChineseSimplified")
				{
					LangInt=4;
				}
			else if(Application.systemLanguage.ToString()=="Portuguese")
			{
				LangInt=5;
			}
			else if(Application.systemLanguage.ToString()=="German")
			{
				LangInt=6;
			}



			else
			{
				// Any language not listed maps to index 0.
				LangInt=0;
			}
			PlayerPrefs.SetInt("LangInt",LangInt);
		}
	}




	
	public void LoadGame()
	{
		Application.LoadLevel("Menu");
	}
}
