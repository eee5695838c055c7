// The battle's player side, as a player runs it from the host: mission 8 (a stage battle with no
// dialogue) unless a test needs another. Enemies are spawned in front of the player by their Pool
// Boss names, as EnemySpawn spawns them; animation events are sent as the host's `call` sends them.
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads Scene_Battle afresh through Battle or Play.Scene and then drives the player by
/// calling the button handlers and animation events by name, reading state back from fields,
/// Common, prefs and UI labels. The numbers asserted are the ones this battle yields for character
/// 1 on mission 8 unless a helper changes them.
/// </summary>
public class BattlePlayerTests
{
	/// <summary>
	/// Shared by Battle, Enemy and the tests. Enemy reads it, so Battle or SecondCharacter has to
	/// run first. SmallBehavioursDoWhatTheirBodiesSay loads the scene itself and sets this field by
	/// hand.
	/// </summary>
	static Player_Controller player;

	/// <summary>Starts the mission and waits out the intro camera, until the start banner.</summary>
	static Player_Controller Battle(int mode = 8, Action save = null)
	{
		// The optional action runs in the same setup callback as the mode, so a test can seed
		// prefs or a build option before the battle scene starts.
		Play.Scene("Scene_Battle", () => { Common.gameMode = mode; save?.Invoke(); });
		// 4.1 s is the point where TheBattleStarts sees Common.GameProgress turn true (3.5 s plus
		// 0.6 s), so every test starts with the battle running.
		Play.Seconds(4.1f);
		// Looked up again after each load, because the previous scene's player object is gone.
		player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
		return player;
	}

	/// <summary>An enemy as EnemySpawn makes one, at a distance in front of the player (who starts facing -z).</summary>
	static Enemy_AI_Controller Enemy(float distance, string kind = "Enemy_Attacker01_Prefab")
	{
		// Placed along the player's forward vector with no rotation; with the player facing -z,
		// Enemy(2f) lands two units down -z from the player.
		Transform enemy = PoolBoss.SpawnInPool(kind, player.transform.position + player.transform.forward * distance, Quaternion.identity);
		// Gives the enemy the spawn-point reference that EnemySpawn hands to the enemies it spawns
		// itself.
		enemy.GetComponent<Enemy_AI_Controller>().spawnPointPosition = GameObject.Find("SpawnPoint_1").transform;
		return enemy.GetComponent<Enemy_AI_Controller>();
	}

	/// <summary>
	/// Character 101 is the one with the Remote Bot skills; the optional build string goes to
	/// Program.Build, as in OnThePadTheRightTriggerHacksAnItemBoxInReach.
	/// </summary>
	static Player_Controller SecondCharacter(string build = null)
	{
		return Battle(8, () =>
		{
			ObscuredPrefs.SetInt("FirstPlay", 1);
			ObscuredPrefs.SetInt("CharacterID", 101);
			if (build != null) Program.Build(build);
		});
	}

	/// <summary>
	/// Loads the scene directly, not through Battle, so the state can be checked one frame in,
	/// before the intro has run.
	/// </summary>
	[Fact]
	public void TheBattleStartsWithTheMissionsModeAndTheCharactersSkills()
	{
		Play.Scene("Scene_Battle", () => { Common.gameMode = 8; ObscuredPrefs.SetInt("Key", 3); ObscuredPrefs.SetInt("RescueNumber", 2); });
		Play.Frames(1);
		// Mission 8 picks the stage-battle mode, the Stage3 background, the electric bar gimmick
		// and the Grenader as its boss.
		Assert.True(Play.Shown("StageBattle_Mode"));
		Assert.False(Play.Shown("KillAllWave_Mode"));
		Assert.True(Play.Shown("Stage3BBGList_3"));
		Assert.True(Play.Shown("StageGimmick_ElectronicBar_02_Prefab"));
		Assert.Equal("Boss_Grenader01_Prefab", Play.Find<EnemySpawn>("EnemySpawn").boss_Enemy.name);
		// The Key and RescueNumber prefs seeded above reach the key label and Common.rescueNumber.
		Assert.Equal("3", Play.Label("getKey"));
		Assert.Equal(2, (int)Common.rescueNumber);
		Assert.Equal("MenuSubStory1.8", Play.Label("stageNumber"));
		// Character 1's portrait and skill set are shown; the second character's portrait and
		// Remote Bot skill are not.
		Assert.True(Play.Shown("player1_Portrait"));
		Assert.False(Play.Shown("player2_Portrait"));
		Assert.True(Play.Shown("Skill_GiantSpanner"));
		Assert.False(Play.Shown("Skill_CallRemoteBot"));

		// At 3.5 s the player can already act (GameProgressPlayer), but the battle itself
		// (GameProgress) only starts 0.6 s later, together with the start banner.
		Play.Seconds(3.5f);
		Assert.True(Common.GameProgressPlayer);
		Assert.False(Common.GameProgress);
		Play.Seconds(0.6f);
		Assert.True(Common.GameProgress);
		Assert.True(Play.Shown("battleStart"));
	}

	[Fact]
	public void ThePlayerTurnsAndRunsWithTheStickAndIdlesWithout()
	{
		Battle();
		Input.SetAxis("Horizontal", 1f);
		Play.Seconds(1f);
		Assert.Equal(PlayerState.Run, player.PS);
		Assert.True(player.transform.forward.x > 0.99f);
		// The player starts at x 0, so after one second of full stick, x equals playerSpeed when
		// the speed is counted per second.
		Assert.Equal(player.playerSpeed, player.transform.position.x, 1);
		Input.SetAxis("Horizontal", 0f);
		Play.Seconds(0.2f);
		Assert.Equal(PlayerState.Idle, player.PS);
	}

