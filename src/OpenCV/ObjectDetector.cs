using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace OpenCV {

    /// <summary>
    /// Searches each frame for an object with a cascade; the object not found counts as covered, on
    /// the side where it was last seen.
    /// </summary>
    [Serializable]
    public class ObjectDetector {
        [DllImport("OpenCV")]
        private static extern IntPtr CreateObjectDetector(string cascadeFile);
        [DllImport("OpenCV")]
        private static extern void DestroyObjectDetector(IntPtr native);
        [DllImport("OpenCV")]
        private static extern bool UpdateObjectDetector(IntPtr native, IntPtr image);
        [DllImport("OpenCV")]
        private static extern bool GetObjectDetectorIsCovered(IntPtr native);
        [DllImport("OpenCV")]
        private static extern bool GetObjectDetectorIsRight(IntPtr native);
        [DllImport("OpenCV")]
        private static extern int GetObjectDetectorStateTime(IntPtr native);
        [DllImport("OpenCV")]
        private static extern int GetObjectDetectorStateFrames(IntPtr native);
        [DllImport("OpenCV")]
        private static extern int GetObjectDetectorComputeTime(IntPtr native);

        public bool start;
        public string cascadeFile;
        /// <summary>
        /// Time in ms that a covered state must last before it counts.
        /// </summary>
        public int TimeBeforeCover;
        /// <summary>
        /// Time in ms that an uncovered state must last before it counts.
        /// </summary>
        public int TimeBeforeUncover;

        private IntPtr native;
        private Video video;
        private volatile bool run;
        private Thread t;

        /// <summary>
        /// Cover state, null until the first frame is searched.
        /// </summary>
        public CoverState CoverState {
            get;
            private set;
        }

        /// <summary>
        /// Loads the cascade.
        /// </summary>
        public void Init() {
            this.native = CreateObjectDetector(cascadeFile);
        }

        ~ObjectDetector() {
            if (native != IntPtr.Zero)
                DestroyObjectDetector(native);
        }

        public void Update(Image image) {
            UpdateObjectDetector(native, image.Native);
            this.CoverState = new CoverState(
               GetObjectDetectorIsCovered(native),
               GetObjectDetectorIsRight(native),
               GetObjectDetectorStateFrames(native),
               GetObjectDetectorStateTime(native),
               GetObjectDetectorComputeTime(native)
            );
        }

        public void Start(Video video) {
            this.video = video;
            this.run = true;
            t = new Thread(Run);
            t.Start();
        }

        private void Run() {
            while (run) {
                video.Wait();
                if (!run) return;
                Update(video.Image);
            }
        }

        public void Join() {
            this.t.Join();
        }

        public void Stop() {
            run = false;
        }
    }

}
