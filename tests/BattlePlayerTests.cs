// The battle's player side, as a player runs it from the host: mission 8 (a stage battle with no
// dialogue) unless a test needs another. Enemies are spawned in front of the player by their Pool
// Boss names, as EnemySpawn spawns them; animation events are sent as the host's `call` sends them.
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class BattlePlayerTests
{
	static Player_Controller player;

	/// <summary>Starts the mission and waits out the intro camera, until the start banner.</summary>
	static Player_Controller Battle(int mode = 8, Action save = null)
	{
		Common_CharacterDB.player1_HpGrade = Common_CharacterDB.player1_SpGrade = Common_CharacterDB.player1_ArmorHpGrade = 1;
		Common_CharacterDB.player1_PowerGrade = Common_CharacterDB.player2_HpGrade = Common_CharacterDB.player2_SpGrade = 1;
		Common_CharacterDB.player2_ArmorHpGrade = Common_CharacterDB.player2_PowerGrade = 1;
		Common.gameMode = mode;
		Common.GameProgress = false;
		Play.Scene("Scene_Battle", save);
		Play.Seconds(4.1f);
		player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
		return player;
	}

	/// <summary>An enemy as EnemySpawn makes one, at a distance in front of the player (who starts facing -z).</summary>
	static Enemy_AI_Controller Enemy(float distance, string kind = "Enemy_Attacker01_Prefab")
	{
		Transform enemy = PoolBoss.SpawnInPool(kind, player.transform.position + player.transform.forward * distance, Quaternion.identity);
		enemy.GetComponent<Enemy_AI_Controller>().spawnPointPosition = GameObject.Find("SpawnPoint_1").transform;
		return enemy.GetComponent<Enemy_AI_Controller>();
	}

	static string Label(string name) { return Play.Find<UILabel>(name).text; }

	static bool Shown(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void TheBattleStartsWithTheMissionsModeAndTheCharactersSkills()
	{
		Common.gameMode = 8;
		Common.GameProgress = false;
		Play.Scene("Scene_Battle", () => { ObscuredPrefs.SetInt("Key", 3); ObscuredPrefs.SetInt("RescueNumber", 2); });
		Play.Frames(1);
		Assert.True(Shown("StageBattle_Mode"));
		Assert.False(Shown("KillAllWave_Mode"));
		Assert.True(Shown("Stage3BBGList_3"));
		Assert.True(Shown("StageGimmick_ElectronicBar_02_Prefab"));
		Assert.Equal("Boss_Grenader01_Prefab", Play.Find<EnemySpawn>("EnemySpawn").boss_Enemy.name);
		Assert.Equal("3", Label("getKey"));
		Assert.Equal(2, (int)Common.rescueNumber);
		Assert.Equal("MenuSubStory1.8", Label("stageNumber"));
		Assert.True(Shown("player1_Portrait"));
		Assert.False(Shown("player2_Portrait"));
		Assert.True(Shown("Skill_GiantSpanner"));
		Assert.False(Shown("Skill_CallRemoteBot"));

		Play.Seconds(3.5f);
		Assert.True(Common.GameProgressPlayer);
		Assert.False(Common.GameProgress);
		Play.Seconds(0.6f);
		Assert.True(Common.GameProgress);
		Assert.True(Shown("battleStart"));
	}

	[Fact]
	public void ThePlayerTurnsAndRunsWithTheStickAndIdlesWithout()
	{
		Battle();
		Input.SetAxis("Horizontal", 1f);
		Play.Seconds(0.5f);
		Assert.Equal(PlayerState.Run, player.PS);
		Assert.True(player.transform.forward.x > 0.99f);
		Assert.Equal(5f, player.transform.position.x, 1);
		Input.SetAxis("Horizontal", 0f);
		Play.Seconds(0.2f);
		Assert.Equal(PlayerState.Idle, player.PS);
	}

	[Fact]
	public void TheComboHitsKnocksBackAndKillsAnEnemy()
	{
		Battle();
		player.playerSp = 100f;
		Enemy_AI_Controller enemy = Enemy(2f, "Enemy_Stamper01_Prefab");
		Play.Frames(1);
		Vector3 before = enemy.transform.position;
		Play.Call("Player", "ButtonAttack");
		Play.Call("Player", "BasicAttackShot1");
		Play.Frames(2);
		Assert.Equal(75f - 60f, enemy.hp);
		Assert.Equal(1f, Vector3.Distance(before, enemy.transform.position), 1);
		Assert.Equal("15/75", Label("enemyHpInfo"));

		Play.Call("Player", "IncreaseCombo");
		Play.Call("Player", "ButtonAttack");
		Assert.Equal(PlayerState.Attack2, player.PS);
		Play.Call("Player", "BasicAttackShot2_1");
		Play.Frames(2);
		Assert.True(enemy.hp < 0f);
		Assert.False(enemy.gameObject.activeSelf);
		Assert.Equal(1, player.contunuousKillCount);
		Assert.Equal(108f, player.playerSp);
		Assert.NotNull(GameObject.Find("Item_Coin_01_Prefab"));
		Play.Call("Player", "Attack2Back");
		Assert.True(player.movePossible);
	}

	[Fact]
	public void WithTargetLockTheFirstPressTurnsToTheEnemy()
	{
		Battle(8, () => ObscuredPrefs.SetInt("Option_TargetLock", 1));
		Transform enemy = PoolBoss.SpawnInPool("Enemy_Attacker01_Prefab", new Vector3(1.5f, 0f, -1f), Quaternion.identity);
		Play.Frames(1);
		Play.Call("Player", "ButtonAttack");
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
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		Assert.Equal(1, player.evadeSuccessCount);
		Assert.Equal(120f, player.playerSp);
		Assert.Equal(250f, player.playerHp);
		Assert.True(Shown("evadeSuccess"));

		Play.Call("Player", "EvadeAttackOn");
		Play.Call("Player", "ButtonAttack");
		Assert.Equal(PlayerState.EvadeAttack, player.PS);
		Play.Call("Player", "EvadeAttackShot1");
		Play.Frames(2);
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
		Assert.Equal(245f, player.playerHp);
		Assert.Equal(212f, player.playerArmor);
		Assert.Equal("245/250", Label("playerHpInfo"));
		Assert.Equal(245f / 250f, Play.Find<UISlider>("playerHpGauge").value, 3);
		Assert.True(player.isHitStuck);
		Play.Call("Player", "HitStuckBack");
		Assert.False(player.isHitStuck);
	}

	[Fact]
	public void AtZeroHpThePlayerDiesAndTheGameIsOver()
	{
		Battle();
		player.playerHp = 5f;
		Enemy_AI_Controller enemy = Enemy(2f);
		Play.Frames(1);
		Play.Call(enemy.name, "EnemyBasicAttackShot");
		Play.Frames(2);
		Assert.True(player.isDie);
		Assert.False(Common.GameProgress);
		Play.Seconds(5f);
		Assert.True(Shown("gameResultUI"));
		Assert.True(Shown("gameResult_DefeatUI"));
		Assert.True(Shown("gameResult_ReStartStageButton"));
	}
}
