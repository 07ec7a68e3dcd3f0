using UnityEngine;

/// <summary>
/// Holds an array of player objects; it has no behaviour of its own.
/// </summary>
public class Players : MonoBehaviour {

	public GameObject [] PlayersArray;

	// Use this for initialization
	void Start () {
	
	}

}
