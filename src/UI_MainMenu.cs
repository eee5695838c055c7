/*
 * Runs the main menu scene. Awake copies saved progress, currency, counters and costume ownership
 * from ObscuredPrefs into the static Common and Common_CharacterDB stores, fills the currency
 * labels, decides whether the second character can be chosen and raises any one-time clear popups.
 * LoadStat turns the saved upgrade grades and the current costume into the stat gauges and labels
 * for whichever character ID is active, and it runs again whenever that ID changes. The Mode_
 * handlers open a popup only while alreadyPopMenu is false and buttonOnCheck is true, and most of
 * them then write a menu code to Common.GameMenuFirstCheck and call firstCheck.FirstMenuCheck.
 * Paged lists share one pattern: a 1-based page counter wraps within its range, and a CurrentView
 * method hides every page object, shows the one at counter minus one and rewrites the page label.
 * Several handlers first post a call to a static method of an Android Java helper class onto the
 * current activity's UI thread.
 */
using System;
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using XInputDotNetPure;
using DarkTonic.MasterAudio;

/// <summary>
/// Timers and coroutines here are started by method name (Invoke, CancelInvoke, StartCoroutine with
/// a string), so renaming a private target method such as CharacterUgradeEffectOff,
/// OperatorBallonClose or GameQuit stops the timer without a compile error. The name strings must
/// match the method names exactly as spelled.
/// </summary>
public class UI_MainMenu : MonoBehaviour
{
	/// <summary>
	/// Receives the LoadEnd and LoadStart triggers. When the VR option is 0 and an object named
	/// Loading exists, Awake replaces this with the Animator on that object.
	/// </summary>
	public Animator loadScreen;

	public GameObject mainCamera;

	public Camera UICamera;

	/// <summary>
	/// Cached reference to the armour object. GameObject.Find only returns active objects, so once
	/// the armour is hidden this cache is the only way HideArmor and ArmorCostumeOnOff can reach it
	/// again.
	/// </summary>
	public GameObject armorHide;

	public GameObject armorHideButton;

	public UIToggle armorCheckToggle;

	public UILabel playerCharacterName;

	public UISlider playerHpUpgradeGauge;

	public UILabel playerHpUpgradeInfo;

	public UISlider playerSpUpgradeGauge;

	public UILabel playerSpUpgradeInfo;

	public UISlider playerArmorUpgradeGauge;

	public UILabel playerArmorUpgradeInfo;

	public UISlider playerPowerUpgradeGauge;

	public UILabel playerPowerUpgradeInfo;

	public UILabel playerSkill1UpgradeName;

	public UILabel playerSkill1UpgradeInfo;

	public UILabel playerSkill2UpgradeName;

	public UILabel playerSkill2UpgradeInfo;

	public UILabel key;

	public UILabel coin;

	public UILabel specialCoin;

	public GameObject menuButton;

	public GameObject stagePopMenu;

	/// <summary>
	/// One page object for each band of story floors. StagePageView and StagePageCurrentView index
	/// it with stagePage minus one, so it needs at least Common.stageListMax entries.
	/// </summary>
	public GameObject[] stageEpisode1List;

	/// <summary>
	/// Same paging as the episode 1 list, but used when the character ID is between 101 and 200.
	/// </summary>
	public GameObject[] stageEpisode2List;

	public UILabel stageEpisodeLabel;

	public UILabel stageMainEpisodeLabel;

	public UILabel stageListPage;

	public GameObject challengePopMenu;

	/// <summary>
	/// One page object for each band of ten challenge levels, indexed by challengePage minus one.
	/// </summary>
	public GameObject[] challengeList;

	public UILabel challengeListPage;

	public GameObject armorPopMenu;

	/// <summary>
	/// Costume pages for the character with IDs 1 to 10: index 0 covers IDs 1 to 5 and index 1
	/// covers IDs 6 to 10, as chosen in characterPageView.
	/// </summary>
	public GameObject[] characterArmor1List;

	/// <summary>
	/// Costume pages for the character with IDs 101 to 110, split the same way as
	/// characterArmor1List.
	/// </summary>
	public GameObject[] characterArmor2List;

	public UILabel armorListPage;

	public GameObject upgradePopMenu;

	public GameObject shopPopMenu;

	/// <summary>
	/// Upgrade slots for the character with IDs 1 to 100. Mode_Upgrade shows these and hides
	/// player2_UpgradeSlot, or the reverse, depending on the current ID.
	/// </summary>
	public GameObject[] player1_UpgradeSlot;

	public GameObject[] player2_UpgradeSlot;

	public UIGrid upgradeSkillGrid;

	public GameObject blackFade;

	public GameObject UIRoot;

	public GameObject Operator;

	public UILabel OperatorBallon;

	public GameObject cameraArea;

	public GameObject characterUpgradeEffect;

	public GameObject characterCostumeEffect;

	private int clearFloor;

	public UIGrid characterGrid;

	public GameObject costumeBuyButton;

	public GameObject costumeNotBuyButton;

	public GameObject costumeCloseButton;

	public GameObject costumeNoCloseButton;

	public PlayerCharacterSelect playerSelect;

	public GameObject characterChangePanel;

	public GameObject character2LockPanel;

	/// <summary>
	/// True when the saved episode 1 floor number is past Common.gameEpisode1Max. Character2Select
	/// refuses the switch and shows a caption while this is false.
	/// </summary>
	private bool episode2Unlock;

	public GameObject character1Button;

	public GameObject character2Button;

	/// <summary>
	/// Current 1-based costume page, from 1 to Common.armorListMax. characterPageView derives it
	/// from the character ID, characterNext and characterPrev wrap it, and CharacterChangeCheck
	/// resets it to 1.
	/// </summary>
	public int characterPage;

	/// <summary>
	/// Copy of characterPage taken each time ChangeArmorPanel opens the costume menu.
	/// </summary>
	public int characterCurrentPage;

	public GameObject fanartPopMenu;

	public GameObject[] fanartList;

	public UILabel fanartListPage;

	public GameObject secretDocumentPopMenu;

	public GameObject missionPopMenu;

	public GameObject[] missionList;

	public UILabel missionListPage;

	public GameObject caption;

	public UILabel captionLabel;

	public GameObject clearEpisode1Panel;

	public GameObject clearEpisode2Panel;

	public GameObject clearChallengePanel;

	public GameObject staffPopMenu;

	public UILabel resqueNumbers;

	public MainMenuFirstCheck firstCheck;

	/// <summary>
	/// Costume bonus for the current character ID, set by LoadStat from the matching
	/// Common_CharacterDB fields. It appears only as the "(+n)" suffix in the stat labels and is
	/// never added to the gauge values.
	/// </summary>
	private float costumeIncreaseHp;

	private float costumeIncreaseSp;

	private float costumeIncreaseArmorHp;

	private float costumeIncreasePower;

	public GameObject loadOn;

	public GameObject loadOff;

	/// <summary>
	/// Transform of the Player-tagged object, found in Awake. When Common.Option_3DSound is 1, UI
	/// sounds are played at this position.
	/// </summary>
	private Transform menuSoundPosition;

	public UILabel[] rankingIDLabel;

	public UILabel[] rankingScoreLabel;

	public UILabel rankMyScore;

	public GameObject entitledAccessFail;

	public GameObject rankingAccessFail;

	private RaycastHit hit;

	private Ray ray;

	public GameObject thanks;

	/// <summary>
	/// Every Mode_ handler needs this to be true. Awake and ButtonOn set it to true.
	/// </summary>
	public bool buttonOnCheck = true;

	/// <summary>
	/// Counts HideArmor calls so that the first call plays no select sound and every later call
	/// does.
	/// </summary>
	private int soundFirstNo;

	/// <summary>
	/// Once NextScene or GameQuit sets this, later runs of either coroutine skip their whole body
	/// for the life of this component. It is separate from the static Common.buttonTwice that Awake
	/// clears.
	/// </summary>
	private bool buttonTwice;

	/// <summary>
	/// 1-based page of the story list, from 1 to Common.stageListMax.
	/// </summary>
	private int stagePage;

	/// <summary>
	/// 1-based fan-art page, kept between 1 and 2 by FanartNext and FanartPrev.
	/// </summary>
	private int fanartPage = 1;

	/// <summary>
	/// 1-based mission page, kept between 1 and 4 by MissionNext and MissionPrev to match the "/4"
	/// in the label.
	/// </summary>
	private int missionPage = 1;

	/// <summary>
	/// 1-based challenge page, from 1 to Common.challengeListMax.
	/// </summary>
	private int challengePage;

	/// <summary>
	/// Selects the costume list that characterPageCurrentView pages through: 1 selects
	/// characterArmor1List and 2 selects characterArmor2List. characterPageView sets it from the
	/// character ID range.
	/// </summary>
	private int characterTypeNumber;

