/*
 * Moves a steel ball that trails the player across the ground plane and periodically drops onto
 * them. Each FixedUpdate first lets PlayerUseSkill cancel a drop in progress. Then, while no skill
 * is in use and the game runs, it moves the ball toward the player and counts down to the next
 * drop roll. Once a drop starts, isDropAttack freezes both following and new rolls until
 * DropAttackBack clears it. DropPowerWave applies the impact damage around the ball, and
 * ColliderOn opens its collider for half a second.
 */
using UnityEngine;

public class StageGimmick_SteelBall : MonoBehaviour
{
    int percent;
    Vector3 playerPosition;
    Vector3 ballPosition;
    Transform playerCurrentPosition;
    Player_Controller player;
    Animator anim;
    ObjectShake shakeStart;
    public float power, armorPower;

    /// <summary>
    /// Seconds between drop rolls. Start copies this into the countdown, and every roll resets the
    /// countdown to it.
    /// </summary>
    public float steelBallAttacCheckDelay;

    float attackTimeCheck = 1f;

    public GameObject attackRound;
    public bool initCheck;
    public bool isDropAttack;

    

    void Start()
    {
        attackRound.SetActive(false);

        playerCurrentPosition = GameObject.FindGameObjectWithTag("Player").transform;
        player = playerCurrentPosition.GetComponent<Player_Controller>();

        attackTimeCheck = steelBallAttacCheckDelay;

        anim = GetComponent<Animator>();
        shakeStart = GetComponent<ObjectShake>();
    }

    void FixedUpdate()
    {
        PlayerUseSkill();

        if (player.isSkillUse == false && Common.GameProgress == true && Common.GameProgressPlayer == true)
        {
            FollowPlayer();

            // Clearing initCheck whenever a drop is possible lets the next skill use cancel the
            // drop that follows.
            if (Common.GameProgress == true && Common.GameProgressPlayer == true && isDropAttack == false && player.isArmorBreak == false)
            {
                initCheck = false;
                DropAttack();
            }
        }
    }

    void PlayerUseSkill()
    {
        // Triggers the return only once per skill use, because initCheck stays true until
        // FixedUpdate clears it again.
        if (player.isSkillUse == true && initCheck == false && isDropAttack == true)
        {
            DropAttackBack();
            initCheck = true;
        }
    }

    void ColliderOn()
    {
        GetComponent<SphereCollider>().enabled = true;
        // Each call leaves the collider open for 0.5 seconds.
        Invoke("ColliderOff", 0.5f);
    }

    void ColliderOff()
    {
        GetComponent<SphereCollider>().enabled = false;
    }

    void DropPowerWave()
    {
        // Does no damage and plays no effects or camera shake while the player is armor-broken or
        // using a skill.
        if (Common.GameProgress == true && player.isArmorBreak == false && player.isSkillUse == false)
        {
            shakeStart.ShakingStart(0.2f);
            DustEffect();

            // The impact radius is 2.1 units around the ball.
            Collider[] hitColliders = Physics.OverlapSphere(transform.position, 2.1f);

            PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));

            for (int i = 0; i < hitColliders.Length; i++)
            {
                if (hitColliders[i].CompareTag("Enemy"))
                {
                    Enemy_AI_Controller enemy = hitColliders[i].GetComponent<Enemy_AI_Controller>();
                    // Enemies already at zero health are neither hit again nor knocked back.
                    if (enemy.hp > 0)
                    {
                        enemy.HitBackMove(-enemy.transform.forward);
                        enemy.Hit(power, 1);
                    }
                }
                if (hitColliders[i].CompareTag("Player") && player.evadeTiming != true && player.armorBreakUnbeatable != true)
                {
                    if (Common.Option_3DSound == true)
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Player", this.transform);
                    }
                    else
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Player");
                    }
                    player.Hit(power, armorPower, "Eff_HitCircle_01_Prefab", 1);
                }
                // An evading player takes no damage and is credited with a successful evade
                // instead.
                if (hitColliders[i].CompareTag("Player") && player.evadeTiming == true)
                {
                    player.EvadeSucccess();
                }
            }

            if (Common.Option_3DSound == true)
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Skill_GiantSpanner_Pop", this.transform);
            }
            else
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Skill_GiantSpanner_Pop");
            }
            Common.cameraShakeTime = 0.2f;
        }
    }
    
    void DropAttack()
    {
        if (Common.GameProgress == true)
        {
            if (attackTimeCheck <= 0)
            {
                //Pattern 50%
                int percent = Random.Range(0, 99);
                if (percent < 50)
                {
                    attackRound.SetActive(true);
                    anim.SetTrigger("Drop");
                    isDropAttack = true;
                    // The countdown restarts from the full delay after a drop begins.
                    attackTimeCheck = steelBallAttacCheckDelay;
                }
                else
                {
                    // A failed roll also waits a full delay before the next try.
                    attackTimeCheck = steelBallAttacCheckDelay;
                }
            }
            else
            {
                attackTimeCheck -= Time.deltaTime;
            }
        }
    }

    void FollowPlayer()
    {
        if (isDropAttack == false)
        {
            ballPosition = new Vector3(gameObject.transform.position.x, 0, gameObject.transform.position.z);
            playerPosition = new Vector3(player.transform.position.x, 0, player.transform.position.z);
            // Height is forced to 0. The lerp factor is a random 1 to 2 times the step, so with a
            // 0.02 second step the ball covers 2 to 4 percent of the remaining gap each step and
            // eases toward the player at a slightly varying rate.
            transform.position = Vector3.Lerp(ballPosition, playerPosition, Random.Range(1f, 2f) * Time.deltaTime);
        }
    }


    void DropAttackBack()
    {
        // Plays the Return animation, hides the attack marker and clears isDropAttack so the ball
        // follows and rolls again.
        anim.SetTrigger("Return");
        isDropAttack = false;
        attackRound.SetActive(false);
    }

    void CameraShake(float time)
    {
        if (player.isSkillUse == false)
        {
            Common.cameraShakeTime = time;
        }
    }

    void DustEffect()
    {
        Vector3 effectPos = transform.position;
        // Puts the dust burst on the ground plane at height 0 beneath the ball.
        Vector3 resultPos = new Vector3(effectPos.x, 0, transform.position.z);
        PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", resultPos, Quaternion.Euler(-90, 0, 0));

        if (Common.Option_3DSound == true)
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Skill_GiantSpanner_Pop", this.transform);
        }
        else
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Skill_GiantSpanner_Pop");
        }
    }
}
