/*
 * Sets up and advances the stack of eight column pieces that a round is played on, along with a
 * random scenery, a random column style and the per-round counters. ColumnInit resets score, level
 * and spawn timers, calls TimerInit, and fills slots 0 to 7 from the "Spawner" pool. Each piece
 * carries two tags that all three methods rely on: its transform tag is its slot number, or "Out"
 * once it leaves, and its ColumnSprite child's tag is its side, Center, Right or Left.
 * ColumnFlying moves every piece down one slot, sends slot 0 away and adds a new top piece chosen
 * from the sides below it. ColumnPositioning eases each piece, by a Time.deltaTime step, toward
 * the height of its slot and returns outgoing pieces to the pool once their animation ends.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Keeps one side rule that ColumnFlying also keeps: a Right or Left piece is always followed
	/// by a Center one, so two side pieces never sit next to each other in the stack.
	/// </summary>
	private void ColumnInit ()
	{
		// Random.Range with ints leaves out the upper bound, so the roll is 0–7, one case for each
		// of the eight sceneries. Every scenery first stops and hides all the animated layers, then
		// turns on only its own, so nothing from the last round stays visible.
		switch (Random.Range (0, 8).ToString ()) {
		// Forest leaves the background animator stopped and plays nothing, so its background is
		// the static sprite set after the switch.
		case "0":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (false);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (false);
			houseGameObject.SetActive (false);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (false);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (false);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "Forest";
			backgroundSkySprite.SetSprite ("Background_Sky_" + currentBackground);
			backgroundSkySprite.transform.position = new Vector2 (-0.03f, 0f);
			groundSprite.transform.position = new Vector2 (-0.03f, -4.16f);
			groundSprite.SortingOrder = -10;
			backgroundSprite.transform.position = new Vector2 (-0.03f, 1.52f);
			backgroundSprite.SortingOrder = -15;
			groundSprite.SetSprite ("Ground_" + currentBackground);

			break;
		// Cliff sets no sky sprite, so the sky keeps whatever sprite it already had and is only
		// moved to y 0.
		case "1":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (false);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (false);
			houseGameObject.SetActive (false);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (false);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (false);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "Cliff";
			backgroundSkySprite.transform.position = new Vector2 (-0.03f, 0f);
			groundSprite.transform.position = new Vector2 (-0.03f, -4.16f);
			groundSprite.SortingOrder = -10;
			backgroundSprite.transform.position = new Vector2 (-0.03f, 0.8f);
			backgroundSprite.SortingOrder = -15;
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Play (currentBackground);
			groundSprite.SetSprite ("Ground_" + currentBackground);

			break;
		// Lava sets no ground sprite and puts the ground at sorting order -25, behind the
		// background at -15.
		case "2":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (false);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (false);
			houseGameObject.SetActive (false);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (false);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (false);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "Lava";
			backgroundSkySprite.SetSprite ("Background_Sky_" + currentBackground);
			backgroundSkySprite.transform.position = new Vector2 (-0.03f, 1.52f);
			groundSprite.transform.position = new Vector2 (-0.03f, -4.16f);
			groundSprite.SortingOrder = -25;
			backgroundSprite.transform.position = new Vector2 (-0.03f, -1.36f);
			backgroundSprite.SortingOrder = -15;
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Play (currentBackground);

			break;
		// City is the first scenery that shows an extra layer: cityAnim is turned on and played,
		// and the ground is raised to y -2.8.
		case "3":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (true);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (false);
			houseGameObject.SetActive (false);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (false);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (false);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "City";
			backgroundSkySprite.SetSprite ("Background_Sky_" + currentBackground);
			backgroundSkySprite.transform.position = new Vector2 (-0.03f, 2f);
			groundSprite.transform.position = new Vector2 (-0.03f, -2.8f);
			groundSprite.SortingOrder = -10;
			backgroundSprite.transform.position = new Vector2 (-0.03f, 1.68f);
			backgroundSprite.SortingOrder = -15;
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Play (currentBackground);
			groundSprite.SetSprite ("Ground_" + currentBackground);
			cityAnim.Play ();

			break;
		case "4":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (false);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (true);
			houseGameObject.SetActive (false);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (false);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (false);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "Sky";
			backgroundSkySprite.SetSprite ("Background_Sky_" + currentBackground);
			backgroundSkySprite.transform.position = new Vector2 (-0.03f, 1.8f);
			groundSprite.transform.position = new Vector2 (-0.03f, -0.08f);
			groundSprite.SortingOrder = -10;
			backgroundSprite.transform.position = new Vector2 (-0.03f, 2.96f);
			backgroundSprite.SortingOrder = -19;
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Play (currentBackground);
			groundSprite.SetSprite ("Ground_" + currentBackground);
			skyAnim.Play ();

			break;
		// House turns on houseGameObject, plays no animation, and leaves the sky sprite and its
		// position as they were.
		case "5":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (false);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (false);
			houseGameObject.SetActive (true);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (false);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (false);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "House";
			groundSprite.transform.position = new Vector2 (-0.03f, 1.6f);
			groundSprite.SortingOrder = -10;
			backgroundSprite.transform.position = new Vector2 (-0.03f, 0);
			backgroundSprite.SortingOrder = -19;
			groundSprite.SetSprite ("Ground_" + currentBackground);
			break;
		// Temple sets no ground sprite and puts the ground at order -19, behind the background at
		// -15, with the sky placed high at y 4.72.
		case "6":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (false);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (false);
			houseGameObject.SetActive (false);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (true);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (false);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "Temple";
			backgroundSkySprite.SetSprite ("Background_Sky_" + currentBackground);
			backgroundSkySprite.transform.position = new Vector2 (-0.03f, 4.72f);
			groundSprite.transform.position = new Vector2 (-0.03f, 1.6f);
			groundSprite.SortingOrder = -19;
			backgroundSprite.transform.position = new Vector2 (-0.03f, 0f);
			backgroundSprite.SortingOrder = -15;
			templeAnim.Play ();
			break;
		// Space puts the background at order -30, the farthest back of any scenery.
		case "7":
			cityAnim.Stop ();
			cityAnim.gameObject.SetActive (false);
			skyAnim.Stop ();
			skyAnim.gameObject.SetActive (false);
			houseGameObject.SetActive (false);
			templeAnim.Stop ();
			templeAnim.gameObject.SetActive (false);
			spaceAnim.Stop ();
			spaceAnim.gameObject.SetActive (true);
			backgroundSprite.GetComponent<tk2dSpriteAnimator> ().Stop ();

			currentBackground = "Space";
			backgroundSkySprite.SetSprite ("Background_Sky_" + currentBackground);
			backgroundSkySprite.transform.position = new Vector2 (-0.03f, 1.76f);
			groundSprite.transform.position = new Vector2 (-0.03f, -3.76f);
			groundSprite.SortingOrder = -10;
			backgroundSprite.transform.position = new Vector2 (-0.03f, 1.9f);
			backgroundSprite.SortingOrder = -30;
			groundSprite.SetSprite ("Ground_" + currentBackground);
			spaceAnim.Play ();
			break;
		}

		// Set once after the switch, so each case only has to fill in currentBackground; Lava, for
		// example, gives "Background_Lava".
		backgroundSprite.SetSprite ("Background_" + currentBackground);

		// score is cleared before ScoreNumberCheck runs, so that call works from zero.
		score = 0;
	
		ScoreNumberCheck ();

		musicSource.Play ();

		bigWaveGameObject.SetActive (false);

		// The chance in percent of a Center piece after a Center is columnChance - 2 *
		// currentLevel: 40 at level 0 and 30 at level 5. From level 20 on it is 0 or less, so no
		// roll of 0–99 passes and a side piece always follows.
		currentLevel = 0;
		hiddenLevel = 1;
		tempColumnCounts = 0;
		columnChance = 40;
		columnCounts = 0;

		cloudTimer = 0;
		// Integer Random.Range leaves out its upper bound: cloudSpawnTime is 3–9, the lava, bird
		// and wave spawn times are 5–9, lavaCount is 10–14 and waveCount is 50–99.
		cloudSpawnTime = Random.Range (3, 10);
		cloudList = new List<Transform> ();

		lavaTimer = 0;
		lavaSpawnTime = Random.Range (5, 10);
		lavaCount = Random.Range (10, 15);

		birdTimer = 0;
		birdSpawnTime = Random.Range (5, 10);

		waveTimer = 0;
		waveSpawnTime = Random.Range (5, 10);
		waveCount = Random.Range (50, 100);

		deathColumn_1 = string.Empty;
		idleCounter = "0";
		idleTimer = 0;
		// Random.Range(1, 3) on ints gives only 1 or 2.
		idleTime = Random.Range (1, 3);

		// Resets the countdown and the width of its bar.
		TimerInit ();

		// pick the column style at random
		// Picks one of ten column styles (0–9), so the default branch is never reached.
		switch (Random.Range (0, 10).ToString ()) {
		case "0":
			currentColumn = "Wood";
			break;
		case "1":
			currentColumn = "Iron";
			break;
		case "2":
			currentColumn = "Bone";
			break;
		case "3":
			currentColumn = "Ruin";
			break;
		case "4":
			currentColumn = "Bamboo";
			break;
		case "5":
			currentColumn = "Totem";
			break;
		case "6":
			currentColumn = "Cake";
			break;
		case "7":
			currentColumn = "Shuttle";
			break;
		case "8":
			currentColumn = "Word";
			break;
		case "9":
			currentColumn = "Vine";
			break;
		default:
			break;
		}

		// The base takes the chosen style's name, such as "Bamboo_Base", and every piece sprite
		// below uses the same prefix.
		columnBaseSprite.SetSprite (currentColumn + "_Base");

		// set components

		columnList = new List<Transform> ();

		// Returns every instance already spawned from the pool, so no piece from a previous round
		// stays showing once the eight new ones are placed; columnList is replaced, not cleared.
		if(PoolManager.Pools ["Spawner"].Count > 0)
		{
			PoolManager.Pools ["Spawner"].DespawnAll ();
		}

		// Holds the side tag of the piece just placed; each later slot picks its own side from it.
		string lastSide = null;
		// Slot x sits at y = -2.44 + x * 1.36, so slot 3 is at 1.64 and slot 7 at 7.08;
		// ColumnPositioning uses the same heights.
		for(int x = 0; x < 8; x++)
		{
			switch(x.ToString())
			{
			// Slots 0–2 are always Center, each with a sprite variant 1–3 from Random.Range(1, 4).
			// Sorting order drops by one per slot (8, 7, 6, 5), so lower pieces draw over higher
			// ones.
			case "0":
				Transform _column_0 = PoolManager.Pools ["Spawner"].Spawn ("Column", new Vector3 (0, -2.44f, 0), Quaternion.Euler (Vector3.zero));
				_column_0.tag = x.ToString ();
				_column_0.FindChild ("ColumnSprite").GetComponent<tk2dSprite> ().SetSprite (currentColumn + "_Center_" + Random.Range(1, 4).ToString()); 
				_column_0.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 8;
				columnList.Add (_column_0);
				lastSide = "Center";
				_column_0.FindChild ("ColumnSprite").tag = "Center";
				break;
			case "1":
				Transform _column_1 = PoolManager.Pools ["Spawner"].Spawn ("Column", new Vector3 (0, -2.44f + (x * 1.36f), 0), Quaternion.Euler (Vector3.zero));
				_column_1.tag = x.ToString ();
				_column_1.FindChild ("ColumnSprite").GetComponent<tk2dSprite> ().SetSprite (currentColumn + "_Center_" + Random.Range(1, 4).ToString()); 
				_column_1.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 7;
				columnList.Add (_column_1);
				lastSide = "Center";
				_column_1.FindChild ("ColumnSprite").tag = "Center";
				break;
			case "2":
				Transform _column_2 = PoolManager.Pools ["Spawner"].Spawn ("Column", new Vector3 (0, -2.44f + (x * 1.36f), 0), Quaternion.Euler (Vector3.zero));
				_column_2.tag = x.ToString ();
				_column_2.FindChild ("ColumnSprite").GetComponent<tk2dSprite> ().SetSprite (currentColumn + "_Center_" + Random.Range(1, 4).ToString()); 
				_column_2.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 6;
				columnList.Add (_column_2);
				lastSide = "Center";
				_column_2.FindChild ("ColumnSprite").tag = "Center";
				break;
			// Slot 3 is the first piece that can have a side, with an even chance of Right or
			// Left.
			case "3":
				Transform _column_3 = PoolManager.Pools ["Spawner"].Spawn ("Column", new Vector3 (0, -2.44f + (x * 1.36f), 0), Quaternion.Euler (Vector3.zero));
				_column_3.tag = x.ToString ();
				switch(Random.Range (0, 2).ToString())
				{
				case "0":
					_column_3.FindChild ("ColumnSprite").GetComponent<tk2dSprite> ().SetSprite (currentColumn + "_Right_" + Random.Range(1, 4).ToString()); 
					lastSide = "Right";
					_column_3.FindChild ("ColumnSprite").tag = "Right";
					break;
				case "1":
					_column_3.FindChild ("ColumnSprite").GetComponent<tk2dSprite> ().SetSprite (currentColumn + "_Left_" + Random.Range(1, 4).ToString()); 
					lastSide = "Left";
					_column_3.FindChild ("ColumnSprite").tag = "Left";
					break;
				default:
					break;
				}

				_column_3.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 5;
				columnList.Add (_column_3);
				break;
			// Slots 4–7 follow the side rule, using the Center chance set above.
			default:
				Transform _column = PoolManager.Pools ["Spawner"].Spawn ("Column", new Vector3 (0, -2.44f + (x * 1.36f), 0), Quaternion.Euler (Vector3.zero));
				_column.tag = x.ToString ();
				string nextPiece = null;
				switch(lastSide)
				{
				case "Center":
				{
					// At level 0 a roll of 0–39 gives Center; 40–99 falls through to
					// Random.Range(1, 3), which gives "1" for Right or "2" for Left.
					int chance = Random.Range (0, 100);
					if (chance < columnChance - (2 * currentLevel)) {
						nextPiece = "0";
					} else {
						nextPiece = Random.Range (1, 3).ToString ();
					}
				}
				break;
				// A side piece is always followed by a Center one.
				case "Right":
					nextPiece = "0";
					break;
				case "Left":
					nextPiece = "0";
					break;
				default:
					break;
				}

				// Turns the code into a sprite and a side tag, and copies that tag into lastSide
				// so the next slot sees it.
				switch(nextPiece)
				{
				case "0":
				{
					Transform _column_sprite = _column.FindChild("ColumnSprite");
					_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Center_" + Random.Range (1, 4).ToString ()); 
					_column_sprite.tag = "Center";
					lastSide = _column_sprite.tag;
				}
				break;
				case "1":
				{
					Transform _column_sprite = _column.FindChild("ColumnSprite");
					_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Right_" + Random.Range (1, 4).ToString ());
					_column_sprite.tag = "Right";
					lastSide = _column_sprite.tag;
				}
				break;
				case "2":
				{
					Transform _column_sprite = _column.FindChild("ColumnSprite");
					_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Left_" + Random.Range (1, 4).ToString ());
					_column_sprite.tag = "Left";
					lastSide = _column_sprite.tag;
				}
				break;
				case "3":
				{
					Transform _column_sprite = _column.FindChild("ColumnSprite");
					_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Center_" + Random.Range (1, 4).ToString ()); 
					_column_sprite.tag = "Center";
					lastSide = _column_sprite.tag;
				}
				break;
				default:
					break;
				}
				// The list starts in slot order, but ColumnFlying later moves pieces by retagging
				// them, so code finds a slot by its tag, not by its list index.
				columnList.Add (_column);
				break;
			}
		}
	}

	/// <summary>
	/// gameTimer starts at 5, and the bar's x scale is 136 * gameTimer / 10, so 5 gives 68, half of
	/// the 136 that a value of 10 would give.
	/// </summary>
	private void TimerInit()
	{
		gameTimer = 5;
		returnTime = 0.28f;
		timeBlock.localScale = new Vector3(136f * (gameTimer/10f), 8, 1);
		switchSpriteTimer = 0;
		switchSpriteCounter = "0";
		timeBlockSprite.SetSprite ("TimeBlock");
	}

	/// <summary>
	/// Each piece's target height comes from its slot tag. The Lerp aims 0.05 below that height, so
	/// the piece crosses it in a finite time instead of slowing toward it forever, and the else
	/// branch then snaps it to the exact height. For slot 1 the height is -1.08 and the Lerp target
	/// -1.13; once y is at or below -1.08 it is set to -1.08.
	/// </summary>
	private void ColumnPositioning()
	{
		if(columnList.Count > 0)
		{
			foreach (Transform column in columnList) {
				switch(column.tag)
				{
				// Despawned pieces stay in columnList with the tag "Out"; the activeSelf check
				// skips ones already inactive, and waiting until the animation stops lets the
				// departure play out first.
				case "Out":
				{
					if(!column.animation.isPlaying && column.gameObject.activeSelf == true)
					{
						PoolManager.Pools ["Spawner"].Despawn (column);
					}
				}	
				break;
				case "0":
				{
					if (column.position.y > -2.44f) {
						// The factor Time.deltaTime * 12 covers about a fifth of the remaining
						// distance per frame at 60 frames per second (12 / 60 = 0.2).
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f);
					}
				}
				break;
				case "1":
				{
					if (column.position.y > -2.44f + (1 * 1.36f)) {
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f + (1 * 1.36f)), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f + (1 * 1.36f));
					}
				}
				break;
				case "2":
				{
					if (column.position.y > -2.44f + (2 * 1.36f)) {
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f + (2 * 1.36f)), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f + (2 * 1.36f));
					}
				}
				break;
				case "3":
				{
					if (column.position.y > -2.44f + (3 * 1.36f)) {
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f + (3 * 1.36f)), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f + (3 * 1.36f));
					}
				}
				break;
				case "4":
				{
					if (column.position.y > -2.44f + (4 * 1.36f)) {
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f + (4 * 1.36f)), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f + (4 * 1.36f));
					}
				}
				break;
				case "5":
				{
					if (column.position.y > -2.44f + (5 * 1.36f)) {
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f + (5 * 1.36f)), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f + (5 * 1.36f));
					}
				}
				break;
				case "6":
				{
					if (column.position.y > -2.44f + (6 * 1.36f)) {
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f + (6 * 1.36f)), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f + (6 * 1.36f));
					}
				}
				break;
				case "7":
				{
					if (column.position.y > -2.44f + (7 * 1.36f)) {
						column.position = Vector2.Lerp (column.position, new Vector2 (column.position.x, -2.49f + (7 * 1.36f)), Time.deltaTime * 12);
					} else {
						column.position = new Vector2 (column.position.x, -2.44f + (7 * 1.36f));
					}
				}
				break;
				default:
					break;
				}
			}
		}
	}

	/// <summary>
	/// Moves pieces by retagging, not by moving them: each slot tag drops by one, and
	/// ColumnPositioning then slides the piece down 1.36 to its new height. The foreach visits each
	/// piece only once, so a piece just retagged from "2" to "1" is not handled again as slot 1.
	/// </summary>
	private void ColumnFlying()
	{
		// The sprite tags of the pieces now moving into slots 6, 5 and 4, the three pieces nearest
		// the new top piece.
		string slot6Side = null;
		string slot5Side = string.Empty;
		string slot4Side = string.Empty;
		foreach (Transform column in columnList) {
			switch(column.tag)
			{
			// The bottom piece leaves: it is tagged "Out", drawn at order 8 in front of every
			// other piece (7 down to 0), and plays "Column_R_R" when characterDirection is Left or
			// "Column_R_L" when it is Right.
			case "0":
			{
				switch(characterDirection)
				{
				case CharacterDirection.Left:
				{
					column.tag = "Out";
					column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 8;
					column.animation.Play ("Column_R_R");
				}
				break;
				case CharacterDirection.Right:
				{
					column.tag = "Out";
					column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 8;
					column.animation.Play ("Column_R_L");
				}
				break;
				}
			}
			break;
			// The piece that becomes slot 0 has its side saved in deathColumn_1, and health
			// becomes "1" when that side equals characterDirection; a Center piece or the opposite
			// side leaves health as it was.
			case "1":
			{
				column.tag = "0";
				column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 7;
				deathColumn_1 = column.FindChild("ColumnSprite").tag;
				switch(characterDirection)
				{
				case CharacterDirection.Left:
				{
					switch(column.FindChild("ColumnSprite").tag)
					{
					case "Left":
					{
						health = "1";
					}
					break;
					}
				}
				break;
				case CharacterDirection.Right:
				{
					switch(column.FindChild("ColumnSprite").tag)
					{
					case "Right":
					{
						health = "1";
					}
					break;
					}
				}
				break;
				}
			}
			break;
			case "2":
			{
				column.tag = "1";
				column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 6;
			}
			break;
			case "3":
			{
				column.tag = "2";
				column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 5;
			}
			break;
			case "4":
			{
				column.tag = "3";
				column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 4;
			}
			break;
			// The sides of the pieces now in slots 4, 5 and 6 are kept to choose the new top
			// piece.
			case "5":
			{
				column.tag = "4";
				column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 3;
				slot4Side = column.FindChild ("ColumnSprite").tag;
			}
			break;
			case "6":
			{
				column.tag = "5";
				column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 2;
				slot5Side = column.FindChild ("ColumnSprite").tag;
			}
			break;
			case "7":
			{
				column.tag = "6";
				column.FindChild("ColumnSprite").GetComponent<tk2dSprite>().SortingOrder = 1;
				slot6Side = column.FindChild ("ColumnSprite").tag;
			}
			break;
			}
		}

		// New top piece goes to slot 7, the same height the starting stack used for its eighth
		// piece, so ColumnPositioning starts it already in place.
		Transform _column_7 = PoolManager.Pools ["Spawner"].Spawn ("Column", new Vector3 (0, -2.44f + (7 * 1.36f), 0), Quaternion.Euler (Vector3.zero));
		_column_7.tag = "7";

		// A side piece in slot 6 is always followed by Center. After a Center, the new piece is
		// Center when the roll is under 40 - 2 * currentLevel, unless slots 4 and 5 are also
		// Center.
		string nextPiece = null;
		switch(slot6Side)
		{
		case "Center":
			{
				int roll = 0;
				// Two center pieces in a row just below forces roll to 100, which is never
				// under the threshold, so a third center is ruled out and the next piece after
				// them has a side.
				if (slot4Side == "Center" && slot5Side == "Center") {
					roll = 100;
				} else {
					roll = Random.Range (0, 100);
				}

				if (roll < columnChance - (2 * currentLevel)) {
					nextPiece = "0";
				} else {
					// When slot 5 is a side piece, the same threshold repeats that side: with
					// Right in slot 5 at level 0, a roll of 0–39 gives Right and 40–99 gives Left.
					// A Center in slot 5 makes Right and Left equally likely.
					switch (slot5Side) {
					case "Center":
						{
							nextPiece = Random.Range (1, 3).ToString ();
						}
						break;
					case "Right":
						{
							int r = Random.Range (0, 100);
							if (r < columnChance - (2 * currentLevel)) {
								nextPiece = "1";
							} else {
								nextPiece = "2";
							}
						}
						break;
					case "Left":
						{
							int r = Random.Range (0, 100);
							if (r < columnChance - (2 * currentLevel)) {
								nextPiece = "2";
							} else {
								nextPiece = "1";
							}
						}
						break;
					default:
						break;
					}
				}
			}
			break;
		case "Right":
			nextPiece = "0";
			break;
		case "Left":
			nextPiece = "0";
			break;
		default:
			break;
		}

		// nextPiece stays null when slot6Side is null or holds a tag not matched here; the new
		// piece then keeps whatever sprite and tag it had when it last left the pool.
		switch(nextPiece)
		{
		case "0":
		{
			Transform _column_sprite = _column_7.FindChild("ColumnSprite");
			_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Center_" + Random.Range (1, 4).ToString ());
			// Order 0 puts the new top piece behind slot 6, which now has order 1.
			_column_sprite.GetComponent<tk2dSprite>().SortingOrder = 0;
			_column_sprite.tag = "Center";
		}
		break;
		case "1":
		{
			Transform _column_sprite = _column_7.FindChild("ColumnSprite");
			_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Right_" + Random.Range (1, 4).ToString ());
			_column_sprite.GetComponent<tk2dSprite>().SortingOrder = 0;
			_column_sprite.tag = "Right";
		}
		break;
		case "2":
		{
			Transform _column_sprite = _column_7.FindChild("ColumnSprite");
			_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Left_" + Random.Range (1, 4).ToString ());
			_column_sprite.GetComponent<tk2dSprite>().SortingOrder = 0;
			_column_sprite.tag = "Left";
		}
		break;
		case "3":
		{
			Transform _column_sprite = _column_7.FindChild("ColumnSprite");
			_column_sprite.GetComponent<tk2dSprite>().SetSprite (currentColumn + "_Center_" + Random.Range (1, 4).ToString ());
			_column_sprite.GetComponent<tk2dSprite>().SortingOrder = 0;
			_column_sprite.tag = "Center";
		}
		break;
		default:
			break;
		}

		// Spawn can hand back a pooled transform that is still in columnList, such as an earlier
		// "Out" piece, so it is added only if missing and each piece appears in the list once.
		if (!columnList.Contains (_column_7))
		{
			columnList.Add (_column_7);
		}
	}
}
