/*
 * Drives the game's screen flow: Awake loads the texture atlas and saved progress from
 * ObscuredPrefs, Start resets per-round state and chooses which ads to load, and Update runs
 * input, scene control, death checks and scenery every frame. SceneControl is a state machine
 * keyed on currentScene, with string counters (menuCounter, gameplayCounter, gameoverCounter,
 * shopCounter, creditCounter) marking sub-steps. Each step does its one-shot setup and advances
 * its counter so it does not repeat, and later steps wait for animations to finish. VariablesInit
 * resets those counters, so calling it with CharacterInit and ColumnInit returns the game to the
 * menu, as both Start and the shop exit do.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using PathologicalGames;

public partial class GameManager : MonoBehaviour 
{
	void Awake()
	{
		price = 1f;
		
		// One vertical blank per frame plus a 60 fps target caps the frame rate whether or not the
		// platform honours vSync.
		QualitySettings.vSyncCount = 1;
		Application.targetFrameRate = 60;
		
		// The atlas is stored as raw image bytes in a TextAsset and decoded at runtime with
		// LoadImage, which resizes the 0x0 placeholder texture to the image's real size.
		TextAsset txt_Atlas = Resources.Load("Atlas") as TextAsset;
		Texture2D tex_Atlas = new Texture2D(0,0, TextureFormat.ARGB32, false);
		// Point filtering keeps sprite pixels sharp instead of blurring them when scaled.
		tex_Atlas.filterMode = FilterMode.Point;
		tex_Atlas.LoadImage(txt_Atlas.bytes);
		// The second argument marks the texture non-readable, freeing its CPU-side copy after
		// upload, so code cannot read its pixels afterwards.
		tex_Atlas.Apply(false, true);
		
		atlas_Material.mainTexture = tex_Atlas;
		
		bestScore = ObscuredPrefs.GetInt("BestScore", 0);
		
		muteCounter = ObscuredPrefs.GetString("Mute", "0");
		
		// Unlock flags, one string per shop item; "1" means owned. Index 0 defaults to "1" so the
		// first item is owned on a fresh install, and every other index defaults to "0".
		shopList = new ObscuredString[26];
		shopList[0] = ObscuredPrefs.GetString("Dan", "1");
		shopList[1] = ObscuredPrefs.GetString("Debra", "0");
		shopList[2] = ObscuredPrefs.GetString("Red", "0");
		shopList[3] = ObscuredPrefs.GetString("Honda", "0");
		shopList[4] = ObscuredPrefs.GetString("T", "0");
		shopList[5] = ObscuredPrefs.GetString("Cat", "0");
		shopList[6] = ObscuredPrefs.GetString("Teddy", "0");
		shopList[7] = ObscuredPrefs.GetString("Nancy", "0");
		shopList[8] = ObscuredPrefs.GetString("Vamp", "0");
		shopList[9] = ObscuredPrefs.GetString("Snail", "0");
		shopList[10] = ObscuredPrefs.GetString("Frank", "0");
		shopList[11] = ObscuredPrefs.GetString("Li", "0");
		shopList[12] = ObscuredPrefs.GetString("Dave", "0");
		shopList[13] = ObscuredPrefs.GetString("Elvis", "0");
		shopList[14] = ObscuredPrefs.GetString("Kim", "0");
		shopList[15] = ObscuredPrefs.GetString("Ninja", "0"); 
		shopList[16] = ObscuredPrefs.GetString("Rick", "0"); 
		shopList[17] = ObscuredPrefs.GetString("Snow", "0"); 
		shopList[18] = ObscuredPrefs.GetString("Ron", "0");
		shopList[19] = ObscuredPrefs.GetString("Jose", "0");
		shopList[20] = ObscuredPrefs.GetString("James", "0");
		shopList[21] = ObscuredPrefs.GetString("Messi", "0");
		shopList[22] = ObscuredPrefs.GetString("Bruce", "0");
		shopList[23] = ObscuredPrefs.GetString("Bird", "0");
		shopList[24] = ObscuredPrefs.GetString("Sync", "0");
		// Index 25 is read elsewhere in this class as the ad switch: "0" keeps ads on.
		shopList[25] = ObscuredPrefs.GetString("RemoveAds", "0");
		
		shopPageNumber = ObscuredPrefs.GetInt("Page", 0);
		
		currentChunks = ObscuredPrefs.GetInt("CurrentChunks", 0);
		totalChunks = ObscuredPrefs.GetInt("TotalChunks", 0);
	}
	
	void Start() {
		VariablesInit();

		currentScene = CurrentScene.Menu;
		
		CharacterInit();
		ColumnInit();

		// On the very first launch only a banner is requested; the Chartboost interstitial is
		// loaded on later launches, and only while shopList[25] is "0".
		if (ObscuredPrefs.GetString("FirstTime", "0") == "0") {
			ObscuredPrefs.SetString("FirstTime", "1");

			if (AdmobAd.Instance().IsAdEnabled()) {
				AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Bottom, true);
			}
		} else {
			switch (shopList[25]) {
			case "0":
				if (AdmobAd.Instance().IsAdEnabled()) {
					AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Bottom, true);
				}
				
				ChartboostAd.Instance().LoadInterstitialAd();
				break;
			}
		}
	}
	
	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		
		// Order matters: touch input is read before SceneControl, so a counter changed by input
		// takes effect in the same frame.
		FingerDetection();
		
		SceneControl();
		
		Death();
		
		ColumnPositioning();
		CloudSpawner();
	}
	
	#region Variables
	/// <summary>
	/// Variables initialization.
	/// </summary>
	void VariablesInit() {
		// Every counter returns to "0", so the next SceneControl pass re-runs the entry step of
		// whatever scene is current.
		menuCounter = "0";
		gameplayCounter = "0";
		gameoverCounter = "0";
		shopCounter = "0";
		creditCounter = "0";
		timeCounter = "0";
		
		currentAudio = 0;
		
		health = "0";

		snailAttack = "1";
		
		// The mute state cycles through three values: "0" plays music and hit sounds, "1" silences
		// only music, and "2" silences both. Any other value leaves the sprite and volumes as they
		// were.
		switch (muteCounter) {
		case "0":
			muteSprite.SetSprite("Button_Mute_1");
			
			musicSource.volume = 1f;
			foreach (AudioSource item in hitSource) {
				item.volume = 0.6f;
			}
			
			break;
		case "1":
			muteSprite.SetSprite("Button_Mute_2");
			
			musicSource.volume = 0f;
			foreach (AudioSource item in hitSource) {
				item.volume = 0.6f;
			}
			
			break;
		case "2":
			muteSprite.SetSprite("Button_Mute_3");
			
			musicSource.volume = 0f;
			foreach (AudioSource item in hitSource) {
				item.volume = 0f;
			}
			
			break;
		}
		
		// Sets the mask fully transparent while keeping its RGB.
		mask.color = new Color(mask.color.r, mask.color.g, mask.color.b, 0);
	}
	#endregion
	
	#region Main Functions
	void SceneControl() {
		switch (currentScene) {
		case CurrentScene.Menu:
			switch (menuCounter) {
			// Entry step: hides every gameplay and game-over element and disables both touch
			// zones, then plays the title. Menu_In follows 0.3 s later through menuWait.
			case "0":
				if (AdmobAd.Instance().IsAdEnabled()) {
					AdmobAd.Instance().HideBannerAd();
				}

				creditGameObject.SetActive(false);
				
				timeAnim.gameObject.SetActive(false);
				
				readyAnim.gameObject.SetActive(false);
				
				gameoverAnim.gameObject.SetActive(false);
				
				scoreTransform.gameObject.SetActive(false);
				
				leftDetection.SetActive(false);
				rightDetection.SetActive(false);
				
				titleAnim.Play("Title_In");
				
				StartCoroutine(menuWait());
				
				menuCounter = "1";
				break;
			// Idle step, also reached when leaving the shop: the shop object is deactivated only
			// after Shop_Out has finished, so the exit animation is not cut off.
			case "1":
				if (!shopAnim.isPlaying) {
					shopTransform.gameObject.SetActive(false);
				}
				break;
			}
			
			break;
		case CurrentScene.Gameplay:
			switch (gameplayCounter) {
			// Waits for the title and menu out-animations, then jumps to "2" to enable the touch
			// zones.
			case "0":
				if (!titleAnim.isPlaying && !menuAnim.isPlaying) {
					gameplayCounter = "2";
					
					titleAnim.gameObject.SetActive(false);
					menuAnim.gameObject.SetActive(false);
				}
				break;
			// Restores three health and goes straight to "3". Unlike "2", it does not re-enable
			// the touch zones.
			case "1":
				if (AdmobAd.Instance().IsAdEnabled()) {
					AdmobAd.Instance().HideBannerAd();
				}

				health = "3";
				
				gameplayCounter = "3";
				break;
			case "2":
				if (AdmobAd.Instance().IsAdEnabled()) {
					AdmobAd.Instance().HideBannerAd();
				}

				leftDetection.SetActive(true);
				rightDetection.SetActive(true);
				
				gameplayCounter = "3";
				break;
			// Only counters "0", "1", "2", "3", "5" and "6" are handled, so at "4" and "7" this
			// method does nothing until the counter is changed elsewhere.
			case "3":
				if (!readyAnim.IsPlaying("Ready_In")) {
					readyAnim.Play("Ready_Idle");
				} else {
					if (readyAnim.IsPlaying("Ready_Idle")) {
						gameplayCounter = "4";
					} else {
						break;
					}
				}
				break;
			// Plays the ready banner out and sets timeCounter to "1"; the game-over entry step
			// sets it back to "0".
			case "5":
				readyAnim.Play("Ready_Out");
				
				gameplayCounter = "6";

				timeCounter = "1";
				
				break;
			case "6":
				if (!readyAnim.IsPlaying("Ready_Out")) {
					readyAnim.gameObject.SetActive(false);
					
					gameplayCounter = "7";
				}
				break;
			}
			break;
		case CurrentScene.GameOver:
			switch (gameoverCounter) {
			// Runs after GameOver_In ends: it shows the Twitter button and spawns two pooled smoke
			// puffs from the "Spawner" pool at the same point, one tagged and skinned Left and one
			// Right.
			case "1":
				if (!gameoverAnim.IsPlaying("GameOver_In")) {
					twitterButton.SetActive(true);

					for (int m = 0; m < 2; m++) {
						if (m == 0) {
							Transform trans_Smoke_Left = PathologicalGames.PoolManager.Pools["Spawner"].Spawn("Smoke", new Vector3(0, 3.15f, 0), Quaternion.Euler(Vector3.zero));
							trans_Smoke_Left.tag = "Left";
							trans_Smoke_Left.GetComponent<tk2dSprite>().SetSprite("Smoke_Left");
						} else {
							Transform trans_Smoke_Right = PathologicalGames.PoolManager.Pools["Spawner"].Spawn("Smoke", new Vector3(0, 3.15f, 0), Quaternion.Euler(Vector3.zero));
							trans_Smoke_Right.tag = "Right";
							trans_Smoke_Right.GetComponent<tk2dSprite>().SetSprite("Smoke_Right");
						}
					}
					
					gameoverCounter = "2";
				}
				break;
			// Entry step, run once per game over. The banner is shown only while shopList[25] is
			// "0".
			case "0":
				switch (shopList[25]) {
					case "0":
					AdmobAd.Instance().ShowBannerAd();
					break;
				}
				
				timeCounter = "0";
				timeAnim.Play("Time_Out");
				
				menuAnim.gameObject.SetActive(true);
				
				// Zero scale hides the score until other code grows it back.
				scoreTransform.localScale = new Vector3(0, 0, 1);
				
				gameoverAnim.gameObject.SetActive(true);
				
				// Random.Range with int arguments excludes the upper bound, so one of three
				// sprites is picked: Scoreboard_0, _1 or _2.
				scoreBoardScrite.SetSprite("Scoreboard_" + Random.Range(0, 3).ToString());
				
				// The score is banked into both chunk totals and saved at once. For example, with
				// currentChunks 40 and score 7, both totals rise by 7 and currentChunks becomes
				// 47.
				currentChunks += score;
				totalChunks += score;
				ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
				ObscuredPrefs.SetInt("TotalChunks", totalChunks);
				
				if (score > bestScore) {
					bestScore = score;
					ObscuredPrefs.SetInt("BestScore", score);
				}
				
				// Leaderboards are updated only for a signed-in player and always receive the
				// cumulative total and the best score, not this round's score.
				if (PlayGameServices.isSignedIn()) {
					PlayGameServices.submitScore("LEADERBOARD_TOTAL_ID", totalChunks);
					PlayGameServices.submitScore("LEADERBOARD_BEST_ID", bestScore);
				}

				twitterButton.SetActive(false);
				
				GameOverScoreNumberCheck();
				GameOverBestNumberCheck();
				
				gameoverAnim.Play("GameOver_In");
				
				StartCoroutine(menuWait());
				
				gameoverCounter = "1";
				break;
			}
			break;
		case CurrentScene.Shop:
			switch (shopCounter) {
			// On entering the shop, whichever screen is showing animates out: menuCounter "1"
			// plays the title, "2" plays the game-over panel, and an open credits panel
			// (creditCounter "1") plays Credit_Out instead.
			case "0":
				switch (menuCounter) {
				case "1":
					switch (creditCounter) {
					case "0":
						titleAnim.Play("Title_Out");
						
						menuAnim.Play("Menu_Out");
						break;
					case "1":
						creditAnim.Play("Credit_Out");
						
						menuAnim.Play("Menu_Out");
						break;
					}
					
					break;
				case "2":
					switch (creditCounter) {
					case "0":
						gameoverAnim.Play("GameOver_Out");
						
						menuAnim.Play("Menu_Out");
						break;
					case "1":
						creditAnim.Play("Credit_Out");
						
						menuAnim.Play("Menu_Out");
						break;
					}
					
					break;
				}
				
				shopTransform.gameObject.SetActive(true);
				
				ChunkNumberCheck();
				Shop();
				
				shopAnim.Play("Shop_In");
				
				shopCounter = "1";
				break;
			// Deactivates the outgoing panels only once their animations have stopped.
			case "1":
				switch (menuCounter) {
				case "1":
					if (!titleAnim.isPlaying && !menuAnim.isPlaying) {
						titleAnim.gameObject.SetActive(false);
						menuAnim.gameObject.SetActive(false);
					}
					break;
				case "2":
					if (!gameoverAnim.isPlaying && !menuAnim.isPlaying) {
						gameoverAnim.gameObject.SetActive(false);
						menuAnim.gameObject.SetActive(false);
					}
					break;
				}
				break;
			// Leaving the shop reuses the startup path: VariablesInit resets every counter,
			// including shopCounter and creditCounter, and the scene becomes Menu. Menu's "0" step
			// then replays the title, and its "1" step hides the shop once Shop_Out ends.
			case "2":
				titleAnim.gameObject.SetActive(true);
				menuAnim.gameObject.SetActive(true);
				
				shopAnim.Play("Shop_Out");
				
				VariablesInit();
				
				menuCounter = "0";
				
				currentScene = CurrentScene.Menu;
				
				CharacterInit();
				ColumnInit();
				break;
			}
			break;
		case CurrentScene.Credit:
			switch (creditCounter) {
			// Plays the out-animation of the current screen chosen by menuCounter, then shows the
			// credits panel. Setting creditCounter to "1" makes the shop entry dismiss the credits
			// later.
			case "0":
				switch (menuCounter) {
				case "1":
					titleAnim.Play("Title_Out");
					break;
				case "2":
					gameoverAnim.Play("GameOver_Out");
					break;
				}
				
				creditGameObject.SetActive(true);
				creditAnim.Play("Credit_In");
				
				creditCounter = "1";
				break;
			}
			break;
		}
	}
	
	/// <summary>
	/// Delays the menu buttons by 0.3 s so they enter after the title or game-over animation has
	/// started.
	/// </summary>
	IEnumerator menuWait() {
		yield return new WaitForSeconds(0.30f);
		
		menuAnim.Play("Menu_In");
	}
	#endregion
	
	#region Sub Functions
	/// <summary>
	/// Resets the player character to its idle pose at the start position. It maps the saved
	/// CurrentCharacter index to a sprite-name prefix: for example, 5 becomes "5", then "Cat", then
	/// sprite "Cat_Idle".
	/// </summary>
	void CharacterInit() {
		characterAnim.Stop();

		wolfAnim.gameObject.SetActive(false);

		// An index outside 0 to 23 matches no case, so currentCharacter and the sprite keep their
		// previous values.
		switch (ObscuredPrefs.GetInt("CurrentCharacter", 0).ToString()) {
		case "0":
			// Only this character's idle sprite carries a "_1" suffix.
			currentCharacter = "Man";
			characterSprite.SetSprite(currentCharacter + "_Idle_1");
			break;
		case "1":
			currentCharacter = "Woman";
			characterSprite.SetSprite(currentCharacter + "_Idle");
			break;
		case "2":
			currentCharacter = "Ginger";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "3":
			currentCharacter = "Sumo";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "4":
			currentCharacter = "MrT";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "5":
			currentCharacter = "Cat";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "6":
			currentCharacter = "Bruce";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "7":
			currentCharacter = "Twitter";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "8":
			currentCharacter = "Bear";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "9":
			currentCharacter = "Nancy";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "10":
			currentCharacter = "Vamp";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "11":
			currentCharacter = "James";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "12":
			currentCharacter = "Messi";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "13":
			currentCharacter = "Snow";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			// This character alone also shows the wolf companion, which is hidden again at the top
			// of every call.
			wolfAnim.gameObject.SetActive(true);
			wolfAnim.Play("Idle");

			break;
		case "14":
			currentCharacter = "Frank";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "15":
			currentCharacter = "Snail";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "16":
			currentCharacter = "Jose";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "17":
			currentCharacter = "Li";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "18":
			currentCharacter = "Dave";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "19":
			currentCharacter = "Elvis";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "20":
			currentCharacter = "Kim";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "21":
			currentCharacter = "Ninja";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "22":
			currentCharacter = "Rick";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		case "23":
			currentCharacter = "Ron";
			characterSprite.SetSprite(currentCharacter + "_Idle");

			break;
		}

		// Every reset faces the character left at 7x scale from a fixed spot.
		characterDirection = CharacterDirection.Left;

		characterTransform.localScale = new Vector3(7, 7, 1);
		characterTransform.position = new Vector2(-1.96f, -3.30f);
	}
	#endregion
}
