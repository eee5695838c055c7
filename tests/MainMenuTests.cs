// The main menu: one test a job, driven through the host's Scene_MainMenu as a player
// taps it, then the rules and mistakes the jobs rest on.
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads a menu scene on its own save in ObscuredPrefs, drives it through Play.Call on
/// named objects, and reads labels, active panels and saved ints.
/// </summary>
public class MainMenuTests : IDisposable
{
	// No script of the menu may throw in any of these tests.
	public void Dispose() { Assert.Empty(Engine.Exceptions); }

	/// <summary>
	/// The lookup runs on every read, so UI follows a reload such as Engine.LoadScene in the later
	/// tests.
	/// </summary>
	static UI_MainMenu UI { get { return Play.Find<UI_MainMenu>("GameManager"); } }
	static int Saved(string key) { return ObscuredPrefs.GetInt(key); }
	/// <summary>
	/// The caption label is where the menu's messages, such as CapNeedCoin or CapSuccessItem,
	/// appear.
	/// </summary>
	static string Caption { get { return UI.captionLabel.text; } }

	/// <summary>Opens the menu on a returning player's save (as the title leaves it), plus the values given.</summary>
	static void Menu(Action save = null)
	{
		// The defaults are set inside the Play.Scene callback and the caller's action runs last,
		// so its values override them, for example ClearEpisode1FloorNumber 31 in place of 1.
		Play.Scene("Scene_MainMenu", () =>
		{
			// Both flags are static Common state, so they are cleared here in case an earlier test
			// left them set.
			Common.buttonTwiceDont = false;
			Common.dontChangeArmor = false;
			ObscuredPrefs.SetInt("FirstPlay", 1);
			ObscuredPrefs.SetInt("CharacterID", 1);
			ObscuredPrefs.SetInt("Option_Sound", 1);
			ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 1);
			ObscuredPrefs.SetInt("ClearEpisode2FloorNumber", 101);
			ObscuredPrefs.SetInt("ClearChallengeNumber", 1001);
			// Grade 1 on all four upgrades sets the base stats that later tests read, for example
			// 230 HP.
			foreach (string grade in new[] { "Player1_UpgradeHpGrade", "Player1_UpgradeSpGrade", "Player1_UpgradeArmorHpGrade", "Player1_UpgradePowerGrade" })
				ObscuredPrefs.SetInt(grade, 1);
			save?.Invoke();
		});
		// Two frames pass before any test reads or taps the menu.
		Play.Frames(2);
	}

	static void Coins(int coins) { ObscuredPrefs.SetInt("Coin", coins); }

	// ---- the jobs ----

	[Fact]
	public void MenuOpensFromTheTitleForAReturningPlayer()
	{
		// Starts from the title rather than Menu, so the way from GameStart to the main menu is
		// covered; the save values then show as labels, with HP grade 3 shown as 270 and a gauge
		// value of 0.54.
		Play.Scene("Scene_Title", () =>
		{
			ObscuredPrefs.SetInt("FirstPlay", 1);
			ObscuredPrefs.SetInt("CharacterID", 1);
			ObscuredPrefs.SetInt("Option_Sound", 1);
			ObscuredPrefs.SetInt("Coin", 1234);
			ObscuredPrefs.SetInt("Key", 2);
			ObscuredPrefs.SetInt("SpecialCoin", 30);
			ObscuredPrefs.SetInt("RescueNumber", 5);
			ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 31);
			ObscuredPrefs.SetInt("Player1_UpgradeHpGrade", 3);
		});
		Play.Frames(2);
		Play.Call("Title", "ButtonClickOn");
		string printed = Play.Printed(() => { Play.Call("Title", "GameStart"); Play.Seconds(2.1f); });
		Assert.Equal("Scene_MainMenu", Engine.SceneName);
		Assert.Contains("playlist: Main", printed);
		Assert.Equal(1, Saved("FirstPlay"));
		Assert.Equal("1234", UI.coin.text);
		Assert.Equal("2", UI.key.text);
		Assert.Equal("30", UI.specialCoin.text);
		// The rescue count label ends with a space, as the assert spells out.
		Assert.Equal("5 ", UI.resqueNumbers.text);
		Assert.Equal("270", UI.playerHpUpgradeInfo.text);
		Assert.Equal(0.54f, UI.playerHpUpgradeGauge.value, 3);
		Assert.False(UI.character2LockPanel.activeSelf);
		Assert.True(UI.clearEpisode1Panel.activeSelf);
		Assert.False(UI.menuButton.activeSelf);
		// Floor 31 shows the episode-1 clear pop-up with the menu buttons hidden; closing it saves
		// ClearEpisode1PopUp as 1 and brings the buttons back within 0.5 s.
		Play.Call("GameManager", "clearEpisode1PopUpClose");
		Play.Seconds(0.5f);
		Assert.Equal(1, Saved("ClearEpisode1PopUp"));
		Assert.False(UI.clearEpisode1Panel.activeSelf);
		Assert.True(UI.menuButton.activeSelf);
	}

	[Fact]
	public void StageListOpensOnTheFurthestFloorAndAnOpenStageStartsTheBattle()
	{
		Menu(() =>
		{
			ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 12);
			ObscuredPrefs.SetInt("Stage11Grade", 3);
			ObscuredPrefs.SetInt("Stage12Grade", 1);
		});
		// Taps at once after the list opens: the locked Stage13 starts nothing, Stage12 the battle.
		Play.Call("GameManager", "Mode_Stage");
		Play.Call("Stage13", "startSceneMoveCoroutine");
		Play.Call("Stage12", "startSceneMoveCoroutine");
		// With floor 12 reached, the list opens on page 2 of 3 (index 1): Stage11 shows three
		// stars, Stage12 one star and no lock, and Stage13 its lock.
		Assert.True(UI.stageEpisode1List[1].activeSelf);
		Assert.Equal("MenuStorySub [ffc000]2/3", UI.stageListPage.text);
		Assert.True(Play.Find<StageSelect>("Stage11").GradeStar3.activeSelf);
		StageSelect twelve = Play.Find<StageSelect>("Stage12");
		Assert.True(twelve.GradeStar1.activeSelf && !twelve.GradeStar2.activeSelf && !twelve.unlock.activeSelf);
		Assert.True(Play.Find<StageSelect>("Stage13").unlock.activeSelf);
		// 2.1 s later the battle scene is loaded with gameMode 12, so the earlier tap on the
		// locked Stage13 set nothing.
		Play.Seconds(2.1f);
		Assert.Equal(12, (int)Common.gameMode);
		Assert.Equal("Scene_Battle", Engine.SceneName);
	}

	[Fact]
	public void ChoosingCharacterTwoSavesItAndQuitUndoesACostumePreview()
	{
		// Floor 31 unlocks character 2. Character2Select saves CharacterID 101 at once, shows
		// costume 1 and opens the armor menu.
		Menu(() => ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 31));
		PlayerCharacterSelect pool = Play.Find<PlayerCharacterSelect>("PlayerPool");
		Play.Call("GameManager", "Mode_Character");
		Play.Call("GameManager", "Character2Select");
		Assert.Equal(101, Saved("CharacterID"));
		Assert.Equal("Player2Name", UI.playerCharacterName.text);
		Assert.True(pool.hammerGirlCostume[1].activeSelf && !pool.battleGirlCostume[1].activeSelf);
		Assert.True(UI.armorPopMenu.activeSelf);
		Play.Frames(1);
		// Previewing Costume103 shows costume 3; Button_Quit goes back to costume 1, while the
		// save and Common_CharacterDB both keep 101.
		Play.Call("Costume103", "ChangeCostume");
		Assert.True(pool.hammerGirlCostume[3].activeSelf);
		Play.Call("GameManager", "Button_Quit");
		Assert.Equal(101, Saved("CharacterID"));
		Assert.Equal(101, Common_CharacterDB.characterID);
		Assert.True(pool.hammerGirlCostume[1].activeSelf && !pool.hammerGirlCostume[3].activeSelf);
	}

	[Fact]
	public void ACostumeIsBoughtOnceWithCoins()
	{
		// Costume 2 takes 8000 of the 10000 coins only once, although Button_Buy is tapped twice;
		// it saves ChID002Get, counts the purchase and makes CharacterID 2.
		Menu(() => Coins(10000));
		Play.Call("GameManager", "ChangeArmorPanel");
		Play.Frames(1);
		Play.Call("Costume2", "ChangeCostume");
		Assert.True(UI.costumeBuyButton.activeSelf);
		Play.Call("ChangeCharacterCostumeInfo", "Button_CostumePopUpMenu");
		Play.Call("ChangeCharacterCostumeInfo", "Button_Buy");
		Play.Call("ChangeCharacterCostumeInfo", "Button_Buy");
		Assert.Equal(2000, Saved("Coin"));
		Assert.Equal("2000", UI.coin.text);
		Assert.Equal(1, Saved("ChID002Get"));
		Assert.Equal(1, Saved("costumeBuyNumbers"));
		Assert.Equal(2, Saved("CharacterID"));
		Assert.Equal("CapSuccessArmor", Caption);
		Assert.True(Play.Find<PlayerCharacterSelect>("PlayerPool").battleGirlCostume[2].activeSelf);
	}

	[Fact]
	public void AnUpgradeSpendsItsPriceAndRaisesTheGrade()
	{
		// Raising HP from grade 1 costs 300 coins (1000 down to 700) and moves 230 to 250; the
		// second tap buys nothing, and after 0.35 s the row shows grade 2 with the next price of
		// 600.
		Menu(() => Coins(1000));
		Play.Call("GameManager", "Mode_Upgrade");
		Play.Frames(1);
		Play.Call("Upgrade_hp", "PopUpUpgrade");
		CharacterUpGradePopInfo info = Play.Find<CharacterUpGradePopInfo>("CharacterUpGradePopInfo");
		Assert.True(info.upgrade_PopUp.activeSelf);
		Assert.Equal("1 LEVEL (230) > 2 LEVEL (250)", info.PopUp_UpgradeEffect.text);
		Play.Call("CharacterUpGradePopInfo", "Button_UpgradeCoinUseSuccess");
		Play.Call("CharacterUpGradePopInfo", "Button_UpgradeCoinUseSuccess");
		Assert.Equal(700, Saved("Coin"));
		Assert.Equal(2, Saved("Player1_UpgradeHpGrade"));
		Assert.Equal(1, Saved("upgradeSuccessNumbers"));
		Assert.Equal("250", UI.playerHpUpgradeInfo.text);
		Play.Seconds(0.35f);
		CharacterUpGrade row = Play.Find<CharacterUpGrade>("Upgrade_hp");
		Assert.Equal("2", row.upgradeGrade.text);
		Assert.Equal("600", row.upgradeCoinPrice.text);
	}

	[Fact]
	public void TheShopSellsAKeyOnceAndRefreshesEveryPrice()
	{
		// The key costs 6000 coins (6200 down to 200); the double tap and the later try with 200
		// coins add no key.
		Menu(() => Coins(6200));
		Play.Call("GameManager", "Mode_Shop");
		Play.Frames(1);
		Play.Call("Shop_Key", "ShopItemBuySelect");
		Play.Call("ShopItemInfo", "BuyItem");
		Play.Call("ShopItemInfo", "BuyItem");
		Assert.Equal(1, Saved("Key"));
		Assert.Equal(200, Saved("Coin"));
		Assert.Equal(1, Saved("itemBuyNumbers"));
		Assert.Equal("CapSuccessItem", Caption);
		// With 200 coins left, the HP upgrade row shows noCoinUpgrade; Shop_Money1 adds 9900 coins
		// (200 up to 10100) and clears it.
		GameObject hpRow = UI.upgradePopMenu.transform.Find("Upgrade_hp").gameObject;
		Assert.True(hpRow.GetComponent<CharacterUpGrade>().noCoinUpgrade.activeSelf);
		Play.Seconds(0.35f);
		Play.Call("Shop_Key", "ShopItemBuySelect");
		Play.Call("ShopItemInfo", "BuyItem");
		Assert.Equal(1, Saved("Key"));
		Assert.Equal(200, Saved("Coin"));
		Play.Call("ShopItemInfo", "Button_ClosePopUp");
		Play.Seconds(0.35f);
		Play.Call("Shop_Money1", "ShopItemBuySelect");
		Play.Call("ShopItemInfo", "BuyItem");
		Assert.Equal(10100, Saved("Coin"));
		Assert.False(hpRow.GetComponent<CharacterUpGrade>().noCoinUpgrade.activeSelf);
	}

	[Fact]
	public void ALockedDocumentUnlocksForCoinsAndShowsItsText()
	{
		// Document 1 costs 1500 of the 2000 coins; unlocking it saves SecretDocument1 and
		// UnLockSecret as 1 and switches from the unlock panel to the text panel.
		Menu(() => Coins(2000));
		Play.Call("GameManager", "Mode_secretDocument");
		Play.Frames(1);
		Play.Call("Document1", "SelectDocument");
		SecretDocumentInfo info = Play.Find<SecretDocumentInfo>("SecretDocumentInfo");
		Assert.True(info.secretDocumentUnlockPanel.activeSelf);
		Assert.Equal("DOC #01 DocumentUnlock", info.unlockDocumentName.text);
		Play.Call("SecretDocumentInfo", "Button_Unlock");
		Assert.Equal(1, Saved("SecretDocument1"));
		Assert.Equal(500, Saved("Coin"));
		Assert.Equal(1, Saved("UnLockSecret"));
		Assert.True(info.secretDocumentShowPanel.activeSelf);
		Assert.Equal("DOC #01", info.documentSubject.text);
		Assert.Equal("Doc_Text_01", info.documentDesc.text);
		// Closing the text panel goes back to the document list after 0.35 s.
		Play.Call("DocumentClose", "ModePopUpCloseButton");
		Play.Seconds(0.35f);
		Assert.False(info.secretDocumentShowPanel.activeSelf);
		Assert.True(UI.secretDocumentPopMenu.activeSelf);
	}

	[Fact]
	public void FanArtIsBoughtOnceAndCounted()
	{
		// FanartNext turns to page 2, and Escape on the unlock panel closes only that panel. Fan
		// art 8 costs 4000 coins; once FanArt8 is saved, a later tap shows the art directly and
		// charges nothing.
		Menu(() => Coins(9000));
		Play.Call("GameManager", "Mode_FanArt");
		Play.Call("GameManager", "FanartNext");
		Assert.True(UI.fanartList[1].activeSelf && !UI.fanartList[0].activeSelf);
		Play.Call("Fanart8", "OnClick");
		FanArtInfo info = Play.Find<FanArtInfo>("FanArtInfo");
		Assert.True(info.fanArtUnlockPanel.activeSelf && !info.fanArtPopUp.activeSelf);
		Input.PressKey(KeyCode.Escape);
		Play.Seconds(0.45f);
		Assert.True(UI.fanartPopMenu.activeSelf && !info.fanArtUnlockPanel.activeSelf);
		Play.Call("Fanart8", "OnClick");
		Play.Call("FanArtInfo", "Button_Unlock");
		Assert.Equal(5000, Saved("Coin"));
		Assert.Equal(1, Saved("FanArt8"));
		Assert.Equal(1, Saved("UnLockFanart"));
		Assert.Equal("CapSuccessFanart", Caption);
		Assert.True(info.fanArtPopUp.activeSelf);
		Play.Call("FanartClose", "ModePopUpCloseButton");
		Play.Seconds(0.45f);
		Play.Call("Fanart8", "OnClick");
		Assert.True(info.fanArtPopUp.activeSelf && !info.fanArtUnlockPanel.activeSelf);
		Assert.Equal(5000, Saved("Coin"));
	}

	[Fact]
	public void AFinishedMissionPaysOnce()
	{
		// Floor 31 meets Mission1's goal of 30, so the claim pays 8000 once and saves Mission_01
		// with no achievement line printed. A second claim shows CapAlreadySuccessMission, and
		// Mission2 at 0 of 30 shows CapEnoughMission; neither pays.
		Menu(() =>
		{
			ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 31);
			ObscuredPrefs.SetInt("ClearEpisode1PopUp", 1);
		});
		Play.Call("GameManager", "Mode_Mission");
		MissionSelect mission = Play.Find<MissionSelect>("Mission1");
		Assert.Equal("30 / 30", mission.missionGoalLabel.text);
		Assert.False(mission.missionLock.activeSelf);
		string printed = Play.Printed(() => Play.Call("Mission1", "GetReward"));
		Assert.Equal(8000, Saved("Coin"));
		Assert.Equal(1, Saved("Mission_01"));
		Assert.True(mission.missionGet.activeSelf);
		Assert.DoesNotContain("achievement", printed);
		Play.Call("Mission1", "GetReward");
		Assert.Equal(8000, Saved("Coin"));
		Assert.Equal("CapAlreadySuccessMission", Caption);
		Play.Call("Mission2", "GetReward");
		Assert.Equal(8000, Saved("Coin"));
		Assert.Equal("CapEnoughMission", Caption);
		Assert.Equal("0 / 30", Play.Find<MissionSelect>("Mission2").missionGoalLabel.text);
	}

	[Fact]
	public void TheStaffRollIsRecordedAsSeen()
	{
		// Opening the staff roll saves staffView as 1 and hides the camera area; closing it brings
		// back the buttons and the camera, and opening it again leaves staffView at 1.
		Menu();
		Play.Call("GameManager", "Mode_Staff");
		Assert.True(UI.staffPopMenu.activeSelf);
		Assert.False(UI.cameraArea.activeSelf);
		Assert.Equal(1, Saved("staffView"));
		Play.Call("GameManager", "StaffPopUpClose");
		Play.Seconds(0.45f);
		Assert.False(UI.staffPopMenu.activeSelf);
		Assert.True(UI.menuButton.activeSelf && UI.cameraArea.activeSelf);
		Play.Call("GameManager", "Mode_Staff");
		Assert.Equal(1, Saved("staffView"));
	}

	[Fact]
	public void TheBackKeyClosesOnePopUpAPressThenExitsOnTheSecondFreePress()
	{
		// Each Escape closes only the top layer: first the buy pop-up with no purchase, then the
		// shop. With nothing open, the first free press prints no MyUtils.tuichu call and the
		// second one does.
		Menu(() => Coins(7000));
		Play.Call("GameManager", "Mode_Shop");
		Play.Call("Shop_Key", "ShopItemBuySelect");
		GameObject buy = Play.Find<ShopItemInfo>("ShopItemInfo").ShopBuyPopUp;
		Input.PressKey(KeyCode.Escape);
		Play.Seconds(0.35f);
		Assert.False(buy.activeSelf);
		Assert.True(UI.shopPopMenu.activeSelf);
		Assert.Equal(7000, Saved("Coin"));
		Input.PressKey(KeyCode.Escape);
		Play.Seconds(0.35f);
		Assert.False(UI.shopPopMenu.activeSelf);
		Assert.True(UI.menuButton.activeSelf);
		Input.PressKey(KeyCode.Escape);
		Assert.DoesNotContain("tuichu", Play.Printed(() => Play.Frames(1)));
		Input.PressKey(KeyCode.Escape);
		Assert.Contains("MyUtils.tuichu", Play.Printed(() => Play.Frames(1)));
	}

	[Fact]
	public void QuitMakesTheExitCallAfterTheFade()
	{
		Menu();
		// Mode_GameQuit on GameManager prints the call at once. The one on Option prints nothing
		// at first, shows loadOff, and prints the call 0.35 s later.
		Assert.Contains("MyUtils.tuichu", Play.Printed(() => Play.Call("GameManager", "Mode_GameQuit")));
		Assert.DoesNotContain("tuichu", Play.Printed(() => Play.Call("Option", "Mode_GameQuit")));
		Assert.True(UI.loadOff.activeSelf);
		Assert.Contains("MyUtils.tuichu", Play.Printed(() => Play.Seconds(0.35f)));
	}

	[Fact]
	public void TheAchievementsButtonShowsTheGoogleOneNotTheIosOne()
	{
		// GameCenterConnect shows its google object and hides its IOS one.
		Menu();
		GameCenterConnect connect = Play.Find<GameCenterConnect>("GameCenterConnect");
		Assert.False(connect.IOS.activeSelf);
		Assert.True(connect.google.activeSelf);
	}

	[Fact]
	public void OptionsOpenAndCloseAndALanguageChangeReloadsTheStats()
	{
		// The options panel hides the camera area while it is open. ChangeJap saves
		// Option_Language as 2 and redraws the HP label from the saved grade 2 as 250. SoundOff
		// saves 0 and mutes MasterAudio, and the test ends with SoundOn.
		Menu();
		Option option = Play.Find<Option>("Option");
		Play.Call("Option", "OptionPopUp");
		Assert.True(option.OptionPanel.activeSelf);
		Assert.False(UI.cameraArea.activeSelf);
		Play.Call("Option", "Button_ClosePopUp");
		Play.Seconds(0.55f);
		Assert.False(option.OptionPanel.activeSelf);
		Assert.True(UI.cameraArea.activeSelf);
		ObscuredPrefs.SetInt("Player1_UpgradeHpGrade", 2);
		Play.Call("Option", "ChangeJap");
		Assert.Equal(2, Saved("Option_Language"));
		Assert.Equal("250", UI.playerHpUpgradeInfo.text);
		Play.Call("Option", "SoundOff");
		Assert.Equal(0, Saved("Option_Sound"));
		Assert.True(MasterAudio.muted);
		Play.Call("Option", "SoundOn");
	}

	[Fact]
	public void GoToSceneLoadsItsScene()
	{
		Menu();
		// GoToSceneMove on the GoToTitle object loads the title within 1.1 s.
		Play.Call("GoToTitle", "GoToSceneMove");
		Play.Seconds(1.1f);
		Assert.Equal("Scene_Title", Engine.SceneName);
	}

	[Fact]
	public void HelpersSetUpTheMenuForTheControllerAndTheFocus()
	{
		// The default build is touch: only TouchGuide exists, there is no MouseClickCheck, and
		// MouseCheck does not start selected. The loading panel shows one of its loadTexture
		// entries, and losing focus swaps focusPanel for portraitPanel until focus returns.
		Menu();
		Assert.Null(GameObject.Find("PadGuide"));
		Assert.NotNull(GameObject.Find("TouchGuide"));
		Assert.Null(GameObject.Find("VRGuide"));
		Assert.Null(GameObject.Find("MouseClickCheck"));
		Assert.False(Play.Find<UIKeyNavigation>("MouseCheck").startsSelected);
		LoadingImageSelect loading = Play.Find<LoadingImageSelect>("Loading");
		Assert.Contains(loading.loadingPanel.material.mainTexture, loading.loadTexture);
		LostFocus focus = Play.Find<LostFocus>("LostFocus");
		Play.Call("LostFocus", "OnApplicationFocus", "False");
		Assert.True(focus.focusPanel.activeSelf && !focus.portraitPanel.activeSelf);
		Play.Call("LostFocus", "OnApplicationFocus", "True");
		Assert.True(!focus.focusPanel.activeSelf && focus.portraitPanel.activeSelf);
	}

	[Fact]
	public void ThePadBuildShowsItsGuideStartsTheKeysOnTheCharacterAndReadsArrowsClicksAndStick()
	{
		// Option_ControllerType=1 gives the pad build: PadGuide instead of TouchGuide, key focus
		// starting on character 1, SSAO on, and no mouse for the camera option.
		Menu(() => Program.Build("Option_ControllerType=1"));
		Assert.NotNull(GameObject.Find("PadGuide"));
		Assert.Null(GameObject.Find("TouchGuide"));
		Play.Call("GameManager", "Mode_Character");
		Assert.True(UI.character1Button.GetComponent<UIKeyNavigation>().startsSelected);
		MouseClickCheck check = Play.Find<MouseClickCheck>("MouseClickCheck");
		Assert.True(check.gameCamera.GetComponent<SSAOEffect>().enabled);
		Assert.False(check.cameraOption.useMouse);
		// Option_MouseChecking is 1 after a mouse release, drops to 0 on stick input, and goes
		// back to 1 on an arrow key.
		Input.ReleaseMouseButton(0);
		Play.Frames(1);
		Assert.Equal(1, (int)Common.Option_MouseChecking);
		Input.SetAxis("Horizontal", 1f);
		Play.Frames(1);
		Assert.Equal(0, (int)Common.Option_MouseChecking);
		Input.SetAxis("Horizontal", 0f);
		Input.PressKey(KeyCode.LeftArrow);
		Play.Frames(1);
		Assert.Equal(1, (int)Common.Option_MouseChecking);
	}

	[Fact]
	public void TheMenuButtonsFadeInAgainAndStaySilentWhileFading()
	{
		// Right after opening, the buttons are still fading in (alpha below 1) and MenuSelectSound
		// plays nothing; once alpha reaches 1 after 1 s, the sound plays.
		Menu();
		UIPanel buttons = UI.menuButton.GetComponent<UIPanel>();
		Assert.True(buttons.alpha < 1f);
		Assert.DoesNotContain("UI_Select", Play.Printed(() => Play.Call("GameManager", "MenuSelectSound")));
		Play.Seconds(1f);
		Assert.Equal(1f, buttons.alpha);
		Assert.Contains("sound: UI_Select", Play.Printed(() => Play.Call("GameManager", "MenuSelectSound")));
	}

	// ---- the rules and mistakes the jobs rest on ----

	[Fact]
	public void ANewSaveIsMarkedAsPlayedOnItsFirstMenu()
	{
		// On an empty save, the first menu frame writes FirstPlay 1, CharacterID 1 and the plain
		// PlayerPrefs key thanksToYou, and shows costume 1.
		Play.Scene("Scene_MainMenu");
		Play.Frames(1);
		Assert.Equal(1, Saved("FirstPlay"));
		Assert.Equal(1, Saved("CharacterID"));
		Assert.Equal(1, PlayerPrefs.GetInt("thanksToYou"));
		Assert.True(Play.Find<PlayerCharacterSelect>("PlayerPool").battleGirlCostume[1].activeSelf);
	}

	[Fact]
	public void AKoreanDeviceThanksThePlayerOnlyOnce()
	{
		// CurrentCulture stays set on the thread, so it is switched to ko-KR and put back in
		// finally.
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("ko-KR");
		try
		{
			Menu();
			// The first menu shows the thanks panel and saves thanksToYou as 1; after a reload the
			// panel no longer shows.
			Assert.True(UI.thanks.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("thanksToYou"));
			Engine.LoadScene("Scene_MainMenu");
			Assert.False(UI.thanks.activeSelf);
		}
		finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
	}

	[Fact]
	public void EachClearPopUpShowsOnlyUntilItIsClosed()
	{
		// Episode 2 at 131 shows its pop-up. The challenge pop-up is already marked closed, and
		// the episode-1 one is not due at floor 1. Closing the episode-2 pop-up saves
		// ClearEpisode2PopUp as 1, so it stays hidden after a reload.
		Menu(() =>
		{
			ObscuredPrefs.SetInt("ClearEpisode2FloorNumber", 131);
			ObscuredPrefs.SetInt("ClearChallengeNumber", 1081);
			ObscuredPrefs.SetInt("ClearChallengePopUp", 1);
		});
		Assert.True(UI.clearEpisode2Panel.activeSelf);
		Assert.False(UI.clearChallengePanel.activeSelf);
		Assert.False(UI.clearEpisode1Panel.activeSelf);
		Play.Call("GameManager", "clearEpisode2PopUpClose");
		Assert.Equal(1, Saved("ClearEpisode2PopUp"));
		Engine.LoadScene("Scene_MainMenu");
		Play.Frames(1);
		Assert.False(UI.clearEpisode2Panel.activeSelf);
	}

	[Fact]
	public void CharacterTwoStaysLockedUntilEpisodeOneIsCleared()
	{
		// At floor 12 character 2 is still locked: selecting it shows CapClearEp1, CharacterID
		// stays 1, and character 1's toggle stays on in the open change panel.
		Menu(() => ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 12));
		Assert.True(UI.character2LockPanel.activeSelf);
		Play.Call("GameManager", "Mode_Character");
		Play.Call("GameManager", "Character2Select");
		Assert.Equal("CapClearEp1", Caption);
		Assert.Equal(1, Saved("CharacterID"));
		Assert.True(UI.character1Button.GetComponent<UIToggle>().value);
		Assert.True(UI.characterChangePanel.activeSelf);
	}

	[Fact]
	public void TooFewCoinsShowTheNoMoneyStateAndBuyNoCostume()
	{
		// Costume5 shows the not-buy button in place of the buy one; NoMoney shows CapNeedMaterial
		// and changes neither the coins nor ChID005Get.
		Menu(() => Coins(10000));
		Play.Call("GameManager", "ChangeArmorPanel");
		Play.Call("Costume5", "ChangeCostume");
		Assert.True(UI.costumeNotBuyButton.activeSelf);
		Assert.False(UI.costumeBuyButton.activeSelf);
		Play.Call("ChangeCharacterCostumeInfo", "NoMoney");
		Assert.Equal("CapNeedMaterial", Caption);
		Assert.Equal(10000, Saved("Coin"));
		Assert.Equal(0, Saved("ChID005Get"));
	}

	[Fact]
	public void TheArmorToggleHidesAndShowsTheArmor()
	{
		// Each click flips Common.costumeArmorHide between 1 and 0, and the Armor object is gone
		// while it is 1.
		Menu();
		Play.Call("armorCheckToggle", "OnClick");
		Assert.Null(GameObject.Find("Armor"));
		Assert.Equal(1, (int)Common.costumeArmorHide);
		Play.Call("armorCheckToggle", "OnClick");
		Assert.NotNull(GameObject.Find("Armor"));
		Assert.Equal(0, (int)Common.costumeArmorHide);
	}

	[Fact]
	public void TheOlderBuyItemPopUpShowsTheCurrentCostumeAndCloses()
	{
		// With CharacterID 2, the BuyItem pop-up names costume 2 from Common_CharacterDB and
		// prices it at 8000; Button_Close hides it within 0.45 s.
		Menu(() => ObscuredPrefs.SetInt("CharacterID", 2));
		BuyItem buy = Play.Find<BuyItem>("BuyItem");
		Play.Call("BuyItem", "Purchase");
		Assert.True(buy.Costume_PopUp.activeSelf);
		Assert.Equal(Common_CharacterDB.chID002_CostumeName, buy.costumeNameLabel.text);
		Assert.Equal(8000, buy.itemPrice);
		Play.Call("BuyItem", "Button_Close");
		Play.Seconds(0.45f);
		Assert.False(buy.Costume_PopUp.activeSelf);
	}

	[Fact]
	public void AnUpgradeNeedsTheCoinsAndAGradeBelowTheTop()
	{
		// 100 coins are too few for HP, which gives CapNeedCoin; SP at grade 21 gives
		// NoMoreUpgrade and its 340 label carries colour markup. Neither opens the pop-up or
		// spends coins.
		Menu(() =>
		{
			Coins(100);
			ObscuredPrefs.SetInt("Player1_UpgradeSpGrade", 21);
		});
		Play.Call("GameManager", "Mode_Upgrade");
		Play.Frames(1);
		Play.Call("Upgrade_hp", "PopUpUpgrade");
		Assert.Equal("CapNeedCoin", Caption);
		Play.Call("Upgrade_sp", "PopUpUpgrade");
		Assert.Equal("NoMoreUpgrade", Caption);
		Assert.False(Play.Find<CharacterUpGradePopInfo>("CharacterUpGradePopInfo").upgrade_PopUp.activeSelf);
		Assert.Equal(100, Saved("Coin"));
		Assert.Equal("[ff0200]340[-]", UI.playerSpUpgradeInfo.text);
	}

	[Fact]
	public void StatLabelsShowTheCostumeBonus()
	{
		// Costume 5 adds 80 HP, shown in colour markup after the base 230; SP gets no bonus, so
		// its label is the plain 140.
		Menu(() => ObscuredPrefs.SetInt("CharacterID", 5));
		Assert.Equal("230[b4ff00] (+80)[-]", UI.playerHpUpgradeInfo.text);
		Assert.Equal("140", UI.playerSpUpgradeInfo.text);
	}

	[Fact]
	public void AnOpenDocumentShowsAtOnceAndALockedOneNeedsMoreThanItsPrice()
	{
		// Document3, still locked, shows CapNeedCoin with 1500 coins. Document2, already saved as
		// unlocked, opens straight to its text and charges nothing.
		Menu(() =>
		{
			Coins(1500);
			ObscuredPrefs.SetInt("SecretDocument2", 1);
		});
		Play.Call("GameManager", "Mode_secretDocument");
		Play.Frames(1);
		Play.Call("Document3", "SelectDocument");
		Assert.Equal("CapNeedCoin", Caption);
		Play.Call("Document2", "SelectDocument");
		SecretDocumentInfo info = Play.Find<SecretDocumentInfo>("SecretDocumentInfo");
		Assert.True(info.secretDocumentShowPanel.activeSelf);
		Assert.Equal("Doc_Name_02", info.documentWriter.text);
		Assert.Equal(1500, Saved("Coin"));
	}

	[Fact]
	public void StagePagesWrapAndChallengesShowEachCharactersClear()
	{
		Menu(() =>
		{
			// StagePrev on the first page wraps to the last (index 2), and StageNext wraps back to
			// the first. Challenge 1015 puts the list on page 2 of 8; one page back, Stage1003
			// shows only character 1's clear mark, set by Character11003Grade, and Stage1010 is
			// open.
			ObscuredPrefs.SetInt("ClearChallengeNumber", 1015);
			ObscuredPrefs.SetInt("Character11003Grade", 1);
		});
		Play.Call("GameManager", "Mode_Stage");
		Play.Call("GameManager", "StagePrev");
		Assert.True(UI.stageEpisode1List[2].activeSelf);
		Play.Call("GameManager", "StageNext");
		Assert.True(UI.stageEpisode1List[0].activeSelf);
		Play.Call("stagePopMenu", "ModePopUpCloseButton");
		Play.Seconds(0.35f);
		Play.Call("GameManager", "Mode_Challenge");
		Assert.Equal("MenuChallengeSub [ffc000]2/8", UI.challengeListPage.text);
		Play.Call("GameManager", "ChallengePrev");
		Play.Frames(1);
		StageSelect challenge = Play.Find<StageSelect>("Stage1003");
		Assert.Equal("# 3", challenge.floorNumber.text);
		Assert.True(challenge.character1Clear.activeSelf && !challenge.character2Clear.activeSelf);
		Assert.False(Play.Find<StageSelect>("Stage1010").unlock.activeSelf);
	}

	[Fact]
	public void TheMissionMarkShowsWhileAFinishedMissionIsUnclaimed()
	{
		// The check mark shows at first; claiming Mission1 and closing the pop-up hides it within
		// 0.35 s.
		Menu(() => ObscuredPrefs.SetInt("ClearEpisode1PopUp", 1));
		MissionHighlight highlight = Play.Find<MissionHighlight>("MissionHighlight");
		Assert.True(highlight.checkSprite.activeSelf);
		Play.Call("GameManager", "Mode_Mission");
		Play.Call("Mission1", "GetReward");
		Play.Call("missionPopMenu", "ModePopUpCloseButton");
		Play.Seconds(0.35f);
		Assert.False(highlight.checkSprite.activeSelf);
	}
}
