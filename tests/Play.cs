// Test helper: each test starts from a fresh engine with the example's scenes, and drives the game
// through the example's own commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		Host.Reset();
		Scenes.Register();
		Console.SetOut(output);
	}

	public void Dispose() => Console.SetOut(console);

	// What the game printed so far.
	protected string Log => output.ToString();

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Commands.Execute(command);
	}

	protected static void Load(string scene)
	{
		Host.Load(scene);
		Host.Frame();
	}

	protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

	protected static GameObject Any(string name) => Host.Objects.First(go => go.name == name);

	protected static GameObject Child(string parent, string name) =>
		Host.Objects.First(go => go.name == name && go.transform.parent == Any(parent).transform);

	protected static string TextOf(string name) => Any(name).GetComponent<Text>().text;

	protected static bool Active(string name) => Any(name).activeInHierarchy;

	protected static int Coins
	{
		get => ZPlayerPrefs.GetInt("Coin");
		set => ZPlayerPrefs.SetInt("Coin", value);
	}

	// The sound effects played so far, by clip name.
	protected static string[] Sounds => Host.Objects.Where(go => go.name == "TempAudio").Select(go => go.GetComponent<AudioSource>().clip.name).ToArray();

	// A level started with its start button, after the splash has written the level table.
	protected static GameManager StartLevel(string level)
	{
		Host.Load("Splash");
		Load(level);
		Do("press StartButton");
		return Find<GameManager>("GameManager");
	}
}
