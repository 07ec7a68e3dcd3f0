/*
 * Holds the version number string as one compile-time constant.
 */
using UnityEngine;

public class AMMSettings {
	public const string VERSION_NUMBER = "1.6";
}
