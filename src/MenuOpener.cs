/*
 * Toggles the assigned menu object between shown and hidden on each call.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuOpener : MonoBehaviour {

    public GameObject MenuGo;

    public void MenuOpenClose()
    {
        if (MenuGo.activeSelf)
        {
            MenuGo.SetActive(false);
        }
        else
        {
            MenuGo.SetActive(true);
        }
    }
}
