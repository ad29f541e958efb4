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
}
