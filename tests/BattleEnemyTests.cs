// The battle's enemy side, as a player meets it from the host's Scene_Battle: spawning, enemy
// attacks and deaths, enemy skills, the game modes, the stage gimmicks, item boxes and hostages.
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class BattleEnemyTests
{
	/// <summary>Opens the battle of a mission on a save with sound on, and runs the intro until the battle is in progress.</summary>
	static Player_Controller Start(int mission, int character = 1, string build = null)
	{
		Play.Scene("Scene_Battle", () =>
		{
			Common.gameMode = mission;
			ObscuredPrefs.SetInt("Option_Sound", 1);
			ObscuredPrefs.SetInt("FirstPlay", 1);
			ObscuredPrefs.SetInt("CharacterID", character);
			if (build != null) Program.Build(build);
		});
		Play.Seconds(4.5f);
		return Play.Find<Player_Controller>("Player");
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

	static void Kill(Enemy_AI_Controller enemy) { Strike(enemy, enemy.hp + 1f); }

	/// <summary>Steers with the stick straight to a point on the ground, as a player would.</summary>
	static void WalkTo(Vector3 point)
	{
		Transform player = GameObject.FindWithTag("Player").transform;
		for (int frame = 0; frame < 900; frame++)
		{
			Vector3 way = new Vector3(point.x - player.position.x, 0f, point.z - player.position.z);
			if (way.magnitude < 0.3f) break;
			way.Normalize();
			Input.SetAxis("Horizontal", way.x);
			Input.SetAxis("Vertical", way.z);
			Play.Frames(1);
		}
		Input.SetAxis("Horizontal", 0f);
		Input.SetAxis("Vertical", 0f);
	}

	/// <summary>Kills every enemy that shows up until the spawner's count for the zone or wave is spent.</summary>
	static void ClearEnemies()
	{
		for (int round = 0; round < 400 && Common.enemyCountCheck > 0; round++)
		{
			foreach (Enemy_AI_Controller enemy in Enemies()) Kill(enemy);
			Play.Seconds(0.25f);
		}
	}

	/// <summary>An enemy of the kind, spawned through Pool Boss beside the player as the spawner would.</summary>
	static Enemy_AI_Controller Spawn(string kind, Vector3 offset)
	{
		Transform player = GameObject.FindWithTag("Player").transform;
		Enemy_AI_Controller enemy = PoolBoss.SpawnInPool(kind + "_Prefab", player.position + offset, Quaternion.LookRotation(-offset)).GetComponent<Enemy_AI_Controller>();
		enemy.spawnPointPosition = Play.Find<EnemySpawn>("EnemySpawn").spawnPosition;
		return enemy;
	}

	static GameObject Waiting(string name, float seconds)
	{
		for (int frame = 0; frame < seconds * 60 && GameObject.Find(name) == null; frame++) Play.Frames(1);
		return GameObject.Find(name);
	}

	// Spawning: entering zone 1 of mission 22 spawns its enemies by prefab name until
	// Common.enemyLimitSetting of them are alive; a kill lets the next one in.
	[Fact]
	public void AZoneSpawnsItsEnemiesUpToTheLimit()
	{
		Player_Controller player = Start(22);
		Assert.Empty(Enemies());
		Play.Walk("Vertical", 1f, 3f);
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

	// Enemy attacks: the shot of an attacking enemy reaches the player and costs HP; a laser
	// reaches as far as its enemy attacks from.
	[Fact]
	public void ALaserHitsThePlayerFromItsRange()
	{
		Player_Controller player = Start(22);
		Enemy_AI_Controller laser = Spawn("Enemy_Laser01", new Vector3(0f, 0f, 5f));
		Play.Frames(1);
		Event(laser, "EnemyBasicAttackShot");
		Play.Frames(3);
		Assert.Equal(240f, player.playerHp);
		Assert.Equal("240/250", Play.Label("playerHpInfo"));
	}

	// Enemies take damage and die: HP and the HP bar fall; at 0 the kill counter and the enemy
	// counts change, coins drop and the enemy goes back to the pool.
	[Fact]
	public void AnEnemyLosesHpAndDiesIntoThePool()
	{
		Player_Controller player = Start(22);
		Play.Walk("Vertical", 1f, 3f);
		Play.Seconds(3f);
		Common.killEnemyNumbers = 0;
		Enemy_AI_Controller enemy = Enemies().First(e => e.enemyID == 1);
		Strike(enemy, 56f);
		Assert.Equal(64f, enemy.hp);
		Assert.Equal("64/120", Play.Label("enemyHpInfo"));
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

	// The remote bot can be an enemy's target: a round blast hurts the bot beside the player.
	[Fact]
	public void AnEnemyBlastHurtsTheRemoteBot()
	{
		Player_Controller player = Start(22, 101);
		Enemy_AI_Controller stamper = Spawn("Enemy_Stamper01", new Vector3(1f, 0f, 0f));
		Play.Call("Skill_CallRemoteBot", "SkillButton");
		RemoteBot_AI_Controller bot = GameObject.FindWithTag("RemoteBot").GetComponent<RemoteBot_AI_Controller>();
		Play.Seconds(0.6f);
		float hp = bot.hp;
		Event(stamper, "RoundExplosionShot");
		Assert.True(bot.hp < hp);
		Assert.True(player.playerHp < 250f);
	}

	// A boss's appearance starts its playlist and HP bar; its death counts a boss kill and
	// scores 10 in an episode-2 mission (101..200).
	[Fact]
	public void ABossAppearsWithItsBarAndScoresOnDeath()
	{
		Start(119);
		Common.killBossEnemyNumbers = 0;
		Common.playerScore = 0;
		string printed = Play.Printed(() => Play.Find<EnemySpawn>("EnemySpawn").BossSpawn());
		Assert.Contains("playlist: BossAppear", printed);
		Enemy_AI_Controller boss = Enemies().Single(e => e.isBossType);
		Assert.StartsWith("BossEnemy_Name_", Play.Label("bossName"));
		Assert.Equal((int)boss.hp + "/" + (int)boss.hp, Play.Label("bossHpInfo"));
		Strike(boss, 100f);
		Assert.Equal((int)boss.hp + "/" + (int)(boss.hp + 100), Play.Label("bossHpInfo"));
		Kill(boss);
		Assert.False(boss.gameObject.activeSelf);
		Assert.Equal(1, (int)Common.killBossEnemyNumbers);
		Assert.Equal(10, (int)Common.playerScore);
		Assert.True(Play.Find<UI_Controller>("GameManager").bossKill.activeSelf);
	}

	// Enemy skills: the magnet of the Firer boss pulls the player in reach.
	[Fact]
	public void AnEnemyMagnetPullsThePlayerIn()
	{
		Player_Controller player = Start(22);
		WalkTo(GameObject.Find("SpawnPoint_1").transform.position);
		Spawn("Boss_Firer01", new Vector3(0f, 0f, 8f));
		GameObject magnet = Waiting("Enemy_Magnet_01_Prefab", 60f);
		Assert.NotNull(magnet);
		WalkTo(magnet.transform.position + new Vector3(3f, 0f, 0f));
		float before = Vector3.Distance(player.transform.position, magnet.transform.position);
		string printed = Play.Printed(() => Play.Seconds(1.3f));
		Assert.Contains("sound: Skill_MagnetActivate", printed);
		Assert.True(Vector3.Distance(player.transform.position, magnet.transform.position) < before - 1f);
	}

	// The Grenader boss lays mines around its spawn point; one explodes when the player steps
	// on it. (Mission 18: the player goes round zone 1's trigger, so no zone opens.)
	[Fact]
	public void AnEnemyMineExplodesOnThePlayer()
	{
		Player_Controller player = Start(18);
		WalkTo(new Vector3(12f, 0f, 0f));
		WalkTo(new Vector3(12f, 0f, 20f));
		Spawn("Boss_Grenader01", new Vector3(0f, 0f, 8f));
		GameObject mine = Waiting("Enemy_Mine_01_Prefab", 60f);
		Assert.NotNull(mine);
		Play.Seconds(1.4f);
		string printed = Play.Printed(() => WalkTo(mine.transform.position));
		Assert.Contains("sound: Hit_Mine", printed);
		Assert.Contains("sound: Hit_Player", printed);
		Assert.True(player.playerHp < 250f);
	}

	// The Laser boss calls bot turrets: a bot attacks after its wait, and its death lowers the
	// boss's bot count.
	[Fact]
	public void EnemyBotsAttackAndDie()
	{
		Start(22);
		Enemy_AI_Controller boss = Spawn("Boss_Laser01", new Vector3(0f, 0f, 8f));
		Assert.NotNull(Waiting("EnemyBot_01_Prefab", 60f));
		EnemyBot_AI_Controller bot = GameObject.FindGameObjectsWithTag("EnemyBot").Select(go => go.GetComponent<EnemyBot_AI_Controller>()).First();
		int bots = boss.enemyBotNumber;
		Assert.Equal(4, bots);
		Play.Seconds(7.5f);
		Assert.Equal(EnemyBotState.Attack, bot.ES);
		string printed = Play.Printed(() => Event(bot, "AttackShot"));
		Assert.Contains("sound: Shot", printed);
		float hp = bot.hp;
		bot.Hit(10f);
		Assert.Equal(hp - 10f, bot.hp);
		bot.Hit(bot.hp);
		Assert.False(bot.gameObject.activeSelf);
		Assert.Equal(bots - 1, boss.enemyBotNumber);
	}

	// An Electron's round attack fires EMP shells that hit around the player; a Blaster that
	// touches the player explodes, hurting it, and leaves without a kill.
	[Fact]
	public void EmpShellsAndTheBlasterSelfDestruct()
	{
		Player_Controller player = Start(22);
		Enemy_AI_Controller electron = Spawn("Enemy_Electron02", new Vector3(0f, 0f, 3f));
		string printed = Play.Printed(() => { Event(electron, "RoundExplosionShot"); Play.Seconds(1.4f); });
		// A shell, the first one too, waits 1.5 to 2.5 s before it bursts.
		Assert.Equal(250f, player.playerHp);
		printed += Play.Printed(() => Play.Seconds(1.2f));
		Assert.Contains("sound: Shot_EMP", printed);
		Assert.True(player.playerHp < 250f);
		Play.Call("Player", "HitStuckBack");

		float hp = player.playerHp;
		int kills = Common.killEnemyNumbers, alive = Common.enemyCount;
		Enemy_AI_Controller blaster = Spawn("Enemy_Blaster01", new Vector3(0.5f, 0f, 0f));
		Play.Frames(2);
		Assert.False(blaster.gameObject.activeSelf);
		Assert.True(player.playerHp < hp);
		Assert.Equal(kills, (int)Common.killEnemyNumbers);
		Assert.Equal(alive, (int)Common.enemyCount);
	}

	// A shell whose fuse runs out during an armor break bursts once the armor is repaired.
	[Fact]
	public void AnEmpShellWaitsOutAnArmorBreak()
	{
		Player_Controller player = Start(22);
		Event(Spawn("Enemy_Electron02", new Vector3(0f, 0f, 3f)), "RoundExplosionShot");
		player.playerArmor = 3f;
		player.Hit(5f, 5f, "Eff_HitCircle_01_Prefab", 1);
		Assert.True(player.isArmorBreak);
		Play.Seconds(3f);
		Assert.NotNull(GameObject.Find("Enemy_EMPShot_01_Prefab"));
		Play.Call("Player", "ArmorBreakBack");
		Play.Seconds(16f);
		Assert.False(player.isArmorBreak);
		Assert.Null(GameObject.Find("Enemy_EMPShot_01_Prefab"));
	}

	// Kill all waves (mission 1080): a cleared wave brings the next after its pause, 1.1 times
	// stronger; the last wave brings the boss, and its death wins.
	[Fact]
	public void WavesComeStrongerUntilTheBossFalls()
	{
		Start(1080);
		Assert.Equal("1/7", Play.Label("kill_Wave"));
		Assert.Equal("15", Play.Label("kill_EnemyRemind"));
		ClearEnemies();
		Play.Seconds(1f);
		Assert.False(Common.GameProgress);
		Assert.True(GameObject.Find("enemyStrengthIncreaseWarning") != null);
		Play.Seconds(4.5f);
		Assert.Equal("2/7", Play.Label("kill_Wave"));
		Assert.Equal(1.54f, (float)Common.enemyStrengthIncrease, 3);
		Play.Seconds(1f);
		Assert.Equal((int)Common_EnemyDB.enemy_Firer02_Hp * 1.54f, Enemies().First().hp, 2);

		for (int wave = 2; wave < 7; wave++)
		{
			ClearEnemies();
			Play.Seconds(6f);
		}
		Assert.Equal("7/7", Play.Label("kill_Wave"));
		Assert.Contains(Enemies(), e => e.isBossType);
		ClearEnemies();
		Play.Seconds(4f);
		Assert.False(Common.GameProgress);
		Assert.True(Play.Find<UI_Controller>("GameManager").gameResultUI.activeSelf);
	}

	// Time attack (mission 1037): the clock counts down; the boss comes when half the enemies
	// are gone; all gone wins.
	[Fact]
	public void TimeAttackBringsTheBossAtHalfAndWins()
	{
		Start(1037);
		Play.Seconds(0.5f);
		Assert.Equal("209", Play.Label("time_timeRemind"));
		Assert.Equal("50", Play.Label("time_EnemyRemind"));
		for (int round = 0; round < 100 && Common.enemyCountCheck > 26; round++)
		{
			Kill(Enemies().First());
			Play.Seconds(0.25f);
		}
		Assert.DoesNotContain(Enemies(), e => e.isBossType);
		Kill(Enemies().First());
		Play.Seconds(0.5f);
		Assert.Contains(Enemies(), e => e.isBossType);
		ClearEnemies();
		Play.Seconds(6f);
		Assert.Equal("0", Play.Label("time_EnemyRemind"));
		Assert.True(Play.Find<UI_Controller>("GameManager").gameResultUI.activeSelf);
	}

	// At 20 s the clock turns red with the operator's warning; at 0 the player dies and the
	// battle is a time-out.
	[Fact]
	public void TimeAttackTimesOut()
	{
		Player_Controller player = Start(1037);
		Play.Seconds(191f);
		Assert.Equal(Color.red, Play.Find<UILabel>("time_timeRemind").color);
		Assert.Equal("TimeRemindOperatorText", Play.Label("operator_Text"));
		Play.Seconds(20f);
		Assert.Equal("0", Play.Label("time_timeRemind"));
		Assert.True(player.isDie);
		Assert.True(Play.Find<UI_Controller>("GameManager").battleTimeOut.activeSelf);
	}

	// Stage battle (mission 18): a zone's trigger closes the door and spawns its enemies; a
	// cleared zone opens it with the banner; the boss waits in the last zone, whose clearing wins.
	[Fact]
	public void ZonesOpenOneByOneToTheBoss()
	{
		Start(18);
		UI_Controller ui = Play.Find<UI_Controller>("GameManager");
		for (int zone = 1; zone <= 5; zone++)
		{
			WalkTo(GameObject.Find("SpawnPoint_" + zone).transform.position);
			Play.Seconds(1f);
			Assert.Equal(zone, (int)Common.stageBattleZoneNumber);
			Assert.True(GameObject.Find("Door") != null);
			if (zone == 5) Assert.Contains(Enemies(), e => e.name == "Boss_Grenader01_Prefab");
			ClearEnemies();
			Play.Seconds(0.5f);
			Assert.Null(GameObject.Find("Door"));
			if (zone < 5)
			{
				Assert.True(ui.zoneClear.activeSelf);
				Assert.StartsWith("ZoneClearOperatorText0", Play.Label("operator_Text"));
			}
		}
		Play.Seconds(4f);
		Assert.StartsWith("00:", Play.Label("stageBattlePlayTimeText"));
		Assert.True(ui.gameResultUI.activeSelf);
	}

	// The timed stage battle (mission 24) times out: the player dies and the time-out shows.
	[Fact]
	public void TheTimedStageBattleTimesOut()
	{
		Player_Controller player = Start(24);
		Assert.StartsWith("04:19", Play.Label("stageBattlePlayTimeText"));
		Play.Seconds(261f);
		Assert.Equal("00:00:00", Play.Label("stageBattlePlayTimeText"));
		Assert.True(player.isDie);
		Assert.True(Play.Find<UI_Controller>("GameManager").battleTimeOut.activeSelf);
	}

	// Dark stage (mission 1008): entering zone 1 flickers the lights off, with the character's
	// line; after 20 s they come back with the operator's.
	[Fact]
	public void TheLightsGoOutInTheDarkZoneAndComeBack()
	{
		Player_Controller player = Start(1008);
		Light sun = Play.Find<Light>("Directional light");
		float intensity = sun.intensity;
		WalkTo(GameObject.Find("SpawnPoint_1").transform.position);
		Play.Seconds(0.5f);
		Assert.Equal(0.07f, sun.intensity);
		Assert.Null(GameObject.Find("StagePointLight"));
		Assert.True(player.lamp.activeSelf);
		Assert.Equal("PowerDownPlayer1Text01", Play.Label("talkLabel"));
		Play.Seconds(20f);
		Assert.Equal(intensity, sun.intensity);
		Assert.False(player.lamp.activeSelf);
		Assert.Equal("PowerDownOperatorText02", Play.Label("operator_Text"));
		Play.Seconds(1f);
		Assert.Null(GameObject.Find("StageLightSet"));
	}

	// Skill lock (mission 1 locks OverDrive): the button shows its lock and does nothing.
	[Fact]
	public void TheLockedSkillCannotBeUsed()
	{
		Player_Controller player = Start(1);
		Play.Call("GameManager", "ConversationEndGameStart");
		Play.Seconds(1.5f);
		Assert.True(GameObject.Find("Skill_OverDrive").transform.Find("skillLockPanel").gameObject.activeSelf);
		Assert.False(GameObject.Find("Skill_Heal").transform.Find("skillLockPanel").gameObject.activeSelf);
		Assert.Equal(1, Play.Find<GameModeSelect>("GameModeSelect").skillLockNumber);
		Play.Call("Skill_OverDrive", "SkillButton");
		Assert.NotEqual(PlayerState.Skill_OverDrive, player.PS);
		Assert.Equal(150f, player.playerSp);
		Play.Seconds(3f);
		Assert.Equal("OperatorStartText06", Play.Label("operator_Text"));
	}

	// The electric bar turns at its speed and hurts the player who touches it.
	[Fact]
	public void TheElectricBarTurnsAndHurts()
	{
		Player_Controller player = Start(8);
		Transform bar = GameObject.Find("StageGimmick_ElectronicBar_02_Prefab").transform;
		Assert.Equal(new Vector3(0f, 0f, 60f), bar.position);
		float angle = bar.eulerAngles.y;
		Play.Seconds(1f);
		Assert.Equal(angle + 18f, bar.eulerAngles.y, 0);
		WalkTo(bar.position);
		Assert.Equal(240f, player.playerHp);
		Assert.Equal(player.playerMaxArmor - 10f, player.playerArmor);
	}

	// Dashing through the electric bar in the evade window counts an evade, not a hit.
	[Fact]
	public void TheElectricBarCountsAnEvade()
	{
		Player_Controller player = Start(8);
		WalkTo(new Vector3(0f, 0f, 53f));
		Common.evadeSuccessNumbers = 0;
		float hp = player.playerHp;
		Play.Call("Player", "ButtonEvade");
		for (int frame = 0; frame < 400 && player.transform.position.z < 60f; frame++) Play.Frames(1);
		Play.Call("Player", "EvadeMoveEnd");
		Play.Frames(2);
		Assert.Equal(1, (int)Common.evadeSuccessNumbers);
		Assert.Equal(hp, player.playerHp);
	}

	// A fire zone burns the player standing in it every 1.5 s.
	[Fact]
	public void AFireZoneBurnsEveryOneAndAHalfSeconds()
	{
		Player_Controller player = Start(1002);
		GameObject fire = GameObject.Find("StageGimmick_FireZone_01_Prefab");
		WalkTo(fire.transform.position);
		float hp = player.playerHp;
		Play.Seconds(1.6f);
		Assert.Equal(hp - 40f, player.playerHp);
		Assert.Equal("FirePlayer01Text01", Play.Label("talkLabel"));
		Play.Seconds(1.5f);
		Assert.Equal(hp - 80f, player.playerHp);
	}

	// A field mine arms 0.3 s after it is laid, then goes off on the player who stands on it.
	[Fact]
	public void AFieldMineArmsThenGoesOffOnThePlayer()
	{
		Player_Controller player = Start(8);
		Transform mine = PoolBoss.SpawnInPool("StageGimmick_MineObject_01_Prefab", player.transform.position, Quaternion.identity);
		Play.Seconds(0.2f);
		Assert.True(mine.gameObject.activeSelf);
		string printed = Play.Printed(() => Play.Seconds(0.2f));
		Assert.Contains("sound: Hit_Player", printed);
		Assert.False(mine.gameObject.activeSelf);
		Assert.True(player.playerHp < 250f);
	}

	// The EMP diffusers (mission 1062) stun the player now and then; one destroyed tells how
	// many remain.
	[Fact]
	public void EmpDiffusersStunUntilDestroyed()
	{
		Player_Controller player = Start(1062);
		StageGimmick_MezObject[] diffusers = GameObject.FindGameObjectsWithTag("Mez").Select(go => go.GetComponent<StageGimmick_MezObject>()).ToArray();
		Assert.Equal(2, diffusers.Length);
		string printed = Play.Printed(() => Play.Seconds(10f));
		Assert.Contains("sound: Shot_EMP", printed);
		Assert.True(player.playerHp <= 245f);
		diffusers[0].Hit(150f);
		Assert.Equal("50/200", Play.Label("enemyHpInfo"));
		diffusers[0].Hit(150f);
		Assert.False(diffusers[0].gameObject.activeSelf);
		Assert.Equal("1 EMPPlayer01Text02", Play.Label("talkLabel"));
	}

	// The steel ball follows the player, drops on them and goes back up.
	[Fact]
	public void TheSteelBallFollowsDropsAndReturns()
	{
		Player_Controller player = Start(12);
		StageGimmick_SteelBall ball = Play.Find<StageGimmick_SteelBall>("StageGimmick_SteelBall_01_Prefab");
		Play.Walk("Vertical", 1f, 1f);
		for (int frame = 0; frame < 1200 && !ball.isDropAttack; frame++) Play.Frames(1);
		Assert.True(ball.isDropAttack);
		Assert.True(ball.attackRound.activeSelf);
		WalkTo(ball.transform.position);
		float hp = player.playerHp;
		Event(ball, "DropPowerWave");
		Assert.Equal(hp - 15f, player.playerHp);
		Event(ball, "DropAttackBack");
		Assert.False(ball.isDropAttack);
		Vector3 at = ball.transform.position;
		Play.Walk("Vertical", 1f, 1f);
		Assert.NotEqual(at, ball.transform.position);
	}

	// Item boxes come in the timed modes; a player's hit opens one.
	[Fact]
	public void AnItemBoxComesAndOpens()
	{
		Start(1037);
		Play.Seconds(9.5f);
		Assert.Null(GameObject.Find("ItemBox_01_Prefab"));
		Play.Seconds(1f);
		ItemBox box = Play.Find<ItemBox>("ItemBox_01_Prefab");
		Common.itemStorageDesroyNumbers = 0;
		box.Hit(56f);
		Assert.False(box.gameObject.activeSelf);
		Assert.Equal(1, (int)Common.itemStorageDesroyNumbers);
		Assert.Contains(Engine.Roots(), go => go.activeSelf && go.name.StartsWith("Item_"));
	}

	// Hacking a box (Remote Bot bomb button, with no bot out, beside a box) gives coins and all
	// four items, or fails and loses the box.
	[Fact]
	public void HackingAnItemBox()
	{
		Player_Controller player = Start(1037, 101);
		Play.Seconds(10.5f);
		GameObject box = GameObject.Find("ItemBox_01_Prefab");
		WalkTo(box.transform.position + new Vector3(1f, 0f, 0f));
		Play.Call("Player", "HitStuckBack");
		UnityEngine.Random.InitState(14);
		Play.Call("Skill_RemoteBotBomb", "SkillButton");
		Assert.False(box.activeSelf);
		Assert.Equal("HackSuccess", Play.Label("talkLabel"));
		Assert.NotNull(GameObject.Find("Item_HpUp_01_Prefab"));
	}

	// Hostages: the prompt shows near one; the rescue pays once and counts.
	[Fact]
	public void AHostageIsRescuedOnce()
	{
		Start(22);
		Common.rescueNumber = 0;
		WalkTo(GameObject.Find("Hostage").transform.position);
		Assert.Equal("RescueButton", Play.Label("actionCaptionText"));
		Assert.NotNull(GameObject.Find("actionHostageButton"));
		Play.Call("GameManager", "ResqueHostage");
		Play.Call("GameManager", "ResqueHostage");
		Assert.Equal(1, (int)Common.rescueNumber);
		Assert.Equal(375, (int)Common.currentGetCoin);
		Assert.Equal("375", Play.Label("getCoin"));
	}

	// HostageOn shows its object only once someone has been rescued.
	[Fact]
	public void HostageOnShowsAfterARescue()
	{
		Start(22);
		Assert.Null(GameObject.Find("HostageOn"));
		Play.Scene("Scene_Battle", () => { Common.gameMode = 22; ObscuredPrefs.SetInt("RescueNumber", 1); });
		Play.Frames(2);
		Assert.NotNull(GameObject.Find("HostageOn"));
	}

	// The mission's stage background is the only one shown.
	[Fact]
	public void OnlyTheMissionsBackgroundShows()
	{
		Start(22);
		BGList bg = Play.Find<BGList>("BGList");
		GameObject[] maps = bg.Stage1BBGList.Concat(bg.Stage3BBGList).Concat(bg.Stage4BBGList).Concat(bg.Stage9BBGList).ToArray();
		Assert.Equal(new[] { "Stage4BBGList_5" }, maps.Where(m => m.activeSelf).Select(m => m.name));
	}
}
