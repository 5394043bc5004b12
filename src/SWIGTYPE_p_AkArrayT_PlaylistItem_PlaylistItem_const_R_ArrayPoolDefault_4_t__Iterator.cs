/*
 * Holds an opaque native iterator pointer that managed code only stores and returns through
 * getCPtr. The internal constructor wraps the given pointer and ignores its second argument. The
 * protected constructor starts with a zero pointer, and the class never frees what it points to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_AkArrayT_PlaylistItem_PlaylistItem_const_R_ArrayPoolDefault_4_t__Iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AkArrayT_PlaylistItem_PlaylistItem_const_R_ArrayPoolDefault_4_t__Iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AkArrayT_PlaylistItem_PlaylistItem_const_R_ArrayPoolDefault_4_t__Iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AkArrayT_PlaylistItem_PlaylistItem_const_R_ArrayPoolDefault_4_t__Iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
