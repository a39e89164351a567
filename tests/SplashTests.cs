/*
 * Checks that the splash script resets the six ad counters, keeps the screen awake, prints an
 * analytics line for the current level and moves to vehicle selection between 2.0 and 2.2 seconds.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class SplashTests : Play
{
	[Fact]
	public void SplashClearsTheAdCountersAndLoadsVehicleSelectionAfterTwoSeconds()
	{
		foreach (string key in new[] { "LevelCB", "CBGameOver", "ACGameOver", "AdColony", "saveMe", "chartboost" })
			PlayerPrefs.SetInt(key, 2);
		Make("Splash").AddComponent<loadgame>();
		Run(0.1f);

		Run(1.9f);
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Contains("Analytics screen: Test", output.ToString());
		foreach (string key in new[] { "LevelCB", "CBGameOver", "ACGameOver", "AdColony", "saveMe", "chartboost" })
			Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("Vehicle Selection", Application.loadedLevelName);
	}
}
