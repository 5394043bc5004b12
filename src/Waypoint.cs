using UnityEngine;

/// <summary>
/// Base for camera stops: enabling one snaps the camera onto its transform and registers it with
/// the camera's MoveController.
/// </summary>
public abstract class Waypoint : MonoBehaviour
{
	public Waypoint nextWaypoint;
	protected MoveController moveController;
	public float moveDuration = 1;

	protected virtual void Start ()
	{
		moveController = Camera.mainCamera.GetComponent<MoveController> ();
	}

	protected virtual void OnEnable ()
	{
		Camera.mainCamera.transform.position = transform.position;
		Camera.mainCamera.transform.rotation = transform.rotation;
		Camera.mainCamera.GetComponent<MoveController> ().SetCurrentWaypoint (this);
	}

	public virtual void GoToNextWaypoint()
	{
		if (nextWaypoint != null) {
			// Disabled before the move; the move controller is expected to enable the next
			// waypoint when it arrives.
			enabled = false;
			moveController.GoFromToAndEnable (gameObject, nextWaypoint.gameObject,
			                          nextWaypoint, moveDuration);
		} else {
   			// Last waypoint: sound is stopped before loading the Win scene.
   			AkSoundEngine.StopAll();
			Application.LoadLevel("Win");
		}
	}
	// Permet de savoir si le waypoint fait office de cover ou d'une
	// configuration de la caméra.
	// Le moveController a besoin de cette information
	public abstract bool IsCover();
}
