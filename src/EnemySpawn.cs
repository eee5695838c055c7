/*
 * Spawns pooled enemies on a fixed timer, driven from FixedUpdate, in one of two modes chosen by
 * stageBattleType. Wave mode scatters enemies around the world origin, and stage-battle mode
 * scatters them around one numbered spawn point. Start caches the player and the scene spawn
 * points. After that, each tick first refreshes two stop flags (quota reached, live limit reached)
 * and then lets the countdown decide whether to spawn. Picking a wave or zone copies one of ten
 * parallel sets of list, quota and radius into the active fields, and this must happen before
 * spawning counts. A separate random timer drops item boxes, and the code writes the shared
 * counters Common.enemyCount and Common.enemyCountCheck.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;

public class EnemySpawn : MonoBehaviour {

	// --------------------------- Boss Part -------------------------
	public GameObject boss_Enemy;
	
	// --------------------------- Normal Part -------------------------
	public GameObject[] enemys;

	/// <summary>
	/// Index N of these arrays matches maxEnemyAmountN. It is chosen by wave number in wave mode
	/// and by zone number in stage-battle mode, where stageSpawnRoundSizeN and spawnPointN share
	/// the same index.
	/// </summary>
	public GameObject[] spawn_1_Enemys;
	public GameObject[] spawn_2_Enemys;
	public GameObject[] spawn_3_Enemys;
	public GameObject[] spawn_4_Enemys;
	public GameObject[] spawn_5_Enemys;
	public GameObject[] spawn_6_Enemys;
	public GameObject[] spawn_7_Enemys;
	public GameObject[] spawn_8_Enemys;
	public GameObject[] spawn_9_Enemys;
	public GameObject[] spawn_10_Enemys;
	
	/// <summary>
	/// Set in Start only when an object named SpawnPoint_N exists. Selecting zone N in
	/// StageBattleEnemySpawnInit needs that point to be present.
	/// </summary>
	Transform spawnPoint1;
	Transform spawnPoint2;
	Transform spawnPoint3;
	Transform spawnPoint4;
	Transform spawnPoint5;
	Transform spawnPoint6;
	Transform spawnPoint7;
	Transform spawnPoint8;
	Transform spawnPoint9;
	Transform spawnPoint10;

	public int maxEnemyAmount1;
	public int maxEnemyAmount2;
	public int maxEnemyAmount3;
	public int maxEnemyAmount4;
	public int maxEnemyAmount5;
	public int maxEnemyAmount6;
	public int maxEnemyAmount7;
	public int maxEnemyAmount8;
	public int maxEnemyAmount9;
	public int maxEnemyAmount10;

	/// <summary>
	/// maxEnemyAmount is the spawn quota of the active wave or zone. maxEnemyAmountCheck counts
	/// spawns made toward it, and every init path resets it to 0.
	/// </summary>
	public int maxEnemyAmount;
	public int maxEnemyAmountCheck;

	/// <summary>
	/// The active radius; Start overwrites it from Common.spawnStageSize, and zone selection
	/// replaces it with the zone's own value.
	/// </summary>
	public float stageSpawnRoundSize;
	public float stageSpawnRoundSize1;
	public float stageSpawnRoundSize2;
	public float stageSpawnRoundSize3;
	public float stageSpawnRoundSize4;
	public float stageSpawnRoundSize5;
	public float stageSpawnRoundSize6;
	public float stageSpawnRoundSize7;
	public float stageSpawnRoundSize8;
	public float stageSpawnRoundSize9;
	public float stageSpawnRoundSize10;
	

	private Transform target;

	/// <summary>
	/// Both flags are recomputed at the start of every FixedUpdate, so a value set elsewhere lasts
	/// only until the next tick.
	/// </summary>
	public bool allEnemySpawnDone;
	public bool enemyLimitTempSpawnStop;


	//--------------- ItemBox Part ----------------//
	public bool stageBattleType;

	public bool itemBoxSpawn;

	/// <summary>
	/// The check in ItemBoxSpawn uses &lt;=, so counts 0 through 15 all pass and up to 16 boxes can
	/// be placed; nothing here lowers the count.
	/// </summary>
	int itemBoxMaxNumber = 15;
	int itemBoxCurrentNumber;

	/// <summary>
	/// Seconds until the first box; later gaps are drawn from 10 to 15 seconds.
	/// </summary>
	float itemBoxSpawnTime = 10f;


	void Start() {

		// Needs an object tagged Player; target is later used to face stage-battle spawns toward
		// the player.
		target = GameObject.FindGameObjectWithTag("Player").transform;

		if( GameObject.Find("SpawnPoint_1") != null ) {
			spawnPoint1 = GameObject.Find("SpawnPoint_1").transform;
		}

		if( GameObject.Find("SpawnPoint_2") != null ) {
			spawnPoint2 = GameObject.Find("SpawnPoint_2").transform;
		}

		if( GameObject.Find("SpawnPoint_3") != null ) {
			spawnPoint3 = GameObject.Find("SpawnPoint_3").transform;
		}

		if( GameObject.Find("SpawnPoint_4") != null ) {
			spawnPoint4 = GameObject.Find("SpawnPoint_4").transform;
		}

		if( GameObject.Find("SpawnPoint_5") != null ) {
			spawnPoint5 = GameObject.Find("SpawnPoint_5").transform;
		}

		if( GameObject.Find("SpawnPoint_6") != null ) {
			spawnPoint6 = GameObject.Find("SpawnPoint_6").transform;
		}

		if( GameObject.Find("SpawnPoint_7") != null ) {
			spawnPoint7 = GameObject.Find("SpawnPoint_7").transform;
		}

		if( GameObject.Find("SpawnPoint_8") != null ) {
			spawnPoint8 = GameObject.Find("SpawnPoint_8").transform;
		}

		if( GameObject.Find("SpawnPoint_9") != null ) {
			spawnPoint9 = GameObject.Find("SpawnPoint_9").transform;
		}

		if( GameObject.Find("SpawnPoint_10") != null ) {
			spawnPoint10 = GameObject.Find("SpawnPoint_10").transform;
		}



		maxEnemyAmountCheck = 0;
		Common.enemyCount = 0;
		Common.enemyCountCheck = maxEnemyAmount;
		
		allEnemySpawnDone = false;
		enemyLimitTempSpawnStop = false;

		// Wave mode takes its list and quota from Common.currentWave here, while stage-battle mode
		// keeps the inspector values until a zone is chosen.
		if(!stageBattleType) {
			SpawnEnemyListChange();
		}

		// Spawn attempts are spaced 0.15 seconds apart, and the first one comes after a full
		// countdown.
		spawnRemindTime = 0.15f;
		spawnRemindTimeMax = 0.15f;


		stageSpawnRoundSize = Common.spawnStageSize;

		// Default so wave-mode enemies get a spawnPointPosition; it stays null if SpawnPoint_1 is
		// absent and nothing was assigned in the inspector.
		if (spawnPosition == null) {
			spawnPosition = spawnPoint1;
		}
	}
	
	void FixedUpdate() {

		// The order matters because SpawnTimeCheck reads both stop flags in the same tick they are
		// refreshed.
		AllSpawnStop();

		EnemySpawnLimit();

		SpawnTimeCheck();

		//ItemBox Spawn Part
		if (Common.GameProgress && itemBoxSpawn) {
			ItemBoxSpawnTimeCheck();
		}


	}


	void ItemBoxSpawnTimeCheck() {
		if (itemBoxSpawnTime > 0) {
			itemBoxSpawnTime -= Time.deltaTime;
		} else {
			itemBoxSpawnTime = Random.Range(10f, 15f);

			ItemBoxSpawn();
		}
	}

	void ItemBoxSpawn() {
		if (itemBoxCurrentNumber <= itemBoxMaxNumber) {
			// x and z come from two separate insideUnitSphere samples, each in [-1,1], scaled by
			// half the radius; a radius of 40 puts x and z in [-20,20] around the origin, at y 0.
			Vector3 randomSpawnPosition = new Vector3 (Random.insideUnitSphere.x * stageSpawnRoundSize*0.5f, 0, Random.insideUnitSphere.z * stageSpawnRoundSize*0.5f);
			PoolBoss.SpawnInPool ("ItemBox_01_Prefab", randomSpawnPosition, Quaternion.Euler (new Vector3 (0f, Random.Range (0, 360), 0f)));
			PoolBoss.SpawnInPool ("Eff_CallRemoteBot_01_Prefab", randomSpawnPosition, Quaternion.Euler (new Vector3 (-90f, 0f, 0f)));

			itemBoxCurrentNumber += 1;
		}
	}





	/// <summary>
	/// Resets counters without changing the list, so after a wave change call SpawnEnemyListChange
	/// first, because Common.enemyCountCheck is copied from the current maxEnemyAmount.
	/// </summary>
	public void EnemySpawnInit() {
		maxEnemyAmountCheck = 0;
		Common.enemyCount = 0;
		Common.enemyCountCheck = maxEnemyAmount;
		
		allEnemySpawnDone = false;
		enemyLimitTempSpawnStop = false;
	}

	void AllSpawnStop() {
		// With a quota of 20, the flag turns true once 20 spawns are counted; raising the quota
		// clears it again on the next tick.
		if (maxEnemyAmount <= maxEnemyAmountCheck) {
			allEnemySpawnDone = true;
		} else {
			allEnemySpawnDone = false;
		}
	}

	void EnemySpawnLimit() {
		// Spawning pauses only while Common.enemyCount equals Common.enemyLimitSetting, and the
		// flag clears on the first tick the two differ.
		if (Common.enemyCount == Common.enemyLimitSetting) {
			enemyLimitTempSpawnStop = true;
		} else {
			enemyLimitTempSpawnStop = false;
		}
	}

	/// <summary>
	/// Places the boss anywhere within the full radius around the origin. It adds to
	/// Common.enemyCountCheck but not to maxEnemyAmountCheck, so it does not use up the quota, and
	/// nothing happens without a boss prefab.
	/// </summary>
	public void BossSpawn() {
		if (boss_Enemy != null) {
			Vector3 randomSpawnPosition = new Vector3(Random.insideUnitSphere.x * stageSpawnRoundSize, 0, Random.insideUnitSphere.z * stageSpawnRoundSize);
			Transform enemyTran = PoolBoss.SpawnInPool (boss_Enemy.name, randomSpawnPosition, Quaternion.Euler(new Vector3(0f, Random.Range(0, 360), 0f)));
			Enemy_AI_Controller enemyController = enemyTran.GetComponent<Enemy_AI_Controller> ();
			enemyController.spawnPointPosition = spawnPosition;

			Common.enemyCountCheck += 1;
		}
	}
	

	void SpawnEnemy() {		

		if (Common.GameProgress && !enemyLimitTempSpawnStop && !allEnemySpawnDone) {
			Vector3 randomSpawnPosition = new Vector3(Random.insideUnitSphere.x * stageSpawnRoundSize, 0, Random.insideUnitSphere.z * stageSpawnRoundSize);
			// The integer Random.Range excludes its upper bound, so every index from 0 to Length-1
			// can be picked; the prefab name is the pool key.
			Transform enemyTran = PoolBoss.SpawnInPool (enemys[Random.Range(0, enemys.Length)].name, randomSpawnPosition, Quaternion.Euler(new Vector3(0f, Random.Range(0, 360), 0f)));
			Enemy_AI_Controller enemyController = enemyTran.GetComponent<Enemy_AI_Controller> ();
			enemyController.spawnPointPosition = spawnPosition;

			// A value of 1 plays the warp sound at the enemy's position, and any other value plays
			// it without position.
			if (Common.Option_3DSound == 1) {
				MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemyTran.transform);
			} else {
				MasterAudio.PlaySoundAndForget ("Skill_Warp");
			}

			// Counts spawns, not living enemies, so deaths never lower it.
			maxEnemyAmountCheck += 1;
		}
	}


	public void SpawnEnemyListChange() {

		// A wave outside 1 to 10 keeps the previous list and quota, and enemyCountCheck below is
		// still reset from that quota.
		if (Common.currentWave == 1) {
			enemys = spawn_1_Enemys;
			maxEnemyAmount = maxEnemyAmount1;
		}

		if (Common.currentWave == 2) {
			enemys = spawn_2_Enemys;
			maxEnemyAmount = maxEnemyAmount2;
		}

		if (Common.currentWave == 3) {
			enemys = spawn_3_Enemys;
			maxEnemyAmount = maxEnemyAmount3;
		}

		if (Common.currentWave == 4) {
			enemys = spawn_4_Enemys;
			maxEnemyAmount = maxEnemyAmount4;
		}

		if (Common.currentWave == 5) {
			enemys = spawn_5_Enemys;
			maxEnemyAmount = maxEnemyAmount5;
		}

		if (Common.currentWave == 6) {
			enemys = spawn_6_Enemys;
			maxEnemyAmount = maxEnemyAmount6;
		}

		if (Common.currentWave == 7) {
			enemys = spawn_7_Enemys;
			maxEnemyAmount = maxEnemyAmount7;
		}

		if (Common.currentWave == 8) {
			enemys = spawn_8_Enemys;
			maxEnemyAmount = maxEnemyAmount8;
		}

		if (Common.currentWave == 9) {
			enemys = spawn_9_Enemys;
			maxEnemyAmount = maxEnemyAmount9;
		}

		if (Common.currentWave == 10) {
			enemys = spawn_10_Enemys;
			maxEnemyAmount = maxEnemyAmount10;
		}

		Common.enemyCountCheck = maxEnemyAmount;
	}






	/// <summary>
	/// spawnRemindTime counts down to the next attempt, and spawnRemindTimeMax is the value it
	/// reloads to.
	/// </summary>
	float spawnRemindTime;
	float spawnRemindTimeMax;

	bool spawnTimeStop;
	/// <summary>
	/// With a fixed step of 0.02 s, the countdown takes about eight decrements (0.15 down to
	/// -0.01), and the ninth tick spawns and reloads, giving roughly one attempt every nine steps.
	/// </summary>
	void SpawnTimeCheck() {
		if (spawnRemindTime > 0) {
			// spawnTimeStop is false only in the tick that attempts a spawn, which is the tick
			// where SpawnEnemyStageBattle reads it.
			spawnTimeStop = true;
			spawnRemindTime -= Time.deltaTime;
		} else if (spawnRemindTime <= 0) {
			spawnTimeStop = false;
			spawnRemindTime = spawnRemindTimeMax;

			if (stageBattleType) {
				SpawnEnemyStageBattle();
			} else {
				SpawnEnemy();
			}
		}
	}






	//StageBattle Type part

	public void StageBattleEnemySpawnInit() {

		// Zone N copies spawnPointN, list, quota and radius into the active fields; a zone number
		// outside 1 to 10 keeps the previous values.
		if (Common.stageBattleZoneNumber == 1) {
			spawnPosition = spawnPoint1.transform;
			enemys = spawn_1_Enemys;
			maxEnemyAmount = maxEnemyAmount1;
			stageSpawnRoundSize = stageSpawnRoundSize1;
		}

		if (Common.stageBattleZoneNumber == 2) {
			spawnPosition = spawnPoint2.transform;
			enemys = spawn_2_Enemys;
			maxEnemyAmount = maxEnemyAmount2;
			stageSpawnRoundSize = stageSpawnRoundSize2;
		}

		if (Common.stageBattleZoneNumber == 3) {
			spawnPosition = spawnPoint3.transform;
			enemys = spawn_3_Enemys;
			maxEnemyAmount = maxEnemyAmount3;
			stageSpawnRoundSize = stageSpawnRoundSize3;
		}

		if (Common.stageBattleZoneNumber == 4) {
			spawnPosition = spawnPoint4.transform;
			enemys = spawn_4_Enemys;
			maxEnemyAmount = maxEnemyAmount4;
			stageSpawnRoundSize = stageSpawnRoundSize4;
		}

		if (Common.stageBattleZoneNumber == 5) {
			spawnPosition = spawnPoint5.transform;
			enemys = spawn_5_Enemys;
			maxEnemyAmount = maxEnemyAmount5;
			stageSpawnRoundSize = stageSpawnRoundSize5;
		}

		if (Common.stageBattleZoneNumber == 6) {
			spawnPosition = spawnPoint6.transform;
			enemys = spawn_6_Enemys;
			maxEnemyAmount = maxEnemyAmount6;
			stageSpawnRoundSize = stageSpawnRoundSize6;
		}

		if (Common.stageBattleZoneNumber == 7) {
			spawnPosition = spawnPoint7.transform;
			enemys = spawn_7_Enemys;
			maxEnemyAmount = maxEnemyAmount7;
			stageSpawnRoundSize = stageSpawnRoundSize7;
		}

		if (Common.stageBattleZoneNumber == 8) {
			spawnPosition = spawnPoint8.transform;
			enemys = spawn_8_Enemys;
			maxEnemyAmount = maxEnemyAmount8;
			stageSpawnRoundSize = stageSpawnRoundSize8;
		}

		if (Common.stageBattleZoneNumber == 9) {
			spawnPosition = spawnPoint9.transform;
			enemys = spawn_9_Enemys;
			maxEnemyAmount = maxEnemyAmount9;
			stageSpawnRoundSize = stageSpawnRoundSize9;
		}

		if (Common.stageBattleZoneNumber == 10) {
			spawnPosition = spawnPoint10.transform;
			enemys = spawn_10_Enemys;
			maxEnemyAmount = maxEnemyAmount10;
			stageSpawnRoundSize = stageSpawnRoundSize10;
		}

		// Counters reset after selection so that enemyCountCheck reflects the new zone's quota.
		maxEnemyAmountCheck = 0;
		Common.enemyCount = 0;
		Common.enemyCountCheck = maxEnemyAmount;
		
		allEnemySpawnDone = false;
		enemyLimitTempSpawnStop = false;
	}

	
	public Vector3 stageBattleBossSpawnPoint;
	
	/// <summary>
	/// Places the boss exactly at the zone centre flattened to y 0, so spawnPosition must already
	/// be set; like BossSpawn it counts only toward enemyCountCheck.
	/// </summary>
	public void StageBattleBossSpawn() {
		if (boss_Enemy != null) {

			stageBattleBossSpawnPoint = new Vector3(spawnPosition.position.x, 0, spawnPosition.position.z);

			Transform enemyTran = PoolBoss.SpawnInPool (boss_Enemy.name, stageBattleBossSpawnPoint, Quaternion.Euler(new Vector3(0f, Random.Range(0, 360), 0f)));
			Enemy_AI_Controller enemyController = enemyTran.GetComponent<Enemy_AI_Controller> ();
			enemyController.spawnPointPosition = spawnPosition;
			
			Common.enemyCountCheck += 1;
		}
	}
	
	public Vector3 stageBattleSpawnPoint;
	public Transform spawnPosition;

	void SpawnEnemyStageBattle() {		
		
		// A zone number of zero or below means no zone is active, so nothing spawns.
		if (!spawnTimeStop && Common.stageBattleZoneNumber > 0 && !enemyLimitTempSpawnStop && !allEnemySpawnDone) {

			// The spawn point is offset from the zone centre by up to the radius in x and z; a
			// centre at (100, y, 50) with radius 10 gives x in [90,110] and z in [40,60].
			stageBattleSpawnPoint = new Vector3(Random.insideUnitSphere.x * stageSpawnRoundSize + spawnPosition.position.x, 0, Random.insideUnitSphere.z * stageSpawnRoundSize + spawnPosition.position.z);

			// The facing is computed from this spawner's own position toward the player at the
			// spawner's height, so all spawns in a tick share one direction.
			Transform enemyTran = PoolBoss.SpawnInPool (enemys[Random.Range(0, enemys.Length)].name, stageBattleSpawnPoint, Quaternion.LookRotation( new Vector3( target.position.x, transform.position.y, target.position.z ) - transform.position));
			Enemy_AI_Controller enemyController = enemyTran.GetComponent<Enemy_AI_Controller> ();
			enemyController.spawnPointPosition = spawnPosition;
			

			if (Common.Option_3DSound == 1) {
				MasterAudio.PlaySound3DAndForget ("Skill_Warp", enemyTran.transform);
			} else {
				MasterAudio.PlaySoundAndForget ("Skill_Warp");
			}

			maxEnemyAmountCheck += 1;
		}
	}

}
