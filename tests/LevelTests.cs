/*
 * Plays the Level scene through its buttons and Escape, checking the time scale, panels, audio,
 * and the printed ad and load lines. The GameManager property looks the component up again on each
 * use, so a test can set its flags directly between inputs to set up victory, game over or the
 * rate dialog.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	GameManager GameManager => Script<PlayerController>().GameManager.GetComponent<GameManager>();

	[Fact]
	public void LevelStartsFrozenWithTheInstructionsAndTheSelectedBike()
	{
		// SelectedBike 2 must swap the shown bike; the scene opens frozen under the instructions.
		PlayerPrefs.SetInt("SelectedBike", 2);
		Host = new Host("Level");

		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("Instructions"));
		Assert.False(Shown("Arrow"));
		Assert.False(Shown("GamePause"));
		Assert.True(Shown("Motorbike2"));
		Assert.False(Shown("Motorbike1"));
	}

	[Fact]
	public void PlayHidesTheInstructionsAndPlaysWhenTheMenuTurnedSoundOn()
	{
		// MainMenu is built first only for what its start saves; PlayerPrefs and the static
		// Parameters outlive a Host, so the level then finds the sound turned on.
		Host = new Host("MainMenu");
		Host = new Host("Level");

		Enter("Play");
		Assert.False(Shown("Instructions"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("Arrow"));
		Assert.Contains("AdMob.StopAdMob", Printed.ToString());
		Assert.True(Playing("LevelMusic"));
		Assert.True(Playing("Motorbike1"));
	}

	[Fact]
	public void Level21NeverShowsTheArrow()
	{
		// With CurrentLevel 21 the arrow must stay hidden both after Play and after resuming.
		PlayerPrefs.SetInt("CurrentLevel", 21);
		Host = new Host("Level");

		Enter("Play");
		Assert.False(Shown("Arrow"));
		Enter("Pause", "Resume");
		Assert.False(Shown("Arrow"));
	}

	[Fact]
	public void PauseButtonOrEscapePausesAndResumeOrEscapeResumes()
	{
		Parameters.Variables.Sound = true;
		Host = new Host("Level");
		Enter("Play");

		// The same checks run once for the buttons and once for Escape pressed twice; Printed is
		// emptied each round, so the ad lines must come from that round's pause.
		foreach (var (pause, resume) in new[] { ("Pause", "Resume"), ("Escape", "Escape") })
		{
			Printed.GetStringBuilder().Clear();
			Enter(pause);
			Assert.Equal(0, Time.timeScale);
			Assert.True(Shown("GamePause"));
			Assert.False(Shown("Arrow"));
			Assert.Contains("AdMob.StartAdMob", Printed.ToString());
			Assert.Contains("LeadBoltWrapper.LoadInterstitial", Printed.ToString());
			Assert.False(Playing("LevelMusic"));
			Assert.False(Playing("Motorbike1"));

			Enter(resume);
			Assert.Equal(1, Time.timeScale);
			Assert.False(Shown("GamePause"));
			Assert.True(Shown("Arrow"));
			Assert.True(Playing("LevelMusic"));
		}
	}

	[Fact]
	public void EscapeIsIgnoredUnderTheInstructionsAndAfterVictoryOrGameOver()
	{
		Host = new Host("Level");
		// Escape under the instructions must do nothing; after Play it is still ignored while
		// either flag is set, and time keeps running.
		Enter("Escape");
		Assert.False(Shown("GamePause"));

		Enter("Play");
		GameManager.VictoryInitiated = true;
		Enter("Escape");
		Assert.False(Shown("GamePause"));

		GameManager.VictoryInitiated = false;
		GameManager.GameOverCheck = true;
		Enter("Escape");
		Assert.False(Shown("GamePause"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RetryShowsTheLoadingScreenAndReloadsTheLevel()
	{
		PlayerPrefs.SetInt("CurrentLevel", 10);
		Host = new Host("Level");
		var retry = Host.Scene.Buttons["Retry"];

		// Calling onClick directly skips Host.Frame, which is what acts on levelToLoad, so the
		// loading screen and the pending name Level can still be read.
		retry.onClick(retry.button);
		Assert.True(Shown("LoadingScreen"));
		Assert.Equal("Level", Application.levelToLoad);

		PlayerPrefs.SetInt("CurrentLevel", 11);
		// Through Enter the frame runs and the load happens; with CurrentLevel 11 the name is
		// Level1.
		Enter("Retry");
		Assert.Contains("loads Level1\n", Printed.ToString());
	}

	[Fact]
	public void HomeAndNextLoadTheLevelSelection()
	{
		foreach (var button in new[] { "Home", "Next" })
		{
			Host = new Host("Level");
			Enter(button);
			Assert.IsType<LevelSelectionScript>(Host.Scene.Script);
		}
	}

	[Fact]
	public void RateUsYesOpensTheStoreAndNoOnlyClearsTheFlag()
	{
		Host = new Host("Level");

		// Yes and No are checked only with RateUs set; Yes must also save RateUs 1.
		GameManager.RateUs = true;
		Enter("Yes");
		Assert.Contains("Application.OpenURL: opens market://details?id=com.example.stuntgame", Printed.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.False(GameManager.RateUs);

		GameManager.RateUs = true;
		Enter("No");
		Assert.False(GameManager.RateUs);
	}

	[Fact]
	public void TheClockCountsDownAfterPlayAndStandsStillWhilePausedOrSlow()
	{
		Host = new Host("Level");

		// Enter returns the last state line; the clock text must read 01:54 after five seconds of
		// play and not move while paused or, with isGameSlow set, after resuming.
		Assert.Contains("clock 01:54 ", Enter("Play", "wait 5"));
		Assert.Contains("clock 01:54 ", Enter("Pause", "wait 5"));
		Parameters.Variables.isGameSlow = true;
		Assert.Contains("clock 01:54 ", Enter("Resume", "wait 5"));
	}
}
