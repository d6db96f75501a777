/*
 * Tests the game-over Twitter post, the follow-to-unlock page and the paid ad removal. It uses the
 * test doubles of TwitterSNS, PlayGameServices, GoogleIAB and AdmobAd to see what the game sent or
 * changed.
 */
using UnityEngine;
using Xunit;

public class ShareFollowPurchaseTests : GameTest
{
	[Fact]
	public void TwitterButtonPostsBestAndShowsTheNoticeUntilItsClipEnds()
	{
		Save("BestScore", "42");
		Launch();
		Play();
		SafeChop();
		host.Wait(7);
		Tap("Button_Twitter");
		// The post carries the saved best score, so a BestScore of 42 yields text starting "Scored
		// 42 in".
		Assert.StartsWith("Scored 42 in", TwitterSNS.Instance().LastPost);
		GameObject notice = Engine.FindActive("TwitterNotice");
		Assert.NotNull(notice);
		Assert.False(Game.twitterButton.activeSelf);
		host.Wait(2.5f);
		Assert.False(notice.activeSelf);
	}

	[Fact]
	public void FollowOnPage23UnlocksBirdOnce()
	{
		Launch();
		Tap("Button_Leaderboard");
		Tap("Button_Unlocks");
		// Three Lefts from Dan reach the Bird page, which unlocks by following rather than buying.
		for (int i = 0; i < 3; i++) Tap("Button_Left");
		Assert.Contains("page=Bird button=Button_Follow", host.Screen());
		Tap("Button");
		Assert.Equal("EvdaTorStudio", TwitterSNS.Instance().Followed[0]);
		Assert.Equal("1", Saved("Bird"));
		Assert.Contains("page=Bird button=Button_Select", host.Screen());
		Assert.True(Game.shopTransform.FindChild("Bird").FindChild("Unlocked").gameObject.activeSelf);
		// After clearing achievements, following again directly must add nothing, so the Bird
		// unlock is granted once.
		PlayGameServices.Achievements.Clear();
		TwitterSNS.Instance().FollowUser("EvdaTorStudio");
		Assert.Empty(PlayGameServices.Achievements);
	}

	[Fact]
	public void RemoveAdsNeedsAPaidPurchase()
	{
		Launch();
		Tap("Button_Unlocks");
		Tap("Button_Left");
		Assert.Contains("page=RemoveAds button=Button_Buy", host.Screen());
		// Without a paid purchase, tapping saves nothing and the banner stays loaded.
		Tap("Button");
		Assert.Null(Saved("RemoveAds"));
		Assert.True(AdmobAd.Instance().BannerLoaded);

		// Once marked paid, tapping saves RemoveAds and Bruce and unloads and disables ads. The
		// shop returns to Dan, and Left from Dan now skips to Coming.
		GoogleIAB.Instance().MarkPaidForTest("removeads_kungfuman");
		Tap("Button");
		Assert.Equal("1", Saved("RemoveAds"));
		Assert.Equal("1", Saved("Bruce"));
		Assert.False(AdmobAd.Instance().BannerLoaded);
		Assert.False(AdmobAd.Instance().IsAdEnabled());
		Assert.Contains("page=Dan", host.Screen());
		Tap("Button_Left");
		Assert.Contains("page=Coming", host.Screen());
	}
}
