// Stand-in for the Chartboost ad plugin. No ad is fetched: loading an interstitial marks it loaded
// and raises the event that ChartboostAdListener subscribes to.
using System;
using UnityEngine;

public class ChartboostAd
{
	private static ChartboostAd instance;

	public bool InterstitialLoaded { get; private set; }

	public static ChartboostAd Instance()
	{
		if (instance == null) instance = new ChartboostAd();
		return instance;
	}

	internal static void Reset()
	{
		instance = null;
	}

	public void LoadInterstitialAd()
	{
		Plugin.Log("ChartboostAd.LoadInterstitialAd()");
		InterstitialLoaded = true;
		// The event fires inside this call with nothing fetched, whereas the real SDK answers only
		// after loading the ad over the network.
		if (ChartboostAdAgent.OnReceiveAdInterstitial != null) ChartboostAdAgent.OnReceiveAdInterstitial("Default");
	}
}

public static class ChartboostAdAgent
{
	private static GameObject kept;

	public static Action<string> OnReceiveAdMoreApps;
	public static Action<string, string> OnFailedToReceiveAdMoreApps;
	public static Action<string> OnPresentScreenMoreApps;
	public static Action<string> OnDismissScreenMoreApps;
	public static Action<string> OnLeaveApplicationMoreApps;
	public static Action<string> OnReceiveAdInterstitial;
	public static Action<string, string> OnFailedToReceiveAdInterstitial;
	public static Action<string> OnPresentScreenInterstitial;
	public static Action<string> OnDismissScreenInterstitial;
	public static Action<string> OnLeaveApplicationInterstitial;
	public static Action<string> OnAdMoreAppsClicked;
	public static Action<string> OnAdInterstitialClicked;

	public static void RetainGameObject(ref bool found, GameObject listener, GameObject[] others)
	{
		Plugin.Retain(ref found, ref kept, listener);
	}
}
