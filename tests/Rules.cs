/*
 * Checks the timings, counts and edge branches that the jobs rest on, with the same scenes and
 * inputs.
 */
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class Rules : Game {

	[Theory]
	[InlineData(1, 15)]
	[InlineData(3, 10)]
	[InlineData(5, 5)]
	public void NextCustomer_ComesSoonerAtHigherLevels (int level, int seconds) {

		Play();
		AppController.Levels = level;
		// Waiting seconds − 1 and then 0.9 stops 0.1 s short of the interval, with one customer;
		// 0.2 s more passes it.
		Do("wait " + (seconds - 1), "wait 0.9");
		Assert.Equal(1, Customers());
		Do("wait 0.2");
		Assert.Equal(2, Customers());
	}

	[Fact]
	public void TwoItemOrder_NeedsTwoServes () {

		Play();
		FillCounters();
		// (80, 50) is counter 3's centre; one serve of its two-item order leaves the customer
		// waiting, the second sends it off with 20 points in all.
		Bring(Order(3)[0].name, 80, 50);
		Assert.True(Shown("Customer3"));
		Assert.Equal(1, AppController.ServedAtThree);
		Bring(Order(3)[0].name, 80, 50);
		Assert.False(Shown("Customer3"));
		Assert.Equal((20, 0), (AppController.Scores, AppController.ServedAtThree));
	}

	[Fact]
	public void OverlappingCounters_TheFirstWins () {

		Play();
		FillCounters();
		string item = Order(2)[0].name;
		bool firstOrderedIt = Order(1)[0].name == item;
		// By Thing's boxes, the 8-wide item at x 35 reaches counter 1 (centre 20) and counter 2
		// (centre 50): 15 · 2 = 30 is within 24 + 8 = 32 for each.
		Bring(item, 35, 50);
		Assert.Single(Order(2));
		Assert.Equal(0, AppController.ServedAtTwo);
		Assert.Equal(firstOrderedIt ? 10 : 0, AppController.Scores);
	}

	[Fact]
	public void DustBin_FreesTheTableForNonFlowersOnly () {

		Play();
		Do("drag 10 10 30 10");
		Bring("Bunch", 90, 10);
		Assert.False(Shown("Bunch"));
		Assert.True(AppController.AlreadyPlaced);
		Do("drag 30 10 90 10");
		Assert.False(Shown("Cake"));
		Assert.False(AppController.AlreadyPlaced);
	}

	[Fact]
	public void ClickSoundOff_HeardAsItGoesThenSilent () {

		Play();
		Engine.Log.Clear();
		Do("tap 70 90");
		Assert.Equal(new[] { "ClickObj play" }, Engine.Log);
		Engine.Log.Clear();
		Do("drag 10 10 30 10", "tap 70 90");
		Assert.DoesNotContain("ClickObj play", Engine.Log);
		Assert.True(AppController.isMusic);
	}

	[Fact]
	public void BackKey_PressedTwiceSlowly_DoesNotQuit () {

		Engine.Load(0);
		Do("back", "wait 1.5", "back");
		Assert.DoesNotContain("quit", Engine.Log);
	}
}
