// Scene_MainMenu: the main menu with the character on its orbit stage and the menu's pop-ups under
// Anchor_Right (stages, challenges, costumes, upgrades, shop, secret documents, fan art, missions),
// the character choice, the staff roll, the options, the back key, the loading overlay and the
// menu helpers. Rows are named so that a player can tap them: Stage1..Stage30, Stage101..Stage130,
// Stage1001..Stage1080, Costume1..Costume10, Costume101..Costume110, Upgrade_hp/sp/armor/power/
// GiantSpanner/Mine/CallRemoteBot/Shield, Shop_Key/SpecialCoin/Money1..3, Document1..20,
// Fanart1..10, Mission1..20. Each mode pop-up closes with `call <pop-up> ModePopUpCloseButton`.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The Later block uses members such as the player's armor and ui.armorCheckToggle that nothing
	/// in this method assigns, so that work is handed to Later rather than run here.
	/// </summary>
	static void MainMenu()
	{
		// Array sizes are keyed by type and field name, and they are entered before any Make call
		// in this method.
		arrayLengths["MainMenuFirstCheck.menuList"] = 9;
		arrayLengths["MainMenuFirstCheck.menuUpgradeList"] = 8;
		arrayLengths["PlayerCharacterSelect.battleGirlCostume"] = 11;
		arrayLengths["PlayerCharacterSelect.hammerGirlCostume"] = 11;
		arrayLengths["LoadingImageSelect.loadTexture"] = 3;
		// The MainCamera tag is what Unity's Camera.main looks up.
		Make("Main Camera", typeof(Camera)).tag = "MainCamera";
		Make("CameraOrbitPoint");
		Make("Loading", typeof(Animator), typeof(LoadingImageSelect));
		Make("MasterAudio");
		Make("PlayerPool", typeof(PlayerCharacterSelect));
		GameObject player = Make("Player", typeof(Animator), typeof(Player_Controller));
		player.tag = "Player";
		GameObject manager = Make("GameManager", typeof(UI_MainMenu), typeof(MainMenuFirstCheck));
		UI_MainMenu ui = manager.GetComponent<UI_MainMenu>();
		// This blackFade is handed to every mode pop-up and picture closer made below.
		ui.blackFade = Make("blackFade", manager, typeof(UIWidget), typeof(TweenAlpha));
		ui.staffPopMenu = Make("staffPopMenu", manager, typeof(TweenAlpha));
		// The main menu's buttons, with the mission button's mark; they fade in again whenever they come back.
		ui.menuButton = Make("menuButton", manager, typeof(UIPanel), typeof(UIAniReset), typeof(TweenAlpha));
		// The fade starts at full transparency.
		ui.menuButton.GetComponent<TweenAlpha>().from = 0f;
		Make("MissionHighlight", ui.menuButton, typeof(MissionHighlight));

		// The mode pop-ups hold the rows; the code broadcasts PriceInfoInit and SelectCancel from Anchor_Right.
		GameObject anchor = Make("Anchor_Right");
		// Each mode pop-up is parented to Anchor_Right, so anything broadcast from that anchor
		// reaches its rows.
		ui.stagePopMenu = MenuPopUp(ui, "stagePopMenu", anchor);
		ui.stageEpisode1List = MenuPages(ui.stagePopMenu, "Episode1Page", 3);
		ui.stageEpisode2List = MenuPages(ui.stagePopMenu, "Episode2Page", 3);
		for (int n = 1; n <= 30; n++)
		{
			// Ten stages sit on each of the three pages: (n - 1) / 10 puts stages 1 to 10 on page
			// 0 and stage 25 on page 2.
			MenuRow<StageSelect>("Stage" + n, ui.stageEpisode1List[(n - 1) / 10]).GameStageID = n;
			// Episode 2 reuses the same layout with IDs offset by 100, so Stage125 has GameStageID
			// 125.
			MenuRow<StageSelect>("Stage" + (100 + n), ui.stageEpisode2List[(n - 1) / 10]).GameStageID = 100 + n;
		}
		ui.challengePopMenu = MenuPopUp(ui, "challengePopMenu", anchor);
		ui.challengeList = MenuPages(ui.challengePopMenu, "ChallengePage", 8);
		// Eighty challenges fill eight pages ten at a time. Stage1057 has n = 57, and (57 - 1) /
		// 10 = 5 places it on the sixth page.
		for (int n = 1; n <= 80; n++) MenuRow<StageSelect>("Stage" + (1000 + n), ui.challengeList[(n - 1) / 10]).GameStageID = 1000 + n;

		ui.armorPopMenu = MenuPopUp(ui, "armorPopMenu", anchor);
		// The costume pop-up also has a separate close button with saveCostume set, unlike the
		// other mode pop-ups' closers.
		ModePopUpClose save = MenuRow<ModePopUpClose>("costumeCloseButton", ui.armorPopMenu);
		save.ResetTweenAni = ui.armorPopMenu;
		save.BlackFade = ui.blackFade;
		save.saveCostume = true;
		ui.costumeCloseButton = save.gameObject;
		ui.characterArmor1List = MenuPages(ui.armorPopMenu, "Costume1Page", 2);
		ui.characterArmor2List = MenuPages(ui.armorPopMenu, "Costume2Page", 2);
		GameObject costumeInfo = Make("ChangeCharacterCostumeInfo", typeof(ChangeCharacterCostumeInfo));
		// All twenty costume rows share this one Costume_PopUp as their purchase pop-up.
		GameObject costumePopUp = costumeInfo.GetComponent<ChangeCharacterCostumeInfo>().Costume_PopUp = MenuPanel("Costume_PopUp", costumeInfo);
		for (int n = 1; n <= 10; n++)
		{
			// There are five costumes per page on two pages: n = 7 lands on page 1, and IDs 101 to
			// 110 go to the second character's list.
			MenuCostume(n, ui.characterArmor1List[(n - 1) / 5], costumePopUp);
			MenuCostume(100 + n, ui.characterArmor2List[(n - 1) / 5], costumePopUp);
		}

		ui.upgradePopMenu = MenuPopUp(ui, "upgradePopMenu", anchor);
		// The four stat upgrades sit directly on the pop-up, while the skill upgrades go in the
		// grid below.
		foreach (string type in new[] { "hp", "sp", "armor", "power" }) MenuRow<CharacterUpGrade>("Upgrade_" + type, ui.upgradePopMenu).upgradeTypeName = type;
		GameObject grid = Make("upgradeSkillGrid", ui.upgradePopMenu, typeof(UIGrid));
		ui.upgradeSkillGrid = grid.GetComponent<UIGrid>();
		// Each character gets two skill slots, built in the order listed.
		ui.player1_UpgradeSlot = new[] { MenuUpgrade("GiantSpanner", grid), MenuUpgrade("Mine", grid) };
		ui.player2_UpgradeSlot = new[] { MenuUpgrade("CallRemoteBot", grid), MenuUpgrade("Shield", grid) };

		ui.shopPopMenu = MenuPopUp(ui, "shopPopMenu", anchor);
		foreach (string item in new[] { "Key", "SpecialCoin", "Money1", "Money2", "Money3" }) MenuRow<ShopItemSelect>("Shop_" + item, ui.shopPopMenu).itemName = item;

		ui.secretDocumentPopMenu = MenuPopUp(ui, "secretDocumentPopMenu", anchor);
		// The twenty documents have no pages and sit directly on the pop-up.
		for (int n = 1; n <= 20; n++) MenuRow<SecretDocumentSelect>("Document" + n, ui.secretDocumentPopMenu).secretDocumentNumber = n;

		ui.fanartPopMenu = MenuPopUp(ui, "fanartPopMenu", anchor);
		ui.fanartList = MenuPages(ui.fanartPopMenu, "FanartPage", 2);
		ui.missionPopMenu = MenuPopUp(ui, "missionPopMenu", anchor);
		ui.missionList = MenuPages(ui.missionPopMenu, "MissionPage", 4);
		// Missions fill four pages five at a time, so Mission11 has n = 11 and (11 - 1) / 5 = 2
		// places it on the third page.
		for (int n = 1; n <= 20; n++) MenuRow<MissionSelect>("Mission" + n, ui.missionList[(n - 1) / 5]).missionNumber = n;

		// The pop-ups that confirm a purchase or show a document or a picture.
		GameObject shopInfo = Make("ShopItemInfo", typeof(ShopItemInfo));
		GameObject shopBuy = shopInfo.GetComponent<ShopItemInfo>().ShopBuyPopUp = MenuPanel("ShopBuyPopUp", shopInfo);
		GameObject upgradeInfo = Make("CharacterUpGradePopInfo", typeof(CharacterUpGradePopInfo));
		GameObject upgradeBuy = upgradeInfo.GetComponent<CharacterUpGradePopInfo>().upgrade_PopUp = MenuPanel("upgrade_PopUp", upgradeInfo);
		GameObject buyItem = Make("BuyItem", typeof(BuyItem));
		// BuyItem gets its own Costume_PopUp, separate from the one ChangeCharacterCostumeInfo
		// holds, though both carry the same name.
		buyItem.GetComponent<BuyItem>().Costume_PopUp = MenuPanel("Costume_PopUp", buyItem);
		GameObject secretInfo = Make("SecretDocumentInfo", typeof(SecretDocumentInfo));
		SecretDocumentInfo secret = secretInfo.GetComponent<SecretDocumentInfo>();
		secret.secretDocumentUnlockPanel = MenuPanel("secretDocumentUnlockPanel", secretInfo);
		Make("SecretDocPrice", secret.secretDocumentUnlockPanel, typeof(SecretDocPrice));
		secret.secretDocumentShowPanel = MenuPanel("secretDocumentShowPanel", secretInfo);
		// Both picture closers set closeBlackFade, and the document and fan-art flags tell them
		// apart.
		MenuCloser("DocumentClose", secret.secretDocumentShowPanel, ui.blackFade).secretDocumentClose = true;
		FanArtInfo fanart = Make("FanArtInfo", typeof(FanArtInfo)).GetComponent<FanArtInfo>();
		fanart.fanArtUnlockPanel = MenuPanel("fanArtUnlockPanel", fanart.gameObject);
		GameObject picture = fanart.fanArtPopUp = MenuPanel("fanArtPopUp", fanart.gameObject);
		MenuCloser("FanartClose", picture, ui.blackFade).fanArtClose = true;
		for (int n = 1; n <= 10; n++)
		{
			// A fan-art thumbnail: its button calls FanArtInfo with its number, as the inspector sets it.
			int number = n;
			MenuRow<UIButton>("Fanart" + n, ui.fanartList[(n - 1) / 5]).onClick.Add(() => fanart.SelectFanArt(number));
		}

		GameObject option = Make("Option", typeof(Option));
		option.GetComponent<Option>().mainMenu = true;
		GameObject optionPanel = option.GetComponent<Option>().OptionPanel = MenuPanel("OptionPanel", option);
		AndroidBackButton back = Make("AndroidBackButton", typeof(AndroidBackButton)).GetComponent<AndroidBackButton>();
		// The back key's list covers all eight mode pop-ups made above.
		back.menuPopUp = new[] { ui.stagePopMenu, ui.challengePopMenu, ui.upgradePopMenu, ui.armorPopMenu, ui.shopPopMenu,
			ui.secretDocumentPopMenu, ui.fanartPopMenu, ui.missionPopMenu };
		back.optionPanel = optionPanel;
		back.staffPanel = ui.staffPopMenu;
		back.costumeBuyPanel = costumePopUp;
		back.upgradeBuyPanel = upgradeBuy;
		back.shopBuyPanel = shopBuy;
		back.secretBuyPanel = secret.secretDocumentUnlockPanel;
		back.fanartBuyPanel = fanart.fanArtUnlockPanel;
		AndroidBackButton_Main backMain = Make("AndroidBackButton_Main", typeof(AndroidBackButton_Main)).GetComponent<AndroidBackButton_Main>();
		Make("GameCenterConnect", typeof(GameCenterConnect));
		Make("GoToTitle", typeof(GoToScene)).GetComponent<GoToScene>().sceneName = "Scene_Title";
		Make("PadGuide", typeof(ControllerSetManager));
		// The three guides use the same component and differ only by their flags: plain, isRevert
		// and isVR.
		Make("TouchGuide", typeof(ControllerSetManager)).GetComponent<ControllerSetManager>().isRevert = true;
		Make("VRGuide", typeof(ControllerSetManager)).GetComponent<ControllerSetManager>().isVR = true;
		GameObject mouse = Make("MouseClickCheck", typeof(MouseClickCheck));
		Make("MouseCheck", typeof(UIKeyNavigation), typeof(MouseCheck)).GetComponent<UIKeyNavigation>().startsSelected = true;
		LostFocus focus = Make("LostFocus", typeof(LostFocus)).GetComponent<LostFocus>();
		// These five components are kept so the Later block can give each one's "blackFade" child
		// a TweenAlpha and then hide it.
		Component[] blackFades = { shopInfo.GetComponent<ShopItemInfo>(), upgradeInfo.GetComponent<CharacterUpGradePopInfo>(),
			costumeInfo.GetComponent<ChangeCharacterCostumeInfo>(), buyItem.GetComponent<BuyItem>(), option.GetComponent<Option>() };

		Later(() =>
		{
			Add<Renderer>(player, "body", "armor", "bodyMesh", "armorMesh");
			// The armor object is renamed to "Armor".
			player.GetComponent<Player_Controller>().armor.name = "Armor";
			Add<CC_LookupFilter>(manager, "mainCamera");
			Add<CC_RGBSplit>(manager, "mainCamera");
			Add<UIToggle>(manager, "character1Button", "character2Button");
			Add<UIKeyNavigation>(manager, "character1Button", "character2Button");
			Add<TweenPosition>(manager, "Operator", "armorHideButton");
			Add<TweenAlpha>(manager, "OperatorBallon", "characterChangePanel", "clearEpisode1Panel", "clearEpisode2Panel", "clearChallengePanel");
			// The armor toggle starts on, and its change calls HideArmor, as the inspector sets it.
			ui.armorCheckToggle.value = true;
			ui.armorCheckToggle.onChange.Add(ui.HideArmor);
			foreach (Component c in blackFades) Add<TweenAlpha>(c.gameObject, "blackFade");
			Add<SSAOEffect>(mouse, "gameCamera");
			OptionToggles(option);
			// This walks every object in made, which includes the costume and stage rows built
			// above.
			foreach (GameObject go in made)
			{
				ChangeCharacterCostume costume = go.GetComponent<ChangeCharacterCostume>();
				// Each costume toggle gets a UIWidget on its own object as its activeSprite.
				if (costume != null) costume.buttonToggle.activeSprite = costume.buttonToggle.gameObject.AddComponent<UIWidget>();
				// A stage shows its clear marks only where the code sets them (the challenges).
				StageSelect stage = go.GetComponent<StageSelect>();
				// Both clear marks of every stage row start hidden.
				if (stage != null) { stage.character1Clear.SetActive(false); stage.character2Clear.SetActive(false); }
			}
			// Every pop-up, panel, overlay and confirmation made for the menu starts inactive.
			foreach (GameObject go in new[] { ui.stagePopMenu, ui.challengePopMenu, ui.armorPopMenu, ui.upgradePopMenu, ui.shopPopMenu,
				ui.secretDocumentPopMenu, ui.fanartPopMenu, ui.missionPopMenu, ui.staffPopMenu, ui.characterChangePanel, ui.caption, ui.thanks,
				ui.clearEpisode1Panel, ui.clearEpisode2Panel, ui.clearChallengePanel, ui.Operator, ui.characterUpgradeEffect,
				ui.characterCostumeEffect, ui.costumeBuyButton, ui.costumeNotBuyButton, ui.costumeNoCloseButton, ui.entitledAccessFail,
				ui.rankingAccessFail, ui.loadOn, ui.loadOff, ui.blackFade, shopBuy, upgradeBuy, costumePopUp, buyItem.GetComponent<BuyItem>().Costume_PopUp,
				secret.secretDocumentUnlockPanel, secret.secretDocumentShowPanel, fanart.fanArtUnlockPanel, picture, optionPanel, back.backButtonPopUp,
				backMain.backButtonPopUp, focus.focusPanel })
				go.SetActive(false);
			// The black-fade children are hidden last, after the TweenAlpha step above has run on
			// the same children.
			foreach (Component c in blackFades) c.transform.Find("blackFade").gameObject.SetActive(false);
		});
	}

	/// <summary>An object of the scene whose pop-up tweens (slide and fade) the code plays.</summary>
	static GameObject MenuPanel(string name, GameObject parent) { return Make(name, parent, typeof(TweenPosition), typeof(TweenAlpha)); }

	/// <summary>A mode pop-up under Anchor_Right, closed by its own ModePopUpClose (its close button and the back key).</summary>
	static GameObject MenuPopUp(UI_MainMenu ui, string name, GameObject anchor)
	{
		// The panel carries its own ModePopUpClose, which resets the panel's own tweens and uses
		// the menu's shared black fade.
		GameObject panel = MenuPanel(name, anchor);
		ModePopUpClose close = panel.AddComponent<ModePopUpClose>();
		close.ResetTweenAni = panel;
		close.BlackFade = ui.blackFade;
		return panel;
	}

	/// <summary>The close button of a picture or document shown over the black fade.</summary>
	static ModePopUpClose MenuCloser(string name, GameObject panel, GameObject blackFade)
	{
		// The closer is made as a child row of the panel it closes, and closing it also closes the
		// black fade.
		ModePopUpClose close = MenuRow<ModePopUpClose>(name, panel);
		close.ResetTweenAni = panel;
		close.BlackFade = blackFade;
		close.closeBlackFade = true;
		return close;
	}

	static GameObject[] MenuPages(GameObject panel, string name, int count)
	{
		GameObject[] pages = new GameObject[count];
		// Pages are numbered from 1, so a count of 8 makes ChallengePage1 through ChallengePage8.
		for (int i = 0; i < count; i++) pages[i] = Make(name + (i + 1), panel);
		return pages;
	}

	static T MenuRow<T>(string name, GameObject parent) where T : Component { return Make(name, parent, typeof(T)).GetComponent<T>(); }

	static GameObject MenuUpgrade(string type, GameObject grid)
	{
		// The row is named "Upgrade_" plus the type, such as Upgrade_Mine, and its upgradeTypeName
		// is set to the bare type.
		CharacterUpGrade row = MenuRow<CharacterUpGrade>("Upgrade_" + type, grid);
		row.upgradeTypeName = type;
		return row.gameObject;
	}

	static void MenuCostume(int id, GameObject page, GameObject purchasePopUp)
	{
		GameObject row = Make("Costume" + id, page, typeof(ChangeCharacterCostume), typeof(UIKeyNavigation));
		// The row's number is its currentCharacterID, so Costume103 carries ID 103.
		row.GetComponent<ChangeCharacterCostume>().currentCharacterID = id;
		row.GetComponent<ChangeCharacterCostume>().purchase_PopUp = purchasePopUp;
	}
}
