/*
 * Gives scene-wide access to one position controller and one weapon controller through a static
 * reference that Awake sets.
 */
using UnityEngine;

public class Controllers : MonoBehaviour {
    public PositionController positionController;
    public WeaponController weaponController;
    
    private static Controllers instance;

    public Controllers() {
    }

    public static Controllers GetInstance() {
        return instance;
    }

    private void Awake() {
        // GetInstance returns null until Awake runs, and each later Awake replaces the reference.
        instance = this;
        DontDestroyOnLoad(this);
    }
}
