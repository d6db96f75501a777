/*
 * Draws two numbers as rows of per-digit tk2d sprites: the best score on the game-over screen and
 * the level number. Each method formats its value with no decimals and switches on the digit
 * count. It then moves the parent row along x by a fixed step per extra digit and walks the
 * parent's children, which are named by digit position counting from the right. A child whose
 * position fits within the number is shown and given that digit's sprite, and the rest are hidden.
 * The two methods share no state and can be called in any order.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Handles 1 to 7 digits; any other length matches no case and leaves the row as it was. The
	/// world x is 0.32 times (digits - 1), so it is 0 for one digit and 1.92 for seven.
	/// </summary>
	private void GameOverBestNumberCheck()
	{
		// F0 rounds to a whole number with no decimal part, so the string length is the digit
		// count the switch uses.
		bestNumber = bestScore.ToString("F0");
		switch (bestNumber.Length)
		{
		case 1:
			gameoverBestTransform.position = new Vector2(0f, gameoverBestTransform.position.y);
			foreach (Transform point in gameoverBestTransform)
			{
				if (point.name == "1")
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					// A child named n reads the nth character from the right: for "345", child "1"
					// gets Substring(2,1) = "5" and child "3" gets "3". The digit character itself
					// is the sprite name.
					string spriteId = bestNumber.Substring(bestNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite(spriteId);
				}
				else
				{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case 2:
			gameoverBestTransform.position = new Vector2(0.32f, gameoverBestTransform.position.y);
			foreach (Transform point in gameoverBestTransform)
			{
				if (point.name == "1" || point.name == "2")
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string spriteId = bestNumber.Substring(bestNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite(spriteId);
				}
				else
				{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case 3:
			gameoverBestTransform.position = new Vector2(0.64f, gameoverBestTransform.position.y);
			foreach (Transform point in gameoverBestTransform)
			{
				if (point.name == "1" || point.name == "2" || point.name == "3")
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string spriteId = bestNumber.Substring(bestNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite(spriteId);
				}
				else
				{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case 4:
			gameoverBestTransform.position = new Vector2(0.96f, gameoverBestTransform.position.y);
			foreach (Transform point in gameoverBestTransform)
			{
				// From four digits up the case lists the hidden children instead, so every other
				// child is parsed with short.Parse and must have a numeric name no larger than the
				// digit count, or Substring throws.
				if (point.name == "5" || point.name == "6" || point.name == "7")
				{
					point.gameObject.SetActive(false);
				}
				else
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string spriteId = bestNumber.Substring(bestNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite(spriteId);
				}
			}
			break;
		case 5:
			gameoverBestTransform.position = new Vector2(1.28f, gameoverBestTransform.position.y);
			foreach (Transform point in gameoverBestTransform)
			{
				if (point.name == "6" || point.name == "7")
				{
					point.gameObject.SetActive(false);
				}
				else
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string spriteId = bestNumber.Substring(bestNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite(spriteId);
				}
			}
			break;
		case 6:
			gameoverBestTransform.position = new Vector2(1.6f, gameoverBestTransform.position.y);
			foreach (Transform point in gameoverBestTransform)
			{
				// Six digits hide only child "7" and shift the row to 1.6.
				if (point.name == "7")
				{
					point.gameObject.SetActive(false);
				}
				else
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string spriteId = bestNumber.Substring(bestNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite(spriteId);
				}
			}
			break;
		case 7:
			gameoverBestTransform.position = new Vector2(1.92f, gameoverBestTransform.position.y);
			// All children are shown and parsed here, so each child name must be a number from 1
			// to 7.
			foreach (Transform point in gameoverBestTransform)
			{
				point.gameObject.SetActive(true);
				int pointNumber = short.Parse(point.name);
				string spriteId = bestNumber.Substring(bestNumber.Length - pointNumber, 1);
				point.GetComponent<tk2dSprite>().SetSprite(spriteId);
			}
			break;
		}
	}

	/// <summary>
	/// Uses the same scheme for 1 to 5 digits, but it sets localPosition rather than world
	/// position. The x starts at 0.215 and adds 0.08 per extra digit, giving 0.375 for three
	/// digits; other lengths leave the row unchanged.
	/// </summary>
	private void LevelNumberCheck()
	{
		levelNumber = hiddenLevel.ToString("F0");
		switch (levelNumber.Length)
		{
		case 1:
			levelNumberTransform.localPosition = new Vector2(0.215f, levelNumberTransform.localPosition.y);
			foreach (Transform point in levelNumberTransform)
			{
				if (point.name == "1")
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string levelString = levelNumber.Substring(levelNumber.Length - pointNumber, 1);
					// Sprite names carry a Gold_ prefix, so for level 12 child "2" takes
					// Substring(0,1) = "1" and shows Gold_1.
					point.GetComponent<tk2dSprite>().SetSprite("Gold_" + levelString);
				}
				else
				{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case 2:
			levelNumberTransform.localPosition = new Vector2(0.295f, levelNumberTransform.localPosition.y);
			foreach (Transform point in levelNumberTransform)
			{
				if (point.name == "1" || point.name == "2")
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string levelString = levelNumber.Substring(levelNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite("Gold_" + levelString);
				}
				else
				{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case 3:
			levelNumberTransform.localPosition = new Vector2(0.375f, levelNumberTransform.localPosition.y);
			foreach (Transform point in levelNumberTransform)
			{
				if (point.name == "1" || point.name == "2" || point.name == "3")
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string levelString = levelNumber.Substring(levelNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite("Gold_" + levelString);
				}
				else
				{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case 4:
			levelNumberTransform.localPosition = new Vector2(0.455f, levelNumberTransform.localPosition.y);
			foreach (Transform point in levelNumberTransform)
			{
				// With four digits only child "5" is hidden, and every other child is parsed and
				// filled.
				if (point.name == "5")
				{
					point.gameObject.SetActive(false);
				}
				else
				{
					point.gameObject.SetActive(true);
					int pointNumber = short.Parse(point.name);
					string levelString = levelNumber.Substring(levelNumber.Length - pointNumber, 1);
					point.GetComponent<tk2dSprite>().SetSprite("Gold_" + levelString);
				}
			}
			break;
		case 5:
			levelNumberTransform.localPosition = new Vector2(0.535f, levelNumberTransform.localPosition.y);
			foreach (Transform point in levelNumberTransform)
			{
				// Five digits fill the whole row, so every child name must be a number from 1 to
				// 5.
				point.gameObject.SetActive(true);
				int pointNumber = short.Parse(point.name);
				string levelString = levelNumber.Substring(levelNumber.Length - pointNumber, 1);
				point.GetComponent<tk2dSprite>().SetSprite("Gold_" + levelString);
			}
			break;
		}
	}
}
