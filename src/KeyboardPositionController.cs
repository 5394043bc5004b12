/*
 * Keyboard cover control: from uncovered, Left or Right takes cover on that side, with Left
 * checked first; once covered, only NextWaypoint uncovers.
 */
using UnityEngine;

public class KeyboardPositionController : PositionController
{
	private Position position = Position.UNCOVERED;

	public override Position GetPosition()
	{
		return position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( position==Position.UNCOVERED )
		{
			if( Input.GetButtonDown("Left") )
			{
				position = Position.COVER_LEFT;
			}
			else if( Input.GetButtonDown("Right") )
			{
				position = Position.COVER_RIGHT;
			}
		}
		else
		{
			if( Input.GetButtonDown("NextWaypoint") )
			{
				position = Position.UNCOVERED;
			}
		}
	}
	

	/// <summary>
	/// Always usable, as it needs no device.
	/// </summary>
	public override bool IsUsable()
	{
		return true;
	}

}
