/*
 * Drives each screen through the shared test host. Each test starts a scene, feeds in keys or
 * mouse moves and advances time by frames. It then asserts on what was drawn and which scene was
 * loaded next, covering the controller choice, calibration, title, loading, level-jump and end
 * screens.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void ChoiceScreenPicksAControllerAndSpaceGoesToTheTitle()
	{
		Scenes.Start(null);
		var keyboard = Find<KeyboardPositionController>("CONTROLLERS");
		// Alpha6 switches the position controller to the webcam one and disables the keyboard
		// component, and Keypad4 below switches back to that same instance.
		Key(KeyCode.Alpha6);
		Assert.False(keyboard.enabled);
		Assert.IsType<WebcamPositionController>(Controllers.GetInstance().positionController);
		// No camera on this machine: the chosen webcam is shown unusable.
		Assert.Contains(Host.Screen, d => d.Text == "MoveController: WebcamPositionController" && d.Color.Equals(Color.red));
		Key(KeyCode.Keypad4);
		Assert.Same(keyboard, Controllers.GetInstance().positionController);
		Key(KeyCode.Space);
		Assert.Equal("TitleScreen", Host.LoadedScene);
		Assert.Null(Find<ControllersChoice>("CONTROLLERS"));
	}

	[Fact]
	public void CalibrationWithTheMouseDrawsACrosshairPerGunAndEscapeGoesToTheTitle()
	{
		Scenes.Start("Calibration");
		Host.SetMouse(100, 200);
		Wait(1);
		Assert.Equal(new[] { "crosshair 1", "crosshair 2", "crosshair 3" }, Shown().Where(s => s.StartsWith("crosshair")));
		// The rect is expected 32 pixels left of and above the mouse, with y flipped against a
		// 1080-high screen: mouse (100, 200) gives x 68 and y 848.
		Assert.Contains(Host.Screen, d => d.Texture == "crosshair 1" && d.Rect.x == 100 - 32 && d.Rect.y == 1080 - 200 - 32);
		Key(KeyCode.Escape);
		Assert.Equal("TitleScreen", Host.LoadedScene);
		Assert.False(Options.GetInstance().TwoPlayers);
	}

	[Fact]
	public void ConfirmOnTitleLoadsTheLoadingScene()
	{
		Scenes.Start("TitleScreen");
		Assert.Equal(new[] { "title" }, Shown());
		Key(KeyCode.Return);
		Assert.Equal("LoadScene", Host.LoadedScene);
	}

	[Fact]
	public void LoadingBarGrowsWithProgressThenTheLevelLoads()
	{
		Scenes.Start("LoadScene");
		float first = Host.Screen.Single(d => d.Texture == "loading bar").Rect.width;
		Wait(1);
		Assert.True(Host.Screen.Single(d => d.Texture == "loading bar").Rect.width > first);
		Wait(5);
		Assert.Equal(Scenes.Level, Host.LoadedScene);
	}

	[Fact]
	public void GoToLevelLoadsItsLevelAtStart()
	{
		Scenes.Start(null);
		Host.RegisterScene("Go", () => new GameObject("Go").AddComponent<GoToLevel>().level = "Win");
		Host.Load("Go");
		Wait(1);
		Assert.Equal("Win", Host.LoadedScene);
	}

	[Fact]
	public void GameOverAlternatesItsPicturesAndConfirmRestarts()
	{
		Scenes.Start("GameOver");
		string first = Shown().Single();
		// Loading the scene a second time must show the other picture, so the picture alternates
		// from one load to the next.
		Host.Load("GameOver");
		Wait(1);
		Assert.NotEqual(first, Shown().Single());
		Key(KeyCode.A);
		Assert.Equal("LoadScene", Host.LoadedScene);
	}

	[Fact]
	public void WinShowsItsPictureAndConfirmRestarts()
	{
		Scenes.Start("Win");
		Assert.Equal(new[] { "win" }, Shown());
		Key(KeyCode.Space);
		Assert.Equal("LoadScene", Host.LoadedScene);
	}
}
