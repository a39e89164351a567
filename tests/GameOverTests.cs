/*
 * Checks the results screen for each way a race can end. Each test first stores the outcome, the
 * level and the unlocked level in PlayerPrefs, then builds the screen with Scenes.Results and runs
 * one frame so its behaviour starts. After that it taps buttons and runs frames to follow the
 * loads. The assertions read PlayerPrefs, which panels and buttons are active, and the printed
 * lines for analytics, the interstitial and opened pages.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class GameOverTests : Play
{
	GameOver results;

	// The results screen after a race that ended as outcome.
	void Finish(string outcome, int level, int unlockedLevel)
	{
		// These are stored before the screen is built, because its behaviour starts on the very
		// next frame.
		PlayerPrefs.SetString("GameOver", outcome);
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetInt("UnlockedLevel", unlockedLevel);
		results = Results();
		Run(0.1f);
	}

	[Fact]
	public void AWinLogsItShowsThePromptUnlocksTheNextLevelAndAddsTheEarning()
	{
		PlayerPrefs.SetInt("missionearning", 200);
		PlayerPrefs.SetInt("TotalEarning", 500);
		PlayerPrefs.SetString("time", "01:23");
		// Level 3 is the highest unlocked level, so the win unlocks 4, and the earnings add up:
		// 500 + 200 = 700.
		Finish("LevelCompleted", 3, 3);

		Assert.Contains("Analytics screen: Win = 3", output.ToString());
		Assert.True(results.levelComplete.activeSelf && results.rateus.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.Equal(1, PlayerPrefs.GetInt("CBGameOver"));
		Assert.Equal(1, PlayerPrefs.GetInt("chartboost"));
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.True(results.nextButton.activeSelf && results.restartButton.activeSelf && results.mainMenuButton.activeSelf);
		Assert.Equal("$ 200", results.MissionEarning.text);
		Assert.Equal("01:23", results.timeText.text);
		Assert.Equal(700, PlayerPrefs.GetInt("TotalEarning"));
		Assert.Equal("$ 700", results.totalEarningTxt.text);
		Assert.Contains("Interstitial asked for", output.ToString());
	}

	[Fact]
	public void TheRateUsPromptShowsOnlyWhileRateUsIsZeroAndTheThirdCountGoesBackToZero()
	{
		// With a count of 2, this win is the third one and the count goes back to 0; chartboost
		// stays 0 as well.
		PlayerPrefs.SetInt("CBGameOver", 2);
		Finish("LevelCompleted", 1, 4);
		Assert.True(results.rateus.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("CBGameOver"));
		Assert.Equal(0, PlayerPrefs.GetInt("chartboost"));

		// The reload clears the first screen's objects but keeps PlayerPrefs, including the RateUs
		// value of 1 left by the first run.
		Application.LoadLevel("Game Over");
		PlayerPrefs.SetInt("CBGameOver", 1);
		Finish("LevelCompleted", 1, 4);
		Assert.False(results.rateus.activeSelf || results.levelComplete.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CBGameOver"));
	}

	[Fact]
	public void OnlyAWinOfTheHighestUnlockedLevelBelowTwentyUnlocksAndLevelTwentyHasNoNext()
	{
		// Level 2 is below the unlocked 4, so nothing is unlocked, but Next is still shown.
		Finish("LevelCompleted", 2, 4);
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.True(results.nextButton.activeSelf);

		Application.LoadLevel("Game Over");
		// Level 20 is the last level, so even a win there leaves UnlockedLevel at 20 and shows no
		// Next.
		Finish("LevelCompleted", 20, 20);
		Assert.Equal(20, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.False(results.nextButton.activeSelf);
		Assert.True(results.restartButton.activeSelf && results.mainMenuButton.activeSelf);
	}

	[Theory]
	[InlineData("TimesUp")]
	[InlineData("Crashed")]
	public void ALostRaceShowsItsPanelWithRestartAndMainMenuOnly(string outcome)
	{
		Finish(outcome, 5, 5);
		Assert.Equal(outcome == "TimesUp", results.timeUp.activeSelf);
		Assert.Equal(outcome == "Crashed", results.crash.activeSelf);
		Assert.False(results.nextButton.activeSelf || results.levelComplete.activeSelf || results.rateus.activeSelf);
		Assert.True(results.restartButton.activeSelf && results.mainMenuButton.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("UnlockedLevel"));
	}

	[Fact]
	public void NextRaisesTheLevelTurnsItselfOffAndLoadsTheNextLevel()
	{
		Finish("LevelCompleted", 3, 5);
		// The tap puts the mouse at x 10 for one frame; the Next button's collider is turned off
		// after it.
		Tap(results.nextButton);
		Assert.Equal(1, PlayerPrefs.GetInt("AdColony"));
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.True(results.loading.activeSelf && results.loading.GetComponent<Animation>().isPlaying);
		Assert.False(results.nextButton.collider.enabled);
		// The tap frame plus 0.7 s makes 0.8 s with no load yet; 0.2 s more, 1.0 s in all, and
		// Level4 has loaded.
		Run(0.7f);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("Level4", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Restart", "Level3")]
	[InlineData("Main Menu", "Vehicle Selection")]
	public void RestartAndMainMenuLoadTheirLevelAfterHalfASecond(string button, string level)
	{
		Finish("Crashed", 3, 5);
		Tap(button == "Restart" ? results.restartButton : results.mainMenuButton);
		Assert.True(results.loading.activeSelf);
		// The tap frame plus 0.4 s makes 0.5 s, and the level is still "Test"; by 0.7 s the chosen
		// level is loaded.
		Run(0.4f);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void RateAndFacebookOpenTheirPagesAndKeepThePromptAwayWhileCancelOnlyHidesIt()
	{
		Finish("LevelCompleted", 1, 4);
		// RateUs is cleared first to show that Cancel leaves it at 0 rather than setting it.
		PlayerPrefs.SetInt("RateUs", 0);
		Tap(results.cancel);
		Assert.False(results.rateus.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));

		foreach (GameObject page in new[] { results.rate, results.fb })
		{
			// The previous tap hid the prompt, so it is shown again before each page button is
			// tapped.
			results.rateus.SetActive(true);
			PlayerPrefs.SetInt("RateUs", 0);
			Tap(page);
			Assert.False(results.rateus.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		}
		Assert.Contains("Open URL: https://play.google.com/", output.ToString());
		Assert.Contains("Open URL: https://www.facebook.com/", output.ToString());
	}
}
