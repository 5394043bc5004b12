/*
 * Cover detection from a Kinect through native plugins: enabling initializes the sensor with a new
 * face tracker, each frame pumps it, and GetPosition turns the time since a skeleton was last seen
 * into a cover side.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

public class KinectPositionController : PositionController
{
	[DllImport("cdll")]
	private static extern int InitializeKinect(IntPtr faceTracker);
	[DllImport("cdll")]
	private static extern void UninitializeKinect();
	
	[DllImport("FaceTrackLib")]
	private static extern IntPtr FTCreateFaceTracker();
	
	
	[DllImport("cdll")]
	private static extern int UpdateKinect();	
	
	[DllImport("cdll")]
	private static extern void ResetKinectTime();
	
	[DllImport("cdll")]
	private static extern bool LastFaceTrackSucceeded();
	
	[DllImport("cdll")]
	private static extern int KinectFramesWithoutSkeleton();
	
	[DllImport("cdll")]
	private static extern int KinectTimeWithoutSkeleton();
	
	[DllImport("cdll")]
	private static extern bool KinectSkeletonWasRight();
	
	public int timeWithoutSkeletonBeforeCover = 100;
	
	

	private bool usable;

	/// <summary>
	/// Any nonzero init result marks the controller unusable and logs that code; disabling always
	/// uninitializes.
	/// </summary>
	private void OnEnable()
	{
		int res = InitializeKinect(FTCreateFaceTracker());
		if(res!=0)
		{
			usable = false;
			Debug.LogError("Kinect init: "+res);
		}
		else
		{
			usable = true;
		}
	}
	private void OnDisable()
	{
		usable = false;
		UninitializeKinect();
	}
	
	
	void Update ()
	{
		// The return value is ignored; the call only advances the native state that GetPosition
		// reads.
		UpdateKinect();
	}
	
	public override Position GetPosition()
	{
		// Up to timeWithoutSkeletonBeforeCover ms without a skeleton still counts as uncovered, so
		// short tracking dropouts don't trigger cover.
		if( KinectTimeWithoutSkeleton() <= timeWithoutSkeletonBeforeCover )
		{
			return Position.UNCOVERED;
		}
		else if( KinectSkeletonWasRight() )
		{
			return Position.COVER_RIGHT;
		}
		else
		{
			return Position.COVER_LEFT;
		}
	}
	
	
	public override bool IsUsable()
	{
		return usable;
	}
}
