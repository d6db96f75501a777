//GameManager.cs
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class GameManager : MonoBehaviour
{
	public enum CurrentScene { Menu, Gameplay, GameOver, Shop, Credit }

	public enum CharacterDirection { Left, Right }

	/// <summary>
	/// Public fields like this one are serialized by Unity and shown in the Inspector, so their
	/// references are set in the editor rather than in code.
	/// </summary>
	public GameObject leftDetection;
	public GameObject rightDetection;
	public tk2dSpriteAnimator characterAnim;

	/// <summary>
	/// Private fields are not serialized by Unity and start at their C# defaults: 0 for numbers,
	/// null for strings and lists.
	/// </summary>
	private float idleTimer;
	private int idleTime;
	private string idleCounter;

	private CharacterDirection characterDirection;

	public Transform characterTransform;

	private string currentCharacter;

	private string health;

	public tk2dSprite characterSprite;

	/// <summary>
	/// Declared with no initializer, so this list is null until something assigns it.
	/// </summary>
	private List<Transform> columnList;

	private string currentColumn;

	public tk2dSprite columnBaseSprite;

	private int columnCounts;

	private string deathColumn_1;

	private int columnChance;

	private int currentLevel;

	private int tempColumnCounts;

	private string currentBackground;

	public tk2dSprite groundSprite;

	public tk2dSprite backgroundSkySprite;

	public tk2dSprite backgroundSprite;

	public Animation cityAnim;

	public Animation skyAnim;

	public GameObject houseGameObject;

	public Animation templeAnim;

	public Animation spaceAnim;

	public AudioClip[] hitEffect;

	public AudioSource[] hitSource;

	private int currentAudio;

	public AudioSource musicSource;

	public AudioClip[] musics;

	private float cloudTimer;

	private int cloudSpawnTime;

	/// <summary>
	/// Like columnList, this list is null until it is assigned.
	/// </summary>
	private List<Transform> cloudList;

	private float lavaTimer;

	private int lavaSpawnTime;

	private int lavaCount;

	private float birdTimer;

	private int birdSpawnTime;

	private float waveTimer;

	private int waveSpawnTime;

	private int waveCount;

	public GameObject bigWaveGameObject;

	public tk2dSprite mask;

	/// <summary>
	/// Static, so one value is shared by every GameManager instance and can be read from other
	/// classes without a reference.
	/// </summary>
	public static CurrentScene currentScene;

	private string menuCounter;

	private string gameplayCounter;

	private string gameoverCounter;

	private string shopCounter;

	private string creditCounter;

	public Animation titleAnim;

	public Animation menuAnim;

	public Animation gameoverAnim;

	/// <summary>
	/// ObscuredInt from the anti-cheat library keeps its value encoded in memory while converting
	/// implicitly to and from int. It is used here for score, bestScore, currentChunks and
	/// totalChunks.
	/// </summary>
	private ObscuredInt score;

	private string scoreNumber;

	private ObscuredInt bestScore;

	private string bestNumber;

	public Transform scoreTransform;

	public Transform gameoverScoreTransform;

	public Transform gameoverBestTransform;

	public tk2dSprite scoreBoardScrite;

	public Animation timeAnim;

	public Transform timeBlock;
	
	/// <summary>
	/// ObscuredFloat works the same way for float values, and returnTime uses it too.
	/// </summary>
	private ObscuredFloat gameTimer;

	private ObscuredFloat returnTime;

	private string timeCounter;

	public tk2dSprite timeBlockSprite;

	private float switchSpriteTimer;

	private string switchSpriteCounter;

	public Animation readyAnim;

	private int hiddenLevel;

	public Animation levelAnim;

	public Transform levelNumberTransform;

	private string levelNumber;

	public tk2dSprite muteSprite;

	private string muteCounter;

	public Transform chunkNumberTransform;

	public Animation shopAnim;

	public Transform shopTransform;
	

	/// <summary>
	/// Each entry is an ObscuredString, the anti-cheat counterpart of string. The array stays null
	/// until it is assigned.
	/// </summary>
	private ObscuredString[] shopList;

	private int shopPageNumber;

	private ObscuredInt currentChunks;

	private ObscuredInt totalChunks;

	private string chunkNumber;

	private string priceNumber;

	public Transform priceTransform;

	/// <summary>
	/// Static like currentScene, so one price is shared across all instances.
	/// </summary>
	public static float price;

	public GameObject creditGameObject;

	public Animation creditAnim;

	public Material atlas_Material;

	public GameObject twitterButton;

	private string snailAttack;

	public tk2dSpriteAnimator wolfAnim;
}
