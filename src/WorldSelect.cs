/*
 * Steps the Worlds object between three x positions read from World1 to World3 at start, tweening
 * there in 0.5 seconds.
 */
using UnityEngine;

public class WorldSelect : MonoBehaviour {
	public GameObject Worlds;
	public GameObject World1;
	public GameObject World2;
	public GameObject World3;
	float pos;
	float pos1;
	float pos2;
	float pos3;

	// Use this for initialization
	void Start () {
		pos1 = World1.transform.position.x;
		pos2 = World2.transform.position.x;
		pos3 = World3.transform.position.x;
		pos = pos1;
	}

	public void Next () {
		// Testing pos2 first keeps one call to one step: from pos1 the later test moves only to
		// pos2, whereas the reverse order would go on to pos3.
		if (pos == pos2) {
			pos = pos3;
		}
		if (pos == pos1) {
			pos = pos2;
		}
		GetPosition ();
	}

	public void Prev () {
		if (pos == pos2) {
			pos = pos1;
		}
		if (pos == pos3) {
			pos = pos2;
		}
		GetPosition ();
	}

	public void GetPosition() {
		iTween.MoveTo(Worlds, iTween.Hash("x",pos, "time", .5, "easeType", "easeOutQuad"));
	}

}
