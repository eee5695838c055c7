/*
 * A pooled mine that explodes after a fuse or on contact. OnEnable hides the ready marker,
 * disables the trigger collider, schedules both to switch on, and restarts a 6 s fuse that
 * FixedUpdate drains. The mine goes off when the fuse runs out, or when a non-evading player or an
 * enemy enters the trigger. AreaBomob then damages what is in a small sphere, spawns the blast
 * effect, returns the mine to the pool, plays the sound and shakes the camera. SetMineType
 * supplies the damage values from outside.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill_MineObject : MonoBehaviour {

    Player_Controller player;

    /// <summary>
    /// Set only through SetMineType. OnEnable does not reset them, so a reused mine keeps the last
    /// values it was given.
    /// </summary>
    float power, armorPower;
    StageGimmick_Mine_Spawn spawnInfo;
    float time;

    public GameObject mineReady;

    void Start()
    {
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    void OnEnable()
    {
        mineReady.SetActive(false);
        // The collider stays off for the first 0.6 s, so contact cannot set the mine off the
        // instant it appears. The ready marker shows at 0.3 s.
        GetComponent<SphereCollider>().enabled = false;
        Invoke("ReadyEffect", 0.3f);
        Invoke("ColliderOn", 0.6f);
        time = 6;
    }

    void ReadyEffect()
    {
        mineReady.SetActive(true);
    }

    void ColliderOn()
    {
        GetComponent<SphereCollider>().enabled = true;
    }


    public void SetMineType(float currentPower, float currentArmorPower)
    {
        power = currentPower;
        armorPower = currentArmorPower;
    }

    void FixedUpdate()
    {
        TimeBomb();
    }

    void TimeBomb()
    {
        // Once the fuse is spent, AreaBomob is retried every fixed step. If its conditions fail,
        // the mine waits and goes off on the first step they hold.
        if(time <= 0)
        {
            AreaBomob();
        }
        else
        {
            time -= Time.deltaTime;
        }
    }

    void AreaBomob()
    {
        // Nothing explodes while the game is not progressing, during the player's armor break, or
        // while the player is using a skill.
        if (Common.GameProgress && !player.isArmorBreak && !player.isSkillUse)
        {
            Collider[] coverCheck = Physics.OverlapSphere(transform.position, 2.2f);

           
            for (int i = 0; i < coverCheck.Length; i++)
            {
                if (coverCheck[i].CompareTag("Enemy"))
                {
                    Enemy_AI_Controller en = coverCheck[i].GetComponent<Enemy_AI_Controller>();
                    if (en.hp > 0)
                    {
                        // Enemies with hp above zero are pushed opposite to the way they face and
                        // take full power.
                        en.HitBackMove(-en.transform.forward);
                        en.Hit(power, 1);
                    }
                }
                // The player takes a quarter of both values, unless evading or in the unbeatable
                // state after armor break. For example, power 40 and armorPower 20 give 10 and 5.
                // An evading player scores an evade success instead.
                if (coverCheck[i].CompareTag("Player") && player.evadeTiming == false && player.armorBreakUnbeatable == false)
                {
                    if (Common.Option_3DSound == 1)
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                    }
                    else
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Player");
                    }
                    player.Hit(power * 0.25f, armorPower * 0.25f, "Eff_HitCircle_01_Prefab", 1);

                }
                if (coverCheck[i].CompareTag("Player") && player.evadeTiming == true)
                {
                    player.EvadeSucccess();
                }
                // Mez objects, enemy bots and the remote bot take full power, with no knockback.
                if (coverCheck[i].CompareTag("Mez"))
                {
                    StageGimmick_MezObject mez = coverCheck[i].GetComponent<StageGimmick_MezObject>();
                    mez.Hit(power);
                    if (Common.Option_3DSound == 1)
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                    }
                    else
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Player");
                    }

                }
                if (coverCheck[i].CompareTag("EnemyBot"))
                {

                    EnemyBot_AI_Controller en = coverCheck[i].GetComponent<EnemyBot_AI_Controller>();
                    en.Hit(power);
                    if (Common.Option_3DSound == 1)
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                    }
                    else
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Player");
                    }

                }

                if (coverCheck[i].CompareTag("RemoteBot"))
                {

                    RemoteBot_AI_Controller en = coverCheck[i].GetComponent<RemoteBot_AI_Controller>();
                    en.Hit(power, 1);
                    if (Common.Option_3DSound == 1)
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Player", transform);
                    }
                    else
                    {
                        DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Player");
                    }

                }
            }
                 
            // Spawns the blast, then returns the mine to the pool. The sound after it is still
            // played at this transform.
            PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));
            PoolBoss.Despawn(this.transform);
            if (Common.Option_3DSound == 1)
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Mine", transform);
            }
            else
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Mine");
            }
            Common.cameraShakeTime = 0.2f;

            
        }
      
    }

    /// <summary>
    /// Contact only counts once ColliderOn has run. A player who touches the mine while evading
    /// does not set it off.
    /// </summary>
    void OnTriggerEnter(Collider Get)
    {

        if (Get.GetComponent<Collider>().tag == "Player" && player.evadeTiming == false)
        {
            AreaBomob();
        }

        if (Get.GetComponent<Collider>().tag == "Enemy")
        {
             AreaBomob();
        }

    }


}
