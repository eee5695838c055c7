/*
 * Runs the player character: Start builds HP, SP, armor, power and speed from the
 * Common_CharacterDB values for the selected characterID plus that character's costume bonuses,
 * then Update ticks buff timers, SP and armor regeneration, the kill-combo display and magnet
 * drag, and moves the player by keyboard or joystick or, in auto battle, chases and attacks the
 * nearest tagged enemy. Combat is a state machine on PS backed by many bool flags (movePossible,
 * DontAttack, EvadePossible, isHitStuck, isSkillUse, isArmorBreak). Button and skill methods set a
 * state and fire an Animator trigger, and the matching ...Back methods restore the flags
 * afterwards. Damage enters through Hit and MezDamageHit, which can lead to ArmorBreak, HitStuck
 * or Die. Nearly every stat change is pushed to the UI_Controller found on the "GameManager"
 * object, and game-wide flags such as GameProgress and GameProgressPlayer live in the static
 * Common class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using UnityChan;
using UnityEngine;
using UnityEngine.UI;
using XInputDotNetPure;

/// <summary>
/// MonoBehaviour: Unity calls OnEnable on each activation, Start once before the first Update, and
/// Update every frame. Its public fields are serialized by Unity and can also be read and written
/// by other classes.
/// </summary>
public class Player_Controller : MonoBehaviour
{
	/// <summary>
	/// Builds the starting stats in a fixed order: the costume bonuses must be copied before the
	/// stat sums below, because every sum adds a costume term. If characterID falls outside both
	/// 1–100 and 101–200, no stat block runs, and HP, SP, power, speed and armor keep their field
	/// defaults of zero while playerName stays null.
	/// </summary>
	private void Start()
	{
		// Cached so RotateCoroutine can rotate the player without looking up the transform every
		// frame.
		this._playerTransform = base.transform;
		// Baseline tints that HitMaterialBlink and GoodMaterialBlink restore after their 0.2
		// second flash: _Color white and _HColor 60% grey.
		this.SetBasicColor = new Color(1f, 1f, 1f);
		this.SetBasicHColor = new Color(0.6f, 0.6f, 0.6f);
		// Starting the shown kill count at 0 means KillComboCheck pushes nothing to the UI until
		// contunuousKillCount changes.
		this.checkKillNum = 0;
		Common.bestContunuousKill = 0;
		// With GameProgressPlayer false, ButtonAttack, Hit, MoveInput and the skills stay inert
		// until another script sets it true.
		Common.GameProgressPlayer = false;
		// The SP regeneration countdown starts full, so the first SP tick comes one
		// playerSpRegenerateTime after the match begins, not at once.
		this.SpRegenerateCheck = Common_CharacterDB.playerSpRegenerateTime;
		// The skill camera is switched off whenever the scene has no object named "PoolBoss".
		if (GameObject.Find("PoolBoss") == null)
		{
			this.SkillCamera.SetActive(false);
		}
		// anim must be set before MainMenuIdle runs further down, since that call fires Animator
		// triggers.
		this.anim = base.GetComponent<Animator>();
		// Skill power is base plus grade times the per-grade step, for example 50 + 2 × 5 = 60.
		// The player1_ values are used here whatever character is chosen.
		this.skillMinePower = Common_CharacterDB.player1_SkillMinePower + Common_CharacterDB.player1_SkillMinePowerGrade * Common_CharacterDB.player1_SkillMineIncreasePower;
		this.skillGiantSpannerPower = Common_CharacterDB.player1_SkillGiantSpannerPower + Common_CharacterDB.player1_SkillGiantSpannerPowerGrade * Common_CharacterDB.player1_SkillGiantSpannerIncreasePower;
		// Costume table: each block copies the nine costume values of one characterID, for ids
		// 1–10 and 101–110. The ids are exclusive, so at most one block matches; any other id
		// leaves all nine at 0 or false, and stats then come only from base and grade.
		if (Common_CharacterDB.characterID == 1)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID001_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID001_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID001_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID001_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID001_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID001_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID001_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID001_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID001_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 2)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID002_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID002_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID002_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID002_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID002_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID002_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID002_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID002_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID002_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 3)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID003_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID003_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID003_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID003_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID003_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID003_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID003_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID003_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID003_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 4)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID004_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID004_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID004_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID004_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID004_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID004_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID004_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID004_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID004_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 5)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID005_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID005_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID005_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID005_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID005_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID005_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID005_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID005_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID005_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 6)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID006_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID006_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID006_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID006_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID006_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID006_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID006_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID006_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID006_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 7)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID007_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID007_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID007_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID007_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID007_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID007_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID007_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID007_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID007_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 8)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID008_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID008_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID008_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID008_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID008_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID008_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID008_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID008_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID008_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 9)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID009_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID009_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID009_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID009_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID009_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID009_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID009_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID009_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID009_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 10)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID010_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID010_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID010_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID010_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID010_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID010_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID010_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID010_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID010_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 101)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID101_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID101_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID101_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID101_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID101_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID101_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID101_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID101_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID101_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 102)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID102_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID102_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID102_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID102_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID102_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID102_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID102_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID102_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID102_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 103)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID103_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID103_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID103_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID103_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID103_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID103_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID103_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID103_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID103_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 104)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID104_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID104_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID104_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID104_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID104_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID104_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID104_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID104_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID104_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 105)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID105_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID105_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID105_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID105_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID105_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID105_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID105_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID105_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID105_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 106)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID106_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID106_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID106_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID106_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID106_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID106_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID106_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID106_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID106_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 107)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID107_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID107_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID107_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID107_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID107_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID107_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID107_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID107_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID107_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 108)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID108_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID108_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID108_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID108_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID108_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID108_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID108_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID108_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID108_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 109)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID109_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID109_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID109_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID109_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID109_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID109_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID109_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID109_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID109_IncreaseArmorRegenerate;
		}
		if (Common_CharacterDB.characterID == 110)
		{
			this.costumeIncreaseHp = Common_CharacterDB.chID110_IncreaseHp;
			this.costumeIncreaseSp = Common_CharacterDB.chID110_IncreaseSp;
			this.costumeIncreaseArmorHp = Common_CharacterDB.chID110_IncreaseArmorHp;
			this.costumeIncreasePower = Common_CharacterDB.chID110_IncreasePower;
			this.costumeIncreaseSpeed = Common_CharacterDB.chID110_IncreaseSpeed;
			this.costumeIncreaseNoMez = Common_CharacterDB.chID110_IncreaseNoMez;
			this.costumeIncreaseItemKeepTime = Common_CharacterDB.chID110_IncreaseItemKeepTime;
			this.costumeIncreaseSpRegenerate = Common_CharacterDB.chID110_IncreaseSpRegenerate;
			this.costumeIncreaseArmorRegenerate = Common_CharacterDB.chID110_IncreaseArmorRegenerate;
		}
		// Ids 1–100 take the player1_ base stats and ids 101–200 the player2_ ones. Each stat is
		// base + grade × upgrade step + costume bonus, for example HP 100 + 3 × 10 + 20 = 150, and
		// the max values start equal to the current ones.
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.playerName = Localization.Get("Player1Name");
			this.playerHp = Common_CharacterDB.player1_Hp + Common_CharacterDB.player1_HpGrade * Common_CharacterDB.PlayerUpgradeIncreaseHp + this.costumeIncreaseHp;
			this.playerMaxHp = this.playerHp;
			this.playerSp = Common_CharacterDB.player1_Sp + Common_CharacterDB.player1_SpGrade * Common_CharacterDB.PlayerUpgradeIncreaseSp + this.costumeIncreaseSp;
			this.playerMaxSp = this.playerSp;
			this.playerPower = Common_CharacterDB.player1_Power + Common_CharacterDB.player1_PowerGrade * Common_CharacterDB.PlayerUpgradeIncreasePower + this.costumeIncreasePower;
			// temp_PlayerPower and temp_PlayerSpeed keep the unbuffed values that Item_PowerUpEnd
			// and Item_SpeedUpEnd restore when a buff runs out.
			this.temp_PlayerPower = this.playerPower;
			// Speed has no grade term: it is the base speed plus the costume bonus only.
			this.playerSpeed = Common_CharacterDB.player1_Speed + this.costumeIncreaseSpeed;
			this.temp_PlayerSpeed = this.playerSpeed;
			this.playerBasicAttackSpeed = Common_CharacterDB.player1_BasicAttackSpeed;
			this.playerArmor = Common_CharacterDB.player1_ArmorHp + Common_CharacterDB.player1_ArmorHpGrade * Common_CharacterDB.PlayerUpgradeIncreaseArmorHp + this.costumeIncreaseArmorHp;
			this.playerMaxArmor = this.playerArmor;
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.playerName = Localization.Get("Player2Name");
			this.playerHp = Common_CharacterDB.player2_Hp + Common_CharacterDB.player2_HpGrade * Common_CharacterDB.PlayerUpgradeIncreaseHp + this.costumeIncreaseHp;
			this.playerMaxHp = this.playerHp;
			this.playerSp = Common_CharacterDB.player2_Sp + Common_CharacterDB.player2_SpGrade * Common_CharacterDB.PlayerUpgradeIncreaseSp + this.costumeIncreaseSp;
			this.playerMaxSp = this.playerSp;
			this.playerPower = Common_CharacterDB.player2_Power + Common_CharacterDB.player2_PowerGrade * Common_CharacterDB.PlayerUpgradeIncreasePower + this.costumeIncreasePower;
			this.temp_PlayerPower = this.playerPower;
			this.playerSpeed = Common_CharacterDB.player2_Speed + this.costumeIncreaseSpeed;
			this.temp_PlayerSpeed = this.playerSpeed;
			this.playerBasicAttackSpeed = Common_CharacterDB.player2_BasicAttackSpeed;
			this.playerArmor = Common_CharacterDB.player2_ArmorHp + Common_CharacterDB.player2_ArmorHpGrade * Common_CharacterDB.PlayerUpgradeIncreaseArmorHp + this.costumeIncreaseArmorHp;
			this.playerMaxArmor = this.playerArmor;
		}
		// The lookups below go by object name. If "GameManager" is absent, UI stays unset, and the
		// many this.UI calls in combat, items and regeneration all depend on it.
		this.shake = base.gameObject.GetComponent<ObjectShake>();
		if (GameObject.Find("GameManager") != null)
		{
			this.UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
		}
		// MovementJoystick is public, so it may already be set in the inspector; this lookup only
		// replaces it when an object named "CNJoystickMovement" exists.
		if (GameObject.Find("CNJoystickMovement") != null)
		{
			this.MovementJoystick = GameObject.Find("CNJoystickMovement").GetComponent<CNAbstractController>();
		}
		// Turns the player to face -Z (yaw -180), the same pose PositionInit restores at the end
		// of a match.
		base.transform.localRotation = Quaternion.Euler(new Vector3(0f, -180f, 0f));
		// Renderer.material gives this renderer its own material instance, so the blink coroutines
		// tint only this character and not the shared asset.
		this.bodyMat = this.body.GetComponent<Renderer>();
		this.armorMat = this.armor.GetComponent<Renderer>();
		this.MainMenuIdle();
		// Option_TargetLock 1 turns on the automatic facing in ButtonAttack; any other value turns
		// it off.
		if (Common.Option_TargetLock == 1)
		{
			this.TargetLockOn();
		}
		else
		{
			this.TargetLockOff();
		}
		// Common.Option_Language is reloaded from ObscuredPrefs every time a player starts,
		// replacing whatever value it held before.
		Common.Option_Language = ObscuredPrefs.GetInt("Option_Language");
		// extraCostume 81 selects basicTexture for the body and armor meshes; every other value
		// selects extraTexture. MainMenuIdle tests the same value to choose its spring-bone
		// settings.
		if (Common.extraCostume == 81)
		{
			this.bodyMesh.GetComponent<Renderer>().material.mainTexture = this.basicTexture;
			this.armorMesh.GetComponent<Renderer>().material.mainTexture = this.basicTexture;
			return;
		}
		this.bodyMesh.GetComponent<Renderer>().material.mainTexture = this.extraTexture;
		this.armorMesh.GetComponent<Renderer>().material.mainTexture = this.extraTexture;
	}

	/// <summary>
	/// In Unity, OnEnable runs before Start, so on the first activation mainIdle is still 0 and the
	/// pose is skipped. Only MainMenuIdle's "CameraOrbitPoint" branch sets mainIdle to 2, so only
	/// there does a later re-enable replay the pose.
	/// </summary>
	private void OnEnable()
	{
		if (this.mainIdle > 1)
		{
			this.MainMenuIdle();
		}
	}

	/// <summary>
	/// Picks spring-bone stiffness and drag by costume (0.06 and 0.08 for costume 81, otherwise 1
	/// and 1), then picks the Animator trigger by scene. With "CameraOrbitPoint" present it fires
	/// "Win" and marks mainIdle; with "GameManager" present it fires "Intro_Battle"; otherwise it
	/// fires "Win". All three branches write the same two values into every SpringBone.
	/// </summary>
	public void MainMenuIdle()
	{
		float stiffnessForce;
		float dragForce;
		if (Common.extraCostume == 81)
		{
			stiffnessForce = 0.06f;
			dragForce = 0.08f;
		}
		else
		{
			stiffnessForce = 1f;
			dragForce = 1f;
		}
		if (GameObject.Find("CameraOrbitPoint") != null)
		{
			this.anim.SetTrigger("Win");
			this.mainIdle = 2;
			for (int i = 0; i < this.boneSetting.Length; i++)
			{
				this.boneSetting[i].stiffnessForce = stiffnessForce;
				this.boneSetting[i].dragForce = dragForce;
			}
			return;
		}
		if (GameObject.Find("GameManager") != null)
		{
			this.anim.SetTrigger("Intro_Battle");
			for (int j = 0; j < this.boneSetting.Length; j++)
			{
				this.boneSetting[j].stiffnessForce = stiffnessForce;
				this.boneSetting[j].dragForce = dragForce;
			}
			return;
		}
		this.anim.SetTrigger("Win");
		for (int k = 0; k < this.boneSetting.Length; k++)
		{
			this.boneSetting[k].stiffnessForce = stiffnessForce;
			this.boneSetting[k].dragForce = dragForce;
		}
	}

	/// <summary>
	/// targetLockCheck is read only by ButtonAttack; Start sets it from Common.Option_TargetLock.
	/// </summary>
	public void TargetLockOn()
	{
		this.targetLockCheck = true;
	}

	public void TargetLockOff()
	{
		this.targetLockCheck = false;
	}

	/// <summary>
	/// While evadeAttackCheck is true and no evade attack is running, the next ButtonAttack
	/// performs EvadeAttack instead of the normal combo.
	/// </summary>
	public void EvadeAttackOn()
	{
		this.evadeAttackCheck = true;
	}

	public void EvadeAttackOff()
	{
		this.evadeAttackCheck = false;
	}

	/// <summary>
	/// Handles an attack press; nothing happens until GameProgressPlayer is true, while the armor
	/// is broken, or during OverDrive. It first may turn toward a nearby target, then may start an
	/// evade attack, and otherwise advances the three-hit combo.
	/// </summary>
	public void ButtonAttack()
	{
		if (Common.GameProgressPlayer && !this.isArmorBreak)
		{
			if (this.PS != PlayerState.Skill_OverDrive)
			{
				if (this.targetLockCheck)
				{
					// The probe sphere sits 1.2 units in front of the player with a 2.2 radius, so
					// it reaches about 3.4 units ahead and 1 unit behind.
					Collider[] colliders = Physics.OverlapSphere(base.transform.position + base.transform.forward * 1.2f, 2.2f);
					for (int i = 0; i < colliders.Length; i++)
					{
						// An "Enemy" collider turns the player and ends the press without
						// attacking. attackEnemyAutoDirection then stays true until Attack1,
						// Attack2, Attack3 or EvadeAttack clears it, so with an enemy in range,
						// presses alternate between turning and attacking.
						if (colliders[i].CompareTag("Enemy") && !this.attackEnemyAutoDirection)
						{
							base.transform.LookAt(colliders[i].transform);
							this.attackEnemyAutoDirection = true;
							return;
						}
						// "Mez", "ItemBox" and "EnemyBot" colliders turn the player but do not
						// return, so the same press still goes on to attack. Only the first
						// matching collider causes a turn.
						if (colliders[i].CompareTag("Mez") && !this.attackEnemyAutoDirection)
						{
							base.transform.LookAt(colliders[i].transform);
							this.attackEnemyAutoDirection = true;
						}
						else if (colliders[i].CompareTag("ItemBox") && !this.attackEnemyAutoDirection)
						{
							base.transform.LookAt(colliders[i].transform);
							this.attackEnemyAutoDirection = true;
						}
						else if (colliders[i].CompareTag("EnemyBot") && !this.attackEnemyAutoDirection)
						{
							base.transform.LookAt(colliders[i].transform);
							this.attackEnemyAutoDirection = true;
						}
					}
				}
				// An armed evade attack takes the press in place of the combo; EvadeAttack clears
				// evadeAttackCheck so the next press returns to normal attacks.
				if (this.evadeAttackCheck && !this.evadeAttacking)
				{
					this.EvadeAttack();
					return;
				}
				// The combo advances only when PS and comboSet agree: Attack1 needs comboSet 0
				// outside Attack1, Attack2 needs Attack1 with comboSet 1, and Attack3 needs
				// Attack2 with comboSet 2. IncreaseCombo raises comboSet and ComboReset zeroes it;
				// any other pairing ignores the press.
				if (!this.DontAttack && !this.isHitStuck && this.PS != PlayerState.ArmorBreak && !this.isSkillUse)
				{
					if (this.PS != PlayerState.Attack1 && this.comboSet == 0)
					{
						this.Attack1();
						return;
					}
					if (this.PS == PlayerState.Attack1 && this.comboSet == 1)
					{
						this.Attack2();
						return;
					}
					if (this.PS == PlayerState.Attack2 && this.comboSet == 2)
					{
						this.Attack3();
					}
				}
			}
		}
	}

	/// <summary>
	/// Calls GetOnLift on every "Lift" collider within 4 units, so two lifts in range both receive
	/// the call. The call is blocked during the post-break grace period, OverDrive and any skill.
	/// </summary>
	public void GetOnLift()
	{
		Collider[] colliders = Physics.OverlapSphere(base.transform.position, 4f);
		for (int i = 0; i < colliders.Length; i++)
		{
			if (colliders[i].CompareTag("Lift") && !this.armorBreakUnbeatable && this.PS != PlayerState.Skill_OverDrive && !this.isSkillUse)
			{
				colliders[i].GetComponent<StagebyStageJump>().GetOnLift();
			}
		}
	}

	/// <summary>
	/// Same pattern as GetOnLift: every "Hostage" within 4 units is rescued unless the grace
	/// period, OverDrive or a skill is active.
	/// </summary>
	public void ResqueHostage()
	{
		Collider[] colliders = Physics.OverlapSphere(base.transform.position, 4f);
		for (int i = 0; i < colliders.Length; i++)
		{
			if (colliders[i].CompareTag("Hostage") && !this.armorBreakUnbeatable && this.PS != PlayerState.Skill_OverDrive && !this.isSkillUse)
			{
				colliders[i].GetComponent<Hostage>().RescueHostage();
			}
		}
	}

	/// <summary>
	/// An evade starts only when none of the blocking states hold: the match is in progress, a
	/// previous evade has finished (EvadePossible), and the player is not staggered, already
	/// evading, attacking-locked, armor-broken or using a skill.
	/// </summary>
	public void ButtonEvade()
	{
		if (Common.GameProgressPlayer && this.EvadePossible && !this.isHitStuck && !this.evadeTiming && !this.DontAttack && !this.isArmorBreak && !this.isSkillUse && this.PS != PlayerState.ArmorBreak && this.PS != PlayerState.Evade)
		{
			this.Evade();
		}
	}

	/// <summary>
	/// evadeMoveCheck enables the forward drift that ComboAttackMove applies during the Evade
	/// state.
	/// </summary>
	private void EvadeMoveStart()
	{
		this.evadeMoveCheck = true;
	}

	private void EvadeMoveEnd()
	{
		this.evadeMoveCheck = false;
	}

	/// <summary>
	/// Enters the Evade state: it cancels any pending evade attack, locks movement, attacks and a
	/// second evade, and frees facing through AttackingDirectionStart. Every SpringBone threshold
	/// is raised to 1; EvadeBack, EvadeAttack, ArmorBreak and Die set it back to 0.01.
	/// </summary>
	private void Evade()
	{
		this.evadeAttacking = false;
		this.evadeAttackCheck = false;
		this.evadeAttackMove = false;
		this.ROTATE_SPEED = 100f;
		this.anim.SetTrigger("Evade");
		// evadeTiming blocks movement in CommonMovementMethod and another ButtonEvade; EvadeStart
		// and EvadeEnd toggle the same flag.
		this.evadeTiming = true;
		this.DontAttack = true;
		this.movePossible = false;
		this.EvadePossible = false;
		this.anim.SetBool("Idle", false);
		this.anim.SetBool("Run", false);
		this.PS = PlayerState.Evade;
		this.EvadeMoveStart();
		this.AttackingDirectionStart();
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		for (int i = 0; i < this.boneSetting.Length; i++)
		{
			this.boneSetting[i].threshold = 1f;
		}
	}

	/// <summary>
	/// Restores control after an evade. Hit and HitStuckBack also call it, purely as a general flag
	/// reset. In auto battle it starts IdleWait so the player falls back to Idle when no input is
	/// held.
	/// </summary>
	private void EvadeBack()
	{
		this.EvadePossible = true;
		this.EnterMoveInput();
		this.DontAttack = false;
		this.attackingDirection = false;
		this.ROTATE_SPEED = 100f;
		this.evadeAttackCheck = false;
		this.evadeAttackMove = false;
		this.evadeAttacking = false;
		this.evadeMoveCheck = false;
		this.skillMoveCheck = false;
		this.attackMoveCheck = false;
		if (this.autoBattle)
		{
			base.StartCoroutine("IdleWait");
		}
		for (int i = 0; i < this.boneSetting.Length; i++)
		{
			this.boneSetting[i].threshold = 0.01f;
		}
	}

	/// <summary>
	/// Counts kills reported in quick succession; each call schedules OneShotKillInit 0.1 s later,
	/// and Invoke does not cancel earlier schedules. So 8 calls must arrive within 0.1 s of the
	/// first one to count. The 8th call triggers the jackpot once, and OneShotKillCheck blocks the
	/// 9th and later calls until the reset fires.
	/// </summary>
	public void OneShotKill()
	{
		this.OneShotKillNumberCheck++;
		if (this.OneShotKillNumberCheck >= 8 && !this.OneShotKillCheck)
		{
			this.MassiveKillCount++;
			// The shared massive-kill counter stops at massiveKillSuccessNumbersMax, while the
			// per-player MassiveKillCount is not capped.
			if (Common.massiveKillSuccessNumbers < Common.massiveKillSuccessNumbersMax)
			{
				Common.massiveKillSuccessNumbers++;
			}
			base.StartCoroutine(this.UI.RadialBlurOn());
			this.OneShotJackPot();
			this.OneShotKillCheck = true;
			this.UI.MassiveKill();
		}
		base.Invoke("OneShotKillInit", 0.1f);
	}

	/// <summary>
	/// Drops rewards by game-mode range, all spawned 3 units above the player, with
	/// UI.GetCoinUpdate after each drop. Modes 1–100 give 15 coins worth 10 each (150 in all) and
	/// 10 score. Modes 101–200 and 1001–2000 roll each drop, and any mode outside these ranges gets
	/// nothing.
	/// </summary>
	private void OneShotJackPot()
	{
		if (Common.gameMode >= 1 && Common.gameMode <= 100)
		{
			Vector3 dropPosition = new Vector3(base.transform.position.x, base.transform.position.y + 3f, base.transform.position.z);
			for (int i = 0; i < 15; i++)
			{
				PoolBoss.SpawnInPool("Item_Coin_01_Prefab", dropPosition, Quaternion.identity);
				Common.currentGetCoin += 10;
				this.UI.GetCoinUpdate();
			}
			Common.playerScore += 10;
		}
		if (Common.gameMode >= 101 && Common.gameMode <= 200)
		{
			for (int j = 0; j < 20; j++)
			{
				Vector3 dropPosition = new Vector3(base.transform.position.x, base.transform.position.y + 3f, base.transform.position.z);
				// Random.Range(0, 100) returns 0–99, so values 31–99 (69 in 100) give a normal
				// coin worth 10, and 0–30 (31 in 100) give a special coin worth 5. Twenty rolls
				// then add 20 score.
				if (UnityEngine.Random.Range(0, 100) > 30)
				{
					PoolBoss.SpawnInPool("Item_Coin_01_Prefab", dropPosition, Quaternion.identity);
					Common.currentGetCoin += 10;
					this.UI.GetCoinUpdate();
				}
				else
				{
					PoolBoss.SpawnInPool("Item_SpecialCoin_01_Prefab", dropPosition, Quaternion.identity);
					Common.currentGetSpecialCoin += 5;
					this.UI.GetCoinUpdate();
				}
			}
			Common.playerScore += 20;
		}
		if (Common.gameMode >= 1001 && Common.gameMode <= 2000)
		{
			for (int k = 0; k < 30; k++)
			{
				Vector3 dropPosition = new Vector3(base.transform.position.x, base.transform.position.y + 3f, base.transform.position.z);
				// Same roll as the 101–200 range, but over 30 drops with normal coins worth 18
				// each, then 35 score.
				if (UnityEngine.Random.Range(0, 100) > 30)
				{
					PoolBoss.SpawnInPool("Item_Coin_01_Prefab", dropPosition, Quaternion.identity);
					Common.currentGetCoin += 18;
					this.UI.GetCoinUpdate();
				}
				else
				{
					PoolBoss.SpawnInPool("Item_SpecialCoin_01_Prefab", dropPosition, Quaternion.identity);
					Common.currentGetSpecialCoin += 5;
					this.UI.GetCoinUpdate();
				}
			}
			Common.playerScore += 35;
		}
	}

	/// <summary>
	/// Ends the 0.1 s counting window that OneShotKill opened and re-arms the jackpot.
	/// </summary>
	private void OneShotKillInit()
	{
		this.OneShotKillNumberCheck = 0;
		this.OneShotKillCheck = false;
	}

	private void EvadeStart()
	{
		this.evadeTiming = true;
	}

	private void EvadeEnd()
	{
		this.evadeTiming = false;
	}

	/// <summary>
	/// Rewards a successful dodge. It plays a 3D sound at the player when Option_3DSound is 1 and a
	/// 2D sound otherwise, the same choice every sound call in this class makes. It counts the
	/// evade, flashes cyan and adds SP capped at playerMaxSp.
	/// </summary>
	public void EvadeSucccess()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("UI_Buy", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("UI_Buy", 1f, null, 0f, null);
		}
		this.evadeSuccessCount++;
		// The shared evade counter stops at evadeSuccessNumbersMax; evadeSuccessCount on this
		// player keeps counting.
		if (Common.evadeSuccessNumbers < Common.evadeSuccessNumbersMax)
		{
			Common.evadeSuccessNumbers += 1;
		}
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		PoolBoss.SpawnInPool("Eff_EvadeSuccess_Prefab", position, Quaternion.identity);
		base.StartCoroutine("GoodMaterialBlink");
		this.playerSp += Common_CharacterDB.playerEvadeSuccessGetSpPoint;
		if (this.playerSp >= this.playerMaxSp)
		{
			this.playerSp = this.playerMaxSp;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		this.UI.PlayerEvadeSuccessUIUpdate();
	}

	/// <summary>
	/// Extends the kill streak; Hit sets it back to 0. With &gt;=, a tie with the best streak also
	/// writes it, which leaves the same value.
	/// </summary>
	public void AttackSuccess()
	{
		this.contunuousKillCount++;
		if (this.contunuousKillCount >= Common.bestContunuousKill)
		{
			Common.bestContunuousKill = this.contunuousKillCount;
		}
		this.playerSp += Common_CharacterDB.playerAttackSuccessGetSpPoint;
		if (this.playerSp >= this.playerMaxSp)
		{
			this.playerSp = this.playerMaxSp;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
	}

	/// <summary>
	/// Fills SP completely rather than adding a fixed amount; Skill_RemoteHacking relies on this
	/// when it hacks a Mez object.
	/// </summary>
	public void MezObjectDestroyGetSp()
	{
		this.UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
		this.UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
		this.UI.CaptionView(Localization.Get("WarningCaption03_1_1"), Localization.Get("WarningCaption03_2"));
		this.playerSp = this.playerMaxSp;
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
	}

	/// <summary>
	/// Reads keyboard and joystick each frame and feeds them to CommonMovementMethod one after the
	/// other. With Option_FreeCamera 0 the keys map to world axes; otherwise they follow the main
	/// camera's forward and right.
	/// </summary>
	public void MoveInput()
	{
		if (Common.GameProgressPlayer)
		{
			float vertical = Input.GetAxisRaw("Vertical");
			float horizontal = Input.GetAxisRaw("Horizontal");
			Vector3 movement;
			if (Common.Option_FreeCamera == 0)
			{
				movement = vertical * Vector3.forward + horizontal * Vector3.right;
			}
			else
			{
				movement = vertical * this.UI.mainCamera.transform.forward + horizontal * this.UI.mainCamera.transform.right;
			}
			// The keyboard vector arrives pre-scaled by playerSpeed, but the facing step
			// normalizes it before the position step multiplies by playerSpeed again. So holding
			// forward at speed 5 moves 5 × deltaTime, not 25 × deltaTime.
			this.CommonMovementMethod(movement * this.playerSpeed);
			// The second call always runs, and when the joystick is idle it starts IdleWait each
			// frame. IdleWait sums both input sources after 0.05 s, so held keys keep the player
			// running.
			Vector3 joystickMovement = new Vector3(this.MovementJoystick.GetAxis("Horizontal"), 0f, this.MovementJoystick.GetAxis("Vertical"));
			this.CommonMovementMethod(joystickMovement);
		}
	}

	/// <summary>
	/// A vector shorter than 0.001 counts as no input and schedules an idle check instead of
	/// moving.
	/// </summary>
	private void CommonMovementMethod(Vector3 movement)
	{
		if (Vector3.Magnitude(movement) < 0.001f)
		{
			base.StartCoroutine("IdleWait");
			return;
		}
		// Facing follows input only when not in auto battle, not direction-locked and not
		// armor-broken. Its y is zeroed so camera pitch cannot tilt the player, and normalizing it
		// here is what sets the walking speed.
		if (!this.autoBattle && !this.attackingDirection && !this.isArmorBreak && this.PS != PlayerState.ArmorBreak)
		{
			movement.y = 0f;
			movement.Normalize();
			this.FaceDirection(movement);
		}
		// The position step needs every blocking state clear; Run then resets the combo and
		// stagger flags on each frame of movement.
		if (!this.autoBattle && !this.isHitStuck && this.movePossible && !this.evadeTiming && !this.isArmorBreak && !this.isSkillUse)
		{
			this.Run();
			Vector3 position = base.transform.position;
			position += movement * this.playerSpeed * Time.deltaTime;
			base.transform.position = position;
		}
	}

	/// <summary>
	/// attackingDirection false lets input turn the player; Attack1–3, Evade and EvadeAttack call
	/// this so the player can still steer.
	/// </summary>
	private void AttackingDirectionStart()
	{
		this.attackingDirection = false;
	}

	/// <summary>
	/// Freezes facing: it stops any turn in progress and blocks further input turns until
	/// attackingDirection is cleared.
	/// </summary>
	private void AttackingDirectionStop()
	{
		base.StopCoroutine("RotateCoroutine");
		this.attackingDirection = true;
	}

	/// <summary>
	/// Starting by string name allows StopCoroutine("RotateCoroutine") to cancel it, so only one
	/// turn runs at a time.
	/// </summary>
	public void FaceDirection(Vector3 direction)
	{
		base.StopCoroutine("RotateCoroutine");
		base.StartCoroutine("RotateCoroutine", direction);
	}

	/// <summary>
	/// Turns toward direction over several frames. A zero vector exits at once, which AutoRun uses
	/// to cancel a turn. Each frame Lerp moves deltaTime × ROTATE_SPEED of the way; at 60 fps, 100
	/// gives 1.67, which Quaternion.Lerp clamps to 1, an instant snap, while 6 gives 0.1 per frame.
	/// The loop ends once the squared gap between direction and forward is at most 0.1.
	/// </summary>
	private IEnumerator RotateCoroutine(Vector3 direction)
	{
		if (direction == Vector3.zero)
		{
			yield break;
		}
		Quaternion targetRotation = Quaternion.LookRotation(direction);
		do
		{
			this._playerTransform.rotation = Quaternion.Lerp(this._playerTransform.rotation, targetRotation, Time.deltaTime * this.ROTATE_SPEED);
			yield return null;
		}
		while ((direction - this._playerTransform.forward).sqrMagnitude > 0.1f);
	}

	/// <summary>
	/// Handles armor reaching zero. It cuts all forward drift and hides the armor mesh, then grants
	/// invulnerability (armorBreakUnbeatable) that lasts until 2 s after ArmorBreakBack. It also
	/// locks move, evade and attack and opens the regeneration panel at 0%.
	/// </summary>
	private void ArmorBreak()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Player_ArmorBreak2", base.transform, false, 1f, null, 0f, null);
			MasterAudio.PlaySound3DAndForget("Player_ArmorBreak", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Player_ArmorBreak", 1f, null, 0f, null);
			MasterAudio.PlaySoundAndForget("Player_ArmorBreak2", 1f, null, 0f, null);
		}
		this.evadeAttackMove = false;
		this.evadeAttacking = false;
		this.evadeMoveCheck = false;
		this.skillMoveCheck = false;
		this.attackMoveCheck = false;
		this.armorBreakUnbeatable = true;
		this.armor.SetActive(false);
		this.shake.ShakingStart(0f);
		for (int i = 0; i < this.boneSetting.Length; i++)
		{
			this.boneSetting[i].threshold = 0.01f;
		}
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		// Only characterIDs 1–5 and 101–105 spawn a parts-break prefab; other ids spawn none.
		// OverDriveBlowArmor uses the same mapping.
		if (Common_CharacterDB.characterID == 1)
		{
			PoolBoss.SpawnInPool("BattleGirl_01_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 2)
		{
			PoolBoss.SpawnInPool("BattleGirl_02_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 3)
		{
			PoolBoss.SpawnInPool("BattleGirl_03_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 4)
		{
			PoolBoss.SpawnInPool("BattleGirl_04_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 5)
		{
			PoolBoss.SpawnInPool("BattleGirl_05_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 101)
		{
			PoolBoss.SpawnInPool("HammerGirl_01_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 102)
		{
			PoolBoss.SpawnInPool("HammerGirl_02_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 103)
		{
			PoolBoss.SpawnInPool("HammerGirl_03_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 104)
		{
			PoolBoss.SpawnInPool("HammerGirl_04_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 105)
		{
			PoolBoss.SpawnInPool("HammerGirl_05_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		this.ROTATE_SPEED = 100f;
		Vector3 direction = new Vector3(0f, 0f, -1f);
		// FaceDirection runs one Lerp step before its first yield, and AttackingDirectionStop then
		// cancels the coroutine. At ROTATE_SPEED 100 that single step already snaps to face -Z at
		// normal frame rates.
		this.FaceDirection(direction);
		this.anim.SetTrigger("ArmorBreak");
		this.isArmorBreak = true;
		this.AttackingDirectionStop();
		this.PS = PlayerState.ArmorBreak;
		this.attackingDirection = true;
		this.movePossible = false;
		this.EvadePossible = false;
		this.DontAttack = true;
		this.UI.armorRegeneratePanel.SetActive(true);
		this.UI.ArmorRegenerateUpdate(0f);
	}

	/// <summary>
	/// Ends the post-break invulnerability that MezDamageHit, GetOnLift and ResqueHostage check.
	/// </summary>
	private void EndArmorBreakUnbeatable()
	{
		this.armorBreakUnbeatable = false;
	}

	/// <summary>
	/// Restores control after the break animation and starts the regeneration timer. The timer is
	/// the base time plus the costume bonus, for example 10 + 2 = 12 s, which ArmorRegenerate
	/// counts down. isArmorBreak clears here, but armorBreakCheck stays true until
	/// ArmorRegenerateSuccess, so Hit cannot break the armor again and Skill_Heal does not repair
	/// it meanwhile.
	/// </summary>
	private void ArmorBreakBack()
	{
		base.Invoke("EndArmorBreakUnbeatable", 2f);
		this.anim.SetTrigger("ArmorBreakBack");
		this.attackingDirection = false;
		this.movePossible = true;
		this.EvadePossible = true;
		this.evadeTiming = false;
		this.DontAttack = false;
		this.isHitStuck = false;
		this.ComboReset();
		this.isArmorBreak = false;
		this.armorRegenerateTime = Common_CharacterDB.playerArmorRegenerateTime + this.costumeIncreaseArmorRegenerate;
		this.armorRegenerateMaxTime = this.armorRegenerateTime;
		if (this.autoBattle)
		{
			base.StartCoroutine("IdleWait");
		}
		this.AttackingDirectionStart();
	}

	/// <summary>
	/// Used by FindEnemy when no enemy remains; it also clears all attack, evade and skill drift
	/// flags.
	/// </summary>
	public void Idle()
	{
		this.PS = PlayerState.Idle;
		this.anim.SetBool("Run", false);
		this.anim.SetBool("Idle", true);
		this.AttackMoveInit();
		this.attackMoveCheck = false;
	}

	/// <summary>
	/// Waits 0.05 s, then reads keyboard and joystick again and goes Idle only if their sums on
	/// both axes are zero and movement is allowed. For example, keyboard +1 with joystick -1 sums
	/// to 0 and counts as idle.
	/// </summary>
	private IEnumerator IdleWait()
	{
		yield return new WaitForSeconds(0.05f);
		float vertical = Input.GetAxisRaw("Vertical");
		float horizontal = Input.GetAxisRaw("Horizontal");
		float joystickVertical = this.MovementJoystick.GetAxis("Vertical");
		float joystickHorizontal = this.MovementJoystick.GetAxis("Horizontal");
		float totalVertical = vertical + joystickVertical;
		float totalHorizontal = horizontal + joystickHorizontal;
		if (totalVertical == 0f && totalHorizontal == 0f && this.movePossible)
		{
			this.PS = PlayerState.Idle;
			this.anim.SetBool("Run", false);
			this.anim.SetBool("Idle", true);
			this.ComboReset();
		}
	}

	/// <summary>
	/// Plays the footstep sound about every 0.3 s of running. runSoundTime counts down by deltaTime
	/// on each Run call and is set back to 0.3 after each step sound.
	/// </summary>
	private void RunSound()
	{
		if (this.runSoundTime == 0.3f)
		{
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("Player_Run", base.transform, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("Player_Run", 1f, null, 0f, null);
			}
		}
		if (this.runSoundTime > 0f)
		{
			this.runSoundTime -= Time.deltaTime;
			return;
		}
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Player_Run", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Player_Run", 1f, null, 0f, null);
		}
		this.runSoundTime = 0.3f;
	}

	private void AttackMoveInit()
	{
		this.attackMoveCheck = false;
		this.evadeMoveCheck = false;
		this.skillMoveCheck = false;
	}

	/// <summary>
	/// Called every frame the player actually moves. It cancels the combo and clears DontAttack,
	/// stagger and skill flags, so moving ends any half-finished attack chain.
	/// </summary>
	private void Run()
	{
		this.RunSound();
		this.PS = PlayerState.Run;
		this.anim.SetBool("Run", true);
		this.anim.SetBool("Idle", false);
		this.ROTATE_SPEED = 100f;
		this.ComboReset();
		this.EvadePossible = true;
		this.evadeTiming = false;
		this.AttackMoveInit();
		this.DontAttack = false;
		this.isHitStuck = false;
		this.isSkillUse = false;
	}

	private void EvadeAttackMoveOn()
	{
		this.evadeAttackMove = true;
	}

	private void EvadeAttackMoveOff()
	{
		this.evadeAttackMove = false;
	}

	/// <summary>
	/// Begins the evade attack taken in place of a normal attack. evadeAttacking and
	/// evadeAttackMove together drive the 0.85 × EvadeMoveRange forward drift in ComboAttackMove,
	/// and the evade's own drift is ended first.
	/// </summary>
	private void EvadeAttack()
	{
		this.evadeAttacking = false;
		this.evadeAttackCheck = false;
		this.evadeAttackMove = false;
		this.PS = PlayerState.EvadeAttack;
		this.attackEnemyAutoDirection = false;
		this.movePossible = false;
		this.EvadeMoveEnd();
		this.EvadeAttackMoveOn();
		this.AttackingDirectionStart();
		this.evadeTiming = false;
		this.evadeAttackCheck = false;
		this.evadeAttacking = true;
		this.anim.SetTrigger("EvadeAttack");
		for (int i = 0; i < this.boneSetting.Length; i++)
		{
			this.boneSetting[i].threshold = 0.01f;
		}
	}

	/// <summary>
	/// Restores control after an evade attack; unlike EvadeBack it never starts IdleWait in auto
	/// battle.
	/// </summary>
	public void EvadeAttackBack()
	{
		this.EvadePossible = true;
		this.EnterMoveInput();
		this.DontAttack = false;
		this.attackingDirection = false;
		this.ROTATE_SPEED = 100f;
		this.evadeAttackCheck = false;
		this.evadeAttacking = false;
		this.EvadeAttackMoveOff();
		this.evadeMoveCheck = false;
		this.attackEnemyAutoDirection = false;
		this.evadeTiming = false;
	}

	/// <summary>
	/// First combo hit: StartAttackMove enables the forward lunge and locks movement. ROTATE_SPEED
	/// 100 lets the player snap to input, while Attack2 and Attack3 use 6 so later hits can only
	/// turn slowly.
	/// </summary>
	private void Attack1()
	{
		this.attackMoveCheck = false;
		this.StartAttackMove();
		this.ROTATE_SPEED = 100f;
		this.PS = PlayerState.Attack1;
		this.movePossible = false;
		this.anim.SetBool("Run", false);
		this.anim.SetBool("Idle", false);
		this.anim.SetTrigger("Attack1");
		this.attackEnemyAutoDirection = false;
		this.AttackingDirectionStart();
	}

	private void Attack2()
	{
		this.attackMoveCheck = false;
		this.ROTATE_SPEED = 6f;
		this.PS = PlayerState.Attack2;
		this.movePossible = false;
		this.anim.SetBool("Run", false);
		this.anim.SetBool("Idle", false);
		this.anim.SetTrigger("Attack2");
		this.attackEnemyAutoDirection = false;
		this.AttackingDirectionStart();
	}

	private void Attack3()
	{
		this.attackMoveCheck = false;
		this.ROTATE_SPEED = 6f;
		this.PS = PlayerState.Attack3;
		this.movePossible = false;
		this.anim.SetBool("Run", false);
		this.anim.SetBool("Idle", false);
		this.anim.SetTrigger("Attack3");
		this.attackEnemyAutoDirection = false;
		this.AttackingDirectionStart();
	}

	/// <summary>
	/// Both the combo counter and the lunge flag reset together, so a stale lunge cannot continue
	/// into the next attack.
	/// </summary>
	private void ComboReset()
	{
		this.comboSet = 0;
		this.attackMoveCheck = false;
	}

	/// <summary>
	/// comboSet must reach 1 during Attack1, or 2 during Attack2, for the next press in
	/// ButtonAttack to chain the following hit.
	/// </summary>
	private void IncreaseCombo()
	{
		this.comboSet++;
	}

	private void EnterMoveInput()
	{
		this.movePossible = true;
	}

	/// <summary>
	/// Ignored if the player has already moved on to Attack2, an evade or a skill. Otherwise this
	/// late return would reset the combo and unlock movement in the middle of the newer action.
	/// </summary>
	private void Attack1Back()
	{
		if (this.PS == PlayerState.Attack2 || this.PS == PlayerState.Evade || this.PS == PlayerState.Skill_GiantSpanner)
		{
			return;
		}
		this.anim.SetTrigger("Attack1Back");
		this.EnterMoveInput();
		this.attackingDirection = false;
		this.attackEnemyAutoDirection = false;
		this.attackMoveCheck = false;
		this.movePossible = true;
		this.EvadePossible = true;
		this.evadeTiming = false;
		this.DontAttack = false;
		this.ComboReset();
		if (this.autoBattle)
		{
			base.StartCoroutine("IdleWait");
		}
	}

	/// <summary>
	/// Same guard one step later: a chained Attack3, an evade or a skill keeps this return from
	/// cancelling it.
	/// </summary>
	private void Attack2Back()
	{
		if (this.PS == PlayerState.Attack3 || this.PS == PlayerState.Evade || this.PS == PlayerState.Skill_GiantSpanner)
		{
			return;
		}
		this.anim.SetTrigger("Attack2Back");
		this.EnterMoveInput();
		this.attackingDirection = false;
		this.attackEnemyAutoDirection = false;
		this.ROTATE_SPEED = 100f;
		this.attackMoveCheck = false;
		this.movePossible = true;
		this.EvadePossible = true;
		this.evadeTiming = false;
		this.DontAttack = false;
		this.ComboReset();
		if (this.autoBattle)
		{
			base.StartCoroutine("IdleWait");
		}
	}

	/// <summary>
	/// Attack3 is the last hit, so only an evade or a skill makes this return a no-op.
	/// </summary>
	private void Attack3Back()
	{
		if (this.PS == PlayerState.Evade || this.PS == PlayerState.Skill_GiantSpanner)
		{
			return;
		}
		this.anim.SetTrigger("Attack3Back");
		this.EnterMoveInput();
		this.attackingDirection = false;
		this.attackEnemyAutoDirection = false;
		this.ROTATE_SPEED = 100f;
		this.attackMoveCheck = false;
		this.movePossible = true;
		this.EvadePossible = true;
		this.evadeTiming = false;
		this.DontAttack = false;
		this.ComboReset();
		if (this.autoBattle)
		{
			base.StartCoroutine("IdleWait");
		}
	}

	private void StartAttackMove()
	{
		this.attackMoveCheck = true;
		this.movePossible = false;
	}

	private void StopAttackMove()
	{
		this.attackMoveCheck = false;
	}

	private void SkillMoveCheckOn()
	{
		this.skillMoveCheck = true;
	}

	private void SkillMoveCheckOff()
	{
		this.skillMoveCheck = false;
	}

	/// <summary>
	/// Clearing isHitStuck matters because Update skips ComboAttackMove while staggered, and the
	/// armor-break push-back runs inside it.
	/// </summary>
	private void ArmorBreakMoveOn()
	{
		this.isHitStuck = false;
		this.armorBreakMove = true;
	}

	private void ArmorBreakMoveOff()
	{
		this.armorBreakMove = false;
	}

	/// <summary>
	/// Applies each frame's scripted drift in the player's local space (Transform.Translate
	/// defaults to Space.Self). The armor-break push-back of 5 units/s runs even while the armor is
	/// broken; everything after it is skipped in that state. Ranges are speeds: Attack1MoveRange 8
	/// held for 0.25 s moves 2 units.
	/// </summary>
	private void ComboAttackMove()
	{
		if (this.armorBreakMove)
		{
			base.transform.Translate(Vector3.back * Time.deltaTime * 5f);
		}
		if (this.isArmorBreak)
		{
			return;
		}
		if (this.PS == PlayerState.Evade && this.evadeMoveCheck && !this.evadeAttacking)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * this.EvadeMoveRange);
		}
		if (this.PS == PlayerState.EvadeAttack && this.evadeAttackMove && this.evadeAttacking)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * this.EvadeMoveRange * 0.85f);
		}
		if (this.skillMoveCheck)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * this.SkillGiantSpannerMoveRange);
		}
		// Evade states stop here, so combo lunges never stack with evade drift.
		if (this.PS == PlayerState.Evade || this.PS == PlayerState.EvadeAttack)
		{
			return;
		}
		if (this.PS == PlayerState.Attack1 && this.attackMoveCheck)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * this.Attack1MoveRange);
			return;
		}
		if (this.PS == PlayerState.Attack2 && this.attackMoveCheck)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * this.Attack2MoveRange);
			return;
		}
		if (this.PS == PlayerState.Attack3 && this.attackMoveCheck)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * this.Attack3MoveRange);
		}
	}

	private void BattleGirlVoice()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("BattleGirl_Attack_Voice", base.transform, false, 1f, null, 0f, null);
			return;
		}
		MasterAudio.PlaySoundAndForget("BattleGirl_Attack_Voice", 1f, null, 0f, null);
	}

	private void HammerGirlVoice()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("HammerGirl_Attack_Voice", base.transform, false, 1f, null, 0f, null);
			return;
		}
		MasterAudio.PlaySoundAndForget("HammerGirl_Attack_Voice", 1f, null, 0f, null);
	}

	/// <summary>
	/// Spawns a pooled hit volume 1 unit up along the facing and arms it at 0.8 × playerPower;
	/// power 100 gives 80. The voice clip follows the character range, and an id outside both
	/// ranges stays silent.
	/// </summary>
	private void BasicAttackShot1()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttack_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 0.8f, this.playerBasicAttackSpeed, "Hit_Enemy1", 0, 0);
	}

	/// <summary>
	/// The second combo swing spawns two volumes, this one and BasicAttackShot2_2, at 0.5 × power
	/// each, with different hit-effect names.
	/// </summary>
	private void BasicAttackShot2_1()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttack_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 0.5f, this.playerBasicAttackSpeed, "Hit_Enemy2", 0, 0);
	}

	private void BasicAttackShot2_2()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttack_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 0.5f, this.playerBasicAttackSpeed, "Hit_Enemy1", 0, 0);
	}

	/// <summary>
	/// The finishing hit is the strongest basic swing at 1.3 × power, and it passes 1 instead of 0
	/// for the first integer argument, like the evade and wide finishers.
	/// </summary>
	private void BasicAttackShot3()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttack_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 1.3f, this.playerBasicAttackSpeed, "Hit_Enemy3", 1, 0);
	}

	/// <summary>
	/// Each evade-attack volume also spends playerEvadeAttackSpendSpPoint SP, floored at 0, before
	/// arming at 0.7 × power.
	/// </summary>
	private void EvadeAttackShot1()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerEvadeAttack01_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		this.playerSp -= Common_CharacterDB.playerEvadeAttackSpendSpPoint;
		if (this.playerSp <= 0f)
		{
			this.playerSp = 0f;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		attack.SetAttackType(this.playerPower * 0.7f, this.playerBasicAttackSpeed, "Hit_Enemy3", 1, 0);
	}

	private void EvadeAttackShot2()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerEvadeAttack02_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		// The float Random.Range includes both ends, so this hit lands between 1 × and 2.5 ×
		// power, for example 100 to 250 at power 100.
		float powerMultiplier = UnityEngine.Random.Range(1f, 2.5f);
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Enemy_RushAttackHit", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Enemy_RushAttackHit", 1f, null, 0f, null);
		}
		this.playerSp -= Common_CharacterDB.playerEvadeAttackSpendSpPoint;
		if (this.playerSp <= 0f)
		{
			this.playerSp = 0f;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		attack.SetAttackType(this.playerPower * powerMultiplier, this.playerBasicAttackSpeed, "Hit_Enemy3", 1, 0);
	}

	/// <summary>
	/// The Player2_ shots use the wide prefab with multipliers 0.8, 1.0 and 1.5 for the three hits.
	/// </summary>
	private void Player2_AttackShot1()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttackWide_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 0.8f, this.playerBasicAttackSpeed, "Hit_Enemy1", 0, 0);
	}

	private void Player2_AttackShot2()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttackWide_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 1f, this.playerBasicAttackSpeed, "Hit_Enemy2", 0, 0);
	}

	private void Player2_AttackShot3()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttackWide_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 1.5f, this.playerBasicAttackSpeed, "Hit_Enemy3", 1, 0);
	}

	private void Player2_AttackShot3_1()
	{
		// Turning forward 180° about Y makes this extra volume hit behind the player at 0.6 ×
		// power.
		Vector3 backward = Quaternion.Euler(0f, 180f, 0f) * base.transform.forward;
		backward.Normalize();
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("PlayerBasicAttackWide_Prefab", position, Quaternion.LookRotation(backward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			this.BattleGirlVoice();
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			this.HammerGirlVoice();
		}
		attack.SetAttackType(this.playerPower * 0.6f, this.playerBasicAttackSpeed, "Hit_Enemy3", 1, 0);
	}

	/// <summary>
	/// Spawns the named pooled effect at the player's feet, aligned with the current facing; the
	/// name must match a pool item.
	/// </summary>
	private void EffectPlay(string effectName)
	{
		PoolBoss.SpawnInPool(effectName, new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z), Quaternion.LookRotation(base.transform.forward));
	}

	/// <summary>
	/// Applies a Mez hit to HP only; armor is never reduced here. Nothing happens outside
	/// GameProgress, while armor-broken or invulnerable, during a skill, or when the costume grants
	/// costumeIncreaseNoMez.
	/// </summary>
	public void MezDamageHit(float power, float spGet)
	{
		if (!Common.GameProgress)
		{
			return;
		}
		if (this.isArmorBreak || this.armorBreakUnbeatable || this.isSkillUse || this.costumeIncreaseNoMez)
		{
			return;
		}
		if (!this.overDriveCheck)
		{
			// Damage is truncated to an int before subtracting, so 12.7 costs 12 HP; under
			// OverDrive the truncated value is multiplied by playerOverDriveDamageUp.
			this.playerHp -= (float)((int)power);
		}
		else
		{
			this.playerHp -= (float)((int)power * Common_CharacterDB.playerOverDriveDamageUp);
		}
		this.playerSp += (float)((int)spGet);
		if (this.playerSp >= this.playerMaxSp)
		{
			this.playerSp = this.playerMaxSp;
		}
		// Values 51–99 (49 in 100) show the balloon, and mezMessageCheck then suppresses it for 9
		// s until MezMessageInit clears the flag.
		int roll = UnityEngine.Random.Range(0, 100);
		if (roll > 50 && !this.mezMessageCheck)
		{
			this.UI.BallonTextShow(Localization.Get("EMPHitPlayer01"), 1.5f);
			this.mezMessageCheck = true;
			base.Invoke("MezMessageInit", 9f);
		}
		this.UI.PlayerHpUpdate(this.playerHp, this.playerMaxHp);
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		this.UI.PlayerArmorUpdate(this.playerArmor, this.playerMaxArmor);
		this.shake.ShakingStart(0.4f);
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Shot_EMP", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Shot_EMP", 1f, null, 0f, null);
		}
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 0.7f, base.transform.position.z);
		Transform hitEffect = PoolBoss.SpawnInPool("Eff_MezHit_01_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		// The effect is parented to the player so it follows the player's movement.
		hitEffect.parent = base.transform;
		base.StartCoroutine("HitMaterialBlink");
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("BattleGirl_Damage_Voice", base.transform, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("BattleGirl_Damage_Voice", 1f, null, 0f, null);
			}
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("HammerGirl_Damage_Voice", base.transform, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("HammerGirl_Damage_Voice", 1f, null, 0f, null);
			}
		}
		// Death is checked last, after all feedback has played.
		if (this.playerHp <= 0f)
		{
			this.Die();
		}
	}

	private void MezMessageInit()
	{
		this.mezMessageCheck = false;
	}

	/// <summary>
	/// Shows a failure balloon by skill id. Ids 0 and 1 have fixed texts; id 3 picks its text by
	/// character range, with a third text for ids outside both ranges. Any other id shows nothing.
	/// </summary>
	public void AttackFail(int skillID)
	{
		if (skillID == 0)
		{
			this.UI.BallonTextShow(Localization.Get("FailAttakcText01"), 2f);
		}
		if (skillID == 1)
		{
			this.UI.BallonTextShow(Localization.Get("FailAttakcText02"), 2f);
		}
		if (skillID == 3)
		{
			if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				this.UI.BallonTextShow(Localization.Get("FailAttakcText03"), 2f);
				return;
			}
			if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				this.UI.BallonTextShow(Localization.Get("FailAttakcText04"), 2f);
				return;
			}
			this.UI.BallonTextShow(Localization.Get("FailAttakcText05"), 2f);
		}
	}

	/// <summary>
	/// Applies a normal hit. It does nothing outside the match or during a skill, and it otherwise
	/// ends the perfect-game flag and the kill streak. Being hit also grants SP: half the raw
	/// power, truncated, so Power 25 gives 12.
	/// </summary>
	public void Hit(float Power, float armorPower, string hitEffectName, int hitStuckType)
	{
		if (!Common.GameProgress)
		{
			return;
		}
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.isSkillUse)
		{
			return;
		}
		if (this.isPerfectGame)
		{
			this.isPerfectGame = false;
		}
		this.ROTATE_SPEED = 100f;
		this.contunuousKillCount = 0;
		float spGain = Power * 0.5f;
		this.playerSp += (float)((int)spGain);
		if (this.playerSp >= this.playerMaxSp)
		{
			this.playerSp = this.playerMaxSp;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
		{
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("BattleGirl_Damage_Voice", base.transform, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("BattleGirl_Damage_Voice", 1f, null, 0f, null);
			}
		}
		if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
		{
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("HammerGirl_Damage_Voice", base.transform, false, 1f, null, 0f, null);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("HammerGirl_Damage_Voice", 1f, null, 0f, null);
			}
		}
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		PoolBoss.SpawnInPool(hitEffectName, position, Quaternion.Euler(-90f, 0f, 0f));
		// GameProgressPlayer is checked again here, after the effect spawn, because the sounds and
		// effect above can run before damage is applied.
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		base.StartCoroutine("HitMaterialBlink");
		this.CameraShakeStart(0.1f);
		// Under OverDrive the HP loss is multiplied and the armor takes no damage.
		if (!this.overDriveCheck)
		{
			this.playerHp -= (float)((int)Power);
			this.playerArmor -= (float)((int)armorPower);
		}
		else
		{
			this.playerHp -= (float)((int)Power * Common_CharacterDB.playerOverDriveDamageUp);
		}
		this.UI.PlayerHpUpdate(this.playerHp, this.playerMaxHp);
		this.UI.PlayerArmorUpdate(this.playerArmor, this.playerMaxArmor);
		// Death wins over armor break when a single hit does both.
		if (this.playerHp <= 0f)
		{
			this.Die();
			return;
		}
		// armorBreakCheck limits breaking to once until ArmorRegenerateSuccess clears it, so
		// further hits while armor is at or below zero only cost HP.
		if (!this.armorBreakCheck && this.playerArmor <= 0f)
		{
			this.ArmorBreak();
			base.StartCoroutine(this.UI.ArmorBreak());
			this.armorBreakCheck = true;
			return;
		}
		// Negative hitStuckType never staggers. With superArmor only type 2 staggers, played as
		// type 1. Without it, other types are ignored during Attack1–3 and EvadeAttack, so attacks
		// are not interrupted, and type 2 always staggers.
		if (hitStuckType >= 0)
		{
			if (this.superArmor)
			{
				if (hitStuckType == 2)
				{
					// The call order differs by path: EvadeBack before HitStuck leaves
					// movePossible false, while HitStuck before EvadeBack leaves it true.
					// isHitStuck still blocks movement either way.
					this.EvadeBack();
					this.HitStuck(1);
				}
				return;
			}
			if (hitStuckType != 2)
			{
				if (this.PS == PlayerState.Attack1 || this.PS == PlayerState.Attack2 || this.PS == PlayerState.Attack3 || this.PS == PlayerState.EvadeAttack)
				{
					return;
				}
				this.HitStuck(hitStuckType);
				this.EvadeBack();
				return;
			}
			else
			{
				this.HitStuck(1);
				this.EvadeBack();
			}
		}
	}

	/// <summary>
	/// Tints body and armor red for 0.2 s of scaled time, then restores the baseline colors set in
	/// Start.
	/// </summary>
	private IEnumerator HitMaterialBlink()
	{
		this.bodyMat.material.SetColor("_Color", Color.red);
		this.armorMat.material.SetColor("_Color", Color.red);
		this.bodyMat.material.SetColor("_HColor", Color.red);
		this.armorMat.material.SetColor("_HColor", Color.red);
		yield return new WaitForSeconds(0.2f);
		this.bodyMat.material.SetColor("_Color", this.SetBasicColor);
		this.armorMat.material.SetColor("_Color", this.SetBasicColor);
		this.bodyMat.material.SetColor("_HColor", this.SetBasicHColor);
		this.armorMat.material.SetColor("_HColor", this.SetBasicHColor);
	}

	private IEnumerator GoodMaterialBlink()
	{
		this.bodyMat.material.SetColor("_Color", Color.cyan);
		this.armorMat.material.SetColor("_Color", Color.cyan);
		this.bodyMat.material.SetColor("_HColor", Color.cyan);
		this.armorMat.material.SetColor("_HColor", Color.cyan);
		yield return new WaitForSeconds(0.2f);
		this.bodyMat.material.SetColor("_Color", this.SetBasicColor);
		this.armorMat.material.SetColor("_Color", this.SetBasicColor);
		this.bodyMat.material.SetColor("_HColor", this.SetBasicHColor);
		this.armorMat.material.SetColor("_HColor", this.SetBasicHColor);
	}

	/// <summary>
	/// The Animator trigger fires only when not already staggered or broken, so repeat hits keep
	/// the stagger state without restarting the animation.
	/// </summary>
	private void HitStuck(int hitStuckType)
	{
		if (!this.isHitStuck && !this.isArmorBreak)
		{
			this.anim.SetTrigger("HitStuck");
			this.anim.SetInteger("HitStuckID", hitStuckType);
		}
		this.evadeAttacking = false;
		this.isHitStuck = true;
		this.movePossible = false;
		this.evadeMoveCheck = false;
		this.attackMoveCheck = false;
		this.PS = PlayerState.HitStuck;
	}

	/// <summary>
	/// Clears the stagger and every drift flag; it calls EvadeBack, which may start IdleWait in
	/// auto battle.
	/// </summary>
	private void HitStuckBack()
	{
		this.anim.SetTrigger("HitBack");
		this.movePossible = true;
		this.EvadePossible = true;
		this.evadeTiming = false;
		this.DontAttack = false;
		this.isHitStuck = false;
		this.attackingDirection = false;
		this.ComboReset();
		this.EvadeBack();
		this.evadeAttackMove = false;
		this.evadeAttacking = false;
		this.evadeMoveCheck = false;
		this.skillMoveCheck = false;
		this.attackMoveCheck = false;
	}

	/// <summary>
	/// Stops the match for everyone through the static flags and disables the capsule collider so
	/// nothing hits the body again. It plays death in slow motion and schedules PositionInit.
	/// </summary>
	public void Die()
	{
		this.isDie = true;
		this.PS = PlayerState.Die;
		base.StartCoroutine("EndSlowTime");
		Common.GameProgress = false;
		Common.GameProgressPlayer = false;
		base.gameObject.GetComponent<CapsuleCollider>().enabled = false;
		this.anim.SetTrigger("Die");
		base.StartCoroutine("PositionInit");
		for (int i = 0; i < this.boneSetting.Length; i++)
		{
			this.boneSetting[i].threshold = 0.01f;
		}
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so at timeScale 0.3 the 0.3 s wait lasts about 1 real
	/// second.
	/// </summary>
	private IEnumerator EndSlowTime()
	{
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds(0.3f);
		Time.timeScale = 1f;
	}

	public void playerGameEnd()
	{
		base.StartCoroutine("PositionInit");
	}

	/// <summary>
	/// After Common.resultWaitTime seconds, locks all control and zeroes playerSpeed, which nothing
	/// in this class raises again. It fires all three attack-return triggers so the Animator leaves
	/// any attack state. Outside VR (Option_VR 0) it puts the player back at local origin facing
	/// yaw -180.
	/// </summary>
	private IEnumerator PositionInit()
	{
		yield return new WaitForSeconds((float)Common.resultWaitTime);
		Common.GameProgressPlayer = false;
		this.attackingDirection = true;
		this.movePossible = false;
		this.EvadePossible = false;
		this.DontAttack = true;
		this.playerSpeed = 0f;
		this.anim.SetTrigger("Attack1Back");
		this.anim.SetTrigger("Attack2Back");
		this.anim.SetTrigger("Attack3Back");
		this.anim.SetBool("Idle", true);
		this.anim.SetBool("Run", false);
		this.PS = PlayerState.Idle;
		if (Common.Option_VR == 0)
		{
			Vector3 direction = new Vector3(0f, 0f, -1f);
			this.FaceDirection(direction);
			base.transform.localPosition = new Vector3(0f, 0f, 0f);
			base.transform.localEulerAngles = new Vector3(0f, -180f, 0f);
		}
	}

	/// <summary>
	/// Starts the giant spanner skill unless a skill, evade, stagger or this skill is already
	/// active. It cancels the combo, locks control and facing, and picks one of three camera clips
	/// with equal chance, since the int Random.Range(0, 3) returns 0, 1 or 2. isSkillUse then
	/// pauses buff timers and SP regeneration and blocks Hit until Skill_GiantSpannerBack.
	/// </summary>
	public void Skill_GiantSpanner()
	{
		if (!Common.GameProgress)
		{
			return;
		}
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.isSkillUse || this.PS == PlayerState.Evade || this.PS == PlayerState.HitStuck || this.PS == PlayerState.Skill_GiantSpanner)
		{
			return;
		}
		this.UI.BallonTextClose();
		this.StopAttackMove();
		this.ComboReset();
		this.DontAttack = true;
		this.movePossible = false;
		this.EvadePossible = false;
		this.anim.SetBool("Idle", false);
		this.anim.SetBool("Run", false);
		this.skillMoveCheck = false;
		this.AttackingDirectionStop();
		int cameraChoice = UnityEngine.Random.Range(0, 3);
		if (cameraChoice == 0)
		{
			this.UI.SkillCameraStart("Skill_GiantSpanner_Camera_Animation1", 0.8f);
		}
		if (cameraChoice == 1)
		{
			this.UI.SkillCameraStart("Skill_GiantSpanner_Camera_Animation2", 0.8f);
		}
		if (cameraChoice == 2)
		{
			this.UI.SkillCameraStart("Skill_GiantSpanner_Camera_Animation3", 0.8f);
		}
		this.PS = PlayerState.Skill_GiantSpanner;
		this.ROTATE_SPEED = 3f;
		this.playerSp -= Common_CharacterDB.player1_SkillGiantSpannerSpendSp;
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		this.giantSpnner.SetActive(true);
		this.isSkillUse = true;
		this.anim.SetTrigger("Skill_GiantSpanner");
	}

	private void Skill_GiantSpannerEffectOff()
	{
		this.giantSpnner.SetActive(false);
	}

	/// <summary>
	/// Ends the skill: it restores control and fast turning and hides the spanner object.
	/// </summary>
	private void Skill_GiantSpannerBack()
	{
		this.EvadePossible = true;
		this.DontAttack = false;
		this.movePossible = true;
		this.attackingDirection = false;
		this.isSkillUse = false;
		this.giantSpnner.SetActive(false);
		this.ROTATE_SPEED = 100f;
		if (this.autoBattle)
		{
			base.StartCoroutine("IdleWait");
		}
	}

	/// <summary>
	/// Same restore as Skill_GiantSpannerBack, without the spanner object.
	/// </summary>
	private void Skill_RemoteBombBack()
	{
		this.EvadePossible = true;
		this.DontAttack = false;
		this.movePossible = true;
		this.attackingDirection = false;
		this.isSkillUse = false;
		this.ROTATE_SPEED = 100f;
		if (this.autoBattle)
		{
			base.StartCoroutine("IdleWait");
		}
	}

	/// <summary>
	/// Picks the multiplier for skill damage: none without buffs, playerOverDrivePowerUp for
	/// OverDrive alone, playerItemPowerUp for the item alone, and overDriveItemPowerUp when both
	/// are active. It scales skillGiantSpannerPower rather than playerPower, which already carries
	/// those buffs.
	/// </summary>
	private void Skill_GiantSpanner_Shot()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform attackTransform = PoolBoss.SpawnInPool("Player_Skill_GiantSpannerShot_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		PlayerBasicAttack attack = attackTransform.GetComponent<PlayerBasicAttack>();
		this.BattleGirlVoice();
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Hit_Skill_GiantSpanner_Pop", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Hit_Skill_GiantSpanner_Pop", 1f, null, 0f, null);
		}
		if (this.item_PowerUpCheck || this.overDriveCheck)
		{
			if (!this.item_PowerUpCheck)
			{
				attack.SetAttackType(this.skillGiantSpannerPower * Common_CharacterDB.playerOverDrivePowerUp, this.playerBasicAttackSpeed, "Hit_Skill_GiantSpanner", 1, 0);
				return;
			}
			if (!this.overDriveCheck)
			{
				attack.SetAttackType(this.skillGiantSpannerPower * Common_CharacterDB.playerItemPowerUp, this.playerBasicAttackSpeed, "Hit_Skill_GiantSpanner", 1, 0);
				return;
			}
			attack.SetAttackType(this.skillGiantSpannerPower * Common_CharacterDB.overDriveItemPowerUp, this.playerBasicAttackSpeed, "Hit_Skill_GiantSpanner", 1, 0);
			return;
		}
		else
		{
			attack.SetAttackType(this.skillGiantSpannerPower, this.playerBasicAttackSpeed, "Hit_Skill_GiantSpanner", 1, 0);
		}
	}

	/// <summary>
	/// Heals only when the match runs, SP covers the cost, and HP or armor is below max; at full
	/// health no SP is spent. Each part heals playerSkillHealPoint plus rescueNumber capped at 50:
	/// with heal point 30, 12 rescues give 42 and 80 rescues give 80.
	/// </summary>
	public void Skill_Heal()
	{
		if (!Common.GameProgress)
		{
			return;
		}
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.playerSp < Common_CharacterDB.playerSkillHealSpendSp)
		{
			return;
		}
		if (this.playerHp >= this.playerMaxHp && this.playerArmor >= this.playerMaxArmor)
		{
			return;
		}
		// Armor is repaired only while not broken (armorBreakCheck false); a broken armor waits
		// for ArmorRegenerateSuccess.
		if (this.playerArmor < this.playerMaxArmor && !this.armorBreakCheck)
		{
			if (Common.rescueNumber > 50)
			{
				this.playerArmor += Common_CharacterDB.playerSkillHealPoint + 50f;
			}
			else
			{
				this.playerArmor += Common_CharacterDB.playerSkillHealPoint + Common.rescueNumber;
			}
			if (this.playerArmor >= this.playerMaxArmor)
			{
				this.playerArmor = this.playerMaxArmor;
			}
			this.UI.PlayerArmorUpdate(this.playerArmor, this.playerMaxArmor);
		}
		if (this.playerHp < this.playerMaxHp)
		{
			if (Common.rescueNumber > 50)
			{
				this.playerHp += Common_CharacterDB.playerSkillHealPoint + 50f;
			}
			else
			{
				this.playerHp += Common_CharacterDB.playerSkillHealPoint + Common.rescueNumber;
			}
			if (this.playerHp >= this.playerMaxHp)
			{
				this.playerHp = this.playerMaxHp;
			}
			this.UI.PlayerHpUpdate(this.playerHp, this.playerMaxHp);
		}
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
		Transform healEffect = PoolBoss.SpawnInPool("Eff_Skill_Heal_Prefab", position, Quaternion.LookRotation(base.transform.forward));
		healEffect.transform.parent = base.transform;
		this.playerSp -= Common_CharacterDB.playerSkillHealSpendSp;
		if (this.playerSp <= 0f)
		{
			this.playerSp = 0f;
		}
		base.StartCoroutine("GoodMaterialBlink");
		this.UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
		this.UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
		this.UI.CaptionView(Localization.Get("WarningCaption12_1"), Localization.Get("WarningCaption12_2"));
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Player_ArmorBreak2", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Player_ArmorBreak2", 1f, null, 0f, null);
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
	}

	/// <summary>
	/// Only stores the duration in Common.cameraShakeTime; whatever reads that value performs the
	/// shake.
	/// </summary>
	private void CameraShakeStart(float time)
	{
		Common.cameraShakeTime = time;
	}

	/// <summary>
	/// Counts the regeneration timer down and shows progress as (1 - remaining / max) × 100; with
	/// max 12 and 3 s left that is 75%. ArmorBreakBack sets both to the same positive value, so the
	/// division only happens while max is non-zero. Reaching zero shows 100% and recolors the
	/// caption, but the armor itself comes back in ArmorRegenerateSuccess.
	/// </summary>
	private void ArmorRegenerate()
	{
		if (this.armorRegenerateTime > 0f)
		{
			this.armorRegenerateTime -= Time.deltaTime;
			this.armorRegeneratepercent = (1f - this.armorRegenerateTime / this.armorRegenerateMaxTime) * 100f;
			this.UI.ArmorRegenerateUpdate(this.armorRegeneratepercent);
			if (this.armorRegenerateTime <= 0f)
			{
				this.armorRegeneratepercent = 100f;
				this.UI.ArmorRegenerateUpdate(this.armorRegeneratepercent);
				this.UI.captionBig.gradientTop = new Color(0f, 0.83f, 1f);
				this.UI.captionBig.gradientBottom = new Color(0f, 0.27f, 0.85f);
			}
		}
	}

	/// <summary>
	/// Brings the armor back at 60% of max, for example 200 gives 120. It clears armorBreakCheck
	/// and isArmorBreak so the armor can break again.
	/// </summary>
	public void ArmorRegenerateSuccess()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Skill_CallRemoteBot", base.transform, false, 1f, null, 0f, null);
			MasterAudio.PlaySound3DAndForget("Skill_Shield", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Skill_CallRemoteBot", 1f, null, 0f, null);
			MasterAudio.PlaySoundAndForget("Skill_Shield", 1f, null, 0f, null);
		}
		this.armor.SetActive(true);
		this.armorBreakCheck = false;
		this.isArmorBreak = false;
		this.playerArmor = this.playerMaxArmor * 0.6f;
		this.armorRegeneratepercent = 0f;
		this.UI.PlayerArmorUpdate(this.playerArmor, this.playerMaxArmor);
		this.UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
		this.UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
		this.UI.CaptionView(Localization.Get("WarningCaption11_1"), Localization.Get("WarningCaption11_2"));
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z);
		Transform regenerateEffect = PoolBoss.SpawnInPool("Eff_ArmorRegenerate_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		regenerateEffect.transform.parent = base.transform;
	}

	/// <summary>
	/// Pushes the streak to the UI only on frames where it changed.
	/// </summary>
	private void KillComboCheck()
	{
		if (this.checkKillNum != this.contunuousKillCount)
		{
			this.UI.KillComboUpdate(this.contunuousKillCount);
			this.checkKillNum = this.contunuousKillCount;
		}
	}

	/// <summary>
	/// Spawns a mine at the player's feet with an integer yaw from 0 to 159 degrees, then charges
	/// SP, floored at 0. It requires the match running and enough SP. The buff ladder follows
	/// Skill_GiantSpanner_Shot and applies to both mine arguments.
	/// </summary>
	public void Skill_Mine()
	{
		if (!Common.GameProgress)
		{
			return;
		}
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.playerSp < Common_CharacterDB.player1_SkillMineSpendSp)
		{
			return;
		}
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Skill_CallRemoteBot", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Skill_CallRemoteBot", 1f, null, 0f, null);
		}
		Transform mineTransform = PoolBoss.SpawnInPool("Skill_MineObject_01_Prefab", base.transform.position, Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 160), 0f));
		Skill_MineObject mine = mineTransform.GetComponent<Skill_MineObject>();
		if (this.item_PowerUpCheck || this.overDriveCheck)
		{
			if (!this.item_PowerUpCheck)
			{
				mine.SetMineType(this.skillMinePower * Common_CharacterDB.playerOverDrivePowerUp, this.playerPower * Common_CharacterDB.playerOverDrivePowerUp);
			}
			else if (!this.overDriveCheck)
			{
				mine.SetMineType(this.skillMinePower * Common_CharacterDB.playerItemPowerUp, this.playerPower * Common_CharacterDB.playerItemPowerUp);
			}
			else
			{
				mine.SetMineType(this.skillMinePower * Common_CharacterDB.overDriveItemPowerUp, this.playerPower * Common_CharacterDB.overDriveItemPowerUp);
			}
		}
		else
		{
			mine.SetMineType(this.skillMinePower, this.skillMinePower);
		}
		this.playerSp -= Common_CharacterDB.player1_SkillMineSpendSp;
		if (this.playerSp <= 0f)
		{
			this.playerSp = 0f;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
	}

	/// <summary>
	/// Same spend-and-spawn pattern as Skill_Mine, for the shield object, with no power setup.
	/// </summary>
	public void Skill_Shield()
	{
		if (!Common.GameProgress)
		{
			return;
		}
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.playerSp < Common_CharacterDB.player2SkillShieldSpendSp)
		{
			return;
		}
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Skill_Shield", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Skill_Shield", 1f, null, 0f, null);
		}
		PoolBoss.SpawnInPool("Skill_ShieldObject_01_Prefab", base.transform.position, Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 160), 0f));
		this.playerSp -= Common_CharacterDB.player2SkillShieldSpendSp;
		if (this.playerSp <= 0f)
		{
			this.playerSp = 0f;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
	}

	/// <summary>
	/// Unlike Skill_Mine and Skill_Shield it checks only GameProgressPlayer, not
	/// Common.GameProgress.
	/// </summary>
	public void Skill_Magnet()
	{
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.playerSp < Common_CharacterDB.playerSkillMagnetSpendSp)
		{
			return;
		}
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Skill_CallRemoteBot", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Skill_CallRemoteBot", 1f, null, 0f, null);
		}
		PoolBoss.SpawnInPool("Skill_MagnetObject_01_Prefab", base.transform.position, Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 160), 0f));
		this.playerSp -= Common_CharacterDB.playerSkillMagnetSpendSp;
		if (this.playerSp <= 0f)
		{
			this.playerSp = 0f;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
	}

	/// <summary>
	/// Uses the bot cached by Skill_RemoteBotBomb, so that method must have run first.
	/// </summary>
	private void RemoteBotBombShot()
	{
		this.remoteBot.GetComponent<RemoteBot_AI_Controller>().RemoteBotBomob();
	}

	/// <summary>
	/// Spawns the bot with a random yaw and deducts its SP cost, then refreshes the SP display.
	/// </summary>
	public void Skill_CallRemoteBot()
	{
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Skill_CallRemoteBot", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Skill_CallRemoteBot", 1f, null, 0f, null);
		}
		PoolBoss.SpawnInPool("RemoteBot01_01_Prefab", base.transform.position, Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 160), 0f));
		this.playerSp -= Common_CharacterDB.player2_SkillCallRemoteBotSpendSp;
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
	}

	/// <summary>
	/// Needs an active object tagged "RemoteBot" whose hp is above 0; otherwise it returns before
	/// any cost or state change. It reuses the Skill_GiantSpanner state and Animator trigger, so
	/// the same state guards block other skills while it runs.
	/// </summary>
	public void Skill_RemoteBotBomb()
	{
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.isSkillUse || this.PS == PlayerState.Evade || this.PS == PlayerState.HitStuck || this.PS == PlayerState.Skill_GiantSpanner)
		{
			return;
		}
		this.remoteBot = GameObject.FindWithTag("RemoteBot");
		if (this.remoteBot.GetComponent<RemoteBot_AI_Controller>().hp <= 0f)
		{
			return;
		}
		this.UI.BallonTextClose();
		this.StopAttackMove();
		this.ComboReset();
		this.DontAttack = true;
		this.movePossible = false;
		this.EvadePossible = false;
		this.anim.SetBool("Idle", false);
		this.anim.SetBool("Run", false);
		this.skillMoveCheck = false;
		this.attackingDirection = true;
		int cameraChoice = UnityEngine.Random.Range(0, 3);
		if (cameraChoice == 0)
		{
			this.UI.SkillCameraStart("Skill_RemoteBomb_Camera_Animation1", 1f);
		}
		if (cameraChoice == 1)
		{
			this.UI.SkillCameraStart("Skill_RemoteBomb_Camera_Animation2", 1f);
		}
		if (cameraChoice == 2)
		{
			this.UI.SkillCameraStart("Skill_RemoteBomb_Camera_Animation3", 1f);
		}
		this.PS = PlayerState.Skill_GiantSpanner;
		this.ROTATE_SPEED = 2f;
		this.playerSp -= Common_CharacterDB.player2_SkillRemoteBotBombSpendSp;
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		this.isSkillUse = true;
		this.anim.SetTrigger("Skill_GiantSpanner");
	}

	/// <summary>
	/// Rolls a hack for each "ItemBox" within 1.5 units. The chance is (int)skill power × 15 / 100
	/// plus hackingFailNumber: with power 2 it is 0.3, so only a roll of 0 out of 0–99 succeeds.
	/// Each failure adds 10, so after one failure rolls 0–10 succeed, and any success sets the
	/// bonus back to 0.
	/// </summary>
	public void Skill_RemoteHacking()
	{
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.isSkillUse || this.PS == PlayerState.Evade || this.PS == PlayerState.HitStuck || this.PS == PlayerState.Skill_GiantSpanner)
		{
			return;
		}
		float hackChance = (float)((int)Common_CharacterDB.player2_SkillRemoteBotBombPower * 15) / 100f;
		hackChance += this.hackingFailNumber;
		Collider[] colliders = Physics.OverlapSphere(base.transform.position, 1.5f);
		int successCount = 0;
		for (int i = 0; i < colliders.Length; i++)
		{
			if (colliders[i].CompareTag("ItemBox"))
			{
				ItemBox itemBox = colliders[i].GetComponent<ItemBox>();
				int roll = UnityEngine.Random.Range(0, 100);
				if (roll <= hackChance)
				{
					itemBox.HackingSuccess();
					this.hackingFailNumber = 0f;
					successCount++;
				}
				else
				{
					itemBox.HackingFail();
					this.hackingFailNumber += 10f;
				}
			}
		}
		if (successCount > 0)
		{
			this.UI.BallonTextShow(Localization.Get("HackSuccess"), 2f);
		}
		else
		{
			this.UI.BallonTextShow(Localization.Get("HackFail"), 2f);
		}
		// Mez objects are hacked only when inside the same 1.5 unit sphere; the scene-wide count
		// is used just for the "remaining" message, which replaces the item balloon.
		GameObject[] mezObjects = GameObject.FindGameObjectsWithTag("Mez");
		if (mezObjects.Length > 0)
		{
			for (int j = 0; j < colliders.Length; j++)
			{
				if (colliders[j].CompareTag("Mez"))
				{
					StageGimmick_MezObject mezObject = colliders[j].GetComponent<StageGimmick_MezObject>();
					mezObject.HackingSuccess();
					if (mezObjects.Length - 1 > 0)
					{
						this.UI.BallonTextShow(mezObjects.Length - 1 + " " + Localization.Get("EMPPlayer02Text02"), 2f);
						this.mezHackingCheck = true;
					}
					else
					{
						this.UI.BallonTextShow(Localization.Get("EMPPlayer02Text01"), 2f);
						this.mezHackingCheck = true;
					}
				}
			}
		}
		// Hacking any Mez object fills SP through MezObjectDestroyGetSp and skips the cost;
		// otherwise the cost is deducted.
		if (this.mezHackingCheck)
		{
			this.MezObjectDestroyGetSp();
		}
		else
		{
			this.playerSp -= Common_CharacterDB.player2_SkillRemoteHackingSpendSp;
		}
		this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
		this.mezHackingCheck = false;
	}

	public void Skill_RemoteBotBombMAnimation()
	{
		this.remoteBot.GetComponent<RemoteBot_AI_Controller>().RemoteBotSkill();
	}

	/// <summary>
	/// Runs only while overDriveCheck is false. It refills armor and multiplies the current
	/// playerPower and playerSpeed, which may already include item buffs, and locks control facing
	/// -Z until Skill_OverDriveBack. The camera clip lasts 0.4 for ids 1–100 and 0.6 for ids
	/// 101–200.
	/// </summary>
	public void Skill_OverDrive()
	{
		if (!this.overDriveCheck)
		{
			this.UI.BallonTextClose();
			this.UI.OverDriveIcon();
			if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				this.UI.SkillCameraStart("Skill_OverDrive_Camera_Animation", 0.4f);
			}
			if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				this.UI.SkillCameraStart("Skill_OverDrive_Camera_Animation", 0.6f);
			}
			this.PS = PlayerState.Skill_OverDrive;
			this.anim.SetTrigger("Skill_OverDrive");
			this.playerArmor = this.playerMaxArmor;
			this.UI.PlayerArmorUpdate(this.playerArmor, this.playerMaxArmor);
			this.playerPower *= Common_CharacterDB.playerOverDrivePowerUp;
			this.playerSpeed *= Common_CharacterDB.playerOverDriveSpeedUp;
			this.overDriveCheck = true;
			this.isSkillUse = true;
			this.ROTATE_SPEED = 100f;
			Vector3 direction = new Vector3(0f, 0f, -1f);
			this.FaceDirection(direction);
			this.attackingDirection = true;
			this.movePossible = false;
			this.EvadePossible = false;
			this.DontAttack = true;
			this.evadeTiming = false;
			this.evadeMoveCheck = false;
		}
	}

	/// <summary>
	/// Time.timeScale is global and affects every script; Skill_OverDriveBack and EndSlowTime both
	/// set it back to 1.
	/// </summary>
	private void TimeScaleChange(float time)
	{
		Time.timeScale = time;
	}

	/// <summary>
	/// Plays the armor-break visuals and hides the armor mesh without touching playerArmor or the
	/// break flags, and spawns the effects 1.5 units up instead of 1.
	/// </summary>
	private void OverDriveBlowArmor()
	{
		if (Common.Option_3DSound == 1)
		{
			MasterAudio.PlaySound3DAndForget("Player_ArmorBreak", base.transform, false, 1f, null, 0f, null);
			MasterAudio.PlaySound3DAndForget("Player_ArmorBreak2", base.transform, false, 1f, null, 0f, null);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Player_ArmorBreak", 1f, null, 0f, null);
			MasterAudio.PlaySoundAndForget("Player_ArmorBreak2", 1f, null, 0f, null);
		}
		this.armor.SetActive(false);
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1.5f, base.transform.position.z);
		PoolBoss.SpawnInPool("Eff_OverDriveArmorBreak_Prefab", position, Quaternion.identity);
		if (Common_CharacterDB.characterID == 1)
		{
			PoolBoss.SpawnInPool("BattleGirl_01_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 2)
		{
			PoolBoss.SpawnInPool("BattleGirl_02_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 3)
		{
			PoolBoss.SpawnInPool("BattleGirl_03_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 4)
		{
			PoolBoss.SpawnInPool("BattleGirl_04_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 5)
		{
			PoolBoss.SpawnInPool("BattleGirl_05_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 101)
		{
			PoolBoss.SpawnInPool("HammerGirl_01_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 102)
		{
			PoolBoss.SpawnInPool("HammerGirl_02_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 103)
		{
			PoolBoss.SpawnInPool("HammerGirl_03_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 104)
		{
			PoolBoss.SpawnInPool("HammerGirl_04_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
		if (Common_CharacterDB.characterID == 105)
		{
			PoolBoss.SpawnInPool("HammerGirl_05_PartsBreak_Prefab", position, Quaternion.Euler(-90f, 0f, 0f));
		}
	}

	/// <summary>
	/// Resets timeScale to 1 and returns control, but leaves overDriveCheck and the boosted power
	/// and speed in place.
	/// </summary>
	private void Skill_OverDriveBack()
	{
		Time.timeScale = 1f;
		this.isSkillUse = false;
		this.attackingDirection = false;
		this.movePossible = true;
		this.EvadePossible = true;
		this.evadeTiming = false;
		this.DontAttack = false;
		this.isHitStuck = false;
		this.ComboReset();
	}

	public void PlayerWin()
	{
		this.anim.SetTrigger("Win");
	}

	/// <summary>
	/// Ignored while the buff is already active, so a second pickup does not refresh the timer. The
	/// duration is itemBuffKeepTime plus the costume bonus, for example 10 + 5 = 15 s. It
	/// multiplies the current playerPower, and Item_PowerUpEnd restores it from temp_PlayerPower.
	/// </summary>
	public void Item_PowerUp()
	{
		if (!this.item_PowerUpCheck)
		{
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
			Transform itemGetEffect = PoolBoss.SpawnInPool("Eff_ItemGet_Prefab", position, Quaternion.LookRotation(base.transform.forward));
			itemGetEffect.transform.parent = base.transform;
			this.powerKeepTimeMax = (float)Common.itemBuffKeepTime + this.costumeIncreaseItemKeepTime;
			this.item_PowerUpCheck = true;
			this.playerPower *= Common_CharacterDB.playerItemPowerUp;
			this.UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
			this.UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
			this.UI.CaptionView(Localization.Get("WarningCaption04_1"), Localization.Get("WarningCaption04_2"));
			this.UI.powerUpIcon.SetActive(true);
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("Item_StatUp", base.transform, false, 1f, null, 0f, null);
				return;
			}
			MasterAudio.PlaySoundAndForget("Item_StatUp", 1f, null, 0f, null);
		}
	}

	/// <summary>
	/// Skipped at full SP. It adds 60% of max, truncated, and caps at max: max 150 adds 90.
	/// </summary>
	public void Item_SpUp()
	{
		if (this.playerSp != this.playerMaxSp)
		{
			float spGain = this.playerMaxSp * 0.6f;
			this.playerSp += (float)((int)spGain);
			if (this.playerSp >= this.playerMaxSp)
			{
				this.playerSp = this.playerMaxSp;
			}
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
			Transform itemGetEffect = PoolBoss.SpawnInPool("Eff_ItemGet_Prefab", position, Quaternion.LookRotation(base.transform.forward));
			itemGetEffect.transform.parent = base.transform;
			this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
			this.UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
			this.UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
			this.UI.CaptionView(Localization.Get("WarningCaption06_1"), Localization.Get("WarningCaption06_2"));
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("Item_StatUp", base.transform, false, 1f, null, 0f, null);
				return;
			}
			MasterAudio.PlaySoundAndForget("Item_StatUp", 1f, null, 0f, null);
		}
	}

	/// <summary>
	/// Skipped at full HP. It adds 50% of max, truncated: max 333 adds 166.
	/// </summary>
	public void Item_HpUp()
	{
		if (this.playerHp != this.playerMaxHp)
		{
			float hpGain = this.playerMaxHp * 0.5f;
			this.playerHp += (float)((int)hpGain);
			if (this.playerHp >= this.playerMaxHp)
			{
				this.playerHp = this.playerMaxHp;
			}
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
			Transform itemGetEffect = PoolBoss.SpawnInPool("Eff_ItemGet_Prefab", position, Quaternion.LookRotation(base.transform.forward));
			itemGetEffect.transform.parent = base.transform;
			this.UI.PlayerHpUpdate(this.playerHp, this.playerMaxHp);
			this.UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
			this.UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
			this.UI.CaptionView(Localization.Get("WarningCaption07_1"), Localization.Get("WarningCaption07_2"));
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("Item_StatUp", base.transform, false, 1f, null, 0f, null);
				return;
			}
			MasterAudio.PlaySoundAndForget("Item_StatUp", 1f, null, 0f, null);
		}
	}

	/// <summary>
	/// Same pattern as Item_PowerUp, for speed, with its own timer and icon.
	/// </summary>
	public void Item_SpeedUp()
	{
		if (!this.item_SpeedUpCheck)
		{
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z);
			Transform itemGetEffect = PoolBoss.SpawnInPool("Eff_ItemGet_Prefab", position, Quaternion.LookRotation(base.transform.forward));
			itemGetEffect.transform.parent = base.transform;
			this.speedKeepTimeMax = (float)Common.itemBuffKeepTime + this.costumeIncreaseItemKeepTime;
			this.item_SpeedUpCheck = true;
			this.playerSpeed *= Common_CharacterDB.playerItemSpeedUp;
			this.UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
			this.UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
			this.UI.CaptionView(Localization.Get("WarningCaption05_1"), Localization.Get("WarningCaption05_2"));
			this.UI.speedUpIcon.SetActive(true);
			if (Common.Option_3DSound == 1)
			{
				MasterAudio.PlaySound3DAndForget("Item_StatUp", base.transform, false, 1f, null, 0f, null);
				return;
			}
			MasterAudio.PlaySoundAndForget("Item_StatUp", 1f, null, 0f, null);
		}
	}

	/// <summary>
	/// The countdown pauses during skills, so time spent in a skill does not use up the buff.
	/// </summary>
	private void PowerUpKeepTime()
	{
		if (this.item_PowerUpCheck && !this.isSkillUse)
		{
			this.powerKeepTimeMax -= Time.deltaTime;
			if (this.powerKeepTimeMax <= 0f)
			{
				this.Item_PowerUpEnd();
			}
		}
	}

	private void SpeedUpKeepTime()
	{
		if (this.item_SpeedUpCheck && !this.isSkillUse)
		{
			this.speedKeepTimeMax -= Time.deltaTime;
			if (this.speedKeepTimeMax <= 0f)
			{
				this.Item_SpeedUpEnd();
			}
		}
	}

	/// <summary>
	/// Each full interval adds 3 + the costume bonus + the SP grade, for example 3 + 1 + 2 = 6. The
	/// countdown pauses, without resetting, before the match, during skills and while SP is full,
	/// and restarts from playerSpRegenerateTime only after a tick.
	/// </summary>
	private void SpRegenerate()
	{
		if (!Common.GameProgressPlayer)
		{
			return;
		}
		if (this.isSkillUse)
		{
			return;
		}
		if (this.playerSp >= this.playerMaxSp)
		{
			return;
		}
		if (this.SpRegenerateCheck > 0f)
		{
			this.SpRegenerateCheck -= Time.deltaTime;
			return;
		}
		if (this.SpRegenerateCheck <= 0f)
		{
			if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
			{
				this.playerSp += 3f + this.costumeIncreaseSpRegenerate + Common_CharacterDB.player1_SpGrade;
			}
			if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
			{
				this.playerSp += 3f + this.costumeIncreaseSpRegenerate + Common_CharacterDB.player2_SpGrade;
			}
			if (this.playerSp >= this.playerMaxSp)
			{
				this.playerSp = this.playerMaxSp;
			}
			this.UI.PlayerSpUpdate(this.playerSp, this.playerMaxSp);
			this.SpRegenerateCheck = Common_CharacterDB.playerSpRegenerateTime;
		}
	}

	/// <summary>
	/// Restores the unbuffed power saved in Start and re-applies the OverDrive multiplier if that
	/// is still active, for example 100 × 1.5 = 150.
	/// </summary>
	private void Item_PowerUpEnd()
	{
		if (!this.overDriveCheck)
		{
			this.playerPower = this.temp_PlayerPower;
		}
		else
		{
			this.playerPower = this.temp_PlayerPower;
			this.playerPower *= Common_CharacterDB.playerOverDrivePowerUp;
		}
		this.UI.captionBig.gradientTop = Color.red;
		this.UI.captionBig.gradientBottom = new Color(0.4f, 0f, 0f);
		this.UI.CaptionView(Localization.Get("WarningCaption08_1"), Localization.Get("WarningCaption08_2"));
		this.UI.powerUpIcon.SetActive(false);
		this.item_PowerUpCheck = false;
	}

	/// <summary>
	/// Mirrors Item_PowerUpEnd for speed, using temp_PlayerSpeed and playerOverDriveSpeedUp.
	/// </summary>
	private void Item_SpeedUpEnd()
	{
		if (!this.overDriveCheck)
		{
			this.playerSpeed = this.temp_PlayerSpeed;
		}
		else
		{
			this.playerSpeed = this.temp_PlayerSpeed;
			this.playerSpeed *= Common_CharacterDB.playerOverDriveSpeedUp;
		}
		this.UI.captionBig.gradientTop = Color.red;
		this.UI.captionBig.gradientBottom = new Color(0.4f, 0f, 0f);
		this.UI.CaptionView(Localization.Get("WarningCaption09_1"), Localization.Get("WarningCaption09_2"));
		this.UI.speedUpIcon.SetActive(false);
		this.item_SpeedUpCheck = false;
	}

	/// <summary>
	/// Runs the timers and regeneration first, then drag. Drift and manual input are skipped while
	/// staggered, and manual input also while autoBattle is set. The auto-battle chase runs only
	/// while Common.GameProgress is true.
	/// </summary>
	private void Update()
	{
		this.PowerUpKeepTime();
		this.SpeedUpKeepTime();
		this.SpRegenerate();
		this.KillComboCheck();
		this.ArmorRegenerate();
		this.DragMe();
		if (!this.isHitStuck)
		{
			this.ComboAttackMove();
			if (!this.autoBattle)
			{
				this.MoveInput();
			}
		}
		if (Common.GameProgress && this.autoBattle)
		{
			this.FindEnemy();
			this.DistaceCheck();
		}
	}

	/// <summary>
	/// Targets whichever object FindGameObjectWithTag("Enemy") returns. If that enemy's hp is at or
	/// below 0, or it is in the Die state, the tag is queried again for a replacement.
	/// </summary>
	private void FindEnemy()
	{
		if (GameObject.FindGameObjectWithTag("Enemy") == null)
		{
			return;
		}
		this.enemy = GameObject.FindGameObjectWithTag("Enemy").transform;
		this.ec = this.enemy.GetComponent<Enemy_AI_Controller>();
		if (this.ec.hp <= 0f)
		{
			this.enemy = null;
			this.ec = null;
			this.enemy = GameObject.FindGameObjectWithTag("Enemy").transform;
			this.ec = this.enemy.GetComponent<Enemy_AI_Controller>();
		}
		else if (this.ec.ES == EnemyState.Die)
		{
			this.enemy = GameObject.FindGameObjectWithTag("Enemy").transform;
			this.ec = this.enemy.GetComponent<Enemy_AI_Controller>();
		}
		if (GameObject.FindGameObjectWithTag("Enemy") == null)
		{
			this.Idle();
		}
	}

	/// <summary>
	/// Runs toward the target beyond 3 units and attacks within it. Because the run branch returns
	/// first, the 3.5 attack threshold only applies at 3 units or closer; a distance of 3.2 runs.
	/// </summary>
	private void DistaceCheck()
	{
		if (GameObject.FindGameObjectWithTag("Enemy") == null)
		{
			return;
		}
		if (this.isSkillUse)
		{
			return;
		}
		if (this.isArmorBreak)
		{
			return;
		}
		if (Vector3.Distance(this.enemy.position, base.transform.position) > 3f)
		{
			this.AutoRun();
			return;
		}
		if (Vector3.Distance(this.enemy.position, base.transform.position) <= 3.5f)
		{
			this.AutoAttack();
		}
	}

	/// <summary>
	/// Snaps to face the enemy at the player's own height and passes a zero direction to
	/// FaceDirection, which cancels any running turn so it cannot undo the snap. It then runs
	/// forward at playerSpeed; if movement is blocked it schedules IdleWait instead.
	/// </summary>
	private void AutoRun()
	{
		if (!this.isHitStuck && this.movePossible && !this.evadeTiming && !this.isArmorBreak && !this.isSkillUse)
		{
			base.transform.rotation = Quaternion.LookRotation(new Vector3(this.enemy.position.x, base.transform.position.y, this.enemy.position.z) - base.transform.position);
			Vector3 direction = new Vector3(0f, 0f, 0f);
			this.FaceDirection(direction);
			this.Run();
			Vector3 position = base.transform.position;
			position += base.transform.forward * this.playerSpeed * Time.deltaTime;
			base.transform.position = position;
			return;
		}
		base.StartCoroutine("IdleWait");
	}

	/// <summary>
	/// An enemy with hp below 0 leads to an idle check; otherwise it presses attack and then snaps
	/// to face the enemy, replacing any facing ButtonAttack chose.
	/// </summary>
	private void AutoAttack()
	{
		if (!this.isSkillUse)
		{
			if (!this.isArmorBreak)
			{
				if (this.ec.hp < 0f)
				{
					base.StartCoroutine("IdleWait");
					return;
				}
				this.ButtonAttack();
				base.transform.rotation = Quaternion.LookRotation(new Vector3(this.enemy.position.x, base.transform.position.y, this.enemy.position.z) - base.transform.position);
				return;
			}
		}
	}

	/// <summary>
	/// Starts a pull toward position at speed 30; ignored during skills.
	/// </summary>
	public void DragStart(Transform position)
	{
		if (this.isSkillUse)
		{
			return;
		}
		this.isDrag = true;
		this.dragSpeed = 30f;
		this.magnetPosition = position;
	}

	/// <summary>
	/// Each frame it faces the magnet and moves forward, multiplying the speed by 0.9, so the pull
	/// depends on frame rate. From 30 it falls to 0.1 or below after 55 frames, covering about 4.5
	/// units at 60 fps, unless it gets within 1 unit first.
	/// </summary>
	private void DragMe()
	{
		if (this.isDrag)
		{
			base.transform.rotation = Quaternion.LookRotation(new Vector3(this.magnetPosition.position.x, base.transform.position.y, this.magnetPosition.position.z) - base.transform.position);
			Vector3 position = base.transform.position;
			this.dragSpeed *= 0.9f;
			position += base.transform.forward * this.dragSpeed * Time.deltaTime;
			base.transform.position = position;
			if (Vector3.Distance(base.transform.position, this.magnetPosition.position) < 1f)
			{
				this.DragForceOff();
			}
			if (this.dragSpeed <= 0.1f)
			{
				this.DragForceOff();
			}
		}
	}

	private void DragForceOff()
	{
		this.isDrag = false;
	}

	/// <summary>
	/// Pushes the current HP and max to the UI without changing them.
	/// </summary>
	public void PlayerHpSetting()
	{
		this.UI.PlayerHpUpdate(this.playerHp, this.playerMaxHp);
	}

	public void PlayerArmorSetting()
	{
		this.UI.PlayerArmorUpdate(this.playerArmor, this.playerMaxArmor);
	}

	/// <summary>
	/// Read every frame by MoveInput and by each IdleWait, so it must be set before the first
	/// Update.
	/// </summary>
	public CNAbstractController MovementJoystick;

	private bool playerIndexSet;

	private Transform _playerTransform;

	/// <summary>
	/// The current action; ButtonAttack, the ...Back guards, Hit and ComboAttackMove branch on it.
	/// </summary>
	public PlayerState PS;

	public Animator anim;

	public GameObject bodyMesh;

	public GameObject armorMesh;

	public Texture basicTexture;

	public Texture extraTexture;

	/// <summary>
	/// Combo progress index that ButtonAttack compares with PS; zeroed by ComboReset.
	/// </summary>
	public int comboSet;

	/// <summary>
	/// Armor mesh object: hidden by ArmorBreak and OverDriveBlowArmor, shown again by
	/// ArmorRegenerateSuccess.
	/// </summary>
	public GameObject armor;

	public GameObject body;

	/// <summary>
	/// Spanner object shown for the length of Skill_GiantSpanner.
	/// </summary>
	public GameObject giantSpnner;

	public string playerName;

	public float playerHp;

	public float playerMaxHp;

	/// <summary>
	/// Current power including active buffs; all attack volumes scale from this value.
	/// </summary>
	public float playerPower;

	/// <summary>
	/// Power without buffs, set once in Start and used to undo buffs.
	/// </summary>
	public float temp_PlayerPower;

	public float playerSpeed;

	private float temp_PlayerSpeed;

	private float playerBasicAttackSpeed;

	/// <summary>
	/// Current SP, kept between 0 and playerMaxSp by the clamps in each method that changes it.
	/// </summary>
	public float playerSp;

	public float playerMaxSp;

	public float playerArmor;

	public float playerMaxArmor;

	/// <summary>
	/// Found on the "GameManager" object in Start; every HP, SP, armor, caption and balloon update
	/// goes through it.
	/// </summary>
	private UI_Controller UI;

	private Renderer bodyMat;

	private Renderer armorMat;

	private GameObject armorCloseCamera;

	private ObjectShake shake;

	public GameObject SkillCamera;

	public GameObject lamp;

	/// <summary>
	/// Spring bones whose stiffness, drag and threshold this class adjusts per costume and per
	/// action.
	/// </summary>
	public SpringBone[] boneSetting;

	/// <summary>
	/// Turn rate for RotateCoroutine: 100 snaps at normal frame rates, while 6, 3 and 2 give slow
	/// turns during later combo hits and skills.
	/// </summary>
	private float ROTATE_SPEED = 100f;

	public bool targetLockCheck = true;

	public bool EvadePossible = true;

	/// <summary>
	/// Seconds left until the next footstep sound; starts at 0.3.
	/// </summary>
	private float runSoundTime = 0.3f;

	public bool movePossible = true;

	/// <summary>
	/// Forward lunge speeds in units per second for the three combo hits, applied only while
	/// attackMoveCheck is set.
	/// </summary>
	public float Attack1MoveRange = 8f;

	public float Attack2MoveRange = 6f;

	public float Attack3MoveRange = 4f;

	public float EvadeMoveRange = 1f;

	public float SkillGiantSpannerMoveRange = 1f;

	/// <summary>
	/// Starts true and is cleared by the first Hit that gets past its early checks.
	/// </summary>
	public bool isPerfectGame = true;

	private Transform playerInitPosition;

	private Color SetBasicColor;

	private Color SetBasicHColor;

	/// <summary>
	/// Costume bonuses, filled in Start from the table entry for the chosen characterID and 0 or
	/// false otherwise.
	/// </summary>
	private float costumeIncreaseHp;

	private float costumeIncreaseSp;

	private float costumeIncreaseArmorHp;

	private float costumeIncreasePower;

	private float costumeIncreaseSpeed;

	/// <summary>
	/// When true, MezDamageHit ignores every Mez hit.
	/// </summary>
	private bool costumeIncreaseNoMez;

	private float costumeIncreaseItemKeepTime;

	private float costumeIncreaseSpRegenerate;

	private float costumeIncreaseArmorRegenerate;

	public bool dontHitProjectile;

	private float skillMinePower;

	private float skillGiantSpannerPower;

	/// <summary>
	/// Set to 2 only by MainMenuIdle's "CameraOrbitPoint" branch; OnEnable replays the idle pose
	/// when it is above 1.
	/// </summary>
	private int mainIdle;

	/// <summary>
	/// Blocks ButtonAttack and ButtonEvade while set.
	/// </summary>
	public bool DontAttack;

	public bool evadeAttackCheck;

	private bool evadeMoveCheck;

	/// <summary>
	/// Calls to OneShotKill inside the current 0.1 s window; reaching 8 triggers the jackpot.
	/// </summary>
	private int OneShotKillNumberCheck;

	private bool OneShotKillCheck;

	public int MassiveKillCount;

	/// <summary>
	/// Kills since the last Hit; KillComboCheck shows it and AttackSuccess raises the shared best.
	/// </summary>
	public int contunuousKillCount;

	/// <summary>
	/// True during the evade window; it blocks movement and a second evade.
	/// </summary>
	public bool evadeTiming;

	public int evadeSuccessCount;

	/// <summary>
	/// True while facing is locked against input turns.
	/// </summary>
	public bool attackingDirection;

	/// <summary>
	/// isArmorBreak marks the broken animation phase, armorBreakCheck stays set until the armor
	/// regenerates, and armorBreakUnbeatable is the invulnerability that lasts until 2 s after the
	/// break animation ends.
	/// </summary>
	public bool isArmorBreak;

	public bool armorBreakUnbeatable;

	public bool evadeAttacking;

	public bool evadeAttackMove;

	/// <summary>
	/// Set after one target-lock turn so an attack turns at most once; attack and evade starts
	/// clear it.
	/// </summary>
	private bool attackEnemyAutoDirection;

	public bool attackMoveCheck;

	private bool skillMoveCheck;

	public bool armorBreakMove;

	private bool mezMessageCheck;

	/// <summary>
	/// When set, only type 2 hits stagger the player.
	/// </summary>
	public bool superArmor;

	public bool isFireDamageNone;

	public bool armorBreakCheck;

	/// <summary>
	/// Staggered: movement, drift, evades and attacks are blocked until HitStuckBack or Run clears
	/// it.
	/// </summary>
	public bool isHitStuck;

	public bool isDie;

	/// <summary>
	/// True during skills and OverDrive; it pauses buff timers and SP regeneration and makes Hit
	/// and MezDamageHit return early.
	/// </summary>
	public bool isSkillUse;

	public bool giantSpannerSkillCamera;

	public GameObject Skil_GiantSpannerShot;

	/// <summary>
	/// Seconds left before the armor can regenerate, with the starting value kept in
	/// armorRegenerateMaxTime for the percentage.
	/// </summary>
	private float armorRegenerateTime;

	private float armorRegenerateMaxTime;

	private float armorRegeneratepercent;

	private int checkKillNum;

	private GameObject remoteBot;

	/// <summary>
	/// Bonus added to the hack chance: +10 per failed box and back to 0 on any success.
	/// </summary>
	private float hackingFailNumber;

	private bool mezHackingCheck;

	/// <summary>
	/// OverDrive active: HP damage is multiplied, armor is not damaged, and buff ends re-apply the
	/// OverDrive multipliers.
	/// </summary>
	public bool overDriveCheck;

	public bool item_PowerUpCheck;

	public bool item_SpeedUpCheck;

	/// <summary>
	/// Remaining seconds of the power and speed item buffs; they count down to 0 and then end the
	/// buff.
	/// </summary>
	private float powerKeepTimeMax;

	private float speedKeepTimeMax;

	/// <summary>
	/// Seconds until the next SP regeneration tick.
	/// </summary>
	private float SpRegenerateCheck;

	/// <summary>
	/// When true, Update chases and attacks enemies instead of reading input.
	/// </summary>
	public bool autoBattle;

	/// <summary>
	/// Auto-battle target and its controller, refreshed by FindEnemy every frame.
	/// </summary>
	private Transform enemy;

	private Enemy_AI_Controller ec;

	public bool isDrag;

	/// <summary>
	/// Current magnet pull speed; DragStart sets it to 30 and DragMe multiplies it by 0.9 each
	/// frame.
	/// </summary>
	private float dragSpeed = 30f;

	private Transform magnetPosition;
}
