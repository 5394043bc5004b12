using System;
using System.Runtime.InteropServices;

namespace OpenCV {

    /// <summary>
    /// One frame held by the native library.
    /// </summary>
    public class Image {
        [DllImport("OpenCV")]
        private static extern IntPtr CreateImage();
        [DllImport("OpenCV")]
        private static extern void DestroyImage(IntPtr native);
        [DllImport("OpenCV")]
        private static extern void CopyImage(IntPtr from, IntPtr to);

        /// <summary>
        /// Pointer to the native OpenCV image.
        /// </summary>
        public IntPtr Native {
            get;
            private set;
        }

        public Image() {
            this.Native = CreateImage();
        }

        /// <summary>
        /// A copy of the frame, which the caller may read while this one is overwritten.
        /// </summary>
        public Image Copy() {
            Image copy = new Image();
            CopyImage(Native, copy.Native);
            return copy;
        }

        ~Image() {
            DestroyImage(this.Native);
        }
    }

}
