/*
 * Tests the title menu and the shop by driving the launched game with taps and simulated waits,
 * then checking sprites, animations, audio volumes and saved values. Launch starts the game, Tap
 * presses a named button, host.Wait advances time, and Saved and Save read and write stored keys.
 * Later steps depend on what earlier taps left behind. The mute state and the bought character are
 * also checked after a second Launch. Banner visibility is checked for the menu, a run, game over
 * and an ad-free save.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuShopTests : GameTest
{
	[Fact]
	public void MuteCyclesSpritesAndVolumesAndIsReadOnTheNextLaunch()
	{
		Launch();
		// Starting from the launch state, tap i stores mute state (i+1)%3, giving 1, 2, 0, 1.
		// State 1 silences only music (sprite 2), state 2 silences music and hits (sprite 3), and
		// state 0 restores both (sprite 1).
		string[] sprites = { "Button_Mute_2", "Button_Mute_3", "Button_Mute_1", "Button_Mute_2" };
		float[] music = { 0f, 0f, 1f, 0f };
		float[] hits = { 0.6f, 0f, 0.6f, 0.6f };
		for (int i = 0; i < sprites.Length; i++)
		{
			Tap("Button_Music");
			Assert.Equal(sprites[i], Game.muteSprite.CurrentSpriteName);
			Assert.Equal(music[i], Game.musicSource.volume);
			Assert.All(Game.hitSource, source => Assert.Equal(hits[i], source.volume));
			Assert.Equal(((i + 1) % 3).ToString(), Saved("Mute"));
		}
		// The last tap left Mute at "1", so the relaunch must restore the sprite and the silent
		// music from the save.
		Launch();
		Assert.Equal("Button_Mute_2", Game.muteSprite.CurrentSpriteName);
		Assert.Equal(0f, Game.musicSource.volume);
	}

	[Fact]
	public void CreditsOpenAndCloseBackToTheTitleOrTheGameOverPanel()
	{
		Launch();
		Tap("Button_Sound");
		Assert.True(Game.creditGameObject.activeSelf && Game.creditAnim.IsPlaying("Credit_In"));
		Assert.True(Game.titleAnim.IsPlaying("Title_Out"));
		host.Wait(1);
		Tap("Button_Sound");
		Assert.True(Game.creditAnim.IsPlaying("Credit_Out") && Game.titleAnim.IsPlaying("Title_In"));
		Assert.Equal(GameManager.CurrentScene.Menu, GameManager.currentScene);

		// After a play, a chop and seven seconds the game-over panel is up, so the same button now
		// slides that panel out and back in instead of the title.
		Play();
		SafeChop();
		host.Wait(7);
		Tap("Button_Sound");
		Assert.True(Game.gameoverAnim.IsPlaying("GameOver_Out"));
		host.Wait(1);
		Tap("Button_Sound");
		Assert.True(Game.gameoverAnim.IsPlaying("GameOver_In"));
	}

	[Fact]
	public void LeaderboardSignsInFirstThenShowsTheBoards()
	{
		Launch();
		// Console output is redirected so the test can see whether "showLeaderboards" was written.
		// The finally block restores the real writer even when an assertion throws.
		StringWriter log = new StringWriter();
		TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		try
		{
			// The first tap only signs in, and only the second one opens the boards.
			Tap("Button_Leaderboard");
			Assert.True(PlayGameServices.isSignedIn());
			Assert.DoesNotContain("showLeaderboards", log.ToString());
			Tap("Button_Leaderboard");
			Assert.Contains("showLeaderboards", log.ToString());
		}
		finally
		{
			System.Console.SetOut(console);
		}
	}

	[Fact]
	public void ShopPagesWrapOverAllPages()
	{
		Launch();
		Tap("Button_Unlocks");
		// Each Right tap advances one page, and the last one wraps to Dan. Left from Dan then
		// lands on RemoveAds, whose price reads 1.00.
		foreach (string page in Scenes.Pages.Skip(1).Concat(new[] { "Dan" }))
		{
			Tap("Button_Right");
			Assert.Equal(page, host.ShopPage());
		}
		Tap("Button_Left");
		Assert.Equal("RemoveAds", host.ShopPage());
		Assert.Equal("1.00", Host.Digits(Game.priceTransform));
	}

	[Fact]
	public void ShopShowsPricesBuysWithChunksAndSelectsOwnedCharacters()
	{
		// 2500 chunks is exactly enough for Debra, so buying her leaves the balance at 0.
		Save("CurrentChunks", "2500");
		Launch();
		Tap("Button_Leaderboard");
		Tap("Button_Unlocks");
		host.Wait(1);
		Assert.Contains("chunks=2500 page=Dan button=Button_Select", host.Screen());
		// Three Rights from Dan reach the locked Honda page, whose red price marks it
		// unaffordable, so tapping buys nothing.
		for (int i = 0; i < 3; i++) Tap("Button_Right");
		Assert.Contains("page=Honda button=Button_Locked", host.Screen());
		Assert.Equal(Color.red, Price("Honda"));
		Tap("Button");
		Assert.Null(Saved("Honda"));

		for (int i = 0; i < 2; i++) Tap("Button_Left");
		Assert.Contains("page=Debra button=Button_Unlock", host.Screen());
		Assert.Equal(Color.white, Price("Debra"));
		Tap("Button");
		Assert.Equal("0", Saved("CurrentChunks"));
		Assert.Equal("1", Saved("Debra"));
		Assert.Contains("ACHIEVEMENT_ID_DEBRA", PlayGameServices.Achievements);
		Assert.Contains("chunks=0 page=Debra button=Button_Select", host.Screen());

		// 23 Rights from Debra reach the Coming page, where tapping leaves the scene on Shop.
		for (int i = 0; i < 23; i++) Tap("Button_Right");
		Assert.Equal("Coming", host.ShopPage());
		Tap("Button");
		Assert.Equal(GameManager.CurrentScene.Shop, GameManager.currentScene);

		// 23 Lefts return to Debra, now owned, so tapping selects her. This saves character and
		// page 1, closes the shop and shows her idle sprite.
		for (int i = 0; i < 23; i++) Tap("Button_Left");
		Tap("Button");
		host.Wait(1);
		Assert.Equal("1", Saved("CurrentCharacter"));
		Assert.Equal("1", Saved("Page"));
		Assert.Equal(GameManager.CurrentScene.Menu, GameManager.currentScene);
		Assert.False(Game.shopTransform.gameObject.activeSelf);
		Assert.Equal("Woman_Idle", Game.characterSprite.CurrentSpriteName);
	}

	[Fact]
	public void BannerHidesInMenuAndRunAndShowsAtGameOverUnlessAdsAreRemoved()
	{
		Launch();
		Assert.True(AdmobAd.Instance().BannerLoaded);
		Assert.False(AdmobAd.Instance().BannerShown);
		Play();
		SafeChop();
		host.Wait(7);
		Assert.True(AdmobAd.Instance().BannerShown);
		Tap("Button_Play");
		Assert.False(AdmobAd.Instance().BannerShown);

		// With RemoveAds saved before relaunch, the banner is neither loaded nor shown at game
		// over.
		Save("RemoveAds", "1");
		Launch();
		Play();
		SafeChop();
		host.Wait(7);
		Assert.False(AdmobAd.Instance().BannerLoaded || AdmobAd.Instance().BannerShown);
	}

	/// <summary>
	/// Reads the tint of the "1" digit sprite under the page's PriceNumber, which the shop colours
	/// red or white.
	/// </summary>
	private Color Price(string page)
	{
		return Game.shopTransform.FindChild(page).FindChild("Price").FindChild("PriceNumber").FindChild("1").GetComponent<tk2dSprite>().color;
	}
}
