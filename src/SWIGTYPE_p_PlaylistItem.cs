/*
 * Carries an opaque native playlist item pointer for passing back to native calls. The internal
 * constructor ignores its second argument.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PlaylistItem {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PlaylistItem(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PlaylistItem() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PlaylistItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
