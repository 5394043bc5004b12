using UnityEngine;

public class Title : MonoBehaviour {
	
	public Texture ecran;
	
	// Use this for initialization
	void Start () {
	
		
		
	}
	
	// Update is called once per frame
	void Update () {

		// Any confirm press starts the game through the loading scene.
		if (Controllers.GetInstance().weaponController.IsConfirming()) {
			Application.LoadLevel("LoadScene");
		}
	}
	
	void OnGUI () {
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ecran, ScaleMode.StretchToFill);
		
	}
}
