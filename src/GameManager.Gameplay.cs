/*
 * Runs the per-frame gameplay logic for GameManager, and the methods advance with Time.deltaTime,
 * so they expect to be called every frame. Death is a state machine keyed on the health string;
 * only while health is "0" does it run TimeCheck, IdleAnimation and Difficulty. TimeCheck moves
 * health to "1" when the clock runs out, and the wait coroutine later sets "3" to start the
 * fade-and-restart sequence. CloudSpawner spawns background decorations from the "Spawner" pool,
 * chosen by currentBackground. The two score methods draw the formatted score onto digit child
 * sprites.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using PathologicalGames;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Only acts once 20 columns have been counted since the last step, then resets that counter.
	/// currentLevel jumps from 0 straight to 2, and hiddenLevel counts every step without wrapping.
	/// </summary>
	void Difficulty(){
		if(tempColumnCounts>=20){
			tempColumnCounts=0;
			
			if(currentLevel==0){
				currentLevel=2;
			}
			else{
				currentLevel++;
			}

			hiddenLevel++;

			// LevelNumberCheck runs before the wrap check below, so on the step from 15 it sees
			// 16.
			LevelNumberCheck();
			levelAnim.Play("Level_In");

			// The test uses the previous returnTime. With hiddenLevel 5 the value becomes
			// 0.29-0.05=0.24. One step can land below 0.12 (hiddenLevel 18 gives 0.11), and the
			// next step then sets it to 0.12.
			if(returnTime>0.12f){
				returnTime=0.29f-(0.01f*hiddenLevel);
			}
			else{
				returnTime=0.12f;
			}

			// Levels past 15 wrap to 0, and the next step then lifts 0 to 2.
			if(currentLevel>15){
				currentLevel=0;
			}
		}
	}

	/// <summary>
	/// Each background keeps its own spawn timers. Random.Range with int arguments excludes the
	/// upper bound, so sprite variants 1–3 are picked and intervals are whole seconds.
	/// </summary>
	void CloudSpawner(){
		switch(currentBackground){
		case "Forest":
			cloudTimer+=Time.deltaTime;
			if(cloudTimer>=cloudSpawnTime){
				Transform cloudPrefab=PoolManager.Pools["Spawner"].Spawn("Cloud",new Vector3(7.5f,UnityEngine.Random.Range(2.5f,5f),0f),Quaternion.Euler(Vector3.zero));
				cloudPrefab.GetComponent<tk2dSprite>().SetSprite("Cloud_"+UnityEngine.Random.Range(1,4).ToString()+"_"+currentBackground);
				cloudPrefab.GetComponent<tk2dSprite>().SortingOrder=-19;

				// The pool can hand back a Transform that is already in cloudList, so the Contains
				// check keeps each cloud listed only once.
				if(!cloudList.Contains(cloudPrefab)){
					cloudList.Add(cloudPrefab);
				}
				
				cloudTimer=0f;
				// The next cloud comes 5 to 14 seconds later.
				cloudSpawnTime=UnityEngine.Random.Range(5,15);
			}

			birdTimer+=Time.deltaTime;
			if(birdTimer>=birdSpawnTime){
				// Side 0 spawns at the left edge with x scale -8, which mirrors the sprite. Side 1
				// spawns at the right edge with scale 8.
				int side=UnityEngine.Random.Range(0,2);
				float position=0f;
				int scale=0;
				switch(side.ToString()){
				case "0":
					position=-5.5f;
					scale=-8;
					break;
				case "1":
					position=5.5f;
					scale=8;
					break;
				}
				Transform birdPrefab=PoolManager.Pools["Spawner"].Spawn("Bird",new Vector3(position,UnityEngine.Random.Range(0f,5f),0f),Quaternion.Euler(Vector3.zero));
				birdPrefab.transform.localScale=new Vector3(scale,8f,1f);
				birdPrefab.GetComponent<tk2dSpriteAnimator>().Play();

				birdTimer=0f;
				// The next bird comes 5 to 19 seconds later.
				birdSpawnTime=UnityEngine.Random.Range(5,20);
			}
			break;

		case "Cliff":
			cloudTimer+=Time.deltaTime;
			if(cloudTimer>=cloudSpawnTime){
				Transform cloudPrefab=PoolManager.Pools["Spawner"].Spawn("Cloud",new Vector3(7.5f,UnityEngine.Random.Range(2.5f,5f),0f),Quaternion.Euler(Vector3.zero));
				cloudPrefab.GetComponent<tk2dSprite>().SetSprite("Cloud_"+UnityEngine.Random.Range(1,4).ToString()+"_"+currentBackground);
				cloudPrefab.GetComponent<tk2dSprite>().SortingOrder=-14;

				if(!cloudList.Contains(cloudPrefab)){
					cloudList.Add(cloudPrefab);
				}
				
				cloudTimer=0f;
				cloudSpawnTime=UnityEngine.Random.Range(5,15);
			}

			waveTimer+=Time.deltaTime;
			if(waveTimer>=waveSpawnTime){
				// A burst shows the big wave and launches waveCount droplets upward with random
				// sideways drift.
				bigWaveGameObject.SetActive(true);
				bigWaveGameObject.animation.Play();
				for(int i=0;i<waveCount;i++){
					Transform wavePrefab=PoolManager.Pools["Spawner"].Spawn("Wave",new Vector3(UnityEngine.Random.Range(-3f,3f),-3.5f,0f),Quaternion.Euler(Vector3.zero));
					wavePrefab.GetComponent<tk2dSprite>().SetSprite("Wave_"+UnityEngine.Random.Range(1,4).ToString());
					Vector2 velocity=new Vector2(UnityEngine.Random.Range(-2f,2f),UnityEngine.Random.Range(5f,10f));
					wavePrefab.GetComponent<Rigidbody>().velocity=velocity;
				}

				waveTimer=0f;
				waveSpawnTime=UnityEngine.Random.Range(5,20);
				// The next burst has 50 to 99 droplets, 5 to 19 seconds later.
				waveCount=UnityEngine.Random.Range(50,100);
			}
			break;

		case "Lava":
			cloudTimer+=Time.deltaTime;
			if(cloudTimer>=cloudSpawnTime){
				Transform cloudPrefab=PoolManager.Pools["Spawner"].Spawn("Cloud",new Vector3(7.5f,UnityEngine.Random.Range(2.5f,5f),0f),Quaternion.Euler(Vector3.zero));
				cloudPrefab.GetComponent<tk2dSprite>().SetSprite("Cloud_"+UnityEngine.Random.Range(1,4).ToString()+"_"+currentBackground);
				cloudPrefab.GetComponent<tk2dSprite>().SortingOrder=-19;
				
				if(!cloudList.Contains(cloudPrefab)){
					cloudList.Add(cloudPrefab);
				}
				
				cloudTimer=0f;
				cloudSpawnTime=UnityEngine.Random.Range(5,15);
			}

			lavaTimer+=Time.deltaTime;
			if(lavaTimer>=lavaSpawnTime){
				for(int i=0;i<lavaCount;i++){
					// Lava drops spawn in a narrow x band around 2 to 2.7 at height 1.5. Sprite
					// variants 1–5 are used.
					Transform lavaPrefab=PoolManager.Pools["Spawner"].Spawn("Lava",new Vector3(UnityEngine.Random.Range(2f,2.7f),1.5f,0f),Quaternion.Euler(Vector3.zero));
					lavaPrefab.GetComponent<tk2dSprite>().SetSprite("Lava_"+UnityEngine.Random.Range(1,6).ToString());
					lavaPrefab.GetComponent<tk2dSprite>().SortingOrder=-16;
					Vector2 velocity=new Vector2(UnityEngine.Random.Range(-5f,5f),UnityEngine.Random.Range(5f,10f));
					// The sign of the horizontal velocity picks the right- or left-facing
					// animation, so drops face their direction of travel. Zero counts as right.
					if(velocity.x>=0f){
						lavaPrefab.animation.Play("Lava_R");
					}
					else{
						lavaPrefab.animation.Play("Lava_L");
					}

					lavaPrefab.GetComponent<Rigidbody>().velocity=velocity;
				}

				lavaTimer=0f;
				lavaSpawnTime=UnityEngine.Random.Range(5,20);
				// The next burst has 10 to 14 drops.
				lavaCount=UnityEngine.Random.Range(10,15);
			}
			break;

		case "Temple":
			cloudTimer+=Time.deltaTime;
			if(cloudTimer>=cloudSpawnTime){
				// Temple clouds sit higher (y 4 to 5.5) and reuse the Cliff cloud sprites.
				Transform cloudPrefab=PoolManager.Pools["Spawner"].Spawn("Cloud",new Vector3(7.5f,UnityEngine.Random.Range(4f,5.5f),0f),Quaternion.Euler(Vector3.zero));
				cloudPrefab.GetComponent<tk2dSprite>().SetSprite("Cloud_"+UnityEngine.Random.Range(1,4).ToString()+"_Cliff");
				cloudPrefab.GetComponent<tk2dSprite>().SortingOrder=-18;

				if(!cloudList.Contains(cloudPrefab)){
					cloudList.Add(cloudPrefab);
				}
				
				cloudTimer=0f;
				cloudSpawnTime=UnityEngine.Random.Range(5,15);
			}
			break;
		}

		// Runs for every background. Clouds drift left at 1 unit per second until x reaches -7.5.
		// They stay in cloudList after despawning, and the activeSelf check keeps an already
		// despawned cloud from being despawned again on later frames.
		if(cloudList.Count>0){
			foreach (Transform cloud in cloudList){
				if(cloud.position.x>-7.5f){
					cloud.Translate(-1*Time.deltaTime,0f,0f);
				}
				else if(cloud.gameObject.activeSelf){
					PoolManager.Pools["Spawner"].Despawn(cloud);
				}
			}
		}
	}

	/// <summary>
	/// The clock only runs while timeCounter is "1". Running out sets health to "1", which Death
	/// picks up as the start of dying, and stops the clock.
	/// </summary>
	void TimeCheck(){
		switch(timeCounter){
		case "1":
			gameTimer-=Time.deltaTime;
			// The bar is 136 wide at a full 10 seconds: gameTimer 5 gives 68. A bar already wider
			// than 136 is clamped for that frame instead of rescaled.
			if(timeBlock.localScale.x>136){
				timeBlock.localScale=new Vector3(136,8,1);
			}
			else{
				timeBlock.localScale=new Vector3(136*(gameTimer/10f),8,1);
			}
			// Time added elsewhere can push gameTimer past 10. It is capped here, after the bar
			// was drawn for this frame.
			if(gameTimer>10f){
				gameTimer=10f;
			}

			if(gameTimer<=0f){
				health="1";
				timeCounter="0";
			}

			// Setting the counter to "2" flashes the bar white. The next frame moves it to "1",
			// and after 0.05 seconds the normal sprite returns and the counter rests at "0".
			switch(switchSpriteCounter){
			case "2":
				switchSpriteTimer=0f;
				switchSpriteCounter="1";
				timeBlockSprite.SetSprite("TimeBlock_White");
				break;
			case "1":
				switchSpriteTimer+=Time.deltaTime;
				if(switchSpriteTimer>=0.05f){
					switchSpriteTimer=0f;
					switchSpriteCounter="0";
					timeBlockSprite.SetSprite("TimeBlock");
				}
				break;
			}
			break;
		}
	}

	/// <summary>
	/// The health states run in order: "0" is playing, "1" starts the death, "2" waits for the
	/// death animation, and "5" holds at game over. "3" fades the mask in and resets the round, and
	/// "4" fades the mask out and returns to "0".
	/// </summary>
	void Death(){
		switch(health){
		case "1":
			// Disabling both detection objects stops player input as soon as the death begins.
			leftDetection.SetActive(false);
			rightDetection.SetActive(false);
			// The death animation waits until the current animation ends, so health can stay "1"
			// for several frames while the music fades.
			if(!characterAnim.Playing){
				characterAnim.Play("Dead_"+currentCharacter);
				switch(currentCharacter){
				case "Snow":
					wolfAnim.Play("Dead");
					break;
				}
				Camera.main.animation.Play();
				health="2";
			}
			// Lerping by deltaTime*1.5 each frame shrinks the volume toward zero gradually.
			musicSource.volume=Mathf.Lerp(musicSource.volume,0f,Time.deltaTime*1.5f);
			break;
		case "2":
			musicSource.volume=Mathf.Lerp(musicSource.volume,0f,Time.deltaTime*1.5f);
			if(!characterAnim.IsPlaying("Dead_"+currentCharacter)){
				gameoverCounter="0";
				currentScene=CurrentScene.GameOver;
				health="5";
			}
			break;
		case "5":
			musicSource.volume=Mathf.Lerp(musicSource.volume,0f,Time.deltaTime*1.5f);
			break;
		case "3":
			// The mask lerps toward alpha 1.1 rather than 1 so the alpha actually reaches the 1
			// threshold instead of only approaching it.
			if(mask.color.a>=1f){
				timeAnim.gameObject.SetActive(true);
				readyAnim.gameObject.SetActive(true);
				musicSource.Stop();
				health="4";
				// The character and columns are reset while the screen is fully masked, before the
				// intro animations start.
				CharacterInit();
				ColumnInit();
				timeAnim.Play("Time_In");
				readyAnim.Play("Ready_In");
				scoreTransform.animation.Play("Score_In_Fast");

				// Volume comes back to full only when muteCounter is "0". Otherwise it stays near
				// zero.
				switch(muteCounter){
				case "0":
					musicSource.volume=1f;
					break;
				}
			}
			else{
				musicSource.volume=Mathf.Lerp(musicSource.volume,0f,Time.deltaTime);
				mask.color=Color.Lerp(mask.color,new Color(mask.color.r,mask.color.g,mask.color.b,1.1f),Time.deltaTime*2f);
			}
			break;
		case "4":
			// The fade target is -0.1 so alpha falls past the 0.1 threshold, and then it is set to
			// exactly 0. Input detection comes back only at that point.
			if(mask.color.a<=0.1f){
				gameoverAnim.gameObject.SetActive(false);
				menuAnim.gameObject.SetActive(false);
				health="0";
				gameplayCounter="3";
				mask.color=new Color(mask.color.r,mask.color.g,mask.color.b,0f);
				leftDetection.SetActive(true);
				rightDetection.SetActive(true);
			}
			else{
				mask.color=Color.Lerp(mask.color,new Color(mask.color.r,mask.color.g,mask.color.b,-0.1f),Time.deltaTime*3f);
			}
			break;

		case "0":
			TimeCheck();
			IdleAnimation();
			Difficulty();
			break;
		}
	}

	/// <summary>
	/// Only runs while idleCounter is "0". Bruce replays his idle whenever no animation is playing.
	/// Other characters wait idleTime seconds between idles.
	/// </summary>
	void IdleAnimation(){
		switch(idleCounter){
		case "0":
			switch(currentCharacter){
			case "Bruce":
				if(!characterAnim.Playing){
					characterAnim.Play("Idle_Bruce");
				}
				break;
			default:
				idleTimer+= Time.deltaTime;
				if(idleTimer>=idleTime){
					if(!characterAnim.Playing){
						characterAnim.Play("Idle_"+currentCharacter);
					}
					// The timer resets even when an animation was still playing, so that idle is
					// skipped rather than queued.
					idleTimer=0f;
					// The int overload yields 1 or 2 seconds.
					idleTime=UnityEngine.Random.Range(1,3);
				}
				break;
			}
			
			break;
		}
	}

	/// <summary>
	/// After one second, health "3" starts Death's fade-in and round reset.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds(1f);
		health="3";
	}

	/// <summary>
	/// score is formatted with no decimals, and its digit count sets the row offset at 0.32 per
	/// extra digit (4 digits give 0.96). Each child is named "1" to "7" by position from the right
	/// and shows that digit: for 305, child "1" shows 5, "2" shows 0 and "3" shows 3. Digit sprites
	/// are named by the digit character itself. Scores longer than 7 digits match no case and leave
	/// the display as it was.
	/// </summary>
	void ScoreNumberCheck(){
		scoreNumber=score.ToString("F0");

		switch(scoreNumber.Length.ToString()){
		case "1":
			scoreTransform.position=new Vector2(0f,scoreTransform.position.y);
			foreach (Transform point in scoreTransform){
				if(point.name=="1"){
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
				else{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case "2":
			scoreTransform.position=new Vector2(0.32f,scoreTransform.position.y);
			foreach (Transform point in scoreTransform){
				if((point.name=="1") || (point.name=="2")){
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
				else{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case "3":
			scoreTransform.position=new Vector2(0.64f,scoreTransform.position.y);
			foreach (Transform point in scoreTransform){
				if((point.name=="1") || (point.name=="2") || (point.name=="3")){
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
				else{
					point.gameObject.SetActive(false);
				}
			}
			break;
		// From four digits on, every child not excluded has its name parsed as a number, so every
		// child must be named with a digit.
		case "4":
			scoreTransform.position=new Vector2(0.96f,scoreTransform.position.y);
			foreach (Transform point in scoreTransform){
				if((point.name=="5") || (point.name=="6") || (point.name=="7")){
					point.gameObject.SetActive(false);
				}
				else{
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
			}
			break;
		case "5":
			scoreTransform.position=new Vector2(1.28f,scoreTransform.position.y);
			foreach (Transform point in scoreTransform){
				if((point.name=="6") || (point.name=="7")){
					point.gameObject.SetActive(false);
				}
				else{
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
			}
			break;
		case "6":
			scoreTransform.position=new Vector2(1.6f,scoreTransform.position.y);
			foreach (Transform point in scoreTransform){
				if((point.name=="7")){
					point.gameObject.SetActive(false);
				}
				else{
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
			}
			break;
		case "7":
			scoreTransform.position=new Vector2(1.92f,scoreTransform.position.y);
			foreach (Transform point in scoreTransform){
				point.gameObject.SetActive(true);
				int pointNumber=short.Parse(point.name);
				String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
				point.GetComponent<tk2dSprite>().SetSprite(scoreString);
			}
			break;
		}
	}

	/// <summary>
	/// Same layout as ScoreNumberCheck, drawn on the game-over score row. It also overwrites the
	/// shared scoreNumber.
	/// </summary>
	void GameOverScoreNumberCheck(){
		scoreNumber=score.ToString("F0");

		switch(scoreNumber.Length.ToString()){
		case "1":
			gameoverScoreTransform.position=new Vector2(0f,gameoverScoreTransform.position.y);
			foreach (Transform point in gameoverScoreTransform){
				if(point.name=="1"){
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
				else{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case "2":
			gameoverScoreTransform.position=new Vector2(0.32f,gameoverScoreTransform.position.y);
			foreach (Transform point in gameoverScoreTransform){
				if((point.name=="1") || (point.name=="2")){
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
				else{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case "3":
			gameoverScoreTransform.position=new Vector2(0.64f,gameoverScoreTransform.position.y);
			foreach (Transform point in gameoverScoreTransform){
				if((point.name=="1") || (point.name=="2") || (point.name=="3")){
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
				else{
					point.gameObject.SetActive(false);
				}
			}
			break;
		case "4":
			gameoverScoreTransform.position=new Vector2(0.96f,gameoverScoreTransform.position.y);
			foreach (Transform point in gameoverScoreTransform){
				if((point.name=="5") || (point.name=="6") || (point.name=="7")){
					point.gameObject.SetActive(false);
				}
				else{
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
			}
			break;
		case "5":
			gameoverScoreTransform.position=new Vector2(1.28f,gameoverScoreTransform.position.y);
			foreach (Transform point in gameoverScoreTransform){
				if((point.name=="6") || (point.name=="7")){
					point.gameObject.SetActive(false);
				}
				else{
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
			}
			break;
		case "6":
			gameoverScoreTransform.position=new Vector2(1.6f,gameoverScoreTransform.position.y);
			foreach (Transform point in gameoverScoreTransform){
				if((point.name=="7")){
					point.gameObject.SetActive(false);
				}
				else{
					point.gameObject.SetActive(true);
					int pointNumber=short.Parse(point.name);
					String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
					point.GetComponent<tk2dSprite>().SetSprite(scoreString);
				}
			}
			break;
		case "7":
			gameoverScoreTransform.position=new Vector2(1.92f,gameoverScoreTransform.position.y);
			foreach (Transform point in gameoverScoreTransform){
				point.gameObject.SetActive(true);
				int pointNumber=short.Parse(point.name);
				String scoreString=scoreNumber.Substring(scoreNumber.Length-pointNumber,1);
				point.GetComponent<tk2dSprite>().SetSprite(scoreString);
			}
			break;
		}
	}
}
