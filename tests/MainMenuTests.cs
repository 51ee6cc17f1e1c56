/*
 * Starts the main menu through Host and checks what its start saves and plays, how the sound, rate
 * and exit dialogs respond, and where the camera moves.
 */
using System;
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
	[Fact]
	public void FirstStartSavesTheDefaultsAndPlaysTheMusic()
	{
		Host = new Host("MainMenu");
		var menu = Script<MainMenuScript>();

		// Defaults that must be written when PlayerPrefs starts empty.
		foreach (var (key, value) in new[] { ("Level1", 1), ("Bike1", 1), ("SelectedBike", 1), ("Bike2", 0), ("coins", 0), ("RateUs", 0), ("sound", 1) })
			Assert.Equal(value, PlayerPrefs.GetInt(key));
		// These three are built with zero size, so a width of 800 can only come from start,
		// matching the Canvas.
		foreach (var screen in new[] { menu.ExitScreen, menu.rateus, menu.MainMenuBG })
			Assert.Equal(800, screen.GetComponent<RectTransform>().sizeDelta.x);
		Assert.Contains("AdNetwork.loadAdNetwork", Printed.ToString());
		Assert.Contains("AdMob.StartAdMob", Printed.ToString());
		Assert.True(Playing("MenuMusic"));
		Assert.True(Shown("SoundOn"));
		Assert.False(Shown("SoundOff"));
	}

	[Fact]
	public void LaterStartKeepsTheSavedValuesAndTheSoundOff()
	{
		// Values saved before start must survive it; sound 0 keeps the music off and shows
		// SoundOff.
		PlayerPrefs.SetInt("coins", 40);
		PlayerPrefs.SetInt("SelectedBike", 2);
		PlayerPrefs.SetInt("sound", 0);
		Host = new Host("MainMenu");

		Assert.Equal(40, PlayerPrefs.GetInt("coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedBike"));
		Assert.False(Playing("MenuMusic"));
		Assert.True(Shown("SoundOff"));
		Assert.False(Shown("SoundOn"));
	}

	[Fact]
	public void SoundOnTurnsTheSoundOffAndSoundOffBackOn()
	{
		Host = new Host("MainMenu");

		// Each sound button switches to the other setting: SoundOn silences the music and saves 0,
		// and SoundOff undoes it.
		Enter("SoundOn");
		Assert.False(Playing("MenuMusic"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(Shown("SoundOff"));
		Assert.False(Parameters.Variables.Sound);

		Enter("SoundOff");
		Assert.True(Playing("MenuMusic"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Shown("SoundOn"));
	}

	[Fact]
	public void RateUsAndTheLogoOpenTheRateDialog()
	{
		Host = new Host("MainMenu");

		Enter("RateUs", "Yes");
		Assert.Contains("Application.OpenURL: opens market://details?id=com.example.stuntgame", Printed.ToString());
		Enter("No");
		Assert.False(Shown("RateUsScreen"));
		Enter("LogoButton");
		Assert.True(Shown("RateUsScreen"));
	}

	[Fact]
	public void EscapeOpensTheExitDialogWhoseYesQuitsEvenAfterTheRateDialog()
	{
		Host = new Host("MainMenu");

		// Yes serves both dialogs: after RateUs then Escape, Yes must quit and must not open the
		// rating page.
		Enter("Escape", "No");
		Assert.False(Shown("ExitScreen"));
		Enter("RateUs", "Escape");
		Assert.True(Shown("ExitScreen"));
		Enter("Yes");
		Assert.Contains("Application.Quit", Printed.ToString());
		Assert.DoesNotContain("OpenURL", Printed.ToString());
	}

	[Fact]
	public void PlayRequestsAnInterstitialAndShowsTheBikeSelection()
	{
		Host = new Host("MainMenu");

		Enter("Play");
		Assert.Contains("AdMob.showInterstitial", Printed.ToString());
		Assert.False(Shown("MainMenuUI"));
		Assert.True(Shown("BikeSelectionUI"));
	}

	[Fact]
	public void TheCameraCirclesItsTargetByPointSixDegreesAFrame()
	{
		Host = new Host("MainMenu");
		Enter("wait 1");

		// 61 frames: the first one and a second's 60, at 0.6 degrees each, from (0, 5, -10).
		double angle = 61 * 0.6 * Math.PI / 180;
		// Circling in the x-z plane at radius 10: 61 × 0.6 = 36.6 degrees gives about (-5.962, 5,
		// -8.028), checked to three decimals.
		var position = Script<MainMenuScript>().Maincamera.transform.position;
		Assert.Equal(-10 * Math.Sin(angle), position.x, 3);
		Assert.Equal(5, position.y, 3);
		Assert.Equal(-10 * Math.Cos(angle), position.z, 3);
	}
}
