// Stand-in for Dark Tonic's Master Audio (the game's sound player): no sound is made; instead each
// sound played prints "sound: <name>" and each playlist started prints "playlist: <name>", and
// nothing is printed while everything is muted. `muted` tells whether it is.
using System;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public static class MasterAudio
	{
		public static bool muted { get; private set; }

		public static void PlaySoundAndForget(string sType, float volumePercentage = 1f, float? pitch = null,
			float delaySoundTime = 0f, string variationName = null)
		{
			Print("sound: " + sType);
		}

		public static void PlaySound3DAndForget(string sType, Transform sourceTrans, bool attachToSource = false,
			float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f, string variationName = null)
		{
			Print("sound: " + sType);
		}

		public static void StartPlaylist(string playlistName)
		{
			Print("playlist: " + playlistName);
		}

		public static void MuteEverything()
		{
			muted = true;
		}

		public static void UnmuteEverything()
		{
			muted = false;
		}

		static void Print(string line)
		{
			if (!muted) Console.WriteLine(line);
		}
	}
}
