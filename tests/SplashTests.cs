/*
 * Tests the splash screen on its own engine setup. Screen height picks the texture resolution, and
 * the splash hands over to level 1 after about three seconds.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
	/// <summary>
	/// Engine state is static and shared, so each test resets it, and assembly-wide parallelization
	/// is off.
	/// </summary>
	public SplashTests()
	{
		Engine.Reset();
	}

	/// <summary>
	/// Registers level 0 to build a Splash object with its renderer and material, registers level 1
	/// as the given callback, loads level 0 and returns the created Splash.
	/// </summary>
	private static Splash Build(int screenHeight, System.Action level1)
	{
		Screen.height = screenHeight;
		Engine.RegisterLevel(0, () => {
			GameObject go = new GameObject("Splash");
			Splash splash = go.AddComponent<Splash>();
			splash.sprite = go.AddComponent<SpriteRenderer>();
			splash.splashMaterial = new Material();
		});
		Engine.RegisterLevel(1, level1);
		Engine.LoadLevel(0);
		return Object.FindObjectOfType<Splash>();
	}

	[Fact]
	public void HdScreenLoadsHdSplashThenLevelOneAfterThreeSeconds()
	{
		int built = 0;
		Splash splash = Build(1280, () => built++);
		Sprite sprite = splash.sprite.sprite;
		Assert.Equal(2, sprite.texture.width);
		Assert.Equal(100f, sprite.pixelsPerUnit);
		Assert.Same(sprite.texture, splash.splashMaterial.mainTexture);
		// 179 steps of 1/60 fall just short of three seconds, and by the 181st step level 1 has
		// loaded once and the splash is gone.
		for (int i = 0; i < 179; i++) Engine.Step(1f / 60f);
		Assert.Equal(0, built);
		Engine.Step(1f / 60f);
		Engine.Step(1f / 60f);
		Assert.Equal(1, built);
		Assert.Null(Object.FindObjectOfType<Splash>());
	}

	[Fact]
	public void TallScreenLoadsUhdSplash()
	{
		// A 2000-pixel screen picks the larger 4-pixel texture at 200 pixels per unit, against 2
		// and 100 for a 1280 screen.
		Sprite sprite = Build(2000, () => { }).sprite.sprite;
		Assert.Equal(4, sprite.texture.width);
		Assert.Equal(200f, sprite.pixelsPerUnit);
	}
}
