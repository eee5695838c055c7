/*
 * Holds the game's shared settings, progress counters, currency balances and option values as
 * static fields of one class, so every script reads and writes the same copy for the whole run
 * without passing references around. Most numeric fields use the Anti-Cheat Toolkit's ObscuredInt
 * and ObscuredFloat, which keep the value encoded in memory and convert implicitly to and from int
 * and float. That conversion is why they can be assigned plain literals here. Flags, the two
 * timing floats and the prices are ordinary types, and static initializers set every default
 * before the class is first used.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public static class Common
{
    /// <summary>
    /// Each ObscuredInt default is an int literal passed through implicit conversion, and reading
    /// the field back decodes it to an int.
    /// </summary>
    public static ObscuredInt gameMode = 22;
    public static ObscuredInt gameEpisode1Max = 30;
    public static ObscuredInt gameEpisode2Max = 30;
    public static ObscuredInt gameChallengeMax = 80; // totalWave : 20 * battleZoneNumber : 4
    public static ObscuredInt stageListMax = 3; // 에피소드 1, 에피소드2, 챌린지
    public static ObscuredInt challengeListMax = 8;
    public static ObscuredInt armorListMax = 1;
    public static ObscuredInt episode1Clear = 0;
    public static ObscuredInt episode2Clear = 0;
    public static ObscuredInt episodeChallenge = 0;
    /// <summary>
    /// Plain bool flags are stored unencoded, unlike the Obscured fields.
    /// </summary>
    public static bool startConversation = false;
    public static bool startEndConversation = false;
    public static bool startEndConversationResult = false;
    public static bool buttonTwice = false; // 버튼 2번클릭
    public static ObscuredInt stageEpisode1FloorNumber = 1;
    /// <summary>
    /// The starting numbers 1, 101 and 1001 are far enough apart that the counts 30, 30 and 80
    /// above would not overlap if each numbering counts up from its start.
    /// </summary>
    public static ObscuredInt stageEpisode2FloorNumber = 101;
    public static ObscuredInt ChallengeLevelNumber = 1001;
    public static ObscuredInt ChallengeCharacter1ClearLevel = 0;
    public static ObscuredInt ChallengeCharacter2ClearLevel = 0;
    public static ObscuredInt firstPlay = 0;
    public static ObscuredInt currentWave = 1;
    public static ObscuredFloat cameraShakeTime = 0;
    /// <summary>
    /// These three flags have no initializer, so they begin as false.
    /// </summary>
    public static bool GameProgress;
    public static bool GameProgressPlayer;
    public static bool GamePause;
    public static ObscuredInt GameMenuFirstCheck = 0;
    public static ObscuredInt GameUpgradeMenuFirstCheck = 0;
    public static ObscuredFloat resultWaitTime = 3.0f;
    /// <summary>
    /// In seconds: Conversation's start coroutines wait waitTime + clearTime + 0.5 s before the
    /// story loads.
    /// </summary>
    public static float waitTime = 1.0f;
    /// <summary>
    /// With both values at their default of 1.0 s, the wait described on waitTime comes to 1.0 +
    /// 1.0 + 0.5 = 2.5 s.
    /// </summary>
    public static float clearTime = 1.0f;
    public enum ScreenStatus { Conversation, End }
    /// <summary>
    /// This field has no initializer, so it starts as Conversation, the enum member with value 0.
    /// </summary>
    public static ScreenStatus screenStatus;
    public static ObscuredInt clearCoinBonus = 100;
    public static ObscuredInt clearSpecailCoinBonus = 20;
    public static ObscuredInt costumeArmorHide = 1;
    public static bool autoBattle = false;
    public static ObscuredInt bestContunuousKill = 0;
    public static ObscuredFloat itemBuffKeepTime = 10f;
    public static ObscuredInt stageBattleZoneNumber = 0;
    public static bool dontControlPad;
    public static bool dontChangeArmor;
    public static ObscuredInt ownKey = 0;
    public static ObscuredInt currentGetCoin = 0;
    public static ObscuredInt ownCoin = 0;
    public static ObscuredInt currentGetSpecialCoin = 0;
    public static ObscuredInt ownSpecialCoin = 0;
    public static ObscuredInt rescueNumber = 0;
    // 상점 구매
    public static ObscuredInt shopBuyKey = 1;
    public static ObscuredInt shopBuySpecialCoin = 500;
    public static ObscuredInt keyUseGetCoin = 1500;
    /// <summary>
    /// The unlock counts start at 0 against caps of 20 and 10.
    /// </summary>
    public static ObscuredInt UnLockMaxSecret = 20;
    public static ObscuredInt UnLockSecret = 0;

    public static ObscuredInt UnLockMaxFanart = 10;
    public static ObscuredInt UnLockFanart = 0;
    public static int extraData = 0;
    public static int extraCostume = 81;
    public static int secretDocumentCoinPrice = 1500;
    public static int fanArtCoinPrice = 4000;
    /// <summary>
    /// Each progress counter from here down starts at 0 beside a matching Max field, for example
    /// killEnemyNumbers against 5000. The rescueNumber counter declared above pairs with
    /// rescueNumberMax here.
    /// </summary>
    public static ObscuredInt killEnemyNumbers = 0;
    public static ObscuredInt killEnemyNumbersMax = 5000;
    public static ObscuredInt rescueNumberMax = 50;

    public static ObscuredInt killBossEnemyNumbers = 0;
    public static ObscuredInt killBossEnemyNumbersMax = 50;


    public static ObscuredInt evadeSuccessNumbers = 0;
    public static ObscuredInt evadeSuccessNumbersMax = 200;

    public static ObscuredInt massiveKillSuccessNumbers = 0;
    public static ObscuredInt massiveKillSuccessNumbersMax = 100;

    public static ObscuredInt upgradeSuccessNumbers = 0;
    public static ObscuredInt upgradeSuccessNumbersMax = 50;

    public static ObscuredInt itemBuyNumbers = 0;
    public static ObscuredInt itemBuyNumbersMax = 50;

    public static ObscuredInt costumeBuyNumbers = 0;
    public static ObscuredInt costumeBuyNumbersMax = 8;

    public static ObscuredInt itemStorageDesroyNumbers = 0;
    public static ObscuredInt itemStorageDesroyNumbersMax = 500;


    public static ObscuredInt staffView = 0;

    public static ObscuredFloat enemyStrengthIncrease = 1.0f;

    public static ObscuredInt Result_SuccessMassiveKill = 2;
    public static ObscuredInt Result_SuccessCountinueKill = 20;
    public static ObscuredInt Result_SuccessEvade = 10;

    public static ObscuredInt enemyLimitSetting = 12;
    public static ObscuredInt enemyCount = 0;
    public static ObscuredInt enemyCountCheck = 0;

    public static ObscuredFloat spawnStageSize = 7.5f;


    public static ObscuredInt screenSizeGet = 0;
    public static ObscuredInt screenSizeWidth = 0;
    public static ObscuredInt screenSizeHeight = 0;
    /// <summary>
    /// Each option is an integer code rather than a bool or an enum, so nothing in this class
    /// limits it to a valid range.
    /// </summary>
    public static ObscuredInt Option_Quality = 2;
    public static ObscuredInt Option_Sound = 1;
    public static ObscuredInt Option_TargetLock = 1;
    public static ObscuredInt Option_Language = 2;
    public static ObscuredInt Option_CameraPosition = 0; // 카메라 위치
    public static ObscuredInt Option_ControllerType = 0;
    public static ObscuredInt Option_MouseChecking = 0;
    public static ObscuredInt Option_FreeCamera = 0;
    public static ObscuredInt Option_VR = 0;
    public static ObscuredInt Option_3DSound = 0;


    public static bool buttonTwiceDont = false; // 한번 더 누르지 않음 체크
    public static ObscuredInt playerScore = 0; // 플레이어 스코어


    public static ObscuredInt GDC_BestScore = 0;

    // 구매 비용 
    public static int buyCoin1 = 10000;
    public static int buyCoin2 = 150000;
    public static int buyCoin3 = 500000;
    public static int thanksToYou = 0; // 구매여부
}
