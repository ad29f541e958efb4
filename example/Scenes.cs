// The three scenes that the scripts load, built in code from the real scripts, as the engine would
// load them from its scene files. Art is a blank placeholder: a sprite box with no picture. The
// README lists where each button, item and counter lies.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// The indices match Engine.Load and Application.LoadLevel: 0 splash, 1 menu, 2 play. Load runs
	/// each builder with building set, so AddComponent wakes nothing there and every field set
	/// below is in place before any Awake or OnEnable.
	/// </summary>
	public static void Register () {

		Engine.Register(0, Splash);
		Engine.Register(1, Menu);
		Engine.Register(2, Play);
	}

	static void Splash () {

		new GameObject("Loading").AddComponent<loading>();
		new GameObject("MobileExit").AddComponent<MobileExit>();
	}

	static void Menu () {

		new GameObject("MainMenuSound").AddComponent<MainMenuSound>().SoundClip = new AudioClip { name = "menu" };
		new GameObject("StopGamePlay").AddComponent<StopGamePlay>();
		new GameObject("ClickObj").AddComponent<AudioSource>();
		// Thing centres each button on (x, y), 8 wide: Play takes touches from 6 to 14 on both
		// axes, so tap 10 10 lands on it.
		Button<MenuBtn>("Play", 10, 10).btnType = 1;
		Button<MenuBtn>("MoreGames", 20, 10).btnType = 2;
		Button<MenuBtn>("RateUs", 30, 10).btnType = 3;
		// HelpPanel starts hidden; the tests expect Help to show it and hide MainPanel, and Back
		// to undo that.
		GameObject main = new GameObject("MainPanel"), help = Hidden(new GameObject("HelpPanel"));
		Btns helpButton = Button<Btns>("Help", 40, 10);
		helpButton.btnType = 1;
		helpButton.AllObjects = new[] { main, help };
		helpButton.RespectiveObjects = help;
		BtnNext back = Button<BtnNext>("Back", 50, 10);
		back.btnType = 1;
		back.NextScene = main;
		back.PreviousScene = help;
		Button<BtnNext>("Start", 60, 10).lvlNumber = 2;
		Button<Btns>("Info", 70, 10).btnType = 2;
	}

	static void Play () {

		new GameObject("GamePlayM").AddComponent<GamePlaySound>().SoundClip = new AudioClip { name = "play" };
		new GameObject("ClickObj").AddComponent<AudioSource>();
		Thing("DustBin", 90, 10, 10, 10, false).tag = "dustBin";
		Tagged("Coin", "CoinSound").AddComponent<AudioSource>();
		Tagged("Indication", "Indication");
		// One lives array is shared by every character's Anims and the PlayerController; the tests
		// expect a life to light for each customer who leaves unserved.
		GameObject[] lives = { Hidden(new GameObject("Life1")), Hidden(new GameObject("Life2")), Hidden(new GameObject("Life3")) };
		GameObject[] counters = new GameObject[3], spots = new GameObject[3];
		for(int n = 1; n <= 3; n++)
		{
			// Counter centres fall at x 20, 50 and 80 on y 50, 24 wide: boxes 8–32, 38–62 and
			// 68–92. With no collider, touches never land on them.
			counters[n - 1] = Thing("Counter" + n, 30 * n - 10, 50, 24, 10, false);
			// The spot, moods and both characters of counter n carry tag CHn and its order items
			// Posn; the tests find a counter's objects by these tags.
			GameObject spot = spots[n - 1] = Tagged("Customer" + n, "CH" + n);
			GameObject[] moods = { Tagged("Smile" + n, "CH" + n), Tagged("Frown" + n, "CH" + n) };
			GeneratePlayer generate = spot.AddComponent<GeneratePlayer>();
			generate.pos = n;
			generate.characters = new[] { Character("Girl" + n, n, spot, moods, lives), Character("Boy" + n, n, spot, moods, lives) };
			ItemsSelector selector = spot.AddComponent<ItemsSelector>();
			selector.PosType = n;
			// Counter 3 orders two different items, the other counters one, as the tests check.
			selector.ObjType = n == 3 ? 2 : 1;
			selector.Items = new[] { Tagged("Cake", "Pos" + n), Tagged("Bunch", "Pos" + n) };
		}
		PlayerController player = new GameObject("PlayerController").AddComponent<PlayerController>();
		player.Characters = spots;
		player.Lives = lives;
		player.GameOver = Hidden(new GameObject("GameOver"));
		// Hud types follow the tests: 0 shows the score, 1 the level, 2 the high score; these two
		// copies stay hidden until game over.
		player.Texts = new[] { Hidden(Hud("FinalScore", 0)), Hidden(Hud("FinalHigh", 2)) };
		Hud("Score", 0);
		Hud("Level", 1);
		Hud("High", 2);
		string[] pauseButtons = { "Pause", "Resume", "Restart", "Menu" };
		for(int i = 0; i < 4; i++)
			Button<BackToMain>(pauseButtons[i], 10 + 10 * i, 90).btnType = i;
		MenuBtn sound = Button<MenuBtn>("SoundBtn", 60, 90);
		sound.btnType = 4;
		// Thing named the first sprite after its object, SoundBtn, so the tests can tell it from
		// changeSprite when the toggle flips.
		sound.changeSprite = new Sprite { name = "SoundOff" };
		MenuBtn click = Button<MenuBtn>("ClickBtn", 70, 90);
		click.btnType = 5;
		click.changeSprite = new Sprite { name = "ClickOff" };

		GameObject table = Thing("Table", 30, 10, 10, 10, false);
		DragObejcts box = Button<DragObejcts>("CakeBox", 10, 10);
		box.collid = table;
		// The cake appears at the table's spot, hidden until the box is dropped there, and has the
		// collider that lets it be dragged on.
		box.RespectiveObject = Hidden(Served("Cake", 30, 10, counters));
		GameObject vase = Thing("Vase", 70, 10, 10, 10, false);
		GameObject bunch = Hidden(Served("Bunch", 70, 10, counters));
		bunch.GetComponent<Serving>().flower = true;
		bunch.GetComponent<Serving>().Parent = bunch;
		GameObject[] slots = { Hidden(new GameObject("Slot1")), Hidden(new GameObject("Slot2")), Hidden(new GameObject("Slot3")) };
		DragFlowers rose = Button<DragFlowers>("Rose", 50, 10);
		rose.type = 3;
		rose.collid = vase;
		rose.RespectiveObject = slots;
		rose.RespectiveFlowers = slots;
		rose.Anim = bunch;
		Button<Draging>("Ribbon", 10, 25).collid = vase;
	}

	// A customer's character: its Anims and the stand-in of its clip.
	static GameObject Character (string name, int n, GameObject spot, GameObject[] moods, GameObject[] lives) {

		// Girl n and Boy n both belong to counter n; the tests expect one of them shown, and its
		// AudioSource writes its name with play and stop into the log.
		GameObject character = Tagged(name, "CH" + n);
		character.AddComponent<AudioSource>();
		Anims anims = character.AddComponent<Anims>();
		anims.pos = n;
		anims.parent = spot;
		anims.Items = moods;
		anims.Lives = lives;
		character.AddComponent<CustomerClip>();
		return character;
	}

	static GameObject Served (string name, float x, float y, GameObject[] counters) {

		GameObject item = Thing(name, x, y, 8, 8, true);
		item.AddComponent<Serving>().RespectivePosition = counters;
		return item;
	}

	static GameObject Hud (string name, int type) {

		GameObject text = new GameObject(name);
		text.AddComponent<Text>();
		text.AddComponent<TextsGui>().BtnType = type;
		return text;
	}

	static T Button<T> (string name, float x, float y) where T : Component {

		return Thing(name, x, y, 8, 8, true).AddComponent<T>();
	}

	// An object centred on (x, y) with a blank sprite of that size and, where it is touched, a
	// collider box of the same size.
	static GameObject Thing (string name, float x, float y, float width, float height, bool touched) {

		// Physics2D.OverlapPoint returns the first active collider in creation order, so where
		// boxes overlap, the object built earlier takes the touch.
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, 0);
		SpriteRenderer sprite = thing.AddComponent<SpriteRenderer>();
		sprite.size = new Vector3(width, height, 0);
		sprite.sprite = new Sprite { name = name };
		if(touched)
			thing.AddComponent<Collider2D>().size = sprite.size;
		return thing;
	}

	static GameObject Tagged (string name, string tag) {

		GameObject tagged = new GameObject(name);
		tagged.tag = tag;
		return tagged;
	}

	static GameObject Hidden (GameObject hidden) {

		// Load wakes only active objects, so scripts on a hidden object get Awake and OnEnable
		// when SetActive(true) first shows it outside a load.
		hidden.SetActive(false);
		return hidden;
	}
}
