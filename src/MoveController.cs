/*
 * Tracks the player's waypoint, the camera move between waypoints, and life. Moving or standing at
 * a cover waypoint counts as cover, which blocks shooting and being hit and refills life once
 * timeToRegainLife has passed after entering cover. Confiture entries are damage stages chosen by
 * life threshold, each with an overlay texture and sound events.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Confiture
{
	public int hp;
	public Texture2D texture;
	public string soundHurt;
	public string soundRegainLife;
}

public class MoveController : MonoBehaviour
{
	private bool isMoving = false;
	private GameObject origin;
	private GameObject destination;
	private MonoBehaviour toEnable;
	private float startMoveTime;
	private float duration;
	
	public List<Weapon> weapons;
	private Waypoint currentWaypoint;
	
	public int maxLifePoints;
	public float timeToRegainLife;
	
	public int currentLife;
	private float timeLifeRegain;
	
	public Waypoint initialWaypoint;
	
	public List<Confiture> confiture;
	public Confiture confitureAct;

	// Use this for initialization
	
	private bool init = false;
	/// <summary>
	/// Guarded by init so setup runs only on the first enable: every Waypoint except
	/// initialWaypoint is disabled.
	/// </summary>
	void OnEnable()
	{
		if( init )
		{
			return;
		}
		init = true;
		confitureAct = null;
		foreach( GameObject o in FindSceneObjectsOfType(typeof(GameObject)) )
		{
			Waypoint w = o.GetComponent<Waypoint>();
			if( w!=null && w!=initialWaypoint )
			{
				w.enabled = false;
			}
		}
		currentWaypoint = initialWaypoint;
	}
	
	public bool IsCover()
	{
		return isMoving || (currentWaypoint != null && currentWaypoint.IsCover());
	}
	
	void Start()
	{
		currentLife = maxLifePoints;
	}
	
	public void SetCurrentWaypoint( Waypoint waypoint )
	{
		// The regain timer starts only on the change from uncovered to cover, so moving between
		// cover waypoints does not push it back.
		if( !IsCover() && waypoint.IsCover() )
		{
			timeLifeRegain = Time.time + timeToRegainLife;
		}
		currentWaypoint = waypoint;
	}

	void Update ()
	{
		// Refills every frame in cover once the timer has passed; the regain sound plays only if a
		// damage stage was shown.
		if( IsCover() && Time.time >= timeLifeRegain)
		{
			currentLife = maxLifePoints;
			if( confitureAct!=null )
			{
				AkSoundEngine.PostEvent(confitureAct.soundRegainLife, Camera.mainCamera.gameObject);
				confitureAct = null;
			}
		}
		
		// Scans from the start and stops at the active stage, so only earlier entries can replace
		// it: with stages hp 1 then hp 3, life 3 activates hp 3, and life 1 later switches to hp
		// 1.
		foreach( Confiture c in confiture )
		{
			if( c == confitureAct )
				break;
			if( currentLife <= c.hp )
			{
				confitureAct = c;
				AkSoundEngine.PostEvent(c.soundHurt, Camera.mainCamera.gameObject);
				break;
			}
		}
		
		if( isMoving )
		{
			float d = Time.time - startMoveTime;
			if( d>duration )
			{
				d = duration;
			}
			// Linear move with d clamped to duration; at the end the camera snaps to the
			// destination and toEnable is enabled.
			Camera.mainCamera.transform.position = origin.transform.position + (destination.transform.position-origin.transform.position) * d /duration;
			Camera.mainCamera.transform.rotation = Middle(origin.transform.rotation, destination.transform.rotation, d/duration);
			if( d == duration ) {
				isMoving = false;
				Camera.mainCamera.transform.position = destination.transform.position;
				Camera.mainCamera.transform.rotation = destination.transform.rotation;
				toEnable.enabled = true;
			}
		}

	}
		
	void OnGUI()
	{
		if (confitureAct!=null && confitureAct.texture!=null)
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), confitureAct.texture, ScaleMode.StretchToFill);
	}
	
	/// <summary>
	/// Component-wise blend: mult 0.5 gives the average of each of x, y, z and w.
	/// </summary>
	private Quaternion Middle(Quaternion a, Quaternion b, float mult)
	{
		Quaternion result;
		result.x = a.x + (b.x-a.x)*mult;
		result.y = a.y + (b.y-a.y)*mult;
		result.z = a.z + (b.z-a.z)*mult;
		result.w = a.w + (b.w-a.w)*mult;
		return result;
	}
	
	public void GoFromToAndEnable( GameObject from, GameObject to, MonoBehaviour enable, float duration )
	{
		// Moving counts as cover, so starting a move while uncovered starts the regain timer.
		if( !IsCover() )
		{
			timeLifeRegain = Time.time + timeToRegainLife;
		}
		isMoving = true;

		origin = from;
		destination = to;
		startMoveTime = Time.time;
		this.duration = duration;
		toEnable = enable;
	}
	
	public void BeShooted()
	{
		if( !IsCover() )
		{
			AkSoundEngine.PostEvent("Play_impact", Camera.mainCamera.gameObject);
			// Life only drops while uncovered; reaching exactly 0 stops all sounds and loads
			// GameOver.
			if( --currentLife == 0 )
			{
				AkSoundEngine.StopAll();
				Application.LoadLevel("GameOver");
			}
		}
	}
	
	public void DrawConfiture()
	{
		foreach( Confiture c in confiture )
		{
			if( c == confitureAct )
				break;
			if( currentLife <= c.hp )
			{
				confitureAct = c;
				break;
			}
		}
	}
	
	public Waypoint GetCurrentWaypoint()
	{
		return currentWaypoint;
	}
	
	void OnDisable()
	{
	}
	
	public bool CanShoot()
	{
		return !IsCover();
	}
	
	public bool CanBeShooted()
	{
		return !IsCover();
	}
}
