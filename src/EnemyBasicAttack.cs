/*
 * Moves and resolves one enemy attack object, whose kind is chosen by the shot*Type flags.
 * FixedUpdate sends each set flag to its movement routine. Hits are resolved either by trigger
 * contact in OnTriggerEnter or, for grenades and arc shells, by a sphere overlap when the flight
 * ends. A spawner calls the matching Set method first, to load the power, armor power, hit sound,
 * hit effect and stagger that the hit code reads. Objects are taken from and returned to PoolBoss,
 * so OnEnable rearms grenades and each path ends in PoolBoss.Despawn.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class EnemyBasicAttack : MonoBehaviour 
{
	//근접 등 공통 능력치
	float speed = 60;
	/// <summary>
	/// Seconds left before line, laser, melee and electronic shots despawn; their FixedUpdate
	/// routines count it down.
	/// </summary>
	float life = 0.1f;
	float power;
	float armorPower;
	string hitSoundName;
	string hitEffecName;
	/// <summary>
	/// Passed unchanged to Player_Controller.Hit and RemoteBot_AI_Controller.Hit.
	/// </summary>
	int hitStuck;
	Rigidbody rb; 
	/// <summary>
	/// Arc peak height in units, and the rate at which cTime climbs from 0 to 1; both are drawn in
	/// SetAttackArcType.
	/// </summary>
	float trajectoryHeight = 0;
	float arcSpeed = 0;
	Player_Controller player;
	RemoteBot_AI_Controller remoteBot;

	//근접
	public bool shotMeleeType = false;

	//선
	public bool shotLineType = false;

	//포물선
	public bool shotArcType = false;

	//레이저
	public bool shotLaserType = false;

	//수류탄
	public bool shotGrenadeType = false;
	/// <summary>
	/// Grenade fuse in seconds of counted play, drawn again on each enable.
	/// </summary>
	float grenadeExplosionTime;
	public GameObject blinkEffect;

	//추적형
	public bool shotElectronicShotType = false;
	Transform target;

	/// <summary>
	/// Marks shots that a Shield can stop and that a player flagged dontHitProjectile ignores.
	/// </summary>
	public bool isProjectile;

	void Start()
	{
		// Needs an object tagged Player; every hit check below reads the player's state through
		// this reference.
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player_Controller> ();
		if (blinkEffect != null)
			blinkEffect.SetActive (false);
	}

	/// <summary>
	/// Make the blink show once and the explosion run once per throw; ShotMove_Grenade resets both.
	/// </summary>
	bool blickEffectCheck;
	bool grenadeCheck;
	/// <summary>
	/// Runs on every enable, so a grenade reused from the pool is tossed again with a new fuse.
	/// </summary>
	void OnEnable()
	{
		if (shotGrenadeType) 
		{
			ShotMove_Grenade ();
		}
	}

	void ShotMove_Grenade()
	{
		rb = gameObject.GetComponent<Rigidbody> ();
		// Random toss: -5 to 5 sideways on x and z, and 6.5 to 9.5 upward.
		rb.velocity = new Vector3 (Random.Range (-5.0f, 5.0f), Random.Range (6.5f, 9.5f), Random.Range (-5.0f, 5.0f));
		// The collider stays off for the first 0.3 s of the toss, and then ColliderOn turns it
		// back on.
		gameObject.GetComponent<SphereCollider> ().enabled = false;
		Invoke ("ColliderOn", 0.3f);
		grenadeExplosionTime = Random.Range (1.5f, 4.0f);
		blickEffectCheck = false;
		grenadeCheck = false;
    }

	void GrenadeExplosionTime()
    {
        // The fuse burns only while the game and the player are in progress and no player skill is
        // running, so pauses stretch it.
        if (Common.GameProgress && Common.GameProgressPlayer && !player.isSkillUse)
        {
            if (grenadeExplosionTime > 0)
            {
                grenadeExplosionTime -= Time.deltaTime;
                // With a 2.5 s fuse, the blink shows after 1.5 s of counted time and the grenade
                // explodes 1 s later.
                if (grenadeExplosionTime < 1f && !blickEffectCheck)
                {
                    blinkEffect.SetActive(true);
                    blickEffectCheck = true;
                }
            }
            else if (!grenadeCheck)
            {
                GrenadeExplosion();
                grenadeCheck = true;
            }
        }
    }

	void ColliderOn()
	{
		gameObject.GetComponent<SphereCollider>().enabled = true;
	}

	void GrenadeExplosion()
	{
		// Damage needs this gate, but the blast effect, the despawn and the sound below happen
		// either way.
		if (Common.GameProgress && !player.isArmorBreak && !player.isSkillUse) 
		{
			//폭파 이펙트
			Collider[] hits = Physics.OverlapSphere (transform.position, 1.6f); 
			// Checks every collider within 1.6 units: an evading Player earns EvadeSucccess
			// instead of a hit, and each RemoteBot collider takes power and hitStuck.
			for (int i = 0; i < hits.Length; i++) 
			{
				if (hits [i].CompareTag ("Player") && !player.evadeTiming && !player.armorBreakUnbeatable) 
				{
					if (Common.Option_3DSound == true)
					{
						MasterAudio.PlaySound3DAndForget(hitSoundName, transform);
					}
					else
					{
                        MasterAudio.PlaySoundAndForget(hitSoundName);
                    }
					player.Hit (power, armorPower, hitEffecName, hitStuck); 
				}
				if (hits [i].CompareTag ("Player") && player.evadeTiming)
					player.EvadeSucccess ();

				if (hits [i].CompareTag ("RemoteBot"))
				{
					remoteBot = hits [i].GetComponent<RemoteBot_AI_Controller> ();
					if (Common.Option_3DSound == true)
					{
						MasterAudio.PlaySound3DAndForget(hitSoundName, transform);
					}
					else
					{
                        MasterAudio.PlaySoundAndForget(hitSoundName);
                    }
					remoteBot.Hit (power, hitStuck); 
				}
			}
		}
		// The blast spawns and the grenade returns to the pool whether or not anything was hit.
		PoolBoss.SpawnInPool ("Eff_Grenade_01_Prefab", transform.position, Quaternion.Euler (0, 0, 0));
		PoolBoss.Despawn(transform);
		if (Common.Option_3DSound == true)
		{
			MasterAudio.PlaySound3DAndForget("Hit_SmallBomb", transform);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Hit_SmallBomb");
		}
	}

    /// <summary>
    /// 근접
    /// </summary>
    public void SetAttackType(float currentPower, float currentAttackSpeed, float currentLife, float currentArmorPower, string hitSound,
		string hitEffect, int hitStuckType)
	{
		// Used for melee and straight shots: it fills every stat, including the speed and life
		// that the move routines use.
		this.power = currentPower;
		this.speed = currentAttackSpeed;
		this.life = currentLife;
		this.armorPower = currentArmorPower;
		this.hitSoundName = hitSound;
		this.hitEffecName = hitEffect;
		this.hitStuck = hitStuckType;
	}

    /// <summary>
    /// 드론
    /// </summary>
    public void SetElectronicType(float currentPower, float currentAttackSpeed, float currentLife, float currentArmorPower, string hitSound,
		string hitEffect ,int hitStuckType, Transform currentTarget)
    {
        this.power = currentPower;
        // Speed varies by a factor of 0.8 to 1.2, so a base of 10 gives 8 to 12.
        float currentAttackSpeedRandom = Random.Range (0.8f, 1.2f);
		this.speed = currentAttackSpeed * currentAttackSpeedRandom;
        this.life = currentLife;
        this.armorPower = currentArmorPower;
        this.hitSoundName = hitSound;
        this.hitEffecName = hitEffect;
        this.hitStuck = hitStuckType;
        // ShotMove_ElectronicShot steers toward this target every step, so it must stay set while
        // the shot lives.
        this.target = currentTarget;
    }

    /// <summary>
    /// 수류탄
    /// </summary>
    public void SetGrenadeAttackType(float currentPower, float currentArmorPower, string hitSound,
		string hitEffect, int hitStuckType)
    {
        this.power = currentPower;
        this.armorPower = currentArmorPower;
        this.hitSoundName = hitSound;
        this.hitEffecName = hitEffect;
        this.hitStuck = hitStuckType;
        // Hides the blink so a reused grenade starts without it; speed and life keep their earlier
        // values.
        blinkEffect.SetActive(false);
    }

    /// <summary>
    /// Arc state: the warning sign, the fixed start and landing points of the flight, and a flag
    /// set once the impact has run.
    /// </summary>
    Transform arcAttackSign;
    Transform playerPos;
    Vector3 playerCurrentPos;
    Vector3 enemyCurrentPos;
    bool shotCheck;
	/// <summary>
	/// 포물선
	/// </summary>
	public void SetAttackArcType(float currentPower, float currentArmorPower, string hitSound,
        string hitEffect, int hitStuckType, Transform currentTarget)
    {
        this.power = currentPower;
        armorPower = currentArmorPower;
        hitSoundName = hitSound;
        hitEffecName = hitEffect;
        hitStuck = hitStuckType;
        playerPos = currentTarget;
		// The landing point is the target's x and z, each shifted by up to 2 units, at height
		// 0.01. It is fixed here, so later moves by the target don't steer the shell.
		playerCurrentPos = new Vector3 (playerPos.position.x + Random.Range(-2.0f,2.0f), 0.01f, playerPos.position.z + Random.Range(-2.0f, 2.0f));
		// The warning sign marks the landing point until Despawn or a Shield contact returns it to
		// the pool.
		arcAttackSign = PoolBoss.SpawnInPool("Enemy_RangeAttackArcSign_Prefab", playerCurrentPos, Quaternion.identity);
        enemyCurrentPos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        cTime = 0f;
		// Flight time is 1/arcSpeed, about 1.0 to 1.43 s.
		trajectoryHeight = Random.Range (1.6f, 2.5f);
		arcSpeed = Random.Range (0.7f, 1.0f);
        shotCheck = false;
    }

	void ColliderOn2()
	{
	}

	void FixedUpdate()
	{
		// Each flag is checked on its own, so line and laser shots share ShotMove_Line, and an
		// object with several flags runs each matching routine.
		if(shotMeleeType)
			ShotMove_Melee ();
		if (shotLineType || shotLaserType)
			ShotMove_Line ();
		if (shotArcType)
			ShotMove_Arc ();
		if (shotGrenadeType)
			GrenadeExplosionTime ();
		if (shotElectronicShotType)
			ShotMove_ElectronicShot ();
	}

	/// <summary>
	/// 플레이어 공격
	/// </summary>
	void ShotMove_ElectronicShot()
    {
        // When its life runs out, the shot pops and returns to the pool; until then it slows and
        // turns.
        life -= Time.deltaTime;
        if (life <= 0)
        {
			PoolBoss.Despawn(transform);
			PoolBoss.SpawnInPool("Enemy_RangeAttack_PopEnd_Prefab", transform.position, Quaternion.Euler (-90, 0, 0));
		}

		else
        {
		// Speed drops by 5% per physics step until it falls below 1; from 10 it goes to 9.5, then
		// 9.025.
		if (speed >= 1f)
			speed *= 0.95f;
            transform.Translate(Vector3.forward * speed * Time.deltaTime);
            // Faces the target at the shot's own height, so the turn stays flat; the next step's
            // Translate then moves toward the target.
            transform.rotation = Quaternion.LookRotation(new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z) - transform.position);
        }
    }

    /// <summary>
    /// 일직선으로 날림.
    /// </summary>
    void ShotMove_Line()
	{
		life -= Time.deltaTime;
		if (life <= 0)
		{
			PoolBoss.Despawn(transform);
			// Lasers end without the pop effect.
			if (!shotLaserType)
				PoolBoss.SpawnInPool ("Enemy_RangeAttack_PopEnd_Prefab", transform.position, Quaternion.Euler (-90, 0, 0));
		}
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
	}

	/// <summary>
	/// 일직선 날림 + 근거리형일때.
	/// </summary>
	void ShotMove_Melee()
	{
		life -= Time.deltaTime;
		if (life <= 0)
		{
			PoolBoss.Despawn(transform);
		}
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
	}

	float cTime;
	/// <summary>
	/// Arc
	/// </summary>
	void ShotMove_Arc()
	{
		// cTime passes 1 after 1/arcSpeed seconds. Vector3.Lerp clamps its t, so from then on the
		// shell rests on the landing point.
		cTime += Time.deltaTime * arcSpeed;
		Vector3 targetPos = Vector3.Lerp (enemyCurrentPos, playerCurrentPos, cTime);
		// Height follows a sine arch: with a height of 2, it adds 2 at cTime 0.5 and 0 at both
		// ends.
		targetPos.y += trajectoryHeight * Mathf.Sin (Mathf.Clamp01 (cTime) * Mathf.PI);
		transform.position = targetPos;
		// Vector3 == tests closeness, so the tiny leftover of Sin(π) still counts as a match;
		// shotCheck lets the impact run only once.
		if (targetPos == playerCurrentPos && !shotCheck)
		{
            Collider[] hits = Physics.OverlapSphere(transform.position, 1.3f);
            for (int i = 0; i < hits.Length; i++)
            {
                // A Shield contact while the player is evading cancels the shell, with no damage
                // and no bomb.
                if (hits[i].CompareTag ("Shield") && player.evadeTiming) 
				{
					PoolBoss.SpawnInPool ("Eff_RemoteHacking_01_Prefab", transform.position, Quaternion.Euler (-90, 0, 0));
					Despawn ();
                    return;
                }
                if (hits[i].CompareTag("Player") && !player.evadeTiming && !player.armorBreakUnbeatable && !player.dontHitProjectile)
                {
                    if (Common.Option_3DSound == true)
                    {
                        MasterAudio.PlaySound3DAndForget(hitSoundName, transform);
                    }
                    else
                    {
                        MasterAudio.PlaySoundAndForget(hitSoundName);
                    }
                    // Arc shells use a fixed hit effect and stagger 1, not the stored hitEffecName
                    // and hitStuck.
                    player.Hit(power, armorPower, "Eff_HitCircle_01_Prefab", 1);
                }
                if (hits[i].CompareTag("Player") && player.evadeTiming)
                    player.EvadeSucccess();

                if (hits[i].CompareTag("RemoteBot"))
                {
                    remoteBot = hits[i].GetComponent<RemoteBot_AI_Controller>();
                    if (Common.Option_3DSound == true)
                    {
                        MasterAudio.PlaySound3DAndForget(hitSoundName, transform);
                    }
                    else
                    {
                        MasterAudio.PlaySoundAndForget(hitSoundName);
                    }
                    remoteBot.Hit(power, hitStuck);
                }
            }
			// The bomb effect appears at the landing point, and the despawn waits 0.05 s.
			PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", playerCurrentPos, Quaternion.Euler(-90, 0, 0));
			if (Common.Option_3DSound == true)
			{
				MasterAudio.PlaySound3DAndForget("Hit_Bomb", transform);
			}
			else
			{
                MasterAudio.PlaySoundAndForget("Hit_Bomb");
            }
            Invoke("Despawn", 0.05f);
            shotCheck = true;
		}
	}

	void Despawn()
	{
		// Also returns the warning sign, which SetAttackArcType must have set.
		PoolBoss.Despawn(arcAttackSign.transform);
		PoolBoss.Despawn(transform);	
	}

	/// <summary>
	/// 발사 후 다른 곳에 맞을 때
	/// </summary>
	void OnTriggerEnter(Collider Get)
	{
		// Grenades ignore contacts; their damage comes only from GrenadeExplosion.
		if (Common.GameProgress && !shotGrenadeType)
		{
			// An AttackShot collider can shoot down an electronic shot.
			if (shotElectronicShotType && Get.CompareTag("AttackShot")) 
			{
				if (Common.Option_3DSound == true)
				{
					MasterAudio.PlaySound3DAndForget("Hit_SmallBomb", transform);
				}
				else
				{
					MasterAudio.PlaySoundAndForget("Hit_SmallBomb");
				}
				PoolBoss.SpawnInPool("Enemy_RangeAttack_PopEnd_Prefab", transform.position, 
					Quaternion.Euler(-90, 0, 0));
				PoolBoss.SpawnInPool ("Eff_HitCircle_01_Prefab", transform.position, Quaternion.Euler (-90, 0, 0));
				PoolBoss.Despawn(transform);
				return;
			}

			// Shields stop only objects marked isProjectile.
			if(Get.CompareTag("Shield") && isProjectile)
			{
				if (shotArcType) 
					PoolBoss.Despawn (arcAttackSign.transform);
				if (Common.Option_3DSound == true)
				{
					MasterAudio.PlaySound3DAndForget ("Shot_FireShot", transform);
				}
				else
				{
					MasterAudio.PlaySoundAndForget ("Shot_FireShot");
				}
				PoolBoss.Despawn(transform);
				PoolBoss.SpawnInPool ("Eff_RemoteHacking_01_Prefab", transform.position, 
					Quaternion.Euler(-90, 0, 0));
				return;
			}

			// Arc shells deal damage only on landing, in ShotMove_Arc, so contacts do nothing more
			// for them.
			if (!shotArcType)
			{
				if (Get.CompareTag("RemoteBot"))
				{
					remoteBot = Get.GetComponent<RemoteBot_AI_Controller> ();
					if (Common.Option_3DSound == true)
					{
						MasterAudio.PlaySound3DAndForget(hitSoundName, transform);
					}
					else
					{
						MasterAudio.PlaySoundAndForget(hitSoundName);
					}
					remoteBot.Hit (power, hitStuck);
					// A laser stays alive after a hit and keeps flying until its life runs out.
					if (!shotLaserType)
						PoolBoss.Despawn(transform);
					if (shotArcType) 
						PoolBoss.Despawn(arcAttackSign.transform);
					return;
				}

				if (Get.CompareTag ("Player"))
				{
					// In any of these player states the shot passes through with no effect and no
					// despawn.
					if (player.isSkillUse)
						return;
					if (player.armorBreakUnbeatable)
						return;
					if (player.PS == PlayerState.Skill_OverDrive)
						return;
					if (player.PS == PlayerState.Die)
						return;
					if (isProjectile && player.dontHitProjectile)
						return;
					// An evade gives EvadeSucccess and leaves the shot flying.
					if (player.evadeTiming)
					{	
						player.EvadeSucccess ();	
					}
					else if(!player.evadeTiming)
					{
						if (Common.Option_3DSound == true)
						{
							MasterAudio.PlaySound3DAndForget(hitSoundName, player.transform);
						}
						else
						{
							MasterAudio.PlaySoundAndForget(hitSoundName);
						}
						player.Hit (power, armorPower, hitEffecName, hitStuck);
						if (!shotLaserType)
							PoolBoss.Despawn(transform);
						if (shotArcType) 
							PoolBoss.Despawn(arcAttackSign.transform);
					}
				}
			}	
		}
	}
}
