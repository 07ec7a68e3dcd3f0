// The example's typed commands: taps, keys, swipes and waits go to the game as Unity would pass
// them on; show prints what the player would see.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	// Runs one command line; false once the game should end.
	public static bool Execute(string line)
	{
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1].Trim() : null;
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "press":
				Press(arg);
				break;
			case "key":
				if (Enum.TryParse(arg, out KeyCode key))
				{
					Host.SetKeys(key);
					Host.Frame();
					// Let go for a frame, so that the next key is a new press.
					Host.Frame();
				}
				else
					Console.WriteLine("unknown key: " + arg + " (LeftArrow, RightArrow, UpArrow, DownArrow, Escape)");
				break;
			case "swipe":
				Swipe(arg);
				break;
			case "wait":
				if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					Host.Run(seconds);
				else
					Console.WriteLine("wait takes seconds, e.g. wait 2");
				break;
			case "show":
				if (arg == null)
					ShowScene();
				else
					ShowObject(arg);
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + words[0] + " (press, key, swipe, wait, show, quit)");
				break;
		}
		return !Host.QuitRequested;
	}

	static void Press(string name)
	{
		var go = GameObject.Find(name ?? "");
		var button = go == null ? null : go.GetComponent<Button>();
		if (button == null)
		{
			Console.WriteLine("no active button named " + name);
			return;
		}
		button.onClick.Invoke();
		Host.Frame();
	}

	// One finger drags 100 pixels over three frames.
	static void Swipe(string direction)
	{
		var directions = new[] { "left", "right", "up", "down" };
		int i = Array.IndexOf(directions, direction);
		if (i < 0)
		{
			Console.WriteLine("swipe takes left, right, up or down");
			return;
		}
		var start = new Vector2(300, 300);
		var end = new Vector2(start.x + new[] { -100, 100, 0, 0 }[i], start.y + new[] { 0, 0, 100, -100 }[i]);
		Host.SetTouches(new Touch { phase = TouchPhase.Began, position = start });
		Host.Frame();
		Host.SetTouches(new Touch { phase = TouchPhase.Moved, position = end });
		Host.Frame();
		Host.SetTouches(new Touch { phase = TouchPhase.Ended, position = end });
		Host.Frame();
	}

	static void ShowScene()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (var go in Host.Objects.Where(go => go.activeInHierarchy))
		{
			var text = go.GetComponent<Text>();
			var image = go.GetComponent<Image>();
			var parts = new[]
			{
				text == null ? null : "\"" + text.text + "\"",
				image == null ? null : image.sprite == null ? "(no sprite)" : image.sprite.name,
				go.GetComponent<Button>() == null ? null : "[button]",
			};
			if (parts.Any(p => p != null))
				Console.WriteLine(PathOf(go) + ": " + string.Join(" ", parts.Where(p => p != null)));
		}
	}

	static void ShowObject(string name)
	{
		var go = Host.Objects.FirstOrDefault(g => g.name == name);
		if (go == null)
		{
			Console.WriteLine("no object named " + name);
			return;
		}
		var t = go.transform;
		Console.WriteLine(PathOf(go) + " active: " + go.activeInHierarchy + ", position " + t.position + ", euler " + t.eulerAngles + ", scale " + t.localScale);
		foreach (var c in go.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(UnityEngine.Object));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + "=" + Format(f.GetValue(c)))));
			if (c is Graphic g && go.GetComponent<BaseMeshEffect>() != null)
				Console.WriteLine("    mesh colours: " + string.Join(" ", g.BuildMesh().Select(v => v.color)));
		}
	}

	static string Format(object value)
	{
		switch (value)
		{
			case null:
				return "null";
			case UnityEngine.Object o when o == null:
				return "destroyed";
			case Component c:
				return c.gameObject.name;
			case UnityEngine.Object o:
				return o.name;
			case ICollection list:
				return "[" + list.Count + "]";
			case float f:
				return f.ToString("0.###", CultureInfo.InvariantCulture);
			default:
				return value.ToString();
		}
	}

	static string PathOf(GameObject go) => go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
}
