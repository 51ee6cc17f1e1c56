/*
 * Drives the level picker through Host, with Unlock marking levels 1 to n as unlocked in
 * PlayerPrefs, and checks which panel shows, when the locked overlay appears, and which scene each
 * button loads.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : SceneTest
{
	[Fact]
	public void OpensOnTheHighestLevelUnlockedInOrder()
	{
		Unlock(3);
		PlayerPrefs.SetInt("sound", 1);
		// Start must set the picker up: timeScale 0 must come back as 1, and sound 1 must start
		// the music.
		Time.timeScale = 0;
		Host = new Host("LevelSelectionScene");

		Assert.True(Shown("Level3"));
		Assert.False(Shown("Level1"));
		Assert.False(Shown("Level2"));
		Assert.False(Shown("LoadingScreen"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Playing("PickerMusic"));
	}

	[Fact]
	public void NextAndPreviousShowTheLockedOverlayOnlyOnLockedLevels()
	{
		Unlock(2);
		Host = new Host("LevelSelectionScene");

		Enter("previous");
		Assert.True(Shown("Level1/Level1"));
		Assert.False(Shown("Locked"));
		// Only levels 1 and 2 are unlocked, so going 1, 2, 3 lands on a locked level: the overlay
		// shows and the button inside is hidden, which Host reports as such.
		Enter("next", "next");
		Assert.True(Shown("Level3"));
		Assert.False(Shown("Level2"));
		Assert.True(Shown("Locked"));
		Assert.False(Shown("Level3/Level3"));
		Assert.Equal("Level3 is hidden", Enter("Level3"));
	}

	[Fact]
	public void BrowsingStopsAtTheFirstAndTheFifteenthLevel()
	{
		Host = new Host("LevelSelectionScene");
		Enter("previous");
		Assert.True(Shown("Level1"));

		Unlock(15);
		// With all 15 unlocked the picker opens on Level15, and next must not go past it.
		Host = new Host("LevelSelectionScene");
		Enter("next", "next");
		Assert.True(Shown("Level15"));
		Assert.False(Shown("Level14"));
	}

	[Fact]
	public void StartingALevelFillsTheBarAndLoadsTheLevelAfterThreeSeconds()
	{
		Host = new Host("LevelSelectionScene");

		Enter("Level1");
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.True(Shown("LoadingScreen"));
		Assert.True(Shown("LoadingBar"));
		// 2.9 seconds is 174 frames; the level must not load before 180 frames, three seconds.
		Enter("wait 2.9");
		Assert.Equal(88, Script<LevelSelectionScript>().LoadingBar.value);
		Assert.DoesNotContain("LoadLevel", Printed.ToString());
		Enter("wait 0.1");
		Assert.Contains("Application.LoadLevel: loads Level\n", Printed.ToString());
		Assert.IsType<PlayerController>(Host.Scene.Script);
	}

	[Fact]
	public void LevelsUpToTenLoadLevelAndLaterOnesLevel1()
	{
		Unlock(11);
		Host = new Host("LevelSelectionScene");
		// CurrentLevel 11 loads the scene named Level1, while level 10 loads Level.
		Enter("Level11", "wait 3");
		Assert.Contains("loads Level1\n", Printed.ToString());

		Host = new Host("LevelSelectionScene");
		Enter("previous", "Level10", "wait 3");
		Assert.Equal(10, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.Contains("loads Level\n", Printed.ToString());
	}

	[Fact]
	public void BackLoadsMainMenuAndEscapeMainMenuScene()
	{
		Host = new Host("LevelSelectionScene");

		Enter("Back");
		Assert.Contains("loads MainMenu\n", Printed.ToString());
		Host = new Host("LevelSelectionScene");
		Enter("Escape");
		Assert.Contains("loads MainMenuScene\n", Printed.ToString());
		Assert.IsType<MainMenuScript>(Host.Scene.Script);
	}
}
