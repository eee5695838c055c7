/*
 * Runs one timed life of a pooled shield. OnEnable reads the player's speed buffs to compute the
 * lifetime. FixedUpdate counts it down while the game and player are in progress. Then
 * ShieldDisappear plays a burst effect and sound and despawns the object to PoolBoss. While the
 * player is inside its trigger, player.dontHitProjectile is set.
 */
using UnityEngine;

public class Skill_ShieldObject : MonoBehaviour {

    Player_Controller player;

    public float time;
    float skillshieldTime;
    void Start () {
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }
    void OnEnable()
    {
        // Looked up again on each enable, because a pooled object is enabled many times after a
        // single Start.
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
        // For example, keep time 10 plus grade 2 times increase 1.5 gives 13, so the base time is
        // 6.5 s.
        skillshieldTime = Common_CharacterDB.player2SkillShieldKeepTime + Common_CharacterDB.player2_SkillShieldGrade * Common_CharacterDB.player2_SkillShieldIncreaseStat;
        // Overdrive alone uses playerOverDriveSpeedUp, the item speed-up alone uses
        // playerItemSpeedUp, and both together use overDriveItemPowerUp, each times the halved
        // lifetime.
        if (player.item_SpeedUpCheck || player.overDriveCheck)
        {
            if (!player.item_SpeedUpCheck)
            {
                time = skillshieldTime * 0.5f * Common_CharacterDB.playerOverDriveSpeedUp;
            }
            else if (!player.overDriveCheck)
            {
                time = skillshieldTime * 0.5f * Common_CharacterDB.playerItemSpeedUp;
            }
            else
            {
                time = skillshieldTime * 0.5f * Common_CharacterDB.overDriveItemPowerUp;
            }
        }
        else
        {
            time = skillshieldTime * 0.5f;
        }
        // Resets both flags so a reused pooled object runs its countdown and disappearance again.
        disappearCheck = false;
        timeCheckStart = true;
    }
    bool timeCheckStart, disappearCheck;
    void FixedUpdate()
    {
        if (Common.GameProgress && Common.GameProgressPlayer && timeCheckStart)
        {
            TimeDisappear();
        }
    }
    void TimeDisappear()
    {
        if (time <= 0)
        {
            ShieldDisappear();
        }
        else
        {
            time -= Time.deltaTime;
        }
    }
    void ShieldDisappear()
    {
        // disappearCheck makes the effect, sound and despawn run once per activation.
        if (!disappearCheck)
        {
            timeCheckStart = false;
            // Clears the flag that OnTriggerEnter set, so the player can be hit by projectiles
            // again once the shield is gone.
            player.dontHitProjectile = false;
            PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", this.transform.position, Quaternion.Euler(-90, 0, 0));
            if ((int)Common.Option_3DSound == 1)
                DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Mine", this.transform);
            else
                DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Mine");
            disappearCheck = true;
            PoolBoss.Despawn(this.transform);
        }
    }
    void OnTriggerEnter(Collider Get)
    {
        if (Get.tag == "Player")
        {
            player.dontHitProjectile = true;
        }
    }
    void OnTriggerExit(Collider Get)
    {
        if (Get.tag == "Player")
        {
            player.dontHitProjectile = false;
        }
    }
}
