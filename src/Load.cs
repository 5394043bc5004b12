using UnityEngine;
using System.Collections.Generic;

public class Load : MonoBehaviour {
	
	public List<Texture2D> load;
	
	// Use this for initialization
	void Start () {
		// Keeps this object alive across scene loads.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
