/*
 * Runs an EMP device that the player must destroy or hack. SetMezType arms it with health, damage
 * and a randomized timer. FixedUpdate counts that timer down and fires a mez hit at the player
 * each time it expires while no skill is in use. Hit subtracts damage, blinks the mesh and updates
 * the enemy health bar, and calls Explosion once when health runs out. HackingSuccess instead
 * halts the timer and removes the Mez tag. Start must run first, because it caches the player, UI,
 * shake and renderer references that the other methods use.
 */
using UnityEngine;
using System.Collections;

public class StageGimmick_MezObject : MonoBehaviour
{
    string objectName;

    public float hp, maxHp, power, armorPower, spGet;

    /// <summary>
    /// mezTime is the live countdown in seconds, and mezTimeKeep is the base value that each new
    /// countdown is drawn from.
    /// </summary>
    public float mezTime, mezTimeKeep;

    public GameObject hitBlinkObject;
    public GameObject empEffect;
    public GameObject hackingEffect;

    public bool hacking;

    public GameObject sign;

    private ObjectShake shake;
    Vector3 effectPoint;

    Player_Controller player;
    UI_Controller UI;

    /// <summary>
    /// Set once the destruction path has run, so later hits at zero health do not explode the
    /// device again.
    /// </summary>
    bool exlposion;

    Renderer objectMat;

    void Start()
    {
        objectName = Localization.Get("EMPDiffuser");

        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
        shake = this.GetComponent<ObjectShake>();		
		// Hit effects appear one unit above the position the device had when Start ran.
		effectPoint=new Vector3(transform.position.x,transform.position.y+1f,transform.position.z);
		UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        objectMat = hitBlinkObject.GetComponent<Renderer>();
    }
    IEnumerator HitMaterialBlink()
    {
        // Tints both shader colors red; after 0.2 seconds they are set to white and mid-grey, not
        // to whatever the material held before.
        objectMat.material.SetColor("_Color", Color.red);  
        objectMat.material.SetColor("_HColor", Color.red);

        yield return new WaitForSeconds(0.2f);

        objectMat.material.SetColor("_Color", new Color(1f, 1f, 1f));
        objectMat.material.SetColor("_HColor", new Color(0.6f, 0.6f, 0.6f));
    }

    /// <summary>
    /// Re-arms the device with full health, not exploded and not hacked, and tags it Mez so that
    /// Explosion's count includes it.
    /// </summary>
    public void SetMezType(float currentHp, float currentPower, float currentMezTime, float currentSpGet)
    {
        hp = currentHp;
        maxHp = currentHp;
        exlposion = false;
        hacking = false;
        this.gameObject.tag = "Mez";
        spGet = currentSpGet;
        power = currentPower;
        // The first countdown is drawn from 0.7x to 2x the base, so a base of 10 gives 7 to 20
        // seconds.
        mezTime = Random.Range(currentMezTime * 0.7f, currentMezTime * 2f);
        mezTimeKeep = currentMezTime;
    }

    void MezAttack()
    {
        if (!player.isSkillUse)
        {
            player.MezDamageHit(power, spGet);
        }
    }

    void MezAttackTimeCheck()
    {
        // The countdown pauses while the game or the player is not in progress or a skill is
        // active, and it resumes from the same value afterwards.
        if (Common.GameProgress == true && Common.GameProgressPlayer == true && player.isSkillUse == false)
        {
            if (mezTime > 0)
            {
                // Inside FixedUpdate, Time.deltaTime returns the fixed step, so this subtracts
                // seconds per physics step.
                mezTime -= Time.deltaTime;
            }
            else if (mezTime <= 0)
            {
                // The next interval is rerolled before attacking, so each attack gets a fresh
                // delay of 0.7x to 2x the base.
                mezTime = Random.Range(mezTimeKeep * 0.7f, mezTimeKeep * 2f);
                MezAttack();
            }
        }
    }

    void FixedUpdate()
    {
        // After a hack the countdown stops until SetMezType readies the device again.
        if (hacking == false)
        {
            MezAttackTimeCheck();
        }
    }

    public void HackingSuccess()
    {
        PoolBoss.SpawnInPool("Eff_CallRemoteBot_01_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));

        // Setting hacking stops FixedUpdate's countdown, and clearing the Mez tag removes this
        // device from the count that Explosion reports.
        hacking = true;
        empEffect.SetActive(false);
        hackingEffect.SetActive(true);
        sign.SetActive(false);
        this.gameObject.tag = "Untagged";

        if (Common.Option_3DSound == true)
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Mine", this.transform);
        }
        else
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Mine");
        }
    }

	public void Hit(float power)
	{
        // Damage is truncated to a whole number first, so a power of 2.7 removes 2 health.
        hp -= (int)power;
        StartCoroutine("HitMaterialBlink");

        PoolBoss.SpawnInPool("Eff_HitCircle_01_Prefab", effectPoint, Quaternion.identity);

        if (Common.Option_3DSound == true)
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Enemy3", this.transform);
        }
        else
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Enemy3");
        }

        if (hp > 0)
		{
            UI.EnemyHpUIUpdate(objectName, hp, maxHp);
            shake.ShakingStart(0.3f);
        }
		else if (hp <= 0 && exlposion == false)
		{
            // Health is clamped to 0 so the bar is updated with zero rather than a negative value.
            hp = 0;
            UI.EnemyHpUIUpdate(objectName, hp, maxHp);
            Explosion ();
            exlposion = true;
        }
        
    }

    /// <summary>
    /// Handles an attack that does no damage: it shakes and blinks the device and calls
    /// AttackFail(3) on the player without touching health.
    /// </summary>
    public void HitNothing()
    {
        shake.ShakingStart(0.3f);
        player.AttackFail(3);
        PoolBoss.SpawnInPool("Eff_AttackFail_Prefab", effectPoint, Quaternion.identity);
        StartCoroutine("HitMaterialBlink");
    }				

    void Explosion()
    {
		// The destruction effects, message and despawn only run while the game is in progress.
		if (Common.GameProgress == true)
		{
            PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", transform.position, Quaternion.Euler(-90, 0, 0));

            if (Common.Option_3DSound == true)
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Hit_Skill_GiantSpanner_Pop", transform);
            }
            else
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Hit_Skill_GiantSpanner_Pop");
            }

            // Counts devices still tagged Mez, minus one because this device still carries the
            // tag: three tagged devices give a message about two left. Hacked devices are untagged
            // and so are not counted.
            int mezCount = GameObject.FindGameObjectsWithTag("Mez").Length - 1;
            player.MezObjectDestroyGetSp();
            if (mezCount <= 0)
            {
                UI.BallonTextShow(Localization.Get("EMPPlayer01Text01" ), 1.5f);
            }
            else
            {
                UI.BallonTextShow(mezCount + " " + Localization.Get("EMPPlayer01Text02" ) , 1.5f);
            }

            // Returns the device to the pool rather than destroying it.
            PoolBoss.Despawn(this.transform);
        }       
    }
}
