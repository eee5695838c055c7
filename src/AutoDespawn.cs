/*
 * Returns its object to the PoolBoss pool despawnTime seconds after Start and after each enable.
 */
using UnityEngine;

public class AutoDespawn : MonoBehaviour {
	
	public float despawnTime = 0;
	
	// Use this for initialization
	void Start () 
	{
		Invoke("Despawn",despawnTime);
	}

	void OnEnable()
	{
		Invoke("Despawn", despawnTime);
	}
	
	public void Despawn()
	{
		PoolBoss.Despawn(transform);
	}
}
