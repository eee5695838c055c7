/*
 * Holds the game's character tuning values, upgrade grades and costume data as public static
 * fields of one static class, so any script can read or overwrite them without an instance and
 * every write is seen by all readers. The fields group into per-player base stats and skill costs,
 * shared SP, regeneration, skill and item values, upgrade grades and prices, and one flat block of
 * fields per costume ID. Every value comes from a field initializer, and C# runs those once, in
 * declaration order, when the class is first used. That order matters for the two Localization.Get
 * names and for the Bonus strings that read another costume's fields. The class has no methods, so
 * grades, Get flags and the selected ID change only through direct assignment.
 */
using UnityEngine;

public static class Common_CharacterDB
{
// --------------------------------------------

// 캐릭터 목록
// --------------------------------------------
	public static int characterID = 0;
	/// <summary>
	/// Starts equal to characterID, but nothing here keeps the two in step, so any copy between
	/// them has to be an explicit assignment.
	/// </summary>
	public static int characterIDBackUp = 0;

// --------------------------------------------

// 플레이어 1
// --------------------------------------------
	public static string player1_Name = Localization.Get("Player1Name");
	/// <summary>
	/// Player 1's base values are floats, while the matching upgrade grades further down are ints
	/// starting at 1; no field here is derived from another.
	/// </summary>
	public static float player1_Hp = 230.0f;
	public static float player1_Sp = 140.0f;
	public static float player1_ArmorHp = 200.0f;
	public static float player1_Speed = 5.0f;
	public static float player1_Power = 70.0f;
	/// <summary>
	/// 0.0 for player 1, the same as player2_BasicAttackSpeed.
	/// </summary>
	public static float player1_BasicAttackSpeed = 0.0f;
	/// <summary>
	/// Each skill of player 1 follows a five-field pattern: a float power, an int grade starting at
	/// 1, an int increase step, an SP cost and a cooldown.
	/// </summary>
	public static float player1_SkillMinePower = 70.0f;
	public static int player1_SkillMinePowerGrade = 1;
	public static int player1_SkillMineIncreasePower = 8;
	public static float player1_SkillMineSpendSp = 25.0f;
	public static float player1_SkillMineCoolTime = 2.0f;

