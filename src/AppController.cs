/*
 * Keeps the game's state in static fields that every script reads and writes, with no instance
 * needed: sound and ad flags, lives, level, scores and per-position order and served counters.
 * Reset returns a round to its starting values.
 */
using UnityEngine;

[System.Serializable]
public class AppController : MonoBehaviour {
  public static bool adMobCall = true;
  public static bool adMobShow = true;
  public static bool NoAds = true;

  public	static	bool	isSound = true, isMusic = true;
  public	static	int	Lives = 3, Levels = 1;
  public static bool		GameOver = false,
  IsPaused = false;

  /// <summary>
  /// Scores has no initializer, so it starts at the int default of 0.
  /// </summary>
  public static int		Scores, TemporaryScores = 0, OrderedAtOne = 0, OrderedAtTwo = 0, OrderedAtThree = 0,
  ServedAtOne = 0, ServedAtTwo = 0, ServedAtThree = 0;

  public	static	bool	AlreadyPlaced = false;
  public	static	bool	Position1 = false, Position2 = false, Position3 = false;
  public	static	int	HighScores = 0;

  public	static	void	ClickSound()
  {
    // Find returns null when no active object is named ClickObj, and the next line then throws.
    var ClickObj = GameObject.Find("ClickObj");
    ClickObj.GetComponent<AudioSource>().Play();
  }

  /// <summary>
  /// Only round state is restored, matching the field initializers. Sound, music, ad flags,
  /// Position1 to Position3 and HighScores keep their current values.
  /// </summary>
  public static void Reset()
  {
    ServedAtOne = 0;
    ServedAtTwo = 0;
    ServedAtThree =	0;
    TemporaryScores = 0;
    AlreadyPlaced = false;
    OrderedAtOne = 0;
    OrderedAtTwo = 0;
    OrderedAtThree = 0;
    Lives = 3;
    GameOver = false;
    IsPaused = false;
    Scores = 0;
    Levels = 1;
  }

  public void Start()
  {
  }

  public void Update()
  {
  }

  public void Main()
  {
  }
}
