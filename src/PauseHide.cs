/*
 * Hides the assigned object when the scene starts, if the stored LangInt value is above zero.
 */
using UnityEngine;

public class PauseHide : MonoBehaviour {

    public GameObject GO;

	// Use this for initialization
	void Start () {

        if (PlayerPrefs.GetInt("LangInt") > 0)
        {
            GO.SetActive(false);
        }
	}
}
