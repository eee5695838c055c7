// The start of the game: plays Unity's part. It builds the first scene from the scene table,
// then reads commands from standard input, one a line, and runs no frame unless asked.
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public static class Program
{
	public const string PrefsFile = "playerprefs.txt";

	// The Common values that only a build sets (the pad, VR, free-camera and 3D-sound builds).
	static readonly string[] Builds = { "Option_ControllerType", "Option_VR", "Option_FreeCamera", "Option_3DSound" };

	public static void Main(string[] args)
	{
		PlayerPrefs.Load(PrefsFile);
		Scenes.Register();
		string scene = "Scene_Title";
		foreach (string arg in args)
			if (arg.Contains('=')) Build(arg); else scene = arg;
		Engine.LoadScene(scene);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			bool more = Commands.Run(line);
			PlayerPrefs.Save();
			if (!more) break;
		}
		PlayerPrefs.Save();
	}

	/// <summary>Sets one build setting of Common from NAME=VALUE, as that build's Common holds it.</summary>
	public static void Build(string option)
	{
		string[] pair = option.Split('=');
		if (pair.Length != 2 || Array.IndexOf(Builds, pair[0]) < 0)
			throw new ArgumentException(option + ": the build options are " + string.Join(", ", Builds) + " (NAME=VALUE)");
		typeof(Common).GetField(pair[0]).SetValue(null, (ObscuredInt)int.Parse(pair[1]));
	}
}
