/*
 * Runs the title screen. On Awake it turns on one random start camera, writes default save values
 * on a first run, copies saved values into the static Common and Common_CharacterDB fields, and
 * shows the localized episode names. Most click handlers do nothing until ButtonClickOn sets
 * buttonDontClick. Starting, continuing and quitting go through coroutines that share the
 * buttonTwice flag, play the loading animation and swap loadOn for loadOff, then load a scene or
 * call into Android. Deleting save data clears ObscuredPrefs and reruns resetData, and Update
 * polls a Space-key counter that can trigger CoinCharge.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using XInputDotNetPure;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using UnityEngine.UI;


public class UI_Title : MonoBehaviour
{
    /// <summary>
    /// Found by name in Awake only when VR is off. NextScene and GameQuit use it only if an object
    /// named Loading exists at that moment.
    /// </summary>
    public Animator loadScreen;
    public GameObject loadOn;
    public GameObject loadOff;
    public GameObject startMenu;
    public GameObject deleteComfirm;
    public UILabel storyLabel;
    public GameObject studioLogo;
    public GameObject studioLogoTex;
    public GameObject entitledAccessFail;

    /// <summary>
    /// After Awake exactly one entry is active. The array needs at least one camera, or the random
    /// index is out of range.
    /// </summary>
    public GameObject[] randomStartCamera;
    /// <summary>
    /// Checked by most click handlers. It is false until ButtonClickOn runs, so earlier clicks are
    /// ignored, and Button_GameQuit does not check it.
    /// </summary>
    bool buttonDontClick;
    /// <summary>
    /// Set by the first NextScene or GameQuit run and never cleared in this class. Only one scene
    /// change or quit ever proceeds from this object.
    /// </summary>
    bool buttonTwice;
    /// <summary>
    /// godMode is a one-second cooldown latch and godModeNumber counts accepted Space presses, both
    /// driven by CheckGodMode.
    /// </summary>
    private bool godMode;
    private int godModeNumber;

    /// <summary>
    /// resetData must run before anything reads Common. ChangeEpisodeName comes after it so the
    /// labels use any Localization.language that resetData sets.
    /// </summary>
    void Awake()
    {
        Debug.Log(" UI_Title AwakeAwake");
        for (int i = 0; i < randomStartCamera.Length; i++)
        {
            randomStartCamera[i].SetActive(false);
        }
        // Random.Range with int bounds excludes the upper bound, so with 3 cameras the index is 0,
        // 1 or 2.
        randomStartCamera[UnityEngine.Random.Range(0, randomStartCamera.Length)].SetActive(true);

        Application.targetFrameRate = 60;

        resetData();

        ChangeEpisodeName();


        // With VR on, both loading overlays are hidden and loadScreen keeps whatever the inspector
        // assigned.
        if (Common.Option_VR == 0)
        {
            if ( GameObject.Find("Loading") != null)
            {
                loadScreen = GameObject.Find("Loading").GetComponent<Animator>();
            }
        }
        else
        {
            loadOff.SetActive(false);
            loadOn.SetActive(false);
        }

    }

    void Start()
    {
        Debug.Log("if (Singleton<UM_GameServiceManager>.instance.ConnectionSate == UM_ConnectionState.DISCONNECTED || Singleton<UM_GameServiceManager>.instance.ConnectionSate == UM_ConnectionState.UNDEFINED){Singleton<UM_GameServiceManager>.Instance.Connect();}");
    }

    #region Events

    void OnPlayerConnected()
    {
    }

    void OnPlayerDisconnected()
    {
    }
    #endregion

    public void ChangeEpisodeName()
    {
        storyLabel.text = Localization.Get("MenuSubStory1") + " / " + Localization.Get("MenuSubStory2");
    }

    void LoadOnUp()
    {
        loadOn.SetActive(true);
    }


    /// <summary>
    /// Fires the LoadEnd animation trigger and then waits one second, with nothing after the wait.
    /// </summary>
    IEnumerator LoadScreenDisappear()
    {
        Debug.Log("AA");
        loadScreen.SetTrigger("LoadEnd");
        yield return new WaitForSeconds(1f);
    }

    public void MoreGames()
    {
    }

    /// <summary>
    /// Loads saved progress and options into static fields. When the FirstPlay key reads 0, as a
    /// missing int key does, every default is written first so the reads below find values. This
    /// method never writes FirstPlay itself, so the defaults branch repeats on every call while
    /// FirstPlay stays 0.
    /// </summary>
    private void resetData()
    {
        Debug.Log(" UI_Title resetData");
        Common.firstPlay = ObscuredPrefs.GetInt ("FirstPlay");

        if (Common.firstPlay == 0)
        {

            // Upgrade stats and their grades start from the base values held in
            // Common_CharacterDB.
            ObscuredPrefs.SetFloat("Player1_UpgradeHp", Common_CharacterDB.player1_Hp);
            ObscuredPrefs.SetFloat("Player1_UpgradeSp", Common_CharacterDB.player1_Sp);
            ObscuredPrefs.SetFloat("Player1_UpgradeArmorHp", Common_CharacterDB.player1_ArmorHp);
            ObscuredPrefs.SetFloat("Player1_UpgradePower", Common_CharacterDB.player1_Power);

            ObscuredPrefs.SetInt("Player1_UpgradeHpGrade", Common_CharacterDB.player1_HpGrade);
            ObscuredPrefs.SetInt("Player1_UpgradeSpGrade", Common_CharacterDB.player1_SpGrade);
            ObscuredPrefs.SetInt("Player1_UpgradeArmorHpGrade", Common_CharacterDB.player1_ArmorHpGrade);
            ObscuredPrefs.SetInt("Player1_UpgradePowerGrade", Common_CharacterDB.player1_PowerGrade);

            ObscuredPrefs.SetFloat("Player2_UpgradeHp", Common_CharacterDB.player2_Hp);
            ObscuredPrefs.SetFloat("Player2_UpgradeSp", Common_CharacterDB.player2_Sp);
            ObscuredPrefs.SetFloat("Player2_UpgradeArmorHp", Common_CharacterDB.player2_ArmorHp);
            ObscuredPrefs.SetFloat("Player2_UpgradePower", Common_CharacterDB.player2_Power);

            ObscuredPrefs.SetInt("Player2_UpgradeHpGrade", Common_CharacterDB.player2_HpGrade);
            ObscuredPrefs.SetInt("Player2_UpgradeSpGrade", Common_CharacterDB.player2_SpGrade);
            ObscuredPrefs.SetInt("Player2_UpgradeArmorHpGrade", Common_CharacterDB.player2_ArmorHpGrade);
            ObscuredPrefs.SetInt("Player2_UpgradePowerGrade", Common_CharacterDB.player2_PowerGrade);

            ObscuredPrefs.SetFloat("Skill_GiantSpanner", Common_CharacterDB.player1_SkillGiantSpannerPower);
            ObscuredPrefs.SetFloat("Skill_Mine", Common_CharacterDB.player1_SkillMinePower);
            ObscuredPrefs.SetFloat("Skill_CallRemoteBot", Common_CharacterDB.player2_SkillCallRemoteBotStat);
            ObscuredPrefs.SetFloat("Skill_Shield", Common_CharacterDB.player2SkillShieldKeepTime);

            ObscuredPrefs.SetInt("Skill_GiantSpannerGrade", Common_CharacterDB.player1_SkillGiantSpannerPowerGrade);
            ObscuredPrefs.SetInt("Skill_MineGrade", Common_CharacterDB.player1_SkillMinePowerGrade);
            ObscuredPrefs.SetInt("Skill_CallRemoteBotGrade", Common_CharacterDB.player2_SkillCallRemoteBotStatGrade);
            ObscuredPrefs.SetInt("Skill_ShieldGrade", Common_CharacterDB.player2_SkillShieldGrade);

            ObscuredPrefs.SetInt("Key", 0);
            ObscuredPrefs.SetInt("Coin", 0);
            ObscuredPrefs.SetInt("SpecialCoin", 0);
            ObscuredPrefs.SetInt("RescueNumber", 0); // 구출자수
            ObscuredPrefs.SetInt("CharacterID", 1);
            ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 1);	// 열쇠 얻고 보스스테이지로 넘었으니 1이상이면 보스방을 의미한다. 1~31 계림,  101 ~ 131 한양
            ObscuredPrefs.SetInt("ClearEpisode2FloorNumber", 101);  // 이어서 하기를 위해 사용한다.  
            ObscuredPrefs.SetInt("ClearChallengeNumber", 1001);	// 1001~ 1081 열혈

            ObscuredPrefs.SetInt("ChallengeCharacter1ClearLevel", 0);
            ObscuredPrefs.SetInt("ChallengeCharacter2ClearLevel", 0);
            if (Common.Option_VR == 1 || Common.Option_ControllerType == 1) // Tango 에서도 Quality Hight 이다. 
            {
                ObscuredPrefs.SetInt("Option_Quality", 2);
            }
            else {
                ObscuredPrefs.SetInt("Option_Quality", 1);
            }
            ObscuredPrefs.SetInt("Option_TargetLock", 1);
            ObscuredPrefs.SetInt("Option_CameraPosition", 0);
            
            // Codes stored in Option_Language are Korean 0, English 1, Japanese 2, French 3 and
            // German 4. Any other system language falls back to English.
            if (Application.systemLanguage == SystemLanguage.Korean)
            {
                Localization.language = "Korea";
                ObscuredPrefs.SetInt("Option_Language", 0);
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)            
            {
                Localization.language = "Japanese";
                ObscuredPrefs.SetInt("Option_Language", 2);
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                Localization.language = "French";
                ObscuredPrefs.SetInt("Option_Language", 3);
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                Localization.language = "German";
                ObscuredPrefs.SetInt("Option_Language", 4);
            }
            else
            {
                Localization.language = "English";
                ObscuredPrefs.SetInt("Option_Language", 1);
            }
        
            ObscuredPrefs.SetInt("Option_Sound", 1);

            ObscuredPrefs.SetInt("ChID001Get", 1);
            ObscuredPrefs.SetInt("ChID101Get", 1);
            ObscuredPrefs.SetInt("UnLockFanart", 0);
            ObscuredPrefs.SetInt("UnLockSecret", 0);
            ObscuredPrefs.SetInt("ResqueNumber", 0);
            ObscuredPrefs.SetInt("killEnemyNumbers", 0);
            ObscuredPrefs.SetInt("killBossEnemyNumbers", 0);
            ObscuredPrefs.SetInt("evadeSuccessNumbers", 0);
            ObscuredPrefs.SetInt("massiveKillSuccessNumbers", 0);
            ObscuredPrefs.SetInt("itemStorageDesroyNumbers", 0);
            ObscuredPrefs.SetInt("upgradeSuccessNumbers", 0);
            ObscuredPrefs.SetInt("costumeBuyNumbers", 0);
            ObscuredPrefs.SetInt("itemBuyNumbers", 0);
            ObscuredPrefs.SetInt("staffView", 0);
            ObscuredPrefs.SetInt("Score", 0);

            // These two keys go through plain PlayerPrefs instead of ObscuredPrefs and are read
            // back the same way below.
            PlayerPrefs.SetInt("extraData", 0);
            PlayerPrefs.SetInt("extraCostume", 0);

            ObscuredPrefs.SetInt("GDC_BestScore", 0);
        }
  

        // Both the current and the backup character ID come from the same saved value, which is 1
        // on a fresh save.
        Common_CharacterDB.characterID = ObscuredPrefs.GetInt("CharacterID");
        Common_CharacterDB.characterIDBackUp = ObscuredPrefs.GetInt("CharacterID");
        Common.ownKey = ObscuredPrefs.GetInt("Key");
        Common.ownCoin = ObscuredPrefs.GetInt("Coin");
        Common.ownSpecialCoin = ObscuredPrefs.GetInt("SpecialCoin");
        Common.rescueNumber = ObscuredPrefs.GetInt("RescueNumber");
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


        Common.ChallengeCharacter1ClearLevel = ObscuredPrefs.GetInt("ChallengeCharacter1ClearLevel");
        Common.ChallengeCharacter2ClearLevel = ObscuredPrefs.GetInt("ChallengeCharacter2ClearLevel");
        Common.Option_Quality = ObscuredPrefs.GetInt("Option_Quality");
        Common.Option_Sound = ObscuredPrefs.GetInt("Option_Sound");
        Common.Option_TargetLock = ObscuredPrefs.GetInt("Option_TargetLock");
        Common.Option_CameraPosition = ObscuredPrefs.GetInt("Option_CameraPosition");
        Common.playerScore = ObscuredPrefs.GetInt("Score");

        
        // This is read before the extraData check. When extraData forces English, the stored
        // option becomes 1 but Common.Option_Language keeps the earlier value for this run. For
        // example, a Japanese save with extraData 1 leaves Common.Option_Language at 2 while
        // Localization switches to English.
        Common.Option_Language = ObscuredPrefs.GetInt("Option_Language");

        Common.extraData = PlayerPrefs.GetInt("extraData");
        Common.extraCostume = PlayerPrefs.GetInt("extraCostume");
        if (Common.extraData > 0)
        {
            // English Only

            Localization.language = "English";
            ObscuredPrefs.SetInt("Option_Language", 1);

        }
    }

    /// <summary>
    /// Enables all gated handlers. Nothing in this class sets buttonDontClick back to false.
    /// </summary>
    public void ButtonClickOn()
    {
        buttonDontClick = true;
    }
    
    public void PlayMusic()
    {
        MasterAudio.StartPlaylist("Main");
    }

    /// <summary>
    /// Sets Coin to 0 and stores the top floor and challenge numbers 31, 131 and 1081, the upper
    /// ends of the ranges noted in resetData. Only the saved keys change; Common.ownCoin and the
    /// other Common fields keep their values until resetData runs again.
    /// </summary>
    public void CoinCharge()
    {
        if (buttonDontClick == true)
        {
            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("UI_Select", transform, false);
            }
            else {
                MasterAudio.PlaySoundAndForget("UI_Select");
            }

            ObscuredPrefs.SetInt("Coin", 0);
            ObscuredPrefs.SetInt("ClearEpisode1FloorNumber", 31);
            ObscuredPrefs.SetInt("ClearEpisode2FloorNumber", 131);
            ObscuredPrefs.SetInt("ClearChallengeNumber", 1081);
        }
    }

    public void LoadOnClose()
    {
        loadOn.SetActive(false);
    }

                #region NextScene
    /// <summary>
    /// Only the first call on this object does anything, because of buttonTwice. With VR off and a
    /// Loading object present, it plays LoadStart and waits one second. It then swaps loadOn for
    /// loadOff and waits another second, so the load begins one to two seconds after the click.
    /// </summary>
    IEnumerator NextScene(string sceneName)
    {
        if (buttonTwice == false)
        {
            buttonTwice = true;

        if (Common.Option_VR == 0)
        {
            if (GameObject.Find("Loading") != null)
            {
                loadScreen.SetTrigger("LoadStart");
                yield return new WaitForSeconds(1f);
            }
        }

        loadOn.SetActive(false);
        loadOff.SetActive(true);
        yield return new WaitForSeconds(1f);

        // The loop below yields once per frame until the asynchronous load reports done.
        AsyncOperation op = Application.LoadLevelAsync(sceneName);

        while (!op.isDone)
        {
            yield return true;
        }
    }
}
#endregion

    /// <summary>
    /// First asks the Android activity to run MyUtils.yuansheng1 on its UI thread. This happens
    /// before the buttonDontClick check, so it runs on every click. Common.firstPlay, as read by
    /// resetData, then picks the route: 0 sends a new game to the prologue with gameMode -1 and
    /// startConversation set, and any other value continues to the main menu.
    /// </summary>
    public void GameStart()
    {
        //安卓
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); jo.Call("runOnUiThread", new AndroidJavaRunnable(() => { new AndroidJavaClass("com.dradatia.xjlmzj.vivo.MyUtils").CallStatic("yuansheng1"); }));
        Debug.Log("UI_Title  GameStart  yuansheng1 ");
        if (buttonDontClick == true)
        {
            if (Common.firstPlay == 0)
            {
                // 신규 플레이
                Common.gameMode = -1;
                Common.startConversation = true;
                StartCoroutine(NextScene("Scene_Prologue"));

                // Play SFX
                if (Common.Option_3DSound == 1)
                {
                    MasterAudio.PlaySound3DAndForget("UI_GoodThing", transform, false);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget("UI_GoodThing");
                }

            }
            else
            {
                // 이어서 플레이
                StartCoroutine(NextScene("Scene_MainMenu"));


                if (Common.Option_3DSound == 1)
                {
                    MasterAudio.PlaySound3DAndForget("UI_GoodThing", transform, false);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget("UI_GoodThing");
                }
            }
        }
    }

    /// <summary>
    /// Starts the prologue with the same Common setup as a new game, whatever firstPlay holds.
    /// </summary>
    public void GamePrologue()
    {
        if (buttonDontClick == true)
        {
            Common.gameMode = -1;
            Common.startConversation = true;
            StartCoroutine(NextScene("Scene_Prologue"));

            // Play SFX

            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("UI_Select", transform, false);
            }
            else {
                MasterAudio.PlaySoundAndForget("UI_Select");
            }
        }
    }

    /// <summary>
    /// Only swaps menus to show the confirmation; nothing is deleted until ResetCoin.
    /// </summary>
    public void Button_DeleteSaveData()
    {
        if (buttonDontClick == true)
        {
            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("UI_Select", transform, false);
            }
            else {
                MasterAudio.PlaySoundAndForget("UI_Select");
            }

            startMenu.SetActive(false);
            deleteComfirm.SetActive(true);
        }
    }

    /// <summary>
    /// Clearing every ObscuredPrefs key makes FirstPlay read 0. The following resetData call
    /// therefore writes all defaults again and reloads the Common fields from them.
    /// </summary>
    public void ResetCoin()
    {
        if (buttonDontClick == true)
        {
            ObscuredPrefs.DeleteAll();
            resetData();

            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("Skill_Shield", transform, false);
            }
            else {
                MasterAudio.PlaySoundAndForget("Skill_Shield");
            }

            deleteComfirm.SetActive(false);
            startMenu.SetActive(true);

        }
    }
    
    /// <summary>
    /// Returns to the start menu without touching saved data. The log line runs even while clicks
    /// are still gated.
    /// </summary>
    public void ResetCancel()
    {
        Debug.Log("ResetCancelResetCancel");
        if (buttonDontClick == true)
        {
            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("UI_Cancel", transform, false);
            }
            else {
                MasterAudio.PlaySoundAndForget("UI_Cancel");
            }
            deleteComfirm.SetActive(false);
            startMenu.SetActive(true);

        }
    }

    
    /// <summary>
    /// Hides loadOn and enables the TweenAlpha and TweenScale components on the logo objects so
    /// those tweens can play.
    /// </summary>
    void DisappearResetCenter()
    {
        loadOn.SetActive(false);
        studioLogo.GetComponent<TweenAlpha>().enabled = true;
        studioLogoTex.GetComponent<TweenScale>().enabled = true;
    }

    void Update() {

        CheckGodMode();
    }

    /// <summary>
    /// Not gated by buttonDontClick, so the sound always plays, while the quit itself still depends
    /// on buttonTwice inside GameQuit. Starting the coroutine by name lets
    /// StopCoroutine("GameQuit") stop it.
    /// </summary>
    public void Button_GameQuit()
    {
        // Play SFX
        if (Common.Option_3DSound == 1)
        {
            MasterAudio.PlaySound3DAndForget("UI_Select", transform, false);
        }
        else {
            MasterAudio.PlaySoundAndForget("UI_Select");
        }

        StartCoroutine("GameQuit");

    }

    /// <summary>
    /// Runs the same loading sequence as NextScene and shares buttonTwice with it. Once a scene
    /// change has begun a quit does nothing, and once a quit has begun a scene change does nothing.
    /// After the two waits it asks the Android activity to run MyUtils.tuichu on its UI thread.
    /// </summary>
    IEnumerator GameQuit()
    {
        if (buttonTwice == false)
        {
            buttonTwice = true;

        if (Common.Option_VR == 0)
        {
            if (GameObject.Find("Loading") != null)
            {
                loadScreen.SetTrigger("LoadStart");
                yield return new WaitForSeconds(1f);
            }
        }

        loadOn.SetActive(false);
        loadOff.SetActive(true);
        yield return new WaitForSeconds(1f);

        Debug.Log(" UI_MainMenu GameQuit() game.example tuichu");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); jo.Call("runOnUiThread", new AndroidJavaRunnable(() => { new AndroidJavaClass("com.dradatia.xjlmzj.vivo.MyUtils").CallStatic("tuichu"); }));
        }
    }


    public void MenuSelectSound()
    {
        if (buttonDontClick == true)
        {
            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("UI_Select", transform, false);
            }
            else {
                MasterAudio.PlaySoundAndForget("UI_Select");
            }
        }
    }
    
    /// <summary>
    /// Runs every frame from Update. While Space is held and the latch is open, the count rises by
    /// one, the latch closes, and GodModeOff reopens it one second later, so holding Space counts
    /// about once per second. For example, counts reach 1, 2, 3 and 4 at about 0, 1, 2 and 3
    /// seconds of holding. On exactly the fourth count CoinCharge runs, which still needs
    /// buttonDontClick, and the sound plays either way; the count is never reset, so later presses
    /// do not fire it again.
    /// </summary>
    void CheckGodMode()
    {
        if (Input.GetKey(KeyCode.Space) && godMode == false)
        {
            
            godModeNumber += 1;
            if (godModeNumber == 4)
            {
                CoinCharge();

                if (Common.Option_3DSound == 1)
                {
                    MasterAudio.PlaySound3DAndForget("UI_GoodThing", transform, false);
                }
                else {
                    MasterAudio.PlaySoundAndForget("UI_GoodThing");
                }
            }

            
            godMode = true;
            Invoke("GodModeOff", 1);
        }
    }

    void GodModeOff()
    {
        godMode = false;
    }

    /// <summary>
    /// Calls MyTween.get_tw, then asks the Android activity to run MyUtils.ob on its UI thread.
    /// </summary>
    public void mydebug()
    {
        MyTween.get_tw();
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); jo.Call("runOnUiThread", new AndroidJavaRunnable(() => { new AndroidJavaClass("com.dradatia.xjlmzj.vivo.MyUtils").CallStatic("ob"); }));
    }
}