	/// <summary>
	/// GiantSpanner costs more SP and has a longer cooldown than Mine (60 and 10 against 25 and 2),
	/// and starts at a higher power of 100 with a smaller increase step of 7 against Mine's 8.
	/// </summary>
	public static float player1_SkillGiantSpannerPower = 100.0f;
	public static int player1_SkillGiantSpannerPowerGrade = 1;
	public static int player1_SkillGiantSpannerIncreasePower = 7;
	public static float player1_SkillGiantSpannerSpendSp = 60.0f;
	public static float player1_SkillGiantSpannerCoolTime = 10.0f;

// --------------------------------------------

// 플레이어 2
// --------------------------------------------
	public static string player2_Name = Localization.Get("Player2Name");
	public static float player2_Hp = 220.0f;
	public static float player2_Sp = 160.0f;
	public static float player2_ArmorHp = 250.0f;
	/// <summary>
	/// Power and Speed are declared in the opposite order from player 1; no initializer reads
	/// either one, so that order has no effect on their values.
	/// </summary>
	public static float player2_Power = 60.0f;
	public static float player2_Speed = 5.0f;
	public static float player2_BasicAttackSpeed = 0.0f;
	/// <summary>
	/// RemoteBotBomb uses the same power, grade, increase step, SP cost and cooldown pattern as
	/// player 1's skills, with a 12 cooldown, the longest of the per-player skills.
	/// </summary>
	public static float player2_SkillRemoteBotBombPower = 100.0f;
	public static int player2_SkillRemoteBotBombPowerGrade = 1;
	public static int player2_SkillRemoteBotBombIncreasePower = 7;
	public static float player2_SkillRemoteBotBombSpendSp = 40.0f;
	public static float player2_SkillRemoteBotBombCoolTime = 12.0f;
	/// <summary>
	/// RemoteHacking has only an SP cost and a cooldown, with no power, grade or increase field.
	/// </summary>
	public static float player2_SkillRemoteHackingSpendSp = 40.0f;
	public static float player2_SkillRemoteHackingCoolTime = 1.0f;
	/// <summary>
	/// These three shield fields are spelled without the underscore after player2, so a search for
	/// the player2_ prefix will not find them, while the shield's grade and step just below do
	/// carry the underscore.
	/// </summary>
	public static float player2SkillShieldSpendSp = 40.0f;
	public static float player2SkillShieldCoolTime = 5.0f;
	public static float player2SkillShieldKeepTime = 8.0f;
	/// <summary>
	/// The shield's step is named IncreaseStat, like the remote bot's, rather than IncreasePower as
	/// on the damage skills.
	/// </summary>
	public static int player2_SkillShieldGrade = 1;
	public static int player2_SkillShieldIncreaseStat = 1;
	/// <summary>
	/// A fixed literal, so it stays the same whatever Localization would return for the player
	/// names.
	/// </summary>
	public static string player2_SkillCallRemoteBotName = "리모트 봇";
	/// <summary>
	/// The bot's Hp and Power are both 0.2 while its Stat is 80 and its Speed 3; they are
	/// independent constants and nothing in this class combines them.
	/// </summary>
	public static float player2_SkillCallRemoteBotHp = 0.2f;
	public static float player2_SkillCallRemoteBotPower = 0.2f;
	public static float player2_SkillCallRemoteBotSpeed = 3.0f;
	/// <summary>
	/// The bot's upgradable value follows the Stat, StatGrade and IncreaseStat pattern, starting at
	/// 80 with grade 1 and a step of 8.
	/// </summary>
	public static float player2_SkillCallRemoteBotStat = 80.0f;
	public static int player2_SkillCallRemoteBotStatGrade = 1;
	public static int player2_SkillCallRemoteBotIncreaseStat = 8;
	public static float player2_SkillCallRemoteBotSpendSp = 50.0f;
	public static float player2_SkillCallRemoteBotCoolTime = 4.0f;

// --------------------------------------------

// 플레이어 3
// --------------------------------------------
	public static string player3_Name = "로리엔";
// --------------------------------------------

// NPC
// --------------------------------------------
	public static string npc1_Name = "아이반";
	public static string npc2_Name = "케이트";
	public static string npc3_Name = "공사장 인부";
// --------------------------------------------

// 회피 성공 시 누적 포인트
// --------------------------------------------
	public static float playerEvadeSuccessGetSpPoint = 20.0f;
	public static float playerAttackSuccessGetSpPoint = 8.0f;
// --------------------------------------------

// 회피 시 소모 포인트
// --------------------------------------------
	public static float playerEvadeSpendSpPoint = 0.0f;
	public static float playerEvadeAttackSpendSpPoint = 5.0f;
// --------------------------------------------

// 추가 능력치
// --------------------------------------------
	public static float playerSpRegenerateTime = 3.0f;
	public static float playerArmorRegenerateTime = 15.0f;
// --------------------------------------------

// 플레이어 스킬
// --------------------------------------------
	public static float playerSkillHealPoint = 100.0f;
	public static float playerSkillHealSpendSp = 50.0f;
	public static float playerSkillHealCoolTime = 15.0f;

	public static float playerSkillMagnetSpendSp = 30.0f;
	public static float playerSkillMagnetCoolTime = 3.0f;

