// The console example: does Unity's part. It registers every scene, loads PreSplash and runs
// frames on typed commands until quit or the end of input, then saves the prefs.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.PrefsFile = args.Length > 0 ? args[0] : "playerprefs.txt";
		Scenes.Register();
		Host.Load("PreSplash");
		string line;
		while ((line = Console.ReadLine()) != null && Commands.Execute(line))
		{
		}
		PlayerPrefs.Save();
	}
}
