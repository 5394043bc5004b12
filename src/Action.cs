/*
 * Recolors this object's meshes and the enemies in its child scene waypoints with random flat
 * colors, and swaps in a rotating sky, whenever the weapon controller's IsKC flag changes. Start
 * saves the current skybox and ambient light so that OnDestroy can restore them. RainbowDash
 * builds the sky material once and sets kcactif, and after that Update turns the sky's texture
 * every frame.
 */
using UnityEngine;

public class Action : MonoBehaviour {
	
	public Texture2D ciel;
	
	private Material cielMat;
	
	private Controllers controllers;
	
	private Material oldCiel;
	private Color oldAmbientLight;
	
	/// <summary>
	/// Gives each material slot of the renderer its own new 1x1 texture holding one random color,
	/// so the whole surface shows that single color.
	/// </summary>
	void Recolor(MeshRenderer mr)
	{
		for (int i = 0; i < mr.materials.Length; i++) {
			Texture2D tex = new Texture2D(1, 1);
			tex.SetPixel (0, 0, new Color(Random.value, Random.value, Random.value));
			tex.Apply ();
			mr.materials[i].mainTexture = tex;
		}
	}
	/// <summary>
	/// Walks the children depth-first before the object itself. A renderer that is not a
	/// MeshRenderer makes the cast throw; the exception is caught and ignored, so that object keeps
	/// its look and the walk goes on.
	/// </summary>
	void Recolor(GameObject go)
	{
		for (int j = 0; j < go.transform.childCount; j++) {
			Recolor (go.transform.GetChild(j).gameObject);
		}
		if (go.renderer != null) {
			try {
				Recolor((MeshRenderer)go.renderer);
			}
			catch (System.Exception) {
				
			}
		}
	}
	
	private delegate bool Button(int wiimote);
	
	// Use this for initialization
	void Start () {
		controllers = GameObject.Find ("CONTROLLERS").GetComponent<Controllers> ();
		oldCiel = RenderSettings.skybox;
		oldAmbientLight = RenderSettings.ambientLight;
	}
	
	void OnDestroy () {
		RenderSettings.skybox = oldCiel;
		RenderSettings.ambientLight = oldAmbientLight;
	}
	
	bool kc = false;
	bool kcactif = false;
	
	// Update is called once per frame
	void Update () {
	// kc mirrors the last IsKC value seen here, and a change in either direction calls
	// RainbowDash, so each toggle recolors again.
	if (controllers.weaponController.IsKC () != kc) {
			kc = !kc;
			RainbowDash();
		}
		if (kcactif == true) {
			// The angle grows by 30 degrees per second of game time about Z; for example, at
			// Time.time = 3 the texture is turned 90 degrees.
			Quaternion rot = Quaternion.Euler (0, 0, Time.time * 30);
			Matrix4x4 mat = Matrix4x4.TRS (Vector3.zero, rot, new Vector3 (1, 1, 1));
			cielMat.SetMatrix ("_Rotation", mat);
		}
	}
	
	void RainbowDash () {
		MeshRenderer[] mr = GetComponentsInChildren<MeshRenderer>();
		foreach (MeshRenderer mri in mr) {
			Recolor (mri);
		}
		// Enemies are reached through each waypoint's wave lists, so they are recolored even while
		// inactive, because GetComponentsInChildren skips inactive objects by default.
		SceneWaypoint[] wp = GetComponentsInChildren<SceneWaypoint>();
		foreach (SceneWaypoint wpi in wp) {
			foreach (EnnemyList eli in wpi.ennemis) {
				foreach (GameObject goi in eli.ennemis) {
					Recolor (goi);
				}
			}
		}
		
		// One sky material and shader serve every toggle.
		if (cielMat == null)
			cielMat = new Material("Shader \"Rotating Texture\" {Properties { _MainTex (\"Base\", 2D) = \"white\" {} }SubShader {    Pass {        Material { Diffuse (1,1,1,0) Ambient (1,1,1,0) }        Lighting On        SetTexture [_MainTex] {            matrix [_Rotation]            combine texture * primary double, texture        }    }}}");
		kcactif = true;
		cielMat.mainTexture = ciel;
		RenderSettings.skybox = cielMat;
		RenderSettings.ambientLight = Color.white;
	}
}
