/*
 * Tests the webcam side on synthetic input. Small PGM frame sequences are written to a temp
 * directory, read back as Video sources and fed to the motion and object detectors, whose
 * CoverState is polled while their threads run. The last test goes through the game itself: it
 * picks the webcam controller and watches the camera follow the cover state.
 */
using System.IO;
using System.Threading;
using OpenCV;
using UnityEngine;
using Xunit;

public class WebcamTests : GameTest
{
	// Grey frames of 64x48 with a bright block at x, as a numbered image sequence; returns its pattern.
	static string WriteFrames(params int[] blockX)
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		for (int i = 0; i < blockX.Length; i++)
		{
			var pixels = new byte[64 * 48];
			for (int p = 0; p < pixels.Length; p++)
				pixels[p] = (byte)(p % 64 >= blockX[i] && p % 64 < blockX[i] + 10 && p / 64 >= 10 && p / 64 < 40 ? 230 : 100);
			using (var f = File.Create(Path.Combine(dir, "frame" + i.ToString("000") + ".pgm")))
			{
				byte[] header = System.Text.Encoding.ASCII.GetBytes("P5\n64 48\n255\n");
				f.Write(header, 0, header.Length);
				f.Write(pixels, 0, pixels.Length);
			}
		}
		// The %03d pattern matches the frame000.pgm names written above.
		return Path.Combine(dir, "frame%03d.pgm");
	}

	[Fact]
	public void MotionOnOneSideCoversOnThatSideAndStillnessUncovers()
	{
		// Still in the middle, moving on the left half, then still there.
		var video = new Video(WriteFrames(27, 27, 27, 27, 5, 15, 5, 15, 5, 15, 5, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15));
		var motion = new MotionDetector { SizeToBeDetected = 0.05f, AlphaAverage = 0.5f, Threshold = 20 };
		motion.Start(video);
		video.Start();
		bool coveredLeft = false, coveredRight = false;
		// Polls for up to 500 steps of 10 ms. It stops early once a left cover has been seen and
		// the state has stayed uncovered for more than 5 frames.
		for (int i = 0; i < 500 && !(coveredLeft && !motion.CoverState.Covered && motion.CoverState.StateFrames > 5); i++)
		{
			Thread.Sleep(10);
			CoverState state = motion.CoverState;
			coveredLeft |= state != null && state.Covered && !state.Right;
			coveredRight |= state != null && state.Covered && state.Right;
		}
		// 0.05 × 64 × 48 is 153.6, truncated to 153 pixels.
		Assert.Equal((int)(0.05f * 64 * 48), motion.PixelsToDetect);
		Assert.True(coveredLeft);
		Assert.False(coveredRight);
		Assert.False(motion.CoverState.Covered);
		motion.Stop();
		video.Stop();
		video.Join();
		motion.Join();
	}

	[Fact]
	public void ObjectDetectorCountsTheObjectNotFoundAsCovered()
	{
		var video = new Video(WriteFrames(new int[30]));
		var detector = new ObjectDetector { cascadeFile = "/usr/share/opencv4/haarcascades/haarcascade_frontalface_default.xml" };
		detector.Init();
		video.Start();
		video.Wait();
		detector.Update(video.Image);
		Assert.True(detector.CoverState.Covered);
		video.Stop();
		video.Join();
	}

	[Fact]
	public void MissingFileGivesAnUnusableVideo()
	{
		Assert.False(new Video("/nonexistent/cover.avi").IsUsable());
		Assert.True(new Video(WriteFrames(27)).IsUsable());
	}

	[Fact]
	public void WebcamControllerCoversOnTheMirroredSideOfTheMoveInTheScenesVideo()
	{
		Scenes.Start(null);
		Key(KeyCode.Alpha7);
		Assert.Contains(Host.Screen, d => d.Text == "MoveController: WebcamPositionController" && d.Color.Equals(Color.green));
		Key(KeyCode.Space);
		Host.Load(Scenes.Level);
		// The video is read as time passes: the player moves to the right of the picture, then stands still.
		bool leftCover = false, back = false;
		for (int i = 0; i < 600 && !back; i++)
		{
			Wait(1);
			Thread.Sleep(20);
			leftCover |= Camera.mainCamera.transform.position == new Vector3(-3, 0, 0);
			back = leftCover && Camera.mainCamera.transform.position == Vector3.zero;
		}
		Assert.True(back);
	}
}
