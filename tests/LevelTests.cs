/*
 * Plays the level scene frame by frame through the GameTest helpers. It checks the game by its
 * scene objects, by the texts and texture names the recorded GUI shows, by the script log and by
 * what the sound library prints. Most tests begin with PlayTutorial, which leaves the player at
 * the combat stop facing the enemies at the screen positions GameTest fixes. The others start a
 * scene directly and time everything in frames.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// GameObject.Find searches only what Host.Active() yields. The Object comparison treats a
	/// destroyed object as null, so a destroyed enemy counts as absent.
	/// </summary>
	static bool Active(string name) { return GameObject.Find(name) != null; }
	static Vector3 CameraAt { get { return Camera.mainCamera.transform.position; } }

	[Fact]
	public void RailCarriesThePlayerFromTheTutorialThroughEveryStopToWin()
	{
		PlayTutorial();
		Assert.IsType<SceneWaypoint>(Player.GetCurrentWaypoint());
		Assert.Equal(new Vector3(0, 0, 10), CameraAt);
		// One shot goes at each enemy's fixed screen position, with 40 frames between shots.
		foreach (float x in new[] { Enemy1X, Enemy2X, Enemy3X })
		{
			Shoot(x, EnemyY);
			Wait(40);
		}
		bool cutscene = false;
		// The screen is checked every frame for up to 400 frames, because the cutscene image shows
		// only for a while before Win loads.
		for (int i = 0; i < 400 && Host.LoadedScene == Scenes.Level; i++)
		{
			Wait(1);
			cutscene |= Shown().Contains("cutscene 4");
		}
		Assert.True(cutscene);
		Assert.Equal("Win", Host.LoadedScene);
		string sound = NativeOutput;
		Assert.Contains("Play_run", sound);
		Assert.Contains("Play_ambiance", sound);
		// Stopping all sounds must be the last thing the sound library prints.
		Assert.EndsWith("Sound: all sounds stop\n", sound);
	}

	[Fact]
	public void TutorialAsksForLeftCoverThenRightThenReloadThenRecovery()
	{
		Scenes.Start(Scenes.Level);
		Wait(100);
		Assert.Contains("tutorial left 2", Shown());
		Button("Right");
		Wait(60);
		Button("NextWaypoint");
		Wait(60);
		// The right cover before the left one doesn't count.
		Assert.Contains("tutorial left 2", Shown());
		Button("Left");
		Wait(60);
		Assert.Equal(new Vector3(-3, 0, 0), CameraAt);
		Button("NextWaypoint");
		Wait(60);
		Assert.Contains("tutorial right 2", Shown());
		// The right cover holds one ammo pickup until the player enters it. Taking it raises the
		// pistol stock to 5.
		Assert.Single(Find<Cover>("Tutorial right cover").GetComponentsInChildren<Munitions>());
		Button("Right");
		Wait(60);
		Assert.Empty(Find<Cover>("Tutorial right cover").GetComponentsInChildren<Munitions>());
		Assert.Equal(5, Find<Weapon>("Pistol").ammoStock);
		Button("NextWaypoint");
		Wait(60);
		Assert.Contains(Shown(), s => s.StartsWith("tutorial reload"));
		Axis("Reload0", 1);
		Wait(55);
		Axis("Reload0", 0);
		// By the time the 55-frame reload ends, life is 3 of 5 and the first blood overlay shows.
		Assert.Equal(3, Player.currentLife);
		Assert.Contains("blood 1", Shown());
		Assert.Contains("tutorial recover 2", Shown());
		// Life comes back a while after arriving in cover.
		Button("Left");
		Wait(120);
		// Life is still 3 after 120 frames in cover and back to 5 by 130, so it returns somewhere
		// in between.
		Assert.Equal(3, Player.currentLife);
		Wait(10);
		Assert.Equal(5, Player.currentLife);
		Button("NextWaypoint");
		Wait(110);
		Assert.IsType<SceneWaypoint>(Player.GetCurrentWaypoint());
		string sound = NativeOutput;
		Assert.Contains("Sound: listener 0 at (-3.0, 0.0, 0.0)", sound);
		foreach (string e in new[] { "Play_couvert_in", "Set_couvertFX", "Play_couvert_out", "Reset_couvertFX", "Play_munitions", "Play_recharge", "Play_blesse_1", "Play_soigne", "Stop_run" })
			Assert.Contains(e, sound);
	}

	[Fact]
	public void CombatStartsTheNextWaveWhenFewEnoughAreAliveAndCoversOnEitherSide()
	{
		PlayTutorial();
		Wait(1);
		// Two enemies are there at first. Killing one leaves a single enemy alive, which brings
		// Enemy 3 within 30 frames.
		Assert.True(Active("Enemy 1") && Active("Enemy 2"));
		Assert.False(Active("Enemy 3"));
		Shoot(Enemy1X, EnemyY);
		Wait(30);
		Assert.False(Active("Enemy 1"));
		Assert.True(Active("Enemy 3"));
		Button("Right");
		Wait(60);
		// The right cover is at x 3 of the stop at z 10. NextWaypoint brings the player back to x
		// 0 and out of cover.
		Assert.Equal(new Vector3(3, 0, 10), CameraAt);
		Assert.True(Player.IsCover());
		Button("NextWaypoint");
		Wait(60);
		Assert.Equal(new Vector3(0, 0, 10), CameraAt);
		Assert.False(Player.IsCover());
	}

	[Fact]
	public void CombatStartsTheNextWaveWhenTheWaveTimeIsUp()
	{
		PlayTutorial();
		// Life is raised so the enemies cannot end the run. The third enemy then appears between
		// 990 and 1010 frames after the tutorial.
		Player.currentLife = 1000;
		Wait(990);
		Assert.False(Active("Enemy 3"));
		Wait(20);
		Assert.True(Active("Enemy 3"));
	}

	[Fact]
	public void EnemiesShootTheUncoveredPlayerDieWhenShotAndDropLoot()
	{
		PlayTutorial();
		Wait(1);
		// Each of the two enemies carries exactly one IA, and it is enabled.
		Assert.All(new[] { "Enemy 1", "Enemy 2" }, e => Assert.Single(GameObject.Find(e).transform.GetComponents<IA>(), ia => ia.enabled));
		Wait(200);
		Assert.True(Player.currentLife < 5);
		Assert.Contains("Play_ennemi_tir", NativeOutput);
		Assert.Contains("Play_impact", NativeOutput);
		foreach (float x in new[] { Enemy1X, Enemy2X, Enemy3X })
		{
			Shoot(x, EnemyY);
			Wait(20);
		}
		// Splitting on the event name gives one more piece than there are occurrences, so this
		// means three deaths, one per enemy.
		Assert.Equal(3, NativeOutput.Split("Play_ennemi_dead").Length - 1);
		var combat = Find<SceneWaypoint>("Combat");
		// The loot lands under one of the combat stop's two covers.
		Assert.NotEmpty(combat.leftCover.GetComponentsInChildren<Munitions>().Concat(combat.rightCover.GetComponentsInChildren<Munitions>()));
	}

	[Fact]
	public void LifeDropsWhenHitWithDamageOverlaysAndDeathLeadsToGameOver()
	{
		PlayTutorial();
		// At 1 life the second blood overlay shows. The loop then allows up to 3000 frames for the
		// enemies to finish the player off.
		Player.currentLife = 1;
		Wait(1);
		Assert.Contains("blood 2", Shown());
		Assert.Contains("Play_blesse_2", NativeOutput);
		for (int i = 0; i < 3000 && Host.LoadedScene == Scenes.Level; i++)
			Wait(1);
		Assert.Equal("GameOver", Host.LoadedScene);
		Assert.Contains("Play_impact", NativeOutput);
		Assert.Contains("Sound: all sounds stop\n", NativeOutput);
		Key(KeyCode.Return);
		Assert.Equal("LoadScene", Host.LoadedScene);
	}

	[Fact]
	public void PistolFiresOncePerPressThenReloadsFromTheStockItSharesWithThe2ndPlayer()
	{
		PlayTutorial();
		var pistol = Find<Weapon>("Pistol");
		Host.SetMouse(100, 100);
		// Fire held for 30 frames counts as a single press, so one round of the clip of 6 is
		// spent.
		Axis("Fire0", 1);
		Wait(30);
		Axis("Fire0", 0);
		Assert.Equal(5, pistol.ammo);
		Assert.Contains(Shown(), s => s.StartsWith("hit "));
		for (int i = 0; i < 6; i++)
		{
			// Six presses with 5 rounds left empty the clip, and the out-of-ammo sound plays.
			Shoot(100, 100);
			Wait(10);
		}
		Assert.Equal(0, pistol.ammo);
		Assert.Contains("Play_plus_de_balles", NativeOutput);
		// Three quick presses reload at once.
		for (int i = 0; i < 3; i++)
		{
			Axis("Reload0", 1);
			Axis("Reload0", 0);
		}
		// The reload moves a full clip of 6 from the stock the two pistols share, so both read 3
		// afterwards.
		Assert.Equal(6, pistol.ammo);
		Assert.Equal(3, pistol.ammoStock);
		Assert.Equal(3, Find<Weapon>("Pistol player 2").ammoStock);
		// A pickup adds clips to the stock, up to the maximum, whatever the clip holds.
		pistol.AddAmmoToStock();
		Assert.Equal(5, pistol.ammoStock);
		// From 9, a pickup of 2 would give 11, so it stops at the maximum of 10.
		pistol.ammoStock = 9;
		pistol.AddAmmoToStock();
		Assert.Equal(10, pistol.ammoStock);
	}

	[Fact]
	public void AutomaticRepeatsEveryCooldownAndShotgunFiresSeveralPellets()
	{
		PlayTutorial();
		var automatic = Find<Weapon>("Automatic");
		var shotgun = Find<Weapon>("Shotgun");
		Axis("Reload1", 1);
		Axis("Reload2", 1);
		Wait(55);
		Axis("Reload1", 0);
		Axis("Reload2", 0);
		Assert.Equal(20, automatic.ammo);
		Host.SetMouse(100, 100);
		// Holding fire for 49 frames spends 10 rounds, about one every 5 frames.
		Axis("Fire1", 1);
		Wait(49);
		Axis("Fire1", 0);
		Assert.Equal(20 - 10, automatic.ammo);
		// One shotgun shell fires 3 to 5 pellets and leaves 5 shells, and the pellets kill Enemy 1
		// within 30 frames.
		Shoot(Enemy1X, EnemyY, 2);
		Assert.InRange(shotgun.positionShootList.Count, 3, 5);
		Assert.Equal(5, shotgun.ammo);
		Wait(30);
		Assert.False(Active("Enemy 1"));
	}

	[Fact]
	public void EmptyWeaponShowsTheOutOfAmmoAnimationUntilAmmoComes()
	{
		Scenes.Start(Scenes.Level);
		var shotgun = Find<Weapon>("Shotgun");
		// With no stock left, the animation shows within 10 frames and is gone 10 frames after a
		// pickup.
		shotgun.ammoStock = 0;
		Wait(10);
		Assert.Contains("no more ammo 4", Shown());
		shotgun.AddAmmoToStock();
		Wait(10);
		Assert.DoesNotContain(Shown(), s => s.StartsWith("no more ammo"));
	}

	[Fact]
	public void OnePlayerGameDropsTheSecondPistol()
	{
		Options.GetInstance().TwoPlayers = false;
		Scenes.Start(Scenes.Level);
		Assert.Null(Find<Weapon>("Pistol player 2"));
		Assert.Equal(3, Find<Weapon>("Pistol").ammoStock);
	}

	[Fact]
	public void AmmoPickupShowsItsTimerThenExpires()
	{
		Scenes.Start(Scenes.Level);
		// A copy of the tutorial's ammo prefab shows with its timer and is gone 1000 frames later.
		Object.Instantiate(Find<TutoWayPoint>("Tutorial").munitions);
		Wait(1);
		Assert.Contains("Pistol ammo", Shown());
		Assert.Contains("ammo timer", Shown());
		Wait(1000);
		Assert.False(Active("Pistol ammo"));
	}

	[Fact]
	public void KcRecoloursTheLevelAndSpinsTheSkyUntilTheLevelGoes()
	{
		Scenes.Start(Scenes.Level);
		foreach (KeyCode k in new[] { KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.B, KeyCode.A })
			Key(k);
		Wait(1);
		Assert.Equal("sky", RenderSettings.skybox.mainTexture.name);
		Assert.Equal(1, Find<MeshRenderer>("Ground").materials[0].mainTexture.width);
		var enemy = Find<SceneWaypoint>("Combat").ennemis[0].ennemis[0];
		Assert.NotNull(enemy.transform.GetChild(0).renderer.materials[0].mainTexture);
		// This element of the sky's rotation matrix must change within 5 frames while the sky
		// spins. Loading Win then clears the skybox.
		float spin = RenderSettings.skybox.GetMatrix("_Rotation")[0, 1];
		Wait(5);
		Assert.NotEqual(spin, RenderSettings.skybox.GetMatrix("_Rotation")[0, 1]);
		Host.Load("Win");
		Assert.Null(RenderSettings.skybox);
	}

	[Fact]
	public void MouseGunAimsEveryWeaponAtTheMouseAndTogglesKcOnlyOnTheWholeSequence()
	{
		Scenes.Start("Calibration");
		var mouse = Controllers.GetInstance().weaponController;
		Host.SetMouse(10, 20);
		Axis("Fire2", 1);
		Assert.True(mouse.IsShooting(2));
		Assert.False(mouse.IsShooting(0));
		// The mouse position serves every weapon index, and index 3 is not active.
		Assert.Equal(new Vector3(10, 20, 0), mouse.GetPosition(1));
		Assert.False(mouse.IsActive(3));
		KeyCode[] code = { KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.B, KeyCode.A };
		// An X after the fifth key breaks the sequence, so the remaining keys do not complete it.
		foreach (KeyCode k in code.Take(5).Append(KeyCode.X).Concat(code.Skip(5)))
			Key(k);
		Assert.False(mouse.IsKC());
		// A wrong key restarts the sequence, its first key included.
		foreach (KeyCode k in code.Take(3).Append(KeyCode.UpArrow).Concat(code.Skip(1)))
			Key(k);
		// The keys are Up, Up, Down, then a wrong Up that starts the sequence over as its first
		// key, followed by the nine keys after it. That makes the whole sequence.
		Assert.True(mouse.IsKC());
	}

	[Fact]
	public void SmallPartsHideTheCursorTakeScreenshotsLogTheFrameRateAndFadeTheFlare()
	{
		Scenes.Start(Scenes.Level);
		Assert.False(Screen.showCursor);
		// The screenshot file holds the text of each recorded GUI call, and the log holds a
		// frame-rate line reading exactly 50.
		Button("Impr");
		Assert.Contains("texture Pistol", File.ReadAllText("screenshot0"));
		File.Delete("screenshot0");
		Assert.Contains("50", Log.ToString().Split('\n'));
		Wait(73);
		// At 73 frames the flare is at half brightness, and by 153 it is gone.
		Assert.InRange(Find<LensFlare>("Lens flare").brightness, 0.49f, 0.51f);
		Wait(80);
		Assert.False(Active("Lens flare"));
		Assert.Equal(2, Find<Load>("Persistent").load.Count);
	}
}
