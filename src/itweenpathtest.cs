/*
 * Moves this object around the named iTweenPath in an endless loop at constant speed, facing along
 * the path, each lap taking timef seconds.
 */
using UnityEngine;

public class itweenpathtest : MonoBehaviour {
	public string path;
	public  float timef;
	private Transform OldTransform;
	private Vector3 direction;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("Path", iTweenPath.GetPath(path), "easetype",iTween.EaseType.linear, "loopType","loop", "delay", 0, "orienttopath", true, "looktime", .99f, "time", timef));
	}
}
