/*
 * Runs one pooled enemy robot. On activation it resets its state, picks a target and plays a spawn
 * effect, and SetBotInfo loads its stats and one of four projectile patterns. Each physics step it
 * turns toward the target and counts down a random 3 to 7 second wait, after which Attack shows
 * the warning signs and fires the Attack animation trigger. AttackShot spawns the pattern's
 * projectiles from the pool, and AttackBack ends the attack and restarts the wait. Hit and HitBack
 * bracket a stun the same way through the shared attackOnCheck flag. Die runs at most once per
 * activation, lowers the owning enemy's bot count and returns the object to the pool.
 */
using DarkTonic.MasterAudio;
using System.Collections;
using UnityEngine;

// 로봇 형 적 시스템

public class EnemyBot_AI_Controller : MonoBehaviour
{
    //적 메뉴 출력 기본 변수
    private string characterName;

    //봇 공격 관련 변수
    public EnemyBotState ES;
    public Animator anim;
    /// <summary>
    /// In this class hp is only set from int casts, so a value of 100.9 given to SetBotInfo is
    /// stored as 100.
    /// </summary>
    public float hp;
    float maxHp;
    private float power; //공격력
    private float armorPower; //방어력
    /// <summary>
    /// Value 1 is a twin spread shot, 2 is three arc shells, 3 is a laser and 4 is five grenades;
    /// it picks both the settings in SetBotInfo and the spawn branch in AttackShot.
    /// </summary>
    private int attackType; //공격 패턴 정보

    private int attackDirectionAmount; //에너미 공격 -상하좌우-
    private float attackLife; //에너미 공격 지속시간
    private float attackSpeed; //에너미 공격 속도
    private float attackRange; //단거리 공격 범위

    private string attackBulletName; //에너미 공격 투사체 종류
    private string shotSound; //공격 발사음
    private string hitSound; //피격 사운드
    private string hitEffect; //피격 이펙트
    /// <summary>
    /// Passed to every projectile: 0 for types 1 to 3 and 1 for grenades.
    /// </summary>
    private int hitStuckType; //경직 방식

    public GameObject AttackSign; //공격 사인
    public GameObject RangeAttackSign; //공격 사인

    public GameObject hitBlinkObject;
    /// <summary>
    /// Base _Color and _HColor values, restored after a hit blink and again before despawning.
    /// </summary>
    private Color SetBasicColor;
    private Color SetBasicHColor;
    public Renderer bodyMat;

    public ObjectShake objectShake;
    /// <summary>
    /// Seconds left before the next attack; it only counts down while attackOnCheck is false.
    /// </summary>
    public float attackTime;

    Player_Controller player;
    RemoteBot_AI_Controller remoteBot;
    Transform target;

