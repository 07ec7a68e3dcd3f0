// Working replacement of iTween's path component (outside code): a named list of nodes that
// registers itself when it wakes, so tweens can ask for the path by name.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>(StringComparer.OrdinalIgnoreCase);

	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void Awake()
	{
		paths[pathName] = this;
	}

	public static Vector3[] GetPath(string requestedName)
	{
		if (paths.TryGetValue(requestedName, out var path) && path != null)
			return path.nodes.ToArray();
		Debug.LogError("iTweenPath: no path named " + requestedName);
		return null;
	}
}
