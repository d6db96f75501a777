// Stand-in for 2D Toolkit (tk2d), the sprite kit the game draws with. Nothing is drawn: a sprite
// keeps its sprite name, colour and sorting order, and an animator plays timed clips like Animation.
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

public class tk2dSpriteAnimator : ClipPlayer
{
	public bool Playing { get { return playing != null; } }
}
