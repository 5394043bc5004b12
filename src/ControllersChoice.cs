/*
 * Selection screen that lists every WeaponController and PositionController component on this
 * object and lets a digit key make one of them the active one in the Controllers component; Space
 * or Return loads the title screen.
 */
using UnityEngine;

public class ControllersChoice : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( Input.GetKeyDown(KeyCode.Space) ||
			Input.GetKeyDown(KeyCode.Return) )
		{
			Application.LoadLevel("TitleScreen");
			Destroy(this);
		}
	}

	void OnGUI()
	{
		bool keyPressed = false;
		int keyCode = 0;
		// OnGUI runs for several events per frame; only a KeyDown event carries a key, mapped from
		// the keypad or the top row to 0-9.
		if( Event.current.type == EventType.KeyDown )
		{
			int k = (int)Event.current.keyCode;
			if( k>=(int)KeyCode.Keypad0 && k<=(int)KeyCode.Keypad9 )
			{
				keyCode = k - (int)KeyCode.Keypad0;
				keyPressed = true;
			}
			else if( k>=(int)KeyCode.Alpha0 && k<=(int)KeyCode.Alpha9 )
			{
				keyCode = k - (int)KeyCode.Alpha0;
				keyPressed = true;
			}
		}
		Controllers controllers = GetComponent<Controllers>();
		
		Color save = GUI.color;
		GUI.color = controllers.weaponController != null && controllers.weaponController.IsUsable() ? Color.green : Color.red;
		GUI.Label( new Rect(0,0,Screen.width,50), "WeaponController: "+(controllers.weaponController == null ? "None" : controllers.weaponController.GetType().Name + controllers.weaponController.ErrorMessage()) );
		GUI.color = save;
		int id = 1;
		// Entries are numbered from 1, so pressing 0 selects nothing and only ids up to 9 can be
		// picked.
		foreach( WeaponController c in GetComponents<WeaponController>() )
		{
			GUI.Label( new Rect(0,60*id,Screen.width,50), c.GetType().Name+": "+id );
			if( keyPressed && id==keyCode )
			{
				if( controllers.weaponController != null )
				{
					// The previous controller is disabled before the new one is enabled, so only
					// one of each kind runs.
					controllers.weaponController.enabled = false;
				}
				controllers.weaponController = c;
				c.enabled = true;
			}
			++id;
		}
		
		GUI.color = controllers.positionController != null && controllers.positionController.IsUsable() ? Color.green : Color.red;
		GUI.Label( new Rect(0,60*id,Screen.width,50), "MoveController: "+(controllers.positionController == null ? "None" : controllers.positionController.GetType().Name + controllers.positionController.ErrorMessage()) );
		GUI.color = save;
		// The MoveController header row uses up an id: with two weapon controllers (1, 2) the
		// header takes 3 and position controllers start at 4.
		++id;
		foreach( PositionController c in GetComponents<PositionController>() )
		{
			GUI.Label( new Rect(0,60*id,Screen.width,50), c.GetType().Name+": "+id );
			if( keyPressed && id==keyCode )
			{
				if( controllers.positionController != null )
				{
					controllers.positionController.enabled = false;
				}
				controllers.positionController = c;
				c.enabled = true;
			}
			++id;
		}
		
		GUI.Label( new Rect(0,60*id,Screen.width,50), "Space to play");
	}
}
