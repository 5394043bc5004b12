// The game's native webcam layer over the OpenCV library: frames, videos, a motion detector and an object
// detector, with the C functions that the C# wrappers of this folder declare. The bool results are ints,
// as the wrappers marshal them as 4-byte values.
#include <opencv2/core.hpp>
#include <opencv2/core/utils/logger.hpp>
#include <opencv2/imgproc.hpp>
#include <opencv2/objdetect.hpp>
#include <opencv2/videoio.hpp>
#include <string>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

namespace {

int Milliseconds(int64 ticks) { return (int)(ticks * 1000 / cv::getTickFrequency()); }

// Time and frames since the cover state last changed, and the time of the last update.
struct State {
	bool covered = false, right = false;
	int frames = 0, computeTime = 0;
	int64 since = cv::getTickCount();

	void Set(bool nowCovered, bool nowRight, int64 start) {
		if (nowCovered != covered || nowRight != right) {
			frames = 0;
			since = cv::getTickCount();
		}
		covered = nowCovered;
		right = nowRight;
		frames++;
		computeTime = Milliseconds(cv::getTickCount() - start);
	}
	int Time() const { return Milliseconds(cv::getTickCount() - since); }
};

cv::Mat Grey(const cv::Mat &image) {
	cv::Mat grey;
	if (image.channels() == 1) grey = image.clone();
	else cv::cvtColor(image, grey, image.channels() == 4 ? cv::COLOR_BGRA2GRAY : cv::COLOR_BGR2GRAY);
	return grey;
}

struct Video {
	cv::VideoCapture capture;
	std::string file;
	int camera = -1;

	bool Open() { return file.empty() ? capture.open(camera) : capture.open(file); }
};

struct MotionDetector {
	float sizeToBeDetected = 0.0001f, alphaAverage = 0.05f;
	double threshold = 20;
	int pixelsMove = 0, pixelsToBeDetected = 0;
	cv::Mat average;
	State state;
};

struct ObjectDetector {
	cv::CascadeClassifier cascade;
	State state;
};

}

EXPORT cv::Mat *CreateImage() { return new cv::Mat(); }
EXPORT void DestroyImage(cv::Mat *image) { delete image; }
EXPORT void CopyImage(cv::Mat *from, cv::Mat *to) { from->copyTo(*to); }

EXPORT Video *CreateVideoFromFile(const char *file) {
	Video *video = new Video();
	video->file = file;
	video->Open();
	return video;
}
EXPORT Video *CreateVideoFromCamera(int camera) {
	Video *video = new Video();
	video->camera = camera;
	// A missing camera is told by IsVideoUsable, not by a warning at each try.
	cv::utils::logging::setLogLevel(cv::utils::logging::LOG_LEVEL_ERROR);
	video->Open();
	return video;
}
EXPORT void DestroyVideo(Video *video) { delete video; }
EXPORT int ReadVideo(Video *video, cv::Mat *image) { return video->capture.isOpened() && video->capture.read(*image); }
EXPORT int ReopenVideo(Video *video) { return video->Open(); }
EXPORT int IsVideoUsable(Video *video) { return video->capture.isOpened(); }

EXPORT MotionDetector *CreateMotionDetector() { return new MotionDetector(); }
EXPORT void DestroyMotionDetector(MotionDetector *detector) { delete detector; }

// Covered when more pixels than PixelsToBeDetected differ from the running average by more than the
// threshold, on the half of the frame where most of them are.
EXPORT int UpdateMotionDetector(MotionDetector *d, cv::Mat *image) {
	if (image->empty()) return 0;
	int64 start = cv::getTickCount();
	cv::Mat grey;
	Grey(*image).convertTo(grey, CV_32F);
	if (d->average.size() != grey.size()) d->average = grey.clone();
	cv::Mat difference, moving;
	cv::absdiff(grey, d->average, difference);
	moving = difference > d->threshold;
	d->pixelsMove = cv::countNonZero(moving);
	d->pixelsToBeDetected = (int)(d->sizeToBeDetected * grey.total());
	bool covered = d->pixelsMove > d->pixelsToBeDetected;
	bool right = d->state.right;
	if (covered) {
		int onRight = cv::countNonZero(moving(cv::Rect(grey.cols / 2, 0, grey.cols - grey.cols / 2, grey.rows)));
		right = onRight > d->pixelsMove - onRight;
	}
	cv::accumulateWeighted(grey, d->average, d->alphaAverage);
	d->state.Set(covered, right, start);
	return 1;
}

EXPORT float GetMotionDetectorSizeToBeDetected(MotionDetector *d) { return d->sizeToBeDetected; }
EXPORT void SetMotionDetectorSizeToBeDetected(MotionDetector *d, float size) { d->sizeToBeDetected = size; }
EXPORT double GetMotionDetectorThreshold(MotionDetector *d) { return d->threshold; }
EXPORT void SetMotionDetectorThreshold(MotionDetector *d, double threshold) { d->threshold = threshold; }
EXPORT float GetMotionDetectorAlphaAverage(MotionDetector *d) { return d->alphaAverage; }
EXPORT void SetMotionDetectorAlphaAverage(MotionDetector *d, float alphaAverage) { d->alphaAverage = alphaAverage; }
EXPORT int GetMotionDetectorPixelsMove(MotionDetector *d) { return d->pixelsMove; }
EXPORT int GetMotionDetectorPixelsToBeDetected(MotionDetector *d) { return d->pixelsToBeDetected; }
EXPORT int GetMotionDetectorIsCovered(MotionDetector *d) { return d->state.covered; }
EXPORT int GetMotionDetectorIsRight(MotionDetector *d) { return d->state.right; }
EXPORT int GetMotionDetectorStateTime(MotionDetector *d) { return d->state.Time(); }
EXPORT int GetMotionDetectorStateFrames(MotionDetector *d) { return d->state.frames; }
EXPORT int GetMotionDetectorComputeTime(MotionDetector *d) { return d->state.computeTime; }

EXPORT ObjectDetector *CreateObjectDetector(const char *cascadeFile) {
	ObjectDetector *detector = new ObjectDetector();
	if (cascadeFile != nullptr) detector->cascade.load(cascadeFile);
	return detector;
}
EXPORT void DestroyObjectDetector(ObjectDetector *detector) { delete detector; }

// The object not found counts as covered, on the side where it was last seen.
EXPORT int UpdateObjectDetector(ObjectDetector *d, cv::Mat *image) {
	if (image->empty() || d->cascade.empty()) return 0;
	int64 start = cv::getTickCount();
	cv::Mat grey = Grey(*image);
	cv::equalizeHist(grey, grey);
	std::vector<cv::Rect> objects;
	d->cascade.detectMultiScale(grey, objects);
	bool right = d->state.right;
	if (!objects.empty()) {
		cv::Rect largest = objects[0];
		for (const cv::Rect &o : objects) if (o.area() > largest.area()) largest = o;
		right = largest.x + largest.width / 2 > grey.cols / 2;
	}
	d->state.Set(objects.empty(), right, start);
	return 1;
}

EXPORT int GetObjectDetectorIsCovered(ObjectDetector *d) { return d->state.covered; }
EXPORT int GetObjectDetectorIsRight(ObjectDetector *d) { return d->state.right; }
EXPORT int GetObjectDetectorStateTime(ObjectDetector *d) { return d->state.Time(); }
EXPORT int GetObjectDetectorStateFrames(ObjectDetector *d) { return d->state.frames; }
EXPORT int GetObjectDetectorComputeTime(ObjectDetector *d) { return d->state.computeTime; }
