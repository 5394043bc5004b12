/*
 * Fires one pistol shot. The aim point moves by a random offset inside a disc, a ray is cast
 * through it, and the hit object and its parents receive ReceiveShoot. Either branch records one
 * marker entry in each of the four parallel lists that Weapon.OnGUI draws and later prunes.
 */
using UnityEngine;

public class Pistolet : Weapon {
	
	public float percentScreenWidthRadius;

	protected override void Shoot (Vector3 position)
	{
		float dimension = Screen.width;
		float angle = Random.Range (0f, 2f*Mathf.PI);
		// The disc radius is a percentage of screen width; percentScreenWidthRadius 2 on a
		// 1920-pixel screen allows an offset of up to 38.4 pixels.
		float dist = Random.Range (0, percentScreenWidthRadius) *dimension / 100;
		float d_x = Mathf.Sin (angle)*dist;
		float d_y = Mathf.Cos (angle)*dist;
		position.x += d_x;
		position.y += d_y;
		Ray ray = Camera.mainCamera.ScreenPointToRay(position);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit))
		{
			hit.collider.SendMessageUpwards("ReceiveShoot", this, SendMessageOptions.DontRequireReceiver);
			
			// Markers are kept in screen coordinates, whose y runs upward; OnGUI flips y when
			// drawing.
			shootTarget=Camera.mainCamera.WorldToScreenPoint(hit.point);
			positionShootList.Add(shootTarget);
			hasShoot=true;
			timeHasShoot=Time.time;
			// A zero delta makes the marker grow from nothing in OnGUI.
			deltaTime=0;
			deltaShootList.Add(deltaTime);
			timeHasShootList.Add(timeHasShoot);
			
			float x = Random.Range(0f, 100f);
			if (x<20)
			{
				textureShootList.Add(shootTexture1);
			}
			else if(20<x && x<40)
			{
				textureShootList.Add(shootTexture2);
			}
			else if(40<x && x<60)
			{
				textureShootList.Add(shootTexture3);
			}
			else if(60<x && x<80)
			{
				textureShootList.Add(shootTexture4);
			}
			else 
			{
				textureShootList.Add(shootTexture5);
			}	
			
		}
		else
		{
			// With no hit, the marker goes to a point 10 units along the ray, which projects back
			// onto the jittered aim point.
			shootTarget=Camera.mainCamera.WorldToScreenPoint(ray.origin+ray.direction*10f);
			positionShootList.Add(shootTarget);
			hasShoot=true;
			timeHasShoot=Time.time;
			deltaTime=0;
			deltaShootList.Add(deltaTime);
			timeHasShootList.Add(timeHasShoot);
			
			float x = Random.Range(0f, 100f);
			if (x<20)
			{
				textureShootList.Add(shootTexture1);
			}
			else if(20<x && x<40)
			{
				textureShootList.Add(shootTexture2);
			}
			else if(40<x && x<60)
			{
				textureShootList.Add(shootTexture3);
			}
			else if(60<x && x<80)
			{
				textureShootList.Add(shootTexture4);
			}
			else 
			{
				textureShootList.Add(shootTexture5);
			}	
		}
	}
}
