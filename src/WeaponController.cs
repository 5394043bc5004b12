/*
 * Base for aiming devices addressed by controller index, covering aim position, shots, reloads,
 * menu confirm and cancel, corner calibration, and assignment of weapons to controllers.
 */
using UnityEngine;

public abstract class WeaponController : MonoBehaviour
{
	public abstract bool IsActive( int id );
	public abstract bool IsAimingScreen( int id );
	public abstract bool IsAiming( int id );
	public abstract Vector3 GetPosition( int id );
	public abstract bool IsShooting( int id );
	public abstract bool IsReloading( int id );
	public abstract void ReloadDone( int id );
	public abstract bool IsKC();
	public abstract bool IsConfirming();
	public abstract bool IsCanceling();
	public abstract bool IsShooting();
	public abstract bool CanCalibrate();
	public abstract bool CanChooseWeapon();
	public abstract bool IsChoosingWeapon( int id, int weaponId );
	public abstract void SetWeapon( int oldId, int newId );
	public abstract void CalibrateLeft( int id );
	public abstract void CalibrateRight( int id );
	public abstract void CalibrateTop( int id );
	public abstract void CalibrateBottom( int id );
	public abstract int ControllerCount();
	public abstract int GetWeaponId( int id );
	public abstract bool IsUsable();
	
	/// <summary>
	/// Empty by default; the selection screen appends this text directly after the type name, with
	/// no separator.
	/// </summary>
	public virtual string ErrorMessage()
	{
		return string.Empty;
	}
}
