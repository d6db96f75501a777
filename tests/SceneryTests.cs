/*
 * Tests the animated scenery chosen by the launch seed. It checks each scenery's sprites and its
 * single active animated layer, and how pooled pieces such as clouds, birds, waves, lava and smoke
 * spawn, move and despawn. It also checks the house, temple and space animations' own timers and
 * alpha handling. Time is advanced frame by frame with host.Wait(Host.FrameTime) so positions and
 * states can be sampled as they change.
 */
using System.Collections.Generic;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>Seeds 0 to 7 launch Space, Sky, Cliff, Temple, City, Forest, House and Lava.</summary>
public class SceneryTests : GameTest
{
	[Fact]
	public void EachSceneryShowsItsOwnSpritesAndOnlyItsOwnAnimatedLayer()
	{
		string[] sceneries = { "Space", "Sky", "Cliff", "Temple", "City", "Forest", "House", "Lava" };
		for (int seed = 0; seed < sceneries.Length; seed++)
		{
			Launch(seed);
			string scenery = sceneries[seed];
			Assert.Equal("Background_" + scenery, Game.backgroundSprite.CurrentSpriteName);
			// Lava and Temple skip the ground sprite check, and Cliff and House skip the sky
			// background check.
			if (scenery != "Lava" && scenery != "Temple") Assert.Equal("Ground_" + scenery, Game.groundSprite.CurrentSpriteName);
			if (scenery != "Cliff" && scenery != "House") Assert.Equal("Background_Sky_" + scenery, Game.backgroundSkySprite.CurrentSpriteName);
			// Cliff, Forest and Lava have no entry here, so for those seeds all five layers must
			// be inactive.
			Dictionary<string, GameObject> layers = new Dictionary<string, GameObject> {
				{ "City", Game.cityAnim.gameObject }, { "Sky", Game.skyAnim.gameObject }, { "House", Game.houseGameObject },
				{ "Temple", Game.templeAnim.gameObject }, { "Space", Game.spaceAnim.gameObject } };
			foreach (KeyValuePair<string, GameObject> layer in layers)
			{
				Assert.Equal(layer.Key == scenery, layer.Value.activeSelf);
				if (layer.Key == scenery) Assert.True(layer.Value.GetComponent<Animation>().isPlaying);
			}
		}
	}

	/// <summary>
	/// Each seed maps to the effect prefabs it must spawn, listed in the fixed order Cloud, Bird,
	/// Wave, Lava.
	/// </summary>
	[Theory]
	[InlineData(5, "Cloud Bird")]
	[InlineData(2, "Cloud Wave")]
	[InlineData(7, "Cloud Lava")]
	[InlineData(3, "Cloud")]
	public void SceneriesSpawnTheirEffectsAndCloudsDriftLeftBackToThePool(int seed, string effects)
	{
		Launch(seed);
		while (Pieces("Cloud").Count == 0) host.Wait(Host.FrameTime);
		Transform cloud = Pieces("Cloud")[0];
		// A cloud appears at x 7.5 and drifts left one unit per second, reaching 6.5 after one
		// second. Going from 6.5 to -7.5 takes 14 seconds, within the 16-second frame cap.
		Assert.Equal(7.5f, cloud.position.x, 1);
		host.Wait(1);
		Assert.Equal(6.5f, cloud.position.x, 1);
		for (int frame = 0; frame < 16 * 60 && cloud.gameObject.activeSelf; frame++) host.Wait(Host.FrameTime);
		Assert.False(cloud.gameObject.activeSelf);
		Assert.True(cloud.position.x <= -7.5f);
		// Ten more seconds give every effect time to spawn. Made counts the Spawner pool's
		// children by prefab name.
		host.Wait(10);
		string made = string.Join(" ", new[] { "Cloud", "Bird", "Wave", "Lava" }.Where(prefab => Made(prefab) > 0));
		Assert.Equal(effects, made);
		Assert.Equal(effects.Contains("Wave"), Game.bigWaveGameObject.activeSelf);
	}

	[Fact]
	public void LavaTakesItsLayerOnceHighUpAndReturnsLow()
	{
		Launch(7);
		while (Pieces("Lava").Count == 0) host.Wait(Host.FrameTime);
		Dictionary<Transform, int> layer = new Dictionary<Transform, int>();
		List<Transform> thrown = Pieces("Lava");
		// For four seconds, any lava piece at y 3 or higher must sort at -16 or -14 and keep
		// whichever order it first showed.
		for (int frame = 0; frame < 4 * 60; frame++)
		{
			host.Wait(Host.FrameTime);
			foreach (Transform piece in Pieces("Lava").Where(piece => piece.position.y >= 3))
			{
				int order = piece.GetComponent<tk2dSprite>().SortingOrder;
				Assert.Contains(order, new[] { -16, -14 });
				if (!layer.ContainsKey(piece)) layer[piece] = order;
				Assert.Equal(layer[piece], order);
			}
		}
		Assert.NotEmpty(layer);
		// The first thrown batch must all be despawned with sorting order reset to -16.
		Assert.All(thrown, piece => Assert.False(piece.gameObject.activeSelf));
		Assert.All(thrown, piece => Assert.Equal(-16, piece.GetComponent<tk2dSprite>().SortingOrder));
	}

	[Fact]
	public void WavesRiseFallAndReturnToThePoolLow()
	{
		Launch(2);
		while (Pieces("Wave").Count == 0) host.Wait(Host.FrameTime);
		List<Transform> waves = Pieces("Wave");
		// A wave scenery spawns at least 50 wave pieces at once, alongside the big wave animation.
		Assert.True(waves.Count >= 50);
		Assert.True(Game.bigWaveGameObject.animation.isPlaying);
		host.Wait(0.5f);
		Assert.Contains(waves, wave => wave.position.y > -3.5f);
		// Three seconds after spawning, every wave is inactive at or below y -4.5.
		host.Wait(2.5f);
		Assert.All(waves, wave => Assert.False(wave.gameObject.activeSelf));
		Assert.All(waves, wave => Assert.True(wave.position.y <= -4.5f));
	}

