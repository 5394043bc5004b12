using UnityEngine;

public class FPS : MonoBehaviour
{
	public FPS()
	{
	}

	private void Awake ()
	{
		// Kept across scene loads so the frame rate keeps being logged.
		DontDestroyOnLoad(this);
	}
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Instant frame rate from the last frame, e.g. deltaTime 0.02 logs 50.
		Debug.Log((int)(1f/Time.deltaTime));
	}

}
