using UnityEngine;

/// <summary>
/// Sits on a pooled effect (the enemy's ground sign). Despawn hands its object back to Pool Boss,
/// the same way AutoDespawn does.
/// </summary>
public class CFX_AutoDestructShuriken1 : MonoBehaviour {

	public void Despawn()
	{
		PoolBoss.Despawn(transform);
	}
}