    UI_Controller UI;
    Enemy_AI_Controller EC;
    /// <summary>
    /// Unity runs Start after the first OnEnable, so the name and UI reference here are only read
    /// later by Hit.
    /// </summary>
    private void Start()
    {
        characterName = Localization.Get("Enemy_Name_SubWeapon01");
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
    }
    /// <summary>
    /// True while attacking or stunned. It stops both the countdown in AttackCheck and the turning
    /// in FollowAttack. Attack and Hit set it; AttackBack and HitBack clear it.
    /// </summary>
    private bool attackOnCheck;
    /// <summary>
    /// Stays 0 until Die has run in this activation; OnEnable resets it so a reused pooled object
    /// can die again.
    /// </summary>
    public int destroyEnemyOnlyOneCheck;
    /// <summary>
    /// Runs on every pool spawn, so all per-life state is reset here rather than in Start.
    /// </summary>
    void OnEnable()
    {
        destroyEnemyOnlyOneCheck = 0;
        AttackSign.SetActive(false);
        RangeAttackSign.SetActive(false);
        attackOnCheck = false;
        attackTime = Random.Range(3f, 7f);
        SetBasicColor = new Color(1f, 1f, 1f);
        SetBasicHColor = new Color(0.6f, 0.6f, 0.6f);
        bodyMat.material.SetColor("_Color", SetBasicColor);
        bodyMat.material.SetColor("_HColor", SetBasicHColor);
        ChangeTarget();
        SpawnEffect();
    }
    /// <summary>
    /// hp is truncated toward zero (45.8 becomes 45) and also becomes maxHp for the HP bar. Any
    /// type outside 1 to 4 changes only the state, hp, maxHp, attackType and EC, and leaves the
    /// projectile settings as they were.
    /// </summary>
    public void SetBotInfo(int currentAttackType, float currentPower, float currentArmorPower, float currentHp, GameObject currentEnemy)
    { //타입을 받아 공격, 이동방식 초기값으로 설정
        ES = EnemyBotState.Idle;
        hp = (int)currentHp;
        maxHp = hp;

        attackType = currentAttackType;
        // Die lowers enemyBotNumber on this component, so EC has to be set before the bot can die.
        EC = currentEnemy.GetComponent<Enemy_AI_Controller>();
        if (currentAttackType == 1)
        {//전방방향의 구형탄
            attackBulletName = "Enemy_RangeAttack_Fire_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
            power = currentPower;
            armorPower = currentArmorPower;
            attackSpeed = 5f;
            attackLife = 4f;
            hitStuckType = 0;
        }
        else if (currentAttackType == 2)
        {//전방방향 포물선 굴곡탄
            attackBulletName = "Enemy_RangeAttack_ArcFire_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
            power = currentPower;
            armorPower = currentArmorPower;
            // Speed and life are stored for type 2 but not passed on, because AttackShot sets arc
            // shells up through SetAttackArcType, which takes the target instead.
            attackSpeed = 4f;
            attackLife = 4f;
            hitStuckType = 0;
        }
        else if (currentAttackType == 3)
        {
            attackBulletName = "Enemy_RangeAttack_Laser_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_Laser";
            power = currentPower;
            armorPower = currentArmorPower;
            attackSpeed = 0.1f;
            attackLife = 0.3f;
            hitStuckType = 0;
        }
        else if (currentAttackType == 4)
        {//전방방향 수류탄
            attackBulletName = "Enemy_MiddleAttack_Grenade_Prefab";
            hitSound = "Hit_Player";
            hitEffect = "Eff_HitCircle_01_Prefab";
            shotSound = "Shot_FireShot";
            power = currentPower;
            armorPower = currentArmorPower;
            // Grenades also skip speed and life, because SetGrenadeAttackType takes neither value.
            attackSpeed = 0;
            attackLife = 0.1f;
            hitStuckType = 1;
        }
    }
    /// <summary>
    /// This runs in FixedUpdate, so Time.deltaTime in AttackCheck returns the fixed step. At 0.02
    /// s, a 5 second wait takes 250 steps.
    /// </summary>
    void FixedUpdate()//적 행동 양식
    {
        if (Common.GameProgress && Common.GameProgressPlayer)
        {
            FollowAttack();
            AttackCheck();
        }
        else
        {//게임 종료시 터지는 판정
            // This is called on every step after the game stops; the guard in Die keeps it to one
            // run.
            Die();
        }

        //시스템 오류 돌발 상황 대비용
        if (target.CompareTag("RemoteBot") && remoteBot.hp <= 0)
        {
            player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
            target = player.transform;
        }
    }

    public void ChangeTarget()
    {
        if (GameObject.FindWithTag("RemoteBot") != null)
        {
            // Integer Random.Range excludes the upper bound. The values 0, 1 and 2 give the player
            // a 2 in 3 chance of being targeted and the RemoteBot a 1 in 3 chance.
            int selectTarget = Random.Range(0, 3);
            if (selectTarget >= 1)
            {//플레이어 타겟팅
                target = GameObject.FindWithTag("Player").transform;
                player = target.GetComponent<Player_Controller>();
            }
            else
            {//IFF 로봇 타겟팅
                target = GameObject.FindWithTag("RemoteBot").transform;
                remoteBot = target.GetComponent<RemoteBot_AI_Controller>();
            }
        }
        else
        {
            target = GameObject.FindWithTag("Player").transform;
            player = target.GetComponent<Player_Controller>();
        }
    }

