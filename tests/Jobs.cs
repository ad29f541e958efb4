/*
 * Runs each job of the scripts end to end in the scenes that Scenes builds, through Program.Do
 * lines or single-touch frames at the coordinates laid out there. Each test starts from the state
 * that Game's constructor resets, then asserts on what shows, on AppController's statics, on
 * Time.timeScale and on Engine.Log, where sounds, loads, opened addresses and quit are written. A
 * wait of S seconds runs S / 0.02 frames, so time here is counted in frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of the scripts, in the scenes that the example builds.
public class Jobs : Game {

	[Fact]
	public void Splash_LoadsTheMenuAfterEightSeconds () {

		Engine.Load(0);
		// 7.9 s is 395 frames of 0.02 s and stays in scene 0; ten more frames pass the
		// eight-second mark, and the load asked for then runs at the end of that frame.
		Do("wait 7.9");
		Assert.Equal(0, Engine.Scene);
		Do("wait 0.2");
		Assert.Equal(1, Engine.Scene);
	}

	[Fact]
	public void MenuMusic_SwitchesSoundOnAndLoops () {

		AppController.isMusic = AppController.isSound = false;
		Engine.Load(1);
		Assert.True(AppController.isMusic && AppController.isSound);
		Assert.True(MainMenuSound.SoundSource.loop && MainMenuSound.SoundSource.isPlaying);
		MainMenuSound.StopSound();
		Assert.False(MainMenuSound.SoundSource.isPlaying);
		MainMenuSound.PlaySound();
		Assert.True(MainMenuSound.SoundSource.isPlaying);
	}

	[Fact]
	public void StartAGame_LoadsThePlayScene () {

		Play();
		Assert.Equal(2, Engine.Scene);
	}

	[Fact]
	public void StorePages_Open () {

		Engine.Load(1);
		Do("tap 20 10", "tap 30 10");
		Assert.Contains("open market://details?id=com.SampleStudio", Engine.Log);
		Assert.Contains("open market://details?id=com.SampleStudio.MyFlowerShop", Engine.Log);
	}

	[Fact]
	public void MenuPanels_SwitchClickAndLoad () {

		Engine.Load(1);
		Do("tap 40 10");
		Assert.False(Shown("MainPanel"));
		Assert.True(Shown("HelpPanel"));
		Do("tap 50 10");
		Assert.True(Shown("MainPanel"));
		Assert.False(Shown("HelpPanel"));
		Engine.Log.Clear();
		Do("tap 70 10");
		Assert.Equal(new[] { "ClickObj play" }, Engine.Log);
		Do("tap 60 10");
		Assert.Equal(2, Engine.Scene);
	}

	[Fact]
	public void ClickSound_OnEveryPressWhileOn () {

		Play();
		string[] presses = { "drag 10 10 30 10", "drag 50 10 60 20", "drag 10 25 20 30", "drag 30 10 40 30", "tap 10 90", "tap 20 90" };
		Engine.Log.Clear();
		// The six presses are the cake box onto the table, a rose and the ribbon dropped short of
		// the vase, the cake moved off the table, then Pause and Resume.
		Do(presses);
		Assert.Equal(6, Engine.Log.Count(line => line == "ClickObj play"));
		AppController.isMusic = false;
		// The log isn't cleared between the rounds, so a count still of six means that none of the
		// second six presses clicked with isMusic off.
		Do(presses);
		Assert.Equal(6, Engine.Log.Count(line => line == "ClickObj play"));
	}

	[Fact]
	public void SoundToggles_MuteRestoreAndSwitchClicks () {

		Play();
		AudioSource track = GameObject.Find("GamePlayM").GetComponent<AudioSource>();
		SpriteRenderer sprite = Obj("SoundBtn").GetComponent<SpriteRenderer>();
		Do("tap 60 90");
		Assert.Equal(0f, track.volume);
		Assert.Equal("SoundOff", sprite.sprite.name);
		Do("tap 60 90");
		// Back on, the track returns to 0.7 and the sprite to SoundBtn, the name that Thing gave
		// it.
		Assert.Equal(0.7f, track.volume);
		Assert.Equal("SoundBtn", sprite.sprite.name);
		Do("tap 70 90");
		Assert.False(AppController.isMusic);
		Do("tap 70 90");
		Assert.True(AppController.isMusic);
		// With lvlNumber 1 the same button's press leaves the volume where it was.
		Obj("SoundBtn").GetComponent<MenuBtn>().lvlNumber = 1;
		Do("tap 60 90");
		Assert.Equal(0.7f, track.volume);
	}

	[Fact]
	public void PlayMusic_OneTrackAcrossLoadsUntilTheMenu () {

		Play();
		// A kept MainMenuSound, as if carried over from the menu; Load leaves kept objects alone,
		// so its being gone later shows that a script destroyed it.
		GameObject menuSound = new GameObject("MainMenuSound");
		Object.DontDestroyOnLoad(menuSound);
		Do("tap 30 90");
		Assert.Equal(2, Engine.Scene);
		// Restart rebuilds the play scene, yet only one GamePlayM with a sound source is left, and
		// the log holds a single play since the test began.
		Assert.Single(Engine.Objects, o => o.name == "GamePlayM" && o.GetComponent<AudioSource>());
		Assert.Single(Engine.Log, line => line == "GamePlayM play");
		Do("tap 40 90");
		Assert.Equal(1, Engine.Scene);
		Assert.False(menuSound);
		// Object.Destroy stops a looping track that is playing, which writes the stop into the
		// log.
		Assert.Contains("GamePlayM stop", Engine.Log);
		Assert.Null(GameObject.Find("GamePlayM"));
	}

	[Fact]
	public void CustomersArrive_AtFreeCountersWithTheirOrders () {

		Play();
		Assert.Equal(1, Customers());
		FillCounters();
		// Level 5 brings a customer every 5 s, so 10.5 s after the first, two more fill counters 2
		// and 3; a further 5 s adds none, with no counter free.
		Assert.True(AppController.Position1 && AppController.Position2 && AppController.Position3);
		for(int n = 1; n <= 3; n++)
			Assert.Single(Engine.Objects, o => (o.name == "Girl" + n || o.name == "Boy" + n) && o.activeInHierarchy);
		Assert.Single(Order(1));
		Assert.Single(Order(2));
		Assert.NotEqual(Order(3)[0].name, Order(3)[1].name);
		Assert.Equal((1, 1, 2), (AppController.OrderedAtOne, AppController.OrderedAtTwo, AppController.OrderedAtThree));
		Do("wait 5");
		Assert.Equal(3, Customers());
	}

	[Fact]
	public void Preparing_TableItemFlowerBunchAndDraging () {

		Play();
		Touch(10, 10, TouchPhase.Began);
		Assert.True(Shown("Indication"));
		Touch(30, 10, TouchPhase.Ended);
		Assert.False(Shown("Indication"));
		Assert.True(Shown("Cake") && AppController.AlreadyPlaced);
		// The box itself goes back to x 10 once the cake is placed, and a second try with the
		// table taken shows no Indication.
		Assert.Equal(10f, Obj("CakeBox").transform.position.x);
		Touch(10, 10, TouchPhase.Began);
		Assert.False(Shown("Indication"));
		Touch(30, 10, TouchPhase.Ended);
		Do("drag 50 10 70 10", "drag 50 10 70 10");
		// Three rose drops onto the vase make a bunch: after two of them, Slot2 and Slot3 show.
		Assert.Equal(new[] { false, true, true }, new[] { Shown("Slot1"), Shown("Slot2"), Shown("Slot3") });
		Do("drag 50 10 70 10");
		Assert.True(Shown("Bunch"));
		Assert.False(Shown("Slot1") || Shown("Slot2") || Shown("Slot3"));
		Do("drag 10 25 40 30");
		Assert.True(Shown("Ribbon"));
		// A ribbon dropped away from the vase goes back to x 10; dropped on the vase, it
		// disappears.
		Assert.Equal(10f, Obj("Ribbon").transform.position.x);
		Do("drag 10 25 70 10");
		Assert.False(Shown("Ribbon"));
	}

	[Fact]
	public void Serving_TheOrderedItemScoresAndFreesTheCounter () {

		Play();
		FillCounters();
		string order = Order(1)[0].name;
		// The wrong item first: no score, and the customer stays; (20, 50) is counter 1's centre.
		Bring(order == "Cake" ? "Bunch" : "Cake", 20, 50);
		Assert.Equal(0, AppController.Scores);
		Assert.True(Shown("Customer1"));
		Bring(order, 20, 50);
		Assert.Equal(10, AppController.Scores);
		Assert.Contains("Coin play", Engine.Log);
		Assert.Empty(Order(1));
		Assert.False(Shown("Customer1") || AppController.Position1);
	}

	[Fact]
	public void Levels_RiseEveryFiveServes () {

		Play();
		// Four serves are already counted, so this serve is the fifth; the extra frame lets the
		// Level text catch up.
		AppController.TemporaryScores = 4;
		int n = Enumerable.Range(1, 3).First(i => Shown("Customer" + i));
		Bring(Order(n)[0].name, 30 * n - 10, 50);
		Do("wait 0.1");
		Assert.Equal(2, AppController.Levels);
		Assert.Equal("2", Obj("Level").GetComponent<Text>().text);
	}

	[Fact]
	public void UnservedCustomer_LeavesAndLightsALife () {

		Play();
		int n = Enumerable.Range(1, 3).First(i => Shown("Customer" + i));
		GameObject character = Obj("Girl" + n).activeInHierarchy ? Obj("Girl" + n) : Obj("Boy" + n);
		Assert.True(Shown("Smile" + n) || Shown("Frown" + n));
		Assert.Contains(character.name + " play", Engine.Log);
		// As after one serve of a two-item order.
		AppController.ServedAtOne = AppController.ServedAtTwo = AppController.ServedAtThree = 1;
		// 40 s of game time runs the clip out; the extra 0.1 s leaves room past the mark for the
		// customer to go.
		Do("wait " + CustomerClip.Patience, "wait 0.1");
		Assert.Contains(character.name + " stop", Engine.Log);
		Assert.False(character.activeInHierarchy || Shown("Customer" + n));
		Assert.False(new[] { AppController.Position1, AppController.Position2, AppController.Position3 }[n - 1]);
		Assert.Equal(0, new[] { AppController.ServedAtOne, AppController.ServedAtTwo, AppController.ServedAtThree }[n - 1]);
		Assert.Empty(Order(n));
		Assert.True(Shown("Life1"));
		Assert.False(Shown("Life2"));
	}

	[Fact]
	public void GameOver_WhenTheThirdLifeIsLost () {

		Play();
		// Two lives are lit by hand, so the first customer to leave lights the third.
		Obj("Life1").SetActive(true);
		Obj("Life2").SetActive(true);
		Do("wait " + CustomerClip.Patience, "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("GameOver") && Shown("FinalScore") && Shown("FinalHigh"));
		Assert.DoesNotContain(Engine.Objects, o => o.activeInHierarchy && (o.tag.StartsWith("CH") || o.tag.StartsWith("Pos")));
	}

	[Fact]
	public void Scores_ShownAndABetterOneSaved () {

		// The saved high score of 50 shows on the HUD; a score of 60 then beats it when all three
		// lives are lit.
		PlayerPrefs.SetInt("high", 50);
		Play();
		Do("wait 0.1");
		Assert.Equal(new[] { "0", "1", "50" }, new[] { "Score", "Level", "High" }.Select(name => Obj(name).GetComponent<Text>().text));
		AppController.Scores = 60;
		Obj("Life1").SetActive(true);
		Obj("Life2").SetActive(true);
		Obj("Life3").SetActive(true);
		Do("wait 0.1");
		Assert.Equal("60", Obj("FinalHigh").GetComponent<Text>().text);
		Assert.Equal(60, PlayerPrefs.GetInt("high"));
	}

	[Fact]
	public void PauseResumeRestartAndMenu () {

		Play();
		Do("drag 10 10 30 10", "tap 10 90");
		Assert.Equal(0f, Time.timeScale);
		// While paused the time scale is 0, so no game time passes and the cake dragged to the bin
		// stays; after Resume the same drag removes it.
		Do("drag 30 10 90 10");
		Assert.True(Shown("Cake"));
		Do("tap 20 90");
		Assert.Equal(1f, Time.timeScale);
		Do("drag 30 10 90 10");
		Assert.False(Shown("Cake"));
		AppController.Scores = 30;
		Do("tap 10 90", "tap 30 90");
		Assert.Equal((2, 0, 1f), (Engine.Scene, AppController.Scores, Time.timeScale));
		AppController.Scores = 30;
		Do("tap 10 90", "tap 40 90");
		Assert.Equal((1, 0, 1f, false), (Engine.Scene, AppController.Scores, Time.timeScale, AppController.IsPaused));
	}

	[Fact]
	public void BackKey_QuitsOnASecondPressWithinASecond () {

		Engine.Load(0);
		// 8.1 s reaches the menu; one Back press there doesn't quit, another half a second later
		// does.
		Do("wait 8.1", "back");
		Assert.Equal(1, Engine.Scene);
		Assert.DoesNotContain("quit", Engine.Log);
		Do("wait 0.5", "back");
		Assert.Contains("quit", Engine.Log);
	}
}
