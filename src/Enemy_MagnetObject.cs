/*
 * Places a magnet that, 1.3 s after each enable, pulls the Player within 5 units toward itself,
 * then warps out to the pool 0.6 s later.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class Enemy_MagnetObject : MonoBehaviour 
{
	public GameObject effectMagnetStart;
	Player_Controller player;
	public float power;
	public float armorPower;

	void OnEnable()
	{
		Invoke ("PullEnemy", 1.3f);
	}

	public void magnetSetting(float currentPower, float currentArmorPower)
	{
		power = currentPower;
		armorPower = currentArmorPower;
	}

	void OnDisable()
	{
		// Drops pending calls, so a magnet returned early neither pulls nor despawns during its
		// next use.
		CancelInvoke ("PullEnemy");
		CancelInvoke ("Despawn");
	}

	void PullEnemy()
	{
		if (Common.Option_3DSound == true)
		{
			MasterAudio.PlaySound3DAndForget("Skill_MagnetActivate", transform);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Skill_MagnetActivate");
		}

		Collider[] Hits = Physics.OverlapSphere (transform.position, 5.0f);
		effectMagnetStart.SetActive (true);

		for (int i = 0; i < Hits.Length; i++) 
		{
			if (Hits [i].CompareTag ("Player")) 
			{
				player = Hits [i].gameObject.GetComponent<Player_Controller> ();
				// Only a living player is dragged.
				if (player.playerHp > 0) 
				{
					player.DragStart (gameObject.transform);
				}
			}
		}
		Invoke ("Despawn", 0.6f);

	}

	void Despawn()
	{
		if (Common.Option_3DSound == true)
		{
			MasterAudio.PlaySound3DAndForget("Skill_Warp", transform);
		}
		else
		{
			MasterAudio.PlaySoundAndForget("Skill_Warp");
		}

		Vector3 currentPos = new Vector3 (transform.position.x, 1, transform.position.z);
		PoolBoss.SpawnInPool ("Eff_EnemySpawn_01_Prefab", currentPos, Quaternion.Euler (-90, 0, 0));
		effectMagnetStart.SetActive (false);
		// Cleared so the next use starts with no player held.
		player = null;
		PoolBoss.Despawn(transform);
	}
}
