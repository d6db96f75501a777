/*
 * Turns the first touch on screen into game input: a physics raycast from the main camera finds
 * which named collider was touched, and the touch phase decides what happens. A press on the left
 * or right detection area plays an attack, scores a column and plays a hit sound, unless that side
 * matches deathColumn_1. Every other collider hit is treated as a button: pressing or holding
 * replays its scale-in animation, and lifting the finger runs the button's action. Button actions
 * change the shared string counters (menuCounter, creditCounter, shopCounter, muteCounter), switch
 * currentScene, move through shop pages and buy or select characters. Some of these values are
 * saved through ObscuredPrefs.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;


//-------------------------------------------
// GameManager
// - Handles the gameplay
//-------------------------------------------
public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Reads only Input.GetTouch(0), so a second finger is ignored. Each branch casts its own ray
	/// from that touch's screen position and does nothing when the ray hits no collider. Collider
	/// names are matched exactly, so renaming an object in the scene stops its case from running.
	/// </summary>
	void FingerDetection(){
		// With no touches the method returns without changing any state.
		if(Input.touchCount != 0){
			RaycastHit hit;
			Ray ray;

			Touch myTouch = Input.GetTouch(0);

			switch(myTouch.phase){
				case TouchPhase.Began:
					// A new press during Gameplay moves gameplayCounter from "3" or "4" to "5".
					// Any other value is left alone. This runs before the raycast, so it happens
					// even if the touch misses every collider.
					if(currentScene == GameManager.CurrentScene.Gameplay){
						switch(gameplayCounter){
							case "3":
								gameplayCounter = "5";
								break;
							case "4":
								gameplayCounter = "5";
								break;
						}
					}

					// The ray goes through Camera.main, so a camera tagged MainCamera must exist.
					ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray, out hit)){
						switch(hit.transform.name){
							// A tap on the left area faces the character left and places it at x
							// -1.96, whether or not the move then scores.
							case "LeftDetection":
								characterDirection = GameManager.CharacterDirection.Left;
								// Stopping the current clip before playing a new one lets rapid
								// taps restart the attack from its first frame.
								characterAnim.Stop();
								// Scale x is +7 here and -7 on the right side. The sign mirrors
								// the sprite while its size stays the same.
								characterTransform.localScale = new Vector3(7, 7, 1);
								characterTransform.position = new Vector2(-1.96f, -3.3f);

								// If deathColumn_1 is "Left", setting health to "1" is the only
								// effect: no attack, no score and no sound. Any other value,
								// including "Right" or empty, takes the scoring path.
								switch(deathColumn_1){
									case "Left":
										health = "1";

										break;
									default:
										switch(currentCharacter){
											// Random.Range with int arguments leaves out the upper
											// bound, so the clip suffix is 1 to 6, for example
											// "Attack_Bruce_4".
											case "Bruce":
												characterAnim.Play("Attack_" +
													currentCharacter + "_" +
													(Random.Range(1, 7)).ToString());
												break;
											case "Snail":
												// This character alternates between clip 1 and clip
												// 2 on each hit. If snailAttack holds any other
												// value, no clip plays and the value stays as it is.
												switch(snailAttack){
													case "1":
														characterAnim.Play("Attack_" +
															currentCharacter + "_" + snailAttack);
														snailAttack = "2";
														break;
													case "2":
														characterAnim.Play("Attack_" +
															currentCharacter + "_" + snailAttack);
														snailAttack = "1";
														break;
												}
												break;
											default:
												// Other characters have a single clip named
												// "Attack_" plus the character name.
												characterAnim.Play("Attack_" + currentCharacter);
												break;
										}

										// ColumnFlying runs before the counters are increased, so
										// it still sees the counts from before this hit.
										ColumnFlying();

										// columnCounts, tempColumnCounts, currentAudio and score
										// each go up by exactly one per scoring tap.
										columnCounts++;
										tempColumnCounts++;
										currentAudio++;
										score++;

										// Only when timeCounter is "1" does a hit add returnTime
										// to gameTimer and set switchSpriteCounter to "2". Any
										// other timeCounter value gives no time bonus.
										switch(timeCounter){
											case "1":
												gameTimer = gameTimer + returnTime;
												switchSpriteCounter = "2";
												break;
										}

										// ScoreNumberCheck is called after score has already been
										// increased, so it works with the new value.
										ScoreNumberCheck();

										// currentAudio is increased before use and wraps at 10, so
										// the ten sources are used in turn. For example 8 becomes
										// 9 and source 9 plays; 9 becomes 10, is reset to 0, and
										// source 0 plays. hitSource needs at least ten entries.
										if(currentAudio > 9){
											currentAudio = 0;
										}

										// The int Range(0, 8) picks index 0 to 7, so hitEffect
										// needs at least eight clips. The clip is swapped on the
										// same source before Play.
										hitSource[currentAudio].clip = hitEffect[Random.Range(0, 8)];
										hitSource[currentAudio].Play();
										break;
								}
								break;
							// The right side mirrors the left: x 1.96, negative scale, and death
							// when deathColumn_1 is "Right".
							case "RightDetection":
								characterDirection = GameManager.CharacterDirection.Right;
								characterAnim.Stop();
								characterTransform.localScale = new Vector3(-7, 7, 1);
								characterTransform.position = new Vector2(1.96f, -3.3f);

								// The scoring steps below repeat the left branch exactly, so a
								// change to one side must be made on the other side too.
								switch(deathColumn_1){
									case "Right":
										health = "1";

										break;
									default:
										switch(currentCharacter){
											case "Bruce":
												characterAnim.Play("Attack_" +
													currentCharacter + "_" +
													(Random.Range(1, 7)).ToString());
												break;
											case "Snail":
												switch(snailAttack){
													case "1":
														characterAnim.Play("Attack_" +
															currentCharacter + "_" + snailAttack);
														snailAttack = "2";
														break;
													case "2":
														characterAnim.Play("Attack_" +
															currentCharacter + "_" + snailAttack);
														snailAttack = "1";
														break;
												}
												break;
											default:
												characterAnim.Play("Attack_" + currentCharacter);
												break;
										}

										ColumnFlying();

										columnCounts++;
										tempColumnCounts++;
										currentAudio++;
										score++;

										switch(timeCounter){
											case "1":
												gameTimer = gameTimer + returnTime;
												switchSpriteCounter = "2";
												break;
										}

										ScoreNumberCheck();

										if(currentAudio > 9){
											currentAudio = 0;
										}

										hitSource[currentAudio].clip = hitEffect[Random.Range(0, 8)];
										hitSource[currentAudio].Play();
										break;
								}
								break;
							// Any other collider hit on press counts as a button and gets its
							// scale-in animation. This is skipped while menuAnim is playing, so
							// buttons do not react during menu transitions. The hit object must
							// have a legacy Animation component.
							default:
								if(!menuAnim.isPlaying)
									hit.transform.animation.Play("ButtonScale_In");
								break;
						}
					}
					break;
				// While the finger moves, the detection areas are ignored and only button scale-in
				// is replayed.
				case TouchPhase.Moved:
					ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray, out hit)){
						switch(hit.transform.name){
							case "LeftDetection":
								break;
							case "RightDetection":
								break;
							default:
								if(!menuAnim.isPlaying){
									// The exact float check means the animation replays only when
									// the button's x scale is exactly 8. Any in-between scale from
									// a running animation fails the check.
									if(hit.transform.localScale.x == 8)
										hit.transform.animation.Play("ButtonScale_In");
								}
								break;
						}
					}
					break;
				// A finger held still follows the same rule as a moving one.
				case TouchPhase.Stationary:
					ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray, out hit)){
						switch(hit.transform.name){
							case "LeftDetection":
								break;
							case "RightDetection":
								break;
							default:
								if(!menuAnim.isPlaying){
									if(hit.transform.localScale.x == 8)
										hit.transform.animation.Play("ButtonScale_In");
								}
								break;
						}
					}
					break;
				// Button actions fire only when the finger is lifted, and the ray is cast from the
				// release position. A press that slides off a button and ends elsewhere runs the
				// action of whatever collider is under the finger at release.
				case TouchPhase.Ended:
					ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray, out hit)){
						switch(hit.transform.name){
							// The Play button starts a round. menuCounter picks between the first
							// start and a restart; any other value does nothing.
							case "Button_Play":	
								switch(menuCounter){
									// First start: the title or the credit panel animates out,
									// depending on creditCounter, and the menu always animates
									// out.
									case "1":
										hit.transform.animation.Play("ButtonScale_Out");

										switch(creditCounter){
											case "0":
												titleAnim.Play("Title_Out");
												menuAnim.Play("Menu_Out");
												break;
											case "1":
												creditAnim.Play("Credit_Out");

												menuAnim.Play("Menu_Out");
												// Closing the credit panel as part of starting play
												// puts creditCounter back to "0", so the Sound
												// button's next tap opens credits again.
												creditCounter = "0";
												break;
										}

										// The time and ready objects are activated before Play is
										// called on their animations, because a legacy Animation
										// on an inactive object does not play.
										timeAnim.gameObject.SetActive(true);
										readyAnim.gameObject.SetActive(true);

										timeAnim.Play("Time_In");
										readyAnim.Play("Ready_In");

										scoreTransform.gameObject.SetActive(true);

										// gameplayCounter "0" with menuCounter "2" marks that the
										// next Play press is a restart, not a first start.
										gameplayCounter = "0";
										menuCounter = "2";
										currentScene = GameManager.CurrentScene.Gameplay;

										scoreTransform.animation.Play("Score_In");
										break;
									// Restart: the game-over panel animates out instead of the
									// title. Time, ready and score objects are not reactivated
									// here, and gameplayCounter is set to "1" instead of "0".
									case "2":
										hit.transform.animation.Play("ButtonScale_Out");

										switch(creditCounter){
											case "0":
												gameoverAnim.Play("GameOver_Out");
												menuAnim.Play("Menu_Out");
												break;
											case "1":
												creditAnim.Play("Credit_Out");

												menuAnim.Play("Menu_Out");
												creditCounter = "0";
												break;
										}

										gameplayCounter = "1";
										currentScene = GameManager.CurrentScene.Gameplay;
										break;
								}
								break;
							// Sound button with creditCounter "0" only switches currentScene to
							// Credit; creditCounter is not changed here. With "1" it closes the
							// credits and returns to Menu.
							case "Button_Sound":
								hit.transform.animation.Play("ButtonScale_Out");

								switch(creditCounter){
									case "0":
										currentScene = GameManager.CurrentScene.Credit;

										break;
									case "1":
										// The menu object is activated before the title or
										// game-over panels are animated back in.
										menuAnim.gameObject.SetActive(true);
										creditAnim.Play("Credit_Out");

										// Only the panel that is still active is animated in, so
										// returning from credits restores whichever screen was
										// showing beforehand.
										if(titleAnim.gameObject.activeSelf)
											titleAnim.Play("Title_In");

										if(gameoverAnim.gameObject.activeSelf)
											gameoverAnim.Play("GameOver_In");

										currentScene = GameManager.CurrentScene.Menu;
										creditCounter = "0";
										break;
								}
								break;
							case "Button_Unlocks":
								hit.transform.animation.Play("ButtonScale_Out");

								shopCounter = "0";
								currentScene = GameManager.CurrentScene.Shop;
								break;
							// When the player is not signed in, this tap only starts
							// authentication. A second tap is needed to open the leaderboards.
							case "Button_Leaderboard":
								hit.transform.animation.Play("ButtonScale_Out");

								if(PlayGameServices.isSignedIn()){
									PlayGameServices.showLeaderboards();
								}
								else{
									PlayGameServices.authenticate();
								}
								break;
							// muteCounter cycles "0" to "1" to "2" to "0". At "1" music is off and
							// hits play at 0.6; at "2" everything is silent; back at "0" hits
							// return to 0.6.
							case "Button_Music":
								hit.transform.animation.Play("ButtonScale_Out");

								switch(muteCounter){
									case "0":
										muteSprite.SetSprite("Button_Mute_2");
										musicSource.volume = 0;
										foreach(AudioSource source in hitSource){
											source.volume = 0.6f;
										}
										muteCounter = "1";
										// Each step is saved under "Mute", so the chosen audio
										// level is kept across sessions.
										ObscuredPrefs.SetString("Mute", "1");
										break;
									case "1":
										muteSprite.SetSprite("Button_Mute_3");
										musicSource.volume = 0;
										foreach(AudioSource source in hitSource){
											source.volume = 0;
										}
										muteCounter = "2";
										ObscuredPrefs.SetString("Mute", "2");
										break;
									case "2":
										muteSprite.SetSprite("Button_Mute_1");

										// Unmuting while in the GameOver scene keeps the music at
										// volume 0.
										switch(currentScene){
											case GameManager.CurrentScene.GameOver:
												musicSource.volume = 0;
												break;
											default:
												musicSource.volume = 1;
												break;
										}

										foreach(AudioSource source in hitSource){
											source.volume = 0.6f;
										}
										muteCounter = "0";
										ObscuredPrefs.SetString("Mute", "0");
										break;
								}
								break;
							case "Button_Twitter":
								hit.transform.animation.Play("ButtonScale_Out");

								// The post text includes bestScore, not the score of the current
								// round.
								TwitterSNS.Instance().PostScreenShot("Scored " + bestScore + " in KungFu Man! Can you beat it? #KungFuMan kungfuman.example");

								break;
							// The shop's left arrow steps back one page and wraps around. The wrap
							// target depends on shopList[25].
							case "Button_Left":
								hit.transform.animation.Play("ButtonScale_Out");

								// With shopList[25] "0", pages 0 to 25 wrap: left from 0 goes to
								// 25. With "1", the range is 0 to 24: left from 0 goes to 24. Any
								// other value leaves the page unchanged, but Shop() still runs.
								switch(shopList[25]){
									case "0":
										if(shopPageNumber == 0){
											shopPageNumber = 25;
										}
										else{
											shopPageNumber -= 1;
										}
										break;
									case "1":
										if(shopPageNumber == 0){
											shopPageNumber = 24;
										}
										else{
											shopPageNumber -= 1;
										}
										break;
								}

								// Shop() redraws the page after shopPageNumber has changed.
								Shop();

								break;
							case "Button_Right":
								hit.transform.animation.Play("ButtonScale_Out");

								switch(shopList[25]){
									case "0":
										if(shopPageNumber == 25){
											shopPageNumber = 0;
										}
										else{
											shopPageNumber += 1;
										}
										break;
									case "1":
										// Pressing right on page 24 or 25 wraps to 0 when
										// shopList[25] is "1". Page 25 is also checked, so a page
										// number left there from the other mode still returns to
										// 0.
										if(shopPageNumber == 24 ||
											shopPageNumber == 25){
											shopPageNumber = 0;
										}
										else{
											shopPageNumber += 1;
										}
										break;
								}

								Shop();
								break;
							// The shop's action button buys or selects the character on the
							// current page. The page number is compared as a string, so cases "0"
							// to "25" match the int directly.
							case "Button":
								hit.transform.animation.Play("ButtonScale_Out");

								switch(shopPageNumber.ToString()){
									// Page 0 has no price and is always selectable as character 0.
									case "0":
										ObscuredPrefs.SetInt("CurrentCharacter", 0);
										ObscuredPrefs.SetInt("Page", shopPageNumber);

										shopCounter = "2";
										break;
									case "1":
										// Each paid page follows the same pattern. If shopList[n]
										// is "0" (locked), the price is paid only when
										// currentChunks is at least that price; otherwise nothing
										// happens. If it is "1" (owned), the character is
										// selected.
										switch(shopList[1]){
											case "0":
												// Example: with 3000 chunks on this page, 2500 is
												// removed, 500 is saved, and the counter display is
												// refreshed before the page is marked owned.
												if(currentChunks >= 2500){
													currentChunks -= 2500;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[1] = "1";
													// The owned flag is saved under its own key and
													// mirrored in shopList, so Shop() redraws the page
													// as owned at once.
													ObscuredPrefs.SetString("Debra", "1");	
													Shop();
													
													// The achievement is reported only when the player
													// is signed in at the time of purchase. The "1"
													// branch reports it again on every selection, so a
													// purchase made while signed out is still credited
													// later.
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_DEBRA", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_DEBRA", true);
												}

												// Selecting saves the character index and the
												// current page, and sets shopCounter to "2". Buying
												// does not select; a second tap on an owned page
												// does.
												ObscuredPrefs.SetInt("CurrentCharacter", 1);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "2":
										switch(shopList[2]){
											case "0":
												if(currentChunks >= 2500){
													currentChunks -= 2500;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[2] = "1";
													ObscuredPrefs.SetString("Red", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RED", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RED", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 2);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "3":
										switch(shopList[3]){
											case "0":
												// Pages 3 to 5 cost 5000 chunks each.
												if(currentChunks >= 5000){
													currentChunks -= 5000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[3] = "1";
													ObscuredPrefs.SetString("Honda", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_HONDA", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_HONDA", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 3);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "4":
										switch(shopList[4]){
											case "0":
												if(currentChunks >= 5000){
													currentChunks -= 5000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[4] = "1";
													ObscuredPrefs.SetString("T", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_T", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_T", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 4);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "5":
										switch(shopList[5]){
											case "0":
												if(currentChunks >= 5000){
													currentChunks -= 5000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[5] = "1";
													ObscuredPrefs.SetString("Cat", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_CAT", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_CAT", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 5);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "6":
										switch(shopList[6]){
											case "0":
												// Pages 6 to 16 cost 10000 chunks each.
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[6] = "1";
													ObscuredPrefs.SetString("Teddy", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TEDDY", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TEDDY", true);
												}

												// From here on the saved character index is not the
												// page number: page 6 saves 8, and later pages use
												// their own fixed indices, so both sides of this
												// mapping must stay in step.
												ObscuredPrefs.SetInt("CurrentCharacter", 8);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "7":
										switch(shopList[7]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[7] = "1";
													ObscuredPrefs.SetString("Nancy", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_NANCY", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_NANCY", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 9);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "8":
										switch(shopList[8]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[8] = "1";
													ObscuredPrefs.SetString("Vamp", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_VAMP", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_VAMP", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 10);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "9":
										switch(shopList[9]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[9] = "1";
													ObscuredPrefs.SetString("Snail", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SNAIL", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SNAIL", true);
												}

												// The character index here is 15 while the page is
												// 9. The animation logic above refers to this
												// character by the name stored in currentCharacter,
												// not by this index.
												ObscuredPrefs.SetInt("CurrentCharacter", 15);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "10":
										switch(shopList[10]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[10] = "1";
													ObscuredPrefs.SetString("Frank", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_FRANK", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_FRANK", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 14);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "11":
										switch(shopList[11]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[11] = "1";
													ObscuredPrefs.SetString("Li", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LI", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LI", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 17);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "12":
										switch(shopList[12]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[12] = "1";
													ObscuredPrefs.SetString("Dave", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_DAVE", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_DAVE", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 18);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "13":
										switch(shopList[13]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[13] = "1";
													ObscuredPrefs.SetString("Elvis", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_ELVIS", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_ELVIS", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 19);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "14":
										switch(shopList[14]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[14] = "1";
													ObscuredPrefs.SetString("Kim", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_KIM", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_KIM", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 20);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "15":
										switch(shopList[15]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[15] = "1";
													ObscuredPrefs.SetString("Ninja", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_NINJA", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_NINJA", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 21);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "16":
										switch(shopList[16]){
											case "0":
												if(currentChunks >= 10000){
													currentChunks -= 10000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[16] = "1";
													ObscuredPrefs.SetString("Rick", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RICK", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RICK", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 22);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "17":
										switch(shopList[17]){
											case "0":
												// Pages 17 to 21 cost 20000 chunks each.
												if(currentChunks >= 20000){
													currentChunks -= 20000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[17] = "1";
													ObscuredPrefs.SetString("Snow", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SNOW", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SNOW", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 13);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "18":
										switch(shopList[18]){
											case "0":
												if(currentChunks >= 20000){
													currentChunks -= 20000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[18] = "1";
													ObscuredPrefs.SetString("Ron", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RON", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RON", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 23);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "19":
										switch(shopList[19]){
											case "0":
												if(currentChunks >= 20000){
													currentChunks -= 20000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[19] = "1";
													ObscuredPrefs.SetString("Jose", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_JOSE", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_JOSE", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 16);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "20":
										switch(shopList[20]){
											case "0":
												if(currentChunks >= 20000){
													currentChunks -= 20000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[20] = "1";
													ObscuredPrefs.SetString("James", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_JAMES", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_JAMES", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 11);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "21":
										switch(shopList[21]){
											case "0":
												if(currentChunks >= 20000){
													currentChunks -= 20000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[21] = "1";
													ObscuredPrefs.SetString("Messi", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_MESSI", true);
													}
												}
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_MESSI", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 12);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "22":
										switch(shopList[22]){
											case "0":
												// Page 22 costs 100000 chunks. Its saved index 6
												// matches the character whose attack picks a random
												// clip numbered 1 to 6.
												if(currentChunks >= 100000){
													currentChunks -= 100000;
													ObscuredPrefs.SetInt("CurrentChunks", currentChunks);
													ChunkNumberCheck();

													shopList[22] = "1";
													ObscuredPrefs.SetString("Bruce", "1");
													Shop();
													
													if(PlayGameServices.isSignedIn()){
														PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_BRUCE", true);
													}
												}
												break;	
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_BRUCE", true);
												}

												ObscuredPrefs.SetInt("CurrentCharacter", 6);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									case "23":
										switch(shopList[23]){
											case "0":
												// Page 23 is unlocked by following an account
												// through TwitterSNS instead of paying chunks. This
												// branch does not set shopList[23]; it stays "0"
												// until something else changes it.
												TwitterSNS.Instance().FollowUser("EvdaTorStudio");
												break;
											case "1":
												if(PlayGameServices.isSignedIn()){
													PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_FOLLOW", true);
												}

												// Once page 23 is owned, selecting it reports the
												// follow achievement and saves character index 7.
												ObscuredPrefs.SetInt("CurrentCharacter", 7);
												ObscuredPrefs.SetInt("Page", shopPageNumber);
												shopCounter = "2";
												break;
										}
										break;
									// Page 25 starts an in-app purchase through GoogleIAB. It
									// changes no local state here; the result is handled
									// elsewhere.
									case "25":
										GoogleIAB.Instance().Purchase("removeads_kungfuman");
										break;
								}
								break;
						}
					}
					break;
			}
		}
	}
}
