using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of the scripts, in the scenes that the example builds.
public class Jobs : Game {
	[Fact]
	public void Splash_LoadsTheMenuAfterEightSeconds () {

		Engine.Load(0);
		Do("wait 7.9");
		Assert.Equal(0, Engine.Scene);
		Do("wait 0.2");
		Assert.Equal(1, Engine.Scene);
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
	public void PauseResumeRestartAndMenu () {

		Play();
		Do("drag 10 10 30 10", "tap 10 90");
		Assert.Equal(0f, Time.timeScale);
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
}
