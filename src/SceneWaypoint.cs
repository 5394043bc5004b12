/*
 * Runs a combat stop. Awake hides the enemy waves listed in ennemis, and Update releases them one
 * at a time, moving on once no waves remain and the last wave's wait condition is met. When the
 * position controller reports a left or right cover, the waypoint disables itself and moves to the
 * matching Cover through moveController. Every frame it also stacks both covers' Munitions
 * vertically around the middle of the screen.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class EnnemyList
{
	public List<GameObject> ennemis;
	/// <summary>
	/// aliveBeforeNext is how many of the active enemies may remain before the next wave starts.
	/// timeBeforeNext is a time limit in seconds, and -1 means there is no limit.
	/// </summary>
	public int aliveBeforeNext;
	public float timeBeforeNext = -1;
}

public class SceneWaypoint : Waypoint {
	
	public Cover leftCover;
	public Cover rightCover;
	public float leftCoverMoveDuration = 1;
	public float rightCoverMoveDuration = 1;
	public List<EnnemyList> ennemis;
	
	private float startTime;
	private int aliveBeforeNext;
	
	private List<GameObject> actual = new List<GameObject>();
	private float timeBeforeNext = -1;
	
	void Awake() {
		foreach (EnnemyList enl in ennemis) {
			foreach (GameObject en in enl.ennemis) {
				en.SetActiveRecursively(false);
			}
		}
	}

	void Update () {
		PositionController positionController = Controllers.GetInstance().positionController;
		if (positionController.GetPosition() == PositionController.Position.COVER_LEFT) {
			GoToLeftCover();
		} else if (positionController.GetPosition() == PositionController.Position.COVER_RIGHT) {
			GoToRightCover();
		} else {
			// Drops enemies that have gone inactive, then waits while more than aliveBeforeNext
			// remain, unless the time limit has run out. For example, with 5 alive,
			// aliveBeforeNext 2 and timeBeforeNext 10, it waits until 3 die or 10 s pass.
			actual.RemoveAll(Inactive);
			if (actual.Count > aliveBeforeNext && 
				! (timeBeforeNext != -1 && Time.time - startTime >= timeBeforeNext)) {
				// Wait until next wave
			}
			else if (ennemis.Count == 0) {
				// Next WP
				GoToNextWaypoint();
			}
			else {
				// Next Wave
				actual.AddRange(ennemis[0].ennemis);
				timeBeforeNext = ennemis[0].timeBeforeNext;
				aliveBeforeNext = ennemis[0].aliveBeforeNext;
				// The wave is consumed here, so ennemis shrinks as the fight goes on; survivors of
				// earlier waves stay in actual and are reactivated along with the new ones.
				ennemis.RemoveAt(0);
				foreach (GameObject go in actual) {
					go.SetActiveRecursively(true);
				}
				startTime = Time.time;
			}
		}
		Munitions[] munitions = leftCover.GetComponentsInChildren<Munitions>();
		for (int i = 0; i < munitions.Length; i++) {
			// This uses integer math. On a 1080-high screen with 3 munitions, the rows sit at 315,
			// 465 and 615.
			munitions[i].y = Screen.height / 2 + 75 * Screen.height / 1080 * (2 * i - munitions.Length);
		}
		munitions = rightCover.GetComponentsInChildren<Munitions>();
		for (int i = 0; i < munitions.Length; i++) {
			munitions[i].y = Screen.height / 2 + 75 * Screen.height / 1080 * (2 * i - munitions.Length);
		}
	}
	
	static bool Inactive(GameObject go) { 
		return ! go.active;
	}
	
	public void GoToLeftCover()
	{
		// Disabling this component stops its Update from running while the move to the cover is
		// under way.
		enabled = false;
		moveController.GoFromToAndEnable(gameObject, leftCover.gameObject, leftCover, leftCoverMoveDuration);
	}
	
	public void GoToRightCover()
	{
		enabled = false;
		moveController.GoFromToAndEnable(gameObject, rightCover.gameObject, rightCover, rightCoverMoveDuration);
	}
	
	public override bool IsCover()
	{
		return false;
	}
	
	public override void GoToNextWaypoint()
	{
		// Both covers' munitions are told the scene is being left before the base moves on.
		rightCover.LeaveWaypoint();
		leftCover.LeaveWaypoint();
		AkSoundEngine.PostEvent("Play_run", Camera.mainCamera.gameObject);
		base.GoToNextWaypoint();
	}
	
	protected override void OnEnable()
	{
		AkSoundEngine.PostEvent("Stop_run", Camera.mainCamera.gameObject);
		base.OnEnable();
	}
}
