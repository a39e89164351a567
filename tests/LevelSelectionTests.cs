/*
 * Checks the level picker. The constructor stores a TotalEarning of 300, builds the picker with
 * Scenes.Picker and runs one frame so it starts. Each test then taps level buttons, the arrows,
 * Back, Next or the lock dialog's OK, or holds Escape. It follows the stored level, the visible
 * objects and the loads by running frames.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class LevelSelectionTests : Play
{
	LevelSelection picker;

	public LevelSelectionTests()
	{
		PlayerPrefs.SetInt("TotalEarning", 300);
		picker = Picker();
		Run(0.1f);
	}

	[Fact]
	public void TheFirstStartUnlocksFourLevelsPlaysTheirButtonsAndShowsTheEarning()
	{
		// With no UnlockedLevel stored, the first start unlocks four levels; Levels[3] is level 4
		// and plays, while level 5 does not.
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.True(picker.Levels[3].GetComponent<Animation>().isPlaying);
		Assert.False(picker.Levels[4].GetComponent<Animation>().isPlaying);
		Assert.Equal("$ 300", picker.earning.text);
		Assert.Equal(0, PlayerPrefs.GetInt("racer"));
	}

	[Fact]
	public void AnUnlockedLevelLoadsAfterASecond()
	{
		// Levels[2] is level 3 at x 3; at 1.0 s the level is still "Test", and by 1.2 s Level3 has
		// loaded.
		Tap(picker.Levels[2]);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.True(picker.loading.activeSelf && picker.loading.GetComponent<Animation>().isPlaying);
		Run(0.9f);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedLevelIsStoredAndOpensTheLockDialogWhichOkClosesAndClearsTheRacesLeft()
	{
		// Levels[6] is level 7, above the four unlocked ones. It is still stored as the level, but
		// it opens the lock dialog instead of loading.
		Tap(picker.Levels[6]);
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
		Assert.True(picker.lockDialog.activeSelf && picker.lockDialog.transform.GetChild(1).animation.isPlaying);
		Assert.False(picker.loading.activeSelf);

		Tap(picker.lockDialogOkButton);
		Assert.False(picker.lockDialog.activeSelf);
		// GetChild(2) is the last of the three race sprites made under the races-left text.
		Assert.False(picker.RaceLeftText.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled);
		Assert.Equal("", picker.RaceLeftText.text);
		// Two seconds later nothing has loaded, so a locked level never starts loading.
		Run(2);
		Assert.Equal("Test", Application.loadedLevelName);
	}

	[Fact]
	public void TheArrowsTurnThePage()
	{
		Tap(picker.rightButton);
		Assert.True(picker.page2.activeSelf && picker.leftButton.activeSelf);
		Assert.False(picker.page1.activeSelf || picker.rightButton.activeSelf);

		Tap(picker.leftButton);
		Assert.True(picker.page1.activeSelf && picker.rightButton.activeSelf);
		Assert.False(picker.page2.activeSelf || picker.leftButton.activeSelf);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void BackOrEscapeLoadsVehicleSelectionAfterHalfASecond(bool escape)
	{
		if (escape)
		{
			// Escape stays held on later frames too, because the end of a frame clears the mouse
			// and touches but not keys.
			Input.keys.Add(KeyCode.Escape);
			Run(0.1f);
		}
		else
			Tap(picker.backButton);
		Assert.True(picker.loading.activeSelf);
		Run(0.4f);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("Vehicle Selection", Application.loadedLevelName);
	}

	[Fact]
	public void NextLoadsTheLastClickedLevelAfterHalfASecond()
	{
		// Next loads the level tapped last, which is Levels[1], level 2.
		Tap(picker.Levels[1]);
		Tap(picker.nextButton);
		Run(0.6f);
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void NextOnALockedLevelOpensTheLockDialog()
	{
		// Levels[5] is level 6, a locked one. OK closes its dialog, and Next opens the dialog
		// again.
		Tap(picker.Levels[5]);
		Tap(picker.lockDialogOkButton);
		Tap(picker.nextButton);
		Assert.True(picker.lockDialog.activeSelf);
		Run(2);
		Assert.Equal("Test", Application.loadedLevelName);
	}
}
