// Shared by the plugin stand-ins below (ads, social, leaderboard, billing): the one-listener rule of
// their agents' RetainGameObject, and the log line each call writes.
using UnityEngine;

internal static class Plugin
{
	/// <summary>Keeps the first listener; a later copy is destroyed while the kept one still exists.</summary>
	internal static void Retain(ref bool found, ref GameObject kept, GameObject listener)
	{
		if (found && kept != null && !kept.destroyed && kept != listener)
		{
			Log("RetainGameObject: destroyed a second " + listener.name);
			Object.Destroy(listener);
			return;
		}
		found = true;
		kept = listener;
	}

	internal static void Log(string line)
	{
		Debug.Log("[stand-in] " + line);
	}
}
