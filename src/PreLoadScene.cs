/*
 * Loads the next scene from the preload screen. LoadLevelBegin loads the level named in PlayLevel,
 * which the menu writes, and LoadHome goes to Menu. Both wait 0.5 s, then destroy the persistent
 * MM music object before loading.
 */
using UnityEngine;

public class PreLoadScene : MonoBehaviour {

	string LoadScene;

    GameObject MenuM;

    public void LoadLevelBegin()
    {
		LoadScene = PlayerPrefs.GetString("PlayLevel");
        Invoke("SceneLoader", 0.5f);
    }

    public void LoadHome()
    {
        LoadScene = "Menu";
        Invoke("SceneLoader",0.5f);
    }

    void SceneLoader()
    {
        MenuM = GameObject.Find("MM");
        if (MenuM != null)
        {
            Destroy(MenuM, 0.0f);
        }
		
		Application.LoadLevel(LoadScene);
    }
}
