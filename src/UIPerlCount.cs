/*
 * Each frame writes GameManager's inLevelPerlCount and AchivePerlCount into the L_Perl Text, for
 * example "3/10".
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPerlCount : MonoBehaviour {

	public GameObject L_Perl;
	Text T_Perl;

	GameManager GM;

	void Start () {
		GM = GameObject.Find ("GameManager").GetComponent<GameManager> ();
		T_Perl = L_Perl.GetComponent<Text> ();
	}


	void Update () {
		T_Perl.text = GM.inLevelPerlCount.ToString()+"/"+GM.AchivePerlCount.ToString();
	}
}
