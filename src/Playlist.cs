/*
 * Wraps a native playlist object so managed code can queue audio nodes on it. The public
 * constructor asks the native side for a new playlist and owns it, while the internal one adopts
 * an existing pointer with ownership chosen by the caller. Each Enqueue overload passes the stored
 * handle and its arguments to its own native entry point and casts the returned code to AKRESULT.
 */
using System;
using System.Runtime.InteropServices;

public class Playlist : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Playlist(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this to HandleRef keeps the wrapper reachable while a native call that received the
    // handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Playlist() : this(AkSoundEnginePINVOKE.new_Playlist(), true) {
  }

  internal static HandleRef getCPtr(Playlist obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Playlist() {
    Dispose();
  }

  /// <summary>
  /// Frees the native playlist only when this wrapper owns it, then zeroes the handle, so a second
  /// call, such as from the finalizer, does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call.
          swigCMemOwn = false;
          AkSoundEnginePINVOKE.delete_Playlist(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public AKRESULT Enqueue(uint in_audioNodeID, int in_msDelay, IntPtr in_pCustomInfo, uint in_cExternals, AkExternalSourceInfo in_pExternalSources) {
    // A null in_pExternalSources reaches native code as a zero pointer through getCPtr.
    AKRESULT ret = (AKRESULT)AkSoundEnginePINVOKE.Playlist_Enqueue__SWIG_0(swigCPtr, in_audioNodeID, in_msDelay, in_pCustomInfo, in_cExternals, AkExternalSourceInfo.getCPtr(in_pExternalSources));
    return ret;
  }

  public AKRESULT Enqueue(uint in_audioNodeID, int in_msDelay, IntPtr in_pCustomInfo, uint in_cExternals) {
    AKRESULT ret = (AKRESULT)AkSoundEnginePINVOKE.Playlist_Enqueue__SWIG_1(swigCPtr, in_audioNodeID, in_msDelay, in_pCustomInfo, in_cExternals);
    return ret;
  }

  public AKRESULT Enqueue(uint in_audioNodeID, int in_msDelay, IntPtr in_pCustomInfo) {
    AKRESULT ret = (AKRESULT)AkSoundEnginePINVOKE.Playlist_Enqueue__SWIG_2(swigCPtr, in_audioNodeID, in_msDelay, in_pCustomInfo);
    return ret;
  }

  public AKRESULT Enqueue(uint in_audioNodeID, int in_msDelay) {
    AKRESULT ret = (AKRESULT)AkSoundEnginePINVOKE.Playlist_Enqueue__SWIG_3(swigCPtr, in_audioNodeID, in_msDelay);
    return ret;
  }

  public AKRESULT Enqueue(uint in_audioNodeID) {
    AKRESULT ret = (AKRESULT)AkSoundEnginePINVOKE.Playlist_Enqueue__SWIG_4(swigCPtr, in_audioNodeID);
    return ret;
  }

}
