/*
 * Runs the object along the named iTween path after PathStartTime seconds, then again every
 * PathRepeatTime seconds; each run lasts PathDurationTime.
 */
using UnityEngine;

public class PathStarter : MonoBehaviour {

    public int PathStartTime;
    public int PathRepeatTime;
	public int PathDurationTime;

    public string PathName;
	// Use this for initialization
	void Start () {

        if (PathRepeatTime == 0)
        {
            // A repeat of zero becomes 9999 seconds, so the next run comes only after that long.
            PathRepeatTime = 9999;
        }

        if (PathName == " ")
        {
            // A name of a single space falls back to the path named "1".
            PathName = "1";
        }
        InvokeRepeating("PathStart", PathStartTime, PathRepeatTime);
	}

    void PathStart()
    {
        iTween.MoveTo(gameObject, iTween.Hash("Path", iTweenPath.GetPath(PathName), "easetype", iTween.EaseType.linear, "delay", 0, "orienttopath", true,"looktime",0.99f,"time", PathDurationTime));
    }

}
