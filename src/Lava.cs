using UnityEngine;
using PathologicalGames;

/// <summary>
/// A pooled falling lava piece that picks a random draw layer near the top and returns itself to
/// the "Spawner" pool near the bottom.
/// </summary>
public class Lava : MonoBehaviour {

	public tk2dSprite selfSprite;
	public Transform selfTransform;
	/// <summary>
	/// "0" means the layer has not yet been chosen for this fall; "1" means it has.
	/// </summary>
	public string orderCounter;

	// Use this for initialization
	void Start ()
	{
		orderCounter = "0";
	}
	
	// Update is called once per frame
	void Update ()
	{
		// At y of 3 or above, the layer is picked once per fall, not every frame.
		if (selfTransform.position.y >= 3)
		{
			switch (orderCounter)
			{
			case "0":
				// The integer Random.Range excludes 2, so the roll is 0 or 1, choosing -16 or -14
				// with equal odds.
				switch(Random.Range (0,2).ToString())
				{
				case "0":
					selfSprite.SortingOrder = -16;
					break;
					
				case "1":
					selfSprite.SortingOrder = -14;
				    break;
				}
				
				orderCounter = "1";
				break;
			}
		}

		// Restores the default layer and the counter before despawning, so the next fall picks its
		// layer again.
		if (selfTransform.position.y <= -3)
		{
			selfSprite.SortingOrder = -16;
			
			orderCounter = "0";
			
			PoolManager.Pools["Spawner"].Despawn(selfTransform);
		}
	}
}
