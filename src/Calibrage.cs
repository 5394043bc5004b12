/*
 * Runs the calibration and weapon-assignment screen for the weapon controller taken from the
 * Controllers singleton in Start. Update flips the target corner on a fresh confirm press, records
 * that corner for each controller on the first frame of a shot, applies weapon choices and returns
 * to the title screen on cancel. OnGUI draws the instructions, one weapon name per slot and a
 * crosshair for every aiming controller.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class Calibrage : MonoBehaviour
{
	[DllImport ("UniWii")]
	static extern float wiimote_getIrX(int which);
	[DllImport ("UniWii")]
	static extern float wiimote_getIrY(int which);
	
	[DllImport ("UniWii")]
	static extern bool wiimote_getButtonA(int which);
	[DllImport ("UniWii")]
	static extern bool wiimote_getButtonB(int which);
	[DllImport ("UniWii")]
	static extern bool wiimote_getButton2(int which);
	
	/// <summary>
	/// Number of weapon slots scanned in Update and listed in OnGUI, set apart from
	/// ControllerCount.
	/// </summary>
	private const int WEAPON_COUNT = 4;
	/// <summary>
	/// Crosshair textures indexed by controller number, so an entry is needed for every controller
	/// that can report aiming.
	/// </summary>
	public Texture2D[] viseur;
	
	/// <summary>
	/// True while a shot records the left and bottom edges, false for right and top.
	/// </summary>
	public bool bottomLeft = true;
	
	private Controllers controllers;
	private bool wasPressingA = false;
	private bool wasShooting = false;
	
	public GUIStyle displayStyle;

	// Use this for initialization
	void Start ()
	{
		controllers = Controllers.GetInstance();
	}
	
	// Update is called once per frame
	void Update ()
	{
		bool shoot = false;
		if( controllers.weaponController.CanCalibrate() )
		{
			if( controllers.weaponController.IsConfirming() )
			{
				if( !wasPressingA )
				{
					bottomLeft = !bottomLeft;
				}
				wasPressingA = true;
			}
			else
			{
				wasPressingA = false;
			}
			for( int i=0; i<controllers.weaponController.ControllerCount(); i++ )
			{
				if( controllers.weaponController.IsShooting(i) )
				{
					// wasShooting is one flag for all controllers, so a shot only calibrates when
					// no controller was shooting in the previous frame.
					shoot = true;
					if( !wasShooting )
					{
						if( bottomLeft )
						{
							controllers.weaponController.CalibrateLeft(i);
							controllers.weaponController.CalibrateBottom(i);
						}
						else
						{
							controllers.weaponController.CalibrateRight(i);
							controllers.weaponController.CalibrateTop(i);
						}
					}
				}
			}
		}
		if( controllers.weaponController.CanChooseWeapon() )
		{
			for( int i=0; i<controllers.weaponController.ControllerCount(); i++ )
			{
				for( int w=0; w<WEAPON_COUNT; w++ )
				{
					// If several weapons are requested in one frame, the highest index is applied
					// last and stays.
					if( controllers.weaponController.IsChoosingWeapon(i,w) )
					{
						controllers.weaponController.SetWeapon(i,w);
					}
				}
			}
		}
		if( controllers.weaponController.IsCanceling() )
		{
			Options.GetInstance().TwoPlayers = false;
			Application.LoadLevel("TitleScreen");
		}
		
		wasShooting = shoot;
	}

	void OnGUI()
	{	
		GUI.Label( new Rect(20,20,Screen.width-40,50), "Press button 2 on pistol wiimote to launch game.", displayStyle );
		
		if( controllers.weaponController.CanCalibrate() )
		{
			string corner;
			if( bottomLeft )
			{
				corner = "top left";
			}
			else
			{
				corner = "bottom right";
			}
			GUI.Label( new Rect(20,80,Screen.width-40,90), "Aim at the "+corner+" corner of the screen, and shoot with B. Press A to aim at the other corner.", displayStyle );
		}
		if( controllers.weaponController.CanChooseWeapon() )
		{
			for( int i=0; i<WEAPON_COUNT; i++ )
			{
				string weaponName = "Nothing !";
				switch( controllers.weaponController.GetWeaponId(i) )
				{
					case 0: weaponName = "Pistol"; break;
					case 1: weaponName = "Automatic"; break;
					case 2: weaponName = "Shotgun"; break;
					case 3: weaponName = "Pistol player 2"; break;
				}
				GUI.Label( new Rect(20,190+i*60,Screen.width-40,40), "Controller "+(i+1)+" : "+weaponName, displayStyle );
			}
		}
		GUI.Label( new Rect(20,430,Screen.width-40,200), "Press a button on a wiimote to assign it to another weapon. Left: pistol, up: automatic, right: shotgun", displayStyle );
		
		for( int i=0; i<controllers.weaponController.ControllerCount(); i++ )
		{
			if( controllers.weaponController.IsAiming(i) )
			{
				Vector3 pos = controllers.weaponController.GetPosition(i);
				// GUI y grows downward while the position's y grows upward, so y is flipped and
				// the texture centred: screen height 600, y 100 and a 32-pixel texture put the top
				// at 600-100-16 = 484.
				GUI.Label( new Rect(pos.x-viseur[i].width/2,Screen.height-pos.y-viseur[i].height/2,viseur[i].width,viseur[i].height), viseur[i] );
			}
		}
	}
}