	[Fact]
	public void TheComboHitsKnocksBackAndKillsAnEnemy()
	{
		Battle();
		// SP is pinned at 100 so that the kill bonus can be read: 100 becomes 108 after the second
		// hit.
		player.playerSp = 100f;
		Enemy_AI_Controller enemy = Enemy(2f, "Enemy_Stamper01_Prefab");
		Play.Frames(1);
		Vector3 before = enemy.transform.position;
		Play.Call("Player", "ButtonAttack");
		Play.Call("Player", "BasicAttackShot1");
		Play.Frames(2);
		// The Stamper's 75 HP minus the 60 of the first combo hit leaves 15, which the "15/75"
		// label shows.
		Assert.Equal(75f - 60f, enemy.hp);
		// The knockback pushes the enemy about one unit.
		Assert.Equal(1f, Vector3.Distance(before, enemy.transform.position), 1);
		Assert.Equal("15/75", Play.Label("enemyHpInfo"));

		// IncreaseCombo is the event that lets the next attack press go on to the second combo
		// step instead of starting over.
		Play.Call("Player", "IncreaseCombo");
		Play.Call("Player", "ButtonAttack");
		Assert.Equal(PlayerState.Attack2, player.PS);
		Play.Call("Player", "BasicAttackShot2_1");
		Play.Frames(2);
		Assert.True(enemy.hp < 0f);
		Assert.False(enemy.gameObject.activeSelf);
		// The field names keep their own spelling (contunuousKillCount).
		Assert.Equal(1, player.contunuousKillCount);
		Assert.Equal(108f, player.playerSp);
		Assert.NotNull(GameObject.Find("Item_Coin_01_Prefab"));
		Play.Call("Player", "Attack2Back");
		// Attack2Back ends the combo and gives movement back.
		Assert.True(player.movePossible);
	}

	[Fact]
	public void WithTargetLockTheFirstPressTurnsToTheEnemy()
	{
		Battle(8, () => ObscuredPrefs.SetInt("Option_TargetLock", 1));
		// Spawned at a fixed point off the player's facing direction, so the lock-on has to turn
		// the player before it can attack.
		Transform enemy = PoolBoss.SpawnInPool("Enemy_Attacker01_Prefab", new Vector3(1.5f, 0f, -1f), Quaternion.identity);
		Play.Frames(1);
		Play.Call("Player", "ButtonAttack");
		// With Option_TargetLock on, the first press only turns the player toward the enemy; the
		// second press is the one that attacks.
		Assert.NotEqual(PlayerState.Attack1, player.PS);
		Assert.True(Vector3.Dot(player.transform.forward, (enemy.position - player.transform.position).normalized) > 0.99f);
		Play.Call("Player", "ButtonAttack");
		Assert.Equal(PlayerState.Attack1, player.PS);
	}

	[Fact]
	public void AnAttackInTheEvadeWindowIsAnEvadeSuccessAndTheEvadeAttackFollows()
	{
		Battle();
		player.playerSp = 100f;
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call("Player", "ButtonEvade");
		Assert.Equal(PlayerState.Evade, player.PS);
		// The enemy's shot lands while the evade is running, so it counts as a dodge: SP goes from
		// 100 to 120 and HP stays at 250.
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		Assert.Equal(1, player.evadeSuccessCount);
		Assert.Equal(120f, player.playerSp);
		Assert.Equal(250f, player.playerHp);
		Assert.True(Play.Shown("evadeSuccess"));

		// EvadeAttackOn opens the window in which an attack press becomes an EvadeAttack.
		Play.Call("Player", "EvadeAttackOn");
		Play.Call("Player", "ButtonAttack");
		Assert.Equal(PlayerState.EvadeAttack, player.PS);
		Play.Call("Player", "EvadeAttackShot1");
		Play.Frames(2);
		// SP falls from 120 to 115 by the time the evade attack has hit.
		Assert.Equal(115f, player.playerSp);
		Assert.True(enemy.hp < 60f);
	}

	[Fact]
	public void HitsLowerHpAndArmorAndStunUntilHitStuckBack()
	{
		Battle();
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		// One Attacker01 shot costs 5 HP (250 to 245) and 3 armor (215 to 212).
		Assert.Equal(245f, player.playerHp);
		Assert.Equal(212f, player.playerArmor);
		Assert.Equal("245/250", Play.Label("playerHpInfo"));
		// The gauge shows the HP ratio: 245 / 250 = 0.98.
		Assert.Equal(245f / 250f, Play.Find<UISlider>("playerHpGauge").value, 3);
		// The hit stuns the player until the HitStuckBack animation event clears it.
		Assert.True(player.isHitStuck);
		Play.Call("Player", "HitStuckBack");
		Assert.False(player.isHitStuck);
	}

	[Fact]
	public void HitsAreIgnoredDuringASkillAndRightAfterAnArmorBreak()
	{
		Battle();
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		// While GiantSpanner is running, the same shot takes no HP.
		Play.Call("Skill_GiantSpanner", "SkillButton");
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		Assert.Equal(250f, player.playerHp);
		Play.Call("Player", "Skill_GiantSpannerBack");

		// Armor 3 is exactly one shot's worth, so the next hit breaks it.
		player.playerArmor = 3f;
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		// A second shot right after the break is ignored, so the total loss is the first shot's 5
		// HP: 250 to 245.
		Assert.True(player.armorBreakUnbeatable);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		Assert.Equal(245f, player.playerHp);
	}

