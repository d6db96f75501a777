using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	[Fact]
	public void LaunchReadsSavedStateAndLoadsAdsByLaunchAndRemoveAds()
	{
		Launch();
		Assert.Equal("Man_Idle_1", Game.characterSprite.CurrentSpriteName);
		Assert.StartsWith("Background_", Game.backgroundSprite.CurrentSpriteName);
		List<string> stack = host.Stack();
		// A fresh launch holds eight pieces, and the three lowest carry no branch.
		Assert.Equal(8, stack.Count(side => side != null));
		Assert.Equal(new[] { "Center", "Center", "Center" }, stack.Take(3));
		Assert.True(AdmobAd.Instance().BannerLoaded);
		Assert.False(ChartboostAd.Instance().InterstitialLoaded);

		// Mute "2" is the sprite Button_Mute_3 with every sound at zero, matching the mute cycle
		// in the menu tests.
		Save("BestScore", "77", "CurrentChunks", "1234", "Mute", "2", "Cat", "1", "Page", "5", "CurrentCharacter", "5");
		Launch();
		Assert.Equal("Cat_Idle", Game.characterSprite.CurrentSpriteName);
		Assert.Equal("Button_Mute_3", Game.muteSprite.CurrentSpriteName);
		Assert.Equal(0f, Game.hitSource[0].volume);
		Assert.True(AdmobAd.Instance().BannerLoaded);
		// The interstitial is expected on this second launch but not on the first.
		Assert.True(ChartboostAd.Instance().InterstitialLoaded);
		Tap("Button_Unlocks");
		host.Wait(1);
		Assert.Contains("chunks=1234 page=Cat button=Button_Select", host.Screen());

		Save("RemoveAds", "1");
		Launch();
		Assert.False(AdmobAd.Instance().BannerLoaded);
		Assert.False(ChartboostAd.Instance().InterstitialLoaded);
	}

	[Fact]
	public void ChopsScoreRefillTimeShiftTheStackByTheRulesAndLevelUp()
	{
		Launch();
		Play();
		// Twenty chops are enough to reach level 2.
		for (int chop = 1; chop <= 20; chop++)
		{
			List<string> before = host.Stack();
			float bar = Game.timeBlock.localScale.x;
			SafeChop();
			List<string> after = host.Stack();
			Assert.Equal(chop.ToString(), Host.Digits(Game.scoreTransform));
			// Only from the second chop on does each chop lengthen the time bar.
			if (chop > 1) Assert.True(Game.timeBlock.localScale.x > bar);
			// Each chop drops the stack by one: the first seven entries after are entries 1 to 7
			// before, and only after[7] is new.
			Assert.Equal(before.Skip(1), after.Take(7));
			if (before[7] != "Center") Assert.Equal("Center", after[7]);
			// A branch on top is always followed by a bare piece, and three bare pieces below the
			// top force a branch.
			if (after.Skip(4).Take(3).All(side => side == "Center")) Assert.NotEqual("Center", after[7]);
		}
		Assert.Equal("2", Host.Digits(Game.levelNumberTransform));
		Assert.True(Game.levelAnim.IsPlaying("Level_In"));
	}

	[Theory]
	[InlineData("into a branch")]
	[InlineData("branch falls")]
	[InlineData("time runs out")]
	public void EachDeathEndsTheRun(string death)
	{
		Launch();
		Play();
		// The fatal move comes after one safe chop, and the score is read only after it.
		SafeChop();
		switch (death)
		{
		case "into a branch":
			ChopUntil(stack => stack[0] != "Center");
			Tap(host.Stack()[0] + "Detection");
			break;
		case "branch falls":
			ChopUntil(stack => stack[1] != "Center");
			Tap(host.Stack()[1] + "Detection");
			break;
		}
		string score = Host.Digits(Game.scoreTransform);
		// Running out of time takes up to seven seconds; the other deaths end within two.
		host.Wait(death == "time runs out" ? 7 : 2);
		Assert.Equal(GameManager.CurrentScene.GameOver, GameManager.currentScene);
		Assert.Equal(score, Host.Digits(Game.gameoverScoreTransform));
		Assert.False(Game.leftDetection.activeSelf);
	}

	[Fact]
	public void GameOverSavesChunksAndBestOnlyWhenBeatenSubmitsAndSmokes()
	{
		// Two chops score 2, under the saved best of 5, so the best stays 5 while both chunk
		// counts go from 10 to 12.
		Save("BestScore", "5", "CurrentChunks", "10", "TotalChunks", "10");
		Launch();
		// Signs in before play; the leaderboard submissions are checked below.
		Tap("Button_Leaderboard");
		Play();
		for (int i = 0; i < 2; i++) SafeChop();
		host.Wait(7);
		Assert.Contains("gameover=2 best=5", host.Screen());
		Assert.Equal("5", Saved("BestScore"));
		Assert.Equal("12", Saved("CurrentChunks"));
		Assert.Equal("12", Saved("TotalChunks"));
		Assert.Equal(12, PlayGameServices.Boards["LEADERBOARD_TOTAL_ID"]);
		Assert.Equal(5, PlayGameServices.Boards["LEADERBOARD_BEST_ID"]);
		Assert.Equal(new[] { "Left", "Right" }, Pieces("Smoke").Select(smoke => smoke.tag).OrderBy(tag => tag));

		Tap("Button_Play");
		host.Wait(3);
		// Six chops beat the best of 5, so both the saved best and the best leaderboard become 6.
		for (int i = 0; i < 6; i++) SafeChop();
		host.Wait(9);
		Assert.Contains("gameover=6 best=6", host.Screen());
		Assert.Equal("6", Saved("BestScore"));
		Assert.Equal(6, PlayGameServices.Boards["LEADERBOARD_BEST_ID"]);
	}

	[Fact]
	public void RestartFadesToAFreshStackAndZeroScoreThenReady()
	{
		Launch();
		Play();
		for (int i = 0; i < 3; i++) SafeChop();
		host.Wait(7);
		List<string> old = host.Stack();
		Tap("Button_Play");
		float darkest = 0;
		// The mask must reach full alpha during the fade and be clear again after 180 frames.
		for (int frame = 0; frame < 180; frame++)
		{
			host.Wait(Host.FrameTime);
			darkest = System.Math.Max(darkest, Game.mask.color.a);
		}
		Assert.True(darkest >= 1f);
		Assert.Equal(0f, Game.mask.color.a);
		Assert.Equal(GameManager.CurrentScene.Gameplay, GameManager.currentScene);
		Assert.Equal("0", Host.Digits(Game.scoreTransform));
		Assert.NotEqual(old, host.Stack());
		Assert.True(Game.readyAnim.gameObject.activeSelf && Game.leftDetection.activeSelf);
		Assert.False(Game.gameoverAnim.gameObject.activeSelf);
	}

	[Fact]
	public void EscapeQuits()
	{
		Launch();
		Assert.Equal("quit", host.Run("back"));
	}
}
