// Stand-in for the AdMob ad plugin. No ad is fetched or shown: it keeps whether ads are enabled and
// whether a banner is loaded and shown, and raises the events that AdmobAdListener subscribes to.
using System;
using UnityEngine;

public class AdmobAd
{
	public enum BannerAdType { SmartBanner }

	public enum AdLayout { Bottom }

	private static AdmobAd instance;
	private bool enabled = true;

	public bool BannerLoaded { get; private set; }
	public bool BannerShown { get; private set; }

	public static AdmobAd Instance()
	{
		if (instance == null) instance = new AdmobAd();
		return instance;
	}

	internal static void Reset()
	{
		instance = null;
	}

	public bool IsAdEnabled()
	{
		return enabled;
	}

	public void LoadBannerAd(BannerAdType type, AdLayout layout, bool visible)
	{
		Plugin.Log("AdmobAd.LoadBannerAd(" + type + ", " + layout + ", " + visible + ")");
		BannerLoaded = true;
		BannerShown = visible;
		// The load always succeeds and OnReceiveAd fires inside this call; the real plugin fetches
		// the banner over the network, reports later and can raise OnFailedToReceiveAd.
		if (AdmobAdAgent.OnReceiveAd != null) AdmobAdAgent.OnReceiveAd();
	}

	public void ShowBannerAd()
	{
		Plugin.Log("AdmobAd.ShowBannerAd()");
		if (!BannerLoaded) return;
		BannerShown = true;
		if (AdmobAdAgent.OnAdShown != null) AdmobAdAgent.OnAdShown();
	}

	public void HideBannerAd()
	{
		Plugin.Log("AdmobAd.HideBannerAd()");
		BannerShown = false;
		if (AdmobAdAgent.OnAdHidden != null) AdmobAdAgent.OnAdHidden();
	}

	public void DestroyBannerAd()
	{
		Plugin.Log("AdmobAd.DestroyBannerAd()");
		BannerLoaded = false;
		BannerShown = false;
	}

	public void DisableAd()
	{
		Plugin.Log("AdmobAd.DisableAd()");
		enabled = false;
	}
}

public static class AdmobAdAgent
{
	private static GameObject kept;

	public static Action OnReceiveAd;
	public static Action<string> OnFailedToReceiveAd;
	public static Action OnPresentScreen;
	public static Action OnDismissScreen;
	public static Action OnLeaveApplication;
	public static Action OnReceiveAdInterstitial;
	public static Action<string> OnFailedToReceiveAdInterstitial;
	public static Action OnPresentScreenInterstitial;
	public static Action OnDismissScreenInterstitial;
	public static Action OnLeaveApplicationInterstitial;
	public static Action OnAdShown;
	public static Action OnAdHidden;

	public static void RetainGameObject(ref bool found, GameObject listener, GameObject[] others)
	{
		Plugin.Retain(ref found, ref kept, listener);
	}
}
