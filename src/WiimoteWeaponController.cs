/*
 * Implements WeaponController on top of the UniWii native plugin, reading up to wiimoteCount
 * remotes. Each logical id maps through wiimotes_id to a physical remote index, which SetWeapon
 * swaps. Calibration bounds are stored per physical remote and turn roll-rotated IR readings into
 * screen pixels. Update watches presses on every remote to track progress through keyCodes and
 * toggles kc, which IsKC reports. OnEnable and OnDisable start and stop the plugin, and Start must
 * run before any query because it builds both arrays.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class WiimoteWeaponController : WeaponController {
	[DllImport("UniWii", EntryPoint = "wiimote_start")]
	static extern void wiimote_start();
	[DllImport("UniWii", EntryPoint = "wiimote_stop")]
	static extern void wiimote_stop();
	[DllImport("UniWii", EntryPoint = "wiimote_count")]
	static extern int wiimote_count();

	[DllImport("UniWii", EntryPoint = "wiimote_getIrX")]
	static extern float wiimote_getIrX(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getIrY")]
	static extern float wiimote_getIrY(int which);

	[DllImport("UniWii", EntryPoint = "wiimote_available")]
	static extern bool wiimote_available(int which);
	
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonA")]
	static extern bool wiimote_getButtonA(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonB")]
	static extern bool wiimote_getButtonB(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButton1")]
	static extern bool wiimote_getButton1(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButton2")]
	static extern bool wiimote_getButton2(int which);
    [DllImport("UniWii", EntryPoint = "wiimote_getButtonUp")]
	static extern bool wiimote_getButtonUp(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonDown")]
	static extern bool wiimote_getButtonDown(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonLeft")]
	static extern bool wiimote_getButtonLeft(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonRight")]
	static extern bool wiimote_getButtonRight(int which);

	[DllImport("UniWii", EntryPoint = "wiimote_rumble")]
	static extern void wiimote_rumble(int which, float duration);

	[DllImport("UniWii", EntryPoint = "wiimote_getNunchuckStickX")]
	static extern byte wiimote_getNunchuckStickX(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getNunchuckStickY")]
	static extern byte wiimote_getNunchuckStickY(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonNunchuckC")]
	static extern bool wiimote_getButtonNunchuckC(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonNunchuckZ")]
	static extern bool wiimote_getButtonNunchuckZ(int which);

	[DllImport("UniWii", EntryPoint = "wiimote_getButtonPlus")]
	static extern bool wiimote_getButtonPlus(int which);
	[DllImport("UniWii", EntryPoint = "wiimote_getButtonMinus")]
	static extern bool wiimote_getButtonMinus(int which);

	[DllImport("UniWii", EntryPoint = "wiimote_getRoll")]
	static extern float wiimote_getRoll(int which);
		
	/// <summary>
	/// Start reads this to size wiimotes_id and wiimotes_calibrage, and IsActive rejects any id at
	/// or above it.
	/// </summary>
	public int wiimoteCount = 4;
	public float rumbleDuration = 0.5f;

	/// <summary>
	/// Maps a logical id to the physical remote index passed to the plugin. It starts as the
	/// identity mapping and SetWeapon permutes it.
	/// </summary>
	private int[] wiimotes_id;

	/// <summary>
	/// Raw IR values taken at the screen edges. The defaults of -1 and 1 map that range onto the
	/// full screen until a Calibrate call replaces a side.
	/// </summary>
	public class CalibragePosition {
		public float left = -1, right = 1, top = -1, bottom = 1;
	}

	private CalibragePosition[] wiimotes_calibrage;

    /// <summary>
    /// Ten presses that must arrive in this order, one button at a time, for kc to toggle.
    /// </summary>
    private KeyCode[] keyCodes = { KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.DownArrow,
								   KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.RightArrow,
								   KeyCode.B, KeyCode.A };
	/// <summary>
	/// The buttons WiimotePressedCount tallies; a sequence step only counts when exactly one of
	/// them is held.
	/// </summary>
	private KeyCode[] all = { KeyCode.A, KeyCode.B, KeyCode.UpArrow, KeyCode.DownArrow,
							  KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.Keypad1, KeyCode.Keypad2,
							  KeyCode.C, KeyCode.Z, KeyCode.Plus, KeyCode.Minus };
	/// <summary>
	/// Becomes true again only after a frame with nothing pressed, so holding a button advances the
	/// sequence just once.
	/// </summary>
	private bool canPress = true;
	
    private int keyAct;
    private bool kc = false;

	private void Update() {
		// Two or more buttons held at once reset the sequence. A wrong single press resets keyAct
		// to 0, except that Up counts as the first step. For example, after Up Up Down keyAct is
		// 3, and pressing Left then sets it to 0.
		int press = WiimotePressedCount();
		if (press == 0) {
			canPress = true;
		} else if (press > 1) {
			canPress = false;
			keyAct = 0;
		} else {
			if (canPress == true) {
				canPress = false;

				if (IsWiimotePressed(keyCodes[keyAct]) == true) {
					keyAct += 1;
					// After the tenth correct press keyAct wraps to 0 and kc flips, so entering
					// the sequence again flips it back.
					if (keyAct == keyCodes.Length) {
						keyAct = 0;
						kc = !kc;
					}
				} else if (IsWiimotePressed(keyCodes[0]) == true) {
					keyAct = 1;
				} else {
					keyAct = 0;
				}
			}
		}
	}

	private delegate bool Button(int wiimote);

	/// <summary>
	/// Returns the reader for one of the twelve listed codes; any other code returns null, which
	/// both callers treat as not pressed.
	/// </summary>
	private Button GetButtonFunction(KeyCode kc) {
		switch (kc) {
		case KeyCode.A:
			return GetWiimoteButtonA;
		case KeyCode.B:
			return GetWiimoteButtonB;
		case KeyCode.Keypad1:
			return GetWiimoteButton1;
		case KeyCode.Keypad2:
			return GetWiimoteButton2;
		case KeyCode.Plus:
			return GetWiimoteButtonPlus;
		case KeyCode.Minus:
			return GetWiimoteButtonMinus;
		case KeyCode.UpArrow:
			return GetWiimoteButtonUp;
		case KeyCode.DownArrow:
			return GetWiimoteButtonDown;
		case KeyCode.LeftArrow:
			return GetWiimoteButtonLeft;
		case KeyCode.RightArrow:
			return GetWiimoteButtonRight;
		case KeyCode.C:
			return GetWiimoteNunchuckButtonC;
		case KeyCode.Z:
			return GetWiimoteNunchuckButtonZ;
		}
		return null;
	}

	/// <summary>
	/// True if any logical id below wiimoteCount holds the button; each reader already returns
	/// false for inactive ids.
	/// </summary>
	bool IsWiimotePressed(KeyCode kc) {
		Button B = GetButtonFunction(kc);
		if (B == null) {
			return false;
		}
		for (int i = 0; i < wiimoteCount; i++) {
			if (B(i) == true) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Counts every listed button held on logical ids 0 to 3, so two remotes both holding A add 2.
	/// </summary>
	int WiimotePressedCount() {
		int count = 0;
		foreach (KeyCode i in all) {
			Button B = GetButtonFunction(i);
			if (B == null) {
				continue;
			}
			for (int j = 0; j < 4; j++) {
				if (B(j) == true) {
					count += 1;	
				}
			}
		}
		return count;
	}

	/// <summary>
	/// Rotates the raw IR point by the roll angle, converted from degrees to radians, then scales
	/// it between the calibrated left and right. With left -1, right 1 and a 1920-wide screen, a
	/// newX of 0 gives 960.
	/// </summary>
	int GetWiimoteScreenX(int id) {
		int wiimote = wiimotes_id[id];
		float x = wiimote_getIrX(wiimote);
		float y = wiimote_getIrY(wiimote);
		float angle = Mathf.PI / 180f * wiimote_getRoll(wiimote);
		float newX = x * Mathf.Cos(angle) + y * Mathf.Sin(angle);
		CalibragePosition v = wiimotes_calibrage[wiimote];
		return (int) ((newX - v.left) / (v.right - v.left) * Screen.width);
	}
	/// <summary>
	/// Uses the same rotation for Y, then subtracts the scaled value from Screen.height, flipping
	/// the axis. With top -1, bottom 1 and a 1080 screen, a newY of 0.5 gives 1080 - 810 = 270.
	/// </summary>
	int GetWiimoteScreenY(int id) {
		int wiimote = wiimotes_id[id];
		float x = wiimote_getIrX(wiimote);
		float y = wiimote_getIrY(wiimote);
		float angle = Mathf.PI / 180f * wiimote_getRoll(wiimote);
		CalibragePosition v = wiimotes_calibrage[wiimote];
		float newY = y * Mathf.Cos(angle) - x * Mathf.Sin(angle);
		return Screen.height - (int) ((newY - v.top) / (v.bottom - v.top) * Screen.height);
	}

	/// <summary>
	/// Binds logical id i to remote i and gives each remote the default calibration.
	/// </summary>
	void Start()
    {
		wiimotes_id = new int[wiimoteCount];
		wiimotes_calibrage = new CalibragePosition[wiimoteCount];
		for (int i = 0; i < wiimoteCount; i++) {
			wiimotes_id[i] = i;
			wiimotes_calibrage[i] = new CalibragePosition();
		}
	}

    void OnEnable()
    {
        wiimote_start();
    }

    void OnDisable()
    {
        wiimote_stop();
    }

    /// <summary>
    /// An id at or above wiimoteCount reads as inactive instead of indexing past the array.
    /// </summary>
    public override bool IsActive(int id)
    {
		return id < wiimoteCount && wiimote_available(wiimotes_id[id]) == true;
    }

    public override bool IsAiming(int id)
    {
        if (IsActive(id) == false)
        {
            return false;
        }

		// IR readings count only above -2; the Calibrate methods use the same cutoff.
		return wiimote_getIrX(wiimotes_id[id]) > -2 && wiimote_getIrY(wiimotes_id[id]) > -2;
    }

	public override bool IsAimingScreen(int id)
	{
		if (IsAiming(id) == false)
		{
			return false;
		}

		int x = GetWiimoteScreenX(id);
		int y = GetWiimoteScreenY(id);

		// Pointing past a calibrated edge yields coordinates outside 0..width or 0..height, so
		// this returns false.
		return x >= 0 && y >= 0 && x < Screen.width && y < Screen.height;
	}

    public override bool IsReloading(int id)
    {
        if (IsActive(id) == false)
        {
            return false;
        }

		return wiimote_getButtonA(wiimotes_id[id]);
    }

    public override bool IsShooting(int id)
    {
		if (IsActive(id) == false) {
			return false;
		}

		// Button B or either nunchuck button fires.
		return 	wiimote_getButtonB(wiimotes_id[id]) || 
				wiimote_getButtonNunchuckC(wiimotes_id[id]) || wiimote_getButtonNunchuckZ(wiimotes_id[id]);
	}

    public override void ReloadDone(int id)
    {
        if (IsActive(id) == false) {
			return;
		}

		// A finished reload makes the bound remote rumble for rumbleDuration.
		wiimote_rumble(wiimotes_id[id], rumbleDuration);
    }

    public override Vector3 GetPosition(int id)
    {
        if (IsAiming(id) == false)
        {
            return Vector3.zero;
        }

		// Y goes back through Screen.height minus GetWiimoteScreenY, so the 270 from the example
		// above comes out as 810. A remote that is not aiming yields Vector3.zero.
		return new Vector3(GetWiimoteScreenX(id), Screen.height - GetWiimoteScreenY(id), 0);
    }

    /// <summary>
    /// Button A on any remote confirms.
    /// </summary>
    public override bool IsConfirming()
    {
		for (int i = 0; i < wiimoteCount; i++)
		{
			if (GetWiimoteButtonA(i))
			{
				return true;
			}
		}
		return false;
    }
	
    public override bool IsKC()
    {
        return kc;
    }

	/// <summary>
	/// Each reader below checks IsActive and then queries the plugin for the remote bound to that
	/// logical id; GetButtonFunction hands these out as Button delegates.
	/// </summary>
	private bool GetWiimoteButtonA(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonA(wiimotes_id[id]);
    }
	
	private bool GetWiimoteButtonB(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonB(wiimotes_id[id]);
    }

	private bool GetWiimoteButton1(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButton1(wiimotes_id[id]);
    }
	
	private bool GetWiimoteButton2(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButton2(wiimotes_id[id]);
    }

	private bool GetWiimoteButtonLeft(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonLeft(wiimotes_id[id]);
    }

	private bool GetWiimoteButtonRight(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonRight(wiimotes_id[id]);
    }

	private bool GetWiimoteButtonUp(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonUp(wiimotes_id[id]);
    }

	private bool GetWiimoteButtonDown(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonDown(wiimotes_id[id]);
    }

	private bool GetWiimoteButtonPlus(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonPlus(wiimotes_id[id]);
    }

	private bool GetWiimoteButtonMinus(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonMinus(wiimotes_id[id]);
    }

	private bool GetWiimoteNunchuckButtonC(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonNunchuckC(wiimotes_id[id]);
    }

	private bool GetWiimoteNunchuckButtonZ(int id)
    {
		if (IsActive(id) == false)
		{
			return false;
		}

		return wiimote_getButtonNunchuckZ(wiimotes_id[id]);
    }

	/// <summary>
	/// Records the current raw IR X as the left edge of the bound physical remote. A reading at or
	/// below -2 is ignored and the old bound stays. Left and right must differ, because
	/// GetWiimoteScreenX divides by their difference.
	/// </summary>
	public override void CalibrateLeft(int id) {
		if (IsActive(id) == false) {
			return;
		}
		
		int wiimote = wiimotes_id[id];
		float x = wiimote_getIrX(wiimote);

		if (x <= -2) {
			return;
		}

		// Bounds are stored by physical remote, so they follow the device when SetWeapon swaps
		// ids.
		wiimotes_calibrage[wiimote].left = x;
	}

	public override void CalibrateRight(int id) {
		if (IsActive(id) == false) {
			return;
		}
		
		int wiimote = wiimotes_id[id];
		float x = wiimote_getIrX(wiimote);

		if (x <= -2) {
			return;
		}
		
		wiimotes_calibrage[wiimote].right = x;
	}

	/// <summary>
	/// Top and bottom must differ, because GetWiimoteScreenY divides by their difference.
	/// </summary>
	public override void CalibrateTop(int id) {
		if (IsActive(id) == false) {
			return;
		}
		
		int wiimote = wiimotes_id[id];
		float y = wiimote_getIrY(wiimote);

		if (y <= -2) {
			return;
		}
		
		wiimotes_calibrage[wiimote].top = y;
	}

	public override void CalibrateBottom(int id) {
		if (IsActive(id) == false) {
			return;
		}
		
		int wiimote = wiimotes_id[id];
		float y = wiimote_getIrY(wiimote);

		if (y <= -2) {
			return;
		}
		
		wiimotes_calibrage[wiimote].bottom = y;
	}

	/// <summary>
	/// Swaps the physical remotes of two logical ids; with the mapping {0,1,2,3}, SetWeapon(0,2)
	/// gives {2,1,0,3}.
	/// </summary>
	public override void SetWeapon(int oldId, int newId) {
		int oldWiimote = wiimotes_id[oldId];
		wiimotes_id[oldId] = wiimotes_id[newId];
		wiimotes_id[newId] = oldWiimote;
	}

	/// <summary>
	/// Returns -1 for an inactive id and otherwise the bound physical remote index.
	/// </summary>
	public override int GetWeaponId(int id) {
		if (IsActive(id) == false) {
			return -1;
		}
		return wiimotes_id[id];
	}

	public override bool CanCalibrate() {
		return true;
	}
	
	public override bool CanChooseWeapon() {
		return true;
	}

	/// <summary>
	/// Button 1 or 2 on any remote cancels.
	/// </summary>
	public override bool IsCanceling() {
		for (int i = 0; i < wiimoteCount; i++)
		{
			if (GetWiimoteButton1(i) || GetWiimoteButton2(i))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// This overload takes no id and reports whether any remote is shooting.
	/// </summary>
	public override bool IsShooting() {
		for (int i = 0; i < wiimoteCount; i++) {
			if (IsShooting(i) == true) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Weapon slots 0 to 3 map to the pad directions Left, Up, Right and Down; any other slot never
	/// matches.
	/// </summary>
	public override bool IsChoosingWeapon(int wiimoteId, int weaponId) {
		switch (weaponId) {
		case 0:
			return GetWiimoteButtonLeft(wiimoteId);
		case 1:
			return GetWiimoteButtonUp(wiimoteId);
		case 2:
			return GetWiimoteButtonRight(wiimoteId);
		case 3:
			return GetWiimoteButtonDown(wiimoteId);
		default:
			return false;
		}
	}

	public override int ControllerCount() {
		return wiimoteCount;
	}
	
	/// <summary>
	/// Needs at least three remotes by the plugin's count. ErrorMessage reports a shortfall as, for
	/// example, " (2/3)".
	/// </summary>
	public override bool IsUsable() {
		return wiimote_count() >= 3;
	}

	public override string ErrorMessage() {
		return wiimote_count() < 3 ? " (" + wiimote_count() + "/3)" : string.Empty;
	}
}