	/// <summary>
	/// OverDrive's three boost factors are all above 1 (1.4, 1.1 and 2.0); overDriveItemPowerUp
	/// further down is a separate field at 1.6.
	/// </summary>
	public static float playerSkillOverDriveCoolTime = 1.0f;
	public static float playerSkillOverDriveSpendSp = 10.0f;
	public static float playerOverDrivePowerUp = 1.4f;
	public static float playerOverDriveSpeedUp = 1.1f;
	public static float playerOverDriveDamageUp = 2.0f;
// --------------------------------------------

// 기능
// --------------------------------------------
	public static float playerItemPowerUp = 1.2f;
	public static float playerItemSpeedUp = 1.2f;
	public static float overDriveItemPowerUp = 1.6f;
// --------------------------------------------
// --------------------------------------------

// 스킬 강화
// --------------------------------------------
	public static int player1_HpGrade = 1;
	public static int player1_SpGrade = 1;
	public static int player1_ArmorHpGrade = 1;
	public static int player1_PowerGrade = 1;
	public static int player2_HpGrade = 1;
	public static int player2_SpGrade = 1;
	public static int player2_ArmorHpGrade = 1;
	public static int player2_PowerGrade = 1;
	/// <summary>
	/// A skill upgrade costs 400 and a stat upgrade 300; each is one shared value, not a table per
	/// grade.
	/// </summary>
	public static int upgradeSkillPrice = 400;
	public static int upgradeStatPrice = 300;
	/// <summary>
	/// Unlike the int grades, this cap is a float (500.0).
	/// </summary>
	public static float playerMaxUpgradeStat = 500.0f;
	/// <summary>
	/// These four step sizes start with a capital P, unlike the other fields, and are ints: 20 HP,
	/// 10 SP, 15 armor and 5 power per step.
	/// </summary>
	public static int PlayerUpgradeIncreaseHp = 20;
	public static int PlayerUpgradeIncreaseSp = 10;
	public static int PlayerUpgradeIncreaseArmorHp = 15;
	public static int PlayerUpgradeIncreasePower = 5;
	public static int upgradeMaxGrade = 20;
// --------------------------------------------

	// 의상 목록

	// 이반 기본의상
	public static string chID001_CostumeName = "현장 배치용 안전복";
	public static int chID001_CostumePrice = 0;
	public static int chID001_CostumeSpecialPrice = 0;
	/// <summary>
	/// chID001 is the only costume whose Get starts at 1, and its price and special price are both
	/// 0; every other Get starts at 0.
	/// </summary>
	public static int chID001_Get = 1;
	public static float chID001_IncreaseHp = 0.0f;
	public static float chID001_IncreaseSp = 0.0f;
	public static float chID001_IncreaseArmorHp = 0.0f;
	public static float chID001_IncreasePower = 0.0f;
	public static float chID001_IncreaseSpeed = 0.0f;
	public static bool chID001_IncreaseNoMez = false;
	public static float chID001_IncreaseItemKeepTime = 0.0f;
	public static float chID001_IncreaseSpRegenerate = 0.0f;
	public static float chID001_IncreaseArmorRegenerate = 0.0f;

	public static string chID002_CostumeName = "하얀 악마";
	/// <summary>
	/// Among this block's bonuses only SpRegenerate is non-zero, at 15.
	/// </summary>
	public static int chID002_CostumePrice = 8000;
	public static int chID002_CostumeSpecialPrice = 4500;
	public static int chID002_Get = 0;
	public static float chID002_IncreaseHp = 0.0f;
	public static float chID002_IncreaseSp = 0.0f;
	public static float chID002_IncreaseArmorHp = 0.0f;
	public static float chID002_IncreasePower = 0.0f;
	public static float chID002_IncreaseSpeed = 0.0f;
	public static bool chID002_IncreaseNoMez = false;
	public static float chID002_IncreaseItemKeepTime = 0.0f;
	public static float chID002_IncreaseSpRegenerate = 15.0f;
	public static float chID002_IncreaseArmorRegenerate = 0.0f;

	public static string chID003_CostumeName = "드래곤즈";
	public static int chID003_CostumePrice = 11000;
	public static int chID003_CostumeSpecialPrice = 3200;
	public static int chID003_Get = 0;
	public static float chID003_IncreaseHp = 0.0f;
	public static float chID003_IncreaseSp = 0.0f;
	public static float chID003_IncreaseArmorHp = 0.0f;
	public static float chID003_IncreasePower = 0.0f;
	/// <summary>
	/// Speed at 1.0 is this block's only bonus.
	/// </summary>
	public static float chID003_IncreaseSpeed = 1.0f;
	public static bool chID003_IncreaseNoMez = false;
	public static float chID003_IncreaseItemKeepTime = 0.0f;
	public static float chID003_IncreaseSpRegenerate = 0.0f;
	public static float chID003_IncreaseArmorRegenerate = 0.0f;

