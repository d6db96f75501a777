/*
 * Despawns this object into the "Spawner" pool in any frame where its world y is at or below -4.5.
 */
using UnityEngine;
using PathologicalGames;

public class Wave : MonoBehaviour
{
	public Transform selfTransform;
	
	void Update()
	{
		if (selfTransform.position.y <= -4.5f) PoolManager.Pools["Spawner"].Despawn(selfTransform);
	}
	
}
