/*
 * Carries an opaque native pointer to an external source array without reading it, and hands it
 * back through getCPtr. The protected constructor leaves the pointer zero.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_AkExternalSourceArray {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AkExternalSourceArray(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AkExternalSourceArray() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AkExternalSourceArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
