/* Stand-in for "cdll", the game's layer over the Kinect SDK (Windows only) and its sensor: no device, but a
   simulated sensor that the host connects and in which it shows the skeleton at an x position or hides it,
   through the device_kinect_* calls. Each UpdateKinect takes one frame of 33 ms from it. The bool results
   are ints, as the C# side marshals them as 4-byte values. */
#include <stdio.h>

#define FRAME_MS 33
#define NOT_CONNECTED 1
#define NOT_INITIALIZED 2

static int connected, initialized, skeletonSeen, skeletonRight, faceTracked;
static float skeletonX;
static int framesWithoutSkeleton, timeWithoutSkeleton;
static void *faceTracker;

/* The device side, for the host. */

void device_kinect_connect(int on)
{
	connected = on;
	if (!on)
		initialized = skeletonSeen = 0;
}

void device_kinect_skeleton(float x)
{
	skeletonSeen = 1;
	skeletonX = x;
}

void device_kinect_hide(void)
{
	skeletonSeen = 0;
}

/* The entry points that the game calls. */

int InitializeKinect(void *tracker)
{
	if (!connected)
		return NOT_CONNECTED;
	faceTracker = tracker;
	initialized = 1;
	framesWithoutSkeleton = timeWithoutSkeleton = 0;
	printf("Kinect: initialised\n");
	fflush(stdout);
	return 0;
}

void UninitializeKinect(void)
{
	if (initialized) {
		printf("Kinect: uninitialised\n");
		fflush(stdout);
	}
	initialized = 0;
	faceTracker = NULL;
}

int UpdateKinect(void)
{
	if (!initialized || !connected)
		return NOT_INITIALIZED;
	faceTracked = skeletonSeen && faceTracker != NULL;
	if (skeletonSeen) {
		framesWithoutSkeleton = timeWithoutSkeleton = 0;
		skeletonRight = skeletonX > 0;
	} else {
		framesWithoutSkeleton++;
		timeWithoutSkeleton += FRAME_MS;
	}
	return 0;
}

void ResetKinectTime(void)
{
	framesWithoutSkeleton = timeWithoutSkeleton = 0;
}

int LastFaceTrackSucceeded(void) { return faceTracked; }
int KinectFramesWithoutSkeleton(void) { return framesWithoutSkeleton; }
int KinectTimeWithoutSkeleton(void) { return timeWithoutSkeleton; }
int KinectSkeletonWasRight(void) { return skeletonRight; }
