/*
 * Starts loading the level asynchronously and draws a loading screen whose bar widens with the
 * load progress.
 */
using UnityEngine;

public class LoadChargement : MonoBehaviour {

	private AsyncOperation op;
	
	public string level;
	
	public Texture2D ecran;
	
	public Texture2D barre;
	
	// Use this for initialization
	void Start () {
		
		op = Application.LoadLevelAsync(level);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI () {
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ecran);
		// The bar starts at the quarter mark and grows to at most half the width; a progress of
		// 0.5 on a 1920-wide screen gives 480 pixels.
		GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height*0.54f, Screen.width*op.progress/2, barre.height), barre);
		
	}
}
