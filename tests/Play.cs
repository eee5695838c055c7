// Drives the game as the host does: a scene from the host's table, frames, calls and keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	// The game's static state (Common and the other static classes) as a new process has it.
	static List<KeyValuePair<FieldInfo, object>> fresh;

	[ModuleInitializer]
	internal static void Snapshot()
	{
		fresh = typeof(Common).Assembly.GetTypes()
			.Where(t => t.IsAbstract && t.IsSealed)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();
	}

	/// <summary>Starts a scene on an empty save (or on the preferences given), as a fresh start of the host would.</summary>
	public static void Scene(string name, Action save = null)
	{
		foreach (KeyValuePair<FieldInfo, object> field in fresh) field.Key.SetValue(null, field.Value);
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
	public static string Label(string objectName) { return Find<UILabel>(objectName).text; }
	public static bool Shown(string objectName) { return GameObject.Find(objectName) != null; }

	/// <summary>Holds an axis of the keys at a value for the given time, then lets go.</summary>
	public static void Walk(string axis, float value, float seconds)
	{
		Input.SetAxis(axis, value);
		Seconds(seconds);
		Input.SetAxis(axis, 0f);
		Frames(1);
	}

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
