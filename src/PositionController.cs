/*
 * Base for cover sensors: reports a cover side or uncovered, usability, and optional error text.
 */
using UnityEngine;

public abstract class PositionController : MonoBehaviour
{
	public enum Position
	{
		COVER_RIGHT, COVER_LEFT, UNCOVERED
	}
	public abstract Position GetPosition();
	public abstract bool IsUsable();
	
	public virtual string ErrorMessage()
	{
		return string.Empty;
	}
}
