// Stand-in for 2D Toolkit (tk2d), the sprite kit the game draws with. Nothing is drawn: a sprite
// keeps its sprite name, colour and sorting order, and an animator keeps timed clips like Animation.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;

	public int SortingOrder { get; set; }

	/// <summary>The name given to the last SetSprite.</summary>
	public string CurrentSpriteName { get; private set; }

	public void SetSprite(string spriteName)
	{
		CurrentSpriteName = spriteName;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	private readonly ClipClock clock = new ClipClock();
	/// <summary>The clip that Play() with no name plays.</summary>
	public string defaultClip = "Default";

	public bool Playing { get { return clock.playing != null; } }

	public bool IsPlaying(string clip)
	{
		return clock.playing == clip;
	}

	public void Play()
	{
		Play(defaultClip);
	}

	public void Play(string clip)
	{
		clock.Play(gameObject, clip);
	}

	public void Stop()
	{
		clock.playing = null;
	}

	/// <summary>For the scene: the clip's length.</summary>
	public void SetClip(string clip, float length)
	{
		clock.SetClip(clip, length, null, null);
	}

	internal override void Tick(float dt)
	{
		clock.Tick(gameObject, dt);
	}
}
