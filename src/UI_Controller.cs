/*
 * Runs the battle-scene HUD and the end-of-battle result screen. Start reads static Common and
 * Common_CharacterDB state plus saved ObscuredPrefs values to pick the character's portrait and
 * skill icons, the clear bonus and the stage label. It then plays the intro camera and either
 * starts play after a delay or waits for a conversation to call ConversationEndGameStart. During
 * play, other code calls the public update methods to refresh gauges, captions, balloons and kill
 * panels; most of these hide themselves later through name-based Invoke and first cancel any
 * pending hide, so a new message restarts its timer. GameWin, GameOver and TimeOut schedule
 * GameEndResult, which hides the HUD, scores the run, saves progress and grades, and picks the
 * result buttons; those buttons save and load the next scene through NextScene or NextScene2.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;


public class UI_Controller : MonoBehaviour {

	public GameObject joystick;
	public GameObject buttons;

	public UILabel playerName;
	
	public GameObject player1_Portrait;
	public GameObject player2_Portrait;
	
	public UISlider playerHpGauge;
	public UILabel playerHpInfo;
	public GameObject enemyHpUI;
	public UILabel enemyName;
	public UISlider enemyHpGauge;
	public UILabel enemyHpInfo;
	public GameObject bossAppear;
	public GameObject bossHpUI;
	public UILabel bossName;
	public UISlider bossHpGauge;
	public UILabel bossHpInfo;
	public GameObject bossHpUIKill;
	public GameObject enemyHpUIKill;
	public GameObject evadeSuccess;

	public UILabel playerSpGetPoint;
	public UISlider playerSpGauge;
	public UILabel playerSpInfo;

	public UISlider playerArmorGauge;
	public UILabel playerArmorInfo;

	public GameObject battleStart;
	public GameObject battleReady;
	public GameObject mainCamera;
	public GameObject miniMapCamera;
	public GameObject battleEnd;
	public GameObject battleTimeOut;
	public GameObject enemyWaveStrengthWarning;
	public UIPanel UIRoot;
	public GameModeSelect GM;
	
	public GameObject caption;
	public UILabel captionBig;
	public UILabel captionSmall;
	public GameObject actionCaption;
	public UILabel actionCaptionText;
	public GameObject actionLiftButton;
	public GameObject actionHostageButton;
	public GameObject actionUseKey;

	
	public GameObject armorRegeneratePanel;
	public UILabel armorRegenerateText;
	public UILabel armorRegeneratePercent;
	public GameObject armorRegenrateButton;

	public GameObject killComboPanel;
	public UILabel killComboText;

	public UILabel getCoin;
	public UILabel getSpecialCoin;
	public UILabel getKey;

	public GameObject ballonText;
	public UILabel talkLabel;

	private GameObject skillCamera;
	public Player_Controller player;
	private Animator loadScreen;
	private Animation skillCameraAnim;
	private Animation EventCameraAnim;

	public GameObject OverDriveStatIcon;
	public GameObject powerUpIcon;
	public GameObject speedUpIcon;

	
	public GameObject operatorPanel;
	public Animator operator_Anim;
	public GameObject operator_Ballon;
	public UILabel operator_Text;

	public GameObject bossKill;

	public GameObject zoneClear;
	public GameObject massiveKill;
 	
	public GameObject gameResultMoodLight;
	
	public UILabel stageNumber;

	public GameObject gameResultUI;
	public GameObject gameResult_ClearUI;
	public GameObject gameResult_DefeatUI;
	public GameObject gameResult_GradePrize;
	public GameObject gameResult_GradeKey;
	public GameObject gameResult_GradeStar1;
	public GameObject gameResult_GradeStar2;
	public GameObject gameResult_GradeStar3;
	public UILabel gameResult_MassiveKill;
	public UILabel gameResult_ContinuousKill;
	public UILabel gameResult_EvadeSuccess;
	public UILabel gameResult_GetCoin;
	public UILabel gameResult_GetSpecialCoin;

	public GameObject anchorTop;
	public GameObject anchorTopLeft;
	public GameObject anchorBottomRight;
	public GameObject anchorTopRight;
	public GameObject skillButtons;

	public GameObject gameResult_NextStageButton;
	public GameObject gameResult_NextStageBigButton;
	public GameObject gameResult_ReStartStageButton;
	public GameObject gameResult_EndingButton;
	public GameObject gameResult_MainMenuButton;
	public GameObject gameResult_MainMenuBigButton;

	public GameObject Player1_Skill_GiantSpanner;
	public GameObject Player1_Skill_Mine;
	public GameObject Player2_Skill_CallRemoteBot;
	public GameObject Player2_Skill_RemoteBotBomb;

	/// <summary>
	/// Clear bonuses, set in Start from the game mode and added to the run's totals by
	/// CalculatingGetReward on a win; modes outside Start's ranges leave them at the int default of
	/// zero.
	/// </summary>
	private int clearBonusCoin;
	private int clearBonusSpecialCoin;

	public Conversation conversation;

	public GameObject loadOn;
	public GameObject loadOff;

	/// <summary>
	/// Seconds of play, counted in Update only while Common.GameProgress and
	/// Common.GameProgressPlayer are both true; a win in 100 seconds or less is graded three stars.
	/// </summary>
	public float gameClearTime;

	/// <summary>
	/// Vignette effect on the main camera, found in Start; HpLowVinnetingAni reads its darkness
	/// while HP is low.
	/// </summary>
	private CC_ContrastVignette hpLowVinneting;
	public GameObject vinnetingBG;
	public GameObject vinnetingDamage;

	/// <summary>
	/// Shared by the boss-appear, massive-kill, zone-clear and boss-kill banners; while it is true,
	/// CaptionView ignores ordinary captions.
	/// </summary>
	public bool importantMessageShow;

	private TweenPosition armorRegeneratePosition;

	/// <summary>
	/// Set by BallonTextShowWarning so later balloon texts are ignored until BallonTextClose clears
	/// it.
	/// </summary>
	private bool ballonTextWarningCheck;

	/// <summary>
	/// Latches so the low-HP warning and the recovery each run once per crossing of the 30% line
	/// rather than on every HP update; both start false.
	/// </summary>
	private bool hpWarning;
	private bool hpOk;

	/// <summary>
	/// While true, Update calls HpLowVinnetingAni every frame; PlayerHpUpdate turns it on below 30%
	/// HP and off above it.
	/// </summary>
	private bool startHpLowEffect;
	/// <summary>
	/// Tracks whether the vignette darkness has reached 60 and not yet dropped back to zero.
	/// </summary>
	private bool vinnetingMaxCheck;

	/// <summary>
	/// True from GameWin until GameEndUI or GameTimeOutUI clears it.
	/// </summary>
	public bool winZoominCheck;

	/// <summary>
	/// Either "GameWin" or "GameOver"; GameEndResult compares it by string to choose the result
	/// branch.
	/// </summary>
	private string gameWinorOver;
	
	/// <summary>
	/// Star grade of the run, 0 to 3, built in GameEndResult.
	/// </summary>
	private int resultScore;
	/// <summary>
	/// Set at the end of GameResultGradeStar; the navigation buttons do nothing until it is true.
	/// </summary>
	private bool resultPanelAniCompleate;

	/// <summary>
	/// The stage's saved grade from before this run, read in GameResultGradeStar before any save;
	/// GetPrize awards a key only when it was not already 3.
	/// </summary>
	private int clearGradeCheck;
	/// <summary>
	/// This run's star count, read by EndConversationGameResultUI to give the prize after an end
	/// conversation.
	/// </summary>
	private int starCheck;

	/// <summary>
	/// Stops GotoNextStage from raising the game mode twice on repeated presses.
	/// </summary>
	private bool checkTwice;

	/// <summary>
	/// Sets up the HUD for the current character and mode, finds the player and skill camera, then
	/// starts the intro; it must run before the update methods, which use the player, cameras and
	/// bonuses it fills in.
	/// </summary>
	void Start () {
		Debug.Log("UI_Controller Start");

		// Per-scene guards and timers start clear, since Common values outlive the scene.
		checkTwice = false; 
		gameClearTime = 0;
		hpLowVinneting = mainCamera.GetComponent<CC_ContrastVignette> ();
	
		player1_Portrait.SetActive (false);
		player2_Portrait.SetActive (false);
		
		// 액션 버튼
		actionCaption.SetActive (false);
		actionUseKey.SetActive (false);
		actionLiftButton.SetActive (false);
		actionHostageButton.SetActive (false);

		// Cleared here so NextScene and NextScene2 can run once in this scene after the previous
		// scene's load set it.
		Common.buttonTwice = false;
		Common.GamePause = false;
		
		// 캐릭터 별 프로필 이미지 선택
		if (Common_CharacterDB.characterID >=1 &&  Common_CharacterDB.characterID <=100) {
			player1_Portrait.SetActive (true);
		}	
		if (Common_CharacterDB.characterID >=101 &&  Common_CharacterDB.characterID <=200) {
			player2_Portrait.SetActive (true);
		}	
		
		// 캐릭터 별 스킬 아이콘
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
			Player1_Skill_GiantSpanner.SetActive (true);
			Player1_Skill_Mine.SetActive (true);
			Player2_Skill_CallRemoteBot.SetActive (false);
			Player2_Skill_RemoteBotBomb.SetActive (false);
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
			Player2_Skill_CallRemoteBot.SetActive (true);
			Player2_Skill_RemoteBotBomb.SetActive (true);
			Player1_Skill_GiantSpanner.SetActive (false);
			Player1_Skill_Mine.SetActive (false);
		}
		
		// 유니티 joystick update가 늦게되서, 한번 껏다키기
		joystick.SetActive (false);
		joystick.SetActive (true);

		// 초기 현재 구조되어 있는인원 세팅
		Common.rescueNumber = ObscuredPrefs.GetInt("RescueNumber");
		// 키 정보
		Common.ownKey = ObscuredPrefs.GetInt("Key");
		
		// 코인 정보
		
		Common.currentGetCoin = 0;
		Common.currentGetSpecialCoin = 0;
		
		killComboPanel.SetActive (false);
		
		getCoin.text = "0";
		getSpecialCoin.text = "0";
		getKey.text = Common.ownKey+"";
		
		
		// Mode 0 multiplies by zero, so the bonus is just the base bonus and the stage label is
		// blank.
		if (Common.gameMode == 0) {
			clearBonusCoin = Common.clearCoinBonus + Common.gameMode * 50;
			clearBonusSpecialCoin = Common.clearSpecailCoinBonus + Common.gameMode * 2;
			stageNumber.text = " ";
		}	
		
		// Story 1 stages: mode 3 gives base plus 75 coins and base plus 6 special coins, labelled
		// with the localized story name and ".3".
		if (Common.gameMode >= 1 && Common.gameMode <= 100) {
			clearBonusCoin = Common.clearCoinBonus + Common.gameMode * 25;
			clearBonusSpecialCoin = Common.clearSpecailCoinBonus + Common.gameMode * 2;
			stageNumber.text = Localization.Get("MenuSubStory1") +"."+ Common.gameMode;
		}	
		// Story 2 stages are numbered from 101: mode 105 gives number 5, base plus 200 coins, base
		// plus 20 special coins and label ".5".
		if (Common.gameMode >= 101 && Common.gameMode <= 200) {
			int number = Common.gameMode - 100;
			clearBonusCoin = Common.clearCoinBonus + number * 40;
			clearBonusSpecialCoin = Common.clearSpecailCoinBonus + number * 4;
			stageNumber.text =  Localization.Get("MenuSubStory2") +"."+ number;
		}	
		// Challenge stages are numbered from 1001: mode 1004 gives number 4, base plus 240 coins
		// and base plus 32 special coins.
		if (Common.gameMode >= 1001 && Common.gameMode <= 2000) {
			int number = Common.gameMode - 1000;
			clearBonusCoin = Common.clearCoinBonus + number * 60;
			clearBonusSpecialCoin = Common.clearSpecailCoinBonus + number * 8;
			stageNumber.text = Localization.Get("MenuChallenge") +"."+ number;
		}
		
		// These very high modes only blank the label and set no bonus here.
		if (Common.gameMode >= 1234566) {
			stageNumber.text = "  ";
		}
		
		
		// Needs an object tagged Player carrying Player_Controller; every later player call goes
		// through this reference.
		player = GameObject.FindWithTag("Player").GetComponent<Player_Controller> ();
		// In non-VR mode the skill camera starts active and the main camera off, so the intro
		// camera animation is what the player sees first.
		if (GameObject.Find ("SkillCamera") != null) {
			skillCamera = GameObject.Find ("SkillCamera");
			skillCameraAnim = skillCamera.GetComponent<Animation> ();

			if (Common.Option_VR == 0) {
				skillCamera.SetActive (true);
				mainCamera.SetActive (false);
			} else {
				skillCamera.SetActive (false);
				mainCamera.SetActive (true);
            }
			
		}

		Debug.Log (player.name);
		// 플레이어 이름
		playerName.text = player.playerName;
		
		//플레이어 체력
		playerHpGauge.value = player.playerHp / player.playerHp;
		playerHpInfo.text = player.playerHp + "/" + player.playerHp;
		
		//플레이어 마력
		playerSpGauge.value = player.playerSp / player.playerSp;
		playerSpInfo.text = player.playerSp + "/" + player.playerSp;
		
		//플레이어 방어구
		playerArmorGauge.value = player.playerArmor / player.playerArmor;
		playerArmorInfo.text = player.playerArmor + "/" + player.playerArmor;
		
		enemyHpUI.SetActive (false);
		bossHpUI.SetActive (false);
		enemyHpUIKill.SetActive (false);
		bossHpUIKill.SetActive (false);
		
		playerSpGetPoint.text = "+" + Common_CharacterDB.playerEvadeSuccessGetSpPoint;

		caption.SetActive (false);

		// Without a start conversation, play begins after 4 seconds and StartCameraAnimation
		// enables the player at 3.3 seconds; with one, only the camera plays and
		// ConversationEndGameStart begins play later.
		if (!Common.startConversation) {
			Invoke("GameProgressBegin", 4.0f);
			StartCoroutine("StartCameraAnimation");
		}else{
			StartCoroutine("StartCameraAnimationConversation");
		}
		
		// loadScreen is only set when a Loading object exists, and NextScene and NextScene2 check
		// the same object before using it.
		if (Common.Option_VR == 0) {
			if (GameObject.Find ("Loading") != null) {
				loadScreen = GameObject.Find ("Loading").GetComponent<Animator> ();
				StartCoroutine ("LoadScreenDisappear");
			}
		} else {
			loadOff.SetActive (false);
			loadOn.SetActive (true);
		}
		
		if (GameObject.Find ("MasterAudio") != null) {
			DarkTonic.MasterAudio.MasterAudio.StartPlaylist ("Combat");
        }
	}
	
	/// <summary>
	/// Invoked 4 seconds after Start. It sets GameProgress, which CaptionView and
	/// OperatorBallonShow require, before StartBallon's first message 1.3 seconds later.
	/// </summary>
	void GameProgressBegin(){
		Common.GameProgress = true;
		battleStart.SetActive(true);
		StartCoroutine("StartBallon");
	}
	
	/// <summary>
	/// With 3D sound on, the click plays at the player's position; otherwise it plays as plain 2D
	/// sound.
	/// </summary>
	public void MenuSelectSound(){
		Debug.Log("UI_Controller MenuSelectSound");
		if (Common.Option_3DSound == 1) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Select");
		}
	}

	/// <summary>
	/// Quality level 2 turns the lookup filter and RGB split on for both cameras; any other level
	/// turns them off. It uses skillCamera, which Start only sets when a SkillCamera object exists.
	/// </summary>
	public void OptionHigh(){
		if (Common.Option_Quality == 2) {
			mainCamera.GetComponent<CC_LookupFilter> ().enabled = true;
			mainCamera.GetComponent<CC_RGBSplit> ().enabled = true;
			skillCamera.GetComponent<CC_LookupFilter> ().enabled = true;
			skillCamera.GetComponent<CC_RGBSplit> ().enabled = true;
		} else {
			mainCamera.GetComponent<CC_LookupFilter> ().enabled = false;
			mainCamera.GetComponent<CC_RGBSplit> ().enabled = false;
			skillCamera.GetComponent<CC_LookupFilter> ().enabled = false;
			skillCamera.GetComponent<CC_RGBSplit> ().enabled = false;
		}
	}

	public void ConversationEndGameStart(){
		StartCoroutine("ConversationStart");
	}

	/// <summary>
	/// The player is enabled at once, the start banner shows at 0.5 seconds and GameProgress is set
	/// at 1.2 seconds; StartBallon's first message comes at 1.8 seconds, after GameProgress is on,
	/// so it is not dropped.
	/// </summary>
	IEnumerator ConversationStart(){
		Common.GameProgressPlayer = true;
		yield return new WaitForSeconds(0.5f);
		battleStart.SetActive(true);
		StartCoroutine("StartBallon");
		
		yield return new WaitForSeconds(0.7f);
		Common.GameProgress = true;	
	}
	
	/// <summary>
	/// Random.Range with int bounds excludes the top, so rand is 0 or 1 and one of the two intro
	/// animations always plays in non-VR mode. The ready banner shows at 0.3 seconds, and at 3.3
	/// seconds the main camera takes over and the player is enabled.
	/// </summary>
	IEnumerator StartCameraAnimation(){

		if (Common.Option_VR == 0) {
			int rand = Random.Range (0, 2);
			if (rand == 0) {
				skillCameraAnim.Play ("StartCamera_Animation1");
			} else if (rand == 1) {
				skillCameraAnim.Play ("StartCamera_Animation2");
			}
		}	
		yield return new WaitForSeconds(0.3f);
		battleReady.SetActive(true);
		
		yield return new WaitForSeconds(3.0f);
		mainCamera.SetActive (true);
		skillCamera.SetActive (false);
		Common.GameProgressPlayer = true;
	}

	/// <summary>
	/// Same intro camera without the ready banner and without enabling the player;
	/// ConversationStart does that after the conversation.
	/// </summary>
	IEnumerator StartCameraAnimationConversation(){
		
		if (Common.Option_VR == 0) {
			int rand = Random.Range (0, 2);
			if (rand == 0) {
				skillCameraAnim.Play ("StartCamera_Animation1");
			} else if (rand == 1) {
				skillCameraAnim.Play ("StartCamera_Animation2");
			}
		}	
		yield return new WaitForSeconds(0.3f);
		
		yield return new WaitForSeconds(3.0f);
		mainCamera.SetActive (true);
		skillCamera.SetActive (false);
	}
	
	
	IEnumerator StartBallon () {

		Debug.Log("UI_Controller StartBallon");
		yield return new WaitForSeconds(1.3f);

		int rand =  Random.Range (0, 100);
		if(GameObject.Find("StageLightSet") != null){
			OperatorBallonShow(Localization.Get("OperatorStartText01"), 3.5f);
		} else if(rand < 25 ){
			OperatorBallonShow(Localization.Get("OperatorStartText02"), 3.5f);
		} else if(rand <50){
			OperatorBallonShow(Localization.Get("OperatorStartText03"), 3.5f);
		} else if(rand <75){
			OperatorBallonShow(Localization.Get("OperatorStartText04"), 3.5f);
		} else if(rand <100){
			OperatorBallonShow(Localization.Get("OperatorStartText05"), 3.5f);
		}


		// A skill lock in the game mode adds a hint line; each message lasts 3.5 seconds, but the
		// next one 2.5 seconds later cancels that close timer and starts its own.
		if (GM.skillLockNumber > 0) {		
			yield return new WaitForSeconds(2.5f);		
			OperatorBallonShow (Localization.Get("OperatorStartText06"), 3.5f);
		}

		if (GameObject.FindWithTag ("SteelBall") != null) {
			yield return new WaitForSeconds(2.5f);		
			OperatorBallonShow (Localization.Get("OperatorStartText07"), 3.5f);
		}

		if (GameObject.FindWithTag ("Mez") != null) {
			yield return new WaitForSeconds(2.5f);	
			OperatorBallonShow (Localization.Get("OperatorStartText08"), 3.5f);
		}

		if (GameObject.FindWithTag ("ElectronicBar") != null) {
			yield return new WaitForSeconds(2.5f);	
			OperatorBallonShow (Localization.Get("OperatorStartText09"), 3.5f);
		}

		if (GameObject.FindWithTag ("FireZone") != null) {
			yield return new WaitForSeconds(2.5f);		
			OperatorBallonShow (Localization.Get("OperatorStartText10"), 3.5f);
		}
	}
	
		
	/// <summary>
	/// Each of the four banner methods closes the other three and any caption first, so only one
	/// banner shows; EnemyBossDieClose also puts timeScale back to 1.
	/// </summary>
	public void BossAppear(){
		EnemyBossDieClose();
		CaptionClose();
		ZoneClearClose();
		MassiveKillClose();

		importantMessageShow = true;
		bossAppear.SetActive (true);
	}
	
	public void BossAppearClose(){
		importantMessageShow = false;
		bossAppear.SetActive (false);
	}
	
	public void MassiveKill(){
		EnemyBossDieClose();
		CaptionClose();
		ZoneClearClose();
		BossAppearClose();

		importantMessageShow = true;
		massiveKill.SetActive (true);
	}

	public void MassiveKillClose(){
		importantMessageShow = false;
		massiveKill.SetActive (false);
	}
	
	public void ZoneClear(){
		EnemyBossDieClose();
		CaptionClose();
		MassiveKillClose();
		BossAppearClose();
		
		importantMessageShow = true;
		zoneClear.SetActive (true);		
	}
	
	public void ZoneClearClose(){
		importantMessageShow = false;
		zoneClear.SetActive (false);
	}
	
	/// <summary>
	/// Reads UIToggle.current, so it only works when called from an NGUI toggle's change event.
	/// </summary>
	public void AutoBattle(){
		player.autoBattle = UIToggle.current.value;
		Common.autoBattle = UIToggle.current.value;
	}
	
	/// <summary>
	/// Ignored until GameProgress is set and in modes 19 to 22. The panel slides in with the
	/// balloon hidden, the balloon appears 0.3 seconds later, and it starts closing after
	/// closeTime.
	/// </summary>
	public void OperatorBallonShow(string talk, float closeTime){
		if (Common.GameProgress) {

			if(Common.gameMode <= 18 || Common.gameMode >= 23){
				
				// Cancelling the pending disappear gives a newer message its full closeTime
				// instead of the older message's remainder.
				CancelInvoke ("OpertorBallonDisappear");
				
				operator_Text.fontStyle = FontStyle.Normal;
				
				operatorPanel.GetComponent<TweenPosition> ().PlayForward ();
				operator_Ballon.GetComponent<TweenAlpha> ().PlayForward ();
				operator_Ballon.SetActive (false);
				operatorPanel.SetActive (true);
				
				operator_Text.text = talk;
				Invoke ("OperatorTextOn", 0.3f);
				Invoke ("OpertorBallonDisappear", closeTime);
			}
		}
	}
	
	void OperatorTextOn(){
		operator_Ballon.SetActive (true);
	}
	
	/// <summary>
	/// Plays both tweens backwards, then OpertorBallonClose hides the panel 0.3 seconds later.
	/// </summary>
	void OpertorBallonDisappear(){
		operatorPanel.GetComponent<TweenPosition> ().PlayReverse ();
		operator_Ballon.GetComponent<TweenAlpha> ().PlayReverse ();
		Invoke ("OpertorBallonClose", 0.3f);
	}
	
	/// <summary>
	/// Rewinding the tweens lets the next OperatorBallonShow play them forward from the start.
	/// </summary>
	void OpertorBallonClose(){
		operatorPanel.SetActive (false);
		operatorPanel.GetComponent<TweenPosition>().ResetToBeginning();
		operator_Ballon.GetComponent<TweenAlpha> ().ResetToBeginning();
	}	
	
	/// <summary>
	/// Only fires the animator's LoadEnd trigger; the wait after it has no further effect.
	/// </summary>
	IEnumerator LoadScreenDisappear(){
				
		Debug.Log("UI_Controller LoadScreenDisappear");
		loadScreen.SetTrigger ("LoadEnd");
		yield return new WaitForSeconds (0.4f);
	}
	
	public void BattleReadyClose(){
		battleReady.SetActive (false);
	}
	
	public void BattleStartClose(){
		battleStart.SetActive (false);
	}

	/// <summary>
	/// Clamps before dividing: 120 of 100 shows a full gauge and "100/100", and -5 shows an empty
	/// gauge and "0/100".
	/// </summary>
	public void PlayerSpUpdate(float playerSp, float playerMaxSp){
		
		if (playerSp > playerMaxSp) {
			playerSp = playerMaxSp;
		} else if (playerSp <= 0) {
			playerSp = 0;
		}		
		
		playerSpGauge.value = playerSp / playerMaxSp;
		playerSpInfo.text = playerSp + "/" + playerMaxSp;

	}

	/// <summary>
	/// Same clamping as PlayerSpUpdate, for the armor gauge.
	/// </summary>
	public void PlayerArmorUpdate(float playerArmor, float playerMaxArmor){
		
		if (playerArmor >= playerMaxArmor) {
			playerArmor = playerMaxArmor;
		} else if (playerArmor <= 0) {
			playerArmor = 0;
		}		
		
		playerArmorGauge.value = playerArmor / playerMaxArmor;
		playerArmorInfo.text = playerArmor + "/" + playerMaxArmor;
	}
	
	/// <summary>
	/// Dropped before GameProgress or while a banner is up. Turning the caption off and on restarts
	/// it, and cancelling the old close gives each new caption a full 2 seconds.
	/// </summary>
	public void CaptionView(string bigFont, string smallFont){
		
		if(Common.GameProgress && !importantMessageShow){

			CancelInvoke("CaptionClose");

			caption.SetActive(false);
			captionBig.text = string.Format (bigFont);
			captionSmall.text = string.Format (smallFont);
			caption.SetActive(true);
			
			Invoke("CaptionClose", 2.0f);
		}
	}
	
	public void CaptionClose(){
		caption.SetActive(false);
	}
	
	/// <summary>
	/// Plays the select sound, then hands the action to the player.
	/// </summary>
	public void GetOnLift(){	
		if (Common.Option_3DSound == 1) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Select");
		}
		
		player.GetOnLift();
	}
	
	public void ResqueHostage(){
		if (Common.Option_3DSound == 1) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Select");
		}	
		player.ResqueHostage();
	}
	
	/// <summary>
	/// Coroutine, so callers must start it with StartCoroutine. WaitForSeconds counts scaled time,
	/// so 0.8 seconds at timeScale 0.4 lasts 2 real seconds of slow motion.
	/// </summary>
	public IEnumerator ArmorBreak(){
		
		// The caption's gradient is set to red before CaptionView shows the warning text.
		captionBig.gradientTop = Color.red;
		captionBig.gradientBottom = new Color (0.4f, 0, 0);
		CaptionView(Localization.Get("WarningCaption01_1"), Localization.Get("WarningCaption01_2"));
		
		//임펙트 슬로우	
		Time.timeScale = 0.4f;
		yield return new WaitForSeconds(0.8f);
		Time.timeScale = 1.0f;
	}
	
	public void OverDriveIcon(){
		OverDriveStatIcon.SetActive(true);
	}


	/// <summary>
	/// At 100 or more the repair completes through ArmorRegenerate; otherwise the percent is
	/// truncated, so 57.9 shows "57%".
	/// </summary>
	public void ArmorRegenerateUpdate(float percent){

		if (percent >= 100) {
			armorRegenerateText.text = Localization.Get("RepairSuitCompleate");
			armorRegeneratePercent.text = "100%";
			ArmorRegenerate();
		} else {
			armorRegenerateText.text = Localization.Get("RepairSuitProgress");
			armorRegeneratePercent.text = (int)percent +"%";
			armorRegenrateButton.SetActive (false);
		}
	}

	/// <summary>
	/// Tells the player the repair succeeded, slides the panel out and hides it 1 second later.
	/// </summary>
	public void ArmorRegenerate(){
		player.ArmorRegenerateSuccess ();

		armorRegeneratePosition = armorRegeneratePanel.GetComponent<TweenPosition> ();
		armorRegeneratePosition.PlayReverse ();
		Invoke("ArmorRegeneratePanleHide", 1f);
	}

	
	/// <summary>
	/// After hiding, the tween is rewound and started forward again so it is not left in its
	/// reversed state.
	/// </summary>
	void ArmorRegeneratePanleHide(){
		armorRegeneratePanel.SetActive (false);
		armorRegenrateButton.SetActive (false);
		armorRegeneratePosition.ResetToBeginning ();
		armorRegeneratePosition.PlayForward ();
	}
	
	/// <summary>
	/// Zero hides the combo panel; five or more shows it, replays its alpha and scale tweens and
	/// hides it 2 seconds after the latest update.
	/// </summary>
	public void KillComboUpdate(int killCount){
		CancelInvoke ("KillComboPanelOff");
		
		if (killCount == 0) {
			killComboPanel.SetActive (false);
		}
		
		if (killCount >= 5) {
			killComboPanel.SetActive (true);
			killComboText.GetComponent<TweenAlpha> ().ResetToBeginning ();
			killComboText.GetComponent<TweenScale> ().ResetToBeginning ();
			killComboText.text = killCount + " " + Localization.Get("ComboKill");
			killComboText.GetComponent<TweenAlpha> ().PlayForward ();
			killComboText.GetComponent<TweenScale> ().PlayForward ();

			Invoke ("KillComboPanelOff", 2);
		}
	}

	void KillComboPanelOff(){
		killComboPanel.SetActive (false);
	}
	
	/// <summary>
	/// Turning the object off and on again reruns its enable-time behaviour, so back-to-back evades
	/// replay the popup.
	/// </summary>
	public void PlayerEvadeSuccessUIUpdate(){
		evadeSuccess.SetActive (false);
		evadeSuccess.SetActive (true);
	}

	/// <summary>
	/// The clear timer only runs while both progress flags are on, so intro and end sequences are
	/// not counted.
	/// </summary>
	void Update(){
		if(Common.GameProgress && Common.GameProgressPlayer){
			gameClearTime += Time.deltaTime;
		}

		if (startHpLowEffect) {
			HpLowVinnetingAni ();
		}
	}
	
	/// <summary>
	/// Copies the run's key and coin counts from Common into the HUD labels.
	/// </summary>
	public void GetCoinUpdate(){
		getKey.text = Common.ownKey + "";
		getCoin.text = Common.currentGetCoin + "";
		getSpecialCoin.text = Common.currentGetSpecialCoin + "";

	}

	/// <summary>
	/// Ordinary balloon text is skipped while the player is using a skill; BallonTextShowSpecial
	/// shows it regardless.
	/// </summary>
	public void BallonTextShow(string talk, float wait){
		if (!player.isSkillUse) {
						BallonTextWork (talk, wait);
                     } 
	}
	public void BallonTextShowSpecial(string talk, float wait){
					BallonTextWork (talk, wait);
	}

	/// <summary>
	/// Ignored while a warning holds the balloon. Pending reverse and close are cancelled so the
	/// new text gets its full wait, then it shrinks after wait and closes 0.7 seconds later.
	/// </summary>
	void BallonTextWork(string talk, float wait){

		if (!ballonTextWarningCheck) {		
			CancelInvoke ("BallonTextReverse");
			CancelInvoke ("BallonTextClose");
			
			ballonText.SetActive (false);
			talkLabel.text = talk;
			ballonText.GetComponent<TweenScale> ().PlayForward ();
			ballonText.SetActive (true);		
			Invoke ("BallonTextReverse", wait);
		}
	}

	/// <summary>
	/// The text is shown before the lock is set, so this warning itself appears; later balloons are
	/// ignored until BallonTextClose.
	/// </summary>
	public void BallonTextShowWarning(string talk, float wait){		
		BallonTextWork (talk, wait);
		ballonTextWarningCheck = true;

	}

	public void BallonTextReverse(){
		ballonText.GetComponent<TweenScale>().PlayReverse();
		Invoke("BallonTextClose", 0.7f);
	}

	public void BallonTextClose(){
		ballonTextWarningCheck = false;
		ballonText.SetActive (false);
	}

	/// <summary>
	/// Coroutine that turns the main camera's radial blur on for half a second of scaled time.
	/// </summary>
	public IEnumerator RadialBlurOn(){
		mainCamera.GetComponent<CC_RadialBlur> ().enabled = true;
		yield return new WaitForSeconds(0.5f);
		mainCamera.GetComponent<CC_RadialBlur> ().enabled = false;
	}
	
	/// <summary>
	/// Clamps HP to the range 0 to max. At zero it calls GameOver, shows an empty gauge and returns
	/// before the warning checks.
	/// </summary>
	public void PlayerHpUpdate(float playerHp, float playerMaxHp){
		
		if (playerHp > playerMaxHp) {
			playerHp = playerMaxHp;
		}
		if (playerHp <= 0) {
			playerHp = 0;
			GameOver();
			playerHpGauge.value = playerHp / playerMaxHp;
			playerHpInfo.text = playerHp + "/" + playerMaxHp;
			
			return;
		}
		
		playerHpGauge.value = playerHp / playerMaxHp;
		playerHpInfo.text = playerHp + "/" + playerMaxHp;
		
		// The warning line is 30% of max: with max 200, HP 50 turns on the red caption and damage
		// vignette once, and rising above 60 turns it back once.
		if (playerHp <= playerMaxHp*0.3 && !hpWarning) {
			captionBig.gradientTop = Color.red;
			captionBig.gradientBottom = new Color (0.4f, 0, 0);
			CaptionView(Localization.Get("WarningCaption02_1"), Localization.Get("WarningCaption02_2"));
			
			startHpLowEffect = true;
			vinnetingBG.SetActive (false);
			vinnetingDamage.SetActive (true);
			
			hpWarning = true;
			hpOk = false;
		}		
		// hpOk starts false, so the first update above 30% also runs this branch and shows the
		// normal vignette background.
		if (playerHp> playerMaxHp*0.3 && !hpOk) {
			hpWarning = false;
			hpOk = true;
			
			vinnetingBG.SetActive (true);
			vinnetingDamage.SetActive (false);
			
			startHpLowEffect = false;
		}
	}

	/// <summary>
	/// Sets vinnetingMaxCheck once the darkness reaches 60 and clears it once the darkness falls
	/// back to zero or below.
	/// </summary>
	void HpLowVinnetingAni(){
		
		if (hpLowVinneting.darkness >= 60 || vinnetingMaxCheck) {			
			
			vinnetingMaxCheck = true;
        }
		
		if (vinnetingMaxCheck && hpLowVinneting.darkness <= 0) {
			vinnetingMaxCheck = false;
		}
	}
	
	/// <summary>
	/// Each hit restarts a 1-second timer that hides the panel. HP is truncated for display, so
	/// 12.7 of 50 shows "12/50"; zero or less shows "0/max" and the kill marker for 0.7 seconds.
	/// </summary>
	public void EnemyHpUIUpdate(string currentEnemyName, float currentEnemyHp, float maxEnemyHp){
		CancelInvoke("EnemyHpUICheckPanelOFF");
		enemyHpUI.SetActive (false);
		if (currentEnemyHp > 0) {
			enemyName.text = currentEnemyName;
			enemyHpGauge.value = currentEnemyHp / maxEnemyHp;
			enemyHpInfo.text = (int)currentEnemyHp + "/" + (int)maxEnemyHp;
			EnemyKillPanelOff();

		} else {
			enemyName.text = currentEnemyName;
			enemyHpGauge.value = currentEnemyHp / maxEnemyHp;
			enemyHpInfo.text = 0 + "/" + (int)maxEnemyHp;
			EnemyKillPanelOn();

		}
		enemyHpUI.SetActive (true);
		Invoke("EnemyHpUICheckPanelOFF", 1.0f);
	}
	
	/// <summary>
	/// Fills the boss panel but does not activate it; on a kill it shows the kill marker and hides
	/// the panel 1 second later.
	/// </summary>
	public void BossHpUIUpdate(string currentEnemyName, float currentEnemyHp, float maxEnemyHp){
				
		if (currentEnemyHp > 0) {		
			bossName.text = currentEnemyName;
			bossHpGauge.value = currentEnemyHp / maxEnemyHp;
			bossHpInfo.text = (int)currentEnemyHp + "/" + (int)maxEnemyHp;

			BossKillPanelOff();	
		} else {
			bossName.text = currentEnemyName;
			bossHpGauge.value = currentEnemyHp / maxEnemyHp;
			bossHpInfo.text = 0 + "/" + (int)maxEnemyHp;

			BossKillPanelOn();	
			Invoke ("BossHpUICheckPanelOFF", 1.0f);
		}
	}
	
	/// <summary>
	/// Coroutine: 0.3 seconds of scaled time at timeScale 0.3 lasts 1 real second.
	/// </summary>
	public IEnumerator SlowTime(){
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds(0.3f);
		Time.timeScale = 1.0f;
	}
	
	/// <summary>
	/// Slow motion stays at 0.3 until EnemyBossDieClose restores normal time.
	/// </summary>
	public void EnemyBossDie(){
		CaptionClose();
		ZoneClearClose();
		MassiveKillClose();
		BossAppearClose();

		Time.timeScale = 0.3f;
		
		bossKill.SetActive (true);
		importantMessageShow = true;
	}
	
	public void EnemyBossDieClose(){
		Time.timeScale = 1.0f;
		bossKill.SetActive (false);
		importantMessageShow = false;
	}
	
	/// <summary>
	/// The kill marker is toggled off and on so repeated kills replay it, then hidden after 0.7
	/// seconds.
	/// </summary>
	void EnemyKillPanelOn(){
		enemyHpUIKill.SetActive (false);
		enemyHpUIKill.SetActive (true);
		Invoke ("EnemyKillPanelOff", 0.7f);	
	}
	
	void BossKillPanelOn(){
		bossHpUIKill.SetActive (false);
		bossHpUIKill.SetActive (true);
		Invoke ("BossKillPanelOff", 0.7f);	
	}

	void EnemyKillPanelOff(){
		enemyHpUIKill.SetActive (false);
	}
	
	void BossKillPanelOff(){
		bossHpUIKill.SetActive (false);
	}

	/// <summary>
	/// Does nothing in VR mode; otherwise it plays the named animation on the skill camera and
	/// switches back after time.
	/// </summary>
	public void SkillCameraStart(string animationName, float time){
		if (Common.Option_VR == 0) {
			mainCamera.SetActive (false);
			skillCamera.SetActive (true);
			skillCameraAnim.Play (animationName);
			Invoke ("SkillCameraBack", time);
		}
	}
	
	/// <summary>
	/// Also resets timeScale to 1, so any slow motion started with the skill ends when the camera
	/// returns.
	/// </summary>
	void SkillCameraBack(){
		Time.timeScale = 1.0f;
		
		skillCamera.SetActive (false);
		mainCamera.SetActive (true);
	}
	
	void EnemyHpUICheckPanelOFF(){
		enemyHpUI.SetActive (false);
	}
	
	void BossHpUICheckPanelOFF(){
		bossHpUI.SetActive (false);
	}

	public void SkillHealButton(){
		player.Skill_Heal();
	}

	public void GetStarSound(){
		if (Common.Option_3DSound == 1) {
			DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("UI_StarGet", player.transform);
		} else {
			DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_StarGet");
		}	
	}
	
	/// <summary>
	/// timeScale 0.25 makes the 0.3-second Invoke of GameEndUI take 1.2 real seconds; GameEndUI
	/// restores normal time before GameEndResult runs after Common.resultWaitTime.
	/// </summary>
	public void GameWin(){
		winZoominCheck = true;
		Time.timeScale = 0.25f;		
		Invoke("GameEndUI", 0.3f);		
		gameWinorOver = "GameWin";
		mainCamera.GetComponent<CC_RadialBlur> ().enabled = true;
		Invoke("GameEndResult", Common.resultWaitTime);
	}
	
	/// <summary>
	/// Calls the Java static method shiping1 on the Android UI thread, then follows the same
	/// schedule as a win without slow motion.
	/// </summary>
	public void GameOver(){
		
		AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		                                                              {
			new  AndroidJavaClass("com.dradatia.aldatro.vivo.MyUtils").CallStatic("shiping1");
		}));
		Debug.Log ("UI_Controller GameOver  shiping1");
   	
		Invoke("GameEndUI", 0.3f);				
		gameWinorOver = "GameOver";
		Invoke("GameEndResult", Common.resultWaitTime);
	}

	/// <summary>
	/// Shows the time-out banner instead of the battle-end banner; the result is scored as a loss.
	/// </summary>
	public void TimeOut(){
		
		Invoke("GameTimeOutUI", 0.3f);		
		gameWinorOver = "GameOver";
		Invoke("GameEndResult", Common.resultWaitTime);
	}

	public void GameTimeOutUI(){
		winZoominCheck = false;
		Time.timeScale = 1.0f;
		battleTimeOut.SetActive(true);
	}
	
	public void GameEndUI(){
		Debug.Log("UI_Controller GameEndUI shiping1");
		AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		                                                              {
			new  AndroidJavaClass("com.dradatia.aldatro.vivo.MyUtils").CallStatic("shiping1");
		}));
		winZoominCheck = false;
		Time.timeScale = 1.0f;
		battleEnd.SetActive(true);
		mainCamera.GetComponent<CC_RadialBlur> ().enabled = false;
	}

	/// <summary>
	/// Needs an object named "Directional light". Moves it to one of two lighting poses in non-VR
	/// mode, hides the HUD, then fills and scores the result screen.
	/// </summary>
	void GameEndResult(){

		Debug.Log("UI_Controller GameEndResult");
		Light mainLight = GameObject.Find ("Directional light").GetComponent<Light> ();
		
		if(Common.Option_VR == 0){
			if (gameWinorOver == "GameWin") {
				mainLight.transform.localPosition = new Vector3 (0.53f, 2.05f, 0.88f);
				mainLight.transform.localEulerAngles = new Vector3 (35.23f, -28.94f, 6.1f);
			} else {
				mainLight.transform.localPosition = new Vector3 (0.53f, 2.05f, 0.88f);
				mainLight.transform.localEulerAngles = new Vector3 (15.29f, -110.79f, 17.02f);
			}
		}

		actionLiftButton.SetActive(false);
		actionCaption.SetActive(false);
		actionHostageButton.SetActive(false);
		battleEnd.SetActive(false);
		battleTimeOut.SetActive(false);
		bossHpUI.SetActive(false);
		
		if(Common.Option_VR == 0){
			mainCamera.SetActive(false);
			skillCamera.SetActive(true);
		}
		
		anchorTop.SetActive (false);
		anchorTopLeft.SetActive (false);
		anchorBottomRight.SetActive (false);
		
		skillButtons.SetActive(false);
		
		anchorTopRight.SetActive (false);
		OverDriveStatIcon.SetActive(false);
	
		
		joystick.SetActive(false);
		
		armorRegeneratePanel.SetActive(false);
		
		
		///////////////////////////////RESULT UI//////////////////////////
		
		gameResult_ClearUI.SetActive (false);
		gameResult_DefeatUI.SetActive (false);
		gameResult_NextStageButton.SetActive(false);
		gameResult_ReStartStageButton.SetActive(false);
		gameResult_EndingButton.SetActive(false);
		gameResult_MainMenuBigButton.SetActive(false);
		gameResult_GradeStar1.SetActive (false);
		gameResult_GradeStar2.SetActive (false);
		gameResult_GradeStar3.SetActive (false);
		gameResult_GradePrize.SetActive (false);
		gameResult_GradeKey.SetActive (false);

		// One point for each target met: massive kills 3 of 2, best combo 4 of 5 and evades 6 of 5
		// give 2. The NGUI colour tag shows the target in a different colour.
		resultScore = 0;
		gameResult_MassiveKill.text = player.MassiveKillCount + "[e70000]" + "  /" + Common.Result_SuccessMassiveKill + "[-]";
		if(player.MassiveKillCount >= Common.Result_SuccessMassiveKill){
			resultScore ++;
		}
		gameResult_ContinuousKill.text = Common.bestContunuousKill + "[e70000]" + "  /" + Common.Result_SuccessCountinueKill + "[-]";
		if(Common.bestContunuousKill >= Common.Result_SuccessCountinueKill){
			resultScore ++;
		}
		gameResult_EvadeSuccess.text = player.evadeSuccessCount + "[e70000]" + "  /" + Common.Result_SuccessEvade + "[-]";
		if(player.evadeSuccessCount >= Common.Result_SuccessEvade){
			resultScore ++;
		}
		gameResult_GetCoin.text = Common.currentGetCoin + "";
		gameResult_GetSpecialCoin.text = Common.currentGetSpecialCoin + "";


		if (gameWinorOver == "GameWin") {

			// A win is at least one star, and a perfect game or a clear in 100 seconds or less is
			// three.
			if (resultScore == 0) {
				resultScore = 1;
			}

			if (player.isPerfectGame || gameClearTime <= 100) {

				resultScore = 3;
			}

			if(Common.gameMode ==1234566){
				Common.playerScore += 500;
			} 	
			if(Common.gameMode ==1234567){
				Common.playerScore += 1500;
			}
			if(Common.gameMode ==1234568){
				Common.playerScore += 3000;
			}

			// 클리어 단계 저장
			int levelLimit = 0;
			if (Common.gameMode <= 1000) {
				if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
					levelLimit = Common.gameEpisode1Max;
					if (Common.gameMode == Common.stageEpisode1FloorNumber && Common.gameEpisode1Max >= Common.gameMode) {
						Common.stageEpisode1FloorNumber++;
						ObscuredPrefs.SetInt ("ClearEpisode1FloorNumber", Common.stageEpisode1FloorNumber);
					}
				}
				// Episode 2 modes start at 101, so 100 is added to the max to compare it with
				// gameMode.
				if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
					levelLimit = Common.gameEpisode2Max;
					levelLimit += 100;
					if (Common.gameMode == Common.stageEpisode2FloorNumber && levelLimit >= Common.gameMode) {
						Common.stageEpisode2FloorNumber++;
						ObscuredPrefs.SetInt ("ClearEpisode2FloorNumber", Common.stageEpisode2FloorNumber);
					}
				}
			}
			
			
			// 챌린지 모드 클리어 단계 저장
			if (Common.gameMode >= 1001) {
				levelLimit = Common.gameChallengeMax;
				levelLimit += 1000;
				if (Common.gameMode == Common.ChallengeLevelNumber && levelLimit >= Common.gameMode) {
					Common.ChallengeLevelNumber++;
					ObscuredPrefs.SetInt ("ClearChallengeNumber", Common.ChallengeLevelNumber);
				}

				if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
					string challengeOtherGrade = "Character1"+Common.gameMode + "Grade";
					if (ObscuredPrefs.GetInt (challengeOtherGrade) == 0) {
						Common.ChallengeCharacter1ClearLevel++;
						ObscuredPrefs.SetInt ("ChallengeCharacter1ClearLevel", Common.ChallengeCharacter1ClearLevel);
						ObscuredPrefs.SetInt (challengeOtherGrade, 1);
					}
				}	
				if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
					string challengeOtherGrade = "Character2"+Common.gameMode + "Grade";
					if (ObscuredPrefs.GetInt (challengeOtherGrade) == 0) {
						Common.ChallengeCharacter2ClearLevel++;
						ObscuredPrefs.SetInt ("ChallengeCharacter2ClearLevel", Common.ChallengeCharacter2ClearLevel);
						ObscuredPrefs.SetInt (challengeOtherGrade, 1);
					}
				}	
				
			}	

			// If the mode is at or past levelLimit, only the main-menu button shows, or the ending
			// button on the last episode 2 stage; otherwise the next-stage button shows.
			if (levelLimit <= Common.gameMode) {
				if(Common.gameMode <=1000){
					gameResult_MainMenuButton.SetActive (false);
					gameResult_MainMenuBigButton.SetActive (true);
					int episode2Lavel = Common.gameEpisode2Max + 100;
					if(Common.gameMode == episode2Lavel){
						gameResult_MainMenuBigButton.SetActive (false);
						gameResult_MainMenuButton.SetActive (false);
						gameResult_EndingButton.SetActive(true);
					}
				}else{
					gameResult_MainMenuButton.SetActive (false);
					gameResult_MainMenuBigButton.SetActive (true);
				}
			} else {
				gameResult_NextStageButton.SetActive(true);
			}
			
			// These two special modes swap every button for the big next-stage button.
			if(Common.gameMode == 1234566 || Common.gameMode ==1234567){
				gameResult_NextStageButton.SetActive(false);				
				gameResult_ReStartStageButton.SetActive(false);
				gameResult_EndingButton.SetActive(false);
				gameResult_MainMenuBigButton.SetActive(false);
				gameResult_NextStageBigButton.SetActive(true);
			}

			// Stars are animated while the rest of the clear screen shows; the navigation buttons
			// stay inert until that coroutine finishes.
			StartCoroutine (GameResultGradeStar (resultScore));		
		
			player.PlayerWin ();
			gameResult_ClearUI.SetActive (true);
			
			if (Common.Option_VR == 0) {
				if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
					skillCameraAnim.Play ("GameWinCamera_Animation1");
				} else if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
					skillCameraAnim.Play ("GameWinCamera_Animation2");
				}
			}

			
			gameResult_GetCoin.text = Common.currentGetCoin+ "  (+" + Localization.Get("ResultText07") +" "+ clearBonusCoin + ")";
			
			CalculatingGetReward ();
			
		} else if (gameWinorOver == "GameOver") {
			
			// A loss is graded zero stars and offers only a restart.
			StartCoroutine (GameResultGradeStar (0));
			
			gameResult_ReStartStageButton.SetActive (true);
			gameResult_DefeatUI.SetActive (true);
			if (Common.Option_VR == 0) {
				if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100) {
					skillCameraAnim.Play ("GameOverCamera_Animation1");
				} else if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200) {
					skillCameraAnim.Play ("GameOverCamera_Animation2");
				}
			}
		}
		// After a win with an end conversation, the result panel waits for
		// EndConversationGameResultUI; otherwise it shows now.
		if (Common.startEndConversation && gameWinorOver == "GameWin") {
			Common.startEndConversationResult = true;
			conversation.BeginConversation ();
		} else {
			gameResultUI.SetActive (true);
		}
	}

	/// <summary>
	/// Called after the end conversation; GameResultGradeStar skipped the prize when a conversation
	/// was pending, so a three-star result gets it here.
	/// </summary>
	public void EndConversationGameResultUI(){
		gameResultUI.SetActive (true);
		if (starCheck > 2) {
			GetPrize ();
		}
	}
	
	/// <summary>
	/// Adds the clear bonus: 40 collected coins and a bonus of 75 show 115. Special coins get their
	/// bonus only on a three-star grade.
	/// </summary>
	void CalculatingGetReward(){
		
		Common.currentGetCoin += clearBonusCoin;		
		gameResult_GetCoin.text = Common.currentGetCoin + "  (+" + Localization.Get("ResultText07")+" " + clearBonusCoin + ")";
		
		// 리워드 보기		
		if(resultScore >= 3){		
			Common.currentGetSpecialCoin += clearBonusSpecialCoin;
			gameResult_GetSpecialCoin.text = Common.currentGetSpecialCoin+ "  (+"+ Localization.Get("ResultText08")+" "  + clearBonusSpecialCoin + ")";
		}		
	}
	
	IEnumerator CoinTween(){		
		gameResult_GetCoin.GetComponent<TweenScale>().ResetToBeginning();
		gameResult_GetCoin.GetComponent<TweenScale>().PlayForward();	
		yield return new WaitForSeconds(0.1f);
	}
	
	IEnumerator specialCoinTween(){		
		gameResult_GetSpecialCoin.GetComponent<TweenScale>().ResetToBeginning();
		gameResult_GetSpecialCoin.GetComponent<TweenScale>().PlayForward();	
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Builds a key such as "Stage5Grade" and saves the star count only if it beats the stored
	/// grade: stored 2 and new 3 saves 3, stored 3 and new 1 keeps 3.
	/// </summary>
	IEnumerator GameResultGradeStar(int star){
		string stageGrade = "Stage"+Common.gameMode +"Grade";
		clearGradeCheck = ObscuredPrefs.GetInt (stageGrade);
		starCheck = star;
		if (star > clearGradeCheck) {
			ObscuredPrefs.SetInt(stageGrade, star);
			
		}
		
		// Stars appear 1 second in and then 0.05 seconds apart; resultPanelAniCompleate is only
		// set after the last step.
		yield return new WaitForSeconds(1.0f);
		
		if (star > 0) {
			gameResult_GradeStar1.SetActive (true);
		} 
		yield return new WaitForSeconds(0.05f);
		if (star > 1) {
			gameResult_GradeStar2.SetActive (true);
		} 
		yield return new WaitForSeconds(0.05f);
		
		if (star > 2) {
			if (!Common.startEndConversation) {
				GetPrize ();
			}
			gameResult_GradeStar3.SetActive (true);
		}
		yield return new WaitForSeconds(0.05f);
		
		resultPanelAniCompleate = true;
	}
	
	/// <summary>
	/// The key and score bonus are given only when the previous best grade was not already 3, so a
	/// stage pays them once.
	/// </summary>
	void GetPrize(){
		gameResult_GradePrize.SetActive(true);
		if (clearGradeCheck != 3) {
				
			Common.ownKey++;
			if (!GameObject.Find ("SecureKeysManager")) {
				ObscuredPrefs.SetInt("Key", Common.ownKey);
			} else {
				ObscuredPrefs.SetInt("Key", Common.ownKey);
			}
			gameResult_GradeKey.SetActive (true);
			
			// Story 1 adds 100 to the score, story 2 adds 200 and any other mode adds 500.
			if(Common.gameMode >= 1 && Common.gameMode <= 100){
				Common.playerScore += 100;
			} else if(Common.gameMode >= 101 && Common.gameMode <= 200){
				Common.playerScore += 200;
			}else{
				Common.playerScore += 500;
			}
		}	
	}
	
	/// <summary>
	/// Reads the saved totals fresh and adds this run's coins, so the in-memory totals are not
	/// counted twice; it also writes the key, rescue count and lifetime stats from Common.
	/// </summary>
	public void saveGameCoin(){
		
		Common.ownCoin = ObscuredPrefs.GetInt ("Coin");		
		Common.ownSpecialCoin = ObscuredPrefs.GetInt ("SpecialCoin");		
		Common.ownCoin += Common.currentGetCoin;
		Common.ownSpecialCoin += Common.currentGetSpecialCoin;
		
		ObscuredPrefs.SetInt("Coin", Common.ownCoin);
		ObscuredPrefs.SetInt("SpecialCoin", Common.ownSpecialCoin);		
		ObscuredPrefs.SetInt("Key", Common.ownKey);

		
		ObscuredPrefs.SetInt("RescueNumber", Common.rescueNumber);
		
		ObscuredPrefs.SetInt("killEnemyNumbers", Common.killEnemyNumbers);
		ObscuredPrefs.SetInt("killBossEnemyNumbers", Common.killBossEnemyNumbers);
		ObscuredPrefs.SetInt("evadeSuccessNumbers", Common.evadeSuccessNumbers);
		ObscuredPrefs.SetInt("massiveKillSuccessNumbers", Common.massiveKillSuccessNumbers);
		ObscuredPrefs.SetInt("itemStorageDesroyNumbers", Common.itemStorageDesroyNumbers);
	}	

	/// <summary>
	/// Leaves through NextScene2, which does not save coins or score, so coins from the unfinished
	/// run are not added to the saved totals.
	/// </summary>
	public void PauseAndMainMenu(){
		Debug.Log("UI_Controller PauseAndMainMenu");
		Common.gameMode = 0;
		Common.GamePause = false;
		StartCoroutine(NextScene2("Scene_MainMenu"));
	}
	
	/// <summary>
	/// The Java call yuansheng1 runs on every press, but navigation waits until the star animation
	/// has finished.
	/// </summary>
	public void GotoMainMenu(){
		AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		                                                              {
					new  AndroidJavaClass("com.dradatia.aldatro.vivo.MyUtils").CallStatic("yuansheng1");
		}));
		Debug.Log ("UnityEngine GotoMainMenu yuansheng1");

		if (resultPanelAniCompleate) {
			Common.gameMode = 0;
			StartCoroutine(NextScene("Scene_MainMenu"));
		}
	}

	/// <summary>
	/// Raising the mode by one (7 becomes 8) and reloading Scene_Battle lets Start set up the next
	/// stage from the new mode.
	/// </summary>
	public void GotoNextStage(){		
		if(resultPanelAniCompleate && !checkTwice){
			Common.gameMode ++;	
			StartCoroutine(NextScene("Scene_Battle"));	
			checkTwice = true;
		}
	}

	/// <summary>
	/// Reloads the battle scene with the same mode.
	/// </summary>
	public void GotoRestartStage(){
		AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		                                                              {
			new  AndroidJavaClass("com.dradatia.aldatro.vivo.MyUtils").CallStatic("yuansheng1");
		}));
		Debug.Log ("GotoRestartStage yuansheng1 com.solnevio.lanrozo.cn");
		if (resultPanelAniCompleate) {
			StartCoroutine(NextScene("Scene_Battle"));	
		}
	}
	
	public void EndingButton(){
			if(resultPanelAniCompleate){	
			StartCoroutine(NextScene("Scene_Ending"));
		}
	}
	
	/// <summary>
	/// Common.buttonTwice lets only the first call in a scene proceed; Start clears it again in the
	/// next battle scene.
	/// </summary>
	IEnumerator NextScene2(string sceneName){
		Debug.Log ("UI_Controller NextScene2 com.solnevio.lanrozo.cn yuansheng1");
		AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		                                                              {
			new  AndroidJavaClass("com.dradatia.aldatro.vivo.MyUtils").CallStatic("yuansheng1");
		}));
		if (!Common.buttonTwice) {
			if (Common.Option_3DSound == 1) {
				DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
			} else {
				DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Select");
			}
						
			// Conversation flags are cleared so the next scene starts without a start or end
			// conversation.
			Common.startConversation = false;
			Common.startEndConversation = false;
			Common.startEndConversationResult = false;	
			Common.buttonTwice = true;	
			// timeScale is reset before waiting because WaitForSeconds counts scaled time and slow
			// motion would stretch the loading delay.
			System.GC.Collect();
			if (Common.Option_VR == 0) {
				
				if (GameObject.Find ("Loading") != null) {
					loadScreen.SetTrigger ("LoadStart");	
					
					Time.timeScale = 1.0f;
					yield return new WaitForSeconds (1.0f);
				}
			} else {
				loadOff.SetActive (true);
				loadOn.SetActive (false);
				Time.timeScale = 1.0f;
				yield return new WaitForSeconds (1.0f);
				
			}
			// Yielding each frame until the load is done keeps this coroutine alive through the
			// scene change.
			AsyncOperation async = Application.LoadLevelAsync (sceneName);
			while (!async.isDone) {
				yield return true;
			}
		}
	}
	
	/// <summary>
	/// Same as NextScene2, but first saves coins, stats and the score.
	/// </summary>
	IEnumerator NextScene(string sceneName){
		Debug.Log ("UI_Controller NextScene com.solnevio.lanrozo.cn yuansheng1");
		AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
		                                                              {
			new  AndroidJavaClass("com.dradatia.aldatro.vivo.MyUtils").CallStatic("yuansheng1");
		}));
		if (!Common.buttonTwice) {
			saveGameCoin ();
			ObscuredPrefs.SetInt("Score", Common.playerScore);
			
			if (Common.Option_3DSound == 1) {
				DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("UI_Select", player.transform);
			} else {
				DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("UI_Select");    
            }
			
			
			Common.startConversation = false;
			Common.startEndConversation = false;
			Common.startEndConversationResult = false;	
			Common.buttonTwice = true;	
			System.GC.Collect();
			if (Common.Option_VR == 0) {
				
				if (GameObject.Find ("Loading") != null) {
					loadScreen.SetTrigger ("LoadStart");	
					
					Time.timeScale = 1.0f;
					yield return new WaitForSeconds (1.0f);
				}
			} else {
				loadOff.SetActive (true);
				loadOn.SetActive (false);
				Time.timeScale = 1.0f;
				yield return new WaitForSeconds (1.0f);
				
			}
			AsyncOperation async = Application.LoadLevelAsync (sceneName);
			while (!async.isDone) {
				yield return true;
			}
		}
	}
}	
