/*
 * An ammo pickup shown as an on-screen gauge. Start finds the Weapon on the object named
 * weaponName, and Update destroys the pickup once both durations have passed. Loot plays
 * lootSound, adds a stock refill to that weapon and destroys the pickup. OnGUI empties the gauge
 * over the pickup's lifetime: the first duration covers 0 to 50 percent and the second covers 50
 * to 100.
 */
using UnityEngine;

public class Munitions : MonoBehaviour {
	public float firstHalfLifeDuration;
	public float secondHalfLifeDuration;
	public string weaponName;
	public float fullBackgroundTop = 0;
	public float fullBackgroundBottom = 1;
	private Weapon weapon;
	private float initTime;
	public float y;
	public bool isRight;
	public Texture2D leftBackground;
	public Texture2D rightBackground;
	public Texture2D fullBackground;
	public Texture2D munition;
	public string lootSound;

	// Use this for initialization
	void Start () {
		initTime = Time.time;
		weapon = (Weapon) GameObject.Find(weaponName).GetComponent(typeof(Weapon));
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time > initTime + firstHalfLifeDuration + secondHalfLifeDuration) {
			Destroy(gameObject);
		}
	}

	public void LeaveWaypoint()
	{
		Destroy(gameObject);
	}

	public void Loot() {
		AkSoundEngine.PostEvent (lootSound, Camera.mainCamera.gameObject);
		weapon.AddAmmoToStock();
		Destroy(gameObject);
	}

	void OnGUI()
	{
		// Example: with firstHalfLifeDuration 4 and t 2, percent is 25; with
		// secondHalfLifeDuration 6 and t 7, percent is 50 + 3*50/6 = 75.
		float t = Time.time - initTime;
		int percent = 0;
		if (t < firstHalfLifeDuration) {
			percent = (int) (t*50/firstHalfLifeDuration);
		} else {
			t -= firstHalfLifeDuration;
			percent = 50 + (int) (t*50/secondHalfLifeDuration);
		}
		if (percent < 0) {
			percent = 0;
		}		
		if (percent > 100) {
			percent = 100;
		}
		int size = 150*Screen.width/1920;
		Rect rect = new Rect (isRight ? Screen.width-size-20 : 20, y, size, size);

		GUI.DrawTexture (rect, isRight ? rightBackground : leftBackground);
		// heightRatio is the unconsumed share of the fill band; with top 0, bottom 1 and percent
		// 25 it is 0.75, so the fill starts a quarter of the way down the icon and shows the lower
		// three quarters of fullBackground.
		float heightRatio = (fullBackgroundBottom-fullBackgroundTop) * (100-percent) / 100;
		GUI.DrawTextureWithTexCoords (
			new Rect (isRight ? Screen.width-size-20 : 20, 
			          y + (fullBackgroundTop + (fullBackgroundBottom-fullBackgroundTop)*percent /100)*size, 
			          size, size*heightRatio), fullBackground,
			new Rect (0, 1-fullBackgroundBottom, 1, heightRatio));

		GUI.DrawTexture (rect, munition);
	}
}
