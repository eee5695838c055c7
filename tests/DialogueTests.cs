// The dialogue (Conversation) and the prologue: lines, speakers, hand-offs, skip, effects and the
// older story path, played from the title as a new player reaches them.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from the title or from a battle scene and checks the dialogue only through what
/// it shows, the Conversation fields and the saved prefs.
/// </summary>
public class DialogueTests
{
	/// <summary>A new player taps start on the title and waits for the prologue's first line.</summary>
	static Conversation Prologue()
	{
		// Loads the title, lets two frames pass and taps start; 130 frames later the prologue must
		// be loaded, and 0.6 s more puts step 0 on screen, so callers get a dialogue already
		// showing its first line.
		Play.Scene("Scene_Title");
		Play.Frames(2);
		Play.Call("Title", "ButtonClickOn");
		Play.Call("Title", "GameStart");
		Play.Frames(130);
		Assert.Equal("Scene_Prologue", Engine.SceneName);
		Play.Seconds(0.6f);
		return Play.Find<Conversation>("Conversation");
	}

	/// <summary>Taps Next (or waits while a scene step hides it) until the given step is on screen.</summary>
	static void ShowStep(Conversation c, int step)
	{
		// conversationNumber is one past the step on screen, so the loop runs until it passes the
		// step, for at most 2000 taps or waits; for example, ShowStep(c, 13) ends with
		// conversationNumber 14, and the assert fails if that step is never reached.
		for (int guard = 0; c.conversationNumber <= step && guard < 2000; guard++)
		{
			// GameObject.Find returns only active objects, so while a scene step hides the Next
			// button the loop waits five frames instead of tapping.
			if (GameObject.Find("buttonNextConversation") != null) Play.Call("buttonNextConversation", "OnClick");
			else Play.Frames(5);
		}
		Assert.Equal(step + 1, c.conversationNumber);
	}

