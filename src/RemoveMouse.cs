using UnityEngine;

public class RemoveMouse : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Hides the OS cursor for the whole game; crosshairs are drawn by scripts instead.
		Screen.showCursor = false;
	}

	
	// Update is called once per frame
	void Update ()
	{
	}
}
