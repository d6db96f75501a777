/*
 * Moves a pooled smoke puff sideways according to its tag and grows it toward scale 8 while it
 * fades in and then out. When it has faded, it despawns itself into the "Spawner" pool. OnSpawned
 * resets it so that each reuse starts invisible at zero scale.
 */
using UnityEngine;
using PathologicalGames;

public class Smoke : MonoBehaviour
{

	public tk2dSprite selfSprite;
	public Transform selfTransform;
	/// <summary>
	/// Phase flag: "0" means fading in and "1" means fading out, and no other value is acted on.
	/// </summary>
	private string counter;

	void OnSpawned()
	{
		counter = "0";
		selfSprite.color = new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, 0.0f);
		selfTransform.localScale = new Vector3(0f, 0f, 1f);
	}

	void Update()
	{
		// Only the tags "Left" and "Right" move or animate the puff; with any other tag it stays
		// frozen and is never despawned.
		switch (selfTransform.tag)
		{
			case "Left":
				selfTransform.Translate(-0.5f * Time.deltaTime, 0f, 0f);

				switch (counter)
				{
					case "0":
						if (selfSprite.color.a <= 0.9f)
						{
							selfTransform.localScale = Vector3.Lerp(selfTransform.localScale, new Vector3(8f, 8f, 1f), Time.deltaTime * 2f);
							// The target alpha of 1.1 lies past 1, so alpha keeps rising and
							// passes 0.9 in finite time. For example, at 60 fps t is about 0.033,
							// so the first step from 0 gives about 0.037.
							selfSprite.color = Color.Lerp(selfSprite.color, new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, 1.1f), Time.deltaTime * 2f);
						}
						else
						{
							counter = "1";
							selfSprite.color = new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, 1.0f);
						}
						break;
					case "1":
						if (selfSprite.color.a >= 0.1f)
						{
							selfTransform.localScale = Vector3.Lerp(selfTransform.localScale, new Vector3(8f, 8f, 1f), Time.deltaTime * 2f);
							// The target of -0.1 likewise pulls alpha below 0.1 instead of only
							// creeping toward 0, while scale keeps easing toward 8.
							selfSprite.color = Color.Lerp(selfSprite.color, new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, -0.1f), Time.deltaTime * 2f);
						}
						else
						{
							counter = "0";
							selfSprite.color = new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, 0.0f);
							// Counter and alpha are reset before the despawn, so a reused instance
							// is already in its fade-in phase.
							PoolManager.Pools["Spawner"].Despawn(selfTransform);
						}
						break;
				}
				break;
			case "Right":
				// This branch mirrors the Left branch with a positive x drift, so any edit to one
				// branch has to be copied to the other.
				selfTransform.Translate(0.5f * Time.deltaTime, 0f, 0f);
				switch (counter)
				{
					case "0":
						if (selfSprite.color.a <= 0.9f)
						{
							selfTransform.localScale = Vector3.Lerp(selfTransform.localScale, new Vector3(8f, 8f, 1f), Time.deltaTime * 2f);
							selfSprite.color = Color.Lerp(selfSprite.color, new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, 1.1f), Time.deltaTime * 2f);
						}
						else
						{
							counter = "1";
							selfSprite.color = new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, 1.0f);
						}
						break;
					case "1":
						if (selfSprite.color.a >= 0.1f)
						{
							selfTransform.localScale = Vector3.Lerp(selfTransform.localScale, new Vector3(8f, 8f, 1f), Time.deltaTime * 2f);
							selfSprite.color = Color.Lerp(selfSprite.color, new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, -0.1f), Time.deltaTime * 2f);
						}
						else
						{
							counter = "0";
							selfSprite.color = new Color(selfSprite.color.r, selfSprite.color.g, selfSprite.color.b, 0.0f);
							PoolManager.Pools["Spawner"].Despawn(selfTransform);
						}
						break;
				}
				break;
		}
	}
}