	/// <summary>
	/// Walks the whole prologue: the first line and portrait, a right-hand speaker at step 13, the
	/// hand-off at 17, the armoured portrait at 90, and the end after 102.
	/// </summary>
	[Fact]
	public void ProloguePlaysItsLinesAndScenesThenSavesAndGoesToTheMainMenu()
	{
		Conversation c = Prologue();
		Assert.Equal("Story_EP1_00_0", c.chat_L_Text.text);
		Assert.Equal("Player1Name", c.chat_L_Name.text);
		Assert.True(Play.Shown("battleGirl_Prologue_L"));
		Assert.Equal("battleGirl_Prologue_Normal", c.battleGirl_Prologue_L_Texture.GetComponent<Renderer>().material.mainTexture.name);

		ShowStep(c, 13);
		Assert.Equal("Story_EP1_00_13", c.chat_R_Text.text);
		Assert.Equal("NpcIvanName", c.chat_R_Name.text);
		Assert.True(Play.Shown("ivan_R"));

		// Step 17 hands over to the enemies' warp-in; its ChatRestart brings step 18 back.
		ShowStep(c, 17);
		// While the warp-in runs, neither chat box nor the Next button may show; 1.3 s later step
		// 18 is in the left box and Next is back.
		Assert.False(Play.Shown("chat_L") || Play.Shown("chat_R") || Play.Shown("buttonNextConversation"));
		Assert.True(Play.Shown("enemys_0"));
		Play.Seconds(1.3f);
		Assert.Equal("Story_EP1_00_18", c.chat_L_Text.text);
		Assert.True(Play.Shown("buttonNextConversation"));

		// The armoured portrait takes over at step 90.
		ShowStep(c, 90);
		Assert.True(Play.Shown("battleGirl_L") && !Play.Shown("battleGirl_Prologue_L"));
		// The portrait's texture name tells which expression the step picked.
		Assert.Equal("battleGirl_Embarrass", c.battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture.name);

		// 1.1 s after the last line the main menu must be loaded, FirstPlay saved as 1, and no
		// script exception raised.
		ShowStep(c, 102);
		Play.Seconds(1.1f);
		Assert.Equal("Scene_MainMenu", Engine.SceneName);
		Assert.Equal(1, ObscuredPrefs.GetInt("FirstPlay"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SkipClosesTheDialogueAndAPendingSceneStepDoesNotReopenIt()
	{
		// Skip comes during the warp-in: the panel hides at once, and the scene step that is still
		// pending calls ChatRestart, which moves the counter to 18 but brings back neither the
		// chat box nor Next.
		Conversation c = Prologue();
		ShowStep(c, 17);
		Play.Seconds(0.5f);
		Play.Call("buttonSkip", "OnClick");
		Assert.False(Play.Shown("conversationPanel") || Play.Shown("buttonSkip"));
		// The warp-in ends and calls ChatRestart before the main menu loads.
		Play.Seconds(0.9f);
		Assert.Equal("Scene_Prologue", Engine.SceneName);
		Assert.Equal(18, c.conversationNumber);
		Assert.False(Play.Shown("buttonNextConversation") || Play.Shown("chat_L"));
		Assert.Equal(1, ObscuredPrefs.GetInt("FirstPlay"));
		Play.Seconds(0.5f);
		Assert.Equal("Scene_MainMenu", Engine.SceneName);
	}

	[Fact]
	public void StepsShowAndHidePopUpsAndEffectsAndPlayTheirSoundsAndShakes()
	{
		Conversation c = Prologue();
		ShowStep(c, 7);
		// Tapping past step 7 shows step 8; its sound and playlist are read from the printed log,
		// and its shake strength of 0.2 from the UICamera's ObjectShake.
		string printed = Play.Printed(() => Play.Call("buttonNextConversation", "OnClick"));
		Assert.Contains("sound: Explosion_3", printed);
		Assert.Contains("playlist: Story_Danger", printed);
		Assert.Equal(0.2f, Play.Find<ObjectShake>("UICamera").shake);

		// The red alert spans steps 10 to 17 and pop-up 14 spans steps 81 to 90; each one is
		// checked when it shows and again when it is gone.
		ShowStep(c, 10);
		Assert.True(Play.Shown("effect_RedAlert"));
		ShowStep(c, 17);
		Assert.False(Play.Shown("effect_RedAlert"));

		ShowStep(c, 81);
		Assert.True(Play.Shown("popUpImage_14"));
		ShowStep(c, 90);
		Assert.False(Play.Shown("popUpImage_14"));
		// Skip ends the pop-up a second time: harmless.
		Play.Call("buttonSkip", "OnClick");
		Play.Seconds(1.1f);
		Assert.Equal("Scene_MainMenu", Engine.SceneName);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void OlderStoryPathOpensTheDialogueThroughTheStoryObjectAfterTheWait()
	{
		Conversation c = Prologue();
		Common.screenStatus = Common.ScreenStatus.End;
		Play.Call("Conversation", "StartPrologue");
		Play.Seconds(2.4f);
		Assert.Equal(Common.ScreenStatus.End, Common.screenStatus);
		Play.Seconds(0.2f);
		Assert.Equal(Common.ScreenStatus.Conversation, Common.screenStatus);
		Play.Seconds(0.5f);
		Assert.Equal("Story_EP1_00_1", c.chat_L_Text.text);

		// The end path: EndLoad begins the dialogue again from its first step, to end in the result.
		ShowStep(c, 3);
		// StartEndConversation resets the counter to 0 within 2.6 s while the status is End; 3.5 s
		// later startEndConversationResult is set and step 0 shows again.
		Play.Call("Conversation", "StartEndConversation");
		Play.Seconds(2.6f);
		Assert.Equal(Common.ScreenStatus.End, Common.screenStatus);
		Assert.Equal(0, c.conversationNumber);
		Play.Seconds(3.5f);
		Assert.True(Common.startEndConversationResult);
		Assert.Equal(1, c.conversationNumber);
		Assert.Equal("Story_EP1_00_0", c.chat_L_Text.text);
	}

	[Fact]
	public void NextAfterTheEndShowsNothing()
	{
		Conversation c = Prologue();
		// ShowStep(c, 2) leaves the counter at 3; after Skip, neither NextConversation nor
		// ChatRestart moves it or shows anything.
		ShowStep(c, 2);
		Play.Call("buttonSkip", "OnClick");
		Play.Call("Conversation", "NextConversation");
		Play.Call("Conversation", "ChatRestart");
		Assert.Equal(3, c.conversationNumber);
		Assert.False(Play.Shown("chat_L") || Play.Shown("buttonNextConversation"));
	}

	/// <summary>Taps Next, or waits while a step hides it, until the dialogue closes.</summary>
	static void PlayToTheEnd()
	{
		GameObject panel = Play.Find<Conversation>("Conversation").conversationPanel;
		// Loops until the conversation panel goes inactive, for at most 2000 taps or five-frame
		// waits; the assert fails if the panel never closes.
		for (int guard = 0; panel.activeSelf && guard < 2000; guard++)
		{
			if (Play.Shown("buttonNextConversation")) Play.Call("buttonNextConversation", "OnClick");
			else Play.Frames(5);
		}
		Assert.False(panel.activeSelf);
	}

	[Fact]
	public void AStagesIntroHoldsTheBattleUntilItsLastLine()
	{
		// Mission 1 opens with a dialogue; after 5 s its first line is up and both GameProgress
		// flags are still false, so the battle is held.
		Play.Scene("Scene_Battle", () => Common.gameMode = 1);
		Play.Seconds(5f);
		Conversation c = Play.Find<Conversation>("Conversation");
		Assert.Equal("Story_EP1_01_0", c.chat_L_Text.text);
		Assert.False(Common.GameProgress || Common.GameProgressPlayer);
		// Escape hides the panel, and PopUpClose on AndroidBackButton_Battle shows it again before
		// the rest is played.
		Input.PressKey(KeyCode.Escape);
		Play.Frames(1);
		Assert.False(c.conversationPanel.activeSelf);
		Play.Call("AndroidBackButton_Battle", "PopUpClose");
		Assert.True(c.conversationPanel.activeSelf);
		PlayToTheEnd();
		// After the last line startConversation is cleared, and 1.3 s later the battle runs with
		// the battleStart banner shown.
		Assert.False(Common.startConversation);
		Play.Seconds(1.3f);
		Assert.True(Common.GameProgress);
		Assert.True(Play.Shown("battleStart"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void AMissionWithoutDialogueStartsAtOnceWithNoPanel()
	{
		// startConversation is forced to true, yet mission 8 starts its battle with no panel or
		// Next button and the counter still at 0.
		Play.Scene("Scene_Battle", () => { Common.gameMode = 8; Common.startConversation = true; });
		Play.Seconds(4.2f);
		Assert.True(Common.GameProgress);
		Conversation c = Play.Find<Conversation>("Conversation");
		Assert.False(c.conversationPanel.activeSelf || c.buttonNextConversation.activeSelf);
		Assert.Equal(0, c.conversationNumber);
	}

	[Fact]
	public void AnEndOfStageDialogueHoldsTheResultAndItsPrizeComesOnce()
	{
		// In mission 14 the intro is skipped and GameWin is called; 8 s later the end dialogue is
		// up instead of the result, and no Key has been saved yet.
		Play.Scene("Scene_Battle", () => Common.gameMode = 14);
		Play.Seconds(1f);
		Play.Call("buttonSkip", "OnClick");
		Play.Seconds(2f);
		Assert.True(Common.GameProgress);
		Play.Call("GameManager", "GameWin");
		Play.Seconds(8f);
		Assert.False(Play.Shown("gameResultUI"));
		Assert.Equal(0, ObscuredPrefs.GetInt("Key"));
		Conversation c = Play.Find<Conversation>("Conversation");
		Assert.True(c.conversationPanel.activeSelf);
		Assert.StartsWith(c.scenarioNumber, c.textLine);
		PlayToTheEnd();
		// Only once the panel closes does the result show its grade prize, with Key saved as 1 and
		// Stage14Grade as 3.
		Assert.True(Play.Shown("gameResultUI"));
		Assert.True(Play.Shown("gameResult_GradePrize"));
		Assert.Equal(1, ObscuredPrefs.GetInt("Key"));
		Assert.Equal(3, ObscuredPrefs.GetInt("Stage14Grade"));
		Assert.Empty(Engine.Exceptions);
	}
}