	/// <summary>
	/// Set when a Mode_ handler opens a popup so that no other handler can open one. In this class
	/// it is cleared only by Awake and CharacterChangePanelButtonOff.
	/// </summary>
	public bool alreadyPopMenu;
	/// <summary>
	/// Restores all saved state before the menu is used. LoadStat runs only after the character-2
	/// unlock check, and the clear popups are checked last so they open over the menu that has
	/// already been set up.
	/// </summary>
	private void Awake()
	{
		Debug.Log("UI_MainMenu,Awake");
		// This flag lives in plain PlayerPrefs, unlike the progress values. It is written as 1 on
		// the first run, so the thanks panel can appear only once, and only when the system
		// language is Korean.
		Common.thanksToYou = PlayerPrefs.GetInt("thanksToYou");
		if (Common.thanksToYou == 0)
		{
			if (Application.systemLanguage == SystemLanguage.Korean)
			{
				this.thanks.SetActive(true);
			}
			PlayerPrefs.SetInt("thanksToYou", 1);
		}
		if (Common.Option_VR == 1)
		{
			this.rankMyScore.text = Common.playerScore + string.Empty;
		}
		// A key that was never saved reads as 0, so a new install starts with a score of 0. The
		// same applies to every counter loaded below.
		Common.playerScore = ObscuredPrefs.GetInt("Score");
		Debug.Log("Common.playerScore" + Common.playerScore);
		// Restores the time scale to 1. The WaitForSeconds delays in NextScene and GameQuit use
		// scaled time, so with a time scale of 0 they would never finish.
		Time.timeScale = 1f;
		if (Common.firstPlay == 0)
		{
			ObscuredPrefs.SetInt("FirstPlay", 1);
			Common.firstPlay = ObscuredPrefs.GetInt("FirstPlay");
		}
		// The scene must contain an object tagged Player, or reading .transform here throws.
		this.menuSoundPosition = GameObject.FindWithTag("Player").transform;
		Debug.Log("GC.Collect();");
		GC.Collect();
		// Clears the shared in-game flags so that none of them carries over into the menu.
		Common.buttonTwice = false;
		Common.GameProgress = false;
		Common.GameProgressPlayer = false;
		Common.startConversation = false;
		Common.GamePause = false;
		Common.extraData = PlayerPrefs.GetInt("extraData");
		Common.extraCostume = PlayerPrefs.GetInt("extraCostume");
		Debug.Log("this.CostumeGetInfoInit();");
		this.CostumeGetInfoInit();
		this.blackFade.SetActive(false);
		Common.ownCoin = ObscuredPrefs.GetInt("Coin");
		Common.ownSpecialCoin = ObscuredPrefs.GetInt("SpecialCoin");
		Common.ownKey = ObscuredPrefs.GetInt("Key");
		Common.rescueNumber = ObscuredPrefs.GetInt("RescueNumber");
		Common.massiveKillSuccessNumbers = ObscuredPrefs.GetInt("massiveKillSuccessNumbers");
		Common.UnLockFanart = ObscuredPrefs.GetInt("UnLockFanart");
		Common.UnLockSecret = ObscuredPrefs.GetInt("UnLockSecret");
		Common.killEnemyNumbers = ObscuredPrefs.GetInt("killEnemyNumbers");
		Common.killBossEnemyNumbers = ObscuredPrefs.GetInt("killBossEnemyNumbers");
		Common.evadeSuccessNumbers = ObscuredPrefs.GetInt("evadeSuccessNumbers");
		Common.itemStorageDesroyNumbers = ObscuredPrefs.GetInt("itemStorageDesroyNumbers");
		Common.upgradeSuccessNumbers = ObscuredPrefs.GetInt("upgradeSuccessNumbers");
		Common.costumeBuyNumbers = ObscuredPrefs.GetInt("costumeBuyNumbers");
		Common.itemBuyNumbers = ObscuredPrefs.GetInt("itemBuyNumbers");
		Common.staffView = ObscuredPrefs.GetInt("staffView");
		// The currency labels show the values just loaded. CoinUpdate refreshes them later and
		// writes the values back.
		this.key.text = Common.ownKey + string.Empty;
		this.coin.text = Common.ownCoin + string.Empty;
		this.specialCoin.text = Common.ownSpecialCoin + string.Empty;
		this.resqueNumbers.text = Common.rescueNumber + " ";
		Common.stageEpisode1FloorNumber = ObscuredPrefs.GetInt("ClearEpisode1FloorNumber");
		Common.stageEpisode2FloorNumber = ObscuredPrefs.GetInt("ClearEpisode2FloorNumber");
		Common.ChallengeLevelNumber = ObscuredPrefs.GetInt("ClearChallengeNumber");
		Common.ChallengeCharacter1ClearLevel = ObscuredPrefs.GetInt("ChallengeCharacter1ClearLevel");
		Common.ChallengeCharacter2ClearLevel = ObscuredPrefs.GetInt("ChallengeCharacter2ClearLevel");
		// Episode 2 opens only after the saved episode 1 floor number goes past the last floor.
		// For example, if gameEpisode1Max were 30, a saved floor of 31 would unlock it and a saved
		// floor of 30 would not. Turning off UIKeyNavigation on the locked button keeps gamepad
		// navigation from landing on it.
		if (Common.stageEpisode1FloorNumber > Common.gameEpisode1Max)
		{
			Debug.Log("Common.stageEpisode1FloorNumber > Common.gameEpisode1Max");
			this.character2LockPanel.SetActive(false);
			this.episode2Unlock = true;
			this.character2Button.GetComponent<UIKeyNavigation>().enabled = true;
		}
		else
		{
			Debug.Log("Common.stageEpisode1FloorNumber > Common.gameEpisode1Max else");
			this.character2Button.GetComponent<UIKeyNavigation>().enabled = false;
			this.episode2Unlock = false;
		}
		// LoadStat reads Common_CharacterDB.characterID as it already is, so that ID must be set
		// before this scene's Awake runs.
		this.LoadStat();
		this.armorHide = GameObject.Find("Armor");
		// When the VR option is 0, the Loading animator is used if that object exists. Any other
		// value hides both loadOn and loadOff.
		if (Common.Option_VR == 0)
		{
			if (GameObject.Find("Loading") != null)
			{
				this.loadScreen = GameObject.Find("Loading").GetComponent<Animator>();
				base.StartCoroutine("LoadScreenDisappear");
			}
		}
		else
		{
			Debug.Log("Common.Option_VR == 0 else");
			this.loadOff.SetActive(false);
			this.loadOn.SetActive(false);
			Debug.Log("this.loadOn.SetActive(true);");
		}
		// The playlist starts only if an object named MasterAudio is present, so the menu can also
		// run without that audio object.
		if (GameObject.Find("MasterAudio") != null)
		{
			MasterAudio.StartPlaylist("Main");
			Debug.Log("MasterAudio.StartPlaylist(Main);");
		}
		// Each clear popup needs two things: progress past the end of its mode, and a stored popup
		// flag that is still 0. The matching Close handler saves the flag as 1, so each popup
		// appears once.
		Common.episode1Clear = ObscuredPrefs.GetInt("ClearEpisode1PopUp");
		if (Common.stageEpisode1FloorNumber > Common.gameEpisode1Max && Common.episode1Clear == 0)
		{
			this.clearEpisode1PopUp();
		}
		Common.episode2Clear = ObscuredPrefs.GetInt("ClearEpisode2PopUp");
		// Episode 2 floors are numbered from 101, as the bands in StagePageView show, so the
		// maximum is shifted by 100. For example, with gameEpisode2Max at 30 the saved floor must
		// be above 130.
		int episode2ClearThreshold = Common.gameEpisode2Max + 100;
		if (Common.stageEpisode2FloorNumber > episode2ClearThreshold && Common.episode2Clear == 0)
		{
			this.clearEpisode2PopUp();
		}
		// Challenge levels are numbered from 1001, as the bands in ChallengePageView show, so the
		// maximum is shifted by 1000 before the comparison.
		int challengeClearThreshold = Common.gameChallengeMax + 1000;
		Common.episodeChallenge = ObscuredPrefs.GetInt("ClearChallengePopUp");
		if (Common.ChallengeLevelNumber > challengeClearThreshold && Common.episodeChallenge == 0)
		{
			this.clearChallengePopUp();
		}
		this.alreadyPopMenu = false;
		this.buttonOnCheck = true;
	}

	/// <summary>
	/// Sets buttonOnCheck back to true so the Mode_ handlers respond again.
	/// </summary>
	public void ButtonOn()
	{
		Debug.Log("UI_MainMenu  ButtonOn this.buttonOnCheck = true");
		this.buttonOnCheck = true;
	}

	/// <summary>
	/// A quality setting of 2 turns on both colour filters on the main camera. Any other value
	/// turns both off.
	/// </summary>
	public void OptionHigh()
	{
		if (Common.Option_Quality == 2)
		{
			this.mainCamera.GetComponent<CC_LookupFilter>().enabled = true;
			this.mainCamera.GetComponent<CC_RGBSplit>().enabled = true;
		}
		else
		{
			this.mainCamera.GetComponent<CC_LookupFilter>().enabled = false;
			this.mainCamera.GetComponent<CC_RGBSplit>().enabled = false;
		}
	}

	/// <summary>
	/// Deactivating before reactivating makes components that react to being enabled run again,
	/// even when a caption is already on screen.
	/// </summary>
	public void CaptionShow(string text)
	{
		this.caption.SetActive(false);
		this.captionLabel.text = text;
		this.caption.SetActive(true);
	}

	public void CaptionClose()
	{
		this.caption.SetActive(false);
	}

	/// <summary>
	/// Cancelling first keeps an older pending switch-off from cutting a restarted effect short.
	/// The effect always stays on for a full 2 seconds after the latest call.
	/// </summary>
	public void CharacterUpgradeEffectOn()
	{
		base.CancelInvoke("CharacterUgradeEffectOff");
		this.characterUpgradeEffect.SetActive(false);
		this.characterUpgradeEffect.SetActive(true);
		base.Invoke("CharacterUgradeEffectOff", 2f);
	}

	private void CharacterUgradeEffectOff()
	{
		this.characterUpgradeEffect.SetActive(false);
	}

	/// <summary>
	/// Same restart-and-timer pattern as CharacterUpgradeEffectOn, applied to the costume purchase
	/// effect.
	/// </summary>
	public void CharacterCostumeBuyEffectOn()
	{
		base.CancelInvoke("CharacterCostumeBuyEffectOff");
		this.characterCostumeEffect.SetActive(false);
		this.characterCostumeEffect.SetActive(true);
		base.Invoke("CharacterCostumeBuyEffectOff", 2f);
	}

	private void CharacterCostumeBuyEffectOff()
	{
		this.characterCostumeEffect.SetActive(false);
	}

	/// <summary>
	/// Started by name from Awake. It fires the animator's LoadEnd trigger and then only waits.
	/// </summary>
	private IEnumerator LoadScreenDisappear()
	{
		Debug.Log("UI_MainMenu LoadScreenDisappear");
		this.loadScreen.SetTrigger("LoadEnd");
		yield return new WaitForSeconds(0.5f);
		yield return new WaitForSeconds(0.5f);
		yield break;
	}

