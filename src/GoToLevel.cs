using UnityEngine;

public class GoToLevel : MonoBehaviour {
	
	public string level;

	// Use this for initialization
	void Start () {
		// Loads immediately on start, then removes this component.
		Application.LoadLevel(level);
		Destroy(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
