// The game's scenes, built in code as the engine would load them from the scene files; art is named blank textures.
using System.Collections.Generic;
using UnityEngine;
using OpenCV;

/// <summary>
/// Each scene is built in code: Register maps every scene name to a builder, and Host.Load runs
/// that builder after it destroys the previous scene's root objects, so every load makes fresh
/// objects.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Start always loads this scene first, and its builder is the only one that makes the
	/// CONTROLLERS object.
	/// </summary>
	public const string First = "Controllers";
	/// <summary>
	/// The level's name is used twice, as the target of the loading scene and as the key of its
	/// builder, so both stay in step.
	/// </summary>
	public const string Level = "Level";

	// A new run from the first scene, or from the one named, as if the player had kept the controllers chosen there.
	public static void Start(string scene)
	{
		// Reset clears objects, time, input and the skybox, so a second Start does not inherit the
		// previous run.
		Host.Reset();
		// RegisterScene assigns by name, so registering again on a later Start replaces each
		// builder instead of adding a duplicate.
		Register();
		// The controllers scene is built even when another scene is named, so the controller
		// components are always created.
		Host.Load(First);
		if (scene != null)
		{
			// Only the choice component is removed. The controllers set in BuildControllers, the
			// mouse and the keyboard, stay the ones in use.
			Object.Destroy(GameObject.Find("CONTROLLERS").GetComponent<ControllersChoice>());
			Host.Load(scene);
		}
		// One frame runs Start, then Update, then OnGUI on the new scripts, so the screen has
		// content before Main prints it.
		Host.Step();
	}

	static void Register()
	{
		Host.RegisterScene(First, BuildControllers);
		Host.RegisterScene("Calibration", () => {
			var calibrage = new GameObject("Calibration").AddComponent<Calibrage>();
			// The four calibration crosshairs use the default 64 by 64 size, unlike the
			// full-screen 1920 by 1080 textures of the title and end screens.
			calibrage.viseur = new[] { T("crosshair 1"), T("crosshair 2"), T("crosshair 3"), T("crosshair 4") };
			calibrage.displayStyle = new GUIStyle();
		});
		Host.RegisterScene("TitleScreen", () => new GameObject("Title").AddComponent<Title>().ecran = T("title", 1920, 1080));
		Host.RegisterScene("LoadScene", () => {
			var loading = new GameObject("Loading").AddComponent<LoadChargement>();
			// This string must match the key registered for the level builder below, or the loader
			// points at an unknown scene.
			loading.level = Level;
			loading.ecran = T("loading", 1920, 1080);
			loading.barre = T("loading bar", 960, 40);
		});
		Host.RegisterScene(Level, BuildLevel);
		Host.RegisterScene("GameOver", () => {
			var gameOver = new GameObject("GameOver").AddComponent<GameOver>();
			gameOver.ecranDeath1 = T("game over 1", 1920, 1080);
			gameOver.ecranDeath2 = T("game over 2", 1920, 1080);
		});
		Host.RegisterScene("Win", () => new GameObject("Win").AddComponent<Win>().ecran = T("win", 1920, 1080));
	}

	/// <summary>
	/// A blank texture that carries only its name. Its size defaults to 64 by 64, and T("bullet",
	/// 20, 40) gives 20 by 40.
	/// </summary>
	static Texture2D T(string name, int width = 64, int height = 64)
	{
		return new Texture2D(width, height) { name = name };
	}

	/// <summary>
	/// The frames are numbered from zero: Frames("cutscene", 5) gives "cutscene 0" to "cutscene 4",
	/// each 1920 by 1080 by default. A count of 0 gives an empty list.
	/// </summary>
	static List<Texture2D> Frames(string name, int count, int width = 1920, int height = 1080)
	{
		var frames = new List<Texture2D>();
		for (int i = 0; i < count; i++) frames.Add(T(name + " " + i, width, height));
		return frames;
	}

	/// <summary>
	/// A null parent makes the object a root. The position is set after the parent, so it is a
	/// world position.
	/// </summary>
	static GameObject Child(string name, GameObject parent, Vector3 position)
	{
		var go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		go.transform.position = position;
		return go;
	}

	// The first scene: the persistent controllers with the mouse and the keyboard chosen, and the parts that keep themselves.
	static void BuildControllers()
	{
		var go = new GameObject("CONTROLLERS");
		var controllers = go.AddComponent<Controllers>();
		go.AddComponent<ControllersChoice>();
		// Only the mouse and keyboard controllers are stored on Controllers. The Wiimote and
		// Kinect controllers are added but disabled, as alternatives.
		controllers.weaponController = go.AddComponent<MouseWeaponController>();
		go.AddComponent<WiimoteWeaponController>().enabled = false;
		controllers.positionController = go.AddComponent<KeyboardPositionController>();
		go.AddComponent<KinectPositionController>().enabled = false;
		// Two webcam controllers share the object, both disabled. This one reads the camera with a
		// face cascade, and the second reads cover.avi with no detectors.
		var webcam = go.AddComponent<WebcamPositionController>();
		webcam.enabled = false;
		webcam.objectDetectors = new List<ObjectDetector> { new ObjectDetector {
			// These times are in milliseconds: a covered state must last 500 ms and an uncovered
			// one 200 ms before it counts.
			start = true, cascadeFile = "/usr/share/opencv4/haarcascades/haarcascade_frontalface_default.xml", TimeBeforeCover = 500, TimeBeforeUncover = 200 } };
		var video = go.AddComponent<WebcamPositionController>();
		video.enabled = false;
		video.useFile = true;
		video.filename = "cover.avi";
		video.ratioForMove = 0.05f;
		video.timeBeforeCovered = 100;
		// The list is empty rather than null.
		video.objectDetectors = new List<ObjectDetector>();

		var keep = new GameObject("Persistent");
		keep.AddComponent<Impr>();
		keep.AddComponent<RemoveMouse>();
		keep.AddComponent<FPS>();
		// The persistent loader gets the same two textures, at the same sizes, as the LoadScene
		// loader.
		keep.AddComponent<Load>().load = new List<Texture2D> { T("loading", 1920, 1080), T("loading bar", 960, 40) };
	}

	/// <summary>
	/// Every weapon is a child of the camera at the camera's origin and gets the same defaults,
	/// which BuildLevel then overrides. Sound event names come from the id, so id 2 gives
	/// "Play_tir_2", "Play_debut_tir_2" and "Stop_tir_2".
	/// </summary>
	static Weapon AddWeapon<W>(GameObject camera, string name, int id, float hudX) where W : Weapon, new()
	{
		var w = Child(name, camera, Vector3.zero).AddComponent<W>();
		w.weaponName = name;
		w.idWeapon = id;
		w.ammoCapacity = 6;
		w.ammoStartStock = 3;
		w.ammoMaxStock = 10;
		w.ammoStockAdd = 2;
		w.cooldownTime = 0.2f;
		w.reloadTime = 1;
		w.casuReloadPress = 3;
		w.shootSoundEvent = "Play_tir_" + id;
		w.beginFireSoundEvent = "Play_debut_tir_" + id;
		w.stopFireSoundEvent = "Stop_tir_" + id;
		w.noMoreAmmoSound = "Play_plus_de_balles";
		w.reloadSound = "Play_recharge";
		w.noMoreAmmoReloadSound = "Play_plus_de_chargeur";
		// Both HUD styles are one shared GUIStyle instance.
		w.hudStyle = w.hudActiveStyle = new GUIStyle();
		// BuildLevel passes 0.02, 0.27, 0.52 and 0.77, steps of 0.25 that fit one 0.2-wide HUD
		// plus a 0.05 gap.
		w.hudPosition = new Vector2(hudX, 0.8f);
		w.hudSize = new Vector2(0.2f, 0.2f);
		w.balleFirstPositionInHUD = new Vector2(0.1f, 0.6f);
		w.balleSizeInHUD = new Vector2(0.05f, 0.3f);
		w.balleOffsetInHUD = new Vector2(0.06f, 0);
		w.textPositionInHUD = new Vector2(0.6f, 0.1f);
		w.textSizeInHUD = new Vector2(0.4f, 0.3f);
		// The crosshair is named after the weapon, e.g. "crosshair Pistol", distinct from the
		// calibration's "crosshair 1" to "crosshair 4".
		w.viseur = T("crosshair " + name);
		w.textureGunActif = T(name + " active", 400, 200);
		w.textureGunInactif = T(name, 400, 200);
		w.textureBalleActif = T("bullet active", 20, 40);
		w.textureBalleInactif = T("bullet", 20, 40);
		w.textureReloading = T("reload", 400, 100);
		w.noMoreAmmoAnim = Frames("no more ammo", 5, 400, 260);
		w.sizeTexture = 40;
		w.shootTexture1 = T("hit 1"); w.shootTexture2 = T("hit 2"); w.shootTexture3 = T("hit 3"); w.shootTexture4 = T("hit 4"); w.shootTexture5 = T("hit 5");
		// The four shot lists start empty, not null.
		w.positionShootList = new List<Vector3>();
		w.deltaShootList = new List<float>();
		w.timeHasShootList = new List<float>();
		w.textureShootList = new List<Texture>();
		return w;
	}

	/// <summary>
	/// Host.Prefab removes the object from the scene list, so it is only a template to copy with
	/// Instantiate. It gets no frame messages itself.
	/// </summary>
	static GameObject AmmoPrefab(string weapon)
	{
		var go = Host.Prefab(new GameObject(weapon + " ammo"));
		var m = go.AddComponent<Munitions>();
		m.weaponName = weapon;
		m.firstHalfLifeDuration = 10;
		m.secondHalfLifeDuration = 10;
		m.leftBackground = T("ammo left");
		m.rightBackground = T("ammo right");
		m.fullBackground = T("ammo timer");
		m.munition = T(weapon + " ammo");
		m.lootSound = "Play_munitions";
		return go;
	}

	/// <summary>
	/// The cover's nextWaypoint points back at the waypoint that owns it.
	/// </summary>
	static Cover AddCover(string name, GameObject parent, Vector3 position, Waypoint back)
	{
		var cover = Child(name, parent, position).AddComponent<Cover>();
		cover.nextWaypoint = back;
		return cover;
	}

	/// <summary>
	/// nothingProbability is the only setting that differs between the IAs made here.
	/// </summary>
	static IA AddIA(GameObject enemy, float nothingProbability, List<MunitionsLoot> loot)
	{
		var ia = enemy.AddComponent<IA>();
		ia.timeBeforeShootOnSpawn = 2;
		ia.timeBetweenShoot = 1.5f;
		ia.timeBeforeShootOnUncover = 1;
		ia.reloadTime = 2;
		ia.needReload = true;
		ia.ammo = 3;
		ia.shootSound = "Play_ennemi_tir";
		ia.beginFireSound = "Play_ennemi_debut_tir";
		ia.stopFireSound = "Stop_ennemi_tir";
		ia.reloadSound = "Play_ennemi_recharge";
		ia.probability = 1;
		ia.probabilityTouch = 0.5f;
		ia.nothingProbability = nothingProbability;
		ia.munitionsLoot = loot;
		ia.sounds = new List<string> { "Play_ennemi_voix" };
		return ia;
	}

	/// <summary>
	/// Every enemy receives the same loot list, so all of them drop from the same three weapon
	/// loots.
	/// </summary>
	static GameObject Enemy(string name, GameObject parent, Vector3 position, List<MunitionsLoot> loot)
	{
		var enemy = Child(name, parent, position);
		enemy.AddComponent<SphereCollider>().radius = 1;
		enemy.AddComponent<Rigidbody>();
		var animation = enemy.AddComponent<Animation>();
		animation.AddClip("Apparition", 1);
		animation.AddClip("Armement1", 1);
		foreach (string clip in new[] { "Tir1", "Tir2", "Tir3", "Tir4" }) animation.AddClip(clip, 0.3f);
		animation.AddClip("Mort", 0.5f);
		// The "base" and "jambes" children get the enemy's own world position, so they overlap it.
		Child("base", enemy, position).AddComponent<MeshRenderer>();
		Child("jambes", enemy, position).AddComponent<MeshRenderer>();
		// Each enemy carries two IA components, with nothingProbability 0.75 and 1, and both are
		// handed to its IASelector.
		enemy.AddComponent<IASelector>().lIA = new List<IA> { AddIA(enemy, 0.75f, loot), AddIA(enemy, 1, loot) };
		return enemy;
	}

	// The level: the tutorial stop, a combat stop with two waves, a path stop turned to the right, an animation stop, then the end.
	static void BuildLevel()
	{
		var camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		var move = camera.AddComponent<MoveController>();
		camera.AddComponent<AkListener>();
		var pistol = AddWeapon<Pistolet>(camera, "Pistol", 0, 0.02f);
		var automatic = AddWeapon<Pistolet>(camera, "Automatic", 1, 0.27f);
		// The automatic weapon overrides the defaults: autofire, a cooldown of 0.1 instead of 0.2,
		// and 20 rounds instead of 6.
		automatic.autofire = true;
		automatic.cooldownTime = 0.1f;
		automatic.ammoCapacity = 20;
		// AddWeapon returns Weapon, so the cast is needed to reach the Shotgun fields.
		var shotgun = (Shotgun)AddWeapon<Shotgun>(camera, "Shotgun", 2, 0.52f);
		shotgun.minShoots = 3;
		shotgun.maxShoots = 5;
		// The second player's pistol is tied to the first pistol and starts with no stock,
		// overriding the default of 3.
		var second = AddWeapon<Pistolet>(camera, "Pistol player 2", 3, 0.77f);
		second.isSecondWeapon = true;
		second.principalWeapon = pistol;
		second.ammoStartStock = 0;
		foreach (Pistolet p in new[] { pistol, automatic, second }) p.percentScreenWidthRadius = 0.5f;
		// The pistols get a radius of 0.5 and the shotgun 3.
		shotgun.percentScreenWidthRadius = 3;
		// List order follows the ids 0 to 3 given to AddWeapon.
		move.weapons = new List<Weapon> { pistol, automatic, shotgun, second };
		move.maxLifePoints = 5;
		move.timeToRegainLife = 1.5f;
		move.confiture = new List<Confiture> {
			new Confiture { hp = 1, texture = T("blood 2", 1920, 1080), soundHurt = "Play_blesse_2", soundRegainLife = "Play_soigne" },
			new Confiture { hp = 3, texture = T("blood 1", 1920, 1080), soundHurt = "Play_blesse_1", soundRegainLife = "Play_soigne" }
		};

		var level = new GameObject("Level");
		level.AddComponent<Action>().ciel = T("sky", 1024, 1024);
		level.AddComponent<TextureList>().textureList = Frames("decal", 2, 256, 256);
		Child("Ground", level, new Vector3(0, -2, 20)).AddComponent<MeshRenderer>();
		// There is one loot per weapon, each with probability 1. Because foreach keeps array
		// order, loot[0] is the Pistol loot used by the tutorial below.
		var loot = new List<MunitionsLoot>();
		foreach (string weapon in new[] { "Pistol", "Automatic", "Shotgun" })
		{
			var ml = Child(weapon + " loot", level, Vector3.zero).AddComponent<MunitionsLoot>();
			ml.munitions = AmmoPrefab(weapon);
			ml.probability = 1;
			loot.Add(ml);
		}

		// The waypoints run forward along z: tutorial at 0, combat at 10, path at 30, cutscene at
		// 40. Each stop's two covers sit at x = -3 and 3 on its own z.
		var tuto = Child("Tutorial", level, new Vector3(0, 0, 0)).AddComponent<TutoWayPoint>();
		tuto.leftCover = AddCover("Tutorial left cover", level, new Vector3(-3, 0, 0), tuto);
		tuto.rightCover = AddCover("Tutorial right cover", level, new Vector3(3, 0, 0), tuto);
		tuto.animCacheGauche = Frames("tutorial left", 3);
		tuto.animCacheDroite = Frames("tutorial right", 3);
		tuto.animCacheRecovered = Frames("tutorial recover", 3);
		tuto.animReload = Frames("tutorial reload", 42);
		tuto.munitions = loot[0].munitions;
		tuto.hudStyle = new GUIStyle();
		move.initialWaypoint = tuto;

		var combat = Child("Combat", level, new Vector3(0, 0, 10)).AddComponent<SceneWaypoint>();
		tuto.nextWaypoint = combat;
		combat.leftCover = AddCover("Combat left cover", level, new Vector3(-3, 0, 10), combat);
		combat.rightCover = AddCover("Combat right cover", level, new Vector3(3, 0, 10), combat);
		// Two waves: the first has two enemies at z = 20 with aliveBeforeNext 1 and timeBeforeNext
		// 20, and the second has one enemy with aliveBeforeNext 0. The enemies are children of the
		// combat waypoint.
		combat.ennemis = new List<EnnemyList> {
			new EnnemyList { ennemis = new List<GameObject> { Enemy("Enemy 1", combat.gameObject, new Vector3(-2, 0, 20), loot), Enemy("Enemy 2", combat.gameObject, new Vector3(2, 0, 20), loot) }, aliveBeforeNext = 1, timeBeforeNext = 20 },
			new EnnemyList { ennemis = new List<GameObject> { Enemy("Enemy 3", combat.gameObject, new Vector3(0, 0, 20), loot) }, aliveBeforeNext = 0 }
		};

		var path = Child("Path", level, new Vector3(0, 0, 30)).AddComponent<PathWaypoint>();
		// A y rotation of 90 degrees turns the path's forward axis from +z to +x.
		path.transform.rotation = Quaternion.Euler(0, 90, 0);
		path.ambiance = "Play_ambiance";
		combat.nextWaypoint = path;
		// The cutscene waypoint gets no nextWaypoint, which makes it the last stop in the chain.
		// It has five frames at 10 fps and an animDuration of 1.5 within a waypointDuration of 2.
		var anim = Child("Cutscene", level, new Vector3(0, 0, 40)).AddComponent<AnimWaypoint>();
		anim.waypointDuration = 2;
		anim.animDuration = 1.5f;
		anim.fps = 10;
		anim.lAnimation = Frames("cutscene", 5);
		path.nextWaypoint = anim;

		// The lens flare lies ahead of the last waypoint and has a timeToLive of 3.
		var flare = Child("Lens flare", level, new Vector3(0, 10, 50));
		flare.AddComponent<LensFlare>();
		flare.AddComponent<FlareTimeToLive>().timeToLive = 3;
	}
}
