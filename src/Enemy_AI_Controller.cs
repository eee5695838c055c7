/*
 * Drives one pooled enemy unit from spawn to despawn. Each time the object is activated, OnEnable
 * loads this unit's stats for its enemyID from Common_EnemyDB, scaled by the current enemy
 * strength, and picks prefab and sound names for its attackType, then chooses a target and clears
 * leftover state. FixedUpdate then runs one step at a time: skill timers, the pull toward a
 * magnet, forced motion from charges, lunges and knockback, facing, and finally DistanceCheck.
 * DistanceCheck picks between Run, Idle, RunAway and a timed random Attack. Attack only arms signs
 * and animator triggers; EnemyBasicAttackShot, RushAttackStart, RoundExplosionShot and AttackBack
 * carry out and end the attack. Hit, OnTriggerEnter, Die and DieBlast share hp, ES and the flags
 * movePossible, attackOnCheck and isStuck, and DestroyEnemy hands the object back to the PoolBoss
 * pool once per life.
 */
using UnityEngine;
using System.Collections;
using XInputDotNetPure;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Fields fall into three groups: inspector flags that switch behaviours on (isBossType, isBlast,
/// isEnemyMagnet and the rest), stats that OnEnable copies in on every activation, and runtime
/// state that several methods read and reset together.
/// </summary>
public class Enemy_AI_Controller : MonoBehaviour {
    //Enemy Setting
    public int enemyID;
    /// <summary>
    /// Current behaviour state. Die and DieBlast set it to Die, which blocks Hit, OnTriggerEnter
    /// and FollowAttack. OnDisable returns it to Idle for the next pooled use.
    /// </summary>
    public EnemyState ES;
    public Animator anim;
    //ID 1 = Attacker 01
    //ID 22 = Firer 02
    //ID 222 = Firer 03
    //ID 333 = Arc Shot 03
    //ID 444 = Laser 03
    //ID 55 = Grenade Shot 02
    //ID 6 = Electron 01
    //ID 66 = Electron 02
    //ID 666 = Electron 03
    //ID 7 = Cutter 01
    //ID 8 = Stamper 01
    //ID 9 = Blaster 01
    //Boss ID 1001 = Boss_Attacker 01
    //Boss ID 2001 = Boss_Firer 01
    //Boss ID 3001 = Boss_Arc Shot 01
    //Boss ID 4001 = Boss_Laser 01
    //Boss ID 5001 = Boss_Grenader 01
    //Boss ID 6001 = Boss_Electron 01
    //Boss ID 7001 = Boss_Cutter 01
    //Boss ID 8001 = Boss_Stamper 01
    //attackType : 0 = 근접, 1 = 원거리 돌진, 2 = 원거리 포물선, 3 = 레이저, 4 = 수류탄, 5 = 방어도 약화 원거리, 6 = 돌격, 7 = 근거리 광역 방어도 관통
    //Enemy Stat
    private string characterName;
    /// <summary>
    /// Public, so other components can read it. Hit subtracts whole-number damage from it, and a
    /// value at or below zero ends the unit through Die.
    /// </summary>
    public float hp;
    /// <summary>
    /// PoolBoss prefab name that OnEnable picks from attackType and EnemyBasicAttackShot spawns.
    /// </summary>
    private string attackBulletName;
    /// <summary>
    /// Read only for HP bar updates and to size the bots a boss summons.
    /// </summary>
    private float maxHp;
    private float power;
    private float armorPower;
    private float speed;
    private int attackType;
    /// <summary>
    /// OnEnable overwrites this from Common.enemyStrengthIncrease on every activation, so the
    /// default of 1 never reaches the stats. hp, maxHp, power and armorPower are all multiplied by
    /// it.
    /// </summary>
    public float enemyStrengh = 1;
    /// <summary>
    /// A percent used in several rolls: the attack roll each tick, a boss's warp chance while
    /// fleeing, one fifth of it for a warp on being hit, and one and a half times it (capped at 30)
    /// for a round explosion.
    /// </summary>
    private float attackRandomPercent;
    /// <summary>
    /// Count or pattern of projectiles per shot. EnemyBasicAttackShot reads 1, 2 or 3 for straight
    /// shots and uses it as a loop count for grenades and arc shots.
    /// </summary>
    private int attackDirectionAmount;
    private float attackLife;
    private float attackSpeed;
    /// <summary>
    /// When the target is farther than this, DistanceCheck makes the unit run toward it.
    /// </summary>
    private float attackRange;
    /// <summary>
    /// Inside this distance AttackCheck backs the unit away instead of holding still. It also sets
    /// the trigger distance for a round explosion.
    /// </summary>
    private float minRange;
    /// <summary>
    /// Multiplier for the instant push that Hit applies along hitTransform.
    /// </summary>
    private float hitBack;
    private string shotSound;
    private string hitSound;
    private string hitEffect;
    /// <summary>
    /// Passed on with player and bot hits, and each side picks its own stagger reaction from it.
    /// </summary>
    private int hitStuckType;
    /// <summary>
    /// Base length of the decaying slide that HitThrowMove runs after a type-1 stagger or on death.
    /// </summary>
    private float hitThrowDistance;
    /// <summary>
    /// Units per second that ComboAttackMove moves the unit forward while attackMoveCheck is on
    /// during an attack.
    /// </summary>
    private float attackMoveDistance;

    /// <summary>
    /// AttackSign is used without a null check. RangeAttackSign and RoundAttackSign are checked for
    /// null everywhere, so they may be left unassigned.
    /// </summary>
    public GameObject AttackSign;
    public GameObject RangeAttackSign;
    public GameObject RoundAttackSign;

    /// <summary>
    /// Switches the unit to boss prefabs, larger radii and counts, the boss HP bar and boss
    /// scoring.
    /// </summary>
    public bool isBossType;
    public bool isHitWarp;
    /// <summary>
    /// Enables WarpTimeCheck, which may teleport the unit while it is in RunAway.
    /// </summary>
    public bool isRunAwayWarp;
    /// <summary>
    /// Contact-exploding unit. Touching the player or a bot deals damage and removes the unit
    /// through DieBlast, and its AttackSign stays lit the whole time.
    /// </summary>
    public bool isBlast;
    /// <summary>
    /// Lets Attack choose a close-range area blast in place of the normal attack.
    /// </summary>
    public bool isRoundExplosionType;
    /// <summary>
    /// Makes RoundExplosionShot drop EMP shots at the target. A boss that is also a round-explosion
    /// type blasts as well.
    /// </summary>
    public bool isEMPShotType;
    public bool isEnemyMine;
    public bool isEnemyMagnet;
    public bool isCallEnemyBot;
    /// <summary>
    /// Damage still lands, but Hit skips HitStuck.
    /// </summary>
    public bool isSuperArmor;
    /// <summary>
    /// Opts out of DragStart and of the magnet pull in DragMe.
    /// </summary>
    public bool isNoDrag;
    /// <summary>
    /// Keeps the unit turning toward its target every step until it dies. Arc shooters (attackType
    /// 2) do this even without the flag.
    /// </summary>
    public bool isFollowAttack;

    public GameObject hitBlinkObject;

    //Ai Setting
    public Renderer bodyMat;
    public int appearEffectInit;
    /// <summary>
    /// Found by tag on each activation. Its state flags (isSkillUse, isArmorBreak,
    /// armorBreakUnbeatable, evadeTiming) gate movement and damage here.
    /// </summary>
    private Player_Controller player;
    /// <summary>
    /// The last RemoteBot controller found. Its hp decides whether the bot is still a valid target.
    /// </summary>
    private RemoteBot_AI_Controller remoteBot;
    /// <summary>
    /// What the unit chases, faces and aims at: the player or the remote bot. ChangeTarget, Hit,
    /// AttackBack and SkillCancel switch it.
    /// </summary>
    private Transform target;
    /// <summary>
    /// Centre point for placing magnets, mines and bots. A spawn point named SpawnPoint_2 turns
    /// magnets and mines off.
    /// </summary>
    public Transform spawnPointPosition;
    public ObjectShake objectShake;
    /// <summary>
    /// Spawner whose stageSpawnRoundSize and spawnPosition bound where Skill_Warp can land. Start
    /// sets it once per instance.
    /// </summary>
    private EnemySpawn es;

    //Color Setting
    private Color SetBasicColor;
    /// <summary>
    /// Base colours written to the _Color and _HColor material properties after a hit blink and on
    /// despawn.
    /// </summary>
    private Color SetBasicHColor;

    //Event Setting
    private EnemySpawn enemySpawnManager;

    //Skill Setting
    private float magnetUseTime;
    /// <summary>
    /// With 0, warps are centred on the spawner's spawnPosition; with 1, on the world origin. Start
    /// picks 1 when a KillAllWave_Mode or TimeAttack_Mode object exists.
    /// </summary>
    private int warpType;
    //Att Setting
    public bool movePossible = true;
    /// <summary>
    /// Set for a round explosion on follow-attack units, so FollowAttack stops turning them
    /// mid-blast. Each reset method clears it.
    /// </summary>
    private bool noFollowAttack = false;
    /// <summary>
    /// Seconds left before the next warp roll while the unit is running away.
    /// </summary>
    private float warpTime;

    //HitThrow
    private bool hitThrowCheck;
    /// <summary>
    /// Current per-step slide distance. HitThrowMove shrinks it by a tenth on every step.
    /// </summary>
    private float hitThrowAwayDistance;
    //attack Move
    public bool attackMoveCheck = false;
    //Att cooltime
    private float TimeCheck;
    /// <summary>
    /// OnEnable copies attackRange into this field. DistanceCheck uses it as the attack threshold,
    /// so writing it from outside changes when the unit attacks but not when it runs.
    /// </summary>
    public float attackRangeVar;

    //Drag Setting
    public bool isDrag;
    /// <summary>
    /// Pull speed toward a Magnet object. DragStart resets it to 30, and DragMe cuts it by a tenth
    /// each step.
    /// </summary>
    private float dragSpeed = 30f;

    //RushAttack Setting
    private bool isRushAttcking = false;
    /// <summary>
    /// Current charge speed, copied from attackSpeed when a rush starts.
    /// </summary>
    private float rushAttackSpeed;
    /// <summary>
    /// True from RushAttackStart until RushAttackEnd. While it is set, RushAttack moves the unit
    /// and FollowAttack stops turning it.
    /// </summary>
    private bool isRushAttckStart = false;
    /// <summary>
    /// Scratch array filled by the overlap checks. If it is non-null, OnDisable knows an overlap
    /// check has run in this instance.
    /// </summary>
    private Collider[] colls;

    /// <summary>
    /// Slowdown phase of a rush: contact damage is off and RushAttack decays the speed on every
    /// step.
    /// </summary>
    private bool rushAttackSlow = false;
    //Attack Setting
    public bool attackOnCheck = false;
    /// <summary>
    /// Ground marker spawned under a regular unit for a round explosion. It is parented to the unit
    /// so Die can despawn it.
    /// </summary>
    public Transform roundcAttackSign;

    /// <summary>
    /// Seconds left on the mine skill timer. enemyBotUseTime below does the same for the bot timer.
    /// </summary>
    private float enemyMineUseTime;
    private float enemyBotUseTime;
    /// <summary>
    /// enemyBotNumber counts the bots this unit has summoned. CallEnemyBot stops at five, and the
    /// boss branch at four; OnEnable does not reset it between pooled lives.
    /// </summary>
    [HideInInspector]
    public int enemyBotNumber;
    //Stuck Setting
    [HideInInspector]
    public bool isStuck = false;
    //UI
    private UI_Controller UI;

    private Transform warpPoint;
    //Hit Vector
    private Vector3 hitTransform;
    //Effect
    public Transform effectParent;
    //Etc
    public int destroyEnemyOnlyOneCheck = 0;

    /// <summary>
    /// Runs on every activation of the pooled object, so it rebuilds all per-life state. It counts
    /// the unit in, loads stats, picks prefab names, chooses a target and clears leftover attack,
    /// stagger and rush flags.
    /// </summary>
    void OnEnable()
    {
        destroyEnemyOnlyOneCheck = 0;
        // Die and DieBlast undo this increment.
        Common.enemyCount += 1;

        enemyStrengh = Common.enemyStrengthIncrease;
        // Looked up here as well as in Start, because on the first activation OnEnable runs before
        // Start.
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
        //enemy Attacker 01
        if (enemyID == 1)
        {
            // The database value is cut to an int before scaling. For example, a stored 120 with
            // enemyStrengh 1.5 starts both hp and maxHp at 180.
            hp = (int)(Common_EnemyDB.enemy_Attacker01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Attacker01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Attacker01");
            speed = Common_EnemyDB.enemy_Attacker01_Speed;

            power = (int)(Common_EnemyDB.enemy_Attacker01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Attacker01_ArmorPower) * enemyStrengh;

            attackType = Common_EnemyDB.enemy_Attacker01_attackType;
            attackDirectionAmount = Common_EnemyDB.enemy_Attacker01_attackDirectionAmount;
            attackRandomPercent = Common_EnemyDB.enemy_Attacker01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Attacker01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Attacker01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Attacker01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Attacker01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Attacker01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Attacker01_attackSpeed;
            // Each instance rolls its own range from 100% to 110% of the base. A base of 10 gives
            // a value from 10 to 11, so units of one type stop at slightly different distances.
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Attacker01_AttackRange*1f, Common_EnemyDB.enemy_Attacker01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Attacker01_MinRange;
        }
        //enemy firer 01 : 일반
        else if (enemyID == 2)
        {
            hp = (int)(Common_EnemyDB.enemy_Firer01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Firer01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Firer01");
            speed = Common_EnemyDB.enemy_Firer01_Speed;

            power = (int)(Common_EnemyDB.enemy_Firer01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Firer01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Firer01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Firer01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Firer01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Firer01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Firer01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Firer01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Firer01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Firer01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Firer01_attackSpeed;

            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Firer01_AttackRange * 1f, Common_EnemyDB.enemy_Firer01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Firer01_MinRange;
        }
        //enemy firer 02 : 고급
        else if (enemyID == 22)
        {
            hp = (int)(Common_EnemyDB.enemy_Firer02_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Firer02_Hp) * enemyStrengh;

            // Firer tiers 02 and 03 reuse the Firer01 display name; only their stats differ. The
            // Arc Shot, Laser, Grenader and Electron tiers work the same way.
            characterName = Localization.Get("Enemy_Name_Firer01");
            speed = Common_EnemyDB.enemy_Firer02_Speed;

            power = (int)(Common_EnemyDB.enemy_Firer02_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Firer02_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Firer02_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Firer02_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Firer02_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Firer02_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Firer02_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Firer02_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Firer02_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Firer02_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Firer02_attackSpeed;

            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Firer02_AttackRange * 1f, Common_EnemyDB.enemy_Firer02_AttackRange* 1.1f);
            minRange = Common_EnemyDB.enemy_Firer02_MinRange;
        }
        //enemy firer 03 : 희귀
        else if (enemyID == 222)
        {
            hp = (int)(Common_EnemyDB.enemy_Firer03_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Firer03_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Firer01");
            speed = Common_EnemyDB.enemy_Firer03_Speed;

            power = (int)(Common_EnemyDB.enemy_Firer03_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Firer03_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Firer03_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Firer03_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Firer03_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Firer03_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Firer03_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Firer03_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Firer03_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Firer03_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Firer03_attackSpeed;

            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Firer03_AttackRange * 1f, Common_EnemyDB.enemy_Firer03_AttackRange* 1.1f);
            minRange = Common_EnemyDB.enemy_Firer03_MinRange;
        }
        //enemy Arc Shot : 일반
        else if (enemyID == 3)
        {
            hp = (int)(Common_EnemyDB.enemy_Arcshot01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Arcshot01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Arcsnot01");
            speed = Common_EnemyDB.enemy_Arcshot01_Speed;

            power = (int)(Common_EnemyDB.enemy_Arcshot01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Arcshot01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Arcshot01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Arcshot01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Arcshot01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Arcshot01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Arcshot01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Arcshot01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Arcshot01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Arcshot01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Arcshot01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Arcshot01_AttackRange * 1f, Common_EnemyDB.enemy_Arcshot01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Arcshot01_MinRange;
        }
        //enemy Arc Shot : 고급
        else if (enemyID == 33)
        {
            hp = (int)(Common_EnemyDB.enemy_Arcshot02_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Arcshot02_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Arcsnot01");
            speed = Common_EnemyDB.enemy_Arcshot02_Speed;

            power = (int)(Common_EnemyDB.enemy_Arcshot02_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Arcshot02_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Arcshot02_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Arcshot02_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Arcshot02_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Arcshot02_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Arcshot02_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Arcshot02_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Arcshot02_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Arcshot02_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Arcshot02_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Arcshot02_AttackRange * 1f, Common_EnemyDB.enemy_Arcshot02_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Arcshot02_MinRange;
        }
        //enemy Arc Shot : 희귀
        else if (enemyID == 333)
        {
            hp = (int)(Common_EnemyDB.enemy_Arcshot03_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Arcshot03_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Arcsnot01");
            speed = Common_EnemyDB.enemy_Arcshot03_Speed;

            power = (int)(Common_EnemyDB.enemy_Arcshot03_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Arcshot03_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Arcshot03_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Arcshot03_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Arcshot03_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Arcshot03_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Arcshot03_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Arcshot03_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Arcshot03_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Arcshot03_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Arcshot03_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Arcshot03_AttackRange * 1f, Common_EnemyDB.enemy_Arcshot03_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Arcshot03_MinRange;
        }
        //enemy laser 01 : 일반
        else if (enemyID == 4)
        {
            hp = (int)(Common_EnemyDB.enemy_Laser01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Laser01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Laser01");
            speed = Common_EnemyDB.enemy_Laser01_Speed;

            power = (int)(Common_EnemyDB.enemy_Laser01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Laser01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Laser01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Laser01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Laser01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Laser01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Laser01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Laser01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Laser01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Laser01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Laser01_attackSpeed;

            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Laser01_AttackRange * 1f, Common_EnemyDB.enemy_Laser01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Laser01_MinRange;
        }
        //enemy laser 02 : 고급
        else if (enemyID == 44)
        {
            hp = (int)(Common_EnemyDB.enemy_Laser02_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Laser02_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Laser01");
            speed = Common_EnemyDB.enemy_Laser02_Speed;

            power = (int)(Common_EnemyDB.enemy_Laser02_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Laser02_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Laser02_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Laser02_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Laser02_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Laser02_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Laser02_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Laser02_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Laser02_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Laser02_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Laser02_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Laser02_AttackRange * 1f, Common_EnemyDB.enemy_Laser02_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Laser02_MinRange;
        }
        //enemy laser 03 : 희귀
        else if (enemyID == 444)
        {
            hp = (int)(Common_EnemyDB.enemy_Laser03_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Laser03_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Laser01");
            speed = Common_EnemyDB.enemy_Laser03_Speed;

            power = (int)(Common_EnemyDB.enemy_Laser03_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Laser03_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Laser03_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Laser03_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Laser03_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Laser03_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Laser03_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Laser03_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Laser03_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Laser03_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Laser03_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Laser03_AttackRange * 1f, Common_EnemyDB.enemy_Laser03_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Laser03_MinRange;
        }
        //enemy grenader 01 : 일반
        else if (enemyID == 5)
        {
            hp = (int)(Common_EnemyDB.enemy_Grenader01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Grenader01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Grenader01");
            speed = Common_EnemyDB.enemy_Grenader01_Speed;

            power = (int)(Common_EnemyDB.enemy_Grenader01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Grenader01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Grenader01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Grenader01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Grenader01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Grenader01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Grenader01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Grenader01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Grenader01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Grenader01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Grenader01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Grenader01_AttackRange * 1f, Common_EnemyDB.enemy_Grenader01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Grenader01_MinRange;
        }
        //enemy grenader 02 : 고급
        else if (enemyID == 55)
        {
            hp = (int)(Common_EnemyDB.enemy_Grenader02_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Grenader02_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Grenader01");
            speed = Common_EnemyDB.enemy_Grenader02_Speed;

            power = (int)(Common_EnemyDB.enemy_Grenader02_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Grenader02_ArmorPower) * enemyStrengh;
            attackDirectionAmount = (int)(Common_EnemyDB.enemy_Grenader02_attackDirectionAmount);

            attackType = Common_EnemyDB.enemy_Grenader02_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Grenader02_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Grenader02_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Grenader02_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Grenader02_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Grenader02_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Grenader02_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Grenader02_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Grenader02_AttackRange * 1f, Common_EnemyDB.enemy_Grenader02_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Grenader02_MinRange;
        }
        //enemy Electron 01 : 일반
        else if (enemyID == 6)
        {
            hp = (int)(Common_EnemyDB.enemy_Electron01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Electron01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Electron01");
            speed = Common_EnemyDB.enemy_Electron01_Speed;

            power = (int)(Common_EnemyDB.enemy_Electron01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Electron01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Electron01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Electron01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Electron01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Electron01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Electron01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Electron01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Electron01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Electron01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Electron01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Electron01_AttackRange * 1f, Common_EnemyDB.enemy_Electron01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Electron01_MinRange;
        }
        //enemy Electron 02 : 고급
        else if (enemyID == 66)
        {
            hp = (int)(Common_EnemyDB.enemy_Electron02_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Electron02_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Electron01");
            speed = Common_EnemyDB.enemy_Electron02_Speed;

            power = (int)(Common_EnemyDB.enemy_Electron02_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Electron02_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Electron02_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Electron02_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Electron02_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Electron02_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Electron02_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Electron02_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Electron02_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Electron02_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Electron02_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Electron02_AttackRange * 1f, Common_EnemyDB.enemy_Electron02_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Electron02_MinRange;
        }
        //enemy Electron 03 : 희귀
        else if (enemyID == 666)
        {
            hp = (int)(Common_EnemyDB.enemy_Electron03_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Electron03_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Electron01");
            speed = Common_EnemyDB.enemy_Electron03_Speed;

            power = (int)(Common_EnemyDB.enemy_Electron03_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Electron03_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Electron03_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Electron03_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Electron03_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Electron03_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Electron03_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Electron03_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Electron03_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Electron03_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Electron03_attackSpeed;

            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Electron03_AttackRange * 1f, Common_EnemyDB.enemy_Electron03_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Electron03_MinRange;
        }
        //enemy Cutter 01 : 일반
        else if (enemyID == 7)
        {
            hp = (int)(Common_EnemyDB.enemy_Cutter01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Cutter01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Cutter01");
            speed = Common_EnemyDB.enemy_Cutter01_Speed;

            power = (int)(Common_EnemyDB.enemy_Cutter01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Cutter01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Cutter01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Cutter01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Cutter01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Cutter01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Cutter01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Cutter01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Cutter01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Cutter01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Cutter01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Cutter01_AttackRange * 1f, Common_EnemyDB.enemy_Cutter01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Cutter01_MinRange;
        }
        //enemy Stamper 01 : 일반
        else if (enemyID == 8)
        {
            hp = (int)(Common_EnemyDB.enemy_Stamper01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Stamper01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Stamper01");
            speed = Common_EnemyDB.enemy_Stamper01_Speed;

            power = (int)(Common_EnemyDB.enemy_Stamper01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Stamper01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Stamper01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Stamper01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Stamper01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Stamper01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Stamper01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Stamper01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Stamper01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Stamper01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Stamper01_attackSpeed;

            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemy_Stamper01_AttackRange * 1f, Common_EnemyDB.enemy_Stamper01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemy_Stamper01_MinRange;
        }
        //enemy Blaster 01 : 일반
        else if (enemyID == 9)
        {
            hp = (int)(Common_EnemyDB.enemy_Blaster01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemy_Blaster01_Hp) * enemyStrengh;

            characterName = Localization.Get("Enemy_Name_Blaster01");
            speed = Common_EnemyDB.enemy_Blaster01_Speed;

            power = (int)(Common_EnemyDB.enemy_Blaster01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemy_Blaster01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemy_Blaster01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemy_Blaster01_attackType;
            attackRandomPercent = Common_EnemyDB.enemy_Blaster01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemy_Blaster01_HitBack;
            hitStuckType = Common_EnemyDB.enemy_Blaster01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemy_Blaster01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemy_Blaster01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemy_Blaster01_attackLife;
            attackSpeed = Common_EnemyDB.enemy_Blaster01_attackSpeed;
            // Blaster 01 keeps its exact base range, with no random spread.
            attackRange = Common_EnemyDB.enemy_Blaster01_AttackRange;
            minRange = Common_EnemyDB.enemy_Blaster01_MinRange;
        }

        //Boss Enemy
        //enemy Boss Attacker 01
        if (enemyID == 1001)
        {
            // The boss IDs start a separate if chain. An ID that matches neither chain keeps the
            // stats from the previous pooled life, or the field defaults on a fresh instance.
            hp = (int)(Common_EnemyDB.enemyBoss_Attacker01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Attacker01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Attacker01");
            speed = Common_EnemyDB.enemyBoss_Attacker01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Attacker01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Attacker01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Attacker01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Attacker01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Attacker01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Attacker01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Attacker01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Attacker01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Attacker01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Attacker01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Attacker01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Attacker01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Attacker01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Attacker01_MinRange;
        }
        //enemy Boss Firer 01
        else if (enemyID == 2001)
        {
            hp = (int)(Common_EnemyDB.enemyBoss_Firer01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Firer01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Firer01");
            speed = Common_EnemyDB.enemyBoss_Firer01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Firer01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Firer01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Firer01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Firer01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Firer01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Firer01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Firer01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Firer01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Firer01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Firer01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Firer01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Firer01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Firer01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Firer01_MinRange;
        }
        //enemy Boss Arc Shot 01
        else if (enemyID == 3001)
        {
            hp = (int)(Common_EnemyDB.enemyBoss_Arcshot01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Arcshot01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Arcsnot01");
            speed = Common_EnemyDB.enemyBoss_Arcshot01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Arcshot01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Arcshot01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Arcshot01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Arcshot01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Arcshot01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Arcshot01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Arcshot01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Arcshot01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Arcshot01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Arcshot01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Arcshot01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Arcshot01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Arcshot01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Arcshot01_MinRange;
        }
        //enemy Boss Laser 01
        else if (enemyID == 4001)
        {
            hp = (int)(Common_EnemyDB.enemyBoss_Laser01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Laser01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Laser01");
            speed = Common_EnemyDB.enemyBoss_Laser01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Laser01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Laser01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Laser01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Laser01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Laser01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Laser01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Laser01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Laser01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Laser01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Laser01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Laser01_attackSpeed;

            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Laser01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Laser01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Laser01_MinRange;
        }
        //enemy Boss Grenade 01
        else if (enemyID == 5001)
        {
            hp = (int)(Common_EnemyDB.enemyBoss_Grenader01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Grenader01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Grenader01");
            speed = Common_EnemyDB.enemyBoss_Grenader01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Grenader01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Grenader01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Grenader01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Grenader01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Grenader01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Grenader01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Grenader01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Grenader01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Grenader01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Grenader01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Grenader01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Grenader01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Grenader01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Grenader01_MinRange;
        }
        //enemy Boss Electron 01
        else if (enemyID == 6001)
        {
            hp = (int)(Common_EnemyDB.enemyBoss_Electron01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Electron01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Electron01");
            speed = Common_EnemyDB.enemyBoss_Electron01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Electron01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Electron01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Electron01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Electron01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Electron01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Electron01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Electron01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Electron01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Electron01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Electron01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Electron01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Electron01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Electron01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Electron01_MinRange;
        }
        //enemy Boss Cutter 01
        else if (enemyID == 7001)
        {
            hp = (int)(Common_EnemyDB.enemyBoss_Cutter01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Cutter01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Cutter01");
            speed = Common_EnemyDB.enemyBoss_Cutter01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Cutter01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Cutter01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Cutter01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Cutter01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Cutter01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Cutter01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Cutter01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Cutter01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Cutter01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Cutter01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Cutter01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Cutter01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Cutter01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Cutter01_MinRange;
        }
        //enemy Boss Stamper 01
        else if (enemyID == 8001)
        {
            hp = (int)(Common_EnemyDB.enemyBoss_Stamper01_Hp) * enemyStrengh;
            maxHp = (int)(Common_EnemyDB.enemyBoss_Stamper01_Hp) * enemyStrengh;

            characterName = Localization.Get("BossEnemy_Name_Stamper01");
            speed = Common_EnemyDB.enemyBoss_Stamper01_Speed;

            power = (int)(Common_EnemyDB.enemyBoss_Stamper01_Power) * enemyStrengh;
            armorPower = (int)(Common_EnemyDB.enemyBoss_Stamper01_ArmorPower) * enemyStrengh;
            attackDirectionAmount = Common_EnemyDB.enemyBoss_Stamper01_attackDirectionAmount;

            attackType = Common_EnemyDB.enemyBoss_Stamper01_attackType;
            attackRandomPercent = Common_EnemyDB.enemyBoss_Stamper01_AttackRandomPercent;
            hitBack = Common_EnemyDB.enemyBoss_Stamper01_HitBack;
            hitStuckType = Common_EnemyDB.enemyBoss_Stamper01_HitStuckType;
            hitThrowDistance = Common_EnemyDB.enemyBoss_Stamper01_HitThrowDistance;
            attackMoveDistance = Common_EnemyDB.enemyBoss_Stamper01_AttackMoveDistance;
            attackLife = Common_EnemyDB.enemyBoss_Stamper01_attackLife;
            attackSpeed = Common_EnemyDB.enemyBoss_Stamper01_attackSpeed;
            attackRange = UnityEngine.Random.Range(Common_EnemyDB.enemyBoss_Stamper01_AttackRange * 1f, Common_EnemyDB.enemyBoss_Stamper01_AttackRange * 1.1f);
            minRange = Common_EnemyDB.enemyBoss_Stamper01_MinRange;
        }

        //Attack Type Setting
        if (attackType == 0)
        {
            // PoolBoss and MasterAudio look these names up as strings.
            attackBulletName = "Enemy_MeleeAttack_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_MeleeAttack";
        }
        else if (attackType == 1)
        {
            // Only a boss that fires a single projectile gets the big fire prefab. Bosses with
            // spread patterns use the normal one.
            if (isBossType && attackDirectionAmount == 1)
            {
                attackBulletName = "Enemy_RangeAttack_Fire_Big_Prefab";
            }
            else
            {
                attackBulletName = "Enemy_RangeAttack_Fire_Prefab";
            }
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
        }
        else if (attackType == 2)
        {
            attackBulletName = "Enemy_RangeAttack_ArcFire_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
        }
        else if (attackType == 3)
        {
            attackBulletName = "Enemy_RangeAttack_Laser_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_Laser";
        }
        else if (attackType == 4)
        {
            attackBulletName = "Enemy_MiddleAttack_Grenade_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
        }
        else if (attackType == 5)
        {
            // Bosses get the large electric-shock prefab.
            if (!isBossType)
            {
                attackBulletName = "Enemy_RangeAttack_ElectronicShock_Prefab";
            }
            else
            {
                attackBulletName = "Enemy_RangeAttack_ElectronicShock_Big_Prefab";
            }

            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
        }
        else if (attackType == 6)
        {
            // For chargers, this turns collisions with the player back on, along with other
            // enemies within 6 units. It undoes IgnoreCollision calls a rush in an earlier life
            // left active, then clears the rush flags.
            Physics.IgnoreCollision(player.GetComponent<CapsuleCollider>(), GetComponent<SphereCollider>(), false);
            RushAttackEnd();
            colls = Physics.OverlapSphere(transform.position, 6f);
            for (int i = 0; i < colls.Length; i++)
            {
                if (colls[i].CompareTag("Enemy") && colls[i].GetComponent<Collider>() != GetComponent<Collider>())
                {
                    Physics.IgnoreCollision(colls[i].GetComponent<Collider>(), GetComponent<SphereCollider>(), false);
                }
            }

            attackBulletName = "Enemy_RangeAttack_ElectronicShock_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
        }
        else if (attackType == 7)
        {
            attackBulletName = "Enemy_MeleeAttack_Wide_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_MeleeAttack";
        }
        //Search ObjectG
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();

        // The boss intro (sound, playlist, banner, HP bar) only plays while a game is in progress.
        if (isBossType && Common.GameProgress)
        {
            // When Common.Option_3DSound is 1, the sound plays positioned at the given transform;
            // any other value plays it as a flat sound. Every sound call below uses the same
            // switch.
            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("Enemy_BossAppear", transform);
            }
            else
            {
                MasterAudio.PlaySoundAndForget("Enemy_BossAppear");
            }
            MasterAudio.StartPlaylist("BossAppear");
            UI.BossAppear();
            UI.BossHpUIUpdate(characterName, hp, maxHp);
            UI.bossHpUI.SetActive(true);
        }

        // If a remote bot exists and is alive, ChangeTarget gives it a 4-in-10 chance of being
        // picked. Otherwise the player is the target.
        if (GameObject.FindWithTag("RemoteBot") != null)
        {
            remoteBot = GameObject.FindWithTag("RemoteBot").GetComponent<RemoteBot_AI_Controller>();
            if (remoteBot.hp > 0)
            {
                ChangeTarget();
            }
            else
            {
                target = GameObject.FindWithTag("Player").transform;
            }
        }
        else
        {
            target = GameObject.FindWithTag("Player").transform;
        }

        // Has to follow the stat load above, because attackRange is rolled there.
        attackRangeVar = attackRange;

        if (Common.GameProgress)
        {
            SpawnEffect();
        }

        // Colours are set before the reset calls, so a red blink cut off in an earlier life does
        // not carry over.
        SetBasicColor = new Color(1, 1, 1);
        SetBasicHColor = new Color(0.6f, 0.6f, 0.6f);
        bodyMat.material.SetColor("_Color", SetBasicColor);
        bodyMat.material.SetColor("_HColor", SetBasicHColor);
        // AttackBack reads target and, for a bot target, remoteBot.hp, so these resets must run
        // after the target is chosen.
        AttackSignOff();
        AttackBack();
        HitStuckBack();
        RushAttackEnd();

        // Skill timers get a random first delay: 5 to 12 s for the magnet, 3 to 10 s for bots and
        // mines.
        if (isEnemyMagnet)
        {
            magnetUseTime = UnityEngine.Random.Range(5f, 12f);
        }
        if (isCallEnemyBot)
        {
            enemyBotUseTime = UnityEngine.Random.Range(3f, 10f);
        }
        if (isEnemyMine)
        {
            enemyMineUseTime = UnityEngine.Random.Range(3f, 10f);
        }
    }

    /// <summary>
    /// Runs once per instance, not once per pooled reuse. es, warpType and the first warpTime
    /// therefore survive despawning.
    /// </summary>
    void Start()
    {
        SetBasicColor = new Color(1, 1, 1);
        SetBasicHColor = new Color(0.6f, 0.6f, 0.6f);
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();

        es = GameObject.Find("EnemySpawn").GetComponent<EnemySpawn>();
        warpTime = Random.Range(1f, 3f);

        // Either of these two mode objects in the scene switches warps to centre on the world
        // origin.
        if (GameObject.Find("KillAllWave_Mode")!=null || GameObject.Find("TimeAttack_Mode") != null)
        {
            warpType = 1;
        }
        else
        {
            warpType = 0;
        }
    }

    /// <summary>
    /// Clears the flags a despawn can leave set mid-attack, so the next OnEnable starts from Idle
    /// with movement allowed.
    /// </summary>
    void OnDisable()
    {
        GetComponent<SphereCollider>().enabled = true;
        destroyEnemyOnlyOneCheck = 0;

        attackOnCheck = false;
        movePossible = true;
        hitThrowCheck = false;
        ES = EnemyState.Idle;
        // colls is only null if no overlap check has run in this instance. In that case
        // RushAttackStart has never set the rush flags.
        if (colls != null)
        {
            RushAttackEnd();
        }
    }

    /// <summary>
    /// Spawns the appear effect at the unit's position, rotated -90 degrees about x. DestroyEnemy
    /// also uses it when removing a unit outside a game in progress.
    /// </summary>
    private void SpawnEffect()
    {
        Vector3 effectPosi;
        Vector3 newVec = transform.position;
        effectPosi = new Vector3(newVec.x, transform.position.y, transform.position.z);
        PoolBoss.SpawnInPool("Eff_EnemySpawn_01_Prefab", effectPosi, Quaternion.Euler(-90, 0, 0));
    }
    /// <summary>
    /// Same pattern as SpawnEffect, but one unit higher and with the destruction prefab.
    /// </summary>
    private void DestructionEffect()
    {
        Vector3 effectPosi;
        Vector3 newVec = transform.position;
        effectPosi = new Vector3(newVec.x, transform.position.y + 1, transform.position.z);
        PoolBoss.SpawnInPool("Eff_EnemyDestruction_01_Prefab", effectPosi, Quaternion.Euler(-90, 0, 0));
    }

    /// <summary>
    /// Random.Range(0, 10) gives 0 to 9. Rolls 0 to 5 (6 in 10) pick the player; 6 to 9 try the
    /// remote bot. If no bot exists, or its hp is at or below zero, the player is picked instead.
    /// </summary>
    public void ChangeTarget()
    {
        int changeRandom = Random.Range(0, 10);
        if (changeRandom >= 0 && changeRandom < 6)
        {
			target = GameObject.FindWithTag ("Player").transform;
        }
        else if (GameObject.FindWithTag("RemoteBot") != null)
        {
            target = GameObject.FindWithTag("RemoteBot").transform;
            remoteBot = target.GetComponent<RemoteBot_AI_Controller>();
            if (remoteBot.hp <= 0)
            {
                target = GameObject.FindWithTag("Player").transform;
            }
        }
        else
        {
            target = GameObject.FindWithTag("Player").transform;
        }
    }

    /// <summary>
    /// Called from FixedUpdate, where Time.deltaTime equals the fixed step, so this counts game
    /// seconds. When the timer expires, rolls 5 to 9 of 0 to 9 (half of them) call EnemyMagnet. The
    /// timer then restarts at 5 to 12 s whether or not a magnet was placed.
    /// </summary>
    private void MagnetUse()
    {
        magnetUseTime -= Time.deltaTime;
        if (magnetUseTime <= 0)
        {
            int magnetRandom = Random.Range(0, 10);
            if (magnetRandom > 4)
            {
                EnemyMagnet();
            }
            magnetUseTime = UnityEngine.Random.Range(5f, 12f);
        }
    }

    /// <summary>
    /// Order per step: skill timers and the magnet pull first, then forced motion (rush, lunge,
    /// knockback slide), then facing, and the movement decision last. Motion forced this step is
    /// applied before DistanceCheck moves the unit again.
    /// </summary>
    void FixedUpdate()
    {
        if (isRunAwayWarp)
        {
            WarpTimeCheck();
        }

        if (!isNoDrag)
        {
            DragMe();
        }

        if (isEnemyMagnet)
        {
            MagnetUse();
        }

        if (isCallEnemyBot)
        {
            EnemyBotUse();
        }

        if (isEnemyMine)
        {
            EnemyMineUse();
        }

        // Drops a dead remote bot as the target. remoteBot is set whenever the bot becomes the
        // target.
        if (target.CompareTag("RemoteBot") && remoteBot.hp <= 0)
        {
            ChangeTarget();
        }

        // Forced motion runs every step, whether or not movePossible is set.
        RushAttack();
        ComboAttackMove();
        HitThrowMove();  

        if (ES != EnemyState.Die)
        {
            // Arc shooters always track their target; other types only do so with isFollowAttack.
            // A round explosion or noFollowAttack stops the turning.
            if (isFollowAttack || attackType == 2)
            {
                if (!noFollowAttack && ES != EnemyState.RoundAttack)
                {
                    FollowAttack();
                }
            }
        }
        // While an attack or stagger has movement locked, nothing below runs. The unit stands
        // still until AttackBack, HitStuckBack or SkillCancel unlock it.
        if (movePossible)
        {
            if (Common.GameProgress)
            {
                // A player skill freezes the unit in Idle. DistanceCheck below also returns early
                // for it.
                if (player.isSkillUse)
                {
                    Idle();
                }
                // Both branches reach DistanceCheck, which repeats the isArmorBreak and isSkillUse
                // tests itself.
                if (ES != EnemyState.Die && !isDrag)
                {
                    if (!player.isArmorBreak)
                    {
                        DistanceCheck();
                    }
                }
                else
                {
                    DistanceCheck();
                }
            }
            else
            {
                // Once the game is no longer in progress, each unit idles and removes itself.
                // DestroyEnemy then shows the spawn effect instead of the destruction effect.
                Idle();
                DestroyEnemy();
            }
        }
    }

    /// <summary>
    /// Only counts down while the unit is fleeing. When the timer runs out, a boss warps if a
    /// 0-to-100 roll falls under attackRandomPercent (25 gives a 25% chance); a regular unit warps
    /// 60% of the time. Either way, the next roll comes 1 to 1.7 s later.
    /// </summary>
    void WarpTimeCheck()
    {
        if (ES == EnemyState.RunAway)
        {
            if (warpTime > 0)
            {
                warpTime -= Time.deltaTime;
            }
            else
            {
                float warp = UnityEngine.Random.Range(0f, 100f);
                if (isBossType)
                {
                    if (warp < attackRandomPercent)
                    {
                        Skill_Warp();
                    }
                }
                else
                {
                    if (warp < 60)
                    {
                        Skill_Warp();
                    }
                }
                warpTime = Random.Range(1f, 1.7f);
            }
        }
    }

    /// <summary>
    /// Starts the knockback slide with a distance within 10% of hitThrowDistance. Die and a type-1
    /// stagger call it.
    /// </summary>
    void HitThrowMoveOn()
    {
        hitThrowCheck = true;
        hitThrowAwayDistance = Random.Range(hitThrowDistance * 0.9f, hitThrowDistance * 1.1f);
    }
    void HitThrowMoveOff()
    {
        hitThrowCheck = false;
    }
    /// <summary>
    /// Each step first shrinks the distance by a tenth, then moves the unit by hitTransform times
    /// that distance. From 2, the steps are 1.8, 1.62 and so on; the slide ends after 51 steps,
    /// once the distance is at or below 0.01, for a total of about 17.9 times hitTransform. The
    /// slide is not scaled by time.
    /// </summary>
    public void HitThrowMove()
    {
        if (hitThrowCheck)
        {
            hitThrowAwayDistance *= 0.9f;
            Vector3 newVecRun = transform.position;
            newVecRun += hitTransform * hitThrowAwayDistance;
            transform.position = newVecRun;
            if (hitThrowAwayDistance <= 0.01f)
            {
                hitThrowCheck = false;
            }
        }
    }
    /// <summary>
    /// Turns the attack lunge on. ComboAttackMove only moves the unit while this is on and ES is
    /// Attack; Attack, HitStuck and the reset methods turn it off again.
    /// </summary>
    void AttackMoveOn()
    {
        attackMoveCheck = true;
    }
    void AttackMoveOff()
    {
        attackMoveCheck = false;
    }
    /// <summary>
    /// Moves attackMoveDistance units per second along the unit's own forward direction.
    /// </summary>
    void ComboAttackMove()
    {
        if (ES == EnemyState.Attack && attackMoveCheck)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * attackMoveDistance);
        }
    }

    /// <summary>
    /// Distances are measured to target, which is not always the player. Beyond attackRange the
    /// unit runs; within attackRangeVar it goes to AttackCheck. If attackRangeVar were smaller than
    /// attackRange, distances between the two would trigger neither.
    /// </summary>
    void DistanceCheck()
    {
        if (player.isSkillUse)
        {
            Idle();
            return;
        }
        if (movePossible && !player.isArmorBreak && !player.isSkillUse)
        {
            if (Vector3.Distance(target.position, transform.position) > attackRange)
            {
                Run();
            }
            else if (Vector3.Distance(target.position, transform.position) <= attackRangeVar)
            {
                AttackCheck();
            }
        }
    }
    /// <summary>
    /// Despawns a rush trail still parented to the unit and forgets it. Idle, Run, a charger's
    /// stagger and a charger in AttackCheck call it, so none of them keep a trail.
    /// </summary>
    void AttackInit()
    {
        if (effectParent != null)
        {
            effectParent.GetComponent<AutoDespawn>().Despawn();
            effectParent = null;
        }
    }
    /// <summary>
    /// Every Idle also clears stagger and attack flags and hides the signs through HitStuckBack and
    /// AttackBack, so entering Idle is a full attack reset as well.
    /// </summary>
    void Idle()
    {
        HitStuckBack();
        AttackBack();
        ES = EnemyState.Idle;
        anim.SetBool("Idle", true);
        anim.SetBool("Run", false);
        anim.SetBool("RunAway", false);
        AttackInit();
    }

    /// <summary>
    /// Applies the same resets as Idle, then turns toward the target's position with its height set
    /// to 0 and steps forward at speed units per second.
    /// </summary>
    void Run()
    {
        HitStuckBack();
        AttackBack();
        ES = EnemyState.Run;
        anim.SetBool("Idle", false);
        anim.SetBool("Run", true);
        anim.SetBool("RunAway", false);
        transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, 0, target.position.z) - transform.position);
        Vector3 newVecRun = transform.position;
        newVecRun += transform.forward * speed * Time.deltaTime;
        transform.position = newVecRun;
        AttackInit();
    }
    /// <summary>
    /// Staggered units and units in a charge keep their heading. All other units turn to face the
    /// target at their own height.
    /// </summary>
    void FollowAttack()
    {
        if (ES == EnemyState.HitStuck_Down || ES == EnemyState.HitStuck_Stuck || ES == EnemyState.HitStuck)
        {
        }
        else if (!isRushAttckStart)
        {
            transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);
        }
    }

    /// <summary>
    /// Starts the magnet pull at speed 30, unless the unit opts out with isNoDrag.
    /// </summary>
    public void DragStart()
    {
        if (!isNoDrag)
        {
            isDrag = true;
            dragSpeed = 30;
        }
    }

    /// <summary>
    /// Pulls the unit toward the first object tagged Magnet and cuts the speed by a tenth each
    /// step; with a 0.02 s step it covers about 5.4 units in total. Reaching 0.7 units from the
    /// magnet, or the speed falling to 0.1 (after 55 steps from 30), zeroes the speed and clears
    /// isDrag half a second later. With no Magnet object the pull ends at once. A unit in a charge
    /// is not pulled.
    /// </summary>
    void DragMe()
    {
        if (isDrag && !isRushAttcking && !rushAttackSlow)
        {
            Transform targetDrag;
            if (GameObject.FindGameObjectWithTag("Magnet") != null)
            {
                targetDrag = GameObject.FindGameObjectWithTag("Magnet").transform;
            }
            else
            {
                isDrag = false;
                return;
            }
            transform.rotation = Quaternion.LookRotation(new Vector3(targetDrag.position.x, transform.position.y, targetDrag.position.z) - transform.position);
            Vector3 newVecDrag = transform.position;
            dragSpeed *= 0.9f;
            newVecDrag += transform.forward * dragSpeed * Time.deltaTime;
            transform.position = newVecDrag;

            if (Vector3.Distance(transform.position, targetDrag.position) < 0.7f)
            {
                Invoke("DragForceOff", 0.5f);
                DragForceOff2();
            }
            if(dragSpeed <= 0.1f)
            {
                Invoke("DragForceOff", 0.5f);
                DragForceOff2();
            }
        }
    }
    /// <summary>
    /// Invoked by name after 0.5 s. DragForceOff2 stops the motion at once, while isDrag stays set
    /// until this runs.
    /// </summary>
    void DragForceOff()
    {
        isDrag = false;
    }
    void DragForceOff2()
    {
        dragSpeed = 0;
    }

    /// <summary>
    /// Handles contact damage in two cases: a charging unit in its fast phase, and a blast unit.
    /// Targets are recognised by the tags Player2 and RemoteBot2. Bot damage goes to the
    /// RemoteBot_AI_Controller found on the collider's parent chain.
    /// </summary>
    void OnTriggerEnter(Collider Get)
    {
        if (hp > 0 && ES != EnemyState.Die)
        {
            if (isRushAttcking)
            {
                // Player contact does nothing while the player is in armor-break invulnerability
                // or using a skill. During an evade window it counts as a successful evade instead
                // of a hit.
                if (Get.CompareTag("Player2") && !player.armorBreakUnbeatable && !player.isSkillUse)
                {
                    if (player.evadeTiming)
                    {
                        player.EvadeSucccess();
                    }
                    else if (!player.evadeTiming)
                    {
                        if (Common.Option_3DSound == 1)
                        {
                            MasterAudio.PlaySound3DAndForget("Enemy_RushAttackHit", player.transform);
                        }
                        else
                        {
                            MasterAudio.PlaySoundAndForget("Enemy_RushAttackHit");
                        }
                        player.Hit(power, armorPower, hitEffect, hitStuckType);
                    }
                }

                if (Get.CompareTag("RemoteBot2") && !player.armorBreakUnbeatable && !player.isSkillUse)
                {
                    if (Common.Option_3DSound == 1)
                    {
                        MasterAudio.PlaySound3DAndForget("Enemy_RushAttackHit", transform);
                    }
                    else
                    {
                        MasterAudio.PlaySoundAndForget("Enemy_RushAttackHit");
                    }
                    Get.GetComponentInParent<RemoteBot_AI_Controller>().Hit(power, hitStuckType);
                }
            }
            // A blast unit reacts to at most one contact, because of the destroyEnemyOnlyOneCheck
            // guard and the returns. Hitting the player or a bot explodes the unit through
            // DieBlast (no kill credit, no coins); touching a Shield goes through Die and counts
            // as a kill.
            if (isBlast)
            {
                if (destroyEnemyOnlyOneCheck == 0)
                {
                    // A player in an evade window does not set the blast off.
                    if (Get.CompareTag("Player2") && !player.armorBreakUnbeatable && !player.isSkillUse && !player.evadeTiming)
                    {
                        player.Hit(power, armorPower, hitEffect, hitStuckType);
                        DieBlast();
                        return;
                    }
                    else if (Get.CompareTag("Shield"))
                    {
                        Die();
                        return;
                    }
                    else if (Get.CompareTag("RemoteBot2"))
                    {
                        Get.GetComponentInParent<RemoteBot_AI_Controller>().Hit(power, hitStuckType);
                        DieBlast();
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts the fast phase of a charge. It plays the rush sound, copies attackSpeed as the rush
    /// speed and hides the warning sign. IgnoreCollision then stops physical contact between this
    /// SphereCollider and other enemies within 10 units, and with the player while a game is in
    /// progress.
    /// </summary>
    public void RushAttackStart()
    {
        if (Common.Option_3DSound == 1)
        {
            MasterAudio.PlaySound3DAndForget("Enemy_RushAttack", transform);
        }
        else
        {
            MasterAudio.PlaySoundAndForget("Enemy_RushAttack");
        }
        isRushAttckStart = true;
        isRushAttcking = true;
        AttackSignOff();
        rushAttackSpeed = attackSpeed;
        colls = Physics.OverlapSphere(transform.position, 10f);
        for (int i = 0; i < colls.Length; i++)
        {
            if (colls[i].CompareTag("Enemy") && colls[i].GetComponent<Collider>() != GetComponent<Collider>())
            {
                Physics.IgnoreCollision(colls[i].GetComponent<SphereCollider>(), GetComponent<SphereCollider>(), true);
            }
        }
        if (Common.GameProgress)
        {
            Physics.IgnoreCollision(player.GetComponent<CapsuleCollider>(), GetComponent<SphereCollider>(), true);
        }
    }

    /// <summary>
    /// Clears every rush flag and the speed. It does not restore the collisions RushAttackStart
    /// turned off; RushAttackSlowStart and OnEnable do that.
    /// </summary>
    void RushAttackEnd()
    {
        rushAttackSlow = false;
        isRushAttcking = false;
        isRushAttckStart = false;
        rushAttackSpeed = 0f;
    }

    /// <summary>
    /// Ends the damaging phase and turns collisions back on with enemies within 9 units and with
    /// the player. The unit keeps moving while RushAttack decays its speed.
    /// </summary>
    public void RushAttackSlowStart()
    {
        rushAttackSlow = true;
        isRushAttcking = false;
        colls = Physics.OverlapSphere(transform.position, 9f);
        for (int i = 0; i < colls.Length; i++)
        {
            if (colls[i].CompareTag("Enemy") && colls[i].GetComponent<Collider>() != GetComponent<Collider>())
            {
                Physics.IgnoreCollision(colls[i].GetComponent<Collider>(), GetComponent<SphereCollider>(), false);
            }
        }
        if (Common.GameProgress)
        {
            Physics.IgnoreCollision(player.GetComponent<CapsuleCollider>(), GetComponent<SphereCollider>(), false);
        }
    }
    /// <summary>
    /// Moves the unit only while a rush has started and the attack is still on. In the slow phase
    /// the speed falls by a tenth per step, so 20 drops to about 7 after 10 steps.
    /// </summary>
    public void RushAttack()
    {
        if (isRushAttckStart && attackOnCheck)
        {
            transform.Translate(Vector3.forward * rushAttackSpeed * Time.deltaTime);
            if (rushAttackSlow)
            {
                rushAttackSpeed *= 0.9f;
            }
        }
    }

    /// <summary>
    /// Backs away from the target while still facing it, at 60% of speed (speed 5 gives 3 units per
    /// second). Does nothing during an attack or stagger.
    /// </summary>
    void RunAway()
    {
        if (!attackOnCheck && !isStuck)
        {
            ES = EnemyState.RunAway;

            anim.SetBool("RunAway", true);
            anim.SetBool("Run", false);
            anim.SetBool("Idle", false);

            Vector3 newVecRun = transform.position;
            transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);
            float tempSpeed = speed * 0.6f;
            newVecRun += transform.forward * -tempSpeed * Time.deltaTime;
            transform.position = newVecRun;
        }
    }
    /// <summary>
    /// Runs when the target is in attack range and no attack is running. Beyond minRange the unit
    /// stands and faces the target; inside it, the unit backs off. A charger also clears leftover
    /// rush state and its trail here. In every case the attack timer keeps counting.
    /// </summary>
    void AttackCheck()
    {
        if (!attackOnCheck)
        {
            if (Vector3.Distance(target.position, transform.position) > minRange)
            {
                Idle();
                transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);
            }
            else if (movePossible)
            {
                RunAway();
            }
            if (attackType == 6)
            {
                RushAttackEnd();
                AttackInit();
            }
            AttackTimeCheck();
        }
    }
    /// <summary>
    /// The roll uses Random.Range(0, 100), which gives 0 to 99, and passes when it is at or below
    /// attackRandomPercent. A value of 30 attacks on 31 of 100 rolls, and even 0 attacks on 1 in
    /// 100.
    /// </summary>
    void AttackTimeCheck()
    {
        if (TimeCheck <= 0.5f)
        {
            TimeCheck += Time.fixedDeltaTime;
        }
        else
        {
            // TimeCheck has already passed 0.5 here, so this check always holds; the roll fires
            // about every 0.5 seconds of game time while the unit stays in range.
            if (TimeCheck > 0)
            {
                int attackRandom = UnityEngine.Random.Range(0, 100);
                if (attackRandom <= attackRandomPercent)
                {
                    Attack();
                }
                // Reset after every roll, hit or miss.
                TimeCheck = 0;
            }
        }
    }

    /// <summary>
    /// Starts an attack only when none is running and the unit is not staggered. It locks movement,
    /// faces the target, shows the warning sign, sets ES to Attack and fires an animator trigger.
    /// attackOnCheck is raised last and stays set until a reset method or HitStuck clears it.
    /// </summary>
    void Attack()
    {
        if (!attackOnCheck && ES != EnemyState.HitStuck)
        {
            AttackMoveOff();
            movePossible = false;
            transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);
            AttackSign.SetActive(true);

            anim.SetBool("RunAway", false);
            anim.SetBool("Run", false);
            anim.SetBool("Idle", false);

            ES = EnemyState.Attack;

            if (isRoundExplosionType)
            {
                // The round blast fires when the target is closer than distanceValue and a 0-to-99
                // roll is under roundAttackRandom. With attackRandomPercent 25, that is 37.5,
                // capped to 30. A boss uses minRange times 1.5 clamped to 3.5..6, so minRange 2
                // gives 3.5 and minRange 5 gives 6; regular units use minRange as it is.
                float random = UnityEngine.Random.Range(0, 100);
                float roundAttackRandom = attackRandomPercent * 1.5f;
                if (roundAttackRandom > 30)
                {
                    roundAttackRandom = 30;
                }
                float distanceValue = 0;

                if (isBossType)
                {
                    distanceValue = minRange * 1.5f;
                    if (distanceValue > 6)
                    {
                        distanceValue = 6;
                    }
                    if (distanceValue < 3.5)
                    {
                        distanceValue = 3.5f;
                    }
                }
                else
                {
                    distanceValue = minRange;
                }

                if (Vector3.Distance(target.position, transform.position) < distanceValue && random < roundAttackRandom)
                {
                    // Follow-attack units stop turning for the blast. ES becomes RoundAttack,
                    // which also makes HitStuck ignore hits until a reset.
                    if (isFollowAttack)
                    {
                        noFollowAttack = true;
                        anim.SetTrigger("Attack_RoundExplosion");
                        ES = EnemyState.RoundAttack;
                    }
                    else
                    {
                        anim.SetTrigger("Attack_RoundExplosion");
                        ES = EnemyState.RoundAttack;
                    }

                    // Turning the boss sign off and on again re-activates it even if it was
                    // already shown.
                    if (RoundAttackSign != null && isBossType)
                    {
                        RoundAttackSign.SetActive(false);
                        RoundAttackSign.SetActive(true);
                    }
                    // Regular non-EMP units get a ground marker at y 0.1 under them. It is
                    // parented so it follows the unit and kept in roundcAttackSign for Die to
                    // clean up.
                    if (!isBossType)
                    {
                        if (!isEMPShotType)
                        {
                            Vector3 shotPoint = transform.position;
                            shotPoint = new Vector3(shotPoint.x, 0.1f, transform.position.z);
                            roundcAttackSign = PoolBoss.SpawnInPool("Enemy_RangeAttackArcSign3_Prefab", shotPoint, Quaternion.identity);
                            roundcAttackSign.parent = gameObject.transform;
                        }
                    }
                    //Play Sound
                    if (Common.Option_3DSound == 1)
                    {
                        MasterAudio.PlaySound3DAndForget("Enemy_SkillAttack", transform);
                    }
                    else
                    {
                        MasterAudio.PlaySoundAndForget("Enemy_SkillAttack");
                    }
                }
                else
                {
                    anim.SetTrigger("Attack");
                    if (RangeAttackSign != null)
                    {
                        RangeAttackSign.SetActive(true);
                    }
                }
            }
            else
            {
                anim.SetTrigger("Attack");
                if (RangeAttackSign != null)
                {
                    RangeAttackSign.SetActive(true);
                }
            }

            attackOnCheck = true;
        }
    }

    /// <summary>
    /// Places magnet objects at random points within 6 units on x and z of the spawn point, at y 0
    /// with a random yaw from 0 to 159 degrees, and passes them power and armorPower. A boss places
    /// one to three, since the loop bound is re-rolled each pass; a regular unit places one.
    /// Nothing happens at a spawn point named SpawnPoint_2.
    /// </summary>
    void EnemyMagnet()
    {
        if (spawnPointPosition.name != "SpawnPoint_2" && isEnemyMagnet)
        {
            if (isBossType)
            {
                for (int i = 0; i < UnityEngine.Random.Range(1, 4); i++)
                {
                    Vector3 randomPoint = spawnPointPosition.position;
                    randomPoint = new Vector3(randomPoint.x + UnityEngine.Random.Range(-6f, 6f), 0, spawnPointPosition.position.z + UnityEngine.Random.Range(-6f, 6f));

                    Transform shotObject = PoolBoss.SpawnInPool("Enemy_Magnet_01_Prefab", randomPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0, 160), 0));
                    Enemy_MagnetObject magnet = shotObject.GetComponent<Enemy_MagnetObject>();
                    magnet.magnetSetting(power, armorPower);


                    //Play Sound
                    if (Common.Option_3DSound == 1)
                    {
                        MasterAudio.PlaySound3DAndForget("Enemy_SkillAttack", shotObject);
                    }
                    else
                    {
                        MasterAudio.PlaySoundAndForget("Enemy_SkillAttack");
                    }
                }
            }
            else
            {
                Vector3 randomPoint = spawnPointPosition.position;
                randomPoint = new Vector3(randomPoint.x + UnityEngine.Random.Range(-6f, 6f), 0, spawnPointPosition.position.z + UnityEngine.Random.Range(-6f, 6f));

                Transform shotObject = PoolBoss.SpawnInPool("Enemy_Magnet_01_Prefab", randomPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0, 160), 0));
                Enemy_MagnetObject magnet = shotObject.GetComponent<Enemy_MagnetObject>();
                magnet.magnetSetting(power, armorPower);


                //Play Sound
                if (Common.Option_3DSound == 1)
                {
                    MasterAudio.PlaySound3DAndForget("Enemy_SkillAttack", shotObject);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget("Enemy_SkillAttack");
                }
            }
        }
    }

    /// <summary>
    /// Keeps drawing random points within 7 units of the spawn point. A point is used only when no
    /// EnemyMine collider lies within 1.5 units (2 for regular units). It stops once five mines
    /// (two for regular units) are placed.
    /// </summary>
    void EnemyMineShot()
    {
        if (spawnPointPosition.name != "SpawnPoint_2")
        {
            if (isBossType)
            {
                // i only advances when a mine is actually placed.
                for (int i = 0; i < 5;)
                {
                    Vector3 randomPoint = spawnPointPosition.position;
                    randomPoint = new Vector3(randomPoint.x + UnityEngine.Random.Range(-7f, 7f), 0, spawnPointPosition.position.z + UnityEngine.Random.Range(-7f, 7f));

                    Collider[] colls1 = Physics.OverlapSphere(randomPoint, 1.5f);
                    bool mineCheck = false;
                    foreach (Collider col in colls1)
                    {
                        if (col.CompareTag("EnemyMine"))
                        {
                            mineCheck = true;
                        }
                    }

                    if (!mineCheck)
                    {
                        Transform shotObject = PoolBoss.SpawnInPool("Enemy_Mine_01_Prefab", randomPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0, 160), 0));
                        Enemy_MineAttack mine = shotObject.GetComponent<Enemy_MineAttack>();
                        mine.SetMineType(power, armorPower);

                        //Play Sound
                        if (Common.Option_3DSound == 1)
                        {
                            MasterAudio.PlaySound3DAndForget("Enemy_SkillAttack", shotObject);
                        }
                        else
                        {
                            MasterAudio.PlaySoundAndForget("Enemy_SkillAttack");
                        }

                        i++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 2;)
                {
                    Vector3 randomPoint = spawnPointPosition.position;
                    randomPoint = new Vector3(randomPoint.x + UnityEngine.Random.Range(-7f, 7f), 0, spawnPointPosition.position.z + UnityEngine.Random.Range(-7f, 7f));

                    Collider[] colls1 = Physics.OverlapSphere(randomPoint, 2);
                    bool mineCheck = false;
                    foreach (Collider col in colls1)
                    {
                        if (col.CompareTag("EnemyMine"))
                        {
                            mineCheck = true;
                        }
                    }

                    if (!mineCheck)
                    {
                        Transform shotObject = PoolBoss.SpawnInPool("Enemy_Mine_01_Prefab", randomPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0, 160), 0));
                        Enemy_MineAttack mine = shotObject.GetComponent<Enemy_MineAttack>();
                        mine.SetMineType(power, armorPower);

                        //Play Sound
                        if (Common.Option_3DSound == 1)
                        {
                            MasterAudio.PlaySound3DAndForget("Enemy_SkillAttack", shotObject);
                        }
                        else
                        {
                            MasterAudio.PlaySoundAndForget("Enemy_SkillAttack");
                        }

                        i++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// When the timer expires, rolls 4 to 9 of 0 to 9 (6 in 10) place mines. Later waits are 3 to 7
    /// s, shorter than the 3 to 10 s first delay from OnEnable.
    /// </summary>
    void EnemyMineUse()
    {
        enemyMineUseTime -= Time.deltaTime;
        if (enemyMineUseTime <= 0)
        {
            int attackRandom = Random.Range(0, 10);
            if (attackRandom > 3)
            {
                EnemyMineShot();
            }
            enemyMineUseTime = Random.Range(3f, 7f);
        }
    }

    /// <summary>
    /// Half of the rolls summon bots, and the wait restarts at 3 to 10 s.
    /// </summary>
    void EnemyBotUse()
    {
        enemyBotUseTime -= Time.deltaTime;
        if (enemyBotUseTime <= 0)
        {
            int attackRandom = Random.Range(0, 10);
            if (attackRandom > 4)
            {
                CallEnemyBot();
            }
            enemyBotUseTime = Random.Range(3f, 10f);
        }
    }

    /// <summary>
    /// Summons helper bots while fewer than five have been made. A boss loops until it has found
    /// four spots with no EnemyBot within 2.5 units, but only spawns while its count is under four;
    /// each bot gets 20% of power and armorPower and 10% of maxHp. A regular unit spawns one bot
    /// within 7 units with 30% of power and armorPower and 20% of its current hp. With power 50,
    /// that is 10 or 15.
    /// </summary>
    void CallEnemyBot()
    {
        if (enemyBotNumber < 5)
        {
            if (isBossType)
            {
                for (int i = 0; i < 4;)
                {
                    Vector3 randomPoint = spawnPointPosition.position;
                    randomPoint = new Vector3(randomPoint.x + UnityEngine.Random.Range(-7f, 7f), 0, spawnPointPosition.position.z + UnityEngine.Random.Range(-7f, 7f));

                    Collider[] colls1 = Physics.OverlapSphere(randomPoint, 2.5f);
                    bool botCheck = false;
                    foreach (Collider col in colls1)
                    {
                        if (col.CompareTag("EnemyBot"))
                        {
                            botCheck = true;
                        }
                    }

                    if (!botCheck)
                    {
                        if (enemyBotNumber < 4)
                        {
                            Transform shotObject = PoolBoss.SpawnInPool("EnemyBot_01_Prefab", randomPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0, 160), 0));
                            EnemyBot_AI_Controller botStatus = shotObject.GetComponent<EnemyBot_AI_Controller>();
                            botStatus.SetBotInfo(UnityEngine.Random.Range(1, 5), power * 0.2f, armorPower * 0.2f, maxHp * 0.1f, gameObject);
                            //Play Sound
                            if (Common.Option_3DSound == 1)
                            {
                                MasterAudio.PlaySound3DAndForget("Enemy_SkillAttack", shotObject);
                            }
                            else
                            {
                                MasterAudio.PlaySoundAndForget("Enemy_SkillAttack");
                            }
                            enemyBotNumber++;
                        }
                        i++;
                    }
                }
            }
            else
            {
                Vector3 randomPoint = spawnPointPosition.position;
                randomPoint = new Vector3(randomPoint.x + UnityEngine.Random.Range(-7f, 7f), 0, spawnPointPosition.position.z + UnityEngine.Random.Range(-7f, 7f));

                Transform shotObject = PoolBoss.SpawnInPool("EnemyBot_01_Prefab", randomPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0, 160), 0));
                EnemyBot_AI_Controller botStatus = shotObject.GetComponent<EnemyBot_AI_Controller>();
                botStatus.SetBotInfo(UnityEngine.Random.Range(1, 5), power * 0.3f, armorPower * 0.3f, hp * 0.2f, gameObject);
                //Play Sound
                if (Common.Option_3DSound == 1)
                {
                    MasterAudio.PlaySound3DAndForget("Enemy_SkillAttack", shotObject);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget("Enemy_SkillAttack");
                }
                enemyBotNumber++;
            }
        }
    }

    /// <summary>
    /// Resolves a round attack. Non-EMP units blast around themselves; EMP units drop EMP shots at
    /// the target, and a boss that is also a round-explosion type blasts first.
    /// </summary>
    void RoundExplosionShot()
    {
        AttackSignOff();
        if (!isEMPShotType)
        {
            RoundShot();
        }
        else
        {
            if (isBossType && isRoundExplosionType)
            {
                RoundShot();
            }
            EMPShot();
        }
    }

    /// <summary>
    /// Damages every Player and RemoteBot collider within 5.5 units (boss) or 2.5 units. The player
    /// takes 1.5 times power and armorPower with stuck type 2, unless invulnerable, in OverDrive or
    /// using a skill; a bot takes twice power. With power 40, that is 60 to the player and 80 to a
    /// bot. The effect, sound and a 0.2 s camera shake play even when nothing is hit.
    /// </summary>
    void RoundShot()
    {
        Collider[] colls1;
        if (isBossType)
        {
            colls1 = Physics.OverlapSphere(transform.position, 5.5f);
        }
        else
        {
            colls1 = Physics.OverlapSphere(transform.position, 2.5f);
        }

        for (int i = 0; i < colls1.Length; i++)
        {
            if (colls1[i].CompareTag("Player") && !player.armorBreakUnbeatable && player.PS != PlayerState.Skill_OverDrive && !player.isSkillUse)
            {
                if (Common.Option_3DSound == 1)
                {
                    MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget("Hit_Player");
                }
                player.Hit(power * 1.5f, armorPower * 1.5f, "Eff_HitCircle_01_Prefab", 2);
            }

            if (colls1[i].CompareTag("RemoteBot"))
            {
                if (Common.Option_3DSound == 1)
                {
                    MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget("Hit_Player");
                }
                colls1[i].GetComponent<RemoteBot_AI_Controller>().Hit(power * 2, 2);
            }
        }

        if (isBossType)
        {
            PoolBoss.SpawnInPool("Eff_RoundExplosion_01_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));
        }
        else
        {
            PoolBoss.SpawnInPool("Eff_RoundExplosion_02_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));
        }
        if (Common.Option_3DSound == 1)
        {
            MasterAudio.PlaySound3DAndForget("Hit_Mine", transform);
        }
        else
        {
            MasterAudio.PlaySoundAndForget("Hit_Mine");
        }

        Common.cameraShakeTime = 0.2f;
    }

    /// <summary>
    /// Drops 15 EMP shots (5 for regular units) at ground level, within 0.3 units on x and z of the
    /// target's current position. Each shot carries power and armorPower.
    /// </summary>
    void EMPShot()
    {
        if (isBossType)
        {
            for (int i = 0; i < 15; i++)
            {
                Vector3 shotPoint = target.position;
                shotPoint = new Vector3(shotPoint.x + Random.Range(-0.3f, 0.3f), 0, target.position.z + Random.Range(-0.3f, 0.3f));
                Transform shotObject = PoolBoss.SpawnInPool("Enemy_EMPShot_01_Prefab", shotPoint, Quaternion.Euler(-90, 0, 0));
                Enemy_EMPShot shotEMP = shotObject.GetComponent<Enemy_EMPShot>();
                shotEMP.SetType(power, armorPower);
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                Vector3 shotPoint = target.position;
                shotPoint = new Vector3(shotPoint.x + Random.Range(-0.3f, 0.3f), 0, target.position.z + Random.Range(-0.3f, 0.3f));
                Transform shotObject = PoolBoss.SpawnInPool("Enemy_EMPShot_01_Prefab", shotPoint, Quaternion.Euler(-90, 0, 0));
                Enemy_EMPShot shotEMP = shotObject.GetComponent<Enemy_EMPShot>();
                shotEMP.SetType(power, armorPower);
            }
        }
    }

    /// <summary>
    /// Applies damage from another source. Damage is cut to a whole number before it is subtracted
    /// (12.8 removes 12). The HP bar updates, and the unit is pushed by hitTransform times hitBack.
    /// At zero hp the unit goes through Die; otherwise it may warp away, and if it does not, it
    /// staggers (unless super-armoured or in a fast charge) and then blinks red.
    /// </summary>
    public void Hit(float currentPower, int stuckType)
    {
        if (hp > 0 && ES != EnemyState.Die)
        {
            // A unit chasing the bot switches to the player on 29 of 100 rolls (71 to 99).
            if (target.CompareTag("RemoteBot") && UnityEngine.Random.Range(0, 100) > 70)
            {
                target = GameObject.FindWithTag("Player").transform;
            }
            Vector3 effectHitPoint;
            Vector3 newVec = transform.position;
            effectHitPoint = new Vector3(newVec.x, transform.position.y + 1, transform.position.z);
            PoolBoss.SpawnInPool("Eff_HitCircle_01_Prefab", effectHitPoint, Quaternion.identity);

            objectShake.ShakingStart(0.1f);
            hp -= (int)currentPower;

            if (isBossType)
            {
                UI.BossHpUIUpdate(characterName, hp, maxHp);
            }
            else
            {
                UI.EnemyHpUIUpdate(characterName, hp, maxHp);
            }

            // hitTransform is whatever HitBackMove last stored, so the push direction has to be
            // set before Hit is called.
            Vector3 newVecRun = transform.position;
            newVecRun += hitTransform * hitBack;
            transform.position = newVecRun;

            // Being hit pushes back the next warp roll while fleeing.
            if (isRunAwayWarp)
            {
                warpTime = Random.Range(1f, 1.7f);
            }

            if (hp <= 0)
            {
                Die();
                return;
            }
            else
            {
                // The chance to warp on being hit is one fifth of attackRandomPercent, so 40 gives
                // 8%. A warp skips both the stagger and the blink.
                if (isHitWarp && UnityEngine.Random.Range(0f, 100f) < attackRandomPercent*0.2f)
                {
                    Skill_Warp();
                    return;
                }
                // && binds before ||. The unit staggers when no rush has started or is running, or
                // when the rush is in its slow phase; a fast charge is not interrupted.
                if (!isRushAttckStart && !isRushAttcking || rushAttackSlow)
                {
                    if (!isSuperArmor)
                    {
                        HitStuck(stuckType);
                    }
                }
            }
            // Only reached while the unit is alive, because Die returns before this line.
            StartCoroutine("HitMaterialBlink");
        }
    }

    /// <summary>
    /// If the unit is still in HitStuck, this cancels its own pending Invoke calls and clears the
    /// stagger flags.
    /// </summary>
    void SafetyMethod()
    {
        if (ES == EnemyState.HitStuck)
        {
            CancelInvoke("SafetyMethod");
            HitStuckBack();
        }
    }

    /// <summary>
    /// Teleports only when the unit is not attacking. It plays the warp sound and effect at the old
    /// spot, moves to a random point at y 0, shows the effect again and faces the target. x and z
    /// come from two separate insideUnitSphere draws, so each lands within ±(stageSpawnRoundSize -
    /// 1) of the centre; a size of 12 gives ±11.
    /// </summary>
    void Skill_Warp()
    {
        if (!attackOnCheck)
        {
            anim.SetBool("Idle", false);
            anim.SetBool("Run", false);
            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("Skill_Warp", transform);
            }
            else
            {
                MasterAudio.PlaySoundAndForget("Skill_Warp");
            }
            Vector3 shotPoint = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            PoolBoss.SpawnInPool("Eff_Warp_01_Prefab", shotPoint, Quaternion.Euler(-90, 0, 0));

            // Boss and regular units use the same placement. warpType decides whether the centre
            // is the spawner position or the world origin.
            if (isBossType)
            {
                if (warpType == 0)
                {
                    gameObject.transform.position = new Vector3(UnityEngine.Random.insideUnitSphere.x * (es.stageSpawnRoundSize - 1) + es.spawnPosition.position.x, 0, UnityEngine.Random.insideUnitSphere.z * (es.stageSpawnRoundSize - 1) + es.spawnPosition.position.z);
                }
                else
                {
                    gameObject.transform.position = new Vector3(UnityEngine.Random.insideUnitSphere.x * (es.stageSpawnRoundSize - 1), 0, UnityEngine.Random.insideUnitSphere.z * (es.stageSpawnRoundSize - 1));
                }
            }
            else
            {
                if (warpType == 0)
                {
                    gameObject.transform.position = new Vector3(UnityEngine.Random.insideUnitSphere.x * (es.stageSpawnRoundSize - 1) + es.spawnPosition.position.x, 0, UnityEngine.Random.insideUnitSphere.z * (es.stageSpawnRoundSize - 1) + es.spawnPosition.position.z);
                }
                else
                {
                    gameObject.transform.position = new Vector3(UnityEngine.Random.insideUnitSphere.x * (es.stageSpawnRoundSize - 1), 0, UnityEngine.Random.insideUnitSphere.z * (es.stageSpawnRoundSize - 1));
                }
            }
            shotPoint = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            PoolBoss.SpawnInPool("Eff_Warp_01_Prefab", shotPoint, Quaternion.Euler(-90, 0, 0));

            transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);
        }
    }

    /// <summary>
    /// Ignored during a round explosion. Because isStuck blocks repeats, the stagger animation and
    /// the type-1 slide only start on the first hit of a stagger. Every hit, though, re-applies the
    /// lock: attack cancelled, signs hidden, movement off, ES set to HitStuck. Chargers also drop
    /// their rush state and trail.
    /// </summary>
    void HitStuck(int stuckType)
    {
        if (ES != EnemyState.RoundAttack)
        {
            if (!isStuck)
            {
                anim.SetTrigger("HitStuck");
                anim.SetInteger("HitStuckID", stuckType);
                if (stuckType == 1)
                {
                    HitThrowMoveOn();
                }
                isStuck = true;
            }
            if (attackType == 6)
            {
                RushAttackEnd();
                AttackInit();
            }

            noFollowAttack = false;
            attackMoveCheck = false;
            AttackSignOff();
            movePossible = false;
            ES = EnemyState.HitStuck;
            attackOnCheck = false;
        }
    }

    /// <summary>
    /// Sets both colour properties to red for 0.2 s, then restores the base colours. Die and
    /// DieBlast stop it with StopAllCoroutines, and DestroyEnemy restores the colours itself.
    /// </summary>
    IEnumerator HitMaterialBlink()
    {
        if (bodyMat != null)
        {
            bodyMat.material.SetColor("_Color", Color.red);
            bodyMat.material.SetColor("_HColor", Color.red);
            yield return new WaitForSeconds(0.2f);
            bodyMat.material.SetColor("_Color", SetBasicColor);
            bodyMat.material.SetColor("_HColor", SetBasicHColor);
        }
    }
    /// <summary>
    /// Full end-of-attack reset: unlocks movement; clears the lunge, the follow lock and the attack
    /// and stagger flags; hides the signs; and ends a charger's rush. A dead remote bot target is
    /// replaced by the player, and player is refreshed from it.
    /// </summary>
    void AttackBack()
    {
        movePossible = true;
        AttackMoveOff();
        noFollowAttack = false;
        attackOnCheck = false;
        HitStuckBack();
        AttackSignOff();
        if (attackType == 6)
        {
            RushAttackEnd();
        }
        if (target.tag == "RemoteBot" && remoteBot.hp <= 0)
        {
            target = GameObject.FindWithTag("Player").transform;
            player = target.GetComponent<Player_Controller>();
        }
    }
    /// <summary>
    /// Like AttackBack, but it also fires the AttackBack animator trigger and leaves the stagger
    /// and rush flags as they are.
    /// </summary>
    public void SkillCancel()
    {
        anim.SetTrigger("AttackBack");
        movePossible = true;
        AttackMoveOff();
        noFollowAttack = false;
        attackOnCheck = false;
        AttackSignOff();
        if (target.tag == "RemoteBot" && remoteBot.hp <= 0)
        {
            target = GameObject.FindWithTag("Player").transform;
            player = target.GetComponent<Player_Controller>();
        }
    }
    /// <summary>
    /// Clears the stagger and also unlocks movement and the attack flags. Every Idle, Run and
    /// AttackBack calls it.
    /// </summary>
    void HitStuckBack()
    {
        movePossible = true;
        isStuck = false;
        noFollowAttack = false;
        AttackMoveOff();
        attackOnCheck = false;
    }
    /// <summary>
    /// Stores the push direction used by the next Hit and by the knockback slide. Its length scales
    /// both.
    /// </summary>
    public void HitBackMove(Vector3 vectorPosition)
    {
        hitTransform = vectorPosition;
    }
    void AttackSignOn()
    {
        AttackSign.SetActive(true);
    }
    /// <summary>
    /// Blast units always keep AttackSign shown; all other units hide it. The optional range and
    /// round signs are hidden when they are assigned.
    /// </summary>
    void AttackSignOff()
    {
        if (isBlast)
        {
            AttackSign.SetActive(true);
        }
        else
        {
            AttackSign.SetActive(false);
        }
        if (RangeAttackSign != null)
        {
            RangeAttackSign.SetActive(false);
        }
        if (RoundAttackSign != null)
        {
            RoundAttackSign.SetActive(false);
        }
    }

    /// <summary>
    /// Spawns the projectiles for one normal attack along the current facing, 1 unit above the
    /// unit's position (1.3 for attackType 5), hides the signs and plays shotSound. Type 5 bullets
    /// receive the target through SetElectronicType; others are set up with SetAttackType.
    /// </summary>
    void EnemyBasicAttackShot()
    {
        Vector3 shotPoint;
        if (attackType == 5)
        {
            shotPoint = transform.position;
            shotPoint = new Vector3(shotPoint.x, transform.position.y + 1.3f, transform.position.z);
        }
        else
        {
            shotPoint = transform.position;
            shotPoint = new Vector3(shotPoint.x, transform.position.y + 1, transform.position.z);
        }


        AttackSignOff();
        if (Common.Option_3DSound == 1)
        {
            MasterAudio.PlaySound3DAndForget(shotSound, transform);
        }
        else
        {
            MasterAudio.PlaySoundAndForget(shotSound);
        }

        if (attackType != 4 && attackType != 2)//일반 샷
        {
            // Straight-shot patterns by attackDirectionAmount: 1 is a single shot forward, and 3
            // and 2 follow below. Any other count spawns nothing for these types.
            if (attackDirectionAmount == 1)
            {
                Transform shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(transform.forward));
                EnemyBasicAttack attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                if (attackType == 5)
                {
                    attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                }
                else
                {
                    attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                }

            }
            else if (attackDirectionAmount == 3)
            {
                // Three fire shots fan out at 0, -25 and +25 degrees from one point. Other types
                // fire three parallel shots, the outer ones 1.6 units to either side at a height
                // of 1.
                if (attackType == 1)
                {
                    //1
                    Transform shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(transform.forward));
                    EnemyBasicAttack attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }
                    Vector3 newVec = Quaternion.Euler(0, -25.0f, 0) * transform.forward;
                    newVec.Normalize();
                    //2
                    shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(newVec));
                    attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }
                    newVec = Quaternion.Euler(0, 25.0f, 0) * transform.forward;
                    newVec.Normalize();
                    //3
                    shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(newVec));
                    attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }
                }
                else
                {
                    Transform shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(transform.forward));
                    EnemyBasicAttack attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }

                    Vector3 newVec = (transform.position + transform.right * 1.6f);
                    Vector3 newVec2 = new Vector3(newVec.x, newVec.y + 1, newVec.z);
                    shotObject = PoolBoss.SpawnInPool(attackBulletName, newVec2, Quaternion.LookRotation(transform.forward));
                    attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }


                    newVec = (transform.position + transform.right * -1.6f);
                    newVec2 = new Vector3(newVec.x, newVec.y + 1, newVec.z);
                    shotObject = PoolBoss.SpawnInPool(attackBulletName, newVec2, Quaternion.LookRotation(transform.forward));
                    attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }
                }
            }
            else if (attackDirectionAmount == 2)
            {
                // Lasers and electric shots fire two parallel shots 0.5 units to either side.
                // Other types fan out at -15 and +15 degrees.
                if (attackType == 3 || attackType == 5)
                {
                    Vector3 newVec = (transform.position + transform.right * 0.5f);
                    Vector3 newVec2 = new Vector3(newVec.x, newVec.y + 1, newVec.z);
                    Transform shotObject = PoolBoss.SpawnInPool(attackBulletName, newVec2, Quaternion.LookRotation(transform.forward));
                    EnemyBasicAttack attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }


                    newVec = (transform.position + transform.right * -0.5f);
                    newVec2 = new Vector3(newVec.x, newVec.y + 1, newVec.z);
                    shotObject = PoolBoss.SpawnInPool(attackBulletName, newVec2, Quaternion.LookRotation(transform.forward));
                    attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    if (attackType == 5)
                    {
                        attackStatus.SetElectronicType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType, target);
                    }
                    else
                    {
                        attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    }
                }
                else
                {
                    Vector3 newVec = Quaternion.Euler(0, -15.0f, 0) * transform.forward;
                    newVec.Normalize();
                    //1
                    Transform shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(newVec));
                    EnemyBasicAttack attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                    newVec = Quaternion.Euler(0, 15.0f, 0) * transform.forward;
                    newVec.Normalize();
                    //2
                    shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(newVec));
                    attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                    attackStatus.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);
                }
            }
        }
        else if (attackType == 4)//수류탄
        {
            // Spawns attackDirectionAmount grenades from the same point with no rotation.
            // SetGrenadeAttackType receives no target, speed or life.
            for (int i = 0; i < attackDirectionAmount; i++)
            {
                Transform shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.identity);
                EnemyBasicAttack attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                attackStatus.SetGrenadeAttackType(power, armorPower, hitSound, hitEffect, hitStuckType);
            }
        }
        else if (attackType == 2)
        {
            // Spawns attackDirectionAmount arc shells aimed forward, each handed the target.
            for (int i = 0; i < attackDirectionAmount; i++)
            {
                Transform shotObject = PoolBoss.SpawnInPool(attackBulletName, shotPoint, Quaternion.LookRotation(transform.forward));
                EnemyBasicAttack attackStatus = shotObject.GetComponent<EnemyBasicAttack>();
                attackStatus.SetAttackArcType(power, armorPower, hitSound, hitEffect, hitStuckType, target);
            }
        }
    }

    /// <summary>
    /// During a fast charge that is not staggered, the trail is parented to the unit and kept in
    /// effectParent, so AttackInit or Die can despawn it. Bosses always use the large rush trail
    /// prefab there instead of effectName. In every other case the effect is spawned free-standing.
    /// </summary>
    void EffectPlay(string effectName)
    {
        if (isRushAttcking && ES != EnemyState.HitStuck)
        {
            if (isBossType)
            {
                effectParent = PoolBoss.SpawnInPool("Eff_BladeLine_RushAttack01_02_Prefab", new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.LookRotation(transform.forward));
                effectParent.transform.parent = gameObject.transform;
            }
            else
            {
                effectParent = PoolBoss.SpawnInPool(effectName, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.LookRotation(transform.forward));
                effectParent.transform.parent = gameObject.transform;
            }
        }
        else
        {
            PoolBoss.SpawnInPool(effectName, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.LookRotation(transform.forward));
        }
    }

    /// <summary>
    /// Spawns pooled coins at the unit's position: 1 to 3 for a regular unit, 10 to 19 for a boss,
    /// with the loop bound re-rolled on every pass.
    /// </summary>
    void DropPlayerCoin()
    {
        Vector3 coinDrop;
        Vector3 newVec = transform.position;
        coinDrop = new Vector3(newVec.x, transform.position.y, transform.position.z);
        int coinDropCheck = 0;

        coinDropCheck = Random.Range(1, 100);
        if (!isBossType)
        {
            for (int i = 0; i < UnityEngine.Random.Range(1, 4); i++)
            {
                PoolBoss.SpawnInPool("Item_Coin_01_Prefab", coinDrop, Quaternion.identity);
            }
        }
        else
        {
            for (int i = 0; i < UnityEngine.Random.Range(10, 20); i++)
            {
                PoolBoss.SpawnInPool("Item_Coin_01_Prefab", transform.position, Quaternion.identity);
            }
        }
    }
    /// <summary>
    /// Self-destruct used by blast units. It marks the unit dead, lowers both enemy counters and
    /// despawns it, but gives no kill credit, score, coins, slide or player callbacks.
    /// </summary>
    void DieBlast()
    {
        if (ES != EnemyState.Die && hp > 0)
        {
            StopAllCoroutines();

            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("Enemy_Destroy", transform);
            }
            else
            {
                MasterAudio.PlaySoundAndForget("Enemy_Destroy");
            }

            movePossible = false;
            ES = EnemyState.Die;

            Common.enemyCountCheck -= 1;
            Common.enemyCount -= 1;
            hp -= 6000;
            speed = 0;
            AttackSignOff();
            DestroyEnemy();
        }
    }

    /// <summary>
    /// The kill path, guarded by ES so it runs once. A boss tells the UI and, while under the cap,
    /// adds a boss kill and score; a regular unit adds a kill while under its cap. It despawns the
    /// attached trail and ground marker, starts the death slide, drops coins, lowers the counters
    /// and credits the player with OneShotKill and AttackSuccess before DestroyEnemy.
    /// </summary>
    void Die()
    {
        if (ES != EnemyState.Die)
        {
            // Stops a running hit blink, so it cannot recolour the material after the unit is
            // gone.
            StopAllCoroutines();

            if (isBossType)
            {
                UI.EnemyBossDie();
                // killBossEnemyNumbers stops at killBossEnemyNumbersMax, and score is only added
                // while it is under the cap.
                if (Common.killBossEnemyNumbers < Common.killBossEnemyNumbersMax)
                {
                    Common.killBossEnemyNumbers += 1;

                    // Game modes 1 to 100 give 5 points per boss kill, 101 to 200 give 10; any
                    // other mode gives 15.
                    if (Common.gameMode >= 1 && Common.gameMode <= 100)
                    {
                        Common.playerScore += 5;
                    }
                    else if (Common.gameMode >= 101 && Common.gameMode <= 200)
                    {
                        Common.playerScore += 10;
                    }
                    else
                    {
                        Common.playerScore += 15;
                    }
                }
            }
            else
            {
                if (Common.killEnemyNumbers < Common.killEnemyNumbersMax)
                {
                    Common.killEnemyNumbers += 1;
                }
            }

            if (effectParent != null)
            {
                effectParent.GetComponent<AutoDespawn>().Despawn();
                effectParent = null;
            }

            if (roundcAttackSign != null)
            {
                roundcAttackSign.GetComponent<CFX_AutoDestructShuriken1>().Despawn();
                roundcAttackSign = null;
            }

            //Play Sound
            if (Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("Enemy_Destroy", transform);
            }
            else
            {
                MasterAudio.PlaySoundAndForget("Enemy_Destroy");
            }

            movePossible = false;
            player.OneShotKill();
            // Starts the same slide as a type-1 stagger.
            HitThrowMoveOn();
            DropPlayerCoin();
            ES = EnemyState.Die;

            Common.enemyCountCheck -= 1;
            Common.enemyCount -= 1;
            speed = 0;
            hp -= 6000;
            AttackSignOff();
            player.AttackSuccess();
            DestroyEnemy();
        }
    }

    /// <summary>
    /// Runs at most once per life; OnEnable and OnDisable reset destroyEnemyOnlyOneCheck. It shows
    /// the destruction effect during play, or the spawn effect otherwise, resets the colours and
    /// returns the object to the PoolBoss pool.
    /// </summary>
    void DestroyEnemy()
    {
        if (destroyEnemyOnlyOneCheck == 0)
        {
            destroyEnemyOnlyOneCheck = 1;

            if (Common.GameProgress)
            {
                DestructionEffect();
            }
            else
            {
                SpawnEffect();
            }
            bodyMat.material.SetColor("_Color", SetBasicColor);
            bodyMat.material.SetColor("_HColor", SetBasicHColor);
            PoolBoss.Despawn(transform);
        }
    }
}