	[Fact]
	public void AtZeroHpThePlayerDiesAndTheGameIsOver()
	{
		Battle();
		// HP 5 and a 5-HP shot bring the player to 0.
		player.playerHp = 5f;
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		Assert.True(player.isDie);
		Assert.False(Common.GameProgress);
		// The defeat result, with its restart button, shows within 5 s of the death.
		Play.Seconds(5f);
		Assert.True(Play.Shown("gameResultUI"));
		Assert.True(Play.Shown("gameResult_DefeatUI"));
		Assert.True(Play.Shown("gameResult_ReStartStageButton"));
	}

	[Fact]
	public void BrokenArmorIsRepairedAfterArmorBreakBack()
	{
		Battle();
		// Three armor makes the next shot an armor break.
		player.playerArmor = 3f;
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		Assert.True(player.isArmorBreak);
		Assert.Equal(PlayerState.ArmorBreak, player.PS);
		Assert.False(Play.Shown("armor"));
		Assert.True(Play.Shown("armorRegeneratePanel"));
		// The break slows time to 0.4, and it is back to 1 within 2.1 s.
		Assert.Equal(0.4f, Time.timeScale);
		Play.Seconds(2.1f);
		Assert.Equal(1f, Time.timeScale);
		// Regeneration starts with ArmorBreakBack: 50% after 7.6 s, and after another 7.5 s the
		// armor is at 129, which is 60% of 215.
		Play.Call("Player", "ArmorBreakBack");
		Play.Seconds(7.6f);
		Assert.Equal("50%", Play.Label("armorRegeneratePercent"));
		Play.Seconds(7.5f);
		Assert.Equal(129f, player.playerArmor);
		Assert.True(Play.Shown("armor"));
		Assert.Equal("129/215", Play.Label("playerArmorInfo"));
		// The regeneration panel closes about a second after the armor returns.
		Play.Seconds(1.1f);
		Assert.False(Play.Shown("armorRegeneratePanel"));
	}

