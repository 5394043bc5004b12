/*
 * Wraps a native motion detector from the OpenCV library through P/Invoke and reports whether the
 * player is in cover and on which side. MotionDetector owns a native handle created in its
 * constructor and freed in its finalizer, and its properties read or write settings on that handle
 * directly. Start launches a worker thread that repeatedly waits on a Video, feeds its current
 * Image to the native detector and publishes the result as a new immutable CoverState. Stop clears
 * the run flag and Join waits for the thread to finish, so Start must come before Join.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace OpenCV {

    /// <summary>
    /// Immutable snapshot of one detector update; all five values are set once in the constructor
    /// and are readonly afterwards.
    /// </summary>
    public class CoverState {
        /// <summary>
        /// Is covered.
        /// </summary>
        public readonly bool Covered;

        /// <summary>
        /// If covered, cover is right.
        /// </summary>
        public readonly bool Right;

        /// <summary>
        /// State frames.
        /// </summary>
        public readonly int StateFrames;

        /// <summary>
        /// State time in ms.
        /// </summary>
        public readonly int StateTime;

        /// <summary>
        /// Compute time in ms.
        /// </summary>
        public readonly int ComputeTime;

        public CoverState(bool covered, bool right, int stateFrames, int stateTime, int computeTime) {
            this.Covered = covered;
            this.Right = right;
            this.StateFrames = stateFrames;
            this.StateTime = stateTime;
            this.ComputeTime = computeTime;
        }
    }

    /// <summary>
    /// Motion detector.
    /// </summary>
    public class MotionDetector {
        /// <summary>
        /// Every entry point after this one takes the handle returned by CreateMotionDetector as
        /// its first argument.
        /// </summary>
        [DllImport("OpenCV")]
        private static extern IntPtr CreateMotionDetector();
        [DllImport("OpenCV")]
        private static extern void DestroyMotionDetector(IntPtr native);
        [DllImport("OpenCV")]
        private static extern bool UpdateMotionDetector(IntPtr native, IntPtr image);

        [DllImport("OpenCV")]
        private static extern float GetMotionDetectorSizeToBeDetected(IntPtr native);
        [DllImport("OpenCV")]
        private static extern void SetMotionDetectorSizeToBeDetected(IntPtr native, float size);

        [DllImport("OpenCV")]
        private static extern double GetMotionDetectorThreshold(IntPtr native);
        [DllImport("OpenCV")]
        private static extern void SetMotionDetectorThreshold(IntPtr native, double threshold);

        [DllImport("OpenCV")]
        private static extern float GetMotionDetectorAlphaAverage(IntPtr native);
        [DllImport("OpenCV")]
        private static extern void SetMotionDetectorAlphaAverage(IntPtr native, float alphaAverage);

        [DllImport("OpenCV")]
        private static extern int GetMotionDetectorPixelsMove(IntPtr native);
        [DllImport("OpenCV")]
        private static extern int GetMotionDetectorPixelsToBeDetected(IntPtr native);

        [DllImport("OpenCV")]
        private static extern bool GetMotionDetectorIsCovered(IntPtr native);
        [DllImport("OpenCV")]
        private static extern bool GetMotionDetectorIsRight(IntPtr native);

        [DllImport("OpenCV")]
        private static extern int GetMotionDetectorStateTime(IntPtr native);
        [DllImport("OpenCV")]
        private static extern int GetMotionDetectorStateFrames(IntPtr native);
        [DllImport("OpenCV")]
        private static extern int GetMotionDetectorComputeTime(IntPtr native);

        /// <summary>
        /// Pointer to the native OpenCV object.
        /// </summary>
        private IntPtr native;

        /// <summary>
        /// Frame source set by Start and read only by the worker thread.
        /// </summary>
        private Video video;
        /// <summary>
        /// Volatile because Stop writes it from the caller's thread while Run reads it on the
        /// worker.
        /// </summary>
        private volatile bool run;
        /// <summary>
        /// Worker thread created by Start; it is null until then, so calling Join first throws.
        /// </summary>
        private Thread t;

        /// <summary>
        /// Create a motion detector.
        /// </summary>
        public MotionDetector() {
            this.native = CreateMotionDetector();
        }

        /// <summary>
        /// Cover state.
        /// </summary>
        public CoverState CoverState {
            // Each Update replaces the whole object, so a reader on another thread gets all five
            // values from the same frame; it is null until the first Update.
            get;
            private set;
        }

        /// <summary>
        /// Size of the area that must be moved.
        /// </summary>
        public float SizeToBeDetected {
            // Reads and writes go straight to the native object with no caching in this class.
            get { return GetMotionDetectorSizeToBeDetected(native); }
            set { SetMotionDetectorSizeToBeDetected(native, value); }
        }

        /// <summary>
        /// Alpha value for the temporal average between frames.
        /// </summary>
        public float AlphaAverage {
            get { return GetMotionDetectorAlphaAverage(native); }
            set { SetMotionDetectorAlphaAverage(native, value); }
        }

        /// <summary>
        /// Threshold.
        /// </summary>
        public Double Threshold {
            get { return GetMotionDetectorThreshold(native); }
            set { SetMotionDetectorThreshold(native, value); }
        }

        /// <summary>
        /// Number of pixels that move.
        /// </summary>
        public int PixelsMove {
            get { return GetMotionDetectorPixelsMove(native); }
        }

        public int PixelsToDetect {
            get { return GetMotionDetectorPixelsToBeDetected(native); }
        }


        /// <summary>
        /// Frees the native detector when the garbage collector finalizes this object.
        /// </summary>
        ~MotionDetector() {
            DestroyMotionDetector(this.native);
        }

        /// <summary>
        /// Realize the motion detect.
        /// </summary>
        /// <param name="image"></param>
        public void Update(Image image) {
            // The native update must run before the getters below, because they report the state
            // it just computed.
            UpdateMotionDetector(this.native, image.Native);
            this.CoverState = new CoverState(
               GetMotionDetectorIsCovered(native),
               GetMotionDetectorIsRight(native),
               GetMotionDetectorStateFrames(native),
               GetMotionDetectorStateTime(native),
               GetMotionDetectorComputeTime(native)
            );
        }

        public void Start(Video video) {
            this.video = video;
            // Set before the thread starts so that Run's first loop check sees true.
            this.run = true;
            t = new Thread(Run);
            t.Start();
        }

        private void Run() {
            while (run) {
                video.Wait();
                // Rechecks after the blocking wait so that a Stop issued during the wait ends the
                // loop without processing one more frame.
                if (!run) return;
                Update(video.Image);
            }
        }

        /// <summary>
        /// Blocks until Run returns, which needs a Stop followed by one more return from
        /// video.Wait.
        /// </summary>
        public void Join() {
            this.t.Join();
        }

        public void Stop() {
            // Only clears the flag; the worker exits once its current wait or update finishes.
            run = false;
        }
    }

}
