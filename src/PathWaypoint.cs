/*
 * A pass-through waypoint: each Update posts its ambiance sound event and calls GoToNextWaypoint.
 */
using UnityEngine;

public class PathWaypoint : Waypoint {
	
	public string ambiance;
	
	void Update () {
		AkSoundEngine.PostEvent(ambiance, Camera.mainCamera.gameObject);
		GoToNextWaypoint();
	}
	
	public override bool IsCover()
	{
		return true;
	}
}
