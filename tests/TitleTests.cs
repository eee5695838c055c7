// The title scene's jobs, as a player runs them from the host.
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

public class TitleTests
{
	/// <summary>
	/// Marks the save as already played by setting FirstPlay to 1. When passed as the save argument
	/// of Play.Scene, it runs after the preferences are emptied and before the scene loads.
	/// </summary>
	static void Returning() { ObscuredPrefs.SetInt("FirstPlay", 1); }

	/// <summary>
	/// Counts literal occurrences of part. Regex.Escape makes a '.' such as the one in
	/// "MyUtils.tuichu" match only a dot, not any character.
	/// </summary>
	static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }

	[Fact]
	public void BootWritesTheDefaultsOnceAndThenKeepsTheSave()
	{
		// Play.Scene starts from the snapshotted statics, empty preferences and random seed 1, so
		// every value checked below was written by the title boot itself.
		Play.Scene("Scene_Title");
		Assert.Equal(101, ObscuredPrefs.GetInt("ClearEpisode2FloorNumber"));
		Assert.Equal(1001, ObscuredPrefs.GetInt("ClearChallengeNumber"));
		Assert.Equal(1, ObscuredPrefs.GetInt("ChID101Get"));
		Assert.Equal(1, (int)Common_CharacterDB.characterID);
		Assert.Equal("MenuSubStory1 / MenuSubStory2", Play.Find<UILabel>("storyLabel").text);
		// Exactly one of the three start cameras, indices 0 to 2, is expected to be active.
		Assert.Single(Enumerable.Range(0, 3), i => GameObject.Find("randomStartCamera_" + i) != null);

		ObscuredPrefs.SetInt("Coin", 777);
		// Engine.LoadScene, unlike Play.Scene, keeps the preferences. Coin 777 is still in the
		// save here, yet the test expects 0 because FirstPlay was never set.
		Engine.LoadScene("Scene_Title");
		Assert.Equal(0, ObscuredPrefs.GetInt("Coin"));

		Returning();
		ObscuredPrefs.SetInt("Coin", 777);
		Engine.LoadScene("Scene_Title");
		// Two frames are run before reading Common.ownCoin, since the in-memory coin is only
		// expected to match the save after those frames.
		Play.Frames(2);
		Assert.Equal(777, ObscuredPrefs.GetInt("Coin"));
		Assert.Equal(777, (int)Common.ownCoin);
		Assert.Equal("Scene_Title", Engine.SceneName);
	}

	[Fact]
	public void TheLanguageComesFromTheMachine()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		// The culture is swapped only around the boot and restored in finally. Tests run one at a
		// time by the assembly setting in Play, so no other test sees ja-JP.
		CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
		try { Play.Scene("Scene_Title"); }
		finally { CultureInfo.CurrentCulture = culture; }
		Assert.Equal(2, ObscuredPrefs.GetInt("Option_Language"));
		Assert.Equal("Japanese", Localization.language);
	}

	[Fact]
	public void ANewPlayerStartsThePrologueOnce()
	{
		Play.Scene("Scene_Title");
		Play.Call("Title", "ButtonClickOn");
		// Play.Printed captures Console output. GameStart is called twice, but only one "scene: "
		// line is expected.
		string printed = Play.Printed(() =>
		{
			Play.Call("Title", "GameStart");
			Play.Call("Title", "GameStart");
			// Play.Seconds(3f) runs Math.Ceiling(3 × 60) = 180 frames.
			Play.Seconds(3f);
		});
		Assert.Equal("Scene_Prologue", Engine.SceneName);
		Assert.Equal(-1, (int)Common.gameMode);
		Assert.Equal(1, Count(printed, "scene: "));
		Assert.Contains("MyUtils.yuansheng1", printed);
	}

	[Fact]
	public void TapsBeforeButtonClickOnDoNothing()
	{
		Play.Scene("Scene_Title");
		// None of these calls comes after ButtonClickOn, and the test expects all three to change
		// nothing.
		Play.Call("Title", "GameStart");
		Play.Call("Title", "GamePrologue");
		Play.Call("Title", "Button_DeleteSaveData");
		Play.Seconds(3f);
		Assert.Equal("Scene_Title", Engine.SceneName);
		Assert.NotNull(GameObject.Find("startMenu"));
		Assert.Null(GameObject.Find("deleteComfirm"));
	}

	[Fact]
	public void ThePrologueCanBeReplayed()
	{
		Play.Scene("Scene_Title", Returning);
		// A mode other than -1 is set first, so the assertion below shows that GamePrologue
		// overwrites it.
		Common.gameMode = 8;
		Play.Call("Title", "ButtonClickOn");
		Play.Call("Title", "GamePrologue");
		Play.Seconds(3f);
		Assert.Equal("Scene_Prologue", Engine.SceneName);
		Assert.Equal(-1, (int)Common.gameMode);
	}

	[Fact]
	public void DeletingTheSaveWritesTheDefaultsAgainAndCancelKeepsIt()
	{
		// thanksToYou goes through plain PlayerPrefs, not ObscuredPrefs, and it is expected to
		// survive ResetCoin.
		Play.Scene("Scene_Title", () => { Returning(); ObscuredPrefs.SetInt("Coin", 5000); PlayerPrefs.SetInt("thanksToYou", 1); });
		Play.Call("Title", "ButtonClickOn");
		Play.Call("Title", "Button_DeleteSaveData");
		Assert.NotNull(GameObject.Find("deleteComfirm"));
		Assert.Null(GameObject.Find("startMenu"));
		Play.Call("Title", "ResetCancel");
		Assert.NotNull(GameObject.Find("startMenu"));
		Assert.Equal(5000, ObscuredPrefs.GetInt("Coin"));

		// The confirm panel is opened a second time, because ResetCancel closed it.
		Play.Call("Title", "Button_DeleteSaveData");
		Play.Call("Title", "ResetCoin");
		Assert.Equal(0, ObscuredPrefs.GetInt("Coin"));
		Assert.Equal(0, (int)Common.ownCoin);
		Assert.Equal(1, ObscuredPrefs.GetInt("CharacterID"));
		Assert.Equal(1, PlayerPrefs.GetInt("thanksToYou"));
	}

	[Fact]
	public void QuitCallsTheExitOnce()
	{
		Play.Scene("Scene_Title");
		Play.Call("Title", "ButtonClickOn");
		string printed = Play.Printed(() =>
		{
			Play.Call("Title", "Button_GameQuit");
			Play.Call("Title", "Button_GameQuit");
			Play.Seconds(3f);
		});
		Assert.Equal(1, Count(printed, "MyUtils.tuichu"));
	}

	[Fact]
	public void FourSeparateSpacePressesUnlockTheFloors()
	{
		Play.Scene("Scene_Title");
		Play.Call("Title", "ButtonClickOn");
		for (int i = 0; i < 4; i++)
		{
			Input.PressKey(KeyCode.Space);
			// 61 frames is one more than Play.Seconds(1f) would run at its 60 frames per second,
			// so each press lands in its own second.
			Play.Frames(61);
		}
		Assert.Equal(31, ObscuredPrefs.GetInt("ClearEpisode1FloorNumber"));
		Assert.Equal(131, ObscuredPrefs.GetInt("ClearEpisode2FloorNumber"));
		Assert.Equal(1081, ObscuredPrefs.GetInt("ClearChallengeNumber"));
	}

	[Fact]
	public void TheUnlockIsUsedUpByPressesBeforeButtonClickOnOrTooClose()
	{
		Play.Scene("Scene_Title");
		for (int i = 0; i < 4; i++)
		{
			Input.PressKey(KeyCode.Space);
			// These four presses come before ButtonClickOn. The single press after it must not
			// finish the unlock either.
			Play.Seconds(1.1f);
		}
		Play.Call("Title", "ButtonClickOn");
		Input.PressKey(KeyCode.Space);
		Play.Seconds(1.1f);
		Assert.Equal(1, ObscuredPrefs.GetInt("ClearEpisode1FloorNumber"));

		// Play.Scene starts the second case from a fresh save and fresh statics.
		Play.Scene("Scene_Title");
		Play.Call("Title", "ButtonClickOn");
		for (int i = 0; i < 4; i++)
		{
			Input.PressKey(KeyCode.Space);
			// Play.Seconds(0.5f) is 30 frames, so these presses come closer together than the 61
			// frames that unlock.
			Play.Seconds(0.5f);
		}
		Assert.Equal(1, ObscuredPrefs.GetInt("ClearEpisode1FloorNumber"));
	}

	[Fact]
	public void OptionsAreSavedAndApplied()
	{
		Play.Scene("Scene_Title");
		Play.Frames(1);
		Play.Call("Option", "QulityHigh");
		Assert.Equal(2, ObscuredPrefs.GetInt("Option_Quality"));
		Play.Call("Option", "QulityLow");
		Assert.Equal(0, ObscuredPrefs.GetInt("Option_Quality"));
		Assert.Equal(0, QualitySettings.GetQualityLevel());

		Play.Call("Option", "SoundOff");
		Assert.True(MasterAudio.muted);
		Assert.Equal(0, ObscuredPrefs.GetInt("Option_Sound"));
		Play.Call("Option", "SoundOn");
		Assert.False(MasterAudio.muted);

		Play.Call("Option", "TargetLockOff");
		Assert.Equal(0, ObscuredPrefs.GetInt("Option_TargetLock"));

		Play.Call("Option", "ChangeGerman");
		// ChangeGerman followed by ChangeLanguage is expected to end on language 0, "Korea".
		Play.Call("Option", "ChangeLanguage");
		Assert.Equal(0, ObscuredPrefs.GetInt("Option_Language"));
		Assert.Equal("Korea", Localization.language);

		Play.Call("Option", "cameraPosition_High");
		Assert.Equal(1, ObscuredPrefs.GetInt("Option_CameraPosition"));
		Assert.Equal(new Vector3(0f, -0.14f, 0.26f), GameObject.Find("cameraPosition").transform.localPosition);
	}

	[Fact]
	public void OptionsAndTheLanguageAreBackAfterARestart()
	{
		// One temporary file stands in for the save across both starts.
		string save = Path.GetTempFileName();
		Play.Scene("Scene_Title", () => { PlayerPrefs.Load(save); Returning(); });
		Play.Frames(1);
		Play.Call("Option", "SoundOff");
		Play.Call("Option", "QulityHigh");
		Play.Call("Option", "ChangeGerman");
		// The next Play.Scene first loads empty preferences and only then loads this file, so the
		// options must already be written to it here.
		PlayerPrefs.Save();
		Play.Scene("Scene_Title", () => PlayerPrefs.Load(save));
		File.Delete(save);
		Play.Frames(1);
		Assert.Equal("German", Localization.language);
		Assert.True(MasterAudio.muted);
		Assert.True(Play.Find<Transform>("Option").Find("Button_SoundOff").GetComponent<UIToggle>().value);
		Assert.True(Play.Find<Transform>("Option").Find("Button_QualityHigh").GetComponent<UIToggle>().value);
		// Unmutes again after the muted check so the tests that follow do not start muted.
		MasterAudio.UnmuteEverything();
	}

	[Fact]
	public void TitleAnimationEventsAndTheDebugOverlay()
	{
		Play.Scene("Scene_Title");
		// Animation events are called directly by name, without playing the animation.
		Play.Call("Title", "LoadOnUp");
		Assert.NotNull(GameObject.Find("loadOn"));
		Play.Call("Title", "LoadOnClose");
		Assert.Null(GameObject.Find("loadOn"));
		Assert.Contains("playlist: Main", Play.Printed(() => Play.Call("Title", "PlayMusic")));
		Assert.False(Play.Find<TweenScale>("studioLogoTex").enabled);
		Play.Call("Title", "DisappearResetCenter");
		Assert.True(Play.Find<TweenScale>("studioLogoTex").enabled);

		// Two frames follow mydebug before the printed lines and the MyTT object are checked.
		string printed = Play.Printed(() => { Play.Call("Title", "mydebug"); Play.Frames(2); });
		Assert.Contains("MyUtils.ob", printed);
		Assert.NotNull(Play.Find<MyTween>("MyTT"));
	}
}
