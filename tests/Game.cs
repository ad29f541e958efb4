using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time and each starts afresh.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game {

	protected Game () {

		Engine.Reset();
		AppController.Reset();
		AppController.isMusic = AppController.isSound = true;
		GamePlaySound.AudioBegin = false;
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-tests.txt");
		File.Delete(PlayerPrefs.FilePath);
		Scenes.Register();
	}

	// Lines typed as a player would type them into the example.
	protected static void Do (params string[] lines) {

		foreach(string line in lines)
			Assert.True(Program.Do(line), line);
	}

	// One frame with one touch.
	protected static void Touch (float x, float y, TouchPhase phase) {

		Engine.Frame(Program.Step, false, new Touch { position = new Vector2(x, y), phase = phase });
	}

	// From the menu's Play button into the play scene, one frame in.
	protected static void Play () {

		Engine.Load(1);
		Do("tap 10 10");
	}

	// An object of the scene by name, shown or hidden; the untagged one where an order item shares it.
	protected static GameObject Obj (string name) {

		return Engine.Objects.OrderBy(o => o.tag != "Untagged").First(o => o.name == name);
	}

	protected static bool Shown (string name) { return Obj(name).activeInHierarchy; }

	protected static int Customers () { return Engine.Objects.Count(o => o.name.StartsWith("Customer") && o.activeInHierarchy); }

	// The order items that counter n shows.
	protected static GameObject[] Order (int n) { return Engine.Objects.Where(o => o.tag == "Pos" + n && o.activeInHierarchy).ToArray(); }

	// Prepares the item as a player would, the cake on the table or a bunch of three roses, and drags it to (x, y).
	protected static void Bring (string item, int x, int y) {

		if(item == "Cake")
			Do("drag 10 10 30 10", $"drag 30 10 {x} {y}");
		else
			Do("drag 50 10 70 10", "drag 50 10 70 10", "drag 50 10 70 10", $"drag 70 10 {x} {y}");
	}

	// Fills the three counters: new customers come every 5 s from level 5.
	protected static void FillCounters () {

		AppController.Levels = 5;
		Do("wait 10.5");
	}
}
