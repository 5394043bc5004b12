/*
 * Shows one of two death screens until any controller confirms, then loads LoadScene.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	Controllers controllers;
	
	public Texture ecranDeath1;
	public Texture ecranDeath2;
	
	/// <summary>
	/// This field is static, so it survives scene loads; flipping it in each Start makes successive
	/// game overs alternate between the two images.
	/// </summary>
	static bool changeEcran = true;
	
	// Use this for initialization
	void Start () {
		controllers = Controllers.GetInstance();
		changeEcran = !changeEcran;
	}
	
	// Update is called once per frame
	void Update () {
		if (controllers.weaponController.IsConfirming()) {
			Application.LoadLevel("LoadScene");
		}
	}
	
	void OnGUI () {
		
		if (changeEcran == true)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ecranDeath1, ScaleMode.StretchToFill);
		}
		else
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ecranDeath2, ScaleMode.StretchToFill);
		}
		
	}
}
