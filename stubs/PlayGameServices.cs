// Stand-in for the Play Games Services plugin (sign-in, leaderboards, achievements). No server is
// reached: it keeps whether the player is signed in, each board's best score and the unlocked
// achievements.
using System.Collections.Generic;

public static class PlayGameServices
{
	private static bool signedIn;
	public static readonly Dictionary<string, long> Boards = new Dictionary<string, long>();
	public static readonly List<string> Achievements = new List<string>();

	internal static void Reset()
	{
		signedIn = false;
		Boards.Clear();
		Achievements.Clear();
	}

	public static bool isSignedIn()
	{
		return signedIn;
	}

	public static void authenticate()
	{
		Plugin.Log("PlayGameServices.authenticate()");
		signedIn = true;
	}

	public static void submitScore(string leaderboardId, long score)
	{
		Plugin.Log("PlayGameServices.submitScore(" + leaderboardId + ", " + score + ")");
		long best;
		if (!Boards.TryGetValue(leaderboardId, out best) || score > best) Boards[leaderboardId] = score;
	}

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
	{
		Plugin.Log("PlayGameServices.unlockAchievement(" + achievementId + ")");
		if (!Achievements.Contains(achievementId)) Achievements.Add(achievementId);
	}

	public static void showLeaderboards()
	{
		Plugin.Log("PlayGameServices.showLeaderboards(): " + string.Join(", ", Boards));
	}
}