	[Fact]
	public void GameOverSmokesFadeInDriftApartFadeOutAndReturn()
	{
		Launch();
		Play();
		SafeChop();
		while (Pieces("Smoke").Count < 2) host.Wait(Host.FrameTime);
		// Sorting by tag puts the Left smoke first and the Right smoke second.
		List<Transform> smokes = Pieces("Smoke").OrderBy(smoke => smoke.tag).ToList();
		Assert.Equal(new[] { "Left", "Right" }, smokes.Select(smoke => smoke.tag));
		Assert.All(smokes, smoke => Assert.Equal(0f, smoke.localScale.x));
		Assert.All(smokes, smoke => Assert.Equal(0f, smoke.GetComponent<tk2dSprite>().color.a));
		float brightest = 0;
		// Runs for up to ten seconds, until the left smoke despawns, recording its peak alpha. The
		// peak must hit exactly 1.
		for (int frame = 0; frame < 10 * 60 && smokes[0].gameObject.activeSelf; frame++)
		{
			host.Wait(Host.FrameTime);
			brightest = System.Math.Max(brightest, smokes[0].GetComponent<tk2dSprite>().color.a);
		}
		Assert.Equal(1f, brightest);
		Assert.True(smokes[0].position.x < -0.5f && smokes[1].position.x > 0.5f);
		Assert.True(smokes[0].localScale.x > 7f);
		Assert.All(smokes, smoke => Assert.False(smoke.gameObject.activeSelf));
	}

	[Fact]
	public void HouseLightsStartOffThenBlinkOnTheirOwnTimersAndLightningTakesItsAlpha()
	{
		Launch(6);
		HouseAnimation house = Game.houseGameObject.GetComponent<HouseAnimation>();
		// Reflection reads the public fields light_1 to light_8 of HouseAnimation.
		GameObject[] lights = Enumerable.Range(1, 8).Select(i => (GameObject)typeof(HouseAnimation).GetField("light_" + i).GetValue(house)).ToArray();
		// The lights are forced on while the house is disabled, so re-enabling must switch all of
		// them off.
		Game.houseGameObject.SetActive(false);
		foreach (GameObject light in lights) light.SetActive(true);
		Game.houseGameObject.SetActive(true);
		Assert.All(lights, light => Assert.False(light.activeSelf));
		// Each light's on/off state is logged every frame for 30 seconds. Every light must switch
		// on at least once, and all eight sequences must differ.
		List<string> blinks = lights.Select(light => "").ToList();
		for (int frame = 0; frame < 30 * 60; frame++)
		{
			host.Wait(Host.FrameTime);
			for (int i = 0; i < lights.Length; i++) blinks[i] += lights[i].activeSelf ? "1" : "0";
		}
		Assert.All(blinks, blink => Assert.Contains("01", blink));
		Assert.Equal(8, blinks.Distinct().Count());
		// lightningAlpha is copied to the lightning sprite on the next frame.
		house.lightningAlpha = 0.7f;
		host.Wait(Host.FrameTime);
		Assert.Equal(0.7f, house.lightningSprite.color.a);
	}

	[Fact]
	public void TempleLightsStartUnlitAndTakeAlphaEveryFrame()
	{
		Launch(3);
		TempleAnimation temple = Game.templeAnim.GetComponent<TempleAnimation>();
		temple.alpha = 0.5f;
		host.Wait(Host.FrameTime);
		Assert.Equal(0.5f, temple.light_R.color.a);
		Assert.Equal(0.5f, temple.light_L.color.a);
		// Re-enabling the temple resets alpha and the left light to 0 at once, without waiting a
		// frame.
		Game.templeAnim.gameObject.SetActive(false);
		Game.templeAnim.gameObject.SetActive(true);
		Assert.Equal(0f, temple.alpha);
		Assert.Equal(0f, temple.light_L.color.a);
	}

	[Fact]
	public void AliensPlayAfterFifteenToTwentyNineSecondsAgainAndAgain()
	{
		Launch(0);
		Animation alien = Game.spaceAnim.GetComponent<SpaceAnimation>().alienAnim;
		// Toggling the space layer restarts the alien timer, so frame/60 counts seconds from that
		// moment.
		Game.spaceAnim.gameObject.SetActive(false);
		Game.spaceAnim.gameObject.SetActive(true);
		List<float> starts = new List<float>();
		for (int frame = 1; frame <= 90 * 60; frame++)
		{
			bool was = alien.isPlaying;
			host.Wait(Host.FrameTime);
			// A start is a frame where the alien animation goes from idle to playing, and it must
			// be one of Alien_1 to Alien_7.
			if (!was && alien.isPlaying)
			{
				starts.Add(frame / 60f);
				Assert.Contains(Enumerable.Range(1, 7), n => alien.IsPlaying("Alien_" + n));
			}
		}
		Assert.True(starts.Count >= 3);
		for (int i = 0; i < starts.Count; i++)
		{
			// The first gap is measured from re-enabling and later gaps from the previous start.
			// Each gap must fall between 15 and 29.1 seconds.
			float wait = starts[i] - (i == 0 ? 0 : starts[i - 1]);
			Assert.InRange(wait, 15f, 29.1f);
		}
	}

	private int Made(string prefab)
	{
		return PoolManager.Pools["Spawner"].transform.Cast<Transform>().Count(t => t.name == prefab);
	}
}
