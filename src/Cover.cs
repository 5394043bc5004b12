/*
 * A cover waypoint. On entry it calls Loot on every Munitions child and posts the cover-in sound
 * events. While active it checks the position controller each frame and moves on as soon as the
 * player is UNCOVERED, posting the cover-out events.
 */
using UnityEngine;

public class Cover : Waypoint {

	void Update () {
		if (Controllers.GetInstance().positionController.GetPosition() == PositionController.Position.UNCOVERED) {
			GoToNextWaypoint();
		}
	}
	
	public override void GoToNextWaypoint()
	{
		base.GoToNextWaypoint();
		AkSoundEngine.PostEvent("Play_couvert_out", Camera.mainCamera.gameObject);
		AkSoundEngine.PostEvent( "Reset_couvertFX", Camera.mainCamera.gameObject );
    }
	
	public override bool IsCover()
	{
		return true;
	}
	
	protected override void OnEnable()
	{
		base.OnEnable();
		
		Munitions[] munitionsList = GetComponentsInChildren<Munitions>();
		foreach (Munitions munitions in munitionsList) {
			munitions.Loot();
		}

		AkSoundEngine.PostEvent("Play_couvert_in", Camera.mainCamera.gameObject);
		AkSoundEngine.PostEvent( "Set_couvertFX", Camera.mainCamera.gameObject );
	}
	
	/// <summary>
	/// SceneWaypoint.GoToNextWaypoint calls this to pass the leave notice on to every Munitions
	/// child of this cover.
	/// </summary>
	public void LeaveWaypoint()
	{
		Munitions[] munitionsList = GetComponentsInChildren<Munitions>();
		foreach (Munitions munitions in munitionsList) {
			munitions.LeaveWaypoint();
		}
	}
}
