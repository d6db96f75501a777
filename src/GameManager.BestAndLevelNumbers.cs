using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Draws bestScore as one sprite per digit under gameoverBestTransform. Children must be named
	/// "1" to "7", where the name gives the digit's place counted from the right ("1" is the ones
	/// digit). A score longer than seven digits matches no case, so the row is left as it was.
	/// </summary>
	private void GameOverBestNumberCheck()
	{
		bestNumber = bestScore.ToString("F0");
		switch (bestNumber.Length)
		{
		case 1:
			gameoverBestTransform.position = new Vector2(0f, gameoverBestTransform.position.y);
			foreach (Transform transform in gameoverBestTransform)
			{
				if (transform.name == "1")
				{
					transform.gameObject.SetActive(true);
					int num = short.Parse(transform.name);
					// Child "n" takes character Length - n, so for bestNumber "4821" child "1"
					// gets "1" and child "4" gets "4". A child whose number is greater than Length
					// would give a negative index and throw, which is why the higher slots are
					// switched off.
					string spriteId = bestNumber.Substring(bestNumber.Length - num, 1);
					// The digit character itself is the sprite name in this collection.
					transform.GetComponent<tk2dSprite>().SetSprite(spriteId);
				}
				else
				{
					transform.gameObject.SetActive(false);
				}
			}
			break;
		case 2:
			// Each extra digit moves the row 0.32 to the right in world space: 0.32 * (Length -
			// 1), so 1.92 for seven digits.
			gameoverBestTransform.position = new Vector2(0.32f, gameoverBestTransform.position.y);
			foreach (Transform transform2 in gameoverBestTransform)
			{
				if (transform2.name == "1" || transform2.name == "2")
				{
					transform2.gameObject.SetActive(true);
					int num2 = short.Parse(transform2.name);
					string spriteId2 = bestNumber.Substring(bestNumber.Length - num2, 1);
					transform2.GetComponent<tk2dSprite>().SetSprite(spriteId2);
				}
				else
				{
					transform2.gameObject.SetActive(false);
				}
			}
			break;
		case 3:
			gameoverBestTransform.position = new Vector2(0.64f, gameoverBestTransform.position.y);
			foreach (Transform transform3 in gameoverBestTransform)
			{
				if (transform3.name == "1" || transform3.name == "2" || transform3.name == "3")
				{
					transform3.gameObject.SetActive(true);
					int num3 = short.Parse(transform3.name);
					string spriteId3 = bestNumber.Substring(bestNumber.Length - num3, 1);
					transform3.GetComponent<tk2dSprite>().SetSprite(spriteId3);
				}
				else
				{
					transform3.gameObject.SetActive(false);
				}
			}
			break;
		case 4:
			gameoverBestTransform.position = new Vector2(0.96f, gameoverBestTransform.position.y);
			foreach (Transform transform4 in gameoverBestTransform)
			{
				// From four digits on, the slots to switch off are listed instead of the ones to
				// keep, so any child not named "5" to "7" is shown and parsed.
				if (transform4.name == "5" || transform4.name == "6" || transform4.name == "7")
				{
					transform4.gameObject.SetActive(false);
				}
				else
				{
					transform4.gameObject.SetActive(true);
					int num4 = short.Parse(transform4.name);
					string spriteId4 = bestNumber.Substring(bestNumber.Length - num4, 1);
					transform4.GetComponent<tk2dSprite>().SetSprite(spriteId4);
				}
			}
			break;
		case 5:
			gameoverBestTransform.position = new Vector2(1.28f, gameoverBestTransform.position.y);
			foreach (Transform transform5 in gameoverBestTransform)
			{
				if (transform5.name == "6" || transform5.name == "7")
				{
					transform5.gameObject.SetActive(false);
				}
				else
				{
					transform5.gameObject.SetActive(true);
					int num5 = short.Parse(transform5.name);
					string spriteId5 = bestNumber.Substring(bestNumber.Length - num5, 1);
					transform5.GetComponent<tk2dSprite>().SetSprite(spriteId5);
				}
			}
			break;
		case 6:
			gameoverBestTransform.position = new Vector2(1.6f, gameoverBestTransform.position.y);
			foreach (Transform transform6 in gameoverBestTransform)
			{
				if (transform6.name == "7")
				{
					transform6.gameObject.SetActive(false);
				}
				else
				{
					transform6.gameObject.SetActive(true);
					int num6 = short.Parse(transform6.name);
					string spriteId6 = bestNumber.Substring(bestNumber.Length - num6, 1);
					transform6.GetComponent<tk2dSprite>().SetSprite(spriteId6);
				}
			}
			break;
		case 7:
			gameoverBestTransform.position = new Vector2(1.92f, gameoverBestTransform.position.y);
			foreach (Transform transform7 in gameoverBestTransform)
			{
				// With seven digits every child is used, so there must be exactly seven children,
				// all with numeric names.
				transform7.gameObject.SetActive(true);
				int num7 = short.Parse(transform7.name);
				string spriteId7 = bestNumber.Substring(bestNumber.Length - num7, 1);
				transform7.GetComponent<tk2dSprite>().SetSprite(spriteId7);
			}
			break;
		}
	}

	/// <summary>
	/// Same digit layout for hiddenLevel under levelNumberTransform, but with only five slots, "1"
	/// to "5". A level longer than five digits matches no case.
	/// </summary>
	private void LevelNumberCheck()
	{
		levelNumber = hiddenLevel.ToString("F0");
		switch (levelNumber.Length)
		{
		case 1:
			// localPosition is used here, unlike the world position used for the best score. The
			// offset steps by 0.08 per digit, starting at 0.215: 0.215 + 0.08 * (Length - 1).
			levelNumberTransform.localPosition = new Vector2(0.215f, levelNumberTransform.localPosition.y);
			foreach (Transform transform in levelNumberTransform)
			{
				if (transform.name == "1")
				{
					transform.gameObject.SetActive(true);
					int num = short.Parse(transform.name);
					string str = levelNumber.Substring(levelNumber.Length - num, 1);
					// Level digits use the sprites named "Gold_" followed by the digit, e.g.
					// "Gold_7".
					transform.GetComponent<tk2dSprite>().SetSprite("Gold_" + str);
				}
				else
				{
					transform.gameObject.SetActive(false);
				}
			}
			break;
		case 2:
			levelNumberTransform.localPosition = new Vector2(0.295f, levelNumberTransform.localPosition.y);
			foreach (Transform transform2 in levelNumberTransform)
			{
				if (transform2.name == "1" || transform2.name == "2")
				{
					transform2.gameObject.SetActive(true);
					int num2 = short.Parse(transform2.name);
					string str2 = levelNumber.Substring(levelNumber.Length - num2, 1);
					transform2.GetComponent<tk2dSprite>().SetSprite("Gold_" + str2);
				}
				else
				{
					transform2.gameObject.SetActive(false);
				}
			}
			break;
		case 3:
			levelNumberTransform.localPosition = new Vector2(0.375f, levelNumberTransform.localPosition.y);
			foreach (Transform transform3 in levelNumberTransform)
			{
				if (transform3.name == "1" || transform3.name == "2" || transform3.name == "3")
				{
					transform3.gameObject.SetActive(true);
					int num3 = short.Parse(transform3.name);
					string str3 = levelNumber.Substring(levelNumber.Length - num3, 1);
					transform3.GetComponent<tk2dSprite>().SetSprite("Gold_" + str3);
				}
				else
				{
					transform3.gameObject.SetActive(false);
				}
			}
			break;
		case 4:
			levelNumberTransform.localPosition = new Vector2(0.455f, levelNumberTransform.localPosition.y);
			foreach (Transform transform4 in levelNumberTransform)
			{
				// With four digits only slot "5" is hidden; any other child is parsed and must
				// have a numeric name of 4 or less.
				if (transform4.name == "5")
				{
					transform4.gameObject.SetActive(false);
				}
				else
				{
					transform4.gameObject.SetActive(true);
					int num4 = short.Parse(transform4.name);
					string str4 = levelNumber.Substring(levelNumber.Length - num4, 1);
					transform4.GetComponent<tk2dSprite>().SetSprite("Gold_" + str4);
				}
			}
			break;
		case 5:
			levelNumberTransform.localPosition = new Vector2(0.535f, levelNumberTransform.localPosition.y);
			foreach (Transform transform5 in levelNumberTransform)
			{
				transform5.gameObject.SetActive(true);
				int num5 = short.Parse(transform5.name);
				string str5 = levelNumber.Substring(levelNumber.Length - num5, 1);
				transform5.GetComponent<tk2dSprite>().SetSprite("Gold_" + str5);
			}
			break;
		}
	}
}
