/*
 * Swaps the Image sprite between two icons each time the Button on the same object is clicked,
 * starting from initialState.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof (Image))]
[RequireComponent (typeof (Button))]
public class ToggleButtonIcon : MonoBehaviour {

	public Sprite onIcon;
	public Sprite offIcon;
	public bool initialState = false;

	bool on;

	void Start () {
		GetComponent<Button>().onClick.AddListener(() => {Click();});
		on = initialState;
		SetIcon();
	}

	/// <summary>
	/// Public, so other code can also call it; each call flips the state and refreshes the sprite
	/// at once.
	/// </summary>
	public void Click () {
		on = !on;
		SetIcon();
	}

	void SetIcon() {
		if(on) {
			GetComponent<Image>().sprite = onIcon;
		} else {
			GetComponent<Image>().sprite = offIcon;
		}
	}
}
