/* Stand-in for the Kinect face tracking library "FaceTrackLib": hands out a tracker handle that the
   stand-in of "cdll" takes at its initialisation. No face is tracked here. */
#include <stdlib.h>

typedef struct {
	int id;
} FaceTracker;

void *FTCreateFaceTracker(void)
{
	static int lastId;
	FaceTracker *tracker = malloc(sizeof(FaceTracker));
	if (tracker != NULL)
		tracker->id = ++lastId;
	return tracker;
}
