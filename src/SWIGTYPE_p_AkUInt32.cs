/*
 * Carries an opaque native pointer to an AkUInt32 value. getCPtr returns the stored handle, or a
 * zero handle when given null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_AkUInt32 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AkUInt32(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AkUInt32() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AkUInt32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
