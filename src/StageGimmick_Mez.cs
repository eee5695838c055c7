/*
 * Spawns mez objects around the stage. SetMezType stores the stats and how many objects to spawn.
 * Each FixedUpdate then makes one spawn attempt at a random point, and skips that attempt if any
 * collider tagged "Mez" lies within 4 units. Attempts continue until spawnNumber objects exist,
 * and each spawned object gets the stored stats.
 */
using UnityEngine;
using System;

public class StageGimmick_Mez : MonoBehaviour {

	public float mezTime;
	public float mezTimeKeep;
	public float hp;
	public float maxHp;
	public float power;
	public float armorPower;
	public int spawnNumber;
	/// <summary>
	/// Counts successful spawns and is never reset, so a later SetMezType only adds the difference.
	/// </summary>
	int i;
	public Vector3 spawnPoint;
	public string spawnPointName;
	public float zoneSize;
	public float spGet;
	
	public void SetMezType(int currentSpawnNumber, float currentHp, float currentMezTime, float currentPower, float currentArmorPower, float currentSpGet){
		spawnNumber = currentSpawnNumber;
		// The spawner's own mezTime is randomised from 0.7 to 2 times the input, e.g. 10 gives 7
		// to 20. The value handed to spawned objects is the unrandomised mezTimeKeep.
		mezTime = UnityEngine.Random.Range(currentMezTime*0.7f, currentMezTime*2f);
		mezTimeKeep = currentMezTime;
		hp = currentHp;
		maxHp = currentHp;
		power = currentPower;
		armorPower = currentArmorPower;
		spGet = currentSpGet;
		
	}
	
	void FixedUpdate () {
		Spawn ();
	}
	
	void Spawn(){
		if (i < spawnNumber) {
			// Each axis is drawn separately from -11 to 11 with |value| above 2.5. Points
			// therefore avoid both bands where |x| or |z| is at most 2.5, not just a circle around
			// the origin.
			spawnPoint = new Vector3(GetRandomHaveNotPlayerRound(11, 2.5f), 0, GetRandomHaveNotPlayerRound(11, 2.5f));
			Collider[] hitColliders = Physics.OverlapSphere (spawnPoint, 4f);
			bool spawning = false;
			foreach ( Collider enemys in hitColliders ){
				if(enemys.CompareTag("Mez")){
					spawning = true;
				}
			}
			// A blocked attempt is simply retried on the next physics step. There is no limit on
			// attempts.
			if(!spawning){
				Transform spawnMez = PoolBoss.SpawnInPool("StageGimmick_MezObject_01_Prefab", spawnPoint, Quaternion.Euler(0, UnityEngine.Random.Range(0,160), 0));
				StageGimmick_MezObject getMezObject = spawnMez.GetComponent<StageGimmick_MezObject>();
				// Every spawned object gets the same stats, and the base mezTime that it rerolls from.
				getMezObject.SetMezType(hp, power, mezTimeKeep, spGet);
				i++;
			}
		}
	}
	
	float GetRandomHaveNotPlayerRound(float range, float exRange){
		float get = UnityEngine.Random.Range(-range, range);
        // Rejection sampling: with range 11 and exRange 2.5, about 5 in 22 draws are retried. If
        // exRange is not below range, the loop never ends.
        while (Math.Abs(get) <= exRange) {
            get = UnityEngine.Random.Range(-range, range);
        }
        return get;
    }

}