	/// <summary>
	/// Loads the owned flags for the thirteen costume IDs 001 to 007 and 101 to 106 into
	/// Common_CharacterDB. A value that was never saved reads as 0.
	/// </summary>
	public void CostumeGetInfoInit()
	{
		Common_CharacterDB.chID001_Get = ObscuredPrefs.GetInt("ChID001Get");
		Common_CharacterDB.chID002_Get = ObscuredPrefs.GetInt("ChID002Get");
		Common_CharacterDB.chID003_Get = ObscuredPrefs.GetInt("ChID003Get");
		Common_CharacterDB.chID004_Get = ObscuredPrefs.GetInt("ChID004Get");
		Common_CharacterDB.chID005_Get = ObscuredPrefs.GetInt("ChID005Get");
		Common_CharacterDB.chID006_Get = ObscuredPrefs.GetInt("ChID006Get");
		Common_CharacterDB.chID007_Get = ObscuredPrefs.GetInt("ChID007Get");
		Common_CharacterDB.chID101_Get = ObscuredPrefs.GetInt("ChID101Get");
		Common_CharacterDB.chID102_Get = ObscuredPrefs.GetInt("ChID102Get");
		Common_CharacterDB.chID103_Get = ObscuredPrefs.GetInt("ChID103Get");
		Common_CharacterDB.chID104_Get = ObscuredPrefs.GetInt("ChID104Get");
		Common_CharacterDB.chID105_Get = ObscuredPrefs.GetInt("ChID105Get");
		Common_CharacterDB.chID106_Get = ObscuredPrefs.GetInt("ChID106Get");
	}