    private void AttackCheck()
    {
        if (!attackOnCheck && attackTime > 0)
        {//공격 대기 -> 공격
            attackTime -= Time.deltaTime;
            // The state is forced to Idle on each counting step; only Attack changes it to Attack.
            ES = EnemyBotState.Idle;
        }
        else if (!attackOnCheck && attackTime <= 0)
        {
            // Attack sets attackOnCheck, so it runs once per countdown.
            Attack();
        }
        else if (attackOnCheck)
        {
            //공격중일 때 움직이지 않음...

        }
    }

    private void Attack()
    {
        if (!attackOnCheck)
        {
            // Stays true until AttackBack or HitBack clears it, so turning and the countdown stay
            // frozen for the whole attack.
            attackOnCheck = true;
            ES = EnemyBotState.Attack;
            AttackSign.SetActive(true);
            RangeAttackSign.SetActive(true);
            anim.SetTrigger("Attack");
        }
    }

    /// <summary>
    /// Restarts the 3 to 7 second wait. AttackShot or Hit has already hidden RangeAttackSign, so
    /// only AttackSign is cleared here.
    /// </summary>
    public void AttackBack()
    {//공격 종료
        AttackSign.SetActive(false);
        attackOnCheck = false;
        attackTime = Random.Range(3f, 7f);
    }

