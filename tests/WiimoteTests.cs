/*
 * Drives the Wii remote weapon controller through text commands passed to Devices.Wiimote, which
 * connect remotes, press buttons, and set the IR point and roll. The tests check the choice
 * screen, calibration, aiming, shooting and the button sequence. Each test starts with remotes 0
 * to 3 disconnected. Press holds a button for one frame and releases it for the next, so a press
 * and its release fall in separate frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WiimoteTests : GameTest
{
	public WiimoteTests()
	{
		for (int i = 0; i < 4; i++) Remote(i + " disconnect");
	}

	static void Remote(string command) { Assert.True(Devices.Wiimote(("wiimote " + command).Split(' '))); }
	static void Press(int remote, string button)
	{
		Remote(remote + " press " + button);
		Wait(1);
		Remote(remote + " release " + button);
		Wait(1);
	}
	static WeaponController Wiimotes { get { return Controllers.GetInstance().weaponController; } }

	// The remotes picked on the first screen, then the title, then the scene named.
	static void StartWith(int remotes, string scene)
	{
		Scenes.Start(null);
		for (int i = 0; i < remotes; i++) Remote(i + " connect");
		Key(KeyCode.Alpha2);
		Key(KeyCode.Space);
		// The title screen is already loaded after Space, so only other scenes are loaded by
		// command.
		if (scene != "TitleScreen") Assert.True(Program.Run(new[] { "load", scene }));
		Wait(1);
	}

	[Fact]
	public void ChoiceScreenShowsTheRemotesRedUntilThreeAreConnectedAndATheConfirms()
	{
		Scenes.Start(null);
		Remote("0 connect");
		Remote("1 connect");
		Key(KeyCode.Alpha2);
		Assert.Contains(Host.Screen, d => d.Text == "WeaponController: WiimoteWeaponController (2/3)" && d.Color.Equals(Color.red));
		Remote("2 connect");
		Wait(1);
		Assert.Contains(Host.Screen, d => d.Text == "WeaponController: WiimoteWeaponController" && d.Color.Equals(Color.green));
		Assert.False(Find<MouseWeaponController>("CONTROLLERS").enabled);
		Assert.Contains("Wii Remote: driver started", NativeOutput);
		Key(KeyCode.Space);
		Press(2, "A");
		Assert.Equal("LoadScene", Host.LoadedScene);
	}

	[Fact]
	public void CalibrationRecordsTwoCornersAndMapsTheIrPointBetweenThem()
	{
		StartWith(3, "Calibration");
		Remote("0 ir -0.5 -0.5");
		Press(0, "B");
		Press(0, "A");
		Assert.Contains(Shown(), s => s.Contains("bottom right corner"));
		Remote("0 ir 0.5 0.5");
		Press(0, "B");
		Remote("0 ir 0.25 0.25");
		Wait(1);
		// IR 0.25 lies three quarters of the way from corner -0.5 to corner 0.5 on both axes. For
		// x this gives 0.75 × 1920 = 1440, and for y 0.75 × 1080 = 810, flipped to 1080 - 810 =
		// 270.
		Assert.Equal(new Vector3(1440, 270, 0), Wiimotes.GetPosition(0));
		Assert.Contains(Host.Screen, d => d.Texture == "crosshair 1" && d.Rect.x == 1440 - 32 && d.Rect.y == 1080 - 270 - 32);
		// Remotes that see no IR point draw no crosshair.
		Assert.Single(Shown(), s => s.StartsWith("crosshair"));
		Press(1, "1");
		Assert.Equal("TitleScreen", Host.LoadedScene);
		Assert.False(Options.GetInstance().TwoPlayers);
	}

	[Fact]
	public void RollTurnsTheIrPointBackLevel()
	{
		StartWith(3, "Calibration");
		Remote("0 ir 0 0.5");
		Remote("0 roll 90");
		Wait(1);
		// With no corners recorded, x maps as (ir + 1) × 960, as the aiming in the shooting test
		// also assumes. The 90° roll turns (0, 0.5) into (0.5, 0), giving 1.5 × 960 = 1440 at the
		// centre height of 540.
		Assert.Equal(new Vector3(1440, 540, 0), Wiimotes.GetPosition(0));
	}

	[Fact]
	public void DpadSwapsTheRemotesOfTwoWeaponsAndCalibrationStaysWithTheRemote()
	{
		StartWith(3, "Calibration");
		Remote("1 ir -0.5 -0.5");
		Press(1, "B");
		Press(1, "Left");
		Assert.Contains("Controller 1 : Automatic", Shown());
		Assert.Contains("Controller 2 : Pistol", Shown());
		// Weapon 0 now follows remote 1, with remote 1's corner.
		Remote("1 ir 0.25 -0.75");
		Wait(1);
		Assert.Equal(new Vector3(960, 540, 0), Wiimotes.GetPosition(0));
	}

	[Fact]
	public void RemoteShootsWhereItPointsReloadsWithARumbleAndTogglesKc()
	{
		StartWith(3, "TitleScreen");
		Press(0, "A");
		Wait(6);
		PlayTutorial(down => Remote(down ? "0 press A" : "0 release A"));
		Assert.Contains("Wii Remote 0: rumbles for 0.50 s", NativeOutput);
		// Converts an enemy's screen x in pixels into the -1..1 IR range, the inverse of (ir + 1)
		// × 960.
		Remote("0 ir " + (Enemy1X / 960 - 1) + " 0");
		Press(0, "B");
		Wait(10);
		Remote("0 ir " + (Enemy2X / 960 - 1) + " 0");
		Press(0, "C");
		Wait(30);
		// Splitting on the sound name yields one more piece than there are occurrences, so two
		// kills give three pieces.
		Assert.Equal(2, NativeOutput.Split("Play_ennemi_dead").Length - 1);
		foreach (string b in new[] { "Up", "Up", "Down", "Down", "Left", "Right", "Left", "Right", "B", "A" })
			Press(0, b);
		Assert.True(Wiimotes.IsKC());
		Assert.Equal("sky", RenderSettings.skybox.mainTexture.name);
	}

	[Fact]
	public void KcSequenceRestartsWhenTwoButtonsAreHeld()
	{
		StartWith(3, "TitleScreen");
		string[] code = { "Up", "Up", "Down", "Down", "Left", "Right", "Left", "Right", "B" };
		foreach (string b in code.Take(4)) Press(0, b);
		Remote("0 press Left");
		Remote("1 press Left");
		Wait(1);
		Remote("0 release Left");
		Remote("1 release Left");
		Wait(1);
		// Skip(5) resumes after the fifth entry, the Left that was pressed on two remotes at once.
		// The rest of the code plus A would complete the sequence only if that double press had
		// counted.
		foreach (string b in code.Skip(5)) Press(0, b);
		Remote("0 press A");
		Wait(1);
		Assert.False(Wiimotes.IsKC());
	}
}
