// The start of the game: plays Unity's part. It builds the first scene from the scene table,
// then reads commands from standard input, one a line, and runs no frame unless asked.
using System;
using UnityEngine;

public static class Program
{
	public const string PrefsFile = "playerprefs.txt";

	public static void Main(string[] args)
	{
		PlayerPrefs.Load(PrefsFile);
		Scenes.Register();
		Engine.LoadScene(args.Length > 0 ? args[0] : "Scene_Title");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			bool more = Commands.Run(line);
			PlayerPrefs.Save();
			if (!more) break;
		}
		PlayerPrefs.Save();
	}
}
