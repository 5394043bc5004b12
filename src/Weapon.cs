/*
 * A gun driven by a per-weapon input controller looked up by idWeapon. Update handles firing with
 * a cooldown in single or automatic mode, dry fire, reloading by holding the input or by quick
 * repeated presses, and a no-ammo animation state machine; subclasses supply Shoot. Shoot fills
 * four parallel lists with one entry per hit marker, and OnGUI draws them until fire stops, along
 * with the crosshair and an ammo HUD scaled to the screen. ammoStock counts spare clips, and a
 * second-player weapon forwards it to principalWeapon so both share one stock.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class Weapon : MonoBehaviour {
	private enum AngularDirection {
		CLOCKWISE,
		TRIGONOMETRIC,
		STOP
	}
	/// <summary>
	/// The no-ammo animation plays forward in NORMAL while clip and stock are both empty, holds its
	/// last image in STOP, plays backward in REVERSE once ammo returns, and ends in HIDDEN.
	/// </summary>
	private enum NoMoreAmmoAnimState {
		HIDDEN,
		NORMAL,
		STOP,
		REVERSE
	}
	private Controllers controllers;
	public string shootSoundEvent;
	public string beginFireSoundEvent;
	public string stopFireSoundEvent;
	public string noMoreAmmoSound;
	public string reloadSound;
	public string noMoreAmmoReloadSound;
	/// <summary>
	/// Seconds the reload input must be held before Reload runs.
	/// </summary>
	public float reloadTime = 3.0f;
	/// <summary>
	/// Number of reload presses, each within casuReloadTimeBeforeClear of the previous one, that
	/// forces an immediate reload; 0 disables this.
	/// </summary>
	public int casuReloadPress = 0;
	private float casuReloadStart;
	private int casuReloadCount;
	private float casuReloadLast;
	/// <summary>
	/// If a series of quick reload presses spans at least this many seconds, the press that reaches
	/// it reloads; 0 disables this.
	/// </summary>
	public float casuReloadTime = 1.5f;
	public float casuReloadTimeBeforeClear = 0.5f;
	public int idWeapon;

	public int ammo;
	public int ammoCapacity;
	public int ammoShooted { get; private set; }
	public int ammoStartStock;
	private int _ammoStock;
	public int ammoMaxStock;
	public int ammoStockAdd;
	/// <summary>
	/// Reads and writes go to principalWeapon when isSecondWeapon is set, so principalWeapon must
	/// be assigned in that case.
	/// </summary>
	public int ammoStock {
		get {
			if(isSecondWeapon)
				return principalWeapon.ammoStock;
			return _ammoStock;
		}
		set {
			if(isSecondWeapon)
				principalWeapon.ammoStock = value;
			else
				_ammoStock = value;
		}
	}
	
	private uint[] soundEventIds;

	// Intervalle minimum entre deux tirs (en secondes)
	public float cooldownTime;

	public bool autofire = false;
	private bool wasShooting = false;
	// a cause des cooldown, on peut etre en train de tirer 
	// mais en fait pas de tirer
	private bool isShootSoundStopped = false;

	/// <summary>
	/// Earliest time the next shot may fire; each attempt, dry or not, pushes it cooldownTime
	/// ahead.
	/// </summary>
	private float nextShootTime = 0.0f;
	
	public LensFlare flare;

	public bool isActive = false;
	
	// Hud commons parameters
	public GUIStyle hudStyle;
	public GUIStyle hudActiveStyle;
	public string weaponName;
	public Vector2 hudPosition;
	public Vector2 hudPositionTwoPlayers;	// handled by HUD controller
	public Vector2 hudSize;				// relative size
	public Vector2 hudPositionOver;
	public Vector2 hudPositionTwoPlayersOver;	// handled by HUD controller
	// Hud ammo specific parameters
	public Vector2 balleFirstPositionInHUD;		// position of first bullet in percents of the original hud pic (can be <0 or >1)
	public Vector2 balleSizeInHUD;				// size of bullets in percents of the original hud pic (should stay between 0 and 1)
	public Vector2 balleOffsetInHUD;				// offset of bullets in percents of the original hud pic (can be <0 or >1)
	public Vector2 textPositionInHUD;		
	public Vector2 textSizeInHUD;
	
	// nb of seconds to display hud after having aimed
	public float activeTimeDuration = 1f;
	
	private MoveController moveController;
	private float nextReloadTime;
	
	// Viseur
	public Texture2D viseur;
	
	// Hud Textures
	public Texture textureGunActif;
	public Texture textureGunInactif;
	public Texture textureBalleActif;
	public Texture textureBalleInactif;
	public Texture textureReloading;

	public int noMoreAmmoAnimFPS = 30;
	public List<Texture2D> noMoreAmmoAnim;
	private int noMoreAmmoAnimIdAct = 0;
	private float noMoreAmmoAnimNextFrameTime;
	private NoMoreAmmoAnimState noMoreAmmoAnimState = NoMoreAmmoAnimState.HIDDEN;

	private float lastActiveTime;
	
	//clique hit
	
	public Vector3 shootTarget;
	public int sizeTexture;
	public Texture shootTexture1;
	public Texture shootTexture2;
	public Texture shootTexture3;
	public Texture shootTexture4;
	public Texture shootTexture5;
	public bool hasShoot=false;
	public float timeHasShoot;
	public float deltaTime;
	public bool isSecondWeapon;
	public Weapon principalWeapon;
	
	
	public List<Vector3> positionShootList;
	public List<float> deltaShootList;
	public List<float> timeHasShootList;
	public List<Texture> textureShootList;

	void Awake ()
	{
		// Second-player weapons remove themselves in one-player games, adding no stock.
		if(isSecondWeapon && !Options.GetInstance().TwoPlayers)
			Destroy(this);
		else
			ammoStock += ammoStartStock;
	}

	// Use this for initialization
	void Start () {
		moveController = Camera.mainCamera.GetComponent<MoveController>();
		controllers =  GameObject.Find("CONTROLLERS").GetComponent<Controllers>();
		nextReloadTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Aiming alone keeps the HUD in its active look for activeTimeDuration.
		if(controllers.weaponController.IsAiming(idWeapon)) {
			lastActiveTime = Time.time;
		}
		if(moveController.CanShoot() && controllers.weaponController.IsShooting(idWeapon)) {
			nextReloadTime = 0;
			// Without autofire, only the first frame of a press fires; with it, every frame past
			// the cooldown does.
			if(autofire || !wasShooting) {
				if(Time.time < nextShootTime) {
					Cooldown();
				} else {
					nextShootTime = Time.time + cooldownTime;
					if(ammo == 0) {
						// Marked so that releasing the trigger after a dry shot posts no stop-fire
						// event.
						isShootSoundStopped = true;
						AkSoundEngine.PostEvent(noMoreAmmoSound, gameObject);
					} else {
						// A round is spent even when the weapon is not aiming, but no ray is cast
						// in that case.
						if(controllers.weaponController.IsAiming(idWeapon)) {
							Shoot(controllers.weaponController.GetPosition(idWeapon));
						}
						ammo--;
						ammoShooted++;
						if(!wasShooting)
							AkSoundEngine.PostEvent(beginFireSoundEvent, gameObject);

						AkSoundEngine.PostEvent(shootSoundEvent, gameObject);
					}
				}
			}
			wasShooting = true;
		} 
		else
		{
			// On the frame after the trigger is released, only the stop event is posted, so reload
			// input is not read on that frame.
			if(wasShooting && ! isShootSoundStopped) 
			{
				AkSoundEngine.PostEvent(stopFireSoundEvent, gameObject);
			}
			else if(controllers.weaponController.IsReloading(idWeapon)) {
				// A fresh press (nextReloadTime 0, which releasing sets) starts the hold timer and
				// counts toward a quick series. With casuReloadTimeBeforeClear 0.5 and
				// casuReloadPress 3, presses at 10.0, 10.3 and 10.55 s count 1, 2 and 3, and the
				// third press reloads at once.
				if(nextReloadTime == 0) {
					nextReloadTime = Time.time + reloadTime;
					if (casuReloadLast + casuReloadTimeBeforeClear < Time.time) {
						casuReloadLast = Time.time;
						casuReloadStart = Time.time;
						casuReloadCount = 1;
					} else {
						casuReloadLast = Time.time;
						casuReloadCount ++;
					}
					if (casuReloadPress > 0 && casuReloadCount >= casuReloadPress) {
						Reload ();
					} else if (casuReloadTime > 0 && casuReloadTime <= (Time.time - casuReloadStart)) {
						Reload ();
					}
				} else if(Time.time >= nextReloadTime) {
					// Holding past reloadTime reloads; Reload then sets nextReloadTime to
					// infinity, so a continued hold does nothing until the input is released.
					Reload ();
				}
			}
			else
			{
				nextReloadTime=0;
			}
			isShootSoundStopped = false;
			wasShooting = false;
		}
		switch(noMoreAmmoAnimState) {
			case NoMoreAmmoAnimState.HIDDEN:
				if(ammoStock == 0 && ammo == 0) {
					noMoreAmmoAnimState = NoMoreAmmoAnimState.NORMAL;
					noMoreAmmoAnimIdAct = 0;
					noMoreAmmoAnimNextFrameTime = Time.time + 1f/noMoreAmmoAnimFPS;
				}
				break;
			case NoMoreAmmoAnimState.NORMAL:
				if(ammoStock == 0 && ammo == 0) {
					// The loop catches up on skipped images: at 30 FPS, a 0.1 s frame advances
					// about three images.
					while(Time.time > noMoreAmmoAnimNextFrameTime) {
						noMoreAmmoAnimNextFrameTime += 1f/noMoreAmmoAnimFPS;
						noMoreAmmoAnimIdAct++;
					}
					if(noMoreAmmoAnimIdAct >= noMoreAmmoAnim.Count) {
						noMoreAmmoAnimIdAct = noMoreAmmoAnim.Count - 1;
						noMoreAmmoAnimState = NoMoreAmmoAnimState.STOP;
					}
				} else {
					noMoreAmmoAnimNextFrameTime = Time.time + 1f/noMoreAmmoAnimFPS;
					noMoreAmmoAnimState = NoMoreAmmoAnimState.REVERSE;
				}
				break;
			case NoMoreAmmoAnimState.REVERSE:
				if(!(ammoStock == 0 && ammo == 0)) {
					while(Time.time > noMoreAmmoAnimNextFrameTime) {
						noMoreAmmoAnimNextFrameTime += 1f/noMoreAmmoAnimFPS;
						noMoreAmmoAnimIdAct--;
					}
					// At image 0 or below the animation is hidden again; NORMAL and REVERSE can
					// swap mid-play, continuing from the current image.
					if(noMoreAmmoAnimIdAct <= 0) {
						noMoreAmmoAnimState = NoMoreAmmoAnimState.HIDDEN;
					}
				} else {
					noMoreAmmoAnimNextFrameTime = Time.time + 1f/noMoreAmmoAnimFPS;
					noMoreAmmoAnimState = NoMoreAmmoAnimState.NORMAL;
				}
				break;
			case NoMoreAmmoAnimState.STOP:
				if(!(ammoStock == 0 && ammo == 0)) {
					noMoreAmmoAnimNextFrameTime = Time.time + 1f/noMoreAmmoAnimFPS;
					noMoreAmmoAnimState = NoMoreAmmoAnimState.REVERSE;
				}
				break;
		}
	}
	
	protected virtual void Cooldown() {}
	
	/// <summary>
	/// With stock left, one clip is taken from the stock and the clip is refilled to ammoCapacity,
	/// so rounds still in the clip are not kept; with no stock, only noMoreAmmoReloadSound plays.
	/// </summary>
	public void Reload() {
		if(ammoStock == 0) {
			AkSoundEngine.PostEvent(noMoreAmmoReloadSound, gameObject);
		} else {
			AkSoundEngine.PostEvent(reloadSound, gameObject);
			controllers.weaponController.ReloadDone(idWeapon);
			ammoStock--;
			ammo = ammoCapacity;
		}
		// Infinity blocks the hold timer until the input is released, and clearing casuReloadLast
		// makes the next press start a new series.
		nextReloadTime = float.PositiveInfinity;
		casuReloadLast = 0;
	}

	protected abstract void Shoot(Vector3 position);
	
	public void AddAmmoToStock() {
		ammoStock += ammoStockAdd;
		// The stock counts clips, so it alone is capped at the maximum; the rounds in the clip don't count.
		if(ammoStock > ammoMaxStock)
			ammoStock = ammoMaxStock;
	}
	
	/// <summary>
	/// True within activeTimeDuration seconds of the last aim; the default is 1 s.
	/// </summary>
	public bool WasRecentlyActive() {
		return (Time.time - lastActiveTime) < activeTimeDuration;
	}

	void OnGUI()
	{
		if (controllers.weaponController.IsAiming(idWeapon)) {
			Vector3 pos = controllers.weaponController.GetPosition(idWeapon);
			// Controller positions use screen coordinates with y upward, while GUI rects use y
			// downward, hence Screen.height - pos.y; the crosshair is centred on that point.
			GUI.Label(new Rect (pos.x - viseur.width/2, Screen.height-pos.y - viseur.height/2, viseur.width, viseur.height), viseur);
		}
		Texture textureGun = WasRecentlyActive() ? textureGunActif : textureGunInactif;
		// dimensions hud respectant l'aspect en 16:9 et occupant au maximum les dimensions relatives de hudSize
		float ratioX = hudSize.x*Screen.width/textureGun.width;
		float ratioY = hudSize.y*Screen.height/textureGun.height;
		float ratioConserve = Mathf.Min (ratioX, ratioY);
		int hudWidth = (int) (textureGun.width * ratioConserve);
		int hudHeight = (int) (textureGun.height * ratioConserve);
		
		int hudX = (int) (hudPosition.x * Screen.width);
		int hudY = (int) (hudPosition.y * Screen.height);
	
		if(noMoreAmmoAnimState != NoMoreAmmoAnimState.HIDDEN) {
			Texture2D tex = noMoreAmmoAnim[noMoreAmmoAnimIdAct];
			// The no-ammo image may be taller than the gun texture; the extra height, scaled by
			// the same ratio, extends upward so the bottoms of both images line up.
			int additionalHeight = (int) ((tex.height - textureGun.height) * ratioConserve);
			GUI.DrawTexture(new Rect(hudX, hudY-additionalHeight, hudWidth, hudHeight+additionalHeight), tex);
		}
		GUI.DrawTexture(new Rect(hudX, hudY, hudWidth, hudHeight), textureGun, ScaleMode.ScaleAndCrop);
		Texture textureMunitions = WasRecentlyActive() ? textureBalleActif : textureBalleInactif;
		// ammo
		for(int i=0; i < ammo; i++) {
			// Bullet i sits at balleFirstPositionInHUD plus i times balleOffsetInHUD, all as
			// fractions of the HUD size.
			GUI.DrawTexture(new Rect((int) (hudX + hudWidth*(balleFirstPositionInHUD.x + balleOffsetInHUD.x * i)), 
			                         (int) (hudY + hudHeight * (balleFirstPositionInHUD.y + balleOffsetInHUD.y * i)), 
			                         (int) (balleSizeInHUD.x * hudWidth), (int) (balleSizeInHUD.y * hudHeight)),
			                textureMunitions, ScaleMode.StretchToFill);
		}
		//Texte
		GUI.Label (new Rect((int) (hudX + textPositionInHUD.x * hudWidth), (int) (hudY + textPositionInHUD.y * hudHeight),
		                    (int) (textSizeInHUD.x * hudWidth), (int) (textSizeInHUD.y * hudHeight)), "/"+ammoStock, 
		           WasRecentlyActive() ? hudActiveStyle : hudStyle);
		// reload
		if(ammo == 0 && ammoStock > 0)
			GUI.DrawTexture(new Rect(hudX, hudY + (int) ((textureGun.height - textureReloading.height)/2*ratioConserve), hudWidth, (int) (textureReloading.height*ratioConserve)), textureReloading);
		
		//clique hit
		
		if(hasShoot)
		{
			// hasShoot is only cleared here, once every marker has been removed.
			if(positionShootList.Count==0){
				hasShoot=false;
			}
			for(int i=0; i<positionShootList.Count; i++)			
			{
				Vector3 shootPosition=positionShootList[i];
				float delta=deltaShootList[i];
				float timeShoot=timeHasShootList[i];
				Texture shootTexture=textureShootList[i];
				
				// Marker base size, scaled with screen width.
				int dynSizeTexture = sizeTexture * Screen.width/1920;
				
				// delta grows by Time.deltaTime on every OnGUI call, and Unity may call OnGUI
				// several times per frame for different events. sizeTexture is scaled from a
				// 1920-pixel width, so 64 becomes 32 at 960.
				delta+=Time.deltaTime;	
				
				// Marker side: it grows from 0 to a tenth of dynSizeTexture over the first 0.1,
				// then is (2 - delta) times it, going from 1.9 to 1.8, then stays at 1.8 times it;
				// with dynSizeTexture 64 and delta 0.15 the side is 118.4 pixels.
				if(delta<0.1)
				{
					GUI.DrawTexture(new Rect(shootPosition.x-dynSizeTexture*delta/2, Screen.height-shootPosition.y-dynSizeTexture*delta/2,dynSizeTexture*delta, dynSizeTexture*delta), shootTexture, ScaleMode.ScaleToFit);
				}
				else if(delta<0.2)
				{
					GUI.DrawTexture(new Rect(shootPosition.x-dynSizeTexture*(2-delta)/2, Screen.height-shootPosition.y-dynSizeTexture*(2-delta)/2,dynSizeTexture*(2-delta), dynSizeTexture*(2-delta)), shootTexture, ScaleMode.ScaleToFit);
				}					                  								 
				else 
				{
					GUI.DrawTexture(new Rect(shootPosition.x-dynSizeTexture*1.8f/2, Screen.height-shootPosition.y-dynSizeTexture*1.8f/2,dynSizeTexture*1.8f, dynSizeTexture*1.8f), shootTexture, ScaleMode.ScaleToFit);
				}	
				// Writes the advanced delta back, since the local variable is a copy.
				deltaShootList[i]=delta;
				
				// Markers stay while firing continues and are removed 0.2 s after their shot once
				// fire stops; the next marker then stands at index i.
				if(Time.time>timeShoot+0.2 && wasShooting==false)
				{
					positionShootList.RemoveAt(i);
					deltaShootList.RemoveAt(i);
					timeHasShootList.RemoveAt(i);
					textureShootList.RemoveAt(i);	
					i--;
				}
				
			}	
		}	
	}
	
	/// <summary>
	/// Returns the rounds in the clip, not the stock.
	/// </summary>
	public int GetAmmo() {
		return ammo;
	}
}
