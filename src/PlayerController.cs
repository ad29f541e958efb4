/*
 * Runs the round. Start caches tagged objects in static fields that the other scripts read, hides
 * every customer and order item, clears the position flags and spawns one customer. Update then
 * spawns customers on a timer that shortens as the level rises, adds a level every 5 points, and
 * ends the game when all three life markers are active.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public GameObject[] Characters;
	public static GameObject dustBin;
	public static GameObject CoinSound;
	public static GameObject Indication;
	public GameObject[] Lives;
	public GameObject  GameOver;
	public GameObject[] Texts;
	public static GameObject[] ItemsAtPos1;
	public static GameObject[] ItemsAtPos2;
	public static GameObject[] ItemsAtPos3;
	public static GameObject[] CharacterAtPos1;
	public static GameObject[] CharacterAtPos2;
	public static GameObject[] CharacterAtPos3;
	public float timer;
	private int seconds;

	void Start () {

		dustBin = GameObject.FindGameObjectWithTag ("dustBin");
		CoinSound = GameObject.FindGameObjectWithTag ("CoinSound");
		Indication = GameObject.FindGameObjectWithTag ("Indication");
		// Indication is cached before it is hidden, because FindGameObjectWithTag only returns
		// active objects.
		Indication.SetActive (false);

		ItemsAtPos1 = GameObject.FindGameObjectsWithTag("Pos1");
		ItemsAtPos2 = GameObject.FindGameObjectsWithTag("Pos2");
		ItemsAtPos3 = GameObject.FindGameObjectsWithTag("Pos3");

		CharacterAtPos1 = GameObject.FindGameObjectsWithTag("CH1");
		CharacterAtPos2 = GameObject.FindGameObjectsWithTag("CH2");
		CharacterAtPos3 = GameObject.FindGameObjectsWithTag("CH3");

		DeactiveAll (ItemsAtPos1);
		DeactiveAll (ItemsAtPos2);
		DeactiveAll (ItemsAtPos3);

		DeactiveAll (CharacterAtPos1);
		DeactiveAll (CharacterAtPos2);
		DeactiveAll (CharacterAtPos3);

		AppController.Position1 = false;
		AppController.Position2 = false;
		AppController.Position3 = false;

		SelectCharacter ();
	}
	
	// Update is called once per frame
	void Update () {

		timer += Time.deltaTime;
		// timer resets to 0 on each spawn, so seconds simply counts up from the last spawn.
		seconds = (int)(timer % 60);

		// Levels up to 2 spawn every 15 seconds, levels 3 and 4 every 10 seconds, and level 5 and
		// above every 5 seconds.
		if (seconds == 15 && AppController.Levels <= 2) 
		{
			SelectCharacter ();
			timer = 0;
		}else if (seconds == 10 && AppController.Levels > 2 && AppController.Levels <= 4) 
		{
			SelectCharacter ();
			timer = 0;
		}else if (seconds == 5 && AppController.Levels > 4) 
		{
			SelectCharacter ();
			timer = 0;
		}

		if (AppController.TemporaryScores >= 5) {
			Debug.Log ("Levele");
			AppController.Levels += 1;
			AppController.TemporaryScores = 0;
		}

		if(Lives[0].activeInHierarchy && Lives[1].activeInHierarchy && Lives[2].activeInHierarchy)
		{
			DeactiveAll (ItemsAtPos1);
			DeactiveAll (ItemsAtPos2);
			DeactiveAll (ItemsAtPos3);
			DeactiveAll (CharacterAtPos1);
			DeactiveAll (CharacterAtPos2);
			DeactiveAll (CharacterAtPos3);

			Time.timeScale =0;
			Texts[0].SetActive(true);
			Texts[1].SetActive(true);
			GameOver.SetActive(true);
		}
	}

	public virtual void SelectCharacter()
	{
		// When all three positions are taken, nothing is added; otherwise it keeps drawing random
		// indices until it finds an inactive character and shows it.
		if (AppController.Position1 && AppController.Position2 && AppController.Position3) 
		{
			Debug.Log ("asdgasd");
		}
		else {
			int 
			r = Random.Range (0, Characters.Length);

			if (Characters [r].activeInHierarchy)
				SelectCharacter ();
			else
				Characters [r].SetActive (true);
		}
	}

	public static void DeactiveAll (GameObject[] Arr)
	{
		for(int i = 0; i < Arr.Length; i++) 
		{
			Arr [i].SetActive (false);
		}
	}
}
