/*
 * Drives a pooled, summoned helper bot that chases and strikes enemies, can be pulled toward a
 * Magnet-tagged object, and leaves the scene by dying, by exploding, or by retreating when no
 * enemy remains. OnEnable rolls its hp, power and speed from Common_CharacterDB and the player's
 * buff flags, and Start caches the renderer and the UI. Each FixedUpdate scales the bomb area and
 * applies drag, lunge and knockback motion. Then, while movePossible is true, it retargets and
 * either runs or attacks. Hits, death and removal share hp, movePossible and
 * destroyEnemyOnlyOneCheck, which OnDisable resets for the next spawn.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;

public class RemoteBot_AI_Controller : MonoBehaviour {
    public int remoteBotID;

    public RemoteBotState RS;

    public Animator anim;

    private string characterName;

    public float hp;

    private float maxHp;

    public float power;

    public float speed;

    private float attackSpeed;

    float attackRange;

    private float hitBack;

    private float hitThrowDistance;

    float attackMoveDistance;

    /// <summary>
    /// Bomb area scale limits. Below bombRangeMin the area grows quickly, between the two it grows
    /// slowly, and above bombRangeMax it stops growing.
    /// </summary>
    float bombRangeMax = 2f;

    float bombRangeMin = 0.6f;

    public GameObject BombArea;

    public GameObject BombText;

    public bool isBossType;

    public bool isSuperArmor;

    public bool isFollowAttack;

    public GameObject hitBlinkObject;

    public int appearEffectInit;

    string shotSoundName;

    Renderer bodyMat;

    public Player_Controller player;

    GameObject[] enemys;

    public Transform target;

    public GameObject lamp;

    Enemy_AI_Controller targetController;

    public ObjectShake objectShake;

    Color SetBasicColor;
    Color SetBasicHColor;

    /// <summary>
    /// Current bomb area scale. RemoteBotBomob uses it times 3.6 as the blast radius, so 0.6 gives
    /// 2.16 units and 2 gives 7.2.
    /// </summary>
    public float bombRangeSize;

    /// <summary>
    /// When true, FixedUpdate shrinks the bomb area instead of growing it. DestroyEnemy sets it
    /// before the bot leaves.
    /// </summary>
    public bool disappearCheck;

    /// <summary>
    /// Knockback slide state: while hitThrowCheck holds, HitThrowMove moves the bot along
    /// hitTransform by hitThrowAwayDistance each step.
    /// </summary>
    bool hitThrowCheck;
    float hitThrowAwayDistance;

    /// <summary>
    /// While true during the Attack state, ComboAttackMove pushes the bot forward at
    /// attackMoveDistance units per second.
    /// </summary>
    public bool attackMoveCheck;

    float TimeCheck;

    public bool isDrag;

    /// <summary>
    /// Drag speed, reset to 30 by DragStart and decayed by 10 percent per FixedUpdate in DragMe.
    /// </summary>
    float dragSpeed = 30f;

    UI_Controller UI;

    public bool isStuck;

    /// <summary>
    /// Knockback direction set by HitBackMove. Hit and HitThrowMove both move along it, so its
    /// length scales the push.
    /// </summary>
    Vector3 hitTransform;

    /// <summary>
    /// Gates the AI part of FixedUpdate. Attack, HitStuck, Die and DestroyEnemy clear it, and
    /// AttackBack and HitStuckBack set it again.
    /// </summary>
    public bool movePossible = true;

    /// <summary>
    /// Becomes 1 on the first DestroyEnemy call so later calls do nothing; OnDisable sets it back
    /// to 0.
    /// </summary>
    public int destroyEnemyOnlyOneCheck;

    void OnEnable()
    {
        // Runs on every activation from the pool, so all per-spawn stats are rebuilt here rather
        // than in Start.
        characterName = Common_CharacterDB.player2_SkillCallRemoteBotName;
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
        // Example: with stat 80, grade 2 and increase 10, basicHp is 100, which without buffs
        // gives hp 120 and power 70 below.
        float basicHp = Common_CharacterDB.player2_SkillCallRemoteBotStat + Common_CharacterDB.player2_SkillCallRemoteBotStatGrade * Common_CharacterDB.player2_SkillCallRemoteBotIncreaseStat;

        // Picks one multiplier: the overdrive value alone, the item power-up value alone, or the
        // combined value when both flags are set.
        if (player.item_PowerUpCheck || player.overDriveCheck)
        {
            if (!player.item_PowerUpCheck)
            {
                hp = (int)(basicHp * 1.2f * Common_CharacterDB.playerOverDrivePowerUp);
                power = basicHp * 0.7f * Common_CharacterDB.playerOverDrivePowerUp;
            }
            else if (!player.overDriveCheck)
            {
                hp = (int)(basicHp * 1.2f * Common_CharacterDB.playerItemPowerUp);
                power = basicHp * 0.7f * Common_CharacterDB.playerItemPowerUp;
            }
            else
            {
                hp = (int)(basicHp * 1.2f * Common_CharacterDB.overDriveItemPowerUp);
                power = basicHp * 0.7f * Common_CharacterDB.overDriveItemPowerUp;
            }
        }
        else
        {
            hp = (int)(basicHp * 1.2f);
            power = basicHp * 0.7f;
        }

        // Both values are truncated to whole numbers, and maxHp keeps the starting hp for the HP
        // UI updates in Hit.
        power = (int)power;
        hp = (int)hp;
        maxHp = hp;

        if (player.item_SpeedUpCheck)
        {
            speed = Common_CharacterDB.player2_SkillCallRemoteBotSpeed * Common_CharacterDB.playerItemSpeedUp;
        }
        else
        {
            speed = Common_CharacterDB.player2_SkillCallRemoteBotSpeed;
        }

        // hitBack scales the instant push in Hit, and hitThrowDistance is the base of the slide
        // started by HitThrowMoveOn.
        hitBack = 1f;
        hitThrowDistance = 0.22f;

        // attackMoveDistance is the lunge speed used by ComboAttackMove, and attackSpeed 0 is
        // handed to each basic attack shot.
        attackMoveDistance = 12f;
        attackSpeed = 0f;

        attackRange = 2.5f;

        SpawnEffect();

        // The collider stays off for the first 0.5 seconds after spawning, and then ColliderOn
        // turns it back on.
        GetComponent<SphereCollider>().enabled = false;
        Invoke("ColliderOn", 0.5f);

        // Restarting at 0.1, below bombRangeMin, means the fast growth phase runs first.
        bombRangeSize = 0.1f;

        movePossible = true;

        disappearCheck = false;

        // The lamp is shown only when an object named StageLightSet exists in the scene.
        if (GameObject.Find("StageLightSet") != null)
        {
            lamp.SetActive(true);
        }
        else
        {
            lamp.SetActive(false);
        }

        // Every living Enemy or EnemyBot within 20 units gets ChangeTarget called when the bot
        // appears.
        Collider[] baseArea = Physics.OverlapSphere(transform.position, 20f);

        for (int i = 0; i < baseArea.Length; i++)
        {
            if (baseArea[i].CompareTag("Enemy"))
            {
                Enemy_AI_Controller result = baseArea[i].GetComponent<Enemy_AI_Controller>();
                if (result.hp > 0)
                {
                    result.ChangeTarget();
                }
            }

            if (baseArea[i].CompareTag("EnemyBot"))
            {
                EnemyBot_AI_Controller result = baseArea[i].GetComponent<EnemyBot_AI_Controller>();
                if (result.hp > 0)
                {
                    result.ChangeTarget();
                }
            }
        }

        // If no Enemy-tagged object exists, FindEnemy sends the bot straight into its retreat
        // sequence.
        FindEnemy();
    }

    void ColliderOn()
    {
        GetComponent<SphereCollider>().enabled = true;
    }

    void OnDisable()
    {
        // Resets per-spawn state so the pooled object can be respawned: the destroy guard,
        // movement, knockback, the state, and the bomb area scale back to 0.1, leaving the
        // collider disabled.
        gameObject.GetComponent<SphereCollider>().enabled = true;

        destroyEnemyOnlyOneCheck = 0;
        movePossible = true;
        hitThrowCheck = false;

        RS = RemoteBotState.Idle;

        GetComponent<SphereCollider>().enabled = false;
        BombArea.transform.localScale = new Vector3(0.1f, 0.1f, 0.5f);
    }
    
    void SpawnEffect()
    {
        // The spawn effect appears only while Common.GameProgress is true.
        if (Common.GameProgress)
        {
            Vector3 appearEffectPosition;
            appearEffectPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            PoolBoss.SpawnInPool("Eff_CallRemoteBot_01_Prefab", appearEffectPosition, Quaternion.Euler(-90, 0, 0));
        }
    }

    void Start()
    {
        // Start runs once per object, not once per pool spawn, so only references and the blink
        // reset colors are cached here.
        bodyMat = hitBlinkObject.GetComponent<Renderer>();
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();

        SetBasicColor = new Color(1f, 1f, 1f);
        SetBasicHColor = new Color(0.6f, 0.6f, 0.6f);
    }

    void BombRangeGrow()
    {
        // Called each FixedUpdate while disappearCheck is false and the player is not using a
        // skill. Starting at 0.1, the area grows at 1 per second and passes 0.6 in about half a
        // second. It then grows at 0.1 per second, reaches 2 after about 14 more seconds, and
        // stops once it exceeds 2.
        if (!player.isSkillUse)
        {
            if (bombRangeSize <= bombRangeMax && bombRangeSize >= bombRangeMin)
            {
                bombRangeSize += Time.deltaTime * 0.1f;
                BombArea.transform.localScale = new Vector3(bombRangeSize, bombRangeSize, 0.5f);
            }
            else if (bombRangeSize <= bombRangeMax)
            {
                bombRangeSize += Time.deltaTime;
                BombArea.transform.localScale = new Vector3(bombRangeSize, bombRangeSize, 0.5f);
            }
        }
    }

    void BombRangeSmall()
    {
        // Shrinks at 3 per second once disappearCheck is set, so from the maximum of 2 it takes
        // about two thirds of a second.
        if (bombRangeSize > 0f)
        {
            bombRangeSize -= Time.deltaTime * 3;
            BombArea.transform.localScale = new Vector3(bombRangeSize, bombRangeSize, 0.5f);
        }
    }

    void FindEnemy()
    {
        // Takes whichever Enemy-tagged object FindGameObjectWithTag returns, not the nearest one,
        // and EnemyBot-tagged objects are never chosen as targets. With none left, the bot idles
        // and starts DestroyEnemy with the retreat caption.
        if (GameObject.FindGameObjectWithTag("Enemy") != null)
        {
            target = GameObject.FindGameObjectWithTag("Enemy").transform;
            targetController = target.GetComponent<Enemy_AI_Controller>();
        }
        else
        {
            Idle();
            StartCoroutine(DestroyEnemy(1));
        }
    }

    void EnemyFind()
    {
        // Keeps the current target until its controller reports hp at or below zero or the Die
        // state, then picks a new one the same way FindEnemy does.
        if (targetController != null)
        {
            if (targetController.hp <= 0 || targetController.ES == EnemyState.Die)
            {
                if (GameObject.FindGameObjectWithTag("Enemy") != null)
                {
                    target = GameObject.FindGameObjectWithTag("Enemy").transform;
                    targetController = target.GetComponent<Enemy_AI_Controller>();
                }
                else
                {
                    Idle();
                    StartCoroutine(DestroyEnemy(1));
                }
            }
        }
        else
        {
            FindEnemy();
        }
    }

    void FixedUpdate()
    {
        // The motion helpers below run every step regardless of movePossible, so drag, lunges and
        // knockback continue during attacks and hit stun. Only targeting and movement decisions
        // are gated.
        if (!disappearCheck)
        {
            BombRangeGrow();
        }
        else
        {
            BombRangeSmall();
        }

        // 드래그 되고 있는가
        DragMe();

        // 전진하면서 공격
        ComboAttackMove();

        // 몸뚱아리가 밀리는 현상
        HitThrowMove();

        if (movePossible)
        {
            if (Common.GameProgress)
            {
                if (RS != RemoteBotState.Die && !isDrag)
                {
                    // 타겟이 있는가

                    EnemyFind();

                    DistanceCheck();
                }
            }
            else
            {
                // Once the game stops progressing the bot retreats. This starts a coroutine every
                // step, but the DestroyEnemy guard keeps all calls after the first from doing
                // anything.
                Idle();
                StartCoroutine(DestroyEnemy(1));
            }
        }
    }

    void HitThrowMoveOn()
    {
        // Starts a knockback slide with a random distance of 90 to 110 percent of
        // hitThrowDistance, which is 0.198 to 0.242 units.
        hitThrowCheck = true;
        hitThrowAwayDistance = Random.Range(hitThrowDistance * 0.9f, hitThrowDistance * 1.1f);
    }

    void HitThrowMoveOff()
    {
        hitThrowCheck = false;
    }

    public void HitThrowMove()
    {
        // Each step multiplies the distance by 0.9 before moving. From 0.22 the slide lasts 30
        // steps and covers roughly 1.9 units along hitTransform.
        if (hitThrowCheck)
        {
            hitThrowAwayDistance *= 0.9f;
            transform.position += hitTransform * hitThrowAwayDistance;

            if (hitThrowAwayDistance <= 0.01f)
            {
                hitThrowCheck = false;
            }
        }
    }

    public void RemoteBotBomob()
    {
        // Explodes only while the game progresses and the player's isArmorBreak flag is false.
        // Damage is power times 1.1 times the same buff multiplier OnEnable uses, so power 70
        // without buffs deals 77.
        if (Common.GameProgress && !player.isArmorBreak)
        {
            Collider[] baseAreaList = Physics.OverlapSphere(transform.position, bombRangeSize * 3.6f);

            for (int i = 0; i < baseAreaList.Length; i++)
            {
                if (baseAreaList[i].CompareTag("Enemy"))
                {
                    Enemy_AI_Controller result = baseAreaList[i].GetComponent<Enemy_AI_Controller>();
                    if (result.hp > 0)
                    {
                        // Enemies in the blast get a knockback direction opposite their own facing
                        // before the hit, while EnemyBots below only take damage.
                        result.HitBackMove(-(result.transform.forward));

                        if (player.item_PowerUpCheck || player.overDriveCheck)
                        {
                            if (!player.item_PowerUpCheck)
                            {
                                result.Hit(power * 1.1f * Common_CharacterDB.playerOverDrivePowerUp, 1);
                            }
                            else if (!player.overDriveCheck)
                            {
                                result.Hit(power * 1.1f * Common_CharacterDB.playerItemPowerUp, 1);
                            }
                            else
                            {
                                result.Hit(power * 1.1f * Common_CharacterDB.overDriveItemPowerUp, 1);
                            }
                        }
                        else
                        {
                            result.Hit(power * 1.1f, 1);
                        }
                    }
                    // A hit sound plays for every Enemy-tagged collider in range, including ones
                    // already at zero hp.
                    if ((int)Common.Option_3DSound == 1)
                    {
                        MasterAudio.PlaySound3DAndForget("Hit_Enemy3", transform);
                    }
                    else
                    {
                        MasterAudio.PlaySound3DAndForget("Hit_Enemy3", transform);
                    }
                }

                if (baseAreaList[i].CompareTag("EnemyBot"))
                {
                    EnemyBot_AI_Controller result = baseAreaList[i].GetComponent<EnemyBot_AI_Controller>();
                    if (result.hp > 0)
                    {
                        if (player.item_PowerUpCheck || player.overDriveCheck)
                        {
                            if (!player.item_PowerUpCheck)
                            {
                                result.Hit(power * 1.1f * Common_CharacterDB.playerOverDrivePowerUp);
                            }
                            else if (!player.overDriveCheck)
                            {
                                result.Hit(power * 1.1f * Common_CharacterDB.playerItemPowerUp);
                            }
                            else
                            {
                                result.Hit(power * 1.1f * Common_CharacterDB.overDriveItemPowerUp);
                            }
                        }
                        else
                        {
                            result.Hit(power * 1.1f);
                        }
                    }
                    if ((int)Common.Option_3DSound == 1)
                    {
                        MasterAudio.PlaySound3DAndForget("Hit_Enemy2", transform);
                    }
                    else
                    {
                        MasterAudio.PlaySound3DAndForget("Hit_Enemy2", transform);
                    }
                }
            }

            // Zeroing hp makes Hit ignore any further damage before the bot is returned to the
            // pool.
            hp = 0;

            if ((int)Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("Hit_Skill_GiantSpanner_Pop", transform);
            }
            else
            {
                MasterAudio.PlaySound3DAndForget("Hit_Skill_GiantSpanner_Pop", transform);
            }

            PoolBoss.SpawnInPool("Eff_BigBomb_01_Prefab", transform.position, Quaternion.Euler(-90f, 0f, 0f));

            PoolBoss.Despawn(transform);

            Common.cameraShakeTime = 0.2f;
        }
    }

    void AttackMoveOn()
    {
        attackMoveCheck = true;
    }

    void AttackMoveOff()
    {
        attackMoveCheck = false;
    }

    void ComboAttackMove()
    {
        if (RS == RemoteBotState.Attack)
        {
            if (attackMoveCheck)
            {
                // Translate moves along local forward, so the lunge follows the rotation Attack
                // set toward the target.
                transform.Translate(Vector3.forward * Time.deltaTime * attackMoveDistance);
            }
        }
    }

    void DistanceCheck()
    {
        // Player skill use forces Idle every step. Otherwise the bot runs while farther than
        // attackRange (2.5 units) and attacks at or within it, and a null target triggers a new
        // search.
        if (player.isSkillUse == true)
        {
            Idle();

            return;
        }

        if (target != null)
        {
            if (Vector3.Distance(target.position, transform.position) > attackRange)
            {
                Run();
            }
            else
            {
                if (Vector3.Distance(target.position, transform.position) <= attackRange)
                {
                    AttackCheck();
                }
            }
        }
        else
        {
            FindEnemy();
        }
    }

    public void BasicAttackShot()
    {
        Vector3 appearAttackPosition;
        // Spawns the wide basic attack 1 unit above the bot, facing its forward, and hands it the
        // bot's power, attackSpeed 0 and the Hit_Enemy1 sound.
        appearAttackPosition = new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z);
        Transform Attack = PoolBoss.SpawnInPool("PlayerBasicAttackWide_Prefab", appearAttackPosition, Quaternion.LookRotation(transform.forward));
        PlayerBasicAttack attackController = Attack.GetComponent<PlayerBasicAttack>();
        attackController.SetAttackType(power, attackSpeed, "Hit_Enemy1", 1, 1);
    }

    void Idle()
    {
        // Idle and Run both call HitStuckBack first, so entering either state clears hit stun and
        // re-enables movement.
        HitStuckBack();
        RS = RemoteBotState.Idle;

        anim.SetBool("Idle", true);
        anim.SetBool("Run", false);
        anim.SetBool("RunAway", false);
    }

    void Run()
    {
        HitStuckBack();
        RS = RemoteBotState.Run;

        anim.SetBool("Idle", false);
        anim.SetBool("Run", true);
        anim.SetBool("RunAway", false);

        // Looking at the target with its y replaced by the bot's own keeps the rotation flat, so
        // the bot never tilts up or down.
        transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);

        transform.position += transform.forward * speed * Time.deltaTime;
    }

    void FollowAttack()
    {
        transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);
    }

    // 드래그 모션
    public void DragStart()
    {
        isDrag = true;
        dragSpeed = 30f;
    }

    // 드래그 하는 중
    void DragMe()
    {
        // Pulls the bot toward the Magnet-tagged object that FindGameObjectWithTag returns, and
        // ends the drag at once if there is none. Speed decays from 30 by 10 percent per step and
        // drops to 0.1 after about 55 steps. Reaching that, or coming within 1 unit, schedules
        // DragForceOff half a second later.
        if (isDrag)
        {
            anim.SetBool("Idle", true);
            anim.SetBool("Run", false);
            // This local shadows the target field, so dragging does not change the attack target.
            Transform target;

            if (GameObject.FindGameObjectWithTag("Magnet") != null)
            {
                target = GameObject.FindGameObjectWithTag("Magnet").transform;
            }
            else
            {
                isDrag = false;
                return;
            }

            transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);

            dragSpeed *= 0.9f;
            transform.position += transform.forward * dragSpeed * Time.deltaTime;

            if (Vector3.Distance(transform.position, target.position) < 1f)
            {
                Invoke("DragForceOff", 0.5f);
            }

            if (dragSpeed <= 0.1f)
            {
                Invoke("DragForceOff", 0.5f);
            }
        }
    }

    void DragForceOff()
    {
        isDrag = false;
    }

    void AttackCheck()
    {
        // Faces the target and attacks only when the player is not using a skill and the target
        // still has hp.
        if (!player.isSkillUse)
        {
            transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);

            if (targetController.hp > 0)
            {
                Attack();
            }
        }
    }

    void Attack()
    {
        // Stops AI movement until AttackBack or HitStuckBack sets movePossible again, and clears
        // attackMoveCheck so a lunge starts only when AttackMoveOn is called.
        AttackMoveOff();

        transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);

        movePossible = false;
        RS = RemoteBotState.Attack;

        anim.SetBool("Idle", false);
        anim.SetBool("Run", false);
        anim.SetTrigger("Attack");
    }

    public void RemoteBotSkill()
    {
        // Ends any attack, turns to a fixed yaw of -180 degrees and plays the Skill animation, the
        // same pose DestroyEnemy uses before leaving.
        AttackBack();

        transform.rotation = Quaternion.Euler(new Vector3(0.1f, -180, 0.1f));

        anim.SetTrigger("Skill");
    }

    public void Hit(float currentPower, int stuckType)
    {
        // Ignored once hp is zero or while the player uses a skill. Damage is truncated before
        // subtracting, so 12.9 removes 12. The bot is pushed by hitBack (1) times hitTransform, in
        // whatever direction the last HitBackMove set.
        if (hp > 0 && !player.isSkillUse)
        {
            Vector3 effectPosition;
            effectPosition = new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z);
            PoolBoss.SpawnInPool("Eff_HitCircle_01_Prefab", effectPosition, Quaternion.identity);

            objectShake.ShakingStart(0.1f);
            StartCoroutine("HitMaterialBlink");

            hp -= (int)currentPower;

            if (isBossType)
            {
                UI.BossHpUIUpdate(characterName, hp, maxHp);
            }
            else
            {
                UI.EnemyHpUIUpdate(characterName, hp, maxHp);
            }

            transform.position += hitTransform * hitBack;

            if (hp <= 0)
            {
                Die();
            }
            else
            {
                HitStuck(stuckType);

                anim.SetBool("Idle", false);
                anim.SetBool("Run", false);
            }
        }
    }

    void HitStuck(int stuckType)
    {
        // Super armor skips stun entirely. The HitStuck trigger fires only on the first hit until
        // HitStuckBack clears isStuck, but every hit refreshes the stun state and stops movement.
        if (!isSuperArmor)
        {
            if (!isStuck)
            {
                anim.SetTrigger("HitStuck");
                anim.SetInteger("HitStuckID", stuckType);
            }
            isStuck = true;

            movePossible = false;

            RS = RemoteBotState.HitStuck;

            anim.SetBool("Idle", true);
            anim.SetBool("Run", false);
        }
    }

    IEnumerator HitMaterialBlink()
    {
        // Turns both shader colors red for 0.2 seconds, then restores the white and grey values
        // cached in Start.
        bodyMat.material.SetColor("_Color", Color.red);
        bodyMat.material.SetColor("_HColor", Color.red);

        yield return new WaitForSeconds(0.2f);

        bodyMat.material.SetColor("_Color", SetBasicColor);
        bodyMat.material.SetColor("_HColor", SetBasicHColor);
    }

    void AttackBack()
    {
        // Returns from an attack: plays AttackBack, allows movement again and stops the forward
        // lunge.
        anim.SetTrigger("AttackBack");

        movePossible = true;

        AttackMoveOff();
    }

    void HitStuckBack()
    {
        movePossible = true;
        isStuck = false;
    }

    public void EnemyEvade()
    {
        // Shows miss feedback (blink, shake and the fail effect) without changing hp.
        StartCoroutine("HitMaterialBlink");
        objectShake.ShakingStart(0.1f);

        Vector3 effectPosition;
        effectPosition = new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z);

        PoolBoss.SpawnInPool("Eff_AttackFail_Prefab", effectPosition, Quaternion.identity);
    }

    public void HitBackMove(Vector3 vectorPosition)
    {
        // Only stores the direction. Hit applies it once, and HitThrowMove applies it throughout
        // the slide.
        hitTransform = vectorPosition;
    }

    void EffectPlay(string effectName)
    {
        PoolBoss.SpawnInPool(effectName, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.LookRotation(transform.forward));
    }

    void Die()
    {
        // Stops movement, starts the knockback slide, and runs DestroyEnemy with type 0 for the
        // red defeat caption.
        movePossible = false;
        HitThrowMoveOn();
        RS = RemoteBotState.Die;
        anim.SetTrigger("Die");

        speed = 0;

        StartCoroutine(DestroyEnemy(0));
    }

    public void DestroyImmediately()
    {
        // Leaves at once with the spawn effect and the blue caption, skipping DestroyEnemy's
        // delays and its once-only guard.
        Vector3 appearEffectPosition;
        appearEffectPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        PoolBoss.SpawnInPool("Eff_CallRemoteBot_01_Prefab", appearEffectPosition, Quaternion.Euler(-90, 0, 0));

        UI.captionBig.gradientTop = new Color(0f, 0.83f, 1f);
        UI.captionBig.gradientBottom = new Color(0f, 0.27f, 0.85f);
        UI.CaptionView(Localization.Get("RemoteBotCap01_01"), Localization.Get("RemoteBotCap01_02"));

        PoolBoss.Despawn(transform);
    }

    public IEnumerator DestroyEnemy(int dieTpye)
    {
        // Runs once per spawn because of destroyEnemyOnlyOneCheck. Type 0 shows the red defeat
        // caption and any other value shows the blue one. After 0.3 seconds, a bot that still has
        // hp turns to -180, plays Skill and shrinks its bomb area. After 0.7 more seconds the
        // effect and sound play, and 0.1 seconds later the bot returns to the pool, 1.1 seconds in
        // total.
        if (destroyEnemyOnlyOneCheck == 0)
        {
            // UI is looked up again because this can run from OnEnable through FindEnemy, before
            // Start has cached it on first activation.
            UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();

            destroyEnemyOnlyOneCheck = 1;
            movePossible = false;

            if (dieTpye == 0)
            {
                UI.captionBig.gradientTop = Color.red;
                UI.captionBig.gradientBottom = new Color(0.4f, 0, 0);
                UI.CaptionView(Localization.Get("RemoteBotCap02_01"), Localization.Get("RemoteBotCap02_02"));
            }
            else
            {
                UI.captionBig.gradientTop = new Color(0f, 0.83f, 1f);
                UI.captionBig.gradientBottom = new Color(0f, 0.27f, 0.85f);
                UI.CaptionView(Localization.Get("RemoteBotCap01_01"), Localization.Get("RemoteBotCap01_02"));
            }

            yield return new WaitForSeconds(0.3f);

            if (hp > 0)
            {
                target = null;
                transform.localEulerAngles = new Vector3(0.1f, -180, 0.1f);
                anim.SetTrigger("Skill");
                disappearCheck = true;
            }

            yield return new WaitForSeconds(0.7f);

            Vector3 appearEffectPosition;
            appearEffectPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            PoolBoss.SpawnInPool("Eff_CallRemoteBot_01_Prefab", appearEffectPosition, Quaternion.Euler(-90, 0, 0));
            if ((int)Common.Option_3DSound == 1)
            {
                MasterAudio.PlaySound3DAndForget("Skill_CallRemoteBot", transform);
            }
            else
            {
                MasterAudio.PlaySound3DAndForget("Skill_CallRemoteBot", transform);
            }

            yield return new WaitForSeconds(0.1f);

            PoolBoss.Despawn(transform);
        }
    }
}
