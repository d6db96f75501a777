// The host's part of the engine and the phone: it launches the game, runs the frame loop at 60
// frames a second of game time, turns typed commands into touches and keys, and reads the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class Host
{
	public const float FrameTime = 1f / 60f;

	/// <summary>A launch: a fresh engine, the prefs file, the seed, then the splash up to the game's menu.</summary>
	public Host(string prefsFile, int seed)
	{
		Engine.Reset();
		PlayerPrefs.FilePath = prefsFile;
		UnityEngine.Screen.width = 720;
		UnityEngine.Screen.height = 1280;
		UnityEngine.Random.InitState(seed);
		Scenes.Register();
		Engine.LoadLevel(0);
		while (Game == null) Engine.Step(FrameTime);
		Wait(2 * FrameTime);
	}

	public GameManager Game { get { return UnityEngine.Object.FindObjectOfType<GameManager>(); } }

	public bool Quit { get { return Engine.QuitRequested; } }

	public void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Quit; i--) Engine.Step(FrameTime);
	}

	/// <summary>A finger down and up on the middle of the active object's collider; false when there is none.</summary>
	public bool Tap(string name)
	{
		GameObject target = Engine.FindActive(name);
		BoxCollider box = target == null ? null : target.GetComponent<BoxCollider>();
		if (box == null) return false;
		Input.Tap(Camera.main.WorldToScreenPoint(target.transform.position + box.center));
		Wait(2 * FrameTime);
		return true;
	}

	/// <summary>Runs one command (tap NAME, wait SECONDS, back) and returns what the screen then shows.</summary>
	public string Run(string command)
	{
		string[] words = command.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words[0])
		{
		case "tap":
			if (words.Length < 2 || !Tap(words[1])) return "no active button or area named " + (words.Length < 2 ? "" : words[1]);
			break;
		case "wait":
			float seconds;
			if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "wait takes seconds, as in: wait 1.5";
			Wait(seconds);
			break;
		case "back":
			Input.PressKey(KeyCode.Escape);
			Wait(FrameTime);
			break;
		default:
			return "commands: tap NAME, wait SECONDS, back";
		}
		return Quit ? "quit" : Screen();
	}

	/// <summary>One line of what the screen shows.</summary>
	public string Screen()
	{
		GameManager gm = Game;
		StringBuilder line = new StringBuilder("scene=" + GameManager.currentScene);
		if (gm.scoreTransform.gameObject.activeInHierarchy) line.Append(" score=" + Digits(gm.scoreTransform));
		if (gm.timeAnim.gameObject.activeInHierarchy) line.Append(" time=" + gm.timeBlock.localScale.x.ToString("0.#", CultureInfo.InvariantCulture));
		if (gm.gameoverAnim.gameObject.activeInHierarchy) line.Append(" gameover=" + Digits(gm.gameoverScoreTransform) + " best=" + Digits(gm.gameoverBestTransform));
		if (gm.shopTransform.gameObject.activeInHierarchy) line.Append(" chunks=" + Digits(gm.chunkNumberTransform) + " page=" + ShopPage() + " button=" + gm.shopTransform.FindChild("Button").GetComponent<tk2dSprite>().CurrentSpriteName);
		line.Append(" character=" + gm.characterSprite.CurrentSpriteName + (gm.characterTransform.localScale.x > 0 ? " side=Left" : " side=Right"));
		line.Append(" stack=" + string.Join(",", Stack()));
		line.Append(" mute=" + gm.muteSprite.CurrentSpriteName);
		return line.ToString();
	}

	/// <summary>The sides (Center, Left, Right) of the column pieces in slots 0 (lowest) to 7.</summary>
	public List<string> Stack()
	{
		string[] slots = new string[8];
		foreach (Transform piece in Engine.FindActive("Spawner").transform)
		{
			int slot;
			if (piece.name == "Column" && piece.gameObject.activeSelf && int.TryParse(piece.tag, out slot)) slots[slot] = piece.FindChild("ColumnSprite").tag;
		}
		return new List<string>(slots);
	}

	/// <summary>The name of the shop page node shown.</summary>
	public string ShopPage()
	{
		foreach (string page in Scenes.Pages)
		{
			if (Game.shopTransform.FindChild(page).gameObject.activeSelf) return page;
		}
		return "none";
	}

	/// <summary>The digits ("7", "Shop_7", "Gold_7") that a row's shown children show, from the first to the last.</summary>
	public static string Digits(Transform row)
	{
		StringBuilder digits = new StringBuilder();
		for (int i = row.childCount; i >= 1; i--)
		{
			Transform digit = row.FindChild(i.ToString());
			string sprite = digit.GetComponent<tk2dSprite>().CurrentSpriteName;
			if (digit.gameObject.activeSelf) digits.Append(sprite.Substring(sprite.LastIndexOf('_') + 1));
		}
		return digits.ToString();
	}
}
