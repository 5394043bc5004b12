/*
 * Mouse-and-keyboard weapon controller with three slots that all aim at the mouse position; shots
 * and reloads come from input axes polled each frame, and OnGUI watches raw key events to toggle a
 * flag when the fixed sequence in keyCodes is typed. Calibration and weapon choice are turned off.
 */
using System.Collections.Generic;
using UnityEngine;

public class MouseWeaponController : WeaponController
{
	private const int WEAPON_COUNT = 3;
	
	/// <summary>
	/// Keys currently held, used to ignore auto-repeat and to reset sequence progress when keys
	/// overlap.
	/// </summary>
	private Dictionary<KeyCode, bool> keyPressed = new Dictionary<KeyCode, bool>();
	/// <summary>
	/// Index in keyCodes of the next key expected.
	/// </summary>
	private int keyAct;
	private KeyCode[] keyCodes =
	{
		KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.DownArrow,
		KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.RightArrow,
		KeyCode.B, KeyCode.A
	};
	private bool kc;
	private bool[] reload = new bool[WEAPON_COUNT];
	private bool[] shoot = new bool[WEAPON_COUNT];

	public override bool IsActive( int id )
	{
		return id<WEAPON_COUNT;
	}
	public override bool IsAiming( int id )
	{
		return IsActive(id);
	}
	public override bool IsAimingScreen( int id )
	{
		return IsActive(id);
	}
	public override bool IsReloading( int id )
	{
		return IsActive(id) ? reload[id] : false;
	}
	public override bool IsShooting( int id )
	{
		return IsActive(id) ? shoot[id] : false;
	}
	public override Vector3 GetPosition( int id )
	{
		return Input.mousePosition;
	}
	public override void ReloadDone( int id )
	{
	}
	public override bool IsKC()
	{
		return kc;
	}
	public override bool IsConfirming()
	{
		return Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return);
	}

	// Use this for initialization
	void Update ()
	{
		for( int i=0; i<WEAPON_COUNT; i++ )
		{
			// Reads axes Fire0 to Fire2 and Reload0 to Reload2; a slot counts as pressed only at
			// full value 1.
			shoot[i] = Input.GetAxis("Fire"+i) >= 1;
			reload[i] = Input.GetAxis("Reload"+i) >= 1;
		}
	}
	
	void OnGUI()
	{
		switch (Event.current.type)
		{
		case EventType.KeyUp:
			keyPressed.Remove( Event.current.keyCode );
			break;
		case EventType.KeyDown:
			if( Event.current.keyCode == KeyCode.None )
			{
				break;
			}
			// An unchanged count means the key was already held, so this is an auto-repeat KeyDown
			// and is ignored.
			int before = keyPressed.Count;
			keyPressed[Event.current.keyCode] = true;
			int after = keyPressed.Count;
			if( after == before )
			{
				break;
			}
			// Pressing a key while another is held breaks the sequence.
			if( before>0 )
			{
				keyAct = 0;
			}
			else if( Event.current.keyCode == keyCodes[keyAct] )
			{
				if( ++keyAct == keyCodes.Length )
				{
					kc = !kc;
					keyAct = 0;
				}
			}
			else if( Event.current.keyCode == keyCodes[0] )
			{
				keyAct = 1;
			}
			else
			{
				keyAct = 0;
			}
			break;
		default:
			break;
		}
	}

	public override void CalibrateBottom(int id)
	{
	}

	public override void CalibrateLeft(int id)
	{
	}

	public override void CalibrateRight(int id)
	{
	}

	public override void CalibrateTop(int id)
	{
	}

	/// <summary>
	/// Returning false keeps the calibration screen from calling the empty Calibrate methods.
	/// </summary>
	public override bool CanCalibrate()
	{
		return false;
	}

	public override bool CanChooseWeapon()
	{
		return false;
	}

	public override int ControllerCount()
	{
		return WEAPON_COUNT;
	}

	public override bool IsCanceling()
	{
		return Input.GetKeyDown(KeyCode.Keypad1) || Input.GetKeyDown(KeyCode.Keypad2) || Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape);
	}

	public override bool IsChoosingWeapon(int id, int weaponId)
	{
		return false;
	}

	public override bool IsShooting()
	{
		for( int i=0; i<WEAPON_COUNT; ++i )
		{
			if( shoot[i] )
			{
				return true;
			}
		}
		return false;
	}

	public override void SetWeapon(int oldId, int newId)
	{
	}

	public override int GetWeaponId(int id)
	{
		return IsActive(id) ? id : -1;
	}

	public override bool IsUsable()
	{
		return true;
	}
}