	public static string chID004_CostumeName = "아미디펜더 안전복";
	public static int chID004_CostumePrice = 14000;
	public static int chID004_CostumeSpecialPrice = 6500;
	public static int chID004_Get = 0;
	public static float chID004_IncreaseHp = 0.0f;
	/// <summary>
	/// Combines an SP bonus of 70 with a power bonus of 45.
	/// </summary>
	public static float chID004_IncreaseSp = 70.0f;
	public static float chID004_IncreaseArmorHp = 0.0f;
	public static float chID004_IncreasePower = 45.0f;
	public static float chID004_IncreaseSpeed = 0.0f;
	public static bool chID004_IncreaseNoMez = false;
	public static float chID004_IncreaseItemKeepTime = 0.0f;
	public static float chID004_IncreaseSpRegenerate = 0.0f;
	public static float chID004_IncreaseArmorRegenerate = 0.0f;

	public static string chID005_CostumeName = "안전제일 안전복";
	public static int chID005_CostumePrice = 16000;
	public static int chID005_CostumeSpecialPrice = 6100;
	public static int chID005_Get = 0;
	/// <summary>
	/// Combines an HP bonus of 80 with an armor bonus of 70.
	/// </summary>
	public static float chID005_IncreaseHp = 80.0f;
	public static float chID005_IncreaseSp = 0.0f;
	public static float chID005_IncreaseArmorHp = 70.0f;
	public static float chID005_IncreasePower = 0.0f;
	public static float chID005_IncreaseSpeed = 0.0f;
	public static bool chID005_IncreaseNoMez = false;
	public static float chID005_IncreaseItemKeepTime = 0.0f;
	public static float chID005_IncreaseSpRegenerate = 0.0f;
	public static float chID005_IncreaseArmorRegenerate = 0.0f;