	[Fact]
	public void BelowThirtyPercentHpTheVignetteTurnsOn()
	{
		Battle();
		// 80 less one 5-HP shot is 75, exactly 30% of 250, and the damage vignette and warning
		// caption are already on at that value.
		player.playerHp = 80f;
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Seconds(1f);
		Assert.Equal(75f, player.playerHp);
		Assert.True(Play.Shown("vinnetingDamage"));
		Assert.False(Play.Shown("vinnetingBG"));
		Assert.Equal("WarningCaption02_1", Play.Label("captionBig"));
		// Reaching the low-HP state must not throw anywhere in the scene.
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SpRegeneratesInTicks()
	{
		Battle();
		player.playerSp = 100f;
		// No tick yet at 2.9 s; by 3.1 s SP has gone up 4. That is one tick of 4 SP about every 3
		// s.
		Play.Seconds(2.9f);
		Assert.Equal(100f, player.playerSp);
		Play.Seconds(0.2f);
		Assert.Equal("104/150", Play.Label("playerSpInfo"));
		// A speed item's buff doesn't hold the ticks back.
		PoolBoss.SpawnInPool("Item_SpeedUp_01_Prefab", player.transform.position, Quaternion.identity);
		// The next tick comes on time even with the speed buff active.
		Play.Seconds(3.1f);
		Assert.Equal("108/150", Play.Label("playerSpInfo"));
	}

	[Fact]
	public void EightKillsAtOnceAreAMassiveKill()
	{
		Battle();
		Common.playerScore = 0;
		// Eight enemies stacked at the same spot, so one swing can kill them all at once.
		for (int i = 0; i < 8; i++) Enemy(2f);
		Play.Frames(1);
		Play.Call("Player", "ButtonAttack");
		Play.Call("Player", "BasicAttackShot1");
		Play.Frames(2);
		Assert.Equal(1, player.MassiveKillCount);
		// That single swing yields 150 coins, 10 score, a best streak of 8, and exactly one
		// massive kill.
		Assert.Equal(150, (int)Common.currentGetCoin);
		Assert.Equal("150", Play.Label("getCoin"));
		Assert.Equal(10, (int)Common.playerScore);
		Assert.True(Play.Shown("massiveKill"));
		Assert.Equal("8 ComboKill", Play.Label("killComboText"));
		Assert.Equal(8, (int)Common.bestContunuousKill);
	}

	[Fact]
	public void GiantSpannerHitsWithItsPowerThenCoolsDown()
	{
		Battle();
		Enemy_AI_Controller boss = Enemy(2f, "Boss_Attacker01_Prefab");
		Play.Frames(1);
		Play.Call("Skill_GiantSpanner", "SkillButton");
		// GiantSpanner costs 60 SP (150 to 90) and hides the main camera while it runs.
		Assert.Equal(90f, player.playerSp);
		Assert.Equal(PlayerState.Skill_GiantSpanner, player.PS);
		Assert.False(Play.Shown("Main Camera"));
		Play.Call("Player", "Skill_GiantSpanner_Shot");
		Play.Frames(2);
		// The boss's 800 HP minus the skill's 107 gives the "693/800" label.
		Assert.Equal(800f - 107f, boss.hp);
		Assert.Equal("693/800", Play.Label("bossHpInfo"));
		Play.Call("Player", "Skill_GiantSpannerBack");
		Play.Seconds(1f);
		// Pressed again while cooling down, the skill only shows SkillUseText01 and the cooldown
		// label, and isSkillUse stays false.
		Play.Call("Skill_GiantSpanner", "SkillButton");
		Assert.Equal("SkillUseText01", Play.Label("talkLabel"));
		Assert.Equal("9.0", Play.Find<Transform>("Skill_GiantSpanner").Find("coolTimeShow").GetComponent<UILabel>().text);
		Assert.False(player.isSkillUse);
	}

	[Fact]
	public void ASkillWithTooLittleSpDoesNothing()
	{
		Battle();
		player.playerSp = 20f;
		Play.Frames(1);
		Play.Call("Skill_GiantSpanner", "SkillButton");
		// With SP at 20, GiantSpanner shows SkillUseText02, Heal also refuses, and SP and the Idle
		// state stay unchanged.
		Assert.Equal("SkillUseText02", Play.Label("talkLabel"));
		Play.Call("Skill_Heal", "SkillButton");
		Assert.Equal(20f, player.playerSp);
		Assert.Equal(PlayerState.Idle, player.PS);
	}

	[Fact]
	public void TheMineExplodesOnContactHurtingEnemiesAndThePlayerAQuarter()
	{
		Battle();
		Enemy_AI_Controller enemy = Enemy(1.5f);
		Play.Frames(1);
		Play.Call("Skill_Mine", "SkillButton");
		// The mine costs 25 SP.
		Assert.Equal(125f, player.playerSp);
		Play.Seconds(0.7f);
		Assert.Null(GameObject.Find("Skill_MineObject_01_Prefab"));
		// The enemy, 1.5 units away, walks onto the mine within 0.7 s. The blast kills it and
		// costs the player 19 HP.
		Assert.True(enemy.hp < 0f);
		Assert.Equal(250f - 19f, player.playerHp);

		Play.Call("Player", "HitStuckBack");
		Play.Seconds(2f);
		Play.Call("Skill_Mine", "SkillButton");
		// The second mine is laid and the player runs off to the side, so nothing touches it.
		Input.SetAxis("Horizontal", 1f);
		Play.Seconds(1f);
		Input.SetAxis("Horizontal", 0f);
		// The unused mine is still there at 6 s and gone by 6.6 s. HP stays 231 because the player
		// is out of reach.
		Play.Seconds(5f);
		Assert.NotNull(GameObject.Find("Skill_MineObject_01_Prefab"));
		Play.Seconds(0.6f);
		Assert.Null(GameObject.Find("Skill_MineObject_01_Prefab"));
		Assert.Equal(231f, player.playerHp);
	}

	[Fact]
	public void TheShieldStopsProjectilesWhileThePlayerStandsInIt()
	{
		Battle();
		Enemy_AI_Controller firer = Enemy(6f, "Enemy_Firer01_Prefab");
		Play.Frames(1);
		Play.Call("Skill_Shield", "SkillButton");
		Play.Frames(2);
		// The shield sets dontHitProjectile while the player stands in it.
		Assert.True(player.dontHitProjectile);
		Play.Call(firer.name, "EnemyBasicAttackShot");
		Transform shot = GameObject.Find("Enemy_RangeAttack_Fire_Prefab").transform;
		Play.Seconds(1f);
		// The fire shot is stopped more than 2.5 units short of the player, and HP stays 250.
		Assert.False(shot.gameObject.activeSelf);
		Assert.True(Vector3.Distance(shot.position, player.transform.position) > 2.5f);
		Assert.Equal(250f, player.playerHp);
		Play.Seconds(4f);
		// Both the shield object and the flag are gone within 5 s of casting.
		Assert.Null(GameObject.Find("Skill_ShieldObject_01_Prefab"));
		Assert.False(player.dontHitProjectile);
	}

	[Fact]
	public void TheMagnetPullsEnemiesInRange()
	{
		Battle();
		Enemy_AI_Controller enemy = Enemy(10f, "Enemy_Firer01_Prefab");
		Play.Frames(1);
		Play.Call("Skill_Magnet", "SkillButton");
		// The magnet costs 30 SP.
		Assert.Equal(120f, player.playerSp);
		Play.Seconds(1.2f);
		// The pull only reaches the enemy 10 units away between 1.2 s and 1.4 s. The magnet object
		// is gone a second later.
		Assert.False(enemy.isDrag);
		Play.Seconds(0.2f);
		Assert.True(enemy.isDrag);
		Play.Seconds(1f);
		Assert.Null(GameObject.Find("Skill_MagnetObject_01_Prefab"));
	}

	[Fact]
	public void HealAddsHpAndArmorWithTheRescues()
	{
		// With two rescues saved, Heal adds 102 to both HP and armor (100 to 202 each) and costs
		// 50 SP.
		Battle(8, () => ObscuredPrefs.SetInt("RescueNumber", 2));
		player.playerHp = 100f;
		player.playerArmor = 100f;
		Play.Frames(1);
		Play.Call("Skill_Heal", "SkillButton");
		Assert.Equal(202f, player.playerHp);
		Assert.Equal(202f, player.playerArmor);
		Assert.Equal(100f, player.playerSp);
		Assert.Equal("WarningCaption12_1", Play.Label("captionBig"));
	}

	[Fact]
	public void OverDriveOnceABattleRefillsArmorBoostsAndDoublesDamage()
	{
		Battle();
		player.playerArmor = 100f;
		Play.Frames(1);
		Play.Call("Skill_OverDrive", "SkillButton");
		// OverDrive refills armor to 215 and raises power from 75 to 105 (x1.4) and speed from 5
		// to 5.5 (x1.1), the base values being those in ItemsAreCollected.
		Assert.Equal(215f, player.playerArmor);
		Assert.Equal(105f, player.playerPower, 3);
		Assert.Equal(5.5f, player.playerSpeed, 3);
		Assert.True(Play.Shown("OverDriveStatIcon"));
		Play.Call("Player", "Skill_OverDriveBack");
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		// After OverDrive, the 5-HP shot costs 10 and takes no armor.
		Assert.Equal(240f, player.playerHp);
		Assert.Equal(215f, player.playerArmor);
		Play.Seconds(2f);
		// A second OverDrive in the same battle does nothing: power stays at 105 and the state
		// does not change.
		Play.Call("Skill_OverDrive", "SkillButton");
		Assert.Equal(105f, player.playerPower, 3);
		Assert.NotEqual(PlayerState.Skill_OverDrive, player.PS);
	}

	[Fact]
	public void TheRemoteBotFightsAndLeavesWithItsCaption()
	{
		SecondCharacter();
		Enemy_AI_Controller enemy = Enemy(5f, "Enemy_Stamper01_Prefab");
		Play.Frames(1);
		Play.Call("Skill_CallRemoteBot", "SkillButton");
		RemoteBot_AI_Controller bot = GameObject.FindWithTag("RemoteBot").GetComponent<RemoteBot_AI_Controller>();
		// Calling the bot costs 30 SP, and within a second it is attacking the Stamper.
		Assert.Equal(120f, player.playerSp);
		Play.Seconds(1f);
		Assert.Equal(RemoteBotState.Attack, bot.RS);
		Play.Call(bot.name, "BasicAttackShot");
		Play.Frames(2);
		// One bot shot takes 61 of the Stamper's 75 HP, and the second shot kills it.
		Assert.Equal(75f - 61f, enemy.hp);
		Play.Call(bot.name, "AttackBack");
		Play.Seconds(1f);
		Play.Call(bot.name, "BasicAttackShot");
		Play.Frames(2);
		Play.Call(bot.name, "AttackBack");
		Play.Seconds(0.5f);
		Assert.True(enemy.hp < 0f);
		// The bot leaves with its caption, and its tagged object is gone a second later.
		Assert.Equal("RemoteBotCap01_01", Play.Label("captionBig"));
		Play.Seconds(1f);
		Assert.Null(GameObject.FindWithTag("RemoteBot"));
	}

	[Fact]
	public void TheRemoteBotBombSpendsItsSpAndHurtsWhatIsAround()
	{
		SecondCharacter();
		Enemy_AI_Controller enemy = Enemy(5f, "Enemy_Stamper01_Prefab");
		// A press in an evade beside a box, with no bot out, hacks nothing and leaves nothing for
		// the bomb.
		Transform box = PoolBoss.SpawnInPool("ItemBox_01_Prefab", player.transform.position - player.transform.forward, Quaternion.identity);
		Play.Frames(1);
		Play.Call("Player", "ButtonEvade");
		Play.Call("Skill_RemoteBotBomb", "SkillButton");
		Play.Call("Player", "EvadeEnd");
		Play.Call("Player", "EvadeBack");
		// The box is removed before the bot is called, so it cannot affect the bomb.
		PoolBoss.Despawn(box);
		Play.Frames(1);
		Play.Call("Skill_CallRemoteBot", "SkillButton");
		// Waits until the bot is out and settled before the bomb.
		Play.Seconds(4.1f);
		// An enemy bot in the blast takes the one hit that an enemy takes.
		EnemyBot_AI_Controller enemyBot = PoolBoss.SpawnInPool("EnemyBot_01_Prefab", enemy.transform.position, Quaternion.identity).GetComponent<EnemyBot_AI_Controller>();
		// The 500 passed here is the enemy bot's starting HP, as the assert below reads it.
		enemyBot.SetBotInfo(1, 1f, 1f, 500f, enemy.gameObject);
		float sp = player.playerSp;
		Play.Call("Skill_RemoteBotBomb", "SkillButton");
		// The bomb costs 40 SP and sets isSkillUse until Skill_RemoteBombBack.
		Assert.Equal(sp - 40f, player.playerSp);
		Assert.True(player.isSkillUse);
		Play.Call("Player", "RemoteBotBombShot");
		Play.Frames(2);
		// The enemy (75 to 8) and the enemy bot (500 to 433) each take the same 67. The Remote Bot
		// is used up by the blast.
		Assert.Equal(75f - 67f, enemy.hp);
		Assert.Equal(500f - 67f, enemyBot.hp);
		Assert.Null(GameObject.FindWithTag("RemoteBot"));
		Play.Call("Player", "Skill_RemoteBombBack");
		Assert.False(player.isSkillUse);
	}

	[Fact]
	public void OnThePadTheRightTriggerHacksAnItemBoxInReach()
	{
		// The build option switches to the pad controls, where the right trigger stands in for the
		// bomb button.
		SecondCharacter("Option_ControllerType=1");
		Transform box = PoolBoss.SpawnInPool("ItemBox_01_Prefab", player.transform.position + player.transform.forward, Quaternion.identity);
		Play.Frames(2);
		// The hack's outcome comes from UnityEngine.Random, so a fixed seed keeps the result the
		// same on every run.
		UnityEngine.Random.InitState(14);
		Input.SetAxis("RightTrigger", -1f);
		Play.Frames(2);
		Input.SetAxis("RightTrigger", 0f);
		// The hack costs 20 SP (150 to 130), opens the box and drops a PowerUp item.
		Assert.Equal(130f, player.playerSp);
		Assert.False(box.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("Item_PowerUp_01_Prefab"));
		// The pad build's captions name the pad's button.
		Play.Walk("Horizontal", -1f, 0.8f);
		Assert.Equal("RescuePad", Play.Label("actionCaptionText"));
	}

	[Fact]
	public void ItemsAreCollectedOnTouchAndBuffsLastTheirTime()
	{
		Battle();
		// HP and SP are lowered so the pickups' gains show: SP +90 (50 to 140) and HP +125 (100 to
		// 225).
		player.playerSp = 50f;
		player.playerHp = 100f;
		foreach (string item in new[] { "Coin", "SpecialCoin", "PowerUp", "SpeedUp", "SpUp", "HpUp" })
			PoolBoss.SpawnInPool("Item_" + item + "_01_Prefab", player.transform.position, Quaternion.identity);
		Play.Seconds(0.6f);
		Assert.Equal("1", Play.Label("getCoin"));
		Assert.Equal("1", Play.Label("getSpecialCoin"));
		// PowerUp takes power from 75 to 90 and SpeedUp takes speed from 5 to 6. Both are back at
		// base 10 s later.
		Assert.Equal(90f, player.playerPower, 3);
		Assert.Equal(6f, player.playerSpeed, 3);
		Assert.Equal(140f, player.playerSp);
		Assert.Equal(225f, player.playerHp);
		Assert.True(Play.Shown("powerUpIcon"));
		Assert.True(Play.Shown("speedUpIcon"));
		Play.Seconds(10f);
		Assert.Equal(75f, player.playerPower, 3);
		Assert.Equal(5f, player.playerSpeed, 3);
		Assert.False(Play.Shown("powerUpIcon"));
	}

	[Fact]
	public void WithAKeyTheLiftCarriesThePlayerAndSavesTheSpentKey()
	{
		Battle(8, () => ObscuredPrefs.SetInt("Key", 1));
		// Walking right for 0.8 s reaches the lift, where the lift button appears.
		Play.Walk("Horizontal", 1f, 0.8f);
		Assert.True(Play.Shown("actionLiftButton"));
		Play.Call("GameManager", "GetOnLift");
		// The key is spent and saved as soon as the ride starts. Player control is off during the
		// ride, which ends at z 40 about 6.5 s later.
		Assert.Equal(0, ObscuredPrefs.GetInt("Key"));
		Assert.Equal("0", Play.Label("getKey"));
		Assert.False(Common.GameProgressPlayer);
		Play.Seconds(6.5f);
		Assert.True(Common.GameProgressPlayer);
		Assert.Equal(40f, player.transform.position.z, 1);
	}

	[Fact]
	public void WithoutAKeyTheLiftDoesNotMove()
	{
		Battle();
		Play.Walk("Horizontal", 1f, 0.8f);
		Vector3 at = player.transform.position;
		Play.Call("GameManager", "GetOnLift");
		// Without a key, the lift only shows LiftNeedKey. The player stays put and keeps control.
		Assert.Equal("LiftNeedKey", Play.Label("talkLabel"));
		Play.Seconds(4f);
		Assert.Equal(at, player.transform.position);
		Assert.True(Common.GameProgressPlayer);
	}

	[Fact]
	public void AutoBattleFindsAndAttacksEnemies()
	{
		Battle();
		Enemy_AI_Controller enemy = Enemy(8f, "Enemy_Stamper01_Prefab");
		// The auto-battle button is pressed through its OnClick handler, as a tap would.
		Play.Call("Button_AutoBattle", "OnClick");
		Assert.True(player.autoBattle);
		Play.Seconds(1f);
		// Within a second, auto battle closes the 8-unit gap to within 3.5 units and starts the
		// first attack.
		Assert.True(Vector3.Distance(player.transform.position, enemy.transform.position) <= 3.5f);
		Assert.Equal(PlayerState.Attack1, player.PS);
	}

	[Fact]
	public void TheOptionsPauseTheBattleAndTheBackKeyPausesOrClosesThem()
	{
		Battle();
		Play.Call("Option", "OptionPopUp");
		Assert.True(Play.Shown("OptionPanel"));
		// The option panel stops time and sets GamePause. A skill press in the meantime takes no
		// SP.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Common.GamePause);
		Play.Call("Skill_Heal", "SkillButton");
		Assert.Equal(150f, player.playerSp);
		// Escape with the panel open closes it and resumes play. The panel finishes hiding within
		// 0.6 s.
		Input.PressKey(KeyCode.Escape);
		Play.Frames(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Common.GamePause);
		Play.Seconds(0.6f);
		Assert.False(Play.Shown("OptionPanel"));

		// Escape with no panel open pauses the game, and PopUpClose on the back-button popup
		// resumes it.
		Input.PressKey(KeyCode.Escape);
		Play.Frames(1);
		Assert.Equal(0f, Time.timeScale);
		Play.Call("AndroidBackButton_Battle", "PopUpClose");
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>Wins the mission and waits until the result screen has shown its stars.</summary>
	static void Win()
	{
		Play.Call("GameManager", "GameWin");
		// GameWin drops time to 0.25. The end banner is up by 1.3 s, and the 4 s after that let
		// the result screen finish showing its stars.
		Assert.Equal(0.25f, Time.timeScale);
		Play.Seconds(1.3f);
		Assert.True(Play.Shown("battleEnd"));
		Play.Seconds(4f);
	}

	[Fact]
	public void AFirstThreeStarWinSavesTheGradeProgressAndGivesAKey()
	{
		Battle();
		// Floor 8 is the one this mission clears, so the saved cleared floor becomes 9.
		Common.stageEpisode1FloorNumber = 8;
		Common.playerScore = 0;
		Win();
		Assert.True(Play.Shown("gameResultUI"));
		Assert.True(Play.Shown("gameResult_ClearUI"));
		Assert.True(Play.Shown("gameResult_GradeStar3"));
		Assert.True(Play.Shown("gameResult_GradeKey"));
		Assert.True(Play.Shown("gameResult_NextStageButton"));
		Assert.Equal(3, ObscuredPrefs.GetInt("Stage8Grade"));
		Assert.Equal(9, ObscuredPrefs.GetInt("ClearEpisode1FloorNumber"));
		Assert.Equal(1, ObscuredPrefs.GetInt("Key"));
		// A three-star first clear gives 100 score, a key, and Stage8Grade 3.
		Assert.Equal(100, (int)Common.playerScore);
		Assert.Equal("300  (+ResultText07 300)", Play.Label("gameResult_GetCoin"));
		Assert.Equal("36  (+ResultText08 36)", Play.Label("gameResult_GetSpecialCoin"));
		Assert.Equal("0[e70000]  /2[-]", Play.Label("gameResult_MassiveKill"));
	}

	[Fact]
	public void StarsCountTheTargetsMetAndTheSavedGradeOnlyRises()
	{
		Battle(8, () => ObscuredPrefs.SetInt("Stage8Grade", 2));
		// Losing the perfect game and a clear time of 101 s leave a single star. The saved grade
		// of 2 is not lowered, and no key or special coin is given.
		player.isPerfectGame = false;
		Play.Find<UI_Controller>("GameManager").gameClearTime = 101f;
		Win();
		Assert.True(Play.Shown("gameResult_GradeStar1"));
		Assert.False(Play.Shown("gameResult_GradeStar2"));
		Assert.Equal(2, ObscuredPrefs.GetInt("Stage8Grade"));
		Assert.Equal(0, ObscuredPrefs.GetInt("Key"));
		Assert.Equal(0, (int)Common.currentGetSpecialCoin);

		Battle(8, () => ObscuredPrefs.SetInt("Stage8Grade", 2));
		// A time-out ends in defeat with no stars, and the saved grade stays at 2.
		Play.Call("GameManager", "TimeOut");
		Play.Seconds(0.5f);
		Assert.True(Play.Shown("battleTimeOut"));
		Play.Seconds(3f);
		Assert.True(Play.Shown("gameResult_DefeatUI"));
		Assert.False(Play.Shown("gameResult_GradeStar1"));
		Assert.Equal(2, ObscuredPrefs.GetInt("Stage8Grade"));
	}

	[Fact]
	public void NextStageSavesTheRunAndLoadsTheNextMission()
	{
		Battle(8, () => ObscuredPrefs.SetInt("Coin", 1000));
		Common.stageEpisode1FloorNumber = 1;
		Common.killEnemyNumbers = 7;
		Common.playerScore = 0;
		Win();
		// Pressed twice, but the mode only goes from 8 to 9, so the second press does not move it
		// on again.
		Play.Call("GameManager", "GotoNextStage");
		Play.Call("GameManager", "GotoNextStage");
		Assert.Equal(9, (int)Common.gameMode);
		// The run's 300 coins are added to the saved 1000, and the special coins, kills and score
		// are saved too.
		Assert.Equal(1300, ObscuredPrefs.GetInt("Coin"));
		Assert.Equal(36, ObscuredPrefs.GetInt("SpecialCoin"));
		Assert.Equal(7, ObscuredPrefs.GetInt("killEnemyNumbers"));
		Assert.Equal(100, ObscuredPrefs.GetInt("Score"));
		// The battle scene reloads within 1.1 s and prints the new mode ID.
		string printed = Play.Printed(() => Play.Seconds(1.1f));
		Assert.Contains("GAME MODE ID:9", printed);
		Assert.Equal("Scene_Battle", Engine.SceneName);
	}

	[Fact]
	public void TheOtherResultButtonsLoadTheirScenesAndThePauseMenuSavesNothing()
	{
		foreach ((string button, string scene, int mode) in new[] { ("GotoRestartStage", "Scene_Battle", 8), ("GotoMainMenu", "Scene_MainMenu", 0), ("EndingButton", "Scene_Ending", 8) })
		{
			Battle();
			// Pressed before the win, each button leaves the battle scene in place.
			Play.Call("GameManager", button);
			Play.Seconds(1.1f);
			Assert.Equal("Scene_Battle", Engine.SceneName);
			Win();
			Play.Call("GameManager", button);
			Play.Seconds(1.1f);
			Assert.Equal(scene, Engine.SceneName);
			Assert.Equal(mode, (int)Common.gameMode);
			// After a win, each button saves the run's 300 coins before loading its scene. Main
			// menu also resets the mode to 0.
			Assert.Equal(300, ObscuredPrefs.GetInt("Coin"));
		}

		Battle();
		// The first rescue attempt is made away from the hostage. The second is made after walking
		// left to it.
		Play.Call("GameManager", "ResqueHostage");
		Play.Walk("Horizontal", -1f, 0.8f);
		Play.Call("GameManager", "ResqueHostage");
		Play.Call("GameManager", "PauseAndMainMenu");
		Play.Seconds(1.1f);
		Assert.Equal("Scene_MainMenu", Engine.SceneName);
		// Leaving through the pause menu saves neither the coins nor the rescue.
		Assert.Equal(0, ObscuredPrefs.GetInt("Coin"));
		Assert.Equal(0, ObscuredPrefs.GetInt("RescueNumber"));
	}

	[Fact]
	public void CamerasFollowThePlayerZoomForAttacksAndShake()
	{
		Battle();
		GameObject camera = GameObject.Find("Main Camera");
		Play.Seconds(8f);
		// After 8 s the follow camera sits at (0, 8, -5) with FOV 48, and the minimap camera is 8
		// high.
		Assert.True(Vector3.Distance(new Vector3(0f, 8f, -5f), camera.transform.position) < 0.2f);
		Assert.Equal(48f, camera.GetComponent<Camera>().fieldOfView, 1);
		Assert.Equal(8f, GameObject.Find("MiniMapCamera").transform.position.y, 1);
		Play.Call("Player", "ButtonAttack");
		Play.Seconds(0.5f);
		// An attack press narrows both cameras' field of view.
		Assert.True(camera.GetComponent<Camera>().fieldOfView < 42f);
		Assert.True(Play.Find<Camera>("MiniMapCamera").fieldOfView < 45f);
		// Common.cameraShakeTime is counted down each frame and reaches exactly 0 within 0.3 s.
		Common.cameraShakeTime = 0.2f;
		Play.Frames(1);
		Assert.True(Common.cameraShakeTime < 0.2f);
		Play.Seconds(0.3f);
		Assert.Equal(0f, (float)Common.cameraShakeTime);
	}

	[Fact]
	public void SmallBehavioursDoWhatTheirBodiesSay()
	{
		Play.Scene("Scene_Battle", () => Common.gameMode = 8);
		Play.Seconds(0.5f);
		// DropItem is at (2, 5, 0.5) at 0.5 s and gone by 1.1 s.
		Assert.True(Vector3.Distance(new Vector3(2f, 5f, 0.5f), GameObject.Find("DropItem").transform.position) < 0.05f);
		Play.Seconds(0.6f);
		Assert.Null(GameObject.Find("DropItem"));
		Assert.Equal(0.2f, Play.Find<Renderer>("Collider").material.GetTextureOffset("_MainTex").y, 2);
		player = Play.Find<Player_Controller>("Player");
		Assert.NotEqual(Vector3.zero, player.boneSetting[0].springForce);

		Play.Seconds(3f);
		Transform coin = PoolBoss.SpawnInPool("Item_Coin_01_Prefab", new Vector3(5f, 0f, 5f), Quaternion.identity);
		Transform effect = PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", Vector3.zero, Quaternion.identity);
		Play.Seconds(0.5f);
		// The coin turns 2.5 degrees in 0.5 s. The effect has gone back to the pool in the same
		// time.
		Assert.Equal(2.5f, coin.eulerAngles.y, 1);
		Assert.False(effect.gameObject.activeSelf);

		GameObject icon = GameObject.Find("liftIcon");
		Play.Find<Transform>("Main Camera").rotation = Quaternion.Euler(30f, 0f, 0f);
		// Toggling the icon off and on makes it face the camera again, tilted down with the
		// 30-degree pitch.
		icon.SetActive(false);
		icon.SetActive(true);
		Assert.True(Vector3.Dot(Play.Find<Transform>("Main Camera").forward, icon.transform.forward) > 0.9999f);
		Assert.True(icon.transform.forward.y < -0.4f);

		player.GetComponent<ObjectShake>().ShakingStart(0.3f);
		Play.Seconds(0.5f);
		// A 0.3 s shake has settled to 0 within 0.5 s.
		Assert.Equal(0f, player.GetComponent<ObjectShake>().shake);
	}

	[Fact]
	public void InVrTheRightStickTurnsTheCameraAndTheLiftIconFollowsIt()
	{
		Battle(8, () => Program.Build("Option_VR=1"));
		Input.SetAxis("RightHorizontal", 1f);
		Play.Seconds(0.5f);
		Transform camera = Play.Find<Transform>("Main Camera");
		// Half a second of full right stick turns the camera's yaw to 315, and the lift icon turns
		// with it.
		Assert.Equal(315f, camera.eulerAngles.y, 0);
		Assert.True(Vector3.Dot(camera.forward, GameObject.Find("liftIcon").transform.forward) > 0.9999f);
	}

	[Fact]
	public void WithTheFreeCameraTheStickMovesAlongTheCamerasForward()
	{
		Battle(8, () => Program.Build("Option_FreeCamera=1"));
		// The camera is turned to yaw 90 so that its forward is +x.
		Play.Find<Transform>("Main Camera").rotation = Quaternion.Euler(0f, 90f, 0f);
		Input.SetAxis("Vertical", 1f);
		Play.Seconds(0.5f);
		// The keys move the player along the camera's forward (+x here), 5 a second.
		Assert.Equal(2.5f, player.transform.position.x, 1);
	}

	[Fact]
	public void WithThreeDSoundTheArmorBreakTakesTheThreeDBranch()
	{
		// That branch plays the two sounds at the player, the second one first; the flat branch plays them the other way round.
		Battle(8, () => { ObscuredPrefs.SetInt("Option_Sound", 1); Program.Build("Option_3DSound=1"); });
		// Three armor makes this shot an armor break, which plays both break sounds.
		player.playerArmor = 3f;
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		string printed = Play.Printed(() => Play.Frames(2));
		// The sounds are joined with newlines, so the check only passes if they print back to back
		// in this order.
		Assert.Contains("sound: Player_ArmorBreak2" + Environment.NewLine + "sound: Player_ArmorBreak" + Environment.NewLine, printed);
	}

	[Fact]
	public void TheTutorialShowsItsImagesOnlyInTheModesItNames()
	{
		Play.Scene("Scene_Battle", () => Common.gameMode = 2);
		Play.Frames(1);
		// Mode 2 starts on the first tutorial image and shows the second by 6.6 s. Mode 8 shows no
		// tutorial at all.
		Assert.True(Play.Shown("TutorialList_0"));
		Assert.False(Play.Shown("TutorialList_1"));
		Play.Seconds(6.6f);
		Assert.True(Play.Shown("TutorialList_1"));

		Play.Scene("Scene_Battle", () => Common.gameMode = 8);
		Play.Frames(1);
		Assert.False(Play.Shown("Tutorial"));
	}
}
