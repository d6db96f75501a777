using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>Launches the game in the start's scene with a prefs file of its own, and plays it by taps.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
	protected Host host;

	protected GameManager Game { get { return host.Game; } }

	protected Host Launch(int seed = 1)
	{
		host = new Host(prefs, seed);
		return host;
	}

	/// <summary>Saves values as the game does, before a launch reads them.</summary>
	protected void Save(params string[] keysAndValues)
	{
		PlayerPrefs.FilePath = prefs;
		for (int i = 0; i < keysAndValues.Length; i += 2) ObscuredPrefs.SetString(keysAndValues[i], keysAndValues[i + 1]);
	}

	/// <summary>What the prefs file holds now.</summary>
	protected string Saved(string key)
	{
		string current = PlayerPrefs.FilePath;
		PlayerPrefs.FilePath = prefs;
		string value = ObscuredPrefs.GetString(key, null);
		PlayerPrefs.FilePath = current;
		return value;
	}

	protected void Tap(string name)
	{
		Assert.True(host.Tap(name), name + " is not shown");
	}

	/// <summary>Play from the menu, then the ready screen.</summary>
	protected void Play()
	{
		Tap("Button_Play");
		host.Wait(1);
		Assert.True(Game.readyAnim.gameObject.activeSelf);
	}

	/// <summary>Chops from the side with no branch on the player's piece or the one about to come down.</summary>
	protected void SafeChop()
	{
		List<string> stack = host.Stack();
		Tap((stack[1] == "Center" ? stack[0] : stack[1]) == "Left" ? "RightDetection" : "LeftDetection");
	}

	/// <summary>Chops safely until the stack shows what is wanted.</summary>
	protected void ChopUntil(Func<List<string>, bool> wanted)
	{
		for (int i = 0; i < 30 && !wanted(host.Stack()); i++) SafeChop();
		Assert.True(wanted(host.Stack()));
	}

	/// <summary>The pool's active instances of a prefab.</summary>
	protected List<Transform> Pieces(string prefab)
	{
		return PoolManager.Pools["Spawner"].transform.Cast<Transform>().Where(t => t.name == prefab && t.gameObject.activeSelf).ToList();
	}

	public void Dispose()
	{
		Engine.Reset();
		File.Delete(prefs);
	}
}
