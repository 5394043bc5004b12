using UnityEngine;
using System.Collections.Generic;

public class TextureList : MonoBehaviour {
	
	public List<Texture2D> textureList;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