	/// <summary>
	/// chID006 to chID010 share this name, a price of 100, a special price of 10 and all-zero
	/// bonuses.
	/// </summary>
	public static string chID006_CostumeName = "하약 악마";
	public static int chID006_CostumePrice = 100;
	public static int chID006_CostumeSpecialPrice = 10;
	public static int chID006_Get = 0;
	public static float chID006_IncreaseHp = 0.0f;
	public static float chID006_IncreaseSp = 0.0f;
	public static float chID006_IncreaseArmorHp = 0.0f;
	public static float chID006_IncreasePower = 0.0f;
	public static float chID006_IncreaseSpeed = 0.0f;
	public static bool chID006_IncreaseNoMez = false;
	public static float chID006_IncreaseItemKeepTime = 0.0f;
	public static float chID006_IncreaseSpRegenerate = 0.0f;
	public static float chID006_IncreaseArmorRegenerate = 0.0f;
	/// <summary>
	/// Built once by concatenation from chID102's HP, SP and speed fields, not from chID006's own
	/// zero bonuses. C# runs static initializers in declaration order and chID102 is declared
	/// further down, so moving these blocks changes the captured text, and later writes to chID102
	/// never refresh it.
	/// </summary>
	public static string chID006_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 리첼 기본
	public static string chID007_CostumeName = "하약 악마";
	public static int chID007_CostumePrice = 100;
	public static int chID007_CostumeSpecialPrice = 10;
	public static int chID007_Get = 0;
	public static float chID007_IncreaseHp = 0.0f;
	public static float chID007_IncreaseSp = 0.0f;
	public static float chID007_IncreaseArmorHp = 0.0f;
	public static float chID007_IncreasePower = 0.0f;
	public static float chID007_IncreaseSpeed = 0.0f;
	public static bool chID007_IncreaseNoMez = false;
	public static float chID007_IncreaseItemKeepTime = 0.0f;
	public static float chID007_IncreaseSpRegenerate = 0.0f;
	public static float chID007_IncreaseArmorRegenerate = 0.0f;
	/// <summary>
	/// Same expression as chID006_Bonus, with the same declaration-order dependency on chID102.
	/// </summary>
	public static string chID007_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 유리 기본
	public static string chID008_CostumeName = "하약 악마";
	public static int chID008_CostumePrice = 100;
	public static int chID008_CostumeSpecialPrice = 10;
	public static int chID008_Get = 0;
	public static float chID008_IncreaseHp = 0.0f;
	public static float chID008_IncreaseSp = 0.0f;
	public static float chID008_IncreaseArmorHp = 0.0f;
	public static float chID008_IncreasePower = 0.0f;
	public static float chID008_IncreaseSpeed = 0.0f;
	public static bool chID008_IncreaseNoMez = false;
	public static float chID008_IncreaseItemKeepTime = 0.0f;
	public static float chID008_IncreaseSpRegenerate = 0.0f;
	public static float chID008_IncreaseArmorRegenerate = 0.0f;
	public static string chID008_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 릴라 기본
	public static string chID009_CostumeName = "하약 악마";
	public static int chID009_CostumePrice = 100;
	public static int chID009_CostumeSpecialPrice = 10;
	public static int chID009_Get = 0;
	public static float chID009_IncreaseHp = 0.0f;
	public static float chID009_IncreaseSp = 0.0f;
	public static float chID009_IncreaseArmorHp = 0.0f;
	public static float chID009_IncreasePower = 0.0f;
	public static float chID009_IncreaseSpeed = 0.0f;
	public static bool chID009_IncreaseNoMez = false;
	public static float chID009_IncreaseItemKeepTime = 0.0f;
	public static float chID009_IncreaseSpRegenerate = 0.0f;
	public static float chID009_IncreaseArmorRegenerate = 0.0f;
	public static string chID009_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 카트리나 기본
	public static string chID010_CostumeName = "하약 악마";
	public static int chID010_CostumePrice = 100;
	public static int chID010_CostumeSpecialPrice = 10;
	public static int chID010_Get = 0;
	public static float chID010_IncreaseHp = 0.0f;
	public static float chID010_IncreaseSp = 0.0f;
	public static float chID010_IncreaseArmorHp = 0.0f;
	public static float chID010_IncreasePower = 0.0f;
	public static float chID010_IncreaseSpeed = 0.0f;
	public static bool chID010_IncreaseNoMez = false;
	public static float chID010_IncreaseItemKeepTime = 0.0f;
	public static float chID010_IncreaseSpRegenerate = 0.0f;
	public static float chID010_IncreaseArmorRegenerate = 0.0f;
	/// <summary>
	/// Same expression as chID006_Bonus; chID007 to chID010 all repeat it.
	/// </summary>
	public static string chID010_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	public static string chID101_CostumeName = "자체 제작 안전복 MK-4";
	public static int chID101_CostumePrice = 1000;
	public static int chID101_CostumeSpecialPrice = 100;
	public static int chID101_Get = 0;
	public static float chID101_IncreaseHp = 0.0f;
	public static float chID101_IncreaseSp = 0.0f;
	public static float chID101_IncreaseArmorHp = 0.0f;
	public static float chID101_IncreasePower = 0.0f;
	public static float chID101_IncreaseSpeed = 0.0f;
	public static bool chID101_IncreaseNoMez = false;
	public static float chID101_IncreaseItemKeepTime = 0.0f;
	public static float chID101_IncreaseSpRegenerate = 0.0f;
	public static float chID101_IncreaseArmorRegenerate = 0.0f;
	/// <summary>
	/// A fixed literal, so unlike the other Bonus strings it depends on no other field.
	/// </summary>
	public static string chID101_Bonus = "추가 능력이 없습니다";