    /// <summary>
    /// Plays the shot sound, in 3D when Option_3DSound is 1. It then spawns projectiles 1.1 units
    /// above the pivot along the bot's current facing, which has not changed since the attack
    /// began.
    /// </summary>
    private void AttackShot()
    {//타입별 공격 방식 판정
        AttackSign.SetActive(false);
        RangeAttackSign.SetActive(false);
        if (((int)(Common.Option_3DSound)) == 1)
        {
            MasterAudio.PlaySound3DAndForget(shotSound, transform);
        }
        else
        {
            MasterAudio.PlaySoundAndForget(shotSound);
        }
        Vector3 newPosition = new Vector3(transform.position.x, transform.position.y + 1.1f, transform.position.z);
        Vector3 attackTargetVector;
        if (attackType == 1)
        {//정면 방향 구형탄 양쪽으로 15도 확산
            // Rotating forward by -15 and +15 degrees about Y gives two shots 30 degrees apart,
            // with none aimed straight ahead.
            attackTargetVector = Quaternion.Euler(0, -15, 0) * transform.forward;
            attackTargetVector.Normalize();
            Transform newBullet1 = PoolBoss.SpawnInPool(attackBulletName, newPosition, Quaternion.LookRotation(attackTargetVector));
            EnemyBasicAttack newControl1 = newBullet1.GetComponent<EnemyBasicAttack>();
            newControl1.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);//공격수치 조절

            attackTargetVector = Quaternion.Euler(0, 15, 0) * transform.forward;
            attackTargetVector.Normalize();
            Transform newBullet2 = PoolBoss.SpawnInPool(attackBulletName, newPosition, Quaternion.LookRotation(attackTargetVector));
            EnemyBasicAttack newControl2 = newBullet2.GetComponent<EnemyBasicAttack>();
            newControl2.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);//공격수치 조절
        }
        if (attackType == 3)
        {//레이저 사격
            Transform newBullet3 = PoolBoss.SpawnInPool(attackBulletName, newPosition, Quaternion.LookRotation(transform.forward));
            EnemyBasicAttack newControl3 = newBullet3.GetComponent<EnemyBasicAttack>();
            newControl3.SetAttackType(power, attackSpeed, attackLife, armorPower, hitSound, hitEffect, hitStuckType);//공격수치 조절
        }
        if (attackType == 2)
        {//전방방향 곡사포 3발
            // All three shells share one spawn position and rotation, and each one receives the
            // current target.
            for (int i = 0; i < 3; i++)
            {
                Transform newBullet4 = PoolBoss.SpawnInPool(attackBulletName, newPosition, Quaternion.LookRotation(transform.forward));
                EnemyBasicAttack newControl4 = newBullet4.GetComponent<EnemyBasicAttack>();
                newControl4.SetAttackArcType(power, armorPower, hitSound, hitEffect, hitStuckType, target);//공격수치 조절
            }
        }
        if (attackType == 4)//수류탄형 공격
        {                   //전방 방향 수류탄 연쇄 폭발 5개
            for (int i = 0; i < 5; i++)
            {
                // Identity rotation means the grenades do not take the bot's facing from their
                // spawn.
                Transform newBullet5 = PoolBoss.SpawnInPool(attackBulletName, newPosition, Quaternion.identity);
                EnemyBasicAttack newControl5 = newBullet5.GetComponent<EnemyBasicAttack>();
                newControl5.SetGrenadeAttackType(power, armorPower, hitSound, hitEffect, hitStuckType);//공격수치 조절
            }
        }
    }

    private void FollowAttack()
    {//타겟을 추적
        if (!attackOnCheck)
        {
            // The look point uses the bot's own height, so the bot turns only about the vertical
            // axis.
            transform.rotation = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.position.z) - transform.position);
        }
    }

    private void SpawnEffect()
    {//스폰 이펙트 깔고 생성...
        Vector3 newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        Transform eff1 = PoolBoss.SpawnInPool("Eff_EnemySpawn_01_Prefab", newPosition, Quaternion.Euler(-90, 0, 0));
    }

    private void DestructionEffect()
    {//파괴 이펙트 깔고 사망...
        Vector3 newPosition = new Vector3(transform.position.x, transform.position.y + 1.0f, transform.position.z);
        Transform eff1 = PoolBoss.SpawnInPool("Eff_EnemyDestruction_01_Prefab", newPosition, Quaternion.Euler(-90, 0, 0));
    }

    /// <summary>
    /// Damage is truncated first: 12.7 removes 12 hp, and any power below 1 removes none. Setting
    /// attackOnCheck cancels a pending or running attack and holds the bot still until HitBack.
    /// </summary>
    public void Hit(float currentPower)
    { //히트시
        attackOnCheck = true;
        AttackSign.SetActive(false);
        RangeAttackSign.SetActive(false);
        anim.SetTrigger("HitStuck");
        hp -= (int)currentPower;
        Vector3 newPosition = new Vector3(transform.position.x, transform.position.y + 1.0f, transform.position.z);
        Transform eff1 = PoolBoss.SpawnInPool("Eff_HitCircle_01_Prefab", newPosition, Quaternion.identity);
        objectShake.ShakingStart(0.1f);
        // Sends hp after the damage, so the value can be zero or negative.
        UI.EnemyHpUIUpdate(characterName, hp, maxHp);
        StartCoroutine("HitMaterialBlink");
        if (hp <= 0)
        {
            Die();
        }
    }

    IEnumerator HitMaterialBlink()
    {//히트시 코루틴
        if (bodyMat != null)
        {
            // Both colour slots turn red for 0.2 s and then go back to the saved base colours.
            bodyMat.material.SetColor("_Color", Color.red);
            bodyMat.material.SetColor("_HColor", Color.red);
            yield return new WaitForSeconds(0.2f);
            bodyMat.material.SetColor("_Color", SetBasicColor);
            bodyMat.material.SetColor("_HColor", SetBasicHColor);
        }
    }

    public void HitBack()
    {//경직 종료
        // This only clears the flag. If attackTime had already reached zero before the hit, the
        // next step starts an attack at once.
        attackOnCheck = false;
    }

    //파괴
    private void Die()
    {
        // FixedUpdate calls Die on every step after the game stops, and Hit can call it too, so
        // this flag limits the effects, count change and despawn to one per activation.
        if (destroyEnemyOnlyOneCheck == 0)
        {//이벤트 발동 한 블럭 2회이상 방지
            if (((int)(Common.Option_3DSound)) == 1)
            {
                MasterAudio.PlaySound3DAndForget("Enemy_Destroy", transform);
            }
            else
            {
                MasterAudio.PlaySoundAndForget("Enemy_Destroy");
            }
            AttackSign.SetActive(false);
            RangeAttackSign.SetActive(false);
            destroyEnemyOnlyOneCheck = 1;
            if (Common.GameProgress)
            {
                DestructionEffect();
            }
            else
            {
                // When the game has ended, the spawn effect is shown in place of the destruction
                // effect.
                SpawnEffect();
            }
            EC.enemyBotNumber -= 1;
            // Restores the base colours in case a hit blink is still red at death, so the pooled
            // object comes back untinted.
            bodyMat.material.SetColor("_Color", SetBasicColor);
            bodyMat.material.SetColor("_HColor", SetBasicHColor);

            PoolBoss.Despawn(transform);
        }
    }
}
