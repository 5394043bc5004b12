/*
 * Fires a shotgun blast of a random number of pellets. Each pellet is jittered inside a disc of
 * percentScreenWidthRadius percent of screen width and gets its own ray and its own marker in the
 * lists shared with Weapon.OnGUI. The first pellet of a blast takes one of textures 1 to 3, and
 * later pellets take texture 4 or 5. ReceiveShoot is sent only after every ray has been cast.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Shotgun : Weapon {

	public float percentScreenWidthRadius;
	public int minShoots;
	public int maxShoots;
	private bool firstShot;

	protected override void Shoot (Vector3 position)
	{
		float dimension = Screen.width;
		// The integer overload of Range excludes its upper bound, hence the +1: minShoots 5 and
		// maxShoots 8 give 5 to 8 pellets.
		int numShoots = UnityEngine.Random.Range(minShoots, maxShoots+1);
		Vector3 pos2 = position;
		RaycastHit hit;
		List<RaycastHit> hitList = new List<RaycastHit>();
		for (int i = 0; i < numShoots; i++) {
			float angle = UnityEngine.Random.Range(0f, 2f*Mathf.PI);
			float dist = UnityEngine.Random.Range(0, percentScreenWidthRadius) *dimension / 100;
			float d_x = Mathf.Sin(angle)*dist;
			float d_y = Mathf.Cos(angle)*dist;
			pos2.x = position.x + d_x;
			pos2.y = position.y + d_y;
			Ray ray = Camera.mainCamera.ScreenPointToRay(pos2);
			Debug.DrawRay(ray.origin, ray.direction, Color.green,5f);
			if (Physics.Raycast (ray, out hit)) {
				hitList.Add(hit);
				shootTarget=Camera.mainCamera.WorldToScreenPoint(hit.point);
				positionShootList.Add(shootTarget);
				hasShoot=true;
				timeHasShoot=Time.time;
				deltaTime=0;
				deltaShootList.Add(deltaTime);
				timeHasShootList.Add(timeHasShoot);
				
				float x = UnityEngine.Random.Range(0f, 100f);
				if(!firstShot)
				{
					if (x < 33)
					{
						textureShootList.Add(shootTexture1);
					}
					else if(33 < x && x < 66)
					{
						textureShootList.Add(shootTexture2);
					}
					else 
					{
						textureShootList.Add(shootTexture3);
					}
					firstShot= true;
				}
				else
				{
					if(x<50)
					{
						textureShootList.Add(shootTexture4);
					}
					else 
					{
						textureShootList.Add(shootTexture5);
					}		
				}
			} else {
				shootTarget=Camera.mainCamera.WorldToScreenPoint(ray.origin+ray.direction*10f);
				positionShootList.Add(shootTarget);
				hasShoot=true;
				timeHasShoot=Time.time;
				deltaTime=0;
				deltaShootList.Add(deltaTime);
				timeHasShootList.Add(timeHasShoot);
				
				float x = UnityEngine.Random.Range(0f, 100f);
				if(!firstShot)
				{
					if (x<33)
					{
						textureShootList.Add(shootTexture1);
					}
					else if(33<x && x<66)
					{
						textureShootList.Add(shootTexture2);
					}
					else 
					{
						textureShootList.Add(shootTexture3);
					}
					firstShot= true;
				}
				else
				{
					
					if(x<50)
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
		// A collider struck by several pellets receives ReceiveShoot once per pellet.
		foreach (RaycastHit hit2 in hitList) {
			hit2.collider.SendMessageUpwards("ReceiveShoot", this, SendMessageOptions.DontRequireReceiver);
		}
		hasShoot=true;
		// Reset so that the next blast again starts with a texture from 1 to 3.
		firstShot= false;
	}
}