	/// <summary>
	/// Rebuilds the stat panel for the current character ID. For the active character, each stat is
	/// its base value plus (stored grade − 1) × the shared increase per grade. Each gauge shows
	/// that stat divided by playerMaxUpgradeStat. Each label shows the value, with the costume
	/// bonus added as a suffix in a second colour when the bonus is positive. At the maximum grade,
	/// the value itself is wrapped in a first colour tag.
	/// </summary>
	public void LoadStat()
	{
		// Posts a no-argument static call on the Java helper class to the Android activity's UI
		// thread through runOnUiThread. The lambda runs there later, not inside this call.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		{
			AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
			j.CallStatic("yuansheng1");
		}));
		Debug.Log("UI_MainMenu LoadStat  yuansheng1");
		// These stay 0 unless the ID is between 1 and 100, and they are only displayed inside the
		// matching branch below.
		float player1Hp = 0f;
		float player1Sp = 0f;
		float player1ArmorHp = 0f;
		float player1Power = 0f;
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.stageMainEpisodeLabel.text = Localization.Get("MenuSubStory1");
			// Stored grades start at 1, so subtracting 1 gives the number of upgrades bought. For
			// example, a stored grade of 3 gives grade 2; with a base HP of 100 and an increase of
			// 10 per grade, HP is 100 + 2 × 10 = 120.
			Common_CharacterDB.player1_HpGrade = ObscuredPrefs.GetInt("Player1_UpgradeHpGrade") - 1;
			Common_CharacterDB.player1_SpGrade = ObscuredPrefs.GetInt("Player1_UpgradeSpGrade") - 1;
			Common_CharacterDB.player1_ArmorHpGrade = ObscuredPrefs.GetInt("Player1_UpgradeArmorHpGrade") - 1;
			Common_CharacterDB.player1_PowerGrade = ObscuredPrefs.GetInt("Player1_UpgradePowerGrade") - 1;
			player1Hp = Common_CharacterDB.player1_Hp + (float)Common_CharacterDB.player1_HpGrade * Common_CharacterDB.PlayerUpgradeIncreaseHp;
			player1Sp = Common_CharacterDB.player1_Sp + (float)Common_CharacterDB.player1_SpGrade * Common_CharacterDB.PlayerUpgradeIncreaseSp;
			player1ArmorHp = Common_CharacterDB.player1_ArmorHp + (float)Common_CharacterDB.player1_ArmorHpGrade * Common_CharacterDB.PlayerUpgradeIncreaseArmorHp;
			player1Power = Common_CharacterDB.player1_Power + (float)Common_CharacterDB.player1_PowerGrade * Common_CharacterDB.PlayerUpgradeIncreasePower;
		}
		float player2Hp = 0f;
		float player2Sp = 0f;
		float player2ArmorHp = 0f;
		float player2Power = 0f;
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.stageMainEpisodeLabel.text = Localization.Get("MenuSubStory2");
			Common_CharacterDB.player2_HpGrade = ObscuredPrefs.GetInt("Player2_UpgradeHpGrade") - 1;
			Common_CharacterDB.player2_SpGrade = ObscuredPrefs.GetInt("Player2_UpgradeSpGrade") - 1;
			Common_CharacterDB.player2_ArmorHpGrade = ObscuredPrefs.GetInt("Player2_UpgradeArmorHpGrade") - 1;
			Common_CharacterDB.player2_PowerGrade = ObscuredPrefs.GetInt("Player2_UpgradePowerGrade") - 1;
			player2Hp = Common_CharacterDB.player2_Hp + (float)Common_CharacterDB.player2_HpGrade * Common_CharacterDB.PlayerUpgradeIncreaseHp;
			player2Sp = Common_CharacterDB.player2_Sp + (float)Common_CharacterDB.player2_SpGrade * Common_CharacterDB.PlayerUpgradeIncreaseSp;
			player2ArmorHp = Common_CharacterDB.player2_ArmorHp + (float)Common_CharacterDB.player2_ArmorHpGrade * Common_CharacterDB.PlayerUpgradeIncreaseArmorHp;
			player2Power = Common_CharacterDB.player2_Power + (float)Common_CharacterDB.player2_PowerGrade * Common_CharacterDB.PlayerUpgradeIncreasePower;
		}
		// The four skill grades are read for both characters on every call, whichever character is
		// active. Each one also uses the stored-grade-minus-one rule.
		Common_CharacterDB.player1_SkillGiantSpannerPowerGrade = ObscuredPrefs.GetInt("Skill_GiantSpannerGrade") - 1;
		Common_CharacterDB.player1_SkillMinePowerGrade = ObscuredPrefs.GetInt("Skill_MineGrade") - 1;
		Common_CharacterDB.player2_SkillCallRemoteBotStatGrade = ObscuredPrefs.GetInt("Skill_CallRemoteBotGrade") - 1;
		Common_CharacterDB.player2_SkillShieldGrade = ObscuredPrefs.GetInt("Skill_ShieldGrade") - 1;
		float giantSpannerPower = Common_CharacterDB.player1_SkillGiantSpannerPower + (float)Common_CharacterDB.player1_SkillGiantSpannerPowerGrade * Common_CharacterDB.player1_SkillGiantSpannerIncreasePower;
		float minePower = Common_CharacterDB.player1_SkillMinePower + (float)Common_CharacterDB.player1_SkillMinePowerGrade * Common_CharacterDB.player1_SkillMineIncreasePower;
		float remoteBotPower = Common_CharacterDB.player2_SkillCallRemoteBotStat + (float)Common_CharacterDB.player2_SkillCallRemoteBotStatGrade * Common_CharacterDB.player2_SkillCallRemoteBotIncreaseStat;
		float shieldKeepTime = Common_CharacterDB.player2SkillShieldKeepTime + (float)Common_CharacterDB.player2_SkillShieldGrade * Common_CharacterDB.player2_SkillShieldIncreaseStat;
		// Each character ID from 1 to 10 and from 101 to 110 has its own four costume bonus
		// fields. The chain below copies the set for the current ID into the instance fields.
		if (Common_CharacterDB.characterID == 1)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID001_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID001_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID001_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID001_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 2)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID002_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID002_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID002_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID002_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 3)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID003_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID003_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID003_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID003_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 4)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID004_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID004_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID004_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID004_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 5)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID005_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID005_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID005_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID005_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 6)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID006_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID006_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID006_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID006_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 7)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID007_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID007_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID007_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID007_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 8)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID008_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID008_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID008_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID008_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 9)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID009_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID009_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID009_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID009_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 10)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID010_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID010_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID010_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID010_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 101)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID101_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID101_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID101_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID101_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 102)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID102_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID102_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID102_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID102_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 103)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID103_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID103_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID103_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID103_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 104)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID104_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID104_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID104_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID104_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 105)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID105_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID105_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID105_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID105_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 106)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID106_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID106_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID106_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID106_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 107)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID107_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID107_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID107_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID107_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 108)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID108_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID108_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID108_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID108_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 109)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID109_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID109_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID109_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID109_IncreasePower;
		}
		if (Common_CharacterDB.characterID == 110)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID110_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID110_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID110_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID110_IncreasePower;
		}
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.playerCharacterName.text = Localization.Get("Player1Name");
			// The gauge is a 0 to 1 fraction. For example, an HP of 120 with a
			// playerMaxUpgradeStat of 200 fills it to 0.6.
			this.playerHpUpgradeGauge.value = player1Hp / Common_CharacterDB.playerMaxUpgradeStat;
			// Below the maximum grade with a bonus of 15, the label reads 120 followed by " (+15)"
			// in the bonus colour. At the maximum grade the 120 is wrapped in the first colour
			// tag, and the bonus suffix stays. The three stats that follow use the same rules.
			if (this.costumeIncreaseHp > 0f)
			{
				if (Common_CharacterDB.player1_HpGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerHpUpgradeInfo.text = string.Concat(new object[]
					{
						player1Hp,
						"[b4ff00] (+",
						this.costumeIncreaseHp,
						")[-]"
					});
				}
				else
				{
					this.playerHpUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player1Hp,
						"[-][b4ff00] (+",
						this.costumeIncreaseHp,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player1_HpGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerHpUpgradeInfo.text = player1Hp + string.Empty;
			}
			else
			{
				this.playerHpUpgradeInfo.text = "[ff0200]" + player1Hp + "[-]";
			}
			this.playerSpUpgradeGauge.value = player1Sp / Common_CharacterDB.playerMaxUpgradeStat;
			if (this.costumeIncreaseSp > 0f)
			{
				if (Common_CharacterDB.player1_SpGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerSpUpgradeInfo.text = string.Concat(new object[]
					{
						player1Sp,
						"[b4ff00] (+",
						this.costumeIncreaseSp,
						")[-]"
					});
				}
				else
				{
					this.playerSpUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player1Sp,
						"[-][b4ff00] (+",
						this.costumeIncreaseSp,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player1_SpGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerSpUpgradeInfo.text = player1Sp + string.Empty;
			}
			else
			{
				this.playerSpUpgradeInfo.text = "[ff0200]" + player1Sp + "[-]";
			}
			this.playerArmorUpgradeGauge.value = player1ArmorHp / Common_CharacterDB.playerMaxUpgradeStat;
			if (this.costumeIncreaseArmorHp > 0f)
			{
				if (Common_CharacterDB.player1_ArmorHpGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerArmorUpgradeInfo.text = string.Concat(new object[]
					{
						player1ArmorHp,
						"[b4ff00] (+",
						this.costumeIncreaseArmorHp,
						")[-]"
					});
				}
				else
				{
					this.playerArmorUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player1ArmorHp,
						"[-][b4ff00] (+",
						this.costumeIncreaseArmorHp,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player1_ArmorHpGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerArmorUpgradeInfo.text = player1ArmorHp + string.Empty;
			}
			else
			{
				this.playerArmorUpgradeInfo.text = "[ff0200]" + player1ArmorHp + "[-]";
			}
			this.playerPowerUpgradeGauge.value = player1Power / Common_CharacterDB.playerMaxUpgradeStat;
			if (this.costumeIncreasePower > 0f)
			{
				if (Common_CharacterDB.player1_PowerGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerPowerUpgradeInfo.text = string.Concat(new object[]
					{
						player1Power,
						"[b4ff00] (+",
						this.costumeIncreasePower,
						")[-]"
					});
				}
				else
				{
					this.playerPowerUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player1Power,
						"[-][b4ff00] (+",
						this.costumeIncreasePower,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player1_PowerGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerPowerUpgradeInfo.text = player1Power + string.Empty;
			}
			else
			{
				this.playerPowerUpgradeInfo.text = "[ff0200]" + player1Power + "[-]";
			}
			this.playerSkill1UpgradeName.text = Localization.Get("SpannerPower");
			// Skill labels carry no costume bonus. The maximum-grade check here uses >=, while the
			// stat checks above test for < to pick the plain form.
			if (Common_CharacterDB.player1_SkillGiantSpannerPowerGrade >= Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerSkill1UpgradeInfo.text = "[ff0200]" + giantSpannerPower + "[-]";
			}
			else
			{
				this.playerSkill1UpgradeInfo.text = giantSpannerPower + string.Empty;
			}
			this.playerSkill2UpgradeName.text = Localization.Get("MinePower");
			if (Common_CharacterDB.player1_SkillMinePowerGrade >= Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerSkill2UpgradeInfo.text = "[ff0200]" + minePower + "[-]";
			}
			else
			{
				this.playerSkill2UpgradeInfo.text = minePower + string.Empty;
			}
		}
		// Same layout as the character 1 branch, but driven by the player2 grades and labelled
		// with the second character's skill names.
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.playerCharacterName.text = Localization.Get("Player2Name");
			this.playerHpUpgradeGauge.value = player2Hp / Common_CharacterDB.playerMaxUpgradeStat;
			if (this.costumeIncreaseHp > 0f)
			{
				if (Common_CharacterDB.player2_HpGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerHpUpgradeInfo.text = string.Concat(new object[]
					{
						player2Hp,
						"[b4ff00] (+",
						this.costumeIncreaseHp,
						")[-]"
					});
				}
				else
				{
					this.playerHpUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player2Hp,
						"[-][b4ff00] (+",
						this.costumeIncreaseHp,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player2_HpGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerHpUpgradeInfo.text = player2Hp + string.Empty;
			}
			else
			{
				this.playerHpUpgradeInfo.text = "[ff0200]" + player2Hp + "[-]";
			}
			this.playerSpUpgradeGauge.value = player2Sp / Common_CharacterDB.playerMaxUpgradeStat;
			if (this.costumeIncreaseSp > 0f)
			{
				if (Common_CharacterDB.player2_SpGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerSpUpgradeInfo.text = string.Concat(new object[]
					{
						player2Sp,
						"[b4ff00] (+",
						this.costumeIncreaseSp,
						")[-]"
					});
				}
				else
				{
					this.playerSpUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player2Sp,
						"[-][b4ff00] (+",
						this.costumeIncreaseSp,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player2_SpGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerSpUpgradeInfo.text = player2Sp + string.Empty;
			}
			else
			{
				this.playerSpUpgradeInfo.text = "[ff0200]" + player2Sp + "[-]";
			}
			this.playerArmorUpgradeGauge.value = player2ArmorHp / Common_CharacterDB.playerMaxUpgradeStat;
			if (this.costumeIncreaseArmorHp > 0f)
			{
				if (Common_CharacterDB.player2_ArmorHpGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerArmorUpgradeInfo.text = string.Concat(new object[]
					{
						player2ArmorHp,
						"[b4ff00] (+",
						this.costumeIncreaseArmorHp,
						")[-]"
					});
				}
				else
				{
					this.playerArmorUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player2ArmorHp,
						"[-][b4ff00] (+",
						this.costumeIncreaseArmorHp,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player2_ArmorHpGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerArmorUpgradeInfo.text = player2ArmorHp + string.Empty;
			}
			else
			{
				this.playerArmorUpgradeInfo.text = "[ff0200]" + player2ArmorHp + "[-]";
			}
			this.playerPowerUpgradeGauge.value = player2Power / Common_CharacterDB.playerMaxUpgradeStat;
			if (this.costumeIncreasePower > 0f)
			{
				this.playerPowerUpgradeInfo.text = string.Concat(new object[]
				{
					player2Power,
					"[b4ff00] +",
					this.costumeIncreasePower,
					"[-]"
				});
				if (Common_CharacterDB.player2_PowerGrade < Common_CharacterDB.upgradeMaxGrade)
				{
					this.playerPowerUpgradeInfo.text = string.Concat(new object[]
					{
						player2Power,
						"[b4ff00] (+",
						this.costumeIncreasePower,
						")[-]"
					});
				}
				else
				{
					this.playerPowerUpgradeInfo.text = string.Concat(new object[]
					{
						"[ff0200]",
						player2Power,
						"[-][b4ff00] (+",
						this.costumeIncreasePower,
						")[-]"
					});
				}
			}
			else if (Common_CharacterDB.player2_PowerGrade < Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerPowerUpgradeInfo.text = player2Power + string.Empty;
			}
			else
			{
				this.playerPowerUpgradeInfo.text = "[ff0200]" + player2Power + "[-]";
			}
			this.playerSkill1UpgradeName.text = Localization.Get("RemoteBotPower");
			if (Common_CharacterDB.player2_SkillCallRemoteBotStatGrade >= Common_CharacterDB.upgradeMaxGrade)
			{
				this.playerSkill1UpgradeInfo.text = "[ff0200]" + remoteBotPower + "[-]";
			}
			else
			{
				this.playerSkill1UpgradeInfo.text = remoteBotPower + string.Empty;
			}
			this.playerSkill2UpgradeName.text = Localization.Get("ShieldKeepTime");
			if (Common_CharacterDB.player2_SkillShieldGrade >= Common_CharacterDB.upgradeMaxGrade)
			{
				// The displayed shield time is half the computed value. For example, a computed
				// keep time of 10 shows as 5.
				float displayedShieldKeepTime = shieldKeepTime * 0.5f;
				this.playerSkill2UpgradeInfo.text = "[ff0200]" + displayedShieldKeepTime + "[-]";
			}
			else
			{
				float displayedShieldKeepTime = shieldKeepTime * 0.5f;
				this.playerSkill2UpgradeInfo.text = displayedShieldKeepTime + string.Empty;
			}
		}
	}

	/// <summary>
	/// Toggle callback that reads UIToggle.current.value. Only the first call is silent.
	/// </summary>
	public void HideArmor()
	{
		if (this.soundFirstNo > 0)
		{
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Select", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Select", 1f, null, 0f, null);
			}
		}
		this.soundFirstNo++;
		// Find only sees the armour while it is active. costumeArmorHide therefore records whether
		// the armour was visible before this toggle, and the cached armorHide reference is used
		// when Find comes back empty.
		if (GameObject.Find("Armor") != null)
		{
			this.armorHide = GameObject.Find("Armor");
			this.armorHide.SetActive(UIToggle.current.value);
			Common.costumeArmorHide = 1;
		}
		else
		{
			this.armorHide.SetActive(UIToggle.current.value);
			Common.costumeArmorHide = 0;
		}
	}

	/// <summary>
	/// Refreshes the three currency labels from Common and writes the same three values back to
	/// ObscuredPrefs. Call it after any change to Common.ownCoin, ownSpecialCoin or ownKey so that
	/// the display and the saved values stay in step.
	/// </summary>
	public void CoinUpdate()
	{
		this.coin.text = Common.ownCoin + string.Empty;
		this.specialCoin.text = Common.ownSpecialCoin + string.Empty;
		this.key.text = Common.ownKey + string.Empty;
		ObscuredPrefs.SetInt("Key", Common.ownKey);
		ObscuredPrefs.SetInt("Coin", Common.ownCoin);
		ObscuredPrefs.SetInt("SpecialCoin", Common.ownSpecialCoin);
	}

	/// <summary>
	/// Chooses a localised line at random for the given type and slides the operator in. An
	/// unrecognised type leaves the previous text in place, but the balloon is still shown.
	/// </summary>
	public void OperatorBallonShow(string type)
	{
		Debug.Log("UI_MainMenu OperatorBallonShow");
		// Cancels a close that OperatorBallonOff may have scheduled, so a quick reopen is not
		// hidden 0.3 seconds later.
		base.CancelInvoke("OperatorBallonClose");
		this.Operator.SetActive(false);
		if (type == "Upgrade")
		{
			// Range(0, 100) returns an integer from 0 to 99. The bands 0–19, 20–39, 40–59, 60–79
			// and 80–99 give each of the five upgrade lines a 20% chance; a roll of 45, for
			// example, picks BuyUpgrade3.
			int roll = UnityEngine.Random.Range(0, 100);
			if (roll < 20)
			{
				this.OperatorBallon.text = Localization.Get("BuyUpgrade1");
			}
			else if (roll < 40)
			{
				this.OperatorBallon.text = Localization.Get("BuyUpgrade2");
			}
			else if (roll < 60)
			{
				this.OperatorBallon.text = Localization.Get("BuyUpgrade3");
			}
			else if (roll < 80)
			{
				this.OperatorBallon.text = Localization.Get("BuyUpgrade4");
			}
			else if (roll < 100)
			{
				this.OperatorBallon.text = Localization.Get("BuyUpgrade5");
			}
		}
		// For these types the integer upper bound is exclusive, so Range(0, 4) picks one of four
		// lines with equal chance and Range(0, 3) picks one of three.
		if (type == "Costume")
		{
			int roll = UnityEngine.Random.Range(0, 4);
			if (roll == 0)
			{
				this.OperatorBallon.text = Localization.Get("BuyCostume1");
			}
			if (roll == 1)
			{
				this.OperatorBallon.text = Localization.Get("BuyCostume2");
			}
			if (roll == 2)
			{
				this.OperatorBallon.text = Localization.Get("BuyCostume3");
			}
			if (roll == 3)
			{
				this.OperatorBallon.text = Localization.Get("BuyCostume4");
			}
		}
		if (type == "FanArt")
		{
			int roll = UnityEngine.Random.Range(0, 3);
			if (roll == 0)
			{
				this.OperatorBallon.text = Localization.Get("BuyFanart1");
			}
			if (roll == 1)
			{
				this.OperatorBallon.text = Localization.Get("BuyFanart2");
			}
			if (roll == 2)
			{
				this.OperatorBallon.text = Localization.Get("BuyFanart3");
			}
		}
		if (type == "Secret")
		{
			int roll = UnityEngine.Random.Range(0, 4);
			if (roll == 0)
			{
				this.OperatorBallon.text = Localization.Get("BuySecret1");
			}
			if (roll == 1)
			{
				this.OperatorBallon.text = Localization.Get("BuySecret2");
			}
			if (roll == 2)
			{
				this.OperatorBallon.text = Localization.Get("BuySecret3");
			}
			if (roll == 3)
			{
				this.OperatorBallon.text = Localization.Get("BuySecret4");
			}
		}
		if (type == "Shop")
		{
			int roll = UnityEngine.Random.Range(0, 2);
			if (roll == 0)
			{
				this.OperatorBallon.text = Localization.Get("BuyShopItem1");
			}
			if (roll == 1)
			{
				this.OperatorBallon.text = Localization.Get("BuyShopItem2");
			}
		}
		// The tweens are started forward just before the object is reactivated, so the slide-in
		// and fade-in begin from the start.
		this.Operator.GetComponent<TweenPosition>().PlayForward();
		this.OperatorBallon.GetComponent<TweenAlpha>().PlayForward();
		this.Operator.SetActive(true);
	}

	/// <summary>
	/// Plays both tweens backward and deactivates the operator after 0.3 seconds, which
	/// OperatorBallonShow can cancel.
	/// </summary>
	public void OperatorBallonOff()
	{
		this.Operator.GetComponent<TweenPosition>().PlayReverse();
		this.OperatorBallon.GetComponent<TweenAlpha>().PlayReverse();
		base.Invoke("OperatorBallonClose", 0.3f);
	}

	private void OperatorBallonClose()
	{
		this.Operator.SetActive(false);
	}

	/// <summary>
	/// Loads the named scene asynchronously after an optional 1-second transition. buttonTwice lets
	/// only the first run of this component do anything.
	/// </summary>
	private IEnumerator NextScene(string sceneName)
	{
		Debug.Log("UI_MainMenu NextScene");
		if (!this.buttonTwice)
		{
			this.buttonTwice = true;
			if (Common.Option_VR == 0)
			{
				if (GameObject.Find("Loading") != null)
				{
					// The LoadStart trigger is fired on the Animator cached in Awake. The extra
					// Find only checks that the Loading object still exists.
					this.loadScreen.SetTrigger("LoadStart");
					yield return new WaitForSeconds(1f);
				}
			}
			else
			{
				this.loadOn.SetActive(false);
				this.loadOff.SetActive(true);
				yield return new WaitForSeconds(1f);
			}
			// The loop yields once per frame until loading finishes and logs progress rounded to
			// two decimals. For example, 0.456 → RoundToInt(45.6) = 46 → 0.46.
			AsyncOperation async = Application.LoadLevelAsync(sceneName);
			while (!async.isDone)
			{
				Debug.Log((float)Mathf.RoundToInt(async.progress * 100f) * 0.01f);
				yield return true;
			}
		}
		yield break;
	}

	/// <summary>
	/// The Java helper call is posted even when the guard below stops the menu from opening.
	/// </summary>
	public void Mode_Stage()
	{
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("yuansheng1");
        }));
        Debug.Log("UI_MainMenu Mode_Stage  yuansheng1");
		// Popup code 0 is reported to firstCheck once the story list is visible.
		if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.alreadyPopMenu = true;
			this.menuButton.SetActive(false);
			this.StagePageView();
			this.stagePopMenu.SetActive(true);
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			Common.GameMenuFirstCheck = 0;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Chooses the story page from the saved floor number in bands of ten. For example, episode 1
	/// floor 15 falls in 11–20 and gives page 2, so list index 1 is shown. The last band reaches
	/// one higher (31 or 131), which covers the number a fully cleared episode stores.
	/// </summary>
	private void StagePageView()
	{
		for (int i = 0; i < this.stageEpisode1List.Length; i++)
		{
			this.stageEpisode1List[i].SetActive(false);
		}
		for (int j = 0; j < this.stageEpisode2List.Length; j++)
		{
			this.stageEpisode2List[j].SetActive(false);
		}
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.stageEpisodeLabel.text = Localization.Get("MenuSubStory1");
			if (Common.stageEpisode1FloorNumber >= 1 && Common.stageEpisode1FloorNumber <= 10)
			{
				this.stageEpisode1List[0].SetActive(true);
				this.stagePage = 1;
			}
			if (Common.stageEpisode1FloorNumber >= 11 && Common.stageEpisode1FloorNumber <= 20)
			{
				this.stageEpisode1List[1].SetActive(true);
				this.stagePage = 2;
			}
			if (Common.stageEpisode1FloorNumber >= 21 && Common.stageEpisode1FloorNumber <= 31)
			{
				this.stageEpisode1List[2].SetActive(true);
				this.stagePage = 3;
			}
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.stageEpisodeLabel.text = Localization.Get("MenuSubStory2");
			if (Common.stageEpisode2FloorNumber >= 101 && Common.stageEpisode2FloorNumber <= 110)
			{
				this.stageEpisode2List[0].SetActive(true);
				this.stagePage = 1;
			}
			if (Common.stageEpisode2FloorNumber >= 111 && Common.stageEpisode2FloorNumber <= 120)
			{
				this.stageEpisode2List[1].SetActive(true);
				this.stagePage = 2;
			}
			if (Common.stageEpisode2FloorNumber >= 121 && Common.stageEpisode2FloorNumber <= 131)
			{
				this.stageEpisode2List[2].SetActive(true);
				this.stagePage = 3;
			}
		}
		// The label reads as the localised title followed by "page/total" in the highlight colour,
		// for example "2/3".
		this.stageListPage.text = string.Concat(new object[]
		{
			Localization.Get("MenuStorySub"),
			" [ffc000]",
			this.stagePage,
			"/",
			Common.stageListMax
		});
	}

	/// <summary>
	/// The popup is deactivated before the page objects change and reactivated afterwards.
	/// stagePage must be between 1 and the list length, or the index throws.
	/// </summary>
	private void StagePageCurrentView()
	{
		Debug.Log("UI_MainMenu StagePageCurrentView");
		this.stagePopMenu.SetActive(false);
		for (int i = 0; i < this.stageEpisode1List.Length; i++)
		{
			this.stageEpisode1List[i].SetActive(false);
		}
		for (int j = 0; j < this.stageEpisode2List.Length; j++)
		{
			this.stageEpisode2List[j].SetActive(false);
		}
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			int pageIndex = this.stagePage - 1;
			this.stageEpisode1List[pageIndex].SetActive(true);
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			int pageIndex = this.stagePage - 1;
			this.stageEpisode2List[pageIndex].SetActive(true);
		}
		this.stagePopMenu.SetActive(true);
		this.stageListPage.text = string.Concat(new object[]
		{
			Localization.Get("MenuStorySub"),
			" [ffc000]",
			this.stagePage,
			"/",
			Common.stageListMax
		});
	}

	/// <summary>
	/// Moves forward one page and wraps past the last page back to 1. For example, with
	/// stageListMax 3, page 3 → 4 → 1.
	/// </summary>
	public void StageNext()
	{
		Debug.Log("UI_MainMenu StageNext");
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.stagePage++;
		if (this.stagePage > Common.stageListMax)
		{
			this.stagePage = 1;
			this.StagePageCurrentView();
		}
		else
		{
			this.StagePageCurrentView();
		}
	}

	/// <summary>
	/// Moves back one page and wraps below 1 to stageListMax. For example, page 1 → 0 → 3 when the
	/// maximum is 3.
	/// </summary>
	public void StagePrev()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.stagePage--;
		if (this.stagePage < 1)
		{
			this.stagePage = Common.stageListMax;
			this.StagePageCurrentView();
		}
		else
		{
			this.StagePageCurrentView();
		}
	}

	/// <summary>
	/// Popup code 1 is reported to firstCheck once the challenge list opens.
	/// </summary>
	public void Mode_Challenge()
	{
		Debug.Log("Mode_Challenge yuansheng1");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("yuansheng1");
        }));
        if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.alreadyPopMenu = true;
			this.menuButton.SetActive(false);
			this.ChallengePageView();
			this.challengePopMenu.SetActive(true);
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			Common.GameMenuFirstCheck = 1;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Chooses the challenge page from the saved level number in bands of ten, starting at 1001.
	/// For example, level 1034 falls in 1031–1040 and shows list index 3 as page 4. The last band
	/// reaches 1081.
	/// </summary>
	private void ChallengePageView()
	{
		for (int i = 0; i < this.challengeList.Length; i++)
		{
			this.challengeList[i].SetActive(false);
		}
		if (Common.ChallengeLevelNumber >= 1001 && Common.ChallengeLevelNumber <= 1010)
		{
			this.challengeList[0].SetActive(true);
			this.challengePage = 1;
		}
		if (Common.ChallengeLevelNumber >= 1011 && Common.ChallengeLevelNumber <= 1020)
		{
			this.challengeList[1].SetActive(true);
			this.challengePage = 2;
		}
		if (Common.ChallengeLevelNumber >= 1021 && Common.ChallengeLevelNumber <= 1030)
		{
			this.challengeList[2].SetActive(true);
			this.challengePage = 3;
		}
		if (Common.ChallengeLevelNumber >= 1031 && Common.ChallengeLevelNumber <= 1040)
		{
			this.challengeList[3].SetActive(true);
			this.challengePage = 4;
		}
		if (Common.ChallengeLevelNumber >= 1041 && Common.ChallengeLevelNumber <= 1050)
		{
			this.challengeList[4].SetActive(true);
			this.challengePage = 5;
		}
		if (Common.ChallengeLevelNumber >= 1051 && Common.ChallengeLevelNumber <= 1060)
		{
			this.challengeList[5].SetActive(true);
			this.challengePage = 6;
		}
		if (Common.ChallengeLevelNumber >= 1061 && Common.ChallengeLevelNumber <= 1070)
		{
			this.challengeList[6].SetActive(true);
			this.challengePage = 7;
		}
		if (Common.ChallengeLevelNumber >= 1071 && Common.ChallengeLevelNumber <= 1081)
		{
			this.challengeList[7].SetActive(true);
			this.challengePage = 8;
		}
		this.challengeListPage.text = string.Concat(new object[]
		{
			Localization.Get("MenuChallengeSub"),
			" [ffc000]",
			this.challengePage,
			"/",
			Common.challengeListMax
		});
	}

	/// <summary>
	/// Shows challengeList[challengePage − 1], so challengePage must stay between 1 and the list
	/// length.
	/// </summary>
	private void ChallengePageCurrentView()
	{
		this.challengePopMenu.SetActive(false);
		for (int i = 0; i < this.challengeList.Length; i++)
		{
			this.challengeList[i].SetActive(false);
		}
		int pageIndex = this.challengePage - 1;
		this.challengeList[pageIndex].SetActive(true);
		this.challengePopMenu.SetActive(true);
		this.challengeListPage.text = string.Concat(new object[]
		{
			Localization.Get("MenuChallengeSub"),
			" [ffc000]",
			this.challengePage,
			"/",
			Common.challengeListMax
		});
	}

	/// <summary>
	/// Same wrap rule as StageNext, using Common.challengeListMax.
	/// </summary>
	public void ChallengeNext()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.challengePage++;
		if (this.challengePage > Common.challengeListMax)
		{
			this.challengePage = 1;
			this.ChallengePageCurrentView();
		}
		else
		{
			this.ChallengePageCurrentView();
		}
	}

	/// <summary>
	/// Wraps from page 1 back to Common.challengeListMax.
	/// </summary>
	public void ChallengePrev()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.challengePage--;
		if (this.challengePage < 1)
		{
			this.challengePage = Common.challengeListMax;
			this.ChallengePageCurrentView();
		}
		else
		{
			this.ChallengePageCurrentView();
		}
	}

	/// <summary>
	/// Rebuilds the costume page for the current ID, hides both buy buttons and the alternate close
	/// button, then opens the costume menu with the normal close button showing.
	/// </summary>
	public void ChangeArmorPanel()
	{
		Debug.Log("ChangeArmorPanelChangeArmorPanelChangeArmorPanel");
		this.characterPageView();
		this.characterCurrentPage = this.characterPage;
		this.costumeBuyButton.SetActive(false);
		this.costumeNotBuyButton.SetActive(false);
		this.costumeNoCloseButton.SetActive(false);
		this.costumeCloseButton.SetActive(true);
		this.armorPopMenu.SetActive(true);
	}

	/// <summary>
	/// Ticks the toggle of the character that owns the current ID. When the controller type is 1,
	/// it also moves startsSelected so gamepad navigation begins on that button.
	/// </summary>
	private void CharacterSelectChange()
	{
		if (Common.Option_ControllerType == 1)
		{
			this.character1Button.GetComponent<UIKeyNavigation>().startsSelected = false;
			this.character2Button.GetComponent<UIKeyNavigation>().startsSelected = false;
		}
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.character1Button.GetComponent<UIToggle>().value = true;
			if (Common.Option_ControllerType == 1)
			{
				this.character1Button.GetComponent<UIKeyNavigation>().startsSelected = true;
			}
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.character2Button.GetComponent<UIToggle>().value = true;
			if (Common.Option_ControllerType == 1)
			{
				this.character2Button.GetComponent<UIKeyNavigation>().startsSelected = true;
			}
		}
	}

	/// <summary>
	/// Closes the armour toggle button first, then opens the character choice panel and reports
	/// popup code 2 to firstCheck.
	/// </summary>
	public void Mode_Character()
	{
		if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.ArmorHideButtonClose();
			this.alreadyPopMenu = true;
			this.menuButton.SetActive(false);
			this.CharacterSelectChange();
			this.characterChangePanel.SetActive(true);
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			Common.GameMenuFirstCheck = 2;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Records 1 when an active object named Armor exists and 0 otherwise. Because Find ignores
	/// inactive objects, this captures whether the armour is currently visible.
	/// </summary>
	private void ArmorCostumeCheck()
	{
		if (GameObject.Find("Armor") != null)
		{
			Common.costumeArmorHide = 1;
		}
		else
		{
			Common.costumeArmorHide = 0;
		}
	}

	/// <summary>
	/// Applies the recorded armour state to the Player-tagged object's armour. When hiding it, the
	/// object is cached in armorHide so it can be found again while inactive.
	/// </summary>
	private void ArmorCostumeOnOff()
	{
		Player_Controller playerController = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
		if (Common.costumeArmorHide == 0)
		{
			playerController.armor.SetActive(false);
			this.armorHide = playerController.armor;
		}
		else
		{
			playerController.armor.SetActive(true);
		}
	}

	/// <summary>
	/// Switches to character 1 (ID 1) only when the current ID is 101 or higher, so choosing the
	/// character already in use keeps its costume. The armour is forced visible and the toggle is
	/// set to match. ChangeArmorPanel runs twice with the costume menu deactivated in between, so
	/// the second call opens it again from an inactive state.
	/// </summary>
	public void Character1Select()
	{
		Debug.Log("Character1SelectCharacter1Select");
		this.characterChangePanel.SetActive(false);
		if (Common_CharacterDB.characterID >= 101)
		{
			this.CharacterChangeCheck(1);
		}
		GameObject.FindWithTag("Player").GetComponent<Player_Controller>().armor.SetActive(true);
		this.armorCheckToggle.value = true;
		this.CharacterSelectChange();
		this.ChangeArmorPanel();
		this.armorPopMenu.SetActive(false);
		this.ChangeArmorPanel();
	}

	/// <summary>
	/// Works like Character1Select with ID 101, but only when episode 2 is unlocked. Otherwise it
	/// re-ticks the character 1 button, plays the page sound and shows the CapClearEp1 caption.
	/// </summary>
	public void Character2Select()
	{
		Debug.Log("Character2SelectCharacter2SelectCharacter2Select");
		if (this.episode2Unlock)
		{
			this.characterChangePanel.SetActive(false);
			if (Common_CharacterDB.characterID <= 100)
			{
				this.CharacterChangeCheck(101);
			}
			GameObject.FindWithTag("Player").GetComponent<Player_Controller>().armor.SetActive(true);
			this.armorCheckToggle.value = true;
			this.CharacterSelectChange();
			this.ChangeArmorPanel();
			this.armorPopMenu.SetActive(false);
			this.ChangeArmorPanel();
		}
		else
		{
			if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				this.character1Button.GetComponent<UIToggle>().value = true;
			}
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			this.CaptionShow(Localization.Get("CapClearEp1"));
		}
	}

	/// <summary>
	/// Plays the slide tween forward and then activates the armour toggle button.
	/// </summary>
	public void ArmorHideButtonAppear()
	{
		this.armorHideButton.GetComponent<TweenPosition>().PlayForward();
		this.armorHideButton.SetActive(true);
	}

	/// <summary>
	/// Plays the slide tween backward and deactivates the button 0.3 seconds later.
	/// </summary>
	public void ArmorHideButtonClose()
	{
		this.armorHideButton.GetComponent<TweenPosition>().PlayReverse();
		base.Invoke("ArmorHideButtonEnd", 0.3f);
	}

	private void ArmorHideButtonEnd()
	{
		this.armorHideButton.SetActive(false);
	}

	/// <summary>
	/// The order of these steps matters. The new ID is stored and LoadStat runs, then the ID is
	/// saved and copied to characterIDBackUp for Button_Quit. The armour state is captured before
	/// playerSelect.ManualCharacterSelect and applied again after it. The costume page is reset to
	/// 1.
	/// </summary>
	private void CharacterChangeCheck(int characterID)
	{
		Debug.Log("UI_MainMenuCharacterChangeCheckCharacterChangeCheck");
		Common_CharacterDB.characterID = characterID;
		this.LoadStat();
		ObscuredPrefs.SetInt("CharacterID", Common_CharacterDB.characterID);
		Common_CharacterDB.characterIDBackUp = Common_CharacterDB.characterID;
		this.ArmorCostumeCheck();
		this.playerSelect.ManualCharacterSelect();
		this.ArmorCostumeOnOff();
		this.armorPopMenu.SetActive(false);
		this.characterPage = 1;
		// Unity does not deliver BroadcastMessage to inactive objects. The upgrade menu is
		// therefore switched on around the PriceInfoInit broadcast to Anchor_Right and switched
		// off right after it.
		this.upgradePopMenu.SetActive(true);
		GameObject.Find("Anchor_Right").BroadcastMessage("PriceInfoInit");
		this.upgradePopMenu.SetActive(false);
	}

	/// <summary>
	/// Fades the character panel out over 0.3 seconds, opens the costume menu and deactivates the
	/// panel when the fade ends.
	/// </summary>
	private void CharacterChangePanelOff()
	{
		Debug.Log("CharacterChangePanelOffCharacterChangePanelOff");
		this.characterChangePanel.GetComponent<TweenAlpha>().duration = 0.3f;
		this.characterChangePanel.GetComponent<TweenAlpha>().PlayReverse();
		this.ChangeArmorPanel();
		this.cameraArea.SetActive(true);
		base.Invoke("CharacterChangePanelClose", 0.3f);
	}

	/// <summary>
	/// Fades the panel out like CharacterChangePanelOff, but opens no costume menu and clears
	/// alreadyPopMenu so the Mode_ handlers work again.
	/// </summary>
	public void CharacterChangePanelButtonOff()
	{
		Debug.Log("CharacterChangePanelButtonOff");
		this.characterChangePanel.GetComponent<TweenAlpha>().duration = 0.3f;
		this.characterChangePanel.GetComponent<TweenAlpha>().PlayReverse();
		this.cameraArea.SetActive(true);
		this.alreadyPopMenu = false;
		base.Invoke("CharacterChangePanelClose", 0.3f);
	}

	/// <summary>
	/// Deactivates the panel and sets its alpha tween forward again, ready for the next time it
	/// opens.
	/// </summary>
	private void CharacterChangePanelClose()
	{
		Debug.Log("CharacterChangePanelCloseCharacterChangePanelClose");
		this.characterChangePanel.SetActive(false);
		this.characterChangePanel.GetComponent<TweenAlpha>().duration = 0.3f;
		this.characterChangePanel.GetComponent<TweenAlpha>().PlayForward();
	}

	/// <summary>
	/// Derives the costume list and page from the current ID: IDs 1–5 and 101–105 give page 1, and
	/// IDs 6–10 and 106–110 give page 2. For example, ID 107 sets characterTypeNumber 2 and page 2
	/// and shows characterArmor2List[1].
	/// </summary>
	private void characterPageView()
	{
		for (int i = 0; i < this.characterArmor1List.Length; i++)
		{
			this.characterArmor1List[i].SetActive(false);
		}
		for (int j = 0; j < this.characterArmor2List.Length; j++)
		{
			this.characterArmor2List[j].SetActive(false);
		}
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 5)
		{
			this.characterArmor1List[0].SetActive(true);
			this.characterTypeNumber = 1;
			this.characterPage = 1;
		}
		if (Common_CharacterDB.characterID >= 6 && Common_CharacterDB.characterID <= 10)
		{
			this.characterArmor1List[1].SetActive(true);
			this.characterTypeNumber = 1;
			this.characterPage = 2;
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 105)
		{
			this.characterArmor2List[0].SetActive(true);
			this.characterTypeNumber = 2;
			this.characterPage = 1;
		}
		if (Common_CharacterDB.characterID >= 106 && Common_CharacterDB.characterID <= 110)
		{
			this.characterArmor2List[1].SetActive(true);
			this.characterTypeNumber = 2;
			this.characterPage = 2;
		}
		this.armorListPage.text = string.Concat(new object[]
		{
			Localization.Get("MenuCharacterSub"),
			" [ffc000]",
			this.characterPage,
			"/",
			Common.armorListMax
		});
	}

	/// <summary>
	/// Shows page characterPage of the list chosen by characterTypeNumber. The page must be between
	/// 1 and that list's length.
	/// </summary>
	private void characterPageCurrentView()
	{
		this.armorPopMenu.SetActive(false);
		for (int i = 0; i < this.characterArmor1List.Length; i++)
		{
			this.characterArmor1List[i].SetActive(false);
		}
		for (int j = 0; j < this.characterArmor2List.Length; j++)
		{
			this.characterArmor2List[j].SetActive(false);
		}
		int pageIndex = this.characterPage - 1;
		if (this.characterTypeNumber == 1)
		{
			this.characterArmor1List[pageIndex].SetActive(true);
		}
		if (this.characterTypeNumber == 2)
		{
			this.characterArmor2List[pageIndex].SetActive(true);
		}
		this.armorPopMenu.SetActive(true);
		this.armorListPage.text = string.Concat(new object[]
		{
			Localization.Get("MenuCharacterSub"),
			" [ffc000]",
			this.characterPage,
			"/",
			Common.armorListMax
		});
	}

	/// <summary>
	/// Same wrap rule as StageNext, using Common.armorListMax.
	/// </summary>
	public void characterNext()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.characterPage++;
		if (this.characterPage > Common.armorListMax)
		{
			this.characterPage = 1;
			this.characterPageCurrentView();
		}
		else
		{
			this.characterPageCurrentView();
		}
	}

	/// <summary>
	/// Wraps from page 1 back to Common.armorListMax.
	/// </summary>
	public void characterPrev()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.characterPage--;
		if (this.characterPage < 1)
		{
			this.characterPage = Common.armorListMax;
			this.characterPageCurrentView();
		}
		else
		{
			this.characterPageCurrentView();
		}
	}

	/// <summary>
	/// Undoes a character change. It cancels the selection on playerSelect, restores the ID saved
	/// in characterIDBackUp both in memory and in ObscuredPrefs, and rebuilds the stat panel for
	/// that ID.
	/// </summary>
	public void Button_Quit()
	{
		Debug.Log("UI_MainMenu  Button_Quit");
		this.playerSelect.CancelCharacterSelect();
		ObscuredPrefs.SetInt("CharacterID", Common_CharacterDB.characterIDBackUp);
		Common_CharacterDB.characterID = Common_CharacterDB.characterIDBackUp;
		this.LoadStat();
	}

	/// <summary>
	/// Shows only the current character's upgrade slots. It then repositions the skill grid so the
	/// hidden slots leave no gaps, and reports popup code 3 to firstCheck.
	/// </summary>
	public void Mode_Upgrade()
	{
		if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				for (int i = 0; i < this.player2_UpgradeSlot.Length; i++)
				{
					this.player2_UpgradeSlot[i].SetActive(false);
				}
				for (int j = 0; j < this.player1_UpgradeSlot.Length; j++)
				{
					this.player1_UpgradeSlot[j].SetActive(true);
				}
			}
			if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				for (int k = 0; k < this.player1_UpgradeSlot.Length; k++)
				{
					this.player1_UpgradeSlot[k].SetActive(false);
				}
				for (int l = 0; l < this.player2_UpgradeSlot.Length; l++)
				{
					this.player2_UpgradeSlot[l].SetActive(true);
				}
			}
			this.menuButton.SetActive(false);
			this.upgradeSkillGrid.Reposition();
			this.upgradeSkillGrid.repositionNow = true;
			this.upgradePopMenu.SetActive(true);
			this.alreadyPopMenu = true;
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			Common.GameMenuFirstCheck = 3;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Opens the shop popup and reports popup code 4 to firstCheck.
	/// </summary>
	public void Mode_Shop()
	{
		Debug.Log("UI_MainMenu Mode_Shop yuansheng1");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("yuansheng1");
        }));
        if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.menuButton.SetActive(false);
			this.shopPopMenu.SetActive(true);
			this.alreadyPopMenu = true;
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			Common.GameMenuFirstCheck = 4;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Always opens on fan-art page 1 and reports popup code 6 to firstCheck.
	/// </summary>
	public void Mode_FanArt()
	{
		Debug.Log("Mode_FanArt  yuansheng1");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("yuansheng1");
        }));
        if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.alreadyPopMenu = true;
			this.menuButton.SetActive(false);
			this.fanartPage = 1;
			this.FanartPageCurrentView();
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			Common.GameMenuFirstCheck = 6;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Shows fanartList[fanartPage − 1]. The label carries only the localised title, with no page
	/// count.
	/// </summary>
	private void FanartPageCurrentView()
	{
		Debug.Log("UI_MainMenu FanartPageCurrentView");
		this.fanartPopMenu.SetActive(false);
		int pageIndex;
		for (int i = 0; i < this.fanartList.Length; i++)
		{
			this.fanartList[i].SetActive(false);
		}
		pageIndex = this.fanartPage - 1;
		this.fanartList[pageIndex].SetActive(true);
		this.fanartPopMenu.SetActive(true);
		this.fanartListPage.text = Localization.Get("MenuFanartSub") + string.Empty;
	}

	/// <summary>
	/// Wraps from page 2 back to 1.
	/// </summary>
	public void FanartNext()
	{
		Debug.Log("UI_MainMenu FanartNext");
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.fanartPage++;
		if (this.fanartPage > 2)
		{
			this.fanartPage = 1;
			this.FanartPageCurrentView();
		}
		else
		{
			this.FanartPageCurrentView();
		}
	}

	/// <summary>
	/// Wraps from page 1 back to page 2.
	/// </summary>
	public void FanartPrev()
	{
		Debug.Log("UI_MainMenu FanartPrev");
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.fanartPage--;
		if (this.fanartPage < 1)
		{
			this.fanartPage = 2;
			this.FanartPageCurrentView();
		}
		else
		{
			this.FanartPageCurrentView();
		}
	}

	/// <summary>
	/// Opens the secret document popup and reports popup code 5 to firstCheck.
	/// </summary>
	public void Mode_secretDocument()
	{
		Debug.Log("Mode_secretDocument  yuansheng1");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("yuansheng1");
        }));
        if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.alreadyPopMenu = true;
			this.menuButton.SetActive(false);
			this.secretDocumentPopMenu.SetActive(true);
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			Common.GameMenuFirstCheck = 5;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Sets Common.dontControlPad, hides the camera area and the menu buttons, and shows the
	/// episode 1 clear panel. clearEpisode1PopUpClose undoes each of these.
	/// </summary>
	public void clearEpisode1PopUp()
	{
		Common.dontControlPad = true;
		this.cameraArea.SetActive(false);
		this.menuButton.SetActive(false);
		this.clearEpisode1Panel.SetActive(true);
	}

	/// <summary>
	/// Saves the popup flag so Awake never raises this panel again, then deactivates it after 0.4
	/// seconds, once the reverse fade has had time to play.
	/// </summary>
	public void clearEpisode1PopUpClose()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		Common.dontControlPad = false;
		this.cameraArea.SetActive(true);
		this.clearEpisode1Panel.GetComponent<TweenAlpha>().PlayReverse();
		ObscuredPrefs.SetInt("ClearEpisode1PopUp", 1);
		Common.episode1Clear = ObscuredPrefs.GetInt("ClearEpisode1PopUp");
		base.Invoke("clearEpisode1PopUpEnd", 0.4f);
	}

	public void clearEpisode1PopUpEnd()
	{
		this.clearEpisode1Panel.SetActive(false);
		this.menuButton.SetActive(true);
	}

	/// <summary>
	/// Same pattern as clearEpisode1PopUp, for the episode 2 clear panel.
	/// </summary>
	public void clearEpisode2PopUp()
	{
		Common.dontControlPad = true;
		this.cameraArea.SetActive(false);
		this.menuButton.SetActive(false);
		this.clearEpisode2Panel.SetActive(true);
	}

	/// <summary>
	/// Saves the ClearEpisode2PopUp flag as 1 and finishes the fade-out 0.4 seconds later.
	/// </summary>
	public void clearEpisode2PopUpClose()
	{
		Common.dontControlPad = false;
		this.cameraArea.SetActive(true);
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.clearEpisode2Panel.GetComponent<TweenAlpha>().PlayReverse();
		ObscuredPrefs.SetInt("ClearEpisode2PopUp", 1);
		Common.episode2Clear = ObscuredPrefs.GetInt("ClearEpisode2PopUp");
		base.Invoke("clearEpisode2PopUpEnd", 0.4f);
	}

	public void clearEpisode2PopUpEnd()
	{
		this.clearEpisode2Panel.SetActive(false);
		this.menuButton.SetActive(true);
	}

	/// <summary>
	/// Same pattern as the episode popups, for the challenge clear panel.
	/// </summary>
	public void clearChallengePopUp()
	{
		Common.dontControlPad = true;
		this.cameraArea.SetActive(false);
		this.menuButton.SetActive(false);
		this.clearChallengePanel.SetActive(true);
	}

	/// <summary>
	/// Saves the ClearChallengePopUp flag as 1 and finishes the fade-out 0.4 seconds later.
	/// </summary>
	public void clearChallengePopUpClose()
	{
		Common.dontControlPad = false;
		this.cameraArea.SetActive(true);
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.clearChallengePanel.GetComponent<TweenAlpha>().PlayReverse();
		ObscuredPrefs.SetInt("ClearChallengePopUp", 1);
		Common.episodeChallenge = ObscuredPrefs.GetInt("ClearChallengePopUp");
		base.Invoke("clearChallengePopUpEnd", 0.4f);
	}

	public void clearChallengePopUpEnd()
	{
		this.clearChallengePanel.SetActive(false);
		this.menuButton.SetActive(true);
	}

	/// <summary>
	/// Opens the credits popup with the camera area and pad control disabled. staffView rises from
	/// 0 to 1 on the first visit only and is saved, so it never goes above 1 here. Popup code 8 is
	/// reported to firstCheck.
	/// </summary>
	public void Mode_Staff()
	{
		Debug.Log("UI_MainMenu Mode_Staff  yuansheng1");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("yuansheng1");
        }));
        if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.menuButton.SetActive(false);
			this.cameraArea.SetActive(false);
			Common.dontControlPad = true;
			this.staffPopMenu.SetActive(true);
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			if (Common.staffView < 1)
			{
				Common.staffView++;
				ObscuredPrefs.SetInt("staffView", Common.staffView);
			}
			Common.GameMenuFirstCheck = 8;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Restores pad control and the camera area, then fades the popup out and finishes 0.4 seconds
	/// later in StaffPopUpEnd.
	/// </summary>
	public void StaffPopUpClose()
	{
		MasterAudio.PlaySoundAndForget("UI_Cancel", 1f, null, 0f, null);
		Common.dontControlPad = false;
		this.cameraArea.SetActive(true);
		this.staffPopMenu.GetComponent<TweenAlpha>().PlayReverse();
		base.Invoke("StaffPopUpEnd", 0.4f);
	}

	/// <summary>
	/// Sets the alpha tween forward again before deactivating the popup, so the next opening fades
	/// in, and shows the menu buttons again.
	/// </summary>
	public void StaffPopUpEnd()
	{
		MasterAudio.PlaySoundAndForget("UI_Cancel", 1f, null, 0f, null);
		this.staffPopMenu.GetComponent<TweenAlpha>().PlayForward();
		this.staffPopMenu.SetActive(false);
		this.menuButton.SetActive(true);
	}

	/// <summary>
	/// Always opens on mission page 1 and reports popup code 7 to firstCheck.
	/// </summary>
	public void Mode_Mission()
	{
		Debug.Log("Mode_Mission");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("yuansheng1");
        }));
        Debug.Log("UI_MainMenu Mode_Mission  yuansheng1");
		if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			this.alreadyPopMenu = true;
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
			}
			this.menuButton.SetActive(false);
			this.missionPage = 1;
			this.MissionPageCurrentView();
			Common.GameMenuFirstCheck = 7;
			this.firstCheck.FirstMenuCheck();
		}
	}

	/// <summary>
	/// Shows missionList[missionPage − 1]. The "/4" in the label is fixed and matches the wrap
	/// limit in MissionNext and MissionPrev.
	/// </summary>
	private void MissionPageCurrentView()
	{
		Debug.Log("UI_MainMenu MissionPageCurrentView");
		this.missionPopMenu.SetActive(false);
		int pageIndex;
		for (int i = 0; i < this.missionList.Length; i++)
		{
			this.missionList[i].SetActive(false);
		}
		pageIndex = this.missionPage - 1;
		this.missionList[pageIndex].SetActive(true);
		this.missionPopMenu.SetActive(true);
		this.missionListPage.text = string.Concat(new object[]
		{
			Localization.Get("MenuPrizeSub"),
			" [ffc000]",
			this.missionPage,
			"/4"
		});
	}

	/// <summary>
	/// Wraps from page 4 back to 1.
	/// </summary>
	public void MissionNext()
	{
		Debug.Log("UI_MainMenu MissionNext");
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.missionPage++;
		if (this.missionPage > 4)
		{
			this.missionPage = 1;
			this.MissionPageCurrentView();
		}
		else
		{
			this.MissionPageCurrentView();
		}
	}

	/// <summary>
	/// Wraps from page 1 back to page 4.
	/// </summary>
	public void MissionPrev()
	{
		Debug.Log("UI_MainMenu MissionPrev");
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Page", this.menuSoundPosition, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Page", 1f, null, 0f, null);
		}
		this.missionPage--;
		if (this.missionPage < 1)
		{
			this.missionPage = 4;
			this.MissionPageCurrentView();
		}
		else
		{
			this.MissionPageCurrentView();
		}
	}

	/// <summary>
	/// Starts GameQuit by name, only under the same guard as the other Mode_ handlers.
	/// </summary>
	public void Mode_GameQuit()
	{
		Debug.Log("UI_MainMenu Mode_GameQuit");
		if (!this.alreadyPopMenu && this.buttonOnCheck)
		{
			base.StartCoroutine("GameQuit");
		}
	}

	/// <summary>
	/// Posts a different static call on the Java helper class to the UI thread, then waits 1 second
	/// at most once. buttonTwice stops later runs from waiting again, and the Java call is posted
	/// on every run.
	/// </summary>
	private IEnumerator GameQuit()
	{
		Debug.Log(" UI_MainMenu GameQuit() com.mfy.fszz.cn  tuichu");
        AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass j = new AndroidJavaClass("com.xss.xjlmzj.vivo.MyUtils");
            j.CallStatic("tuichu");
        }));
        if (!this.buttonTwice)
		{
			this.buttonTwice = true;
			if (Common.Option_VR == 0)
			{
				if (GameObject.Find("Loading") != null)
				{
					yield return new WaitForSeconds(1f);
				}
			}
			else
			{
				this.loadOn.SetActive(false);
				this.loadOff.SetActive(true);
				yield return new WaitForSeconds(1f);
			}
		}
		yield break;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Plays the select sound only when buttonOnCheck is true, firstCheck is assigned, and the menu
	/// panel has fully faded in (alpha of 1 or more).
	/// </summary>
	public void MenuSelectSound()
	{
		Debug.Log("UI_MainMenu MenuSelectSound");
		if (this.buttonOnCheck && this.firstCheck && this.menuButton.GetComponent<UIPanel>().alpha >= 1f)
		{
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("UI_Select", this.menuSoundPosition, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("UI_Select", 1f, null, 0f, null);
			}
		}
	}
}
