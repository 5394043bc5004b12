using UnityEngine;

/// <summary>
/// Fades the lens flare linearly from 1 to 0 over timeToLive, then destroys the object.
/// </summary>
public class FlareTimeToLive : MonoBehaviour {

	public float timeToLive;
	private float time;

	// Use this for initialization
	void Start () {
		time = Time.time;
		Destroy(gameObject, timeToLive);
	}
	
	// Update is called once per frame
	void Update () {
		// Example: timeToLive 2, 1 s elapsed gives brightness 0.5.
		gameObject.GetComponent<LensFlare>().brightness = 1-(Time.time - time) / timeToLive;
	}
}
