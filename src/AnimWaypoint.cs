/*
 * A waypoint that plays a full-screen texture animation and moves on after a fixed time. OnEnable
 * stamps the start time, Update leaves after waypointDuration seconds, and OnGUI draws frames only
 * during animDuration.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimWaypoint : Waypoint {
	
	public float waypointDuration;
	public float animDuration;
	public int fps = 30;
	
	public bool loop;
	
	public List<Texture2D> lAnimation;
	
	private float animStartTime;
	
	protected override void OnEnable()
	{
		base.OnEnable();
		animStartTime = Time.time;
	}
	
	public override bool IsCover()
	{
		return false;
	}
	
	void Update () {
		if (Time.time > animStartTime + waypointDuration) {
			GoToNextWaypoint();
		}
	}
	
	void OnGUI () {
		if (Time.time < animStartTime + animDuration) {
			// At fps 30, an elapsed time of 1.5 s gives frame 45. Looping wraps the frame by the
			// list size; otherwise it holds on the last frame.
			int currFrame = Mathf.FloorToInt((Time.time - animStartTime) * fps);
			
			int i;
			if (loop) {
				i = currFrame % lAnimation.Count;
			} else {
				i = Mathf.Min(currFrame, lAnimation.Count - 1);
			}
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), lAnimation[i], ScaleMode.ScaleAndCrop);
		}
	}
}
