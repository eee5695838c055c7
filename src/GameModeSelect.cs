/*
 * Sets up one battle scene in Awake from the numeric stage id in Common.gameMode. It first sets
 * the two conversation flags. It then runs the one block whose id matches, and every block follows
 * the same pattern: a Mode_..._Set helper switches on one of three mode objects (stage battle,
 * time attack or wave clearing) and fills that mode's script, then the boss is picked from
 * bossList, zones are filled with enemyList entries through EnemyZoneSpawn, and hazards are placed
 * by looking up spawn points by name and spawning pooled prefabs. No two blocks share an id, so at
 * most one runs; an unknown id configures nothing, but the spawn-round-size step at the end still
 * runs. All results are written into fields of shared components (EnemySpawn, the mode scripts,
 * BGList, the skill scripts) for other scripts to read later.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour whose public fields are wired in the inspector; every reference a block touches
/// must be assigned, or that block throws a NullReferenceException partway through, leaving the
/// scene half configured.
/// </summary>
public class GameModeSelect : MonoBehaviour {
    /// <summary>
    /// The four mode objects are only ever switched on here, never off: mode_KillAllWave by
    /// Mode_KillAllWave_Set, mode_TimeAttack by Mode_TimeAttack_Set, mode_StageBattle by both
    /// stage-battle setters, and mode_StageLightSet by DarkAppear.
    /// </summary>
    public GameObject mode_KillAllWave;
    public GameObject mode_TimeAttack;
    public GameObject mode_StageBattle;
    /// <summary>
    /// DarkAppear reads a Mode_StageLightSet component from this object and then activates it; no
    /// other code here uses it.
    /// </summary>
    public GameObject mode_StageLightSet;
    /// <summary>
    /// The spawner that every block writes to: boss_Enemy, one enemy array and cap per zone,
    /// stageBattleType or itemBoxSpawn, maxEnemyAmount, and the ten round sizes at the end of
    /// Awake. Each mode setter also activates its GameObject.
    /// </summary>
    public EnemySpawn enemySpawnInfo;
    public GameObject BGListInfo;
    /// <summary>
    /// Each mode script receives its time limit, wave count, strength and clear-goal text from its
    /// matching setter. Only the script for the chosen mode is written.
    /// </summary>
    public Mode_TimeAttack timeAttackInfo;
    public Mode_KillAllWave killAllWaveInfo;
    public Mode_StageBattle stageBattleInfo;
    /// <summary>
    /// StageBgSelect takes a map type and a map id. The stage-battle setters pass their
    /// battleMapType, while the time-attack and wave setters always pass 1 as the type.
    /// </summary>
    public BGList Bg;
    /// <summary>
    /// Counts locked skills: each single-skill name adds 1 and each Character name adds 2. This
    /// class only ever raises it, and only SkillLock changes it.
    /// </summary>
    public int skillLockNumber;
    /// <summary>
    /// Each skill component is touched only when SkillLock is called with a name that covers it.
    /// The blocks here only pass "OverDrive", so only skillOverDrive must be assigned for them to
    /// run.
    /// </summary>
    public Skill_Heal skillHeal;
    public Skill_Magnet skillMagnet;
    public Skill_OverDrive skillOverDrive;
    public Skill_GiantSpanner skillGiantSpanner;
    public Skill_Mine skillMine;
    public Skill_CallRemoteBot skillCallRemoteBot;
    public Skill_Shield skillShield;
    /// <summary>
    /// Indexed directly by the number in each block. The indices used here range from 1 to 16, so
    /// the array needs at least 17 entries or Awake throws IndexOutOfRangeException before the
    /// block finishes.
    /// </summary>
    public GameObject[] bossList;
    /// <summary>
    /// Indexed by every m1 to m5 argument of EnemyZoneSpawn. The values used here run from 1 to 21,
    /// so the array needs at least 22 entries. Slot 0 is never read by these calls.
    /// </summary>
    public GameObject[] enemyList;
    /// <summary>
    /// Unity calls Awake once, when this object first becomes active. In a scene load, all Awake
    /// calls run before any Start, so the fields written here are in place before other components'
    /// Start methods read them.
    /// </summary>
    void Awake () {
        // Logs the raw id, so a scene that looks unconfigured can be matched to an id that has no
        // block.
        Debug.Log ("GAME MODE ID:" + Common.gameMode);

        // The stages whose intro dialogue Conversation holds open it before the battle starts, and
        // 14, 30 and 130 also have one after a win. Every other stage starts at once.
        int[] conversationModes = { 1, 2, 3, 4, 5, 6, 7, 10, 13, 14, 15, 16, 19, 20, 21, 23, 25, 26, 29, 30,
            101, 102, 103, 105, 107, 109, 111, 113, 115, 116, 118, 120, 122, 124, 126, 129, 130 };
        // Array.IndexOf returns -1 when the id is absent, so the test is true only for listed ids.
        // The cast makes the comparison use int, the element type of the array.
        Common.startConversation = System.Array.IndexOf(conversationModes, (int)Common.gameMode) >= 0;
        // Set separately from the list above: only these three ids get the after-win conversation,
        // and each of them is also in conversationModes.
        Common.startEndConversation = Common.gameMode == 14 || Common.gameMode == 30 || Common.gameMode == 130;

        // These first four blocks pass literal strengths because the tier variables are declared
        // further down.
        if (Common.gameMode == 0) {
            // battleMapType 3 makes Mode_StageBattle_Set set stageZoneMax to 3 + 1 = 4, matching
            // the four zones configured below. Zone 1 gets a cap of 30, and all five of its slots
            // hold enemyList[21].
            Mode_StageBattle_Set(3, 8, 1f);
            enemySpawnInfo.boss_Enemy = bossList[1];    //보스 설정
            EnemyZoneSpawn(1, 30, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 1, 5);
            EnemyZoneSpawn(4, 1, 1, 1, 1, 1, 1);
            // DarkZoneAppear only flags the trigger object named SpawnTrigger_1. The darkening
            // itself is left to Mode_StageBattle_SpawnTrigger.
            DarkZoneAppear("SpawnTrigger_1", 13f);  //여기 숫자는 밝기가 다시 돌아오는 시간 단위는 초
        }
        if (Common.gameMode == 1234566) {
            // Type 4 gives stageZoneMax 5, and five zones follow. Strength 0.6 lies between the
            // first tier's easy and normal values.
            Mode_StageBattle_Set(4, 8, 0.6f);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 25, 1, 1, 1, 5, 5);
            EnemyZoneSpawn(2, 10, 1, 1, 19, 19, 19);
            EnemyZoneSpawn(3, 30, 8, 8, 8, 3, 3);
            EnemyZoneSpawn(4, 25, 19, 19, 1, 17, 17);
            EnemyZoneSpawn(5, 20, 14, 3, 3, 2, 2);
            // Each fire zone lands at a random point up to 6 units off SpawnPoint_4 on x and z,
            // and is retried while another FireZone collider lies within 3.5 units.
            FireZoneAppear("SpawnPoint_4", 2, 20f); //숫자 2가 설치 지뢰의 갯수 입력부분
            // The arguments are rotate speed 18, power 10 and armor power 10, in the order
            // ElectronicBarZoneAppear forwards them to StageGimmick_ElectronicBar.
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        if (Common.gameMode == 1234567) {
            // The arguments are map id 6 (shown as StageBgSelect(1, 6)), 3 waves, a cap of 40,
            // starting strength 0.6 and a per-wave increase of 1.0. Three zones follow, one per
            // wave.
            Mode_KillAllWave_Set(6, 3, 40, 0.6f, 1.0f);
            enemySpawnInfo.boss_Enemy = bossList[7];    //보스 설정
            EnemyZoneSpawn(1, 25, 1, 1, 1, 5, 5);
            EnemyZoneSpawn(2, 30, 8, 8, 8, 3, 3);
            EnemyZoneSpawn(3, 25, 19, 19, 1, 1, 14);
            // SteelBallZoneAppear takes no position: the ball always spawns at the world origin,
            // with an attack-check delay of 5, power 10 and armor 10.
            SteelBallZoneAppear(5f, 10f, 10f);
        }
        if (Common.gameMode == 1234568) {
            // battleMapType 9 gives stageZoneMax 10, the largest zone count EnemyZoneSpawn
            // supports, and zones 1 to 10 are all filled below.
            Mode_StageBattle_Set(9, 1, 0.5f);
            enemySpawnInfo.boss_Enemy = bossList[15];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 1, 1, 9, 9);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(3, 20, 4, 4, 6, 6, 6);
            EnemyZoneSpawn(4, 20, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(5, 20, 3, 3, 6, 6, 6);
            EnemyZoneSpawn(6, 20, 17, 17, 15, 15, 15);
            EnemyZoneSpawn(7, 20, 21, 21, 21, 17, 17);
            EnemyZoneSpawn(8, 20, 12, 12, 12, 14, 14);
            EnemyZoneSpawn(9, 20, 9, 9, 19, 19, 5);
            EnemyZoneSpawn(10, 20, 9, 9, 3, 3, 3);
            // A count of 2 sends MezZoneAppear into its random-placement loop around SpawnPoint_3.
            // The values 100, 10, 10 and 10 are hp, mezTime, power and spGet, in that order.
            MezZoneAppear("SpawnPoint_3", 2, 100f, 10f, 10f, 10f);
            ElectronicBarZoneAppear("SpawnPoint_5", 18f, 10f, 10f);
            ElectronicBarZoneAppear("SpawnPoint_8", 18f, 10f, 10f);
            FireZoneAppear("SpawnPoint_9", 2, 40f);
            FireZoneAppear("SpawnPoint_6", 2, 40f);
        }
        // These three tiers are read only by blocks 1 to 30. Each is passed as enemyStrength, for
        // example easy gives stageBattleInfo.enemyStrenth = 0.5 in mode 1.
        float easy = 0.5f;    //쉬움 적 강도
        float normal = 0.8f;  //보통 적 강도
        float hard = 1.0f;    //어려움 적 강도

        //미션 모드 1번
        if (Common.gameMode == 1) {
            // Stage map type 3 with map 8 and strength 0.5: stageZoneMax becomes 4, and zones 1 to
            // 4 are configured. This block uses the same map as mode 0 above.
            Mode_StageBattle_Set(3, 8, easy);
            enemySpawnInfo.boss_Enemy = bossList[1];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 1, 5);
            EnemyZoneSpawn(4, 10, 1, 1, 1, 1, 5);
            // Adds 1 to skillLockNumber and calls skillOverDrive.SkillLock(). Among the blocks
            // here, only modes 1 to 5 lock a skill.
            SkillLock("OverDrive");
        }
        //미션 모드 2번
        if (Common.gameMode == 2) {
            // Same map type as mode 1 but map id 3. The boss index and zone counts differ, and
            // OverDrive is locked again.
            Mode_StageBattle_Set(3, 3, easy);
            enemySpawnInfo.boss_Enemy = bossList[1];    //보스 설정
            EnemyZoneSpawn(1, 10, 1, 1, 1, 1, 5);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 1, 5);
            EnemyZoneSpawn(4, 10, 1, 1, 1, 1, 5);
            SkillLock("OverDrive");
        }
        //미션 모드 3번
        if (Common.gameMode == 3) {
            // In time attack the first argument is the map id, shown through StageBgSelect(1, 1).
            // The time limit is 180, EnemySpawn.maxEnemyAmount is 40, and only zone 1 is filled,
            // also with a cap of 40.
            Mode_TimeAttack_Set(1, 180f, 40, easy);
            enemySpawnInfo.boss_Enemy = bossList[3];    //보스 설정
            EnemyZoneSpawn(1, 40, 1, 1, 5, 5, 5);
            // The lock counter starts from the inspector value, so these increments add to
            // whatever it held when the scene loaded.
            SkillLock("OverDrive");
        }
        //미션 모드 4번
        if (Common.gameMode == 4) {
            // Map type 3 with map id 1. This is the first block to add an electric bar besides the
            // skill lock.
            Mode_StageBattle_Set(3, 1, easy);
            enemySpawnInfo.boss_Enemy = bossList[3];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 5, 5);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 5);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 5, 5);
            EnemyZoneSpawn(4, 10, 1, 1, 5, 5, 5);
            SkillLock("OverDrive");
            // A single electric bar at the position of the object named SpawnPoint_3.
            // GameObject.Find must find it active at this point.
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        //미션 모드 5번
        if (Common.gameMode == 5) {
            // Combines an electric bar, a dark trigger and the OverDrive lock. The hazard calls
            // run after Mode_StageBattle_Set, so any object that setter activates can already be
            // found by name.
            Mode_StageBattle_Set(3, 6, easy);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 1, 3);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 5);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 1, 3);
            EnemyZoneSpawn(4, 10, 1, 1, 1, 3, 3);
            ElectronicBarZoneAppear("SpawnPoint_2", 18f, 10f, 10f);
            // SpawnTrigger_3 gets darkChangeTime 30, more than twice the 13 used in mode 0.
            DarkZoneAppear("SpawnTrigger_3", 30f);
            SkillLock("OverDrive");
        }
        //미션 모드 6번
        if (Common.gameMode == 6) {
            // Wave mode on map 2 with 3 waves and a cap of 20. Strength starts at 0.5, and the
            // increase is passed as 1f.
            Mode_KillAllWave_Set(2, 3, 20, easy, 1f);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 25, 1, 1, 3, 3, 3);
            EnemyZoneSpawn(2, 20, 1, 1, 3, 5, 5);
            EnemyZoneSpawn(3, 10, 1, 3, 5, 5, 5);
            // The steel ball gets an attack-check delay of 3, power 15 and armor power 10, all
            // assigned after it leaves the pool.
            SteelBallZoneAppear(3f, 15f, 10f);
        }
        //미션 모드 7번
        if (Common.gameMode == 7) {
            // Type 4 with map 2 gives five zones. Zone 4 is filled entirely with enemyList[21] and
            // capped at 25.
            Mode_StageBattle_Set(4, 2, easy);
            enemySpawnInfo.boss_Enemy = bossList[1];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 5, 5, 5);
            EnemyZoneSpawn(2, 10, 1, 1, 3, 3, 3);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 4, 4);
            EnemyZoneSpawn(4, 25, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(5, 10, 1, 1, 1, 21, 21);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        //미션 모드 8번
        if (Common.gameMode == 8) {
            // Boss index 5 and four zones. Every zone repeats index 1 in its first three slots,
            // because each zone array always has exactly five entries.
            Mode_StageBattle_Set(3, 3, easy);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 1, 8);
            EnemyZoneSpawn(2, 15, 1, 1, 1, 3, 3);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 1, 8);
            EnemyZoneSpawn(4, 10, 1, 1, 1, 8, 8);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        //미션 모드 9번
        if (Common.gameMode == 9) {
            // This block uses DarkAppear instead of a trigger, so the whole stage stays dark
            // rather than only darkening when SpawnTrigger_n fires.
            Mode_StageBattle_Set(3, 2, easy);
            enemySpawnInfo.boss_Enemy = bossList[3];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 3, 8);
            EnemyZoneSpawn(2, 15, 1, 1, 1, 3, 8);
            EnemyZoneSpawn(3, 25, 1, 1, 1, 8, 8);
            EnemyZoneSpawn(4, 15, 1, 1, 3, 8, 8);
            // Only sets the light object's flag and activates it; no darkChangeTime is involved.
            DarkAppear();
            FireZoneAppear("SpawnPoint_3", 2, 40f);
        }
        //미션 모드 10번
        if (Common.gameMode == 10) {
            // The argument order differs from Mode_StageBattle_Set: the time comes first. So 210
            // is timeAttackMaxTime, 3 is the map type (stageZoneMax 4), 7 is the map id and easy
            // is the strength.
            Mode_StageBattleTimeAttack_Set(210f, 3, 7, easy);
            enemySpawnInfo.boss_Enemy = bossList[7];    //보스 설정
            EnemyZoneSpawn(1, 25, 1, 1, 5, 5, 8);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 3, 8);
            EnemyZoneSpawn(4, 15, 1, 1, 3, 8, 8);
            ElectronicBarZoneAppear("SpawnPoint_4", 18f, 10f, 10f);
        }

        //미션 모드 11번
        if (Common.gameMode == 11) {
            // This is the first block to use the normal tier, 0.8. Type 4 gives five zones.
            Mode_StageBattle_Set(4, 6, normal);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 1, 11);
            EnemyZoneSpawn(2, 10, 1, 1, 21, 21, 21);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 3, 11);
            EnemyZoneSpawn(4, 20, 1, 1, 1, 11, 11);
            EnemyZoneSpawn(5, 15, 1, 1, 3, 11, 11);
            // The int 40 converts implicitly to the float power parameter. Three fire zones go
            // round SpawnPoint_1 and two round SpawnPoint_3.
            FireZoneAppear("SpawnPoint_1", 3, 40);
            FireZoneAppear("SpawnPoint_3", 2, 40);
        }
        //미션 모드 12번
        if (Common.gameMode == 12) {
            // Time attack on map 3 with a 180 limit and a cap of 50. The easy tier is used here
            // even though mode 11 before it uses normal.
            Mode_TimeAttack_Set(3, 180f, 50, easy);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 50, 21, 11, 11, 3, 3);
            // The int 3 becomes the float attack delay. Power is 15 and armor power 50.
            SteelBallZoneAppear(3, 15f, 50f);
        }
        //미션 모드 13번
        if (Common.gameMode == 13) {
            // The time limit is 230, map type 4 (stageZoneMax 5) and map id 3. Three hazard kinds
            // follow, each at its own named spawn point.
            Mode_StageBattleTimeAttack_Set(230f, 4, 3, normal);
            enemySpawnInfo.boss_Enemy = bossList[3];    //보스 설정
            EnemyZoneSpawn(1, 25, 1, 1, 5, 5, 11);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 3, 3);
            EnemyZoneSpawn(3, 20, 1, 3, 5, 11, 11);
            EnemyZoneSpawn(4, 20, 1, 1, 8, 11, 11);
            EnemyZoneSpawn(5, 20, 1, 1, 3, 3, 11);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);   //전기장
            FireZoneAppear("SpawnPoint_3", 2, 40f);
            // Two mez objects around SpawnPoint_4, each with hp 100. Both are placed by the
            // overlap-checked random loop.
            MezZoneAppear("SpawnPoint_4", 2, 100f, 10f, 10f, 10f);
        }
        //미션 모드 14번
        if (Common.gameMode == 14) {
            // Mode 14 is one of the three ids flagged for an end conversation above; the
            // configuration itself follows the usual stage-battle pattern.
            Mode_StageBattle_Set(4, 4, normal);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 1, 17);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 8, 8);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 8, 17);
            EnemyZoneSpawn(4, 20, 1, 1, 3, 3, 17);
            EnemyZoneSpawn(5, 25, 1, 1, 3, 8, 17);
            // Two separate triggers get their own dark times: 30 for SpawnTrigger_1 and 15 for
            // SpawnTrigger_5. Each call writes only its own trigger's fields.
            DarkZoneAppear("SpawnTrigger_1", 30f);
            DarkZoneAppear("SpawnTrigger_5", 15f);
            SteelBallZoneAppear(3, 15f, 50f);
        }
        //미션 모드 15번
        if (Common.gameMode == 15) {
            // Boss index 13 and five zones. Two fire zones and one electric bar are each placed at
            // different spawn points.
            Mode_StageBattle_Set(4, 1, normal);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 30, 1, 1, 11, 11, 11);
            EnemyZoneSpawn(2, 15, 1, 1, 1, 17, 17);
            EnemyZoneSpawn(3, 35, 1, 1, 8, 17, 17);
            EnemyZoneSpawn(4, 30, 21, 21, 8, 8, 8);
            EnemyZoneSpawn(5, 20, 3, 3, 3, 17, 17);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
            FireZoneAppear("SpawnPoint_5", 2, 40f);
        }
        //미션 모드 16번
        if (Common.gameMode == 16) {
            // Zone caps here are 35, 10, 35, 40 and 30, higher than in the earlier five-zone
            // stages. Caps are stored per zone through maxEnemyAmount1 to maxEnemyAmount5.
            Mode_StageBattle_Set(4, 5, normal);
            enemySpawnInfo.boss_Enemy = bossList[3];    //보스 설정
            EnemyZoneSpawn(1, 35, 1, 3, 3, 8, 8);
            EnemyZoneSpawn(2, 10, 1, 8, 8, 5, 5);
            EnemyZoneSpawn(3, 35, 1, 1, 11, 5, 17);
            EnemyZoneSpawn(4, 40, 1, 3, 3, 17, 17);
            EnemyZoneSpawn(5, 30, 1, 1, 8, 8, 8);
            SteelBallZoneAppear(3, 15f, 50f);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            // Mez hp is 200, double the 100 used in modes 13 and 1234568.
            MezZoneAppear("SpawnPoint_3", 2, 200f, 10f, 10f, 10f);
        }
        //미션 모드 17번
        if (Common.gameMode == 17) {
            // A single zone with a cap of 60 and the same 60 as EnemySpawn.maxEnemyAmount. The bar
            // is placed at SpawnPoint_1.
            Mode_TimeAttack_Set(4, 180f, 60, normal);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 60, 1, 1, 11, 11, 17);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 18번
        if (Common.gameMode == 18) {
            // This block places no hazards: only the mode, boss and zones are set.
            Mode_StageBattle_Set(4, 2, normal);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 35, 1, 3, 3, 8, 17);
            EnemyZoneSpawn(2, 10, 1, 8, 8, 5, 5);
            EnemyZoneSpawn(3, 30, 1, 1, 11, 5, 8);
            EnemyZoneSpawn(4, 40, 1, 3, 11, 11, 8);
            EnemyZoneSpawn(5, 30, 21, 21, 8, 8, 17);
        }
        //미션 모드 19번
        if (Common.gameMode == 19) {
            // A 300-second limit, the longest in this tier, with map type 4 and map id 3.
            Mode_StageBattleTimeAttack_Set(300f, 4, 3, normal);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 45, 1, 1, 5, 5, 11);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 3, 11);
            EnemyZoneSpawn(3, 40, 1, 3, 3, 3, 11);
            EnemyZoneSpawn(4, 40, 1, 3, 8, 11, 17);
            EnemyZoneSpawn(5, 30, 1, 3, 8, 11, 17);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);  //전기장
            // A count of 1 still goes through the random loop: FireZoneAppear has no
            // exact-position case, unlike MezZoneAppear.
            FireZoneAppear("SpawnPoint_3", 1, 40f);
            FireZoneAppear("SpawnPoint_4", 2, 40f);
        }
        //미션 모드 20번
        if (Common.gameMode == 20) {
            // Map 1, 3 waves, a cap of 40, normal strength and an increase of 1f. Three zones
            // follow.
            Mode_KillAllWave_Set(1, 3, 40, normal, 1f);
            enemySpawnInfo.boss_Enemy = bossList[11];    //보스 설정
            EnemyZoneSpawn(1, 30, 1, 1, 3, 3, 14);
            EnemyZoneSpawn(2, 40, 1, 3, 8, 11, 17);
            EnemyZoneSpawn(3, 40, 1, 1, 8, 17, 14);
            SteelBallZoneAppear(3, 35f, 20f);
        }
        //미션 모드 21번
        if (Common.gameMode == 21) {
            // This is the first block on the hard tier (1.0), which equals the literal used by
            // mode 0.
            Mode_StageBattle_Set(4, 4, hard);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 30, 1, 1, 3, 3, 14);
            EnemyZoneSpawn(2, 10, 1, 3, 3, 8, 8);
            EnemyZoneSpawn(3, 30, 1, 1, 3, 8, 14);
            EnemyZoneSpawn(4, 40, 1, 1, 8, 17, 14);
            EnemyZoneSpawn(5, 30, 1, 1, 5, 14, 14);
            FireZoneAppear("SpawnPoint_1", 2, 40);
            FireZoneAppear("SpawnPoint_3", 3, 40);
        }
        //미션 모드 22번
        if (Common.gameMode == 22) {
            // Strength 1.0 with boss index 13. The mez hp 200 is passed as an int and converted to
            // float.
            Mode_StageBattle_Set(4, 5, hard);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 14, 17);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 14, 8);
            EnemyZoneSpawn(3, 30, 21, 21, 21, 8, 17);
            EnemyZoneSpawn(4, 40, 1, 1, 14, 3, 17);
            EnemyZoneSpawn(5, 30, 1, 3, 3, 17, 17);
            MezZoneAppear("SpawnPoint_3", 2, 200, 10f, 10f, 10f);
            FireZoneAppear("SpawnPoint_4", 3, 40);
        }

        //미션 모드 23번
        if (Common.gameMode == 23) {
            // Wave mode on map 4 at hard strength. The steel ball's power is 35 and armor power
            // 20.
            Mode_KillAllWave_Set(4, 3, 40, hard, 1f);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 30, 1, 11, 11, 11, 14);
            EnemyZoneSpawn(2, 40, 1, 5, 17, 17, 17);
            EnemyZoneSpawn(3, 30, 1, 8, 8, 14, 14);
            SteelBallZoneAppear(3, 35f, 20f);
        }
        //미션 모드 24번
        if (Common.gameMode == 24) {
            // A stage battle with a time limit of 260 on map 7. Boss index 15 is the
            // second-highest index used in bossList.
            Mode_StageBattleTimeAttack_Set(260f, 4, 7, hard);
            enemySpawnInfo.boss_Enemy = bossList[15];    //보스 설정
            EnemyZoneSpawn(1, 45, 2, 2, 8, 8, 8);
            EnemyZoneSpawn(2, 10, 2, 2, 8, 8, 8);
            EnemyZoneSpawn(3, 40, 2, 5, 5, 17, 11);
            EnemyZoneSpawn(4, 40, 2, 8, 8, 17, 11);
            EnemyZoneSpawn(5, 30, 2, 5, 5, 5, 14);
        }
        //미션 모드 25번
        if (Common.gameMode == 25) {
            // Only one hazard: an electric bar at SpawnPoint_1.
            Mode_StageBattle_Set(4, 6, hard);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 30, 2, 2, 11, 11, 17);
            EnemyZoneSpawn(2, 10, 2, 11, 8, 8, 8);
            EnemyZoneSpawn(3, 30, 2, 2, 8, 8, 14);
            EnemyZoneSpawn(4, 40, 2, 2, 11, 14, 14);
            EnemyZoneSpawn(5, 30, 3, 11, 11, 11, 11);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 26번
        if (Common.gameMode == 26) {
            // Time attack on map 4 with a 230 limit and a cap of 90. The single zone has all five
            // slots filled with different indices.
            Mode_TimeAttack_Set(4, 230f, 90, hard);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 90, 21, 8, 14, 11, 17);
            SteelBallZoneAppear(3, 35f, 30f);
        }
        //미션 모드 27번
        if (Common.gameMode == 27) {
            // This block places no hazards. Zone 2 holds only index 19.
            Mode_StageBattleTimeAttack_Set(250f, 4, 2, hard);
            enemySpawnInfo.boss_Enemy = bossList[11];    //보스 설정
            EnemyZoneSpawn(1, 45, 2, 2, 2, 19, 19);
            EnemyZoneSpawn(2, 15, 19, 19, 19, 19, 19);
            EnemyZoneSpawn(3, 40, 2, 19, 19, 14, 14);
            EnemyZoneSpawn(4, 40, 2, 3, 8, 8, 17);
            EnemyZoneSpawn(5, 30, 8, 8, 8, 19, 19);
        }
        //미션 모드 28번
        if (Common.gameMode == 28) {
            // Same map, time and cap as mode 26, but whole-stage darkness replaces the steel ball.
            Mode_TimeAttack_Set(4, 230f, 90, hard);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 90, 2, 19, 19, 11, 17);
            DarkAppear();
        }
        //미션 모드 29번
        if (Common.gameMode == 29) {
            // Five zones. Zone 3 is all index 21 with a cap of 40.
            Mode_StageBattle_Set(4, 3, hard);
            enemySpawnInfo.boss_Enemy = bossList[15];    //보스 설정
            EnemyZoneSpawn(1, 30, 2, 2, 6, 5, 19);
            EnemyZoneSpawn(2, 10, 3, 3, 3, 19, 19);
            EnemyZoneSpawn(3, 40, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(4, 40, 3, 3, 19, 19, 17);
            EnemyZoneSpawn(5, 30, 3, 3, 19, 19, 11);
            // This bar turns faster (30 against the usual 18) and has armor power 15.
            ElectronicBarZoneAppear("SpawnPoint_1", 30f, 10f, 15f);
            DarkZoneAppear("SpawnTrigger_2", 15f);
        }
        //미션 모드 30번
        if (Common.gameMode == 30) {
            // Ten waves on map 5. Each wave has its own zone, and all caps are 10 except zone
            // 10's, which is 15. The end conversation flag is also set for this id.
            Mode_KillAllWave_Set(5, 10, 30, hard, 1f);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 10, 2, 19, 19, 11, 17);
            EnemyZoneSpawn(2, 10, 3, 3, 3, 8, 8);
            EnemyZoneSpawn(3, 10, 3, 3, 17, 17, 17);
            EnemyZoneSpawn(4, 10, 2, 3, 11, 11, 19);
            EnemyZoneSpawn(5, 10, 1, 1, 1, 6, 6);
            EnemyZoneSpawn(6, 10, 8, 8, 8, 19, 19);
            EnemyZoneSpawn(7, 10, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(8, 10, 3, 3, 19, 19, 17);
            EnemyZoneSpawn(9, 10, 1, 1, 6, 8, 8);
            EnemyZoneSpawn(10, 15, 2, 9, 9, 19, 17);
        }

        //----------------------------------------------------------------------

        float easy2 = 0.4f;
        // The second set of tiers, 0.4, 0.6 and 0.8, is read only by blocks 101 to 130. Each is
        // lower than its counterpart in the first set.
        float normal2 = 0.6f;
        float hard2 = 0.8f;

        //미션 모드 101번
        if (Common.gameMode == 101) {
            // Map type 3 with map 1 gives stageZoneMax 4 at strength 0.4.
            Mode_StageBattle_Set(3, 1, easy2);
            enemySpawnInfo.boss_Enemy = bossList[1];    //보스 설정
            EnemyZoneSpawn(1, 25, 2, 2, 2, 6, 6);
            EnemyZoneSpawn(2, 15, 2, 2, 2, 6, 6);
            EnemyZoneSpawn(3, 30, 2, 2, 5, 6, 6);
            EnemyZoneSpawn(4, 20, 2, 2, 5, 6, 6);
        }
        //미션 모드 102번
        if (Common.gameMode == 102) {
            // Boss index 2 appears in this tier. The electric bar parameters are the same 18, 10
            // and 10 used throughout tier one.
            Mode_StageBattle_Set(3, 2, easy2);
            enemySpawnInfo.boss_Enemy = bossList[2];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 6, 6, 8);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 5, 5);
            EnemyZoneSpawn(3, 20, 19, 19, 1, 1, 1);
            EnemyZoneSpawn(4, 20, 1, 20, 20, 6, 6);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        //미션 모드 103번
        if (Common.gameMode == 103) {
            // Two fire zones, each with power 50, around SpawnPoint_1 and SpawnPoint_3.
            Mode_StageBattle_Set(3, 3, easy2);
            enemySpawnInfo.boss_Enemy = bossList[3];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 21, 21);
            EnemyZoneSpawn(3, 20, 19, 20, 20, 8, 8);
            EnemyZoneSpawn(4, 15, 20, 20, 20, 8, 8);
            FireZoneAppear("SpawnPoint_1", 2, 50f);
            FireZoneAppear("SpawnPoint_3", 2, 50f);
        }
        //미션 모드 104번
        if (Common.gameMode == 104) {
            // Wave mode: 3 waves with a cap of 50, easy2 strength and an increase of 1f. Both
            // DarkAppear and an electric bar are added.
            Mode_KillAllWave_Set(1, 3, 50, easy2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 25, 1, 1, 6, 6, 6);
            EnemyZoneSpawn(2, 30, 1, 1, 8, 9, 9);
            EnemyZoneSpawn(3, 20, 1, 1, 19, 20, 20);
            DarkAppear();
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 105번
        if (Common.gameMode == 105) {
            // A time-limited stage battle: 220 seconds, map type 3, map id 4 and strength 0.4.
            Mode_StageBattleTimeAttack_Set(220f, 3, 4, easy2);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(2, 15, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(3, 30, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(4, 20, 4, 4, 8, 5, 5);
        }
        //미션 모드 106번
        if (Common.gameMode == 106) {
            Mode_StageBattleTimeAttack_Set(210f, 3, 5, easy2);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 2, 14, 14);
            EnemyZoneSpawn(2, 10, 1, 1, 6, 14, 14);
            EnemyZoneSpawn(3, 20, 2, 2, 20, 20, 8);
            EnemyZoneSpawn(4, 20, 6, 6, 2, 14, 14);
            // A dark trigger on SpawnTrigger_1 and a steel ball at the origin; each runs
            // independently of the other.
            DarkZoneAppear("SpawnTrigger_1", 30f);
            SteelBallZoneAppear(3, 15f, 50f);
        }
        //미션 모드 107번
        if (Common.gameMode == 107) {
            // The mode cap is 60 while zone 1's cap is 40. The two values go to separate fields:
            // EnemySpawn.maxEnemyAmount and maxEnemyAmount1.
            Mode_TimeAttack_Set(2, 210f, 60, easy2);
            enemySpawnInfo.boss_Enemy = bossList[7];    //보스 설정
            EnemyZoneSpawn(1, 40, 2, 11, 20, 6, 6);
        }
        //미션 모드 108번
        if (Common.gameMode == 108) {
            // Map 7 with type 3. A mez pair with hp 150 follows.
            Mode_StageBattle_Set(3, 7, easy2);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 25, 3, 3, 3, 19, 19);
            EnemyZoneSpawn(2, 10, 1, 1, 4, 4, 4);
            EnemyZoneSpawn(3, 30, 3, 21, 3, 21, 21);
            EnemyZoneSpawn(4, 20, 2, 2, 6, 9, 9);
            MezZoneAppear("SpawnPoint_3", 2, 150f, 10f, 10f, 10f);
        }
        //미션 모드 109번
        if (Common.gameMode == 109) {
            // Three waves on map 3. No hazards are placed.
            Mode_KillAllWave_Set(3, 3, 50, easy2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 20, 20, 20, 2, 2, 2);
            EnemyZoneSpawn(2, 25, 4, 4, 21, 21, 21);
            EnemyZoneSpawn(3, 20, 6, 6, 6, 4, 4);
        }
        //미션 모드 110번
        if (Common.gameMode == 110) {
            // Zone 2's cap of 6 is the smallest cap set in any block here.
            Mode_StageBattleTimeAttack_Set(220f, 3, 8, easy2);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 25, 2, 2, 20, 18, 18);
            EnemyZoneSpawn(2, 6, 18, 18, 18, 18, 18);
            EnemyZoneSpawn(3, 20, 2, 2, 2, 18, 18);
            EnemyZoneSpawn(4, 20, 4, 4, 9, 9, 9);
            DarkAppear();
            FireZoneAppear("SpawnPoint_1", 2, 50f);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        //미션 모드 111번
        if (Common.gameMode == 111) {
            // This is the first block on normal2 (0.6), with five zones on map type 4.
            Mode_StageBattle_Set(4, 1, normal2);
            enemySpawnInfo.boss_Enemy = bossList[11];    //보스 설정
            EnemyZoneSpawn(1, 25, 1, 1, 1, 12, 12);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 1, 1, 20, 12, 12);
            EnemyZoneSpawn(4, 25, 1, 1, 6, 6, 20);
            EnemyZoneSpawn(5, 20, 2, 2, 2, 7, 7);
        }
        //미션 모드 112번
        if (Common.gameMode == 112) {
            // Boss index 12 and five zones. No hazards are placed.
            Mode_StageBattle_Set(4, 2, normal2);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 20, 14, 14);
            EnemyZoneSpawn(2, 10, 1, 1, 18, 18, 18);
            EnemyZoneSpawn(3, 20, 1, 6, 6, 15, 15);
            EnemyZoneSpawn(4, 25, 2, 6, 6, 9, 9);
            EnemyZoneSpawn(5, 15, 20, 6, 6, 9, 9);
        }
        //미션 모드 113번
        if (Common.gameMode == 113) {
            // Time attack with a 230 limit and a cap of 60 on map 4. The electric bar sits at
            // SpawnPoint_1.
            Mode_TimeAttack_Set(4, 230f, 60, normal2);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 40, 21, 12, 20, 6, 6);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 114번
        if (Common.gameMode == 114) {
            // A timed stage battle at 230 seconds on map 3.
            Mode_StageBattleTimeAttack_Set(230f, 4, 3, normal2);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 20, 18, 18, 12, 12, 12);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 20, 20);
            EnemyZoneSpawn(3, 20, 6, 6, 6, 4, 4);
            EnemyZoneSpawn(4, 20, 7, 7, 7, 21, 21);
            EnemyZoneSpawn(5, 15, 15, 15, 20, 6, 6);
        }
        //미션 모드 115번
        if (Common.gameMode == 115) {
            // Four waves, each with its own zone. The strength is 0.6, and the increase is 1f.
            Mode_KillAllWave_Set(1, 4, 50, normal2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[15];    //보스 설정
            EnemyZoneSpawn(1, 15, 18, 18, 18, 4, 4);
            EnemyZoneSpawn(2, 20, 12, 12, 3, 3, 3);
            EnemyZoneSpawn(3, 25, 17, 17, 17, 6, 6);
            EnemyZoneSpawn(4, 20, 12, 12, 20, 6, 6);
        }
        //미션 모드 116번
        if (Common.gameMode == 116) {
            // Map 2 with boss index 16, the highest boss index used.
            Mode_TimeAttack_Set(2, 230f, 60, normal2);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 40, 2, 15, 15, 11, 17);
            SteelBallZoneAppear(3, 15f, 50f);
        }
        //미션 모드 117번
        if (Common.gameMode == 117) {
            // Zone 2 is all index 14. No hazards are placed.
            Mode_StageBattle_Set(4, 4, normal2);
            enemySpawnInfo.boss_Enemy = bossList[7];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 2, 9, 9);
            EnemyZoneSpawn(2, 10, 14, 14, 14, 14, 14);
            EnemyZoneSpawn(3, 20, 14, 14, 18, 18, 18);
            EnemyZoneSpawn(4, 15, 6, 6, 6, 14, 14);
            EnemyZoneSpawn(5, 15, 20, 20, 20, 14, 14);
        }
        //미션 모드 118번
        if (Common.gameMode == 118) {
            // Mez hp 200 at SpawnPoint_4.
            Mode_StageBattle_Set(4, 5, normal2);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 15, 12, 12, 20, 20, 2);
            EnemyZoneSpawn(2, 10, 18, 18, 18, 14, 14);
            EnemyZoneSpawn(3, 20, 18, 18, 20, 20, 20);
            EnemyZoneSpawn(4, 20, 5, 5, 5, 21, 21);
            EnemyZoneSpawn(5, 20, 11, 11, 6, 6, 11);
            MezZoneAppear("SpawnPoint_4", 2, 200f, 10f, 10f, 10f);
        }
        //미션 모드 119번
        if (Common.gameMode == 119) {
            // Map 3. The steel ball's delay is 3, power 30 and armor 20.
            Mode_TimeAttack_Set(3, 230f, 60, normal2);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 40, 2, 19, 19, 12, 12);
            SteelBallZoneAppear(3f, 30f, 20f);
        }
        //미션 모드 120번
        if (Common.gameMode == 120) {
            // Time 220, type 4 and map 6. The dark trigger SpawnTrigger_5 gets a time of 30.
            Mode_StageBattleTimeAttack_Set(220f, 4, 6, normal2);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 10, 10, 10, 2, 2);
            EnemyZoneSpawn(2, 10, 20, 20, 8, 8, 8);
            EnemyZoneSpawn(3, 20, 2, 2, 2, 10, 10);
            EnemyZoneSpawn(4, 20, 4, 4, 4, 4, 4);
            EnemyZoneSpawn(5, 15, 18, 18, 18, 14, 14);
            ElectronicBarZoneAppear("SpawnPoint_4", 18f, 10f, 10f);
            DarkZoneAppear("SpawnTrigger_5", 30f);
        }
        //미션 모드 121번
        if (Common.gameMode == 121) {
            // This wave block uses hard2 (0.8) with 3 waves and a cap of 46.
            Mode_KillAllWave_Set(4, 3, 46, hard2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[11];    //보스 설정
            EnemyZoneSpawn(1, 20, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(2, 20, 17, 18, 18, 17, 17);
            EnemyZoneSpawn(3, 15, 17, 2, 2, 6, 6);
        }
        //미션 모드 122번
        if (Common.gameMode == 122) {
            // Time attack on map 1 in permanent darkness.
            Mode_TimeAttack_Set(1, 230f, 60, hard2);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 50, 15, 19, 19, 15, 17);
            DarkAppear();
        }
        //미션 모드 123번
        if (Common.gameMode == 123) {
            // Map 7 at strength 0.8 with a mez pair of hp 200.
            Mode_StageBattle_Set(4, 7, hard2);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 20, 9, 9, 9, 12, 12);
            EnemyZoneSpawn(2, 10, 7, 7, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 4, 4, 4, 11, 11);
            EnemyZoneSpawn(4, 20, 21, 21, 21, 2, 2);
            EnemyZoneSpawn(5, 20, 1, 1, 5, 4, 5);
            MezZoneAppear("SpawnPoint_4", 2, 200f, 10f, 10f, 10f);
        }
        //미션 모드 124번
        if (Common.gameMode == 124) {
            // Five zones and a steel ball with power 15 and armor 50.
            Mode_StageBattle_Set(4, 3, hard2);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 15, 21, 21, 18, 18, 18);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 2, 2);
            EnemyZoneSpawn(3, 20, 2, 2, 20, 20, 20);
            EnemyZoneSpawn(4, 20, 4, 4, 9, 9, 9);
            EnemyZoneSpawn(5, 15, 18, 18, 18, 21, 21);
            SteelBallZoneAppear(3f, 15f, 50f);
        }
        //미션 모드 125번
        if (Common.gameMode == 125) {
            // Two electric bars, at SpawnPoint_4 and SpawnPoint_1; each call spawns its own pooled
            // instance.
            Mode_StageBattle_Set(4, 4, hard2);
            enemySpawnInfo.boss_Enemy = bossList[15];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 10, 10);
            EnemyZoneSpawn(2, 10, 3, 3, 3, 3, 3);
            EnemyZoneSpawn(3, 20, 12, 12, 12, 3, 3);
            EnemyZoneSpawn(4, 20, 1, 1, 1, 18, 18);
            EnemyZoneSpawn(5, 15, 1, 1, 5, 4, 5);
            ElectronicBarZoneAppear("SpawnPoint_4", 18f, 10f, 10f);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 126번
        if (Common.gameMode == 126) {
            // 230 seconds on map 5. Boss index 16 is used again.
            Mode_StageBattleTimeAttack_Set(230f, 4, 5, hard2);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 7, 7);
            EnemyZoneSpawn(2, 10, 2, 2, 5, 5, 5);
            EnemyZoneSpawn(3, 20, 9, 9, 9, 4, 4);
            EnemyZoneSpawn(4, 15, 11, 11, 9, 9, 11);
            EnemyZoneSpawn(5, 15, 19, 19, 4, 4, 9);
        }
        //미션 모드 127번
        if (Common.gameMode == 127) {
            // Time attack on map 2 with a cap of 70, the highest in this tier.
            Mode_TimeAttack_Set(2, 230f, 70, hard2);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 50, 2, 6, 6, 12, 12);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 128번
        if (Common.gameMode == 128) {
            // This block combines darkness with five fire zones: two at SpawnPoint_1 and three at
            // SpawnPoint_3.
            Mode_StageBattleTimeAttack_Set(230f, 4, 6, hard2);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 15, 17, 17, 17, 17, 17);
            EnemyZoneSpawn(2, 10, 2, 2, 1, 5, 4);
            EnemyZoneSpawn(3, 20, 1, 1, 4, 4, 10);
            EnemyZoneSpawn(4, 20, 2, 6, 6, 12, 12);
            EnemyZoneSpawn(5, 15, 12, 12, 19, 2, 19);
            DarkAppear();
            FireZoneAppear("SpawnPoint_1", 2, 50f);
            FireZoneAppear("SpawnPoint_3", 3, 50f);
        }
        //미션 모드 129번
        if (Common.gameMode == 129) {
            // Boss index 4 on map 7. Zone 1's last slot holds index 16.
            Mode_StageBattle_Set(4, 7, hard2);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 15, 14, 14, 15, 15, 16);
            EnemyZoneSpawn(2, 10, 2, 2, 15, 15, 15);
            EnemyZoneSpawn(3, 25, 17, 17, 17, 15, 15);
            EnemyZoneSpawn(4, 25, 19, 19, 1, 1, 1);
            EnemyZoneSpawn(5, 15, 10, 10, 20, 2, 2);
        }
        //미션 모드 130번
        if (Common.gameMode == 130) {
            // Six waves on map 5 with a cap of 50, and six zones. This id is also one of the three
            // with an end conversation.
            Mode_KillAllWave_Set(5, 6, 50, hard2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 10, 1, 15, 15, 9, 9);
            EnemyZoneSpawn(2, 10, 1, 6, 6, 7, 7);
            EnemyZoneSpawn(3, 15, 12, 12, 20, 20, 20);
            EnemyZoneSpawn(4, 20, 21, 21, 9, 7, 8);
            EnemyZoneSpawn(5, 20, 16, 16, 2, 17, 18);
            EnemyZoneSpawn(6, 20, 20, 9, 9, 12, 12);
            SteelBallZoneAppear(3f, 40f, 10f);
        }

        //----------------------------------------------------------------------

        float level1 = 0.7f;
        // Four more tiers for ids 1001 to 1080. level1 is used for 1001–1030, level2 for most of
        // 1031–1060, level3 for 1061–1070 and level4 for 1071–1080. level3 and level4 go above
        // 1.0.
        float level2 = 0.9f;
        float level3 = 1.2f;
        float level4 = 1.4f;

        //미션 모드 1001번
        if (Common.gameMode == 1001) {
            // Strength 0.7 on map type 3 with map 8, so stageZoneMax is 4.
            Mode_StageBattle_Set(3, 8, level1);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 21, 21, 21, 1, 1);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 6, 6);
            EnemyZoneSpawn(3, 20, 21, 21, 1, 1, 5);
            EnemyZoneSpawn(4, 20, 1, 1, 1, 6, 6);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);   //전기장
        }
        //미션 모드 1002번
        if (Common.gameMode == 1002) {
            // Two fire zones of power 40 around SpawnPoint_1 and SpawnPoint_3.
            Mode_StageBattle_Set(3, 3, level1);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 6, 6);
            EnemyZoneSpawn(2, 10, 1, 1, 6, 6, 6);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 1, 5);
            EnemyZoneSpawn(4, 15, 1, 1, 1, 1, 5);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            FireZoneAppear("SpawnPoint_3", 2, 40f);
        }
        //미션 모드 1003번
        if (Common.gameMode == 1003) {
            // A 120 limit, the shortest time attack here, and a cap of 80. Zone 1's cap is 50.
            Mode_TimeAttack_Set(1, 120f, 80, level1);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 50, 1, 1, 21, 6, 6);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 1004번
        if (Common.gameMode == 1004) {
            // Boss index 16 with four zones. No hazards are placed.
            Mode_StageBattle_Set(3, 1, level1);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 2, 6, 6);
            EnemyZoneSpawn(2, 10, 21, 21, 21, 21, 6);
            EnemyZoneSpawn(3, 20, 2, 2, 2, 6, 6);
            EnemyZoneSpawn(4, 10, 1, 1, 6, 6, 6);
        }
        //미션 모드 1005번
        if (Common.gameMode == 1005) {
            // An electric bar plus a dark trigger on SpawnTrigger_3 with a time of 30.
            Mode_StageBattle_Set(3, 6, level1);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 4, 4);
            EnemyZoneSpawn(2, 10, 1, 1, 7, 7, 7);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 4, 4);
            EnemyZoneSpawn(4, 20, 1, 1, 4, 4, 4);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
            DarkZoneAppear("SpawnTrigger_3", 30f);  //여기 숫자는 밝기가 다시 돌아오는 시간 단위는 초
        }
        //미션 모드 1006번
        if (Common.gameMode == 1006) {
            // Three waves on map 2 with a cap of 50. The steel ball has power 25.
            Mode_KillAllWave_Set(2, 3, 50, level1, 1f);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 4, 4, 4);
            EnemyZoneSpawn(2, 20, 4, 4, 21, 21, 21);
            EnemyZoneSpawn(3, 20, 1, 4, 9, 9, 9);
            SteelBallZoneAppear(3f, 25f, 10f);
        }
        //미션 모드 1007번
        if (Common.gameMode == 1007) {
            // Five zones. Zone 4 is all index 21.
            Mode_StageBattle_Set(4, 2, level1);
            enemySpawnInfo.boss_Enemy = bossList[2];    //보스 설정
            EnemyZoneSpawn(1, 10, 1, 1, 6, 6, 6);
            EnemyZoneSpawn(2, 10, 1, 1, 4, 4, 4);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 4, 4);
            EnemyZoneSpawn(4, 20, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(5, 20, 9, 9, 9, 21, 21);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
        }
        //미션 모드 1008번
        if (Common.gameMode == 1008) {
            // SpawnTrigger_1 darkens with a time of 20.
            Mode_StageBattle_Set(3, 3, level1);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 9, 9);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 9, 9);
            EnemyZoneSpawn(4, 20, 2, 2, 2, 9, 9);
            DarkZoneAppear("SpawnTrigger_1", 20f);
        }
        //미션 모드 1009번
        if (Common.gameMode == 1009) {
            // Permanent darkness with a fire pair at SpawnPoint_3.
            Mode_StageBattle_Set(3, 2, level1);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 4, 4, 9);
            EnemyZoneSpawn(2, 10, 1, 2, 2, 4, 9);
            EnemyZoneSpawn(3, 25, 1, 1, 1, 9, 9);
            EnemyZoneSpawn(4, 20, 1, 1, 4, 9, 9);
            DarkAppear();   //맵 밝기 끄기
            FireZoneAppear("SpawnPoint_3", 2, 40f);
        }
        //미션 모드 1010번
        if (Common.gameMode == 1010) {
            // A 210-second stage battle on map type 3, map 7.
            Mode_StageBattleTimeAttack_Set(210f, 3, 7, level1);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 5, 5, 8);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 1, 1, 1, 3, 8);
            EnemyZoneSpawn(4, 15, 1, 4, 4, 8, 8);
            ElectronicBarZoneAppear("SpawnPoint_4", 18f, 10f, 10f);
        }
        //미션 모드 1011번
        if (Common.gameMode == 1011) {
            // Four zones are filled from index 12, and two fire pairs are placed.
            Mode_StageBattle_Set(4, 6, level1);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 12, 12);
            EnemyZoneSpawn(2, 10, 1, 1, 21, 21, 21);
            EnemyZoneSpawn(3, 20, 15, 15, 4, 4, 12);
            EnemyZoneSpawn(4, 15, 1, 1, 1, 12, 12);
            EnemyZoneSpawn(5, 20, 1, 1, 4, 12, 12);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            FireZoneAppear("SpawnPoint_3", 2, 40f);
        }
        //미션 모드 1012번
        if (Common.gameMode == 1012) {
            // Map 3, 180 seconds and a cap of 80. The single zone's cap is 50.
            Mode_TimeAttack_Set(3, 180f, 80, level1);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 50, 21, 12, 12, 4, 4);
            SteelBallZoneAppear(3f, 35f, 20f);
        }
        //미션 모드 1013번
        if (Common.gameMode == 1013) {
            // Three hazard kinds with a 250-second limit.
            Mode_StageBattleTimeAttack_Set(250f, 4, 3, level1);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 6, 6, 12);
            EnemyZoneSpawn(2, 10, 20, 20, 1, 4, 4);
            EnemyZoneSpawn(3, 20, 1, 3, 5, 12, 12);
            EnemyZoneSpawn(4, 20, 1, 1, 9, 12, 12);
            EnemyZoneSpawn(5, 15, 20, 20, 9, 12, 12);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
            FireZoneAppear("SpawnPoint_3", 2, 40f);
            MezZoneAppear("SpawnPoint_4", 2, 100f, 10f, 10f, 10f);
        }
        //미션 모드 1014번
        if (Common.gameMode == 1014) {
            // Two dark triggers and a steel ball. Each hazard call writes to a different object.
            Mode_StageBattle_Set(4, 4, level1);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 19, 19, 18);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 9, 9);
            EnemyZoneSpawn(3, 20, 2, 2, 2, 8, 17);
            EnemyZoneSpawn(4, 20, 2, 2, 3, 3, 17);
            EnemyZoneSpawn(5, 15, 2, 2, 3, 8, 17);
            DarkZoneAppear("SpawnTrigger_1", 30f);
            DarkZoneAppear("SpawnTrigger_5", 15f);
            SteelBallZoneAppear(3f, 35f, 20f);
        }
        //미션 모드 1015번
        if (Common.gameMode == 1015) {
            // The fire zone at SpawnPoint_5 has a count of 1, and it is still placed randomly
            // around that point.
            Mode_StageBattle_Set(4, 1, level1);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 11, 11, 11);
            EnemyZoneSpawn(2, 15, 1, 1, 1, 17, 17);
            EnemyZoneSpawn(3, 20, 1, 1, 8, 17, 17);
            EnemyZoneSpawn(4, 20, 21, 21, 8, 8, 8);
            EnemyZoneSpawn(5, 15, 3, 3, 3, 17, 17);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
            FireZoneAppear("SpawnPoint_5", 1, 40f);
        }
        //미션 모드 1016번
        if (Common.gameMode == 1016) {
            // Steel ball, fire pair and mez pair together on map 5.
            Mode_StageBattle_Set(4, 5, level1);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 3, 3, 8, 8);
            EnemyZoneSpawn(2, 10, 2, 8, 8, 6, 6);
            EnemyZoneSpawn(3, 20, 1, 1, 11, 5, 18);
            EnemyZoneSpawn(4, 20, 1, 3, 3, 15, 15);
            EnemyZoneSpawn(5, 15, 21, 21, 9, 9, 9);
            SteelBallZoneAppear(3f, 15f, 50f);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            MezZoneAppear("SpawnPoint_3", 2, 200f, 10f, 10f, 10f);
        }
        //미션 모드 1017번
        if (Common.gameMode == 1017) {
            // Time attack with a 180 limit and a cap of 60.
            Mode_TimeAttack_Set(4, 180f, 60, level1);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 50, 1, 1, 11, 11, 17);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 1018번
        if (Common.gameMode == 1018) {
            // Zone 5's cap is 30, the largest in this block.
            Mode_StageBattle_Set(4, 2, level1);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 4, 4, 9, 18);
            EnemyZoneSpawn(2, 10, 1, 8, 8, 5, 5);
            EnemyZoneSpawn(3, 20, 1, 1, 11, 5, 8);
            EnemyZoneSpawn(4, 20, 1, 3, 11, 11, 8);
            EnemyZoneSpawn(5, 30, 21, 21, 8, 8, 17);
        }
        //미션 모드 1019번
        if (Common.gameMode == 1019) {
            // A 300-second limit with an electric bar and two fire pairs.
            Mode_StageBattleTimeAttack_Set(300f, 4, 3, level1);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 6, 6, 12);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 3, 12);
            EnemyZoneSpawn(3, 20, 1, 3, 3, 3, 12);
            EnemyZoneSpawn(4, 20, 2, 3, 8, 11, 18);
            EnemyZoneSpawn(5, 20, 2, 3, 8, 11, 18);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
            FireZoneAppear("SpawnPoint_3", 2, 40f);
            FireZoneAppear("SpawnPoint_4", 2, 40f);
        }
        //미션 모드 1020번
        if (Common.gameMode == 1020) {
            // Three waves with a cap of 40 at strength 0.7.
            Mode_KillAllWave_Set(1, 3, 40, level1, 1f);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 4, 4, 15);
            EnemyZoneSpawn(2, 25, 1, 3, 19, 19, 19);
            EnemyZoneSpawn(3, 20, 21, 2, 4, 4, 21);
            SteelBallZoneAppear(3f, 35f, 20f);
        }
        //미션 모드 1021번
        if (Common.gameMode == 1021) {
            // Five zones and five fire zones: two at SpawnPoint_1 and three at SpawnPoint_3.
            Mode_StageBattle_Set(4, 4, level1);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 4, 4, 15);
            EnemyZoneSpawn(2, 10, 1, 3, 3, 8, 8);
            EnemyZoneSpawn(3, 20, 1, 1, 3, 8, 14);
            EnemyZoneSpawn(4, 20, 1, 1, 8, 17, 14);
            EnemyZoneSpawn(5, 20, 1, 1, 5, 14, 14);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            FireZoneAppear("SpawnPoint_3", 3, 40f);
        }
        //미션 모드 1022번
        if (Common.gameMode == 1022) {
            // A mez pair at SpawnPoint_3 and three fire zones at SpawnPoint_4.
            Mode_StageBattle_Set(4, 5, level1);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 15, 20, 20, 20, 2, 2);
            EnemyZoneSpawn(2, 15, 1, 1, 1, 15, 15);
            EnemyZoneSpawn(3, 25, 20, 20, 20, 2, 2);
            EnemyZoneSpawn(4, 20, 20, 20, 18, 2, 2);
            EnemyZoneSpawn(5, 15, 18, 18, 2, 2, 2);
            MezZoneAppear("SpawnPoint_3", 2, 200f, 10f, 10f, 10f);
            FireZoneAppear("SpawnPoint_4", 3, 40f);
        }
        //미션 모드 1023번
        if (Common.gameMode == 1023) {
            // Three waves on map 4. The steel ball has power 35 and armor 20.
            Mode_KillAllWave_Set(4, 3, 40, level1, 1f);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 12, 12, 12, 14);
            EnemyZoneSpawn(2, 25, 2, 6, 18, 18, 18);
            EnemyZoneSpawn(3, 20, 2, 9, 9, 15, 15);
            SteelBallZoneAppear(3f, 35f, 20f);
        }
        //미션 모드 1024번
        if (Common.gameMode == 1024) {
            // 240 seconds on map 7. No hazards are placed.
            Mode_StageBattleTimeAttack_Set(240f, 4, 7, level1);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 9, 9, 9);
            EnemyZoneSpawn(2, 10, 2, 2, 8, 8, 8);
            EnemyZoneSpawn(3, 20, 2, 6, 6, 18, 12);
            EnemyZoneSpawn(4, 20, 2, 8, 8, 17, 11);
            EnemyZoneSpawn(5, 20, 2, 5, 5, 5, 14);
        }
        //미션 모드 1025번
        if (Common.gameMode == 1025) {
            // Only an electric bar; zone 5 holds index 12.
            Mode_StageBattle_Set(4, 6, level1);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 11, 11, 17);
            EnemyZoneSpawn(2, 10, 2, 11, 8, 8, 8);
            EnemyZoneSpawn(3, 20, 2, 2, 8, 8, 14);
            EnemyZoneSpawn(4, 20, 2, 2, 11, 14, 14);
            EnemyZoneSpawn(5, 25, 4, 4, 12, 12, 12);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 1026번
        if (Common.gameMode == 1026) {
            // Map 4, 230 seconds and a cap of 90. The single zone is capped at 60.
            Mode_TimeAttack_Set(4, 230f, 90, level1);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 60, 21, 21, 21, 21, 20);
            SteelBallZoneAppear(3f, 35f, 30f);
        }
        //미션 모드 1027번
        if (Common.gameMode == 1027) {
            // Three fire zones of power 30 at SpawnPoint_1.
            Mode_StageBattleTimeAttack_Set(250f, 4, 2, level1);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 2, 19, 19);
            EnemyZoneSpawn(2, 15, 19, 19, 19, 19, 19);
            EnemyZoneSpawn(3, 25, 2, 19, 19, 14, 14);
            EnemyZoneSpawn(4, 20, 2, 3, 8, 8, 17);
            EnemyZoneSpawn(5, 20, 8, 8, 8, 19, 19);
            FireZoneAppear("SpawnPoint_1", 3, 30f);
        }
        //미션 모드 1028번
        if (Common.gameMode == 1028) {
            // Time attack under permanent darkness with boss index 16.
            Mode_TimeAttack_Set(4, 230f, 90, level1);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 60, 2, 19, 19, 11, 17);
            DarkAppear();
        }
        //미션 모드 1029번
        if (Common.gameMode == 1029) {
            // The bar's rotate speed is 30 and its armor 15. Dark trigger 2 has a time of 15.
            Mode_StageBattle_Set(4, 3, level1);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 6, 5, 19);
            EnemyZoneSpawn(2, 10, 3, 3, 3, 19, 19);
            EnemyZoneSpawn(3, 20, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(4, 20, 3, 3, 19, 19, 17);
            EnemyZoneSpawn(5, 20, 3, 3, 19, 19, 11);
            ElectronicBarZoneAppear("SpawnPoint_1", 30f, 10f, 15f);
            DarkZoneAppear("SpawnTrigger_2", 15f);
        }
        //미션 모드 1030번
        if (Common.gameMode == 1030) {
            // Ten waves, each with its own zone. Caps rise from 10 to 20 across the zones.
            Mode_KillAllWave_Set(5, 10, 30, level1, 1f);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 10, 2, 19, 19, 11, 17);
            EnemyZoneSpawn(2, 10, 3, 3, 3, 8, 8);
            EnemyZoneSpawn(3, 10, 3, 3, 17, 17, 17);
            EnemyZoneSpawn(4, 10, 2, 3, 11, 11, 19);
            EnemyZoneSpawn(5, 15, 1, 1, 1, 6, 6);
            EnemyZoneSpawn(6, 15, 8, 8, 8, 19, 19);
            EnemyZoneSpawn(7, 15, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(8, 20, 3, 3, 19, 19, 17);
            EnemyZoneSpawn(9, 20, 1, 1, 6, 8, 8);
            EnemyZoneSpawn(10, 20, 2, 9, 9, 19, 17);
        }
        //미션 모드 1031번
        if (Common.gameMode == 1031) {
            // This is the first level2 block (0.9), with map type 3 and map 1.
            Mode_StageBattle_Set(3, 1, level2);
            enemySpawnInfo.boss_Enemy = bossList[1];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 2, 6, 6);
            EnemyZoneSpawn(2, 15, 2, 2, 2, 6, 6);
            EnemyZoneSpawn(3, 20, 2, 2, 5, 6, 6);
            EnemyZoneSpawn(4, 20, 2, 2, 5, 6, 6);
        }
        //미션 모드 1032번
        if (Common.gameMode == 1032) {
            // The same layout as mode 1002's successor tier: two zones fed mostly from index 2 and
            // an electric bar at SpawnPoint_3.
            Mode_StageBattle_Set(3, 2, level2);
            enemySpawnInfo.boss_Enemy = bossList[2];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 6, 6, 8);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 5, 5);
            EnemyZoneSpawn(3, 25, 19, 19, 1, 1, 1);
            EnemyZoneSpawn(4, 25, 1, 20, 20, 6, 6);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        //미션 모드 1033번
        if (Common.gameMode == 1033) {
            // Two fire pairs with power 50.
            Mode_StageBattle_Set(3, 3, level2);
            enemySpawnInfo.boss_Enemy = bossList[3];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 21, 21);
            EnemyZoneSpawn(3, 25, 19, 20, 20, 8, 8);
            EnemyZoneSpawn(4, 20, 20, 20, 20, 8, 8);
            FireZoneAppear("SpawnPoint_1", 2, 50f);
            FireZoneAppear("SpawnPoint_3", 2, 50f);
        }
        //미션 모드 1034번
        if (Common.gameMode == 1034) {
            // Three waves, a cap of 50, darkness and an electric bar.
            Mode_KillAllWave_Set(1, 3, 50, level2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 6, 6, 6);
            EnemyZoneSpawn(2, 25, 1, 1, 8, 9, 9);
            EnemyZoneSpawn(3, 20, 1, 1, 19, 20, 20);
            DarkAppear();
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 1035번
        if (Common.gameMode == 1035) {
            // Stage battle with a time limit of 220, map 4 and strength 0.9.
            Mode_StageBattleTimeAttack_Set(220f, 3, 4, level2);
            enemySpawnInfo.boss_Enemy = bossList[5];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(2, 15, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(3, 25, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(4, 20, 4, 4, 8, 5, 5);
        }
        //미션 모드 1036번
        if (Common.gameMode == 1036) {
            // A dark trigger with a time of 30 and a steel ball with power 15.
            Mode_StageBattleTimeAttack_Set(210f, 3, 5, level2);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 2, 14, 14);
            EnemyZoneSpawn(2, 10, 1, 1, 6, 14, 14);
            EnemyZoneSpawn(3, 20, 2, 2, 20, 20, 8);
            EnemyZoneSpawn(4, 20, 6, 6, 2, 14, 14);
            DarkZoneAppear("SpawnTrigger_1", 30f);
            SteelBallZoneAppear(3, 15f, 50f);
        }
        //미션 모드 1037번
        if (Common.gameMode == 1037) {
            // Time attack on map 2 with a 210 limit.
            Mode_TimeAttack_Set(2, 210f, 60, level2);
            enemySpawnInfo.boss_Enemy = bossList[7];    //보스 설정
            EnemyZoneSpawn(1, 50, 2, 11, 20, 6, 6);
        }
        //미션 모드 1038번
        if (Common.gameMode == 1038) {
            // A mez pair with hp 150 at SpawnPoint_3.
            Mode_StageBattle_Set(3, 7, level2);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 20, 3, 3, 3, 19, 19);
            EnemyZoneSpawn(2, 10, 1, 1, 4, 4, 4);
            EnemyZoneSpawn(3, 20, 3, 21, 3, 21, 21);
            EnemyZoneSpawn(4, 15, 2, 2, 6, 9, 9);
            MezZoneAppear("SpawnPoint_3", 2, 150f, 10f, 10f, 10f);
        }
        //미션 모드 1039번
        if (Common.gameMode == 1039) {
            Mode_KillAllWave_Set(3, 3, 50, 0.7f, level2);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 15, 20, 20, 2, 2, 2);
            EnemyZoneSpawn(2, 25, 4, 4, 21, 21, 21);
            EnemyZoneSpawn(3, 20, 6, 6, 6, 4, 4);
        }
        //미션 모드 1040번
        if (Common.gameMode == 1040) {
            // Darkness, a fire pair and an electric bar on map 8.
            Mode_StageBattleTimeAttack_Set(220f, 3, 8, level2);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 20, 18, 18);
            EnemyZoneSpawn(2, 10, 18, 18, 18, 18, 18);
            EnemyZoneSpawn(3, 25, 2, 2, 2, 18, 18);
            EnemyZoneSpawn(4, 20, 4, 4, 9, 9, 9);
            DarkAppear();
            FireZoneAppear("SpawnPoint_1", 2, 50f);
            ElectronicBarZoneAppear("SpawnPoint_3", 18f, 10f, 10f);
        }
        //미션 모드 1041번
        if (Common.gameMode == 1041) {
            // Five zones on map 1. No hazards are placed.
            Mode_StageBattle_Set(4, 1, level2);
            enemySpawnInfo.boss_Enemy = bossList[11];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 12, 12);
            EnemyZoneSpawn(2, 10, 1, 1, 1, 1, 1);
            EnemyZoneSpawn(3, 25, 1, 1, 20, 12, 12);
            EnemyZoneSpawn(4, 25, 1, 1, 6, 6, 20);
            EnemyZoneSpawn(5, 20, 2, 2, 2, 7, 7);
        }
        //미션 모드 1042번
        if (Common.gameMode == 1042) {
            // Map 2 with boss index 12. No hazards are placed.
            Mode_StageBattle_Set(4, 2, level2);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 20, 14, 14);
            EnemyZoneSpawn(2, 10, 1, 1, 18, 18, 18);
            EnemyZoneSpawn(3, 25, 1, 6, 6, 15, 15);
            EnemyZoneSpawn(4, 25, 2, 6, 6, 9, 9);
            EnemyZoneSpawn(5, 20, 20, 6, 6, 9, 9);
        }
        //미션 모드 1043번
        if (Common.gameMode == 1043) {
            // Time attack with a cap of 60. The single zone is also capped at 60.
            Mode_TimeAttack_Set(4, 230f, 60, level2);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 60, 21, 12, 20, 6, 6);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 1044번
        if (Common.gameMode == 1044) {
            // 230 seconds on map 3 with five zones.
            Mode_StageBattleTimeAttack_Set(230f, 4, 3, level2);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 25, 18, 18, 12, 12, 12);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 20, 20);
            EnemyZoneSpawn(3, 20, 6, 6, 6, 4, 4);
            EnemyZoneSpawn(4, 15, 7, 7, 7, 21, 21);
            EnemyZoneSpawn(5, 25, 15, 15, 20, 6, 6);
        }
        //미션 모드 1045번
        if (Common.gameMode == 1045) {
            // Four waves with a cap of 50, each wave with its own zone.
            Mode_KillAllWave_Set(1, 4, 50, level2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[15];    //보스 설정
            EnemyZoneSpawn(1, 25, 18, 18, 18, 4, 4);
            EnemyZoneSpawn(2, 20, 12, 12, 3, 3, 3);
            EnemyZoneSpawn(3, 25, 17, 17, 17, 6, 6);
            EnemyZoneSpawn(4, 20, 12, 12, 20, 6, 6);
        }
        //미션 모드 1046번
        if (Common.gameMode == 1046) {
            // Boss index 16 and a steel ball with armor power 50.
            Mode_TimeAttack_Set(2, 230f, 60, level2);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 60, 2, 15, 15, 11, 17);
            SteelBallZoneAppear(3, 15f, 50f);
        }
        //미션 모드 1047번
        if (Common.gameMode == 1047) {
            // Zone 2 is all index 14.
            Mode_StageBattle_Set(4, 4, level2);
            enemySpawnInfo.boss_Enemy = bossList[7];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 2, 9, 9);
            EnemyZoneSpawn(2, 10, 14, 14, 14, 14, 14);
            EnemyZoneSpawn(3, 20, 14, 14, 18, 18, 18);
            EnemyZoneSpawn(4, 20, 6, 6, 6, 14, 14);
            EnemyZoneSpawn(5, 25, 20, 20, 20, 14, 14);
        }
        //미션 모드 1048번
        if (Common.gameMode == 1048) {
            // A mez pair with hp 200 at SpawnPoint_4.
            Mode_StageBattle_Set(4, 5, level2);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 15, 12, 12, 20, 20, 2);
            EnemyZoneSpawn(2, 10, 18, 18, 18, 14, 14);
            EnemyZoneSpawn(3, 25, 18, 18, 20, 20, 20);
            EnemyZoneSpawn(4, 20, 5, 5, 5, 21, 21);
            EnemyZoneSpawn(5, 20, 11, 11, 6, 6, 11);
            MezZoneAppear("SpawnPoint_4", 2, 200f, 10f, 10f, 10f);
        }
        //미션 모드 1049번
        if (Common.gameMode == 1049) {
            // Map 3, with a steel ball of power 30.
            Mode_TimeAttack_Set(3, 230f, 60, level2);
            enemySpawnInfo.boss_Enemy = bossList[9];    //보스 설정
            EnemyZoneSpawn(1, 60, 2, 19, 19, 12, 12);
            SteelBallZoneAppear(3f, 30f, 20f);
        }
        //미션 모드 1050번
        if (Common.gameMode == 1050) {
            // An electric bar and a dark trigger with a time of 30.
            Mode_StageBattleTimeAttack_Set(220f, 4, 6, level2);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 10, 10, 10, 2, 2);
            EnemyZoneSpawn(2, 10, 20, 20, 8, 8, 8);
            EnemyZoneSpawn(3, 20, 2, 2, 2, 10, 10);
            EnemyZoneSpawn(4, 25, 4, 4, 4, 4, 4);
            EnemyZoneSpawn(5, 20, 18, 18, 18, 14, 14);
            ElectronicBarZoneAppear("SpawnPoint_4", 18f, 10f, 10f);
            DarkZoneAppear("SpawnTrigger_5", 30f);  //여기 숫자는 밝기가 다시 돌아오는 시간 단위는 초
        }
        //미션 모드 1051번
        if (Common.gameMode == 1051) {
            Mode_KillAllWave_Set(4, 3, 40, 1.5f, 1f);
            enemySpawnInfo.boss_Enemy = bossList[11];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 2, 2, 2);
            EnemyZoneSpawn(2, 30, 17, 18, 18, 17, 17);
            EnemyZoneSpawn(3, 20, 17, 17, 17, 6, 6);
        }
        //미션 모드 1052번
        if (Common.gameMode == 1052) {
            // Time attack in darkness with a cap of 60.
            Mode_TimeAttack_Set(1, 230f, 60, level2);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 60, 15, 19, 19, 15, 17);
            DarkAppear();
        }
        //미션 모드 1053번
        if (Common.gameMode == 1053) {
            // Map 7 with a mez pair; zone caps reach 25.
            Mode_StageBattle_Set(4, 7, level2);
            enemySpawnInfo.boss_Enemy = bossList[13];    //보스 설정
            EnemyZoneSpawn(1, 25, 9, 9, 9, 12, 12);
            EnemyZoneSpawn(2, 10, 7, 7, 1, 1, 1);
            EnemyZoneSpawn(3, 20, 4, 4, 4, 11, 11);
            EnemyZoneSpawn(4, 25, 21, 21, 21, 2, 2);
            EnemyZoneSpawn(5, 25, 1, 1, 5, 4, 5);
            MezZoneAppear("SpawnPoint_4", 2, 200f, 10f, 10f, 10f);
        }
        //미션 모드 1054번
        if (Common.gameMode == 1054) {
            // A steel ball with power 15 and armor 50.
            Mode_StageBattle_Set(4, 3, level2);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 15, 21, 21, 18, 18, 18);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 2, 2);
            EnemyZoneSpawn(3, 20, 2, 2, 20, 20, 20);
            EnemyZoneSpawn(4, 25, 4, 4, 9, 9, 9);
            EnemyZoneSpawn(5, 20, 18, 18, 18, 21, 21);
            SteelBallZoneAppear(3f, 15f, 50f);
        }
        //미션 모드 1055번
        if (Common.gameMode == 1055) {
            // Two electric bars, each with the same 18, 10 and 10.
            Mode_StageBattle_Set(4, 4, level2);
            enemySpawnInfo.boss_Enemy = bossList[15];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 1, 1, 10, 10);
            EnemyZoneSpawn(2, 10, 3, 3, 3, 3, 3);
            EnemyZoneSpawn(3, 20, 12, 12, 12, 3, 3);
            EnemyZoneSpawn(4, 25, 1, 1, 1, 18, 18);
            EnemyZoneSpawn(5, 20, 1, 1, 5, 4, 5);
            ElectronicBarZoneAppear("SpawnPoint_4", 18f, 10f, 10f);
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 10f, 10f);
        }
        //미션 모드 1056번
        if (Common.gameMode == 1056) {
            // A timed stage battle on map 5 with no hazards.
            Mode_StageBattleTimeAttack_Set(230f, 4, 5, level2);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 20, 1, 1, 1, 7, 7);
            EnemyZoneSpawn(2, 15, 2, 2, 5, 5, 5);
            EnemyZoneSpawn(3, 20, 9, 9, 9, 4, 4);
            EnemyZoneSpawn(4, 15, 11, 11, 9, 9, 11);
            EnemyZoneSpawn(5, 20, 19, 19, 4, 4, 9);
        }
        //미션 모드 1057번
        if (Common.gameMode == 1057) {
            // Time attack on map 2 with a cap of 70. The bar is at SpawnPoint_4.
            Mode_TimeAttack_Set(2, 230f, 70, level2);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 60, 2, 6, 6, 12, 12);
            ElectronicBarZoneAppear("SpawnPoint_4", 18f, 10f, 10f);
        }
        //미션 모드 1058번
        if (Common.gameMode == 1058) {
            // Darkness and five fire zones of power 50.
            Mode_StageBattleTimeAttack_Set(230f, 4, 6, level2);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 25, 17, 17, 17, 17, 17);
            EnemyZoneSpawn(2, 10, 2, 2, 1, 5, 4);
            EnemyZoneSpawn(3, 20, 1, 1, 4, 4, 10);
            EnemyZoneSpawn(4, 15, 2, 6, 6, 12, 12);
            EnemyZoneSpawn(5, 25, 12, 12, 19, 2, 19);
            DarkAppear();
            FireZoneAppear("SpawnPoint_1", 2, 50f);
            FireZoneAppear("SpawnPoint_3", 3, 50f);
        }
        //미션 모드 1059번
        if (Common.gameMode == 1059) {
            // Map 7 with boss index 4. No hazards are placed.
            Mode_StageBattle_Set(4, 7, level2);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 15, 14, 14, 15, 15, 16);
            EnemyZoneSpawn(2, 10, 2, 2, 15, 15, 15);
            EnemyZoneSpawn(3, 20, 17, 17, 17, 15, 15);
            EnemyZoneSpawn(4, 20, 19, 19, 1, 1, 1);
            EnemyZoneSpawn(5, 30, 10, 10, 20, 2, 2);
        }
        //미션 모드 1060번
        if (Common.gameMode == 1060) {
            // Six waves on map 5 at strength 0.9, each wave with its own zone.
            Mode_KillAllWave_Set(5, 6, 50, level2, 1f);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 1, 15, 15, 9, 9);
            EnemyZoneSpawn(2, 10, 1, 6, 6, 7, 7);
            EnemyZoneSpawn(3, 20, 12, 12, 20, 20, 20);
            EnemyZoneSpawn(4, 15, 21, 21, 9, 7, 8);
            EnemyZoneSpawn(5, 20, 16, 16, 2, 17, 18);
            EnemyZoneSpawn(6, 20, 20, 9, 9, 12, 12);
            SteelBallZoneAppear(3f, 40f, 10f);
        }
        //미션 모드 1061번
        if (Common.gameMode == 1061) {
            // This is the first level3 block (1.2), with two fire groups of three and a dark
            // trigger.
            Mode_StageBattle_Set(4, 1, level3);
            enemySpawnInfo.boss_Enemy = bossList[2];    //보스 설정
            EnemyZoneSpawn(1, 25, 2, 2, 1, 1, 13);
            EnemyZoneSpawn(2, 10, 4, 4, 4, 6, 6);
            EnemyZoneSpawn(3, 15, 2, 2, 2, 13, 13);
            EnemyZoneSpawn(4, 20, 17, 17, 17, 13, 13);
            EnemyZoneSpawn(5, 20, 17, 17, 17, 13, 13);
            FireZoneAppear("SpawnPoint_1", 3, 40f);
            FireZoneAppear("SpawnPoint_3", 3, 40f);
            DarkZoneAppear("SpawnTrigger_2", 30f);
        }
        //미션 모드 1062번
        if (Common.gameMode == 1062) {
            Mode_StageBattle_Set(4, 2, level3);
            enemySpawnInfo.boss_Enemy = bossList[2];    //보스 설정
            EnemyZoneSpawn(1, 25, 2, 2, 18, 18, 18);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 4, 4);
            EnemyZoneSpawn(3, 20, 21, 21, 3, 9, 9);
            EnemyZoneSpawn(4, 20, 11, 11, 11, 20, 20);
            EnemyZoneSpawn(5, 30, 11, 11, 11, 20, 20);
            // The values 200, 5, 5 and 10 are hp, mezTime, power and spGet, so SetMezType receives
            // (200, 5, 5, 10).
            MezZoneAppear("SpawnPoint_1", 2, 200f, 5f, 5f, 10f);
            // The rotate speed of 45 is two and a half times the usual 18.
            ElectronicBarZoneAppear("SpawnPoint_3", 45f, 10f, 10f);
        }
        //미션 모드 1063번
        if (Common.gameMode == 1063) {
            // Time attack on map 1 with no hazards.
            Mode_TimeAttack_Set(1, 230f, 60, level3);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 60, 15, 15, 10, 6, 7);
        }
        //미션 모드 1064번
        if (Common.gameMode == 1064) {
            // Five zones with caps rising to 30. No hazards are placed.
            Mode_StageBattle_Set(4, 3, level3);
            enemySpawnInfo.boss_Enemy = bossList[2];    //보스 설정
            EnemyZoneSpawn(1, 20, 4, 4, 4, 10, 10);
            EnemyZoneSpawn(2, 15, 1, 1, 18, 18, 18);
            EnemyZoneSpawn(3, 20, 2, 10, 10, 18, 18);
            EnemyZoneSpawn(4, 25, 2, 2, 10, 20, 18);
            EnemyZoneSpawn(5, 30, 2, 2, 10, 20, 18);
        }
        //미션 모드 1065번
        if (Common.gameMode == 1065) {
            // 230 seconds with three fire zones and a steel ball.
            Mode_StageBattleTimeAttack_Set(230f, 4, 4, level3);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 15, 19, 19, 4, 6, 6);
            EnemyZoneSpawn(2, 10, 2, 19, 4, 6, 6);
            EnemyZoneSpawn(3, 25, 2, 2, 10, 7, 7);
            EnemyZoneSpawn(4, 20, 2, 2, 10, 7, 7);
            EnemyZoneSpawn(5, 30, 18, 18, 10, 7, 7);
            FireZoneAppear("SpawnPoint_3", 3, 50f);
            SteelBallZoneAppear(3f, 15f, 50f);
        }
        //미션 모드 1066번
        if (Common.gameMode == 1066) {
            // Three waves on map 2 at 1.2, in permanent darkness.
            Mode_KillAllWave_Set(2, 3, 50, level3, 1f);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 20, 4, 4, 4, 12, 12);
            EnemyZoneSpawn(2, 35, 21, 21, 7, 7, 7);
            EnemyZoneSpawn(3, 30, 16, 16, 18, 18, 18);
            DarkAppear();
        }
        //미션 모드 1067번
        if (Common.gameMode == 1067) {
            // Map 5 at 1.2. Zone 2 is all index 2.
            Mode_StageBattle_Set(4, 5, level3);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 15, 13, 13, 13, 19, 19);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 2, 2);
            EnemyZoneSpawn(3, 20, 7, 7, 7, 6, 19);
            EnemyZoneSpawn(4, 20, 17, 17, 17, 13, 13);
            EnemyZoneSpawn(5, 25, 16, 16, 10, 21, 21);
        }
        //미션 모드 1068번
        if (Common.gameMode == 1068) {
            // The single zone's cap is 65. The bar turns at 45, with power and armor both 20.
            Mode_TimeAttack_Set(4, 230f, 90, level3);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 65, 17, 17, 17, 7, 7);
            ElectronicBarZoneAppear("SpawnPoint_1", 45f, 20f, 20f);
        }
        //미션 모드 1069번
        if (Common.gameMode == 1069) {
            // A fire pair at SpawnPoint_4 on map 6.
            Mode_StageBattle_Set(4, 6, level3);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 20, 16, 7, 7, 20, 20);
            EnemyZoneSpawn(2, 10, 9, 9, 2, 2, 2);
            EnemyZoneSpawn(3, 20, 18, 18, 8, 19, 19);
            EnemyZoneSpawn(4, 20, 18, 18, 8, 19, 19);
            EnemyZoneSpawn(5, 30, 4, 4, 20, 7, 7);
            FireZoneAppear("SpawnPoint_4", 2, 50f);
        }
        //미션 모드 1070번
        if (Common.gameMode == 1070) {
            // Two mez groups at SpawnPoint_1 and SpawnPoint_4. Any Mez-tagged collider within the
            // 6-unit radius blocks a candidate, whichever group placed it.
            Mode_StageBattle_Set(4, 7, level3);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 7, 7, 7, 7, 7);
            EnemyZoneSpawn(2, 10, 2, 2, 2, 2, 2);
            EnemyZoneSpawn(3, 20, 18, 18, 18, 18, 18);
            EnemyZoneSpawn(4, 30, 20, 20, 20, 20, 20);
            EnemyZoneSpawn(5, 20, 12, 12, 12, 12, 12);
            MezZoneAppear("SpawnPoint_1", 2, 200f, 5f, 5f, 10f);
            MezZoneAppear("SpawnPoint_4", 2, 200f, 5f, 5f, 10f);
        }
        //미션 모드 1071번
        if (Common.gameMode == 1071) {
            // This is the first level4 block (1.4): 230 seconds on map 1.
            Mode_StageBattleTimeAttack_Set(230f, 4, 1, level4);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 15, 10, 10, 10, 4, 4);
            EnemyZoneSpawn(2, 10, 10, 10, 10, 4, 4);
            EnemyZoneSpawn(3, 20, 2, 2, 4, 18, 18);
            EnemyZoneSpawn(4, 30, 2, 2, 21, 21, 21);
            EnemyZoneSpawn(5, 30, 10, 10, 10, 10, 10);
            SteelBallZoneAppear(3, 25f, 30f);
            ElectronicBarZoneAppear("SpawnPoint_1", 30f, 10f, 10f);
        }
        //미션 모드 1072번
        if (Common.gameMode == 1072) {
            // Five waves are set, but only zones 1 to 3 are filled here.
            Mode_KillAllWave_Set(5, 3, 50, level4, 1f);
            enemySpawnInfo.boss_Enemy = bossList[14];    //보스 설정
            EnemyZoneSpawn(1, 25, 16, 16, 20, 20, 20);
            EnemyZoneSpawn(2, 20, 6, 6, 17, 17, 17);
            EnemyZoneSpawn(3, 30, 20, 20, 15, 15, 2);
        }
        //미션 모드 1073번
        if (Common.gameMode == 1073) {
            // Mez objects with hp 200 and mezTime, power and spGet all 15.
            Mode_StageBattle_Set(4, 1, level4);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 20, 18, 18, 18, 18, 18);
            EnemyZoneSpawn(2, 10, 3, 3, 3, 4, 4);
            EnemyZoneSpawn(3, 20, 9, 9, 4, 20, 20);
            EnemyZoneSpawn(4, 20, 7, 7, 12, 12, 19);
            EnemyZoneSpawn(5, 25, 13, 13, 2, 2, 10);
            MezZoneAppear("SpawnPoint_3", 2, 200f, 15f, 15f, 15f);
        }
        //미션 모드 1074번
        if (Common.gameMode == 1074) {
            // A dark trigger, a fire pair and a bar with power and armor 30.
            Mode_StageBattle_Set(4, 2, level4);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 20, 2, 2, 4, 4, 4);
            EnemyZoneSpawn(2, 10, 21, 21, 21, 6, 6);
            EnemyZoneSpawn(3, 15, 12, 12, 6, 6, 18);
            EnemyZoneSpawn(4, 20, 4, 4, 13, 13, 18);
            EnemyZoneSpawn(5, 20, 18, 18, 9, 9, 4);
            DarkZoneAppear("SpawnTrigger_1", 30f);
            FireZoneAppear("SpawnPoint_1", 2, 40f);
            ElectronicBarZoneAppear("SpawnPoint_4", 20f, 30f, 30f);
        }
        //미션 모드 1075번
        if (Common.gameMode == 1075) {
            // Time attack on map 1 with a cap of 90. The single zone's cap is 70.
            Mode_TimeAttack_Set(1, 230f, 90, level4);
            enemySpawnInfo.boss_Enemy = bossList[8];    //보스 설정
            EnemyZoneSpawn(1, 70, 10, 10, 12, 18, 18);
            SteelBallZoneAppear(3, 25f, 30f);
        }
        //미션 모드 1076번
        if (Common.gameMode == 1076) {
            // 230 seconds on map 3. No hazards are placed.
            Mode_StageBattleTimeAttack_Set(230f, 4, 3, level4);
            enemySpawnInfo.boss_Enemy = bossList[12];    //보스 설정
            EnemyZoneSpawn(1, 20, 10, 10, 10, 4, 4);
            EnemyZoneSpawn(2, 15, 14, 14, 15, 15, 15);
            EnemyZoneSpawn(3, 25, 21, 21, 17, 6, 6);
            EnemyZoneSpawn(4, 30, 9, 9, 13, 13, 2);
            EnemyZoneSpawn(5, 30, 17, 17, 20, 7, 7);
        }
        //미션 모드 1077번
        if (Common.gameMode == 1077) {
            // The steel ball's power is 45 and its armor 50.
            Mode_StageBattle_Set(4, 4, level4);
            enemySpawnInfo.boss_Enemy = bossList[4];    //보스 설정
            EnemyZoneSpawn(1, 15, 13, 13, 13, 13, 13);
            EnemyZoneSpawn(2, 20, 2, 2, 2, 12, 12);
            EnemyZoneSpawn(3, 25, 4, 4, 4, 13, 13);
            EnemyZoneSpawn(4, 25, 16, 16, 16, 17, 17);
            EnemyZoneSpawn(5, 30, 16, 16, 16, 17, 17);
            SteelBallZoneAppear(3f, 45f, 50f);
        }
        //미션 모드 1078번
        if (Common.gameMode == 1078) {
            // Darkness plus an electric bar with power and armor 20.
            Mode_StageBattle_Set(4, 5, level4);
            enemySpawnInfo.boss_Enemy = bossList[6];    //보스 설정
            EnemyZoneSpawn(1, 20, 20, 20, 20, 19, 19);
            EnemyZoneSpawn(2, 15, 5, 5, 5, 17, 17);
            EnemyZoneSpawn(3, 25, 4, 4, 4, 13, 13);
            EnemyZoneSpawn(4, 30, 16, 16, 16, 17, 17);
            EnemyZoneSpawn(5, 30, 16, 16, 16, 17, 17);
            DarkAppear();
            ElectronicBarZoneAppear("SpawnPoint_1", 18f, 20f, 20f);
        }
        //미션 모드 1079번
        if (Common.gameMode == 1079) {
            // A cap of 100, the largest here. The single zone's cap is 70.
            Mode_TimeAttack_Set(2, 230f, 100, level4);
            enemySpawnInfo.boss_Enemy = bossList[16];    //보스 설정
            EnemyZoneSpawn(1, 70, 20, 4, 7, 10, 18);
            FireZoneAppear("SpawnPoint_1", 2, 50f);
        }
        //미션 모드 1080번
        if (Common.gameMode == 1080) {
            // Seven waves on map 5, starting at 1.4 with an increase of 1.1, and seven zones.
            Mode_KillAllWave_Set(5, 7, 40, level4, 1.1f);
            enemySpawnInfo.boss_Enemy = bossList[10];    //보스 설정
            EnemyZoneSpawn(1, 15, 2, 2, 2, 2, 2);
            EnemyZoneSpawn(2, 15, 21, 21, 21, 21, 21);
            EnemyZoneSpawn(3, 20, 7, 7, 7, 7, 7);
            EnemyZoneSpawn(4, 20, 10, 10, 10, 10, 10);
            EnemyZoneSpawn(5, 20, 18, 18, 18, 18, 18);
            EnemyZoneSpawn(6, 30, 2, 4, 7, 20, 10);
            EnemyZoneSpawn(7, 35, 4, 20, 16, 13, 7);
            SteelBallZoneAppear(3f, 50f, 50f);
        }

        //--------------------------------------------------------------------------------

        if ((GameObject.Find("KillAllWave_Mode") != null) || (GameObject.Find("TimeAttack_Mode") != null)) {
            // Runs after the chosen block for every id. GameObject.Find returns only active
            // objects, so this branch depends on whether an object with either name is active at
            // this point, which the SetActive calls above can change. All ten round sizes then
            // take Common.spawnStageSize, cast to float.
            enemySpawnInfo.stageSpawnRoundSize1 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize2 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize3 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize4 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize5 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize6 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize7 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize8 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize9 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize10 = (float)Common.spawnStageSize;
        } else {
            enemySpawnInfo.stageSpawnRoundSize1 = (float)Common.spawnStageSize;
            // The only difference from the branch above: round size 2 is fixed at 2, while the
            // other nine still follow Common.spawnStageSize.
            enemySpawnInfo.stageSpawnRoundSize2 = 2;
            enemySpawnInfo.stageSpawnRoundSize3 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize4 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize5 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize6 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize7 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize8 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize9 = (float)Common.spawnStageSize;
            enemySpawnInfo.stageSpawnRoundSize10 = (float)Common.spawnStageSize;
        }
    }
    /// <summary>
    /// Spawns one pooled electric bar at the named object's position and then sets its fields. The
    /// component values are written after spawning, so a reused pool instance gets this call's
    /// values.
    /// </summary>
    private void ElectronicBarZoneAppear(string spawnPointNumber, float rotateSpeed, float power, float armorPower) {
        // GameObject.Find returns null when no active object has that name, and reading .transform
        // then throws a NullReferenceException.
        Transform spawnPoint_1 = GameObject.Find(spawnPointNumber).transform;
        // The prefab is chosen by its name string in the pool. The rotation is identity, so any
        // turning comes from gimmickRotateSpeed.
        Transform electronicBar_Clone = PoolBoss.SpawnInPool("StageGimmick_ElectronicBar_02_Prefab", spawnPoint_1.position, Quaternion.identity);
        // This assumes the pooled prefab carries StageGimmick_ElectronicBar. If it does not,
        // GetComponent returns null and the next assignment throws.
        StageGimmick_ElectronicBar electronicBarValue = electronicBar_Clone.GetComponent<StageGimmick_ElectronicBar>();
        electronicBarValue.gimmickRotateSpeed = rotateSpeed;
        electronicBarValue.power = power;
        electronicBarValue.armorPower = armorPower;
    }
    /// <summary>
    /// The same pattern as the electric bar, but with no lookup: the ball's position is fixed at
    /// the origin.
    /// </summary>
    private void SteelBallZoneAppear(float attackDelay, float power, float armorPower) {
        Vector3 spawnPoint_1 = new Vector3(0, 0, 0);
        Transform steelBall = PoolBoss.SpawnInPool("StageGimmick_SteelBall_01_Prefab", spawnPoint_1, Quaternion.identity);
        StageGimmick_SteelBall steelBallValue = steelBall.GetComponent<StageGimmick_SteelBall>();
        // The caller's attackDelay goes into steelBallAttacCheckDelay, so SteelBallZoneAppear(3f,
        // 15f, 10f) gives a delay of 3, power 15 and armor 10.
        steelBallValue.steelBallAttacCheckDelay = attackDelay;
        steelBallValue.power = power;
        steelBallValue.armorPower = armorPower;
    }
    /// <summary>
    /// Spawns nothing. It marks an existing trigger object as a dark area and stores its change
    /// time. A missing object or missing component throws NullReferenceException.
    /// </summary>
    private void DarkZoneAppear(string spawnPointNumber, float darkTime) {
        Mode_StageBattle_SpawnTrigger darkArea = GameObject.Find(spawnPointNumber).GetComponent<Mode_StageBattle_SpawnTrigger>();
        darkArea.darkArea = true;
        darkArea.darkChangeTime = darkTime;
    }

    /// <summary>
    /// Makes the whole stage dark without a trigger, unlike DarkZoneAppear.
    /// </summary>
    private void DarkAppear() {
        // GetComponent also works while the object is inactive, so the flag can be set before
        // activation.
        Mode_StageLightSet mode_StageLight = mode_StageLightSet.GetComponent<Mode_StageLightSet>();
        // The flag is written before SetActive, so it is already set when the component's
        // enable-time callbacks run on activation.
        mode_StageLight.isAllwaysLightOff = true;
        mode_StageLightSet.SetActive(true);
    }

    /// <summary>
    /// Note the argument order: callers pass hp, mezTime, power and spGet, while SetMezType
    /// receives hp, power, mezTime and spGet.
    /// </summary>
    private void MezZoneAppear(string spawnPointNumber, int spawnNumber, float hp, float mezTime, float power, float spGet) {
        // With a count of exactly 1, the object is placed at the spawn point itself with no
        // overlap check.
        if (spawnNumber == 1) {
            Transform spawnPoint_1 = GameObject.Find(spawnPointNumber).transform;
            Transform mezZone_1 = PoolBoss.SpawnInPool("StageGimmick_MezObject_01_Prefab", spawnPoint_1.position, Quaternion.Euler(0, 0, 0));
            StageGimmick_MezObject mezZoneObject = mezZone_1.GetComponent<StageGimmick_MezObject>();
            mezZoneObject.SetMezType(hp, power, mezTime, spGet);
        }
        // For counts above 1, positions are random around the spawn point. A count of 0 or less
        // spawns nothing.
        if (spawnNumber > 1) {

            // There is no increment in the header: i rises only after a successful placement, so
            // the loop repeats until spawnNumber objects are placed.
            for (int i = 0; i < spawnNumber;) {
                Transform spawnPoint_1 = GameObject.Find(spawnPointNumber).transform;
                // Example: a spawn point at x 10, z 20 gives x in [4, 16] and z in [14, 26]; y is
                // set to 0 whatever the spawn point's height.
                Vector3 point1 = new Vector3(spawnPoint_1.position.x + Random.Range(-6f, 6f), 0f, spawnPoint_1.position.z + Random.Range(-6f, 6f));
                // The candidate is rejected if any collider touching a sphere of radius 6 around
                // it is tagged Mez.
                Collider[] colliders = Physics.OverlapSphere(point1, 6f);
                bool nextMez = false;
                // There is no break, so the scan checks every collider; this gives the same result
                // as stopping at the first match.
                foreach (Collider collider in colliders) {
                    if (collider.CompareTag("Mez")) {
                        nextMez = true;
                    }
                }
                if (nextMez == false) {
                    // The rotation is Euler(0, 0, 0), which is the identity rotation.
                    Transform mezZone_1 = PoolBoss.SpawnInPool("StageGimmick_MezObject_01_Prefab", point1, Quaternion.Euler(0, 0, 0));
                    StageGimmick_MezObject mezZoneObject = mezZone_1.GetComponent<StageGimmick_MezObject>();
                    mezZoneObject.SetMezType(hp, power, mezTime, spGet);
                    i++;
                }
            }
        }
    }

    /// <summary>
    /// Places spawnNumber fire zones using the same retry loop as MezZoneAppear. There is no
    /// single-object case, so even a count of 1 is placed randomly.
    /// </summary>
    private void FireZoneAppear(string spawnPointNumber, int spawnNumber, float power) {

        // i advances only on a placement, so a spot must be found for each fire zone before the
        // loop ends.
        for (int i = 0; i < spawnNumber;) {
            Transform spawnPoint_1 = GameObject.Find(spawnPointNumber).transform;
            // The offsets run from −6 to 6 on x and z, and y is set to 0, as for mez objects.
            Vector3 point1 = new Vector3(spawnPoint_1.position.x + Random.Range(-6f, 6f), 0f, spawnPoint_1.position.z + Random.Range(-6f, 6f));
            // The rejection radius is 3.5, smaller than the mez radius of 6, so fire zones can sit
            // closer together.
            Collider[] colliders = Physics.OverlapSphere(point1, 3.5f);
            bool nextMine = false;
            foreach (Collider collider in colliders) {
                if (collider.CompareTag("FireZone")) {
                    nextMine = true;
                }
            }
            if (nextMine == false) {
                Transform mine_1 = PoolBoss.SpawnInPool("StageGimmick_FireZone_01_Prefab", point1, Quaternion.Euler(0, 0, 0));
                StageGimmick_FireZone fireZoneObject = mine_1.GetComponent<StageGimmick_FireZone>();
                // power is the only value passed. The count argument controls only how many zones
                // are placed.
                fireZoneObject.SetFireZone(power);
                i++;
            }
        }
    }

    /// <summary>
    /// Sets up a plain stage battle. It activates the mode object and the spawner, marks the
    /// spawner as stage type, selects the background, and sets the zone count, strength and clear
    /// text.
    /// </summary>
    private void Mode_StageBattle_Set(int battleMapType, int mapID, float enemyStrength) {
        mode_StageBattle.SetActive(true);
        enemySpawnInfo.gameObject.SetActive(true);
        enemySpawnInfo.stageBattleType = true;
        Bg.StageBgSelect(battleMapType, mapID);
        // The zone count is the map type plus one. For example, type 3 gives 4, and every
        // stage-battle block here fills exactly that many zones.
        stageBattleInfo.stageZoneMax = battleMapType + 1;
        stageBattleInfo.enemyStrenth = enemyStrength;
        // Localization.Get looks up the clear-goal text by its key. ClearGoal01 is used only by
        // this setter.
        stageBattleInfo.clearSubject = Localization.Get("ClearGoal01");   //클리어 부분
    }

    /// <summary>
    /// The same as Mode_StageBattle_Set, plus timeAttackMode and timeAttackMaxTime, with the time
    /// given first. It uses the ClearGoal02 text shared with Mode_TimeAttack_Set.
    /// </summary>
    private void Mode_StageBattleTimeAttack_Set(float timeSet, int battleMapType, int mapID, float enemyStrength) {
        mode_StageBattle.SetActive(true);
        // The time fields are written before the spawner is activated. The zone fields are then
        // written in the same order as in the plain setter.
        stageBattleInfo.timeAttackMode = true;
        stageBattleInfo.timeAttackMaxTime = timeSet;
        enemySpawnInfo.gameObject.SetActive(true);
        enemySpawnInfo.stageBattleType = true;
        Bg.StageBgSelect(battleMapType, mapID);
        stageBattleInfo.stageZoneMax = battleMapType + 1;
        stageBattleInfo.enemyStrenth = enemyStrength;
        stageBattleInfo.clearSubject = Localization.Get("ClearGoal02");
    }
    /// <summary>
    /// Sets up time attack on map type 1. It writes the time limit, the spawner's overall cap and
    /// the strength, and turns on itemBoxSpawn.
    /// </summary>
    private void Mode_TimeAttack_Set(int mapID, float maxTime, int maxEnemyAmount, float enemyStrength) {
        Bg.StageBgSelect(1, mapID);
        mode_TimeAttack.SetActive(true);
        enemySpawnInfo.gameObject.SetActive(true);
        // itemBoxSpawn is set to true here and in the wave setter; the stage-battle setters leave
        // it unchanged.
        enemySpawnInfo.itemBoxSpawn = true;
        timeAttackInfo.timeAttackMaxSetting = maxTime;
        // This is EnemySpawn's overall maxEnemyAmount, which is separate from the per-zone caps
        // that EnemyZoneSpawn sets.
        enemySpawnInfo.maxEnemyAmount = maxEnemyAmount;
        timeAttackInfo.time_enemyStrenth = enemyStrength;
        timeAttackInfo.clearSubject = Localization.Get("ClearGoal02");
    }

    /// <summary>
    /// Sets up wave clearing on map type 1 with the wave count, overall cap, starting strength and
    /// per-wave increase.
    /// </summary>
    private void Mode_KillAllWave_Set(int mapID, int maxWave, int maxEnemyAmount, float enemyStrength, float enemyStrengthIncrease) {
        Bg.StageBgSelect(1, mapID);
        mode_KillAllWave.SetActive(true);
        enemySpawnInfo.gameObject.SetActive(true);
        enemySpawnInfo.itemBoxSpawn = true;
        killAllWaveInfo.kill_MaxWave = maxWave;
        enemySpawnInfo.maxEnemyAmount = maxEnemyAmount;
        killAllWaveInfo.kill_enemyStrenth = enemyStrength;
        // The increase is stored as given; how each wave applies it is up to Mode_KillAllWave.
        killAllWaveInfo.kill_WaveEnemyStrengthIncrease = enemyStrengthIncrease;
        killAllWaveInfo.clearSubject = Localization.Get("ClearGoal03");
    }

    /// <summary>
    /// Replaces one zone's enemy list with a new five-slot array taken from enemyList at the
    /// indices m1 to m5, and sets that zone's cap. Zone numbers outside 1 to 10 change nothing.
    /// </summary>
    private void EnemyZoneSpawn(int zoneNumber, int spawnNumber, int m1, int m2, int m3, int m4, int m5) {
        if (zoneNumber == 1) {
            // A new array replaces whatever that zone had before, including any array assigned in
            // the inspector. Zones that a block does not call keep their old arrays.
            enemySpawnInfo.spawn_1_Enemys = new GameObject[5];
            // Each index reads enemyList directly, so an index outside its bounds throws
            // IndexOutOfRangeException before that zone's cap is set.
            enemySpawnInfo.spawn_1_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_1_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_1_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_1_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_1_Enemys.SetValue(enemyList[m5], 4);
            // The cap is set only after all five slots are filled. spawnNumber is stored as given,
            // with no check on its range.
            enemySpawnInfo.maxEnemyAmount1 = spawnNumber;
        }
        if (zoneNumber == 2) {
            enemySpawnInfo.spawn_2_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_2_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_2_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_2_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_2_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_2_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount2 = spawnNumber;
        }
        if (zoneNumber == 3) {
            enemySpawnInfo.spawn_3_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_3_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_3_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_3_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_3_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_3_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount3 = spawnNumber;
        }
        if (zoneNumber == 4) {
            enemySpawnInfo.spawn_4_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_4_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_4_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_4_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_4_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_4_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount4 = spawnNumber;
        }
        if (zoneNumber == 5) {
            enemySpawnInfo.spawn_5_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_5_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_5_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_5_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_5_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_5_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount5 = spawnNumber;
        }
        if (zoneNumber == 6) {
            enemySpawnInfo.spawn_6_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_6_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_6_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_6_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_6_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_6_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount6 = spawnNumber;
        }
        if (zoneNumber == 7) {
            enemySpawnInfo.spawn_7_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_7_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_7_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_7_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_7_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_7_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount7 = spawnNumber;
        }
        if (zoneNumber == 8) {
            enemySpawnInfo.spawn_8_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_8_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_8_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_8_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_8_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_8_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount8 = spawnNumber;
        }
        if (zoneNumber == 9) {
            enemySpawnInfo.spawn_9_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_9_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_9_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_9_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_9_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_9_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount9 = spawnNumber;
        }
        // Zone 10 is the highest zone supported. Among the blocks here, only the ten-wave modes
        // and mode 1234568 reach it.
        if (zoneNumber == 10) {
            enemySpawnInfo.spawn_10_Enemys = new GameObject[5];
            enemySpawnInfo.spawn_10_Enemys.SetValue(enemyList[m1], 0);
            enemySpawnInfo.spawn_10_Enemys.SetValue(enemyList[m2], 1);
            enemySpawnInfo.spawn_10_Enemys.SetValue(enemyList[m3], 2);
            enemySpawnInfo.spawn_10_Enemys.SetValue(enemyList[m4], 3);
            enemySpawnInfo.spawn_10_Enemys.SetValue(enemyList[m5], 4);
            enemySpawnInfo.maxEnemyAmount10 = spawnNumber;
        }
    }

    /// <summary>
    /// Locks skills by name through their own SkillLock methods and adds to skillLockNumber. The
    /// names are compared exactly and case-sensitively, and an unknown name does nothing.
    /// </summary>
    private void SkillLock(string skillName) {
        if (skillName == "Heal") {
            skillHeal.SkillLock();
            skillLockNumber++;
        }
        if (skillName == "Magnet") {
            skillMagnet.SkillLock();
            skillLockNumber++;
        }
        // This is the only name used in Awake. Calling it twice adds 2 to the counter.
        if (skillName == "OverDrive") {
            skillOverDrive.SkillLock();
            skillLockNumber++;
        }
        if (skillName == "GiantSpanner") {
            skillGiantSpanner.SkillLock();
            skillLockNumber++;
        }
        if (skillName == "Mine") {
            skillMine.SkillLock();
            skillLockNumber++;
        }
        if (skillName == "Shield") {
            skillShield.SkillLock();
            skillLockNumber++;
        }
        if (skillName == "CallRemoteBot") {
            skillCallRemoteBot.SkillLock();
            skillLockNumber++;
        }
        // A group name: it locks GiantSpanner and Mine together and adds 2.
        if (skillName == "Character1") {
            skillGiantSpanner.SkillLock();
            skillMine.SkillLock();
            skillLockNumber += 2;
        }
        // The second group locks Shield and CallRemoteBot and adds 2.
        if (skillName == "Character2") {
            skillShield.SkillLock();
            skillCallRemoteBot.SkillLock();
            skillLockNumber += 2;
        }
        // Calls SkillLock on all seven skill components.
        if (skillName == "All") {
            skillHeal.SkillLock();
            skillMagnet.SkillLock();
            skillOverDrive.SkillLock();
            skillShield.SkillLock();
            skillCallRemoteBot.SkillLock();
            skillGiantSpanner.SkillLock();
            skillMine.SkillLock();
            skillLockNumber += 5;
        }
    }
}
