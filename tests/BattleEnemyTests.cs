// The battle's enemy side, as a player meets it from the host's Scene_Battle: spawning, enemy
// attacks and deaths, enemy skills, the game modes, the stage gimmicks, item boxes and hostages.
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class BattleEnemyTests
{
	/// <summary>Opens the battle of a mission on a save with sound on, and runs the intro until the battle is in progress.</summary>
	static Player_Controller Start(int mission)
	{
		Common.gameMode = mission;
		Common.GameProgress = false;
		Common.GameProgressPlayer = false;
		Play.Scene("Scene_Battle", () => ObscuredPrefs.SetInt("Option_Sound", 1));
		Play.Seconds(4.5f);
		return Play.Find<Player_Controller>("Player");
	}

	/// <summary>Holds the stick forward (the player faces and runs along +z) for the given time.</summary>
	static void Walk(float seconds)
	{
		Input.SetAxis("Vertical", 1f);
		Play.Seconds(seconds);
		Input.SetAxis("Vertical", 0f);
	}

	static Enemy_AI_Controller[] Enemies()
	{
		return GameObject.FindGameObjectsWithTag("Enemy").Select(go => go.GetComponent<Enemy_AI_Controller>()).ToArray();
	}

	static Enemy_AI_Controller Nearest(Player_Controller player)
	{
		return Enemies().OrderBy(e => Vector3.Distance(e.transform.position, player.transform.position)).First();
	}

	/// <summary>An animation event of one object, as its clip fires it.</summary>
	static void Event(Component target, string method, object argument = null) { Engine.Send(target.gameObject, method, argument, false); }

	/// <summary>A player's hit on an enemy, as PlayerBasicAttack lands it.</summary>
	static void Strike(Enemy_AI_Controller enemy, float power)
	{
		enemy.HitBackMove(Vector3.forward);
		enemy.Hit(power, 0);
	}

	static void Kill(Enemy_AI_Controller enemy) { Strike(enemy, enemy.hp); }

	static string Label(string name) { return Play.Find<UILabel>(name).text; }

	// 1. Spawning: entering zone 1 of mission 22 spawns its enemies by prefab name until
	// Common.enemyLimitSetting of them are alive; a kill lets the next one in.
	[Fact]
	public void AZoneSpawnsItsEnemiesUpToTheLimit()
	{
		Player_Controller player = Start(22);
		Assert.Empty(Enemies());
		Walk(1.5f);
		Play.Seconds(3f);
		EnemySpawn spawn = Play.Find<EnemySpawn>("EnemySpawn");
		Assert.Equal(1, (int)Common.stageBattleZoneNumber);
		Assert.Equal(20, spawn.maxEnemyAmount);
		Assert.Equal(12, Enemies().Length);
		Assert.Equal(12, (int)Common.enemyCount);
		Assert.True(spawn.enemyLimitTempSpawnStop);
		Assert.All(Enemies(), e => Assert.Contains(e.name, new[] { "Enemy_Attacker01_Prefab", "Enemy_Electron02_Prefab", "Enemy_Stamper01_Prefab" }));

		Kill(Nearest(player));
		Play.Seconds(0.5f);
		Assert.Equal(12, Enemies().Length);
		Assert.Equal(13, spawn.maxEnemyAmountCheck);
		Assert.Equal(19, (int)Common.enemyCountCheck);
	}

	// 2. Enemy attacks: the shot of an attacking enemy reaches the player and costs HP; in the
	// evade window the same shot is an evade success instead.
	[Fact]
	public void AnEnemyShotHitsThePlayerOrIsEvaded()
	{
		Player_Controller player = Start(22);
		Walk(1.5f);
		Play.Seconds(3f);
		Enemy_AI_Controller enemy = Enemies().Where(e => e.enemyID == 1).OrderBy(e => Vector3.Distance(e.transform.position, player.transform.position)).First();
		enemy.transform.rotation = Quaternion.LookRotation(player.transform.position - enemy.transform.position);
		Event(enemy, "EnemyBasicAttackShot");
		Play.Frames(3);
		Event(enemy, "AttackBack");
		Assert.Equal(240f, player.playerHp);
		Assert.Equal("240/250", Label("playerHpInfo"));
		Assert.True(enemy.movePossible);

		int evades = Common.evadeSuccessNumbers;
		Play.Call("Player", "HitStuckBack");
		Play.Call("Player", "ButtonEvade");
		enemy.transform.rotation = Quaternion.LookRotation(player.transform.position - enemy.transform.position);
		Event(enemy, "EnemyBasicAttackShot");
		Play.Frames(3);
		Assert.Equal(240f, player.playerHp);
		Assert.Equal(evades + 1, (int)Common.evadeSuccessNumbers);
	}

	// 3. Enemies take damage and die: HP and the HP bar fall; at 0 the kill counter and the enemy
	// counts change, coins drop and the enemy goes back to the pool.
	[Fact]
	public void AnEnemyLosesHpAndDiesIntoThePool()
	{
		Player_Controller player = Start(22);
		Walk(1.5f);
		Play.Seconds(3f);
		Common.killEnemyNumbers = 0;
		Enemy_AI_Controller enemy = Enemies().First(e => e.enemyID == 1);
		Strike(enemy, 56f);
		Assert.Equal(64f, enemy.hp);
		Assert.Equal("64/120", Label("enemyHpInfo"));
		int alive = Common.enemyCount, remaining = Common.enemyCountCheck;
		Strike(enemy, 70f);
		Assert.False(enemy.gameObject.activeSelf);
		Assert.Equal(1, (int)Common.killEnemyNumbers);
		Assert.Equal(alive - 1, (int)Common.enemyCount);
		Assert.Equal(remaining - 1, (int)Common.enemyCountCheck);
		Assert.NotNull(GameObject.Find("Item_Coin_01_Prefab"));

		// A hit on the dead enemy changes nothing.
		Strike(enemy, 70f);
		Assert.Equal(1, (int)Common.killEnemyNumbers);
		Assert.Equal(alive - 1, (int)Common.enemyCount);
	}
}
