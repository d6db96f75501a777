// Stand-in for PathologicalGames' PoolManager, the object pool the game spawns its pieces from.
// A SpawnPool in the scene makes instances from the factories the scene registers per prefab name,
// and keeps despawned ones to hand out again.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName;
		private readonly Dictionary<string, Func<Transform>> prefabs = new Dictionary<string, Func<Transform>>();
		private readonly Dictionary<Transform, string> made = new Dictionary<Transform, string>();
		private readonly List<Transform> spawned = new List<Transform>();
		private readonly List<Transform> despawned = new List<Transform>();

		/// <summary>The number of instances spawned now.</summary>
		public int Count { get { return spawned.Count; } }

		/// <summary>For the scene: how a new instance of the prefab is made (inactive, fields wired).</summary>
		public void AddPrefab(string prefabName, Func<Transform> factory)
		{
			prefabs[prefabName] = factory;
		}

		void Awake()
		{
			PoolManager.Pools[poolName] = this;
		}

		void OnDestroy()
		{
			SpawnPool pool;
			if (PoolManager.Pools.TryGetValue(poolName, out pool) && pool == this) PoolManager.Pools.Remove(poolName);
		}

		public Transform Spawn(string prefabName, Vector3 position, Quaternion rotation)
		{
			Transform instance = despawned.Find(t => made[t] == prefabName);
			if (instance != null)
			{
				despawned.Remove(instance);
			}
			else
			{
				instance = prefabs[prefabName]();
				instance.SetParent(transform);
				made[instance] = prefabName;
			}
			spawned.Add(instance);
			instance.position = position;
			instance.gameObject.SetActive(true);
			instance.gameObject.SendMessage("OnSpawned");
			return instance;
		}

		public void Despawn(Transform instance)
		{
			if (!spawned.Remove(instance)) return;
			instance.gameObject.SetActive(false);
			despawned.Add(instance);
		}

		public void DespawnAll()
		{
			foreach (Transform instance in spawned.ToArray()) Despawn(instance);
		}
	}
}
