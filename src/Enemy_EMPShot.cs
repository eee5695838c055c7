/*
 * Runs one EMP blast on the field. After each enable it drifts for a random 1.5 to 2.5 s of
 * counted play, then hits the Player and any RemoteBot within 2 units. It then shows its effects,
 * shakes the camera and returns to the pool. SetType loads its power and armor power, and touching
 * a Shield ends it early without damage.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;

public class Enemy_EMPShot : MonoBehaviour 
{
	Rigidbody rb ;
	public float power;
	public float armorPower;
	Player_Controller player;
	float durationTime;
	public GameObject areaRound;
	public Transform popPosition;

	bool endCheck;
	void Start()
	{
		player = GameObject.FindWithTag ("Player").GetComponent<Player_Controller>();
	}

	void FixedUpdate()
	{
		CheckTime ();
	}

	/// <summary>
	/// The countdown pauses while play is halted or a player skill runs; endCheck keeps HitPlayer
	/// from being called again on the following ticks.
	/// </summary>
	void CheckTime()
	{
		if (Common.GameProgress && Common.GameProgressPlayer && !player.isSkillUse)
		{
			durationTime -= Time.deltaTime;

			if (durationTime <= 0 && !endCheck) 
			{
				endCheck = true;
				HitPlayer ();
			}
		}
	}
	void HitPlayer()
	{
		// If this gate is false the shot is not despawned and endCheck is cleared, so the
		// countdown check tries again on the next tick.
		if (Common.GameProgress && Common.GameProgressPlayer && !player.isArmorBreak && !player.isSkillUse) 
		{
			Collider[] hits = Physics.OverlapSphere (transform.position, 2f); 
			for (int i = 0; i < hits.Length; i++) 
			{
				if (hits [i].CompareTag ("Player") && !player.armorBreakUnbeatable) 
				{
					MasterAudio.PlaySoundAndForget ("Hit_Player");
					player.Hit (power, armorPower, "Eff_HitCircle_01_Prefab", 2);
				}
				if (hits [i].CompareTag ("RemoteBot"))
				{
					MasterAudio.PlaySoundAndForget ("Hit_Player");
					hits [i].GetComponent<RemoteBot_AI_Controller> ().Hit (power, 2); 
				}
			}
			PoolBoss.SpawnInPool("Eff_MezHit_01_Prefab", transform.position, 
				Quaternion.Euler (-90, 0, 0));
			PoolBoss.SpawnInPool("Eff_Bomb_01_Prefab", transform.position, 
				Quaternion.Euler (-90, 0, 0));
			if (Common.Option_3DSound == true)
			{
				MasterAudio.PlaySound3DAndForget("Shot_EMP", transform);
			}
			else
			{
				MasterAudio.PlaySoundAndForget("Shot_EMP");
			}
			Common.cameraShakeTime = 0.1f;
			areaRound.SetActive (false);
			PoolBoss.Despawn(transform);
		}
		else
		{
			endCheck = false;
		}

	}

	float result;
	/// <summary>
	/// Draws from -range to range until the value lies outside ±exRange; exRange must be below
	/// range or the loop never ends.
	/// </summary>
	float GetRandomHaveNotPlayerRound(float range, float exRange)
	{	
		result = Random.Range (-range, range);
		
		while (System.Math.Abs (result) <= exRange) 
		{
			result = Random.Range (-range, range);
		}

		return result;
	}

	int onEnableCheck;
	/// <summary>
	/// The first enable only sets onEnableCheck. Each later enable rearms the countdown, shows
	/// areaRound and gives the body a new velocity.
	/// </summary>
	void OnEnable()
	{
		if (onEnableCheck > 0) 
		{
			endCheck = false;
			durationTime = Random.Range (1.5f, 2.5f);
			areaRound.SetActive (true);
			rb = gameObject.GetComponent<Rigidbody> ();
			float angle = Random.Range (-0.6f, 0.6f);
			rb.velocity = new Vector3 (Random.Range (angle, angle), 0, Random.Range (angle, angle));
		}
		onEnableCheck = 1;
	}

	public void SetType(float currentPower, float currentArmorPower)
	{
		power = currentPower;
		armorPower = currentArmorPower;
	}

	void OnTriggerEnter(Collider Get) 
	{
		// A Shield removes the blast before it fires, so it deals no damage.
		if (Get.CompareTag ("Shield")) 
		{
			PoolBoss.SpawnInPool ("Eff_RemoteHacking_01_Prefab", transform.position, Quaternion.Euler (-90, 0, 0));
			PoolBoss.Despawn(transform);
			return;
		}
	}
}
