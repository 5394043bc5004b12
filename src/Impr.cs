using UnityEngine;

public class Impr : MonoBehaviour
{
	private int i;

	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( Input.GetButtonDown("Impr") )
		{
			// The counter restarts each run, so earlier files with the same names get overwritten.
			Application.CaptureScreenshot("screenshot"+(i++));
		}
	}
}
