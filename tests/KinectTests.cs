/*
 * Drives the sensor-based position controller through the Devices.Kinect command line and checks
 * the cover position that results. The commands connect or disconnect the sensor, report a
 * skeleton with a number, or report none. Each test starts disconnected, and Sensor fails the test
 * if a command is refused.
 */
using UnityEngine;
using Xunit;

public class KinectTests : GameTest
{
	public KinectTests()
	{
		Sensor("disconnect");
	}

	static void Sensor(string command) { Assert.True(Devices.Kinect(("kinect " + command).Split(' '))); }
	static PositionController Kinect { get { return Controllers.GetInstance().positionController; } }

	[Fact]
	public void KinectIsUsableOnlyWithASensorAndTheSkeletonLeavingPutsThePlayerInCover()
	{
		Scenes.Start(null);
		Key(KeyCode.Alpha5);
		Assert.Contains("Error: Kinect init: 1", Log.ToString());
		Assert.Contains(Host.Screen, d => d.Text == "MoveController: KinectPositionController" && d.Color.Equals(Color.red));
		Sensor("connect");
		Key(KeyCode.Alpha4);
		Key(KeyCode.Alpha5);
		Assert.Contains(Host.Screen, d => d.Text == "MoveController: KinectPositionController" && d.Color.Equals(Color.green));
		Sensor("skeleton 0.5");
		Key(KeyCode.Space);
		Host.Load(Scenes.Level);
		Wait(101);
		Sensor("none");
		Wait(60);
		// A skeleton seen at 0.5 and then lost puts the camera in the right cover at x 3. At -0.2
		// it stands uncovered at the origin, and lost from there it goes to x -3.
		Assert.Equal(new Vector3(3, 0, 0), Camera.mainCamera.transform.position);
		Sensor("skeleton -0.2");
		Wait(60);
		Assert.Equal(Vector3.zero, Camera.mainCamera.transform.position);
		Sensor("none");
		Wait(60);
		Assert.Equal(new Vector3(-3, 0, 0), Camera.mainCamera.transform.position);
	}

	[Fact]
	public void CoverSideIsWhereTheSkeletonWasLastSeen()
	{
		Sensor("connect");
		Scenes.Start(null);
		Key(KeyCode.Alpha5);
		Sensor("skeleton 0.4");
		Wait(1);
		Assert.Equal(PositionController.Position.UNCOVERED, Kinect.GetPosition());
		// A dropout of up to timeWithoutSkeletonBeforeCover (100 ms; a frame is 33 ms) is not a cover.
		Sensor("none");
		// Three frames, about 99 ms, stay under the limit. The fourth, about 132 ms, passes it,
		// and the side is right because 0.4 was last seen.
		Wait(3);
		Assert.Equal(PositionController.Position.UNCOVERED, Kinect.GetPosition());
		Wait(1);
		Assert.Equal(PositionController.Position.COVER_RIGHT, Kinect.GetPosition());
		Sensor("skeleton -0.4");
		Wait(1);
		Sensor("none");
		Wait(4);
		Assert.Equal(PositionController.Position.COVER_LEFT, Kinect.GetPosition());
	}
}
