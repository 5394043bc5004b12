using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace OpenCV {

    /// <summary>
    /// A webcam or a video file, read frame after frame by a thread of its own.
    /// </summary>
    public class Video {
        [DllImport("OpenCV")]
        private static extern IntPtr CreateVideoFromFile(string file);
        [DllImport("OpenCV")]
        private static extern IntPtr CreateVideoFromCamera(int camera);
        [DllImport("OpenCV")]
        private static extern void DestroyVideo(IntPtr native);
        [DllImport("OpenCV")]
        private static extern bool ReadVideo(IntPtr native, IntPtr image);
        [DllImport("OpenCV")]
        private static extern bool ReopenVideo(IntPtr native);
        [DllImport("OpenCV")]
        private static extern bool IsVideoUsable(IntPtr native);

        /// <summary>
        /// Pointer to the native OpenCV capture.
        /// </summary>
        private IntPtr native;

        private readonly object sync = new object();
        private Image image = new Image();
        private int frames;
        private int stops;
        private bool ended;
        private readonly ThreadLocal<int> stopsSeen = new ThreadLocal<int>();
        private volatile bool run;
        private Thread t;

        /// <summary>
        /// Open a video file.
        /// </summary>
        public Video(string file) {
            this.native = CreateVideoFromFile(file);
        }

        /// <summary>
        /// Open a camera by its index.
        /// </summary>
        public Video(int camera) {
            this.native = CreateVideoFromCamera(camera);
        }

        ~Video() {
            DestroyVideo(this.native);
        }

        /// <summary>
        /// A copy of the last frame read.
        /// </summary>
        public Image Image {
            get { lock (sync) { return image.Copy(); } }
        }

        public bool IsUsable() {
            lock (sync) { return IsVideoUsable(native); }
        }

        /// <summary>
        /// Starts the thread that reads the frames; each frame wakes the waiting detectors.
        /// </summary>
        public void Start() {
            this.run = true;
            t = new Thread(Run);
            t.Start();
        }

        private void Run() {
            while (run) {
                lock (sync) {
                    ended = !ReadVideo(native, image.Native);
                    if (!ended) {
                        frames++;
                        Monitor.PulseAll(sync);
                    }
                }
                // A file is read at about its frame rate; a camera blocks in ReadVideo anyway.
                Thread.Sleep(ended ? 100 : 33);
            }
        }

        /// <summary>
        /// Opens the file again once it is read to its end.
        /// </summary>
        public void Reopen() {
            lock (sync) {
                if (ended) {
                    ended = !ReopenVideo(native);
                }
            }
        }

        /// <summary>
        /// Blocks until the next frame, or returns once for each Stop, even one made before the call.
        /// </summary>
        public void Wait() {
            lock (sync) {
                int frame = frames;
                while (frame == frames && stops == stopsSeen.Value) {
                    Monitor.Wait(sync);
                }
                stopsSeen.Value = stops;
            }
        }

        public void Stop() {
            run = false;
            lock (sync) {
                stops++;
                Monitor.PulseAll(sync);
            }
        }

        public void Join() {
            if (t != null) {
                t.Join();
            }
        }
    }

}
