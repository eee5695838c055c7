// Replacement for Dark Tonic's Pool Boss (object pooling). The host registers each prefab name
// with a function that builds a new instance and whether the prefab is saved active
// (RegisterPrefab, as Pool Boss's inspector list would). SpawnInPool reuses a despawned instance
// of that name, or builds a new one (enabled and disabled once where the prefab is saved active,
// as instantiating an active prefab does), puts it at the position and rotation, activates it (so
// its OnEnable sees the new place) and returns its Transform; an unknown name is logged and gives
// null. Despawn deactivates an instance and keeps it for reuse. Registering a name again replaces
// its function and forgets its old instances.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PoolBoss
{
	static readonly Dictionary<string, Func<GameObject>> factories = new Dictionary<string, Func<GameObject>>();
	static readonly Dictionary<string, List<Transform>> despawned = new Dictionary<string, List<Transform>>();
	static readonly Dictionary<Transform, string> poolOf = new Dictionary<Transform, string>();
	static readonly HashSet<string> active = new HashSet<string>();

	public static void RegisterPrefab(string name, Func<GameObject> factory, bool savedActive = false)
	{
		factories[name] = factory;
		if (savedActive) active.Add(name); else active.Remove(name);
		despawned[name] = new List<Transform>();
		List<Transform> old = new List<Transform>();
		foreach (KeyValuePair<Transform, string> entry in poolOf)
		{
			if (entry.Value == name) old.Add(entry.Key);
		}
		foreach (Transform t in old) poolOf.Remove(t);
	}

	public static Transform SpawnInPool(string name, Vector3 position, Quaternion rotation)
	{
		Func<GameObject> factory;
		if (name == null || !factories.TryGetValue(name, out factory))
		{
			Debug.Log("PoolBoss: no prefab named " + name);
			return null;
		}
		List<Transform> free = despawned[name];
		Transform instance = null;
		// An instance destroyed while despawned (e.g. by a scene load) is skipped.
		while (instance == null && free.Count > 0)
		{
			instance = free[free.Count - 1];
			free.RemoveAt(free.Count - 1);
		}
		if (instance == null)
		{
			instance = factory().transform;
			poolOf[instance] = name;
			// Instantiating an active prefab enables the new instance once before it is put away.
			if (active.Contains(name)) instance.gameObject.SetActive(true);
			instance.gameObject.SetActive(false);
		}
		instance.position = position;
		instance.rotation = rotation;
		instance.gameObject.SetActive(true);
		return instance;
	}

	public static void Despawn(Transform instance)
	{
		if (instance == null) return;
		instance.gameObject.SetActive(false);
		string name;
		if (!poolOf.TryGetValue(instance, out name)) return;
		List<Transform> free = despawned[name];
		if (!free.Contains(instance)) free.Add(instance);
	}
}
