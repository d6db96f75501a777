// Stand-in for the Google in-app billing plugin. Nothing is bought: a purchase answers unpaid (a
// failed purchase) unless a test's own call has marked that product paid; no start, setting or
// example marks one.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleIAB
{
	private static GoogleIAB instance;
	private readonly List<string> paid = new List<string>();

	public static GoogleIAB Instance()
	{
		if (instance == null) instance = new GoogleIAB();
		return instance;
	}

	internal static void Reset()
	{
		instance = null;
	}

	/// <summary>For tests only: the store will answer that this product is paid.</summary>
	public void MarkPaidForTest(string productId)
	{
		paid.Add(productId);
	}

	public void Purchase(string productId)
	{
		Plugin.Log("GoogleIAB.Purchase(" + productId + ")");
		if (paid.Contains(productId))
		{
			if (GoogleIABAgent.OnPurchaseSucceeded != null) GoogleIABAgent.OnPurchaseSucceeded(productId);
		}
		else if (GoogleIABAgent.OnPurchaseFailed != null)
		{
			GoogleIABAgent.OnPurchaseFailed(productId, "unpaid");
		}
	}
}

public static class GoogleIABAgent
{
	private static GameObject kept;

	public static Action<string> OnPurchaseSucceeded;
	public static Action<string, string> OnPurchaseFailed;

	public static void RetainGameObject(ref bool found, GameObject listener, GameObject[] others)
	{
		Plugin.Retain(ref found, ref kept, listener);
	}
}
