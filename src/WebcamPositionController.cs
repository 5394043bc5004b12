/*
 * Cover detection from a video stream, either a camera index or a file under StreamingAssets, fed
 * to a motion detector and a list of object detectors that each report a CoverState with a side
 * and the time spent in that state. Update combines these with hysteresis: entering and leaving
 * cover each need a state held past its own threshold. OnApplicationQuit stops and joins the
 * workers.
 */
using System.Collections.Generic;
using UnityEngine;
using OpenCV;

public class WebcamPositionController : PositionController
{
	public int source;
	public List<ObjectDetector> objectDetectors;
	private Position position = Position.UNCOVERED;
	
	public bool useFile;
	public string filename;
	
	private Video video;
	private MotionDetector motionDetector;
	
	public int timeBeforeCovered;

	public string cascadeFile;
	public int pyramids;
	public float ratioForMove=0.0001f;
	public float alphaAverage=0.05f;
	public double threshold=20;
	public int motionTimeBeforeCover;
	public int motionTimeBeforeUncover=50;
	
	public bool updateDetector;
	public bool debugDetector;
	public bool update;
	public bool debug;

	// Use this for initialization
	void Awake ()
	{
		if( useFile )
		{
			video = new Video(Application.dataPath+"/StreamingAssets/"+filename);
		}
		else
		{
			video = new Video(source);
		}
		motionDetector = new MotionDetector();
		motionDetector.SizeToBeDetected = ratioForMove;
		motionDetector.AlphaAverage = alphaAverage;
		motionDetector.Threshold = threshold;
		motionDetector.Start(video);
		// Detectors whose start flag is off are dropped, so Update and shutdown see only started
		// ones.
		objectDetectors.RemoveAll((ObjectDetector detector)
				=> { return !detector.start; });
		foreach( ObjectDetector detector in objectDetectors )
		{
			detector.Init();
			detector.Start(video);
		}
	}
	
	private void OnEnable()
	{
		video.Start();
	}
	
	private void OnDisable()
	{
		// On quit the engine disables the controller after OnApplicationQuit has stopped and dropped the video.
		if( video!=null )
		{
			video.Stop();
			video.Join();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		video.Reopen();
		CoverState stateFromMotion = motionDetector.CoverState;
		// A null state means the motion detector has no result yet, so position is left unchanged.
		if( stateFromMotion==null )
		{
			return;
		}
		
		if( position == Position.UNCOVERED )
		{
			CoverState selectedState = null;
			if( stateFromMotion.Covered && stateFromMotion.StateTime>timeBeforeCovered )
			{
				selectedState = stateFromMotion;
			}
			else if( !stateFromMotion.Covered && stateFromMotion.StateTime>motionTimeBeforeUncover )
			{
				selectedState = stateFromMotion;
			}
			// Object detectors are consulted unless motion already reports a settled uncovered
			// state. An uncovered detector past its TimeBeforeUncover wins at once; among covered
			// ones past TimeBeforeCover, the one with the smallest StateTime wins, even over
			// motion. Example: motion covered at 40 and a detector covered at 35, past its
			// threshold, so the detector's side is used.
			if( selectedState==null || selectedState.Covered )
			{
				foreach( ObjectDetector detector in objectDetectors )
				{
					CoverState state = detector.CoverState;
					if( state==null )
						continue;
					if( !state.Covered && state.StateTime>detector.TimeBeforeUncover )
					{
						selectedState = state;
						break;
					}
					if( state.Covered && state.StateTime>detector.TimeBeforeCover )
					{
						if( selectedState==null || state.StateTime < selectedState.StateTime )
						{
							selectedState = state;
						}
					}	
				}
			}
			if(  selectedState!=null && selectedState.Covered )
			{
				// The side is mirrored: a state reporting Right yields COVER_LEFT.
				if( selectedState.Right )
				{
					position = Position.COVER_LEFT;
				}
				else
				{
					position = Position.COVER_RIGHT;
				}
			}
		}
		else
		{
			// Leaving cover needs only one source, motion or any detector, to report uncovered
			// past its threshold.
			if( !stateFromMotion.Covered && stateFromMotion.StateTime>motionTimeBeforeUncover )
			{
				position = Position.UNCOVERED;
			}
			else
			{
				foreach( ObjectDetector detector in objectDetectors )
				{
					CoverState state = detector.CoverState;
					if( state==null )
						continue;
					if( !state.Covered && state.StateTime>detector.TimeBeforeUncover )
					{
						position = Position.UNCOVERED;
						break;
					}
				}
			}
		}
		if( debug )
		{
			Debug.Log("covered: "+stateFromMotion.Covered
				+", computeLast: "+stateFromMotion.ComputeTime
				+", time: "+stateFromMotion.StateTime
				+", frames: "+stateFromMotion.StateFrames
				+", pixels: "+motionDetector.PixelsMove
				+", pixelsToDetect: "+motionDetector.PixelsToDetect
				+", right: "+stateFromMotion.Right
				);
		}
		// With update on, inspector edits to the motion settings are pushed to the detector every
		// frame.
		if( update )
		{
			motionDetector.SizeToBeDetected = ratioForMove;
			motionDetector.AlphaAverage = alphaAverage;
			motionDetector.Threshold = threshold;
		}
	}

	private void OnApplicationQuit ()
	{
		// Every worker is told to stop before any is joined, so the joins wait on workers that are
		// already winding down.
		foreach( ObjectDetector detector in objectDetectors )
		{
			detector.Stop();
		}
		if( motionDetector!=null )
			motionDetector.Stop();
		if( video!=null )
		{
			video.Stop();
			video.Join();
		}
		if( motionDetector!=null )
		{
			motionDetector.Join();
			motionDetector = null;
		}
    		foreach( ObjectDetector detector in objectDetectors )
		{
			detector.Join();
		}
		objectDetectors.Clear();
		video = null;
	}

	
	public override Position GetPosition()
	{
		return position;
	}
	

	public override bool IsUsable()
	{
		return video.IsUsable();
	}
}
