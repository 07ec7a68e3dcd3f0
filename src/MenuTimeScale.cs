/*
 * Resets the time scale to normal when the scene starts, clearing any pause.
 */
using UnityEngine;

public class MenuTimeScale : MonoBehaviour {

	void Start () {
        Time.timeScale =1;
	}
}
