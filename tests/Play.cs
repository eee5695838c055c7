// Drives the game as the host does: a scene from the host's table, frames, calls and keys.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>Starts a scene on an empty save (or on the preferences given), as a fresh start of the host would.</summary>
	public static void Scene(string name, Action save = null)
	{
		Engine.Reset();
		PlayerPrefs.Load(null);
		UnityEngine.Random.InitState(1);
		save?.Invoke();
		Scenes.Register();
		Engine.LoadScene(name);
	}

	public static void Frames(int count) { Commands.Run("frames " + count); }
	public static void Seconds(float seconds) { Frames((int)Math.Ceiling(seconds * 60f)); }
	public static void Call(string objectName, string method, string argument = null) { Commands.Call(objectName, method, argument); }
	public static T Find<T>(string objectName) { return GameObject.Find(objectName).GetComponent<T>(); }

	/// <summary>What the game printed while the action ran.</summary>
	public static string Printed(Action action)
	{
		TextWriter previous = Console.Out;
		StringWriter captured = new StringWriter();
		Console.SetOut(captured);
		try { action(); }
		finally { Console.SetOut(previous); }
		return captured.ToString();
	}
}
