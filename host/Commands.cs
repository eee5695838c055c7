// The host's typed commands: frames, call, key, axis, show, prefs, quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	/// <summary>
	/// Each "frames" step advances the engine by this fixed step, so "frames 60" moves the game on
	/// by one second of play.
	/// </summary>
	public const float FrameLength = 1f / 60f;

	/// <summary>Runs one command line; false once the player quits.</summary>
	public static bool Run(string line)
	{
		// Runs of spaces collapse because empty entries are dropped, so "  frames   3 " yields the
		// words "frames" and "3".
		string[] word = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line does nothing and keeps the command loop going.
		if (word.Length == 0) return true;
		switch (word[0])
		{
			case "frames":
				// With no number one frame runs. A zero or negative count runs none, and text that
				// is not an integer makes int.Parse throw.
				int count = word.Length > 1 ? int.Parse(word[1], CultureInfo.InvariantCulture) : 1;
				for (int i = 0; i < count; i++) Engine.Frame(FrameLength);
				break;
			case "call":
				if (word.Length < 3) { Console.WriteLine("usage: call OBJECT METHOD [ARG]"); break; }
				// The words after METHOD are joined again with single spaces, so "call Obj Say hi
				// there" passes "hi there".
				Call(word[1], word[2], word.Length > 3 ? string.Join(" ", word.Skip(3)) : null);
				break;
			case "key":
				// Enum.TryParse matches names case-sensitively. An unknown or missing name prints
				// every KeyCode name instead of pressing anything.
				if (word.Length > 1 && Enum.TryParse(word[1], out KeyCode key)) { Engine.RunStarts(); Input.PressKey(key); }
				else Console.WriteLine("keys: " + string.Join(", ", Enum.GetNames(typeof(KeyCode))));
				break;
			case "axis":
				if (word.Length < 3) { Console.WriteLine("usage: axis NAME VALUE"); break; }
				// The value is parsed with the invariant culture, so "0.5" reads the same whatever
				// the machine's locale.
				Input.SetAxis(word[1], float.Parse(word[2], CultureInfo.InvariantCulture));
				break;
			case "show":
				Show(word.Length > 1 ? string.Join(" ", word.Skip(1)) : null);
				break;
			case "prefs":
				// A key that HasKey denies prints with an empty value.
				foreach (string k in PlayerPrefs.Keys)
					Console.WriteLine(k + " = " + (PlayerPrefs.HasKey(k) ? Value(k) : ""));
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("commands: frames N | call OBJECT METHOD [ARG] | key KEYCODE | axis NAME VALUE | show [OBJECT] | prefs | quit");
				break;
		}
		return true;
	}

	/// <summary>Sends METHOD, with one number or text argument, to the active object named OBJECT.</summary>
	public static void Call(string objectName, string method, string argument = null)
	{
		Engine.RunStarts();
		GameObject go = GameObject.Find(objectName);
		if (go == null) { Console.WriteLine("no active object named " + objectName); return; }
		object arg = null;
		if (argument != null)
			arg = float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float number)
				? (argument.Contains('.') ? (object)number : (int)number) : argument;
		// A zero result from Send is reported as the object lacking the method.
		if (Engine.Send(go, method, arg, false) == 0) Console.WriteLine(objectName + " has no " + method);
	}

	static string Value(string key)
	{
		// Each lookup's default marks it as absent: a null string, then a NaN float. The first
		// type that answers is printed, and the int lookup is the last resort.
		string s = PlayerPrefs.GetString(key, null);
		if (s != null) return s;
		float f = PlayerPrefs.GetFloat(key, float.NaN);
		return float.IsNaN(f) ? PlayerPrefs.GetInt(key).ToString(CultureInfo.InvariantCulture) : f.ToString(CultureInfo.InvariantCulture);
	}

	static void Show(string objectName)
	{
		// With no name, every root of the scene is printed without places.
		if (objectName == null)
		{
			foreach (GameObject root in Scenes.Roots()) Print(root, 0, false);
			return;
		}
		// GameObject.Find sees only active objects, so an inactive one reports as missing.
		GameObject go = GameObject.Find(objectName);
		if (go == null) { Console.WriteLine("no active object named " + objectName); return; }
		Print(go, 0, true);
	}

	/// <summary>An object with its label's text and colour (when not white), its children below; the named object also with its place and a camera's field of view.</summary>
	static void Print(GameObject go, int depth, bool place)
	{
		// Returning here also drops the whole subtree below an inactive object.
		if (!go.activeInHierarchy) return;
		UILabel label = go.GetComponent<UILabel>();
		// The indent is two spaces per level, so depth 2 gets four spaces.
		string line = new string(' ', depth * 2) + go.name + (label != null ? " \"" + label.text + "\"" : "");
		if (label != null && !label.color.Equals(Color.white)) line += " " + label.color;
		if (place)
		{
			line += " at " + go.transform.position + " turned " + go.transform.eulerAngles;
			Camera camera = go.GetComponent<Camera>();
			if (camera != null) line += " fov " + camera.fieldOfView.ToString(CultureInfo.InvariantCulture);
		}
		Console.WriteLine(line);
		// Children always get place false, so only the named object shows its position and field
		// of view.
		foreach (Transform child in go.transform) Print(child.gameObject, depth + 1, false);
	}
}
