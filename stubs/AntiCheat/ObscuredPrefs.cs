// Replacement for Code Stage Anti-Cheat's ObscuredPrefs: saved settings, stored in plain form
// through UnityEngine.PlayerPrefs under keys with their own prefix, so that DeleteAll removes
// only ObscuredPrefs' keys and leaves plain PlayerPrefs keys as they are. A missing key reads 0.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		const string Prefix = "ObscuredPrefs.";

		public static int GetInt(string key)
		{
			return PlayerPrefs.GetInt(Prefix + key);
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(Prefix + key, value);
		}

		public static void SetFloat(string key, float value)
		{
			PlayerPrefs.SetFloat(Prefix + key, value);
		}

		public static void DeleteAll()
		{
			foreach (string key in new List<string>(PlayerPrefs.Keys))
			{
				if (key.StartsWith(Prefix, StringComparison.Ordinal)) PlayerPrefs.DeleteKey(key);
			}
		}
	}
}
