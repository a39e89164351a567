/*
 * Exercises the race's touch controls in a Level3 scene: the countdown, the held buttons that set
 * shared PlayerPrefs values, the header animations and the pause, resume, restart and menu
 * choices. Each test starts from controls built by Scenes.Race after a tenth of a second, and
 * presses are fed with Finger using a button number and a touch phase.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class TouchraceTests : Play
{
	touchrace controls;

	// The race's controls, in a level that is already loaded.
	public TouchraceTests()
	{
		// Loading Level3 here is what the restart case later expects to see reloaded.
		Application.LoadLevel("Level3");
		foreach (string key in new[] { "race", "Gear", "WrongGearDecreaseSpeed", "wheeling" })
			PlayerPrefs.SetInt(key, 5);
		controls = Race();
		Run(0.1f);
	}

	[Fact]
	public void StartClearsTheControlsAndTheCountdownStartsTheRace()
	{
		foreach (string key in new[] { "race", "Gear", "WrongGearDecreaseSpeed", "wheeling" })
			Assert.Equal(0, PlayerPrefs.GetInt(key));
		Run(1.4f);
		Assert.Equal("2", controls._CountDown.text);
		Run(1);
		Assert.Equal("1", controls._CountDown.text);
		Run(1);
		// By 3.5 seconds the countdown shows GO!, but race is only set a second later, together
		// with hiding the text.
		Assert.Equal("GO!", controls._CountDown.text);
		Assert.Equal(0, PlayerPrefs.GetInt("race"));
		Run(1);
		Assert.Equal(1, PlayerPrefs.GetInt("race"));
		Assert.False(controls._CountDown.gameObject.activeSelf);
	}

	[Fact]
	public void HeldButtonsSetTheirControlsAndReleasingClearsThem()
	{
		Finger(1, TouchPhase.Began);
		Assert.Equal(1, PlayerPrefs.GetInt("race"));
		Finger(1, TouchPhase.Stationary);
		Assert.Equal(1, PlayerPrefs.GetInt("race"));
		Finger(1, TouchPhase.Ended);
		Assert.Equal(0, PlayerPrefs.GetInt("race"));
		Finger(2, TouchPhase.Stationary);
		Assert.Equal(-1, PlayerPrefs.GetInt("race"));
		// A cancelled touch clears the control just as an ended one does.
		Finger(2, TouchPhase.Canceled);
		Assert.Equal(0, PlayerPrefs.GetInt("race"));

		Finger(3, TouchPhase.Began);
		Assert.Equal(1, PlayerPrefs.GetInt("camChange"));
		Finger(3, TouchPhase.Ended);
		Assert.Equal(0, PlayerPrefs.GetInt("camChange"));

		Finger(4, TouchPhase.Began);
		Assert.Equal(1, PlayerPrefs.GetInt("wheeling"));
		Assert.True(controls.audio.isPlaying);
		PlayerPrefs.SetInt("Gear", 2);
		// Gear and zoom are made nonzero so that the release of button 4 can be seen clearing them
		// too.
		PlayerPrefs.SetFloat("zoom", 3);
		Finger(4, TouchPhase.Ended);
		Assert.Equal(0, PlayerPrefs.GetInt("wheeling"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gear"));
		Assert.Equal(0, PlayerPrefs.GetFloat("zoom"));
	}

	[Fact]
	public void ReleasingOnTheHeaderPlaysItsAnimations()
	{
		Finger(10, TouchPhase.Ended);
		Assert.Equal("headerAni", controls.head.animation.clipName);
		Finger(11, TouchPhase.Ended);
		Assert.Equal("headerAni 1", controls.head.animation.clipName);
	}

	[Fact]
	public void PauseStopsTimeAndResumeHidesTheDialogASecondLater()
	{
		Finger(20, TouchPhase.Began);
		Assert.Contains("Interstitial asked for", output.ToString());
		Assert.True(controls.pauseDialog.gameObject.activeSelf);
		Finger(20, TouchPhase.Ended);
		Assert.Equal(0, Time.timeScale);
		Assert.True(controls.pauseBackGround.gameObject.activeSelf);

		SpriteRenderer resume = controls.pauseDialog.GetChild(0).GetComponent<SpriteRenderer>();
		Finger(21, TouchPhase.Began);
		// Pressing resume dims it to 0.3 alpha, and releasing restores full alpha.
		Assert.Equal(0.3f, resume.color.a);
		Finger(21, TouchPhase.Ended);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, resume.color.a);
		Run(0.9f);
		Assert.True(controls.pauseDialog.gameObject.activeSelf);
		Run(0.2f);
		Assert.False(controls.pauseDialog.gameObject.activeSelf || controls.pauseBackGround.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(22, "Level3")]
	[InlineData(23, "Vehicle Selection")]
	public void RestartReloadsTheLevelAndMenuLoadsVehicleSelectionAfterASecond(float choice, string level)
	{
		Finger(20, TouchPhase.Ended);
		Finger(choice, TouchPhase.Ended);
		// Time runs again at once, but the scene only changes between 0.9 and 1.1 seconds later.
		Assert.Equal(1, Time.timeScale);
		Run(0.9f);
		Assert.True(controls.gameObject.activeInHierarchy);
		Run(0.2f);
		Assert.False(controls.gameObject.activeInHierarchy);
		Assert.Equal(level, Application.loadedLevelName);
	}
}
