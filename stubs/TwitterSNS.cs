// Stand-in for the Twitter plugin. Nothing is sent: a posted screenshot's text and each followed
// screen name are kept, and the events that TwitterSNSListener subscribes to are raised.
using System;
using System.Collections.Generic;
using UnityEngine;

public class TwitterSNS
{
	private static TwitterSNS instance;

	public string LastPost { get; private set; }
	public readonly List<string> Followed = new List<string>();

	public static TwitterSNS Instance()
	{
		if (instance == null) instance = new TwitterSNS();
		return instance;
	}

	internal static void Reset()
	{
		instance = null;
	}

	public void PostScreenShot(string text)
	{
		Plugin.Log("TwitterSNS.PostScreenShot(" + text + ")");
		LastPost = text;
		// Nothing is checked or sent, so the post always succeeds and OnScreenShotPosted fires
		// inside this call; the real plugin needs a logged-in user and reports back after the
		// network request.
		if (TwitterSNSAgent.OnScreenShotPosted != null) TwitterSNSAgent.OnScreenShotPosted();
	}

	public void FollowUser(string screenName)
	{
		Plugin.Log("TwitterSNS.FollowUser(" + screenName + ")");
		Followed.Add(screenName);
		if (TwitterSNSAgent.OnUserFollowed != null) TwitterSNSAgent.OnUserFollowed(screenName);
	}
}

public static class TwitterSNSAgent
{
	private static GameObject kept;

	public static Action OnUserLoggedIn;
	public static Action<string> OnUserFailedToLogIn;
	public static Action OnUserLoggedOut;
	public static Action OnScreenShotPosted;
	public static Action<string> OnFailedToPostScreenShot;
	public static Action OnMessagePosted;
	public static Action<string> OnFailedToPostMessage;
	public static Action<TwitterUserInfo> OnUserInfoArrived;
	public static Action<string> OnFailedToGetUserInfo;
	public static Action<List<TwitterTimelineStatus>> OnUserTimelineDataArrived;
	public static Action<string> OnFailedToGetUserTimelineData;
	public static Action OnImagePosted;
	public static Action<string> OnFailedToPostImage;
	public static Action<string> OnUserFollowed;
	public static Action<string, string> OnFailedToFollowUser;

	public static void RetainGameObject(ref bool found, GameObject listener, GameObject[] others)
	{
		Plugin.Retain(ref found, ref kept, listener);
	}
}

public class TwitterUserInfo
{
	public string id;
	public string screenName;
}

public class TwitterTimelineStatus
{
	public string id;
	public DateTime dateCreated;
	public string text;
}
