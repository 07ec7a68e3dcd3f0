    using UnityEngine;

/// <summary>
/// Mirrors GameManager.LevelTime into a label every frame.
/// </summary>
public class UICountdown : MonoBehaviour {


	public GameObject L_Time;

	private UnityEngine.UI.Text T_Time;

	private GameManager GM;


	// Use this for initialization
	void Start () {


		GM=GameObject.Find("GameManager").GetComponent<GameManager>();

		T_Time=L_Time.GetComponent<UnityEngine.UI.Text>();
	}
	
	// Update is called once per frame
	void Update () {

		// The value is shown exactly as it is stored, with no rounding or formatting.
		T_Time.text=GM.LevelTime.ToString();


	}
}