	public static string chID102_CostumeName = "붉은 혜성";
	public static int chID102_CostumePrice = 8000;
	public static int chID102_CostumeSpecialPrice = 3700;
	public static int chID102_Get = 0;
	public static float chID102_IncreaseHp = 0.0f;
	public static float chID102_IncreaseSp = 0.0f;
	public static float chID102_IncreaseArmorHp = 0.0f;
	public static float chID102_IncreasePower = 0.0f;
	public static float chID102_IncreaseSpeed = 1.0f;
	/// <summary>
	/// chID102 is the only costume with NoMez set to true, and it also adds 1.0 speed.
	/// </summary>
	public static bool chID102_IncreaseNoMez = true;
	public static float chID102_IncreaseItemKeepTime = 0.0f;
	public static float chID102_IncreaseSpRegenerate = 0.0f;
	public static float chID102_IncreaseArmorRegenerate = 0.0f;

	public static string chID103_CostumeName = "블랙 나이트 안전복";
	public static int chID103_CostumePrice = 16000;
	public static int chID103_CostumeSpecialPrice = 6100;
	public static int chID103_Get = 0;
	/// <summary>
	/// Equal HP and SP bonuses of 60.
	/// </summary>
	public static float chID103_IncreaseHp = 60.0f;
	public static float chID103_IncreaseSp = 60.0f;
	public static float chID103_IncreaseArmorHp = 0.0f;
	public static float chID103_IncreasePower = 0.0f;
	public static float chID103_IncreaseSpeed = 0.0f;
	public static bool chID103_IncreaseNoMez = false;
	public static float chID103_IncreaseItemKeepTime = 0.0f;
	public static float chID103_IncreaseSpRegenerate = 0.0f;
	public static float chID103_IncreaseArmorRegenerate = 0.0f;

	public static string chID104_CostumeName = "스팀팩 안전복";
	public static int chID104_CostumePrice = 12000;
	public static int chID104_CostumeSpecialPrice = 4400;
	public static int chID104_Get = 0;
	public static float chID104_IncreaseHp = 0.0f;
	public static float chID104_IncreaseSp = 0.0f;
	public static float chID104_IncreaseArmorHp = 0.0f;
	public static float chID104_IncreasePower = 0.0f;
	public static float chID104_IncreaseSpeed = 0.0f;
	public static bool chID104_IncreaseNoMez = false;
	/// <summary>
	/// ItemKeepTime of 20 is the only non-zero bonus, and no other costume sets ItemKeepTime.
	/// </summary>
	public static float chID104_IncreaseItemKeepTime = 20.0f;
	public static float chID104_IncreaseSpRegenerate = 0.0f;
	public static float chID104_IncreaseArmorRegenerate = 0.0f;

	public static string chID105_CostumeName = "배틀아머 안전복";
	public static int chID105_CostumePrice = 14000;
	public static int chID105_CostumeSpecialPrice = 5900;
	public static int chID105_Get = 0;
	public static float chID105_IncreaseHp = 0.0f;
	public static float chID105_IncreaseSp = 0.0f;
	public static float chID105_IncreaseArmorHp = 0.0f;
	/// <summary>
	/// Combines a power bonus of 35 with an SP regeneration bonus of 10.
	/// </summary>
	public static float chID105_IncreasePower = 35.0f;
	public static float chID105_IncreaseSpeed = 0.0f;
	public static bool chID105_IncreaseNoMez = false;
	public static float chID105_IncreaseItemKeepTime = 0.0f;
	public static float chID105_IncreaseSpRegenerate = 10.0f;
	public static float chID105_IncreaseArmorRegenerate = 0.0f;

