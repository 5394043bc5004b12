/*
 * A tutorial stop with four steps in order: move to the left cover, then to the right cover, then
 * have ammo in an enabled weapon, then get life back to maximum. OnGUI shows a full-screen
 * animation for the first step not yet done. Moving to a cover disables this component and hands
 * the move to moveController. Each later OnEnable checks the flags and, once every step is done
 * and life is full, advances to the next waypoint a single time.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutoWayPoint : Waypoint
{
	private bool cacheAgauche;
	private bool cacheAdroite;
	private bool hasReloaded;
	private bool hasRecovered;
	public GUIStyle hudStyle;
	public Cover leftCover;
	public Cover rightCover;
	public List<Texture2D> animCacheGauche;
	public List<Texture2D> animCacheDroite;
	public List<Texture2D> animCacheRecovered;
	public List<Texture2D> animReload;
	private float animStartTime;
	public GameObject munitions;
	private bool hasDroppedMunitions;
	public float leftCoverMoveDuration = 1;
	public float rightCoverMoveDuration = 1;
	public int animFPS = 30;

	protected override void Start ()
	{
		base.Start ();
	}

	protected override void OnEnable ()
	{
		base.OnEnable ();
		// Restarting the clock on each enable replays the current step's animation from its first
		// image.
		animStartTime = Time.time;
		MoveController cameraMoveController = Camera.mainCamera.gameObject.GetComponent<MoveController> ();
		if (cameraMoveController.currentLife == cameraMoveController.maxLifePoints && !hasRecovered
		    && cacheAdroite && cacheAgauche && hasReloaded) {
			hasRecovered = true;
			GoToNextWaypoint ();
		}
	}

	void Update ()
	{
		// Gestures and checks are ignored during the first two seconds since the game started.
		if (Time.time > 2) {
			if (cacheAgauche && cacheAdroite && !hasReloaded) {
				bool hasAmmo = false;
				foreach (Weapon weapon in Camera.mainCamera.gameObject.GetComponentsInChildren<Weapon> ()) {
					if (weapon.enabled && weapon.ammo > 0) {
						hasAmmo = true;
						break;
					}
				}
				if (hasAmmo) {
					hasReloaded = true;
					animStartTime = Time.time;
					// Life drops to 3 here, so OnEnable's full-life check needs the recovery step
					// before the tutorial moves on.
					Camera.mainCamera.gameObject.GetComponent<MoveController> ().currentLife = 3;
				}
			}
			if (cacheAgauche && !hasDroppedMunitions) {
				Munitions dropped = ((GameObject) Instantiate (munitions)).GetComponent<Munitions> ();
				dropped.isRight = true;
				dropped.transform.parent = rightCover.transform;
				dropped.y = rightCover.GetComponentsInChildren<Munitions> ().Length * 60;
				hasDroppedMunitions = true;
			}
			Munitions[] rightMunitions = rightCover.GetComponentsInChildren<Munitions> ();
			for (int i = 0; i < rightMunitions.Length; i++) {
				// Pickups are stacked around the vertical middle of the screen using integer
				// maths. At 1080 pixels with two pickups they sit at y 390 and 540, overriding the
				// y set when the pickup was dropped.
				rightMunitions[i].y = Screen.height / 2 + 75 * Screen.height / 1080 * (i * 2 - rightMunitions.Length);
			}
			switch (Controllers.GetInstance ().positionController.GetPosition ()) {
			case PositionController.Position.COVER_RIGHT:
				GoToRightCover ();
				break;
			case PositionController.Position.COVER_LEFT:
				GoToLeftCover ();
				break;
			}
		}
	}

	public override bool IsCover ()
	{
		return false;
	}

	public void GoToLeftCover ()
	{
		enabled = false;
		animStartTime = Time.time;
		cacheAgauche = true;
		moveController.GoFromToAndEnable (gameObject, leftCover.gameObject, leftCover, leftCoverMoveDuration);
	}

	public void GoToRightCover ()
	{
		enabled = false;
		animStartTime = Time.time;
		// The right cover only counts once the left one is done.
		if (cacheAgauche) {
			cacheAdroite = true;
		}
		moveController.GoFromToAndEnable (gameObject, rightCover.gameObject, rightCover, rightCoverMoveDuration);
	}

	// Image courante d'une animation jouee une seule fois puis figee sur la derniere image
	private Texture2D GetOneShotFrame (List<Texture2D> anim)
	{
		// Example: animFPS 30 and 0.5 s since animStartTime give image 15, clamped to the last
		// image.
		return anim[Mathf.Min (anim.Count - 1, Mathf.FloorToInt ((Time.time - animStartTime) * animFPS))];
	}

	void OnGUI ()
	{
		Rect screenRect = new Rect (0, 0, Screen.width, Screen.height);
		if (!cacheAgauche) {
			GUI.DrawTexture (screenRect, GetOneShotFrame (animCacheGauche), ScaleMode.ScaleToFit);
		} else if (!cacheAdroite) {
			GUI.DrawTexture (screenRect, GetOneShotFrame (animCacheDroite), ScaleMode.ScaleToFit);
		} else if (!hasReloaded) {
			Texture texture = null;
			float frames = (Time.time - animStartTime) * animFPS;
			// The reload animation plays images 0 to 41 once, then loops every 77 images: 30 on
			// the last image, 9 stepping back from it, 30 on image 34, then images 34 to 41
			// forward.
			if (frames < 42) {
				texture = animReload[(int) frames];
			} else {
				int loopFrame = (int) (frames - 42);
				loopFrame %= 77;
				if (loopFrame < 30) {
					texture = animReload[animReload.Count - 1];
				} else if (loopFrame < 39) {
					texture = animReload[animReload.Count + 29 - loopFrame];
				} else if (loopFrame < 69) {
					texture = animReload[34];
				} else {
					texture = animReload[34 + loopFrame - 69];
				}
			}
			GUI.DrawTexture (screenRect, texture, ScaleMode.ScaleToFit);
		} else if (!hasRecovered) {
			GUI.DrawTexture (screenRect, GetOneShotFrame (animCacheRecovered), ScaleMode.ScaleToFit);
		}
	}
}
