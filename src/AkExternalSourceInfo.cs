using System;
using System.Runtime.InteropServices;

/// <summary>
/// Handle of a native external source description. It never frees the pointer.
/// </summary>
public class AkExternalSourceInfo {
  private HandleRef swigCPtr;

  internal AkExternalSourceInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AkExternalSourceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
