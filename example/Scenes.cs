// The engine's scenes, built in code as the scene files would hold them: scene 0 is the splash,
// scene 1 the game, with every public field of the scripts wired to an object.
using PathologicalGames;
using UnityEngine;

/// <summary>
/// Builds both levels in code. Host later finds objects by the names given here (Spawner, Column,
/// ColumnSprite, the shop page nodes and the digit rows), so renaming an object here breaks Host's
/// reading of the screen.
/// </summary>
public static class Scenes
{
	/// <summary>The shop's page nodes, in page order.</summary>
	public static readonly string[] Pages = {
		"Dan", "Debra", "Red", "Honda", "T", "Cat", "Teddy", "Nancy", "Vamp", "Snail", "Frank", "Li", "Dave",
		"Elvis", "Kim", "Ninja", "Rick", "Snow", "Ron", "Jose", "James", "Messi", "Bruce", "Bird", "Coming", "RemoveAds"
	};

	/// <summary>
	/// Must run before Engine.LoadLevel; Host calls it in its constructor just before loading level
	/// 0.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterLevel(0, Splash);
		Engine.RegisterLevel(1, Game);
	}

	public static void Splash()
	{
		GameObject go = Make("Splash", null, 0, 0);
		Splash splash = go.AddComponent<Splash>();
		splash.sprite = go.AddComponent<SpriteRenderer>();
		splash.splashMaterial = new Material();
	}

	public static void Game()
	{
		GameObject eye = Make("Main Camera", null, 0, 0);
		// The MainCamera tag lets Camera.main find this camera, and Host.Tap uses Camera.main to
		// turn world points into screen points.
		eye.tag = "MainCamera";
		eye.transform.position = new Vector3(0, 0, -10);
		// This is half the view height. With the camera at x 0, y 0, the view spans y -6.4 to 6.4,
		// and on Host's 720 by 1280 screen the width is 12.8 times 0.5625, which gives x -3.6 to
		// 3.6.
		eye.AddComponent<Camera>().orthographicSize = 6.4f;
		eye.AddComponent<Animation>();

		GameManager gm = Make("GameManager", null, 0, 0).AddComponent<GameManager>();
		// Each detection box is 3.6 wide and centred at x -1.8 or 1.8, so together they cover x
		// -3.6 to 0 and 0 to 3.6. At 12.8 high they fill exactly the camera's view.
		gm.leftDetection = Detection("LeftDetection", -1.8f);
		gm.rightDetection = Detection("RightDetection", 1.8f);

		GameObject character = Make("Character", null, -1.96f, -3.3f);
		gm.characterTransform = character.transform;
		gm.characterSprite = character.AddComponent<tk2dSprite>();
		gm.characterAnim = character.AddComponent<tk2dSpriteAnimator>();
		gm.wolfAnim = Make("Wolf", null, 0, -3.3f).AddComponent<tk2dSpriteAnimator>();

		gm.columnBaseSprite = Sprite("ColumnBase", null);
		gm.groundSprite = Sprite("Ground", null);
		gm.backgroundSkySprite = Sprite("BackgroundSky", null);
		gm.backgroundSprite = Sprite("Background", null);
		gm.backgroundSprite.gameObject.AddComponent<tk2dSpriteAnimator>();
		gm.cityAnim = Anim("City", null);
		gm.skyAnim = Anim("Sky", null);

		GameObject house = Make("House", null, 0, 0);
		HouseAnimation houseAnimation = house.AddComponent<HouseAnimation>();
		houseAnimation.selfAnim = house.AddComponent<Animation>();
		for (int i = 1; i <= 8; i++)
		{
			// Sets the public fields light_1 to light_8 by name through reflection; if
			// HouseAnimation lacks one of them, GetField gives null and this line throws.
			typeof(HouseAnimation).GetField("light_" + i).SetValue(houseAnimation, Make("Light_" + i, house.transform, 0, 0));
		}
		houseAnimation.lightningSprite = Sprite("Lightning", house.transform);
		gm.houseGameObject = house;

		gm.templeAnim = Anim("Temple", null);
		TempleAnimation temple = gm.templeAnim.gameObject.AddComponent<TempleAnimation>();
		temple.light_R = Sprite("Light_R", gm.templeAnim.transform);
		temple.light_L = Sprite("Light_L", gm.templeAnim.transform);

		gm.spaceAnim = Anim("Space", null);
		gm.spaceAnim.gameObject.AddComponent<SpaceAnimation>().alienAnim = Anim("Alien", gm.spaceAnim.transform);

		gm.musicSource = Make("Music", null, 0, 0).AddComponent<AudioSource>();
		gm.musics = new AudioClip[0];
		gm.hitSource = new AudioSource[10];
		for (int i = 0; i < gm.hitSource.Length; i++) gm.hitSource[i] = Make("Hit_" + i, null, 0, 0).AddComponent<AudioSource>();
		gm.hitEffect = new AudioClip[8];
		for (int i = 0; i < gm.hitEffect.Length; i++) gm.hitEffect[i] = new AudioClip { name = "Hit_" + i };

		gm.bigWaveGameObject = Anim("BigWave", null).gameObject;
		gm.mask = Sprite("Mask", null);
		gm.mask.color = new Color(0, 0, 0, 0);

		gm.titleAnim = Anim("Title", null);
		gm.menuAnim = Anim("Menu", null);
		Transform menu = gm.menuAnim.transform;
		Button("Button_Play", menu, 0, -1f);
		Button("Button_Sound", menu, -2.4f, -2.6f);
		// The music button carries the sprite whose name Host.Screen reports as mute.
		gm.muteSprite = Button("Button_Music", menu, -1.2f, -2.6f).AddComponent<tk2dSprite>();
		Button("Button_Unlocks", menu, 0, -2.6f);
		Button("Button_Leaderboard", menu, 1.2f, -2.6f);

		gm.gameoverAnim = Anim("GameOver", null);
		Transform gameover = gm.gameoverAnim.transform;
		gm.scoreBoardScrite = Sprite("Scoreboard", gameover);
		gm.twitterButton = Button("Button_Twitter", gameover, 2.4f, -2.6f);
		gm.gameoverScoreTransform = Digits("GameOverScore", gameover, 7, 2f);
		gm.gameoverBestTransform = Digits("GameOverBest", gameover, 7, 1f);

		gm.creditAnim = Anim("Credit", null);
		gm.creditGameObject = gm.creditAnim.gameObject;

		gm.scoreTransform = Digits("Score", null, 7, 4.5f);
		gm.scoreTransform.gameObject.AddComponent<Animation>();
		gm.levelAnim = Anim("Level", null);
		gm.levelNumberTransform = Digits("LevelNumber", gm.levelAnim.transform, 5, 3.5f);
		gm.timeAnim = Anim("Time", null);
		// Host.Screen reads this block's x scale as the time it shows, with at most one decimal.
		gm.timeBlock = Make("TimeBlock", gm.timeAnim.transform, 0, 5.5f).transform;
		gm.timeBlockSprite = gm.timeBlock.gameObject.AddComponent<tk2dSprite>();
		gm.readyAnim = Anim("Ready", null);

		gm.shopAnim = Anim("Shop", null);
		gm.shopTransform = gm.shopAnim.transform;
		Shop(gm);

		gm.atlas_Material = new Material();

		// Host.Stack also looks up the name Spawner. Spawn parents each newly made instance to
		// this object, so every pooled piece is a child of it and Host can see the column pieces
		// there.
		SpawnPool pool = Make("Spawner", null, 0, 0).AddComponent<SpawnPool>();
		pool.poolName = "Spawner";
		pool.AddPrefab("Column", Column);
		pool.AddPrefab("Cloud", () => Prefab("Cloud").AddComponent<tk2dSprite>().transform);
		pool.AddPrefab("Bird", () => Prefab("Bird").AddComponent<tk2dSpriteAnimator>().transform);
		pool.AddPrefab("Wave", Wave);
		pool.AddPrefab("Lava", Lava);
		pool.AddPrefab("Smoke", Smoke);

		Make("AdmobAdListener", null, 0, 0).AddComponent<AdmobAdListener>();
		Make("ChartboostAdListener", null, 0, 0).AddComponent<ChartboostAdListener>();
		Animation notice = Anim("TwitterNotice", null);
		notice.gameObject.AddComponent<Twitter>();
		notice.SetClip(notice.defaultClip, 2f, "IsActive", "1");
		// The notice is deactivated only after its components and clip are set, so it starts
		// hidden but already wired.
		notice.gameObject.SetActive(false);
		TwitterSNSListener twitter = Make("TwitterSNSListener", null, 0, 0).AddComponent<TwitterSNSListener>();
		twitter.gameManager = gm;
		twitter.twitterButton = gm.twitterButton;
		twitter.twitterAnim = notice;
		Make("GoogleIABListener", null, 0, 0).AddComponent<GoogleIABListener>().gameManager = gm;
	}

	private static void Shop(GameManager gm)
	{
		Transform shop = gm.shopTransform;
		// The digit row is made at y 3 while its Board parent sits at y 0; Host reads this row as
		// the shop's chunks.
		gm.chunkNumberTransform = Digits("ChunkNumber", Make("Board", shop, 0, 0).transform, 7, 3f);
		Button("Button_Left", shop, -2.4f, -4.2f);
		Button("Button_Right", shop, 2.4f, -4.2f);
		// Only this middle button gets a sprite; Host.Screen reports that sprite's name, finding
		// the button with FindChild on the shop.
		Button("Button", shop, 0, -4.2f).AddComponent<tk2dSprite>();
		for (int page = 0; page < Pages.Length; page++)
		{
			Transform node = Make(Pages[page], shop, 0, 0).transform;
			// Pages 1 to 22 get an Unlocked node and a six-digit price row, and page 22 also gets
			// Text. Page 23 gets Text and Unlocked but no price. Page 25 gets an eight-digit Price
			// row straight under its node, kept as priceTransform. Pages 0 and 24 get no children.
			if (page >= 1 && page <= 22)
			{
				Make("Unlocked", node, 0, 0);
				Digits("PriceNumber", Make("Price", node, 0, -2f).transform, 6, 0);
			}
			if (page == 22 || page == 23) Make("Text", node, 0, -1f);
			if (page == 23) Make("Unlocked", node, 0, 0);
			if (page == 25) gm.priceTransform = Digits("Price", node, 8, -2f);
		}
	}

	private static Transform Column()
	{
		GameObject go = Prefab("Column");
		go.AddComponent<Animation>();
		// Host.Stack reads the tag of the child named ColumnSprite as the piece's side, so this
		// child must keep that name.
		Sprite("ColumnSprite", go.transform);
		return go.transform;
	}

	private static Transform Wave()
	{
		GameObject go = Prefab("Wave");
		go.AddComponent<tk2dSprite>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<Wave>().selfTransform = go.transform;
		return go.transform;
	}

	private static Transform Lava()
	{
		GameObject go = Prefab("Lava");
		Lava lava = go.AddComponent<Lava>();
		lava.selfSprite = go.AddComponent<tk2dSprite>();
		lava.selfTransform = go.transform;
		go.AddComponent<Animation>();
		go.AddComponent<Rigidbody>();
		return go.transform;
	}

	private static Transform Smoke()
	{
		GameObject go = Prefab("Smoke");
		Smoke smoke = go.AddComponent<Smoke>();
		smoke.selfSprite = go.AddComponent<tk2dSprite>();
		smoke.selfTransform = go.transform;
		return go.transform;
	}

	/// <summary>A pool instance starts inactive, so that it wakes when the pool spawns it.</summary>
	private static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	private static GameObject Make(string name, Transform parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		// The parent is set first and the position second, so x and y are world coordinates, not
		// offsets from the parent. For example, PriceNumber is made at y 0 under Price at y -2, so
		// it sits 2 above its parent locally.
		go.transform.SetParent(parent);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	private static Animation Anim(string name, Transform parent)
	{
		return Make(name, parent, 0, 0).AddComponent<Animation>();
	}

	private static tk2dSprite Sprite(string name, Transform parent)
	{
		return Make(name, parent, 0, 0).AddComponent<tk2dSprite>();
	}

	/// <summary>A tappable button: a collider nearer the camera than the play area's, an Animation, scale 8.</summary>
	private static GameObject Button(string name, Transform parent, float x, float y)
	{
		GameObject go = Make(name, parent, x, y);
		// Keeps the local x and y but sets local z to -1. That is nearer the camera at z -10 than
		// the detection boxes at z 0, so along a ray from the camera the button's collider comes
		// before theirs.
		go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, -1);
		go.transform.localScale = new Vector3(8, 8, 1);
		go.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0.2f);
		go.AddComponent<Animation>();
		return go;
	}

	private static GameObject Detection(string name, float x)
	{
		GameObject go = Make(name, null, x, 0);
		go.AddComponent<BoxCollider>().size = new Vector3(3.6f, 12.8f, 0.2f);
		return go;
	}

	/// <summary>A row of digit sprites named "1" (the last digit) to count.</summary>
	private static Transform Digits(string name, Transform parent, int count, float y)
	{
		Transform row = Make(name, parent, 0, y).transform;
		// Digit i sits 0.64 times (i - 1) to the left of the row's origin. In a seven-digit row,
		// digit 1 is at x 0 and digit 7 at x -3.84, so Host.Digits, counting down from childCount
		// to 1, reads the row left to right.
		for (int i = 1; i <= count; i++) Sprite(i.ToString(), row).transform.localPosition = new Vector3(-0.64f * (i - 1), 0, 0);
		return row;
	}
}