	// 붉은 혜성 - 리첼 별
	public static string chID106_CostumeName = "붉은 혜성";
	public static int chID106_CostumePrice = 100;
	public static int chID106_CostumeSpecialPrice = 10;
	public static int chID106_Get = 0;
	public static float chID106_IncreaseHp = 0.0f;
	public static float chID106_IncreaseSp = 0.0f;
	public static float chID106_IncreaseArmorHp = 0.0f;
	public static float chID106_IncreasePower = 0.0f;
	public static float chID106_IncreaseSpeed = 0.0f;
	public static bool chID106_IncreaseNoMez = false;
	public static float chID106_IncreaseItemKeepTime = 0.0f;
	public static float chID106_IncreaseSpRegenerate = 0.0f;
	public static float chID106_IncreaseArmorRegenerate = 0.0f;
	/// <summary>
	/// chID102 is declared above, so this initializer reads its set values: HP 0, SP 0 and speed
	/// 1.0, which float-to-string turns into 1, giving the lines HP 증가 +0, SP 증가 +0 and 속도 증가 +1.
	/// </summary>
	public static string chID106_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 붉은 혜성 - 유리 별
	public static string chID107_CostumeName = "붉은 혜성";
	public static int chID107_CostumePrice = 100;
	public static int chID107_CostumeSpecialPrice = 10;
	public static int chID107_Get = 0;
	public static float chID107_IncreaseHp = 0.0f;
	public static float chID107_IncreaseSp = 0.0f;
	public static float chID107_IncreaseArmorHp = 0.0f;
	public static float chID107_IncreasePower = 0.0f;
	public static float chID107_IncreaseSpeed = 0.0f;
	public static bool chID107_IncreaseNoMez = false;
	public static float chID107_IncreaseItemKeepTime = 0.0f;
	public static float chID107_IncreaseSpRegenerate = 0.0f;
	public static float chID107_IncreaseArmorRegenerate = 0.0f;
	public static string chID107_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 붉은 혜성 - 릴라 별
	public static string chID108_CostumeName = "붉은 혜성";
	public static int chID108_CostumePrice = 100;
	public static int chID108_CostumeSpecialPrice = 10;
	public static int chID108_Get = 0;
	public static float chID108_IncreaseHp = 0.0f;
	public static float chID108_IncreaseSp = 0.0f;
	public static float chID108_IncreaseArmorHp = 0.0f;
	public static float chID108_IncreasePower = 0.0f;
	public static float chID108_IncreaseSpeed = 0.0f;
	public static bool chID108_IncreaseNoMez = false;
	public static float chID108_IncreaseItemKeepTime = 0.0f;
	public static float chID108_IncreaseSpRegenerate = 0.0f;
	public static float chID108_IncreaseArmorRegenerate = 0.0f;
	public static string chID108_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 붉은 혜성 - 카트리나 별
	public static string chID109_CostumeName = "붉은 혜성";
	public static int chID109_CostumePrice = 100;
	public static int chID109_CostumeSpecialPrice = 10;
	public static int chID109_Get = 0;
	public static float chID109_IncreaseHp = 0.0f;
	public static float chID109_IncreaseSp = 0.0f;
	public static float chID109_IncreaseArmorHp = 0.0f;
	public static float chID109_IncreasePower = 0.0f;
	public static float chID109_IncreaseSpeed = 0.0f;
	public static bool chID109_IncreaseNoMez = false;
	public static float chID109_IncreaseItemKeepTime = 0.0f;
	public static float chID109_IncreaseSpRegenerate = 0.0f;
	public static float chID109_IncreaseArmorRegenerate = 0.0f;
	public static string chID109_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;

	// 붉은 혜성 - 쉴라 별
	public static string chID110_CostumeName = "붉은 혜성";
	public static int chID110_CostumePrice = 100;
	public static int chID110_CostumeSpecialPrice = 10;
	public static int chID110_Get = 0;
	public static float chID110_IncreaseHp = 0.0f;
	public static float chID110_IncreaseSp = 0.0f;
	public static float chID110_IncreaseArmorHp = 0.0f;
	public static float chID110_IncreasePower = 0.0f;
	public static float chID110_IncreaseSpeed = 0.0f;
	public static bool chID110_IncreaseNoMez = false;
	public static float chID110_IncreaseItemKeepTime = 0.0f;
	public static float chID110_IncreaseSpRegenerate = 0.0f;
	public static float chID110_IncreaseArmorRegenerate = 0.0f;
	/// <summary>
	/// Same expression and result as chID106_Bonus; chID106 to chID110 all show chID102's bonuses
	/// rather than their own zero fields.
	/// </summary>
	public static string chID110_Bonus = "HP 증가 +" + chID102_IncreaseHp + "\nSP 증가 +" + chID102_IncreaseSp + "\n속도 증가 +" + chID102_IncreaseSpeed;
}
