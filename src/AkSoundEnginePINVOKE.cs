/*
 * Declares the managed side of every call into the native AkSoundEngine library: each member is a
 * static extern method bound through DllImport, and each EntryPoint is the method name with a
 * CSharp_ prefix. Native objects never become managed data. A function named new_ hands back a
 * bare IntPtr, and calls on that object, including its delete_ call, take the pointer back wrapped
 * in a HandleRef. Each native field is reached through a matching _set and _get pair, and each
 * variant of one engine call is a separate entry point with a numbered suffix, usually differing
 * by which trailing arguments it drops. Strings go across either as UTF-16 (LPWStr) or as narrow
 * ANSI copies, set per declaration, and results come back as raw int, uint, bool or IntPtr values
 * that are never turned into exceptions.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// No member holds state, and every call goes straight to native code. The runtime finds and loads
/// the library the first time any of these methods runs, so a missing library or a misspelled
/// EntryPoint appears then, as DllNotFoundException or EntryPointNotFoundException, and not at
/// startup. Renaming a C# method is harmless while its EntryPoint string stays the same.
/// </summary>
class AkSoundEnginePINVOKE {

  /// <summary>
  /// Takes no arguments and returns an int read fresh from native code on every call; nothing here
  /// caches it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ArrayPoolDefault_Get")]
  public static extern int ArrayPoolDefault_Get();

  /// <summary>
  /// The IntPtr comes back with no finalizer or owner attached. Nothing in this class frees it or
  /// records whether it was already passed to delete_ArrayPoolDefault, so the code that stores it
  /// is responsible for it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_ArrayPoolDefault")]
  public static extern IntPtr new_ArrayPoolDefault();

  /// <summary>
  /// HandleRef passes the wrapped pointer and keeps the managed wrapper reachable until the native
  /// call returns, so that wrapper's finalizer cannot run in the middle of the call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_ArrayPoolDefault")]
  public static extern void delete_ArrayPoolDefault(HandleRef jarg1);

  /// <summary>
  /// Follows the same pattern as the ArrayPoolDefault trio: a getter that takes no arguments and
  /// returns an int, a constructor that returns an unowned IntPtr, and a delete that takes a
  /// HandleRef.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ArrayPoolLEngineDefault_Get")]
  public static extern int ArrayPoolLEngineDefault_Get();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_ArrayPoolLEngineDefault")]
  public static extern IntPtr new_ArrayPoolLEngineDefault();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_ArrayPoolLEngineDefault")]
  public static extern void delete_ArrayPoolLEngineDefault(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer. Every AkPlayListArray_ function below takes it back as its first
  /// HandleRef argument, so that argument must wrap a pointer obtained here that has not yet been
  /// passed to delete_AkPlayListArray.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkPlayListArray")]
  public static extern IntPtr new_AkPlayListArray();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkPlayListArray")]
  public static extern void delete_AkPlayListArray(HandleRef jarg1);

  /// <summary>
  /// Begin and End each return a bare IntPtr that carries no size or element type. Nothing here
  /// relates one to the other, so walking the range between them needs code that knows the native
  /// layout.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Begin")]
  public static extern IntPtr AkPlayListArray_Begin(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_End")]
  public static extern IntPtr AkPlayListArray_End(HandleRef jarg1);

  /// <summary>
  /// The second argument is a HandleRef too, so the value being searched for must itself live in
  /// native memory behind a wrapper. A managed value cannot be passed here directly.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_FindEx")]
  public static extern IntPtr AkPlayListArray_FindEx(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The two Erase variants are told apart only by their exported names. _0 takes a HandleRef and
  /// returns an IntPtr, while _1 takes a uint and returns nothing, so choosing the method chooses
  /// the native overload.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Erase__SWIG_0")]
  public static extern IntPtr AkPlayListArray_Erase__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A uint cannot hold a negative number. A C# int of -1 cast to uint arrives as 4294967295.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Erase__SWIG_1")]
  public static extern void AkPlayListArray_Erase__SWIG_1(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Has the same signature shape as Erase__SWIG_0: an array handle, an item handle, and an IntPtr
  /// result.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_EraseSwap")]
  public static extern IntPtr AkPlayListArray_EraseSwap(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The amount to reserve is passed as a HandleRef to a native object, not as a plain number. The
  /// int result is returned unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Reserve")]
  public static extern int AkPlayListArray_Reserve(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// IntPtr is pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one. To read it as a
  /// number, ToInt64 works in both; ToInt32 throws OverflowException in a 64-bit process when the
  /// value exceeds int.MaxValue.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Reserved")]
  public static extern IntPtr AkPlayListArray_Reserved(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Term")]
  public static extern void AkPlayListArray_Term(HandleRef jarg1);

  /// <summary>
  /// Reading this result is subject to the same IntPtr width rule as Reserved.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Length")]
  public static extern IntPtr AkPlayListArray_Length(HandleRef jarg1);

  /// <summary>
  /// With no MarshalAs attribute, a bool return is read as a 4-byte Win32 BOOL, so any nonzero
  /// value becomes true.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_IsEmpty")]
  public static extern bool AkPlayListArray_IsEmpty(HandleRef jarg1);

  /// <summary>
  /// Returns an IntPtr rather than a bool, so the caller has to interpret the raw value itself.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Exists")]
  public static extern IntPtr AkPlayListArray_Exists(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// _0 takes only the array handle. _1 adds a HandleRef to the item, which must already exist as a
  /// native object.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_AddLast__SWIG_0")]
  public static extern IntPtr AkPlayListArray_AddLast__SWIG_0(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_AddLast__SWIG_1")]
  public static extern IntPtr AkPlayListArray_AddLast__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Last")]
  public static extern IntPtr AkPlayListArray_Last(HandleRef jarg1);

  /// <summary>
  /// Returns nothing, so a call on an empty array gives no managed signal of what happened.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_RemoveLast")]
  public static extern void AkPlayListArray_RemoveLast(HandleRef jarg1);

  /// <summary>
  /// Remove and RemoveSwap both take the item as a HandleRef and return an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Remove")]
  public static extern int AkPlayListArray_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_RemoveSwap")]
  public static extern int AkPlayListArray_RemoveSwap(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_RemoveAll")]
  public static extern void AkPlayListArray_RemoveAll(HandleRef jarg1);

  /// <summary>
  /// Takes the position as a uint, so the wrap-around described for Erase__SWIG_1 applies here too.
  /// The IntPtr result has no wrapper attached.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Insert")]
  public static extern IntPtr AkPlayListArray_Insert(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// GrowArray is split into two entry points: _0 takes an extra HandleRef argument and _1 takes
  /// only the array. Both return a 4-byte BOOL read as a managed bool.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_GrowArray__SWIG_0")]
  public static extern bool AkPlayListArray_GrowArray__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_GrowArray__SWIG_1")]
  public static extern bool AkPlayListArray_GrowArray__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Takes the new size as a HandleRef to a native object, and returns a bool marshaled like the
  /// one from IsEmpty.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlayListArray_Resize")]
  public static extern bool AkPlayListArray_Resize(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// All six arguments are HandleRefs, so each must wrap a live native object, typically one from a
  /// new_ function filled through its _set calls. A HandleRef around IntPtr.Zero reaches native
  /// code as a null pointer.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_Init")]
  public static extern int Init(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// Takes no arguments. Any ordering relative to Init is kept by the caller, since nothing in this
  /// class checks it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_Term")]
  public static extern void Term();

  /// <summary>
  /// The return type is void and the only argument is a handle, so the only way anything gets back
  /// to the caller is through the native object behind jarg1. That object is then read through its
  /// type's _get functions.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetDefaultDeviceSettings")]
  public static extern void GetDefaultDeviceSettings(HandleRef jarg1);

  /// <summary>
  /// Has the same shape as GetDefaultDeviceSettings. The handle should wrap a pointer from
  /// new_AkMusicSettings.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetDefaultMusicSettings")]
  public static extern void GetDefaultMusicSettings(HandleRef jarg1);

  /// <summary>
  /// Has the same shape as GetDefaultDeviceSettings. The handle should wrap a pointer from
  /// new_AkInitSettings, which is the kind of object Init takes by HandleRef.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetDefaultInitSettings")]
  public static extern void GetDefaultInitSettings(HandleRef jarg1);

  /// <summary>
  /// Has the same shape as GetDefaultDeviceSettings. The handle should wrap a pointer from
  /// new_AkPlatformInitSettings.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetDefaultPlatformInitSettings")]
  public static extern void GetDefaultPlatformInitSettings(HandleRef jarg1);

  /// <summary>
  /// LPWStr sends a null-terminated UTF-16 buffer. The pointer native code receives is only
  /// guaranteed valid until the call returns, so native code must copy the text if it needs it
  /// later.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetBasePath")]
  public static extern int SetBasePath([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  /// <summary>
  /// Marshals its string the same way as SetBasePath, with the same rule that the buffer lasts only
  /// for the call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetBankPath")]
  public static extern int SetBankPath([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  /// <summary>
  /// Marshals its string the same way as SetBasePath, with the same rule that the buffer lasts only
  /// for the call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetAudioSrcPath")]
  public static extern int SetAudioSrcPath([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  /// <summary>
  /// Marshals its string the same way as SetBasePath, with the same rule that the buffer lasts only
  /// for the call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetLangSpecificDirName")]
  public static extern int SetLangSpecificDirName([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  /// <summary>
  /// Takes a uint followed by six floats, passed by value in order. Because the six share one type,
  /// swapping two of them still compiles and silently changes what native code receives.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetObjectPosition")]
  public static extern int SetObjectPosition(uint jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7);

  /// <summary>
  /// Has the same seven arguments as SetObjectPosition plus one trailing uint. The two are separate
  /// exports, not optional parameters.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetObjectPositionWithListener")]
  public static extern int SetObjectPositionWithListener(uint jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7, uint jarg8);

  /// <summary>
  /// Takes nine floats and then a uint. Argument order is the only thing tying each float to its
  /// native parameter.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetListenerPosition")]
  public static extern int SetListenerPosition(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7, float jarg8, float jarg9, uint jarg10);

  /// <summary>
  /// The bool is marshaled as a 4-byte BOOL, as for IsEmpty.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_IsInitialized")]
  public static extern bool IsInitialized();

  /// <summary>
  /// Reads a native constant through a function call, so every read crosses into native code. The
  /// value is the one AkPlatformInitSettings_uChannelMask_set can be compared against.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AK_INVALID_CHANNELMASK_get")]
  public static extern uint AK_INVALID_CHANNELMASK_get();

  /// <summary>
  /// Each setter and getter pair here works on the native object behind jarg1. A wrapper whose
  /// handle is IntPtr.Zero passes null instead.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_iExternalSrcCookie_set")]
  public static extern void AkExternalSourceInfo_iExternalSrcCookie_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_iExternalSrcCookie_get")]
  public static extern uint AkExternalSourceInfo_iExternalSrcCookie_get(HandleRef jarg1);

  /// <summary>
  /// Setter and getter for a uint field, with the same handle rule as the cookie pair above.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_idCodec_set")]
  public static extern void AkExternalSourceInfo_idCodec_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_idCodec_get")]
  public static extern uint AkExternalSourceInfo_idCodec_get(HandleRef jarg1);

  /// <summary>
  /// The setter passes a UTF-16 string through LPWStr. The getter below returns the native wide
  /// string as it is, still owned by the native side: read it with Marshal.PtrToStringUni.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_szFile_set")]
  public static extern void AkExternalSourceInfo_szFile_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_szFile_get")]
  public static extern IntPtr AkExternalSourceInfo_szFile_get(HandleRef jarg1);

  /// <summary>
  /// Only the address crosses the boundary. The memory behind it must stay valid and unmoved for as
  /// long as native code may read it: memory from Marshal.AllocHGlobal or a pinned GCHandle meets
  /// that, while the address of an unpinned managed array does not.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_pInMemory_set")]
  public static extern void AkExternalSourceInfo_pInMemory_set(HandleRef jarg1, IntPtr jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_pInMemory_get")]
  public static extern IntPtr AkExternalSourceInfo_pInMemory_get(HandleRef jarg1);

  /// <summary>
  /// Being a uint, this field holds values from 0 to 4294967295. A size larger than that cannot be
  /// represented.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_uiMemorySize_set")]
  public static extern void AkExternalSourceInfo_uiMemorySize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_uiMemorySize_get")]
  public static extern uint AkExternalSourceInfo_uiMemorySize_get(HandleRef jarg1);

  /// <summary>
  /// Setter and getter for a uint field on the same object.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_idFile_set")]
  public static extern void AkExternalSourceInfo_idFile_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkExternalSourceInfo_idFile_get")]
  public static extern uint AkExternalSourceInfo_idFile_get(HandleRef jarg1);

  /// <summary>
  /// Takes no arguments. The other three constructors below differ only in their leading argument:
  /// an IntPtr with three uints, a UTF-16 string with two uints, or three uints.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkExternalSourceInfo__SWIG_0")]
  public static extern IntPtr new_AkExternalSourceInfo__SWIG_0();

  /// <summary>
  /// The IntPtr is passed as is, so the lifetime rule from pInMemory_set applies to whatever memory
  /// it points at.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkExternalSourceInfo__SWIG_1")]
  public static extern IntPtr new_AkExternalSourceInfo__SWIG_1(IntPtr jarg1, uint jarg2, uint jarg3, uint jarg4);

  /// <summary>
  /// The string is sent as a temporary UTF-16 buffer that is only guaranteed valid until the call
  /// returns. Native code must copy it if the constructed object needs it later.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkExternalSourceInfo__SWIG_2")]
  public static extern IntPtr new_AkExternalSourceInfo__SWIG_2([MarshalAs(UnmanagedType.LPWStr)] string jarg1, uint jarg2, uint jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkExternalSourceInfo__SWIG_3")]
  public static extern IntPtr new_AkExternalSourceInfo__SWIG_3(uint jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// Takes the object by HandleRef, as the other delete_ functions do.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkExternalSourceInfo")]
  public static extern void delete_AkExternalSourceInfo(HandleRef jarg1);

  /// <summary>
  /// The two speaker fields are plain floats passed by value, with one setter and one getter each.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSpeakerVolumes_fFrontLeft_set")]
  public static extern void AkSpeakerVolumes_fFrontLeft_set(HandleRef jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSpeakerVolumes_fFrontLeft_get")]
  public static extern float AkSpeakerVolumes_fFrontLeft_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSpeakerVolumes_fFrontRight_set")]
  public static extern void AkSpeakerVolumes_fFrontRight_set(HandleRef jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSpeakerVolumes_fFrontRight_get")]
  public static extern float AkSpeakerVolumes_fFrontRight_get(HandleRef jarg1);

  /// <summary>
  /// Returns an unowned IntPtr that the two float accessors above take back through HandleRef.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkSpeakerVolumes")]
  public static extern IntPtr new_AkSpeakerVolumes();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkSpeakerVolumes")]
  public static extern void delete_AkSpeakerVolumes(HandleRef jarg1);

  /// <summary>
  /// The hook goes in as a HandleRef, not as a delegate, so a managed callback must first be turned
  /// into a pointer with Marshal.GetFunctionPointerForDelegate. That delegate must then be kept
  /// alive for as long as native code may call it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_pfnAssertHook_set")]
  public static extern void AkInitSettings_pfnAssertHook_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns the stored value as a bare IntPtr with no wrapper attached.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_pfnAssertHook_get")]
  public static extern IntPtr AkInitSettings_pfnAssertHook_get(HandleRef jarg1);

  /// <summary>
  /// This pair and the uint pairs after it pass values unchanged. No range check happens on the
  /// managed side.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMaxNumPaths_set")]
  public static extern void AkInitSettings_uMaxNumPaths_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMaxNumPaths_get")]
  public static extern uint AkInitSettings_uMaxNumPaths_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMaxNumTransitions_set")]
  public static extern void AkInitSettings_uMaxNumTransitions_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMaxNumTransitions_get")]
  public static extern uint AkInitSettings_uMaxNumTransitions_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uDefaultPoolSize_set")]
  public static extern void AkInitSettings_uDefaultPoolSize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uDefaultPoolSize_get")]
  public static extern uint AkInitSettings_uDefaultPoolSize_get(HandleRef jarg1);

  /// <summary>
  /// The ratio is a float, passed as is.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_fDefaultPoolRatioThreshold_set")]
  public static extern void AkInitSettings_fDefaultPoolRatioThreshold_set(HandleRef jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_fDefaultPoolRatioThreshold_get")]
  public static extern float AkInitSettings_fDefaultPoolRatioThreshold_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uCommandQueueSize_set")]
  public static extern void AkInitSettings_uCommandQueueSize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uCommandQueueSize_get")]
  public static extern uint AkInitSettings_uCommandQueueSize_get(HandleRef jarg1);

  /// <summary>
  /// This pair takes and returns a signed int, unlike its uint neighbors. Negative values pass
  /// through unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uPrepareEventMemoryPoolID_set")]
  public static extern void AkInitSettings_uPrepareEventMemoryPoolID_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uPrepareEventMemoryPoolID_get")]
  public static extern int AkInitSettings_uPrepareEventMemoryPoolID_get(HandleRef jarg1);

  /// <summary>
  /// The bool argument is marshaled as a 4-byte BOOL, and the getter reads one back the same way.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_bEnableGameSyncPreparation_set")]
  public static extern void AkInitSettings_bEnableGameSyncPreparation_set(HandleRef jarg1, bool jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_bEnableGameSyncPreparation_get")]
  public static extern bool AkInitSettings_bEnableGameSyncPreparation_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uContinuousPlaybackLookAhead_set")]
  public static extern void AkInitSettings_uContinuousPlaybackLookAhead_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uContinuousPlaybackLookAhead_get")]
  public static extern uint AkInitSettings_uContinuousPlaybackLookAhead_get(HandleRef jarg1);

  /// <summary>
  /// Two more uint field pairs on the same settings object.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMonitorPoolSize_set")]
  public static extern void AkInitSettings_uMonitorPoolSize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMonitorPoolSize_get")]
  public static extern uint AkInitSettings_uMonitorPoolSize_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMonitorQueuePoolSize_set")]
  public static extern void AkInitSettings_uMonitorQueuePoolSize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkInitSettings_uMonitorQueuePoolSize_get")]
  public static extern uint AkInitSettings_uMonitorQueuePoolSize_get(HandleRef jarg1);

  /// <summary>
  /// Returns the pointer that all the AkInitSettings_ accessors above expect inside their
  /// HandleRef.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkInitSettings")]
  public static extern IntPtr new_AkInitSettings();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkInitSettings")]
  public static extern void delete_AkInitSettings(HandleRef jarg1);

  /// <summary>
  /// Returns a raw uint with no managed enum attached.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetSpeakerConfiguration")]
  public static extern uint GetSpeakerConfiguration();

  /// <summary>
  /// Panning rules cross as plain ints in both directions. A managed enum must be cast to int, and
  /// a value outside its defined range is not rejected on this side.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetPanningRule")]
  public static extern int GetPanningRule();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetPanningRule")]
  public static extern int SetPanningRule(int jarg1);

  /// <summary>
  /// The threshold is a float passed as is; any range check happens in native code.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetVolumeThreshold")]
  public static extern int SetVolumeThreshold(float jarg1);

  /// <summary>
  /// Takes a ushort, so the limit fits in 0 to 65535. An unchecked cast from a larger int keeps
  /// only the low 16 bits: (ushort)70000 becomes 4464.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetMaxNumVoicesLimit")]
  public static extern int SetMaxNumVoicesLimit(ushort jarg1);

  /// <summary>
  /// Takes no arguments and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_RenderAudio")]
  public static extern int RenderAudio();

  /// <summary>
  /// CharSet.Ansi makes the marshaler send a narrow, null-terminated copy of the string for the
  /// duration of the call. Switching to Unicode or LPWStr would change the bytes native code
  /// receives for the same text.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetIDFromString", CharSet=CharSet.Ansi)]
  public static extern uint GetIDFromString(string jarg1);

  /// <summary>
  /// The PostEvent variants come in two families. _0 to _5 take a numeric uint first, and _6 to _11
  /// take an Ansi string first. Within each family, each shorter variant drops trailing arguments:
  /// the last uint, then the HandleRef, then a uint, then both IntPtrs, then one more uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_0")]
  public static extern uint PostEvent__SWIG_0(uint jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5, uint jarg6, HandleRef jarg7, uint jarg8);

  /// <summary>
  /// Matches _0 without its trailing uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_1")]
  public static extern uint PostEvent__SWIG_1(uint jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5, uint jarg6, HandleRef jarg7);

  /// <summary>
  /// Matches _1 without its HandleRef argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_2")]
  public static extern uint PostEvent__SWIG_2(uint jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5, uint jarg6);

  /// <summary>
  /// Matches _2 without its last uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_3")]
  public static extern uint PostEvent__SWIG_3(uint jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5);

  /// <summary>
  /// Matches _3 without its two IntPtr arguments.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_4")]
  public static extern uint PostEvent__SWIG_4(uint jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// Keeps only the first two uints.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_5")]
  public static extern uint PostEvent__SWIG_5(uint jarg1, uint jarg2);

  /// <summary>
  /// Mirrors _0 but takes the first argument as a narrow string, converted anew on every call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_6", CharSet=CharSet.Ansi)]
  public static extern uint PostEvent__SWIG_6(string jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5, uint jarg6, HandleRef jarg7, uint jarg8);

  /// <summary>
  /// Mirrors _1 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_7", CharSet=CharSet.Ansi)]
  public static extern uint PostEvent__SWIG_7(string jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5, uint jarg6, HandleRef jarg7);

  /// <summary>
  /// Mirrors _2 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_8", CharSet=CharSet.Ansi)]
  public static extern uint PostEvent__SWIG_8(string jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5, uint jarg6);

  /// <summary>
  /// Mirrors _3 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_9", CharSet=CharSet.Ansi)]
  public static extern uint PostEvent__SWIG_9(string jarg1, uint jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5);

  /// <summary>
  /// Mirrors _4 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_10", CharSet=CharSet.Ansi)]
  public static extern uint PostEvent__SWIG_10(string jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// Mirrors _5 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostEvent__SWIG_11", CharSet=CharSet.Ansi)]
  public static extern uint PostEvent__SWIG_11(string jarg1, uint jarg2);

  /// <summary>
  /// _0 to _4 take a uint first and _5 to _9 take an Ansi string first. Each shorter variant
  /// removes one trailing argument: uint, int, int, then uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_0")]
  public static extern int ExecuteActionOnEvent__SWIG_0(uint jarg1, int jarg2, uint jarg3, int jarg4, int jarg5, uint jarg6);

  /// <summary>
  /// Matches _0 without its trailing uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_1")]
  public static extern int ExecuteActionOnEvent__SWIG_1(uint jarg1, int jarg2, uint jarg3, int jarg4, int jarg5);

  /// <summary>
  /// Matches _1 without its last int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_2")]
  public static extern int ExecuteActionOnEvent__SWIG_2(uint jarg1, int jarg2, uint jarg3, int jarg4);

  /// <summary>
  /// Matches _2 without its last int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_3")]
  public static extern int ExecuteActionOnEvent__SWIG_3(uint jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// Keeps only the uint and the int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_4")]
  public static extern int ExecuteActionOnEvent__SWIG_4(uint jarg1, int jarg2);

  /// <summary>
  /// Mirrors _0 with a narrow string in place of the leading uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_5", CharSet=CharSet.Ansi)]
  public static extern int ExecuteActionOnEvent__SWIG_5(string jarg1, int jarg2, uint jarg3, int jarg4, int jarg5, uint jarg6);

  /// <summary>
  /// Mirrors _1 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_6", CharSet=CharSet.Ansi)]
  public static extern int ExecuteActionOnEvent__SWIG_6(string jarg1, int jarg2, uint jarg3, int jarg4, int jarg5);

  /// <summary>
  /// Mirrors _2 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_7", CharSet=CharSet.Ansi)]
  public static extern int ExecuteActionOnEvent__SWIG_7(string jarg1, int jarg2, uint jarg3, int jarg4);

  /// <summary>
  /// Mirrors _3 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_8", CharSet=CharSet.Ansi)]
  public static extern int ExecuteActionOnEvent__SWIG_8(string jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// Mirrors _4 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ExecuteActionOnEvent__SWIG_9", CharSet=CharSet.Ansi)]
  public static extern int ExecuteActionOnEvent__SWIG_9(string jarg1, int jarg2);

  /// <summary>
  /// The SeekOnEvent variants are split by the type of their third argument. _0 to _3 pass an int,
  /// and _4 to _7 pass a float, so the chosen method, not C# overload resolution, decides which
  /// native function runs.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_0")]
  public static extern int SeekOnEvent__SWIG_0(uint jarg1, uint jarg2, int jarg3, bool jarg4);

  /// <summary>
  /// Matches _0 without the trailing bool.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_1")]
  public static extern int SeekOnEvent__SWIG_1(uint jarg1, uint jarg2, int jarg3);

  /// <summary>
  /// Mirrors _0 with a narrow string in place of the leading uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_2", CharSet=CharSet.Ansi)]
  public static extern int SeekOnEvent__SWIG_2(string jarg1, uint jarg2, int jarg3, bool jarg4);

  /// <summary>
  /// Mirrors _1 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_3", CharSet=CharSet.Ansi)]
  public static extern int SeekOnEvent__SWIG_3(string jarg1, uint jarg2, int jarg3);

  /// <summary>
  /// Like _0, but the third argument is a float.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_4")]
  public static extern int SeekOnEvent__SWIG_4(uint jarg1, uint jarg2, float jarg3, bool jarg4);

  /// <summary>
  /// Matches _4 without the trailing bool.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_5")]
  public static extern int SeekOnEvent__SWIG_5(uint jarg1, uint jarg2, float jarg3);

  /// <summary>
  /// Mirrors _4 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_6", CharSet=CharSet.Ansi)]
  public static extern int SeekOnEvent__SWIG_6(string jarg1, uint jarg2, float jarg3, bool jarg4);

  /// <summary>
  /// Mirrors _5 with a string first argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SeekOnEvent__SWIG_7", CharSet=CharSet.Ansi)]
  public static extern int SeekOnEvent__SWIG_7(string jarg1, uint jarg2, float jarg3);

  /// <summary>
  /// Takes an IntPtr that is passed through untouched. CancelEventCallback below takes a uint
  /// instead.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_CancelEventCallbackCookie")]
  public static extern void CancelEventCallbackCookie(IntPtr jarg1);

  /// <summary>
  /// Takes a single uint and returns nothing, so the caller gets no result to check.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_CancelEventCallback")]
  public static extern void CancelEventCallback(uint jarg1);

  /// <summary>
  /// For an out int, the marshaler passes the address of the caller's variable and copies back
  /// whatever native code wrote there. The int result is returned alongside it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetSourcePlayPosition__SWIG_0")]
  public static extern int GetSourcePlayPosition__SWIG_0(uint jarg1, out int jarg2, bool jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetSourcePlayPosition__SWIG_1")]
  public static extern int GetSourcePlayPosition__SWIG_1(uint jarg1, out int jarg2);

  /// <summary>
  /// _0 takes one uint and _1 takes none. Both return nothing.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_StopAll__SWIG_0")]
  public static extern void StopAll__SWIG_0(uint jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_StopAll__SWIG_1")]
  public static extern void StopAll__SWIG_1();

  /// <summary>
  /// The variants drop trailing arguments in turn: (uint, int, int), (uint, int), (uint).
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_StopPlayingID__SWIG_0")]
  public static extern void StopPlayingID__SWIG_0(uint jarg1, int jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_StopPlayingID__SWIG_1")]
  public static extern void StopPlayingID__SWIG_1(uint jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_StopPlayingID__SWIG_2")]
  public static extern void StopPlayingID__SWIG_2(uint jarg1);

  /// <summary>
  /// _1 adds a name passed as a narrow Ansi copy that is only guaranteed valid for the duration of
  /// the call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_RegisterGameObj__SWIG_0")]
  public static extern int RegisterGameObj__SWIG_0(uint jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_RegisterGameObj__SWIG_1", CharSet=CharSet.Ansi)]
  public static extern int RegisterGameObj__SWIG_1(uint jarg1, string jarg2);

  /// <summary>
  /// Both unregister calls return an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnregisterGameObj")]
  public static extern int UnregisterGameObj(uint jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnregisterAllGameObj")]
  public static extern int UnregisterAllGameObj();

  /// <summary>
  /// The IntPtr points at data the caller prepares in unmanaged or pinned memory, and it must stay
  /// valid for the whole call. The ushort argument is capped at 65535. _1 is the same call without
  /// the trailing int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetMultiplePositions__SWIG_0")]
  public static extern int SetMultiplePositions__SWIG_0(uint jarg1, IntPtr jarg2, ushort jarg3, int jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetMultiplePositions__SWIG_1")]
  public static extern int SetMultiplePositions__SWIG_1(uint jarg1, IntPtr jarg2, ushort jarg3);

  /// <summary>
  /// Both scaling calls take a uint followed by a float, passed by value.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetAttenuationScalingFactor")]
  public static extern int SetAttenuationScalingFactor(uint jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetListenerScalingFactor")]
  public static extern int SetListenerScalingFactor(uint jarg1, float jarg2);

  /// <summary>
  /// Takes no arguments and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ClearBanks")]
  public static extern int ClearBanks();

  /// <summary>
  /// With no CharSet set, the default is Ansi, so the char argument is sent as a single ANSI byte.
  /// A small value such as (char)50 arrives as byte 50, while a character with no ANSI form does
  /// not arrive intact.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetBankLoadIOSettings")]
  public static extern int SetBankLoadIOSettings(float jarg1, char jarg2);

  /// <summary>
  /// The LoadBank variants take their first argument as a string, a uint or an IntPtr. Those with
  /// an out uint have it written back through a pointer when the call returns.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_LoadBank__SWIG_0", CharSet=CharSet.Ansi)]
  public static extern int LoadBank__SWIG_0(string jarg1, int jarg2, out uint jarg3);

  /// <summary>
  /// The numeric variant takes a uint and an int and has no out argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_LoadBank__SWIG_1")]
  public static extern int LoadBank__SWIG_1(uint jarg1, int jarg2);

  /// <summary>
  /// Passes raw memory by IntPtr together with a uint. The memory must be unmanaged or pinned, and
  /// must stay valid for as long as native code may read it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_LoadBank__SWIG_2")]
  public static extern int LoadBank__SWIG_2(IntPtr jarg1, uint jarg2, out uint jarg3);

  /// <summary>
  /// _3, _4 and _5 add two IntPtr arguments to the string, uint and memory forms. If one of them
  /// carries a function pointer taken from a delegate, that delegate must outlive every native use
  /// of it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_LoadBank__SWIG_3", CharSet=CharSet.Ansi)]
  public static extern int LoadBank__SWIG_3(string jarg1, IntPtr jarg2, IntPtr jarg3, int jarg4, out uint jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_LoadBank__SWIG_4")]
  public static extern int LoadBank__SWIG_4(uint jarg1, IntPtr jarg2, IntPtr jarg3, int jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_LoadBank__SWIG_5")]
  public static extern int LoadBank__SWIG_5(IntPtr jarg1, uint jarg2, IntPtr jarg3, IntPtr jarg4, out uint jarg5);

  /// <summary>
  /// _0 and _1 take an Ansi string, with and without an out int. _2 and _3 are the same pair with a
  /// uint in place of the string.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnloadBank__SWIG_0", CharSet=CharSet.Ansi)]
  public static extern int UnloadBank__SWIG_0(string jarg1, out int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnloadBank__SWIG_1", CharSet=CharSet.Ansi)]
  public static extern int UnloadBank__SWIG_1(string jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnloadBank__SWIG_2")]
  public static extern int UnloadBank__SWIG_2(uint jarg1, out int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnloadBank__SWIG_3")]
  public static extern int UnloadBank__SWIG_3(uint jarg1);

  /// <summary>
  /// _4 and _5 replace the out argument with two raw IntPtrs, following the same pattern as the
  /// LoadBank callback variants.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnloadBank__SWIG_4", CharSet=CharSet.Ansi)]
  public static extern int UnloadBank__SWIG_4(string jarg1, IntPtr jarg2, IntPtr jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnloadBank__SWIG_5")]
  public static extern int UnloadBank__SWIG_5(uint jarg1, IntPtr jarg2, IntPtr jarg3);

  /// <summary>
  /// Takes an IntPtr passed through unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_CancelBankCallbackCookie")]
  public static extern void CancelBankCallbackCookie(IntPtr jarg1);

  /// <summary>
  /// Unlike LoadBank, every PrepareBank variant takes an int first, then a string or a uint. The
  /// shorter forms drop the trailing int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_0", CharSet=CharSet.Ansi)]
  public static extern int PrepareBank__SWIG_0(int jarg1, string jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_1", CharSet=CharSet.Ansi)]
  public static extern int PrepareBank__SWIG_1(int jarg1, string jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_2")]
  public static extern int PrepareBank__SWIG_2(int jarg1, uint jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_3")]
  public static extern int PrepareBank__SWIG_3(int jarg1, uint jarg2);

  /// <summary>
  /// _4 to _7 insert two IntPtr arguments before the optional trailing int. Each keeps the
  /// string-or-uint split.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_4", CharSet=CharSet.Ansi)]
  public static extern int PrepareBank__SWIG_4(int jarg1, string jarg2, IntPtr jarg3, IntPtr jarg4, int jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_5", CharSet=CharSet.Ansi)]
  public static extern int PrepareBank__SWIG_5(int jarg1, string jarg2, IntPtr jarg3, IntPtr jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_6")]
  public static extern int PrepareBank__SWIG_6(int jarg1, uint jarg2, IntPtr jarg3, IntPtr jarg4, int jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareBank__SWIG_7")]
  public static extern int PrepareBank__SWIG_7(int jarg1, uint jarg2, IntPtr jarg3, IntPtr jarg4);

  /// <summary>
  /// Takes no arguments and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ClearPreparedEvents")]
  public static extern int ClearPreparedEvents();

  /// <summary>
  /// A uint[] marked [In] with LPArray reaches native code as a pointer to its first element. No
  /// length travels with it, so any count must come from the other arguments.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareEvent__SWIG_0")]
  public static extern int PrepareEvent__SWIG_0(int jarg1, [In] [MarshalAs(UnmanagedType.LPArray)] uint[] jarg2, uint jarg3);

  /// <summary>
  /// Passes a HandleRef to a native object where the other two variants pass a managed array.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareEvent__SWIG_1")]
  public static extern int PrepareEvent__SWIG_1(int jarg1, HandleRef jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareEvent__SWIG_2")]
  public static extern int PrepareEvent__SWIG_2(int jarg1, [In] [MarshalAs(UnmanagedType.LPArray)] uint[] jarg2, uint jarg3, IntPtr jarg4, IntPtr jarg5);

  /// <summary>
  /// The array argument is marshaled the same way as in PrepareEvent__SWIG_0, as a bare pointer
  /// with no length attached.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareGameSyncs__SWIG_0")]
  public static extern int PrepareGameSyncs__SWIG_0(int jarg1, int jarg2, uint jarg3, [In] [MarshalAs(UnmanagedType.LPArray)] uint[] jarg4, uint jarg5);

  /// <summary>
  /// This string has no CharSet, and the C# default is Ansi, so it is sent as a narrow copy like
  /// the strings marked Ansi elsewhere.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareGameSyncs__SWIG_1")]
  public static extern int PrepareGameSyncs__SWIG_1(int jarg1, int jarg2, string jarg3, HandleRef jarg4, uint jarg5, IntPtr jarg6, IntPtr jarg7);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PrepareGameSyncs__SWIG_2")]
  public static extern int PrepareGameSyncs__SWIG_2(int jarg1, int jarg2, uint jarg3, [In] [MarshalAs(UnmanagedType.LPArray)] uint[] jarg4, uint jarg5, IntPtr jarg6, IntPtr jarg7);

  /// <summary>
  /// Takes two uints and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetActiveListeners")]
  public static extern int SetActiveListeners(uint jarg1, uint jarg2);

  /// <summary>
  /// _0 adds a HandleRef to a native object after the bool, and _1 omits it. The bool is sent as a
  /// 4-byte BOOL.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetListenerSpatialization__SWIG_0")]
  public static extern int SetListenerSpatialization__SWIG_0(uint jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetListenerSpatialization__SWIG_1")]
  public static extern int SetListenerSpatialization__SWIG_1(uint jarg1, bool jarg2);

  /// <summary>
  /// Both bool arguments are marshaled as 4-byte BOOLs.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetListenerPipeline")]
  public static extern int SetListenerPipeline(uint jarg1, bool jarg2, bool jarg3);

  /// <summary>
  /// _0 to _3 take a uint first and _4 to _7 take an Ansi string first. Each shorter variant drops
  /// trailing arguments: int, int, then uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_0")]
  public static extern int SetRTPCValue__SWIG_0(uint jarg1, float jarg2, uint jarg3, int jarg4, int jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_1")]
  public static extern int SetRTPCValue__SWIG_1(uint jarg1, float jarg2, uint jarg3, int jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_2")]
  public static extern int SetRTPCValue__SWIG_2(uint jarg1, float jarg2, uint jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_3")]
  public static extern int SetRTPCValue__SWIG_3(uint jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_4", CharSet=CharSet.Ansi)]
  public static extern int SetRTPCValue__SWIG_4(string jarg1, float jarg2, uint jarg3, int jarg4, int jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_5", CharSet=CharSet.Ansi)]
  public static extern int SetRTPCValue__SWIG_5(string jarg1, float jarg2, uint jarg3, int jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_6", CharSet=CharSet.Ansi)]
  public static extern int SetRTPCValue__SWIG_6(string jarg1, float jarg2, uint jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetRTPCValue__SWIG_7", CharSet=CharSet.Ansi)]
  public static extern int SetRTPCValue__SWIG_7(string jarg1, float jarg2);

  /// <summary>
  /// The ResetRTPCValue variants follow the same numbered pattern as SetRTPCValue, without the
  /// float value.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_0")]
  public static extern int ResetRTPCValue__SWIG_0(uint jarg1, uint jarg2, int jarg3, int jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_1")]
  public static extern int ResetRTPCValue__SWIG_1(uint jarg1, uint jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_2")]
  public static extern int ResetRTPCValue__SWIG_2(uint jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_3")]
  public static extern int ResetRTPCValue__SWIG_3(uint jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_4", CharSet=CharSet.Ansi)]
  public static extern int ResetRTPCValue__SWIG_4(string jarg1, uint jarg2, int jarg3, int jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_5", CharSet=CharSet.Ansi)]
  public static extern int ResetRTPCValue__SWIG_5(string jarg1, uint jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_6", CharSet=CharSet.Ansi)]
  public static extern int ResetRTPCValue__SWIG_6(string jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResetRTPCValue__SWIG_7", CharSet=CharSet.Ansi)]
  public static extern int ResetRTPCValue__SWIG_7(string jarg1);

  /// <summary>
  /// The numeric form passes three uints. The string form converts two strings to narrow copies on
  /// every call before passing the uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetSwitch__SWIG_0")]
  public static extern int SetSwitch__SWIG_0(uint jarg1, uint jarg2, uint jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetSwitch__SWIG_1", CharSet=CharSet.Ansi)]
  public static extern int SetSwitch__SWIG_1(string jarg1, string jarg2, uint jarg3);

  /// <summary>
  /// Comes in two forms, a uint plus a uint, or an Ansi string plus a uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostTrigger__SWIG_0")]
  public static extern int PostTrigger__SWIG_0(uint jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostTrigger__SWIG_1", CharSet=CharSet.Ansi)]
  public static extern int PostTrigger__SWIG_1(string jarg1, uint jarg2);

  /// <summary>
  /// Both arguments are either uints or Ansi strings; the two types are not mixed within one call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetState__SWIG_0")]
  public static extern int SetState__SWIG_0(uint jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetState__SWIG_1", CharSet=CharSet.Ansi)]
  public static extern int SetState__SWIG_1(string jarg1, string jarg2);

  /// <summary>
  /// The IntPtr points at caller-prepared unmanaged or pinned memory that must stay valid for the
  /// call, with a uint alongside it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetGameObjectEnvironmentsValues")]
  public static extern int SetGameObjectEnvironmentsValues(uint jarg1, IntPtr jarg2, uint jarg3);

  /// <summary>
  /// Takes a uint and a float, passed by value.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetGameObjectDryLevelValue")]
  public static extern int SetGameObjectDryLevelValue(uint jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetEnvironmentVolume")]
  public static extern int SetEnvironmentVolume(uint jarg1, float jarg2);

  /// <summary>
  /// The volumes go in as a HandleRef, typically wrapping a pointer from new_AkSpeakerVolumes.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetEnvironmentVolumes")]
  public static extern int SetEnvironmentVolumes(uint jarg1, HandleRef jarg2);

  /// <summary>
  /// The bool is sent as a 4-byte BOOL.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_BypassEnvironment")]
  public static extern int BypassEnvironment(uint jarg1, bool jarg2);

  /// <summary>
  /// Takes three uints and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetEffect")]
  public static extern int SetEffect(uint jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// Two uints followed by two floats. Swapping the floats compiles and silently changes what
  /// native code receives.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_SetObjectObstructionAndOcclusion")]
  public static extern int SetObjectObstructionAndOcclusion(uint jarg1, uint jarg2, float jarg3, float jarg4);

  /// <summary>
  /// Unlike the Ansi string calls, the capture functions take their path as UTF-16 via LPWStr.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_StartOutputCapture")]
  public static extern int StartOutputCapture([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_StopOutputCapture")]
  public static extern int StopOutputCapture();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_StartProfilerCapture")]
  public static extern int StartProfilerCapture([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_StopProfilerCapture")]
  public static extern int StopProfilerCapture();

  /// <summary>
  /// A single uint field with a setter and a getter, plus its constructor and delete.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkMemSettings_uMaxNumPools_set")]
  public static extern void AkMemSettings_uMaxNumPools_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkMemSettings_uMaxNumPools_get")]
  public static extern uint AkMemSettings_uMaxNumPools_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkMemSettings")]
  public static extern IntPtr new_AkMemSettings();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkMemSettings")]
  public static extern void delete_AkMemSettings(HandleRef jarg1);

  /// <summary>
  /// A single float field, following the same new and delete pattern.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkMusicSettings_fStreamingLookAheadRatio_set")]
  public static extern void AkMusicSettings_fStreamingLookAheadRatio_set(HandleRef jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkMusicSettings_fStreamingLookAheadRatio_get")]
  public static extern float AkMusicSettings_fStreamingLookAheadRatio_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkMusicSettings")]
  public static extern IntPtr new_AkMusicSettings();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkMusicSettings")]
  public static extern void delete_AkMusicSettings(HandleRef jarg1);

  /// <summary>
  /// Every AkSegmentInfo field is a signed 32-bit int, so each holds values from -2147483648 to
  /// 2147483647.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iCurrentPosition_set")]
  public static extern void AkSegmentInfo_iCurrentPosition_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iCurrentPosition_get")]
  public static extern int AkSegmentInfo_iCurrentPosition_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iPreEntryDuration_set")]
  public static extern void AkSegmentInfo_iPreEntryDuration_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iPreEntryDuration_get")]
  public static extern int AkSegmentInfo_iPreEntryDuration_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iActiveDuration_set")]
  public static extern void AkSegmentInfo_iActiveDuration_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iActiveDuration_get")]
  public static extern int AkSegmentInfo_iActiveDuration_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iPostExitDuration_set")]
  public static extern void AkSegmentInfo_iPostExitDuration_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iPostExitDuration_get")]
  public static extern int AkSegmentInfo_iPostExitDuration_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iRemainingLookAheadTime_set")]
  public static extern void AkSegmentInfo_iRemainingLookAheadTime_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkSegmentInfo_iRemainingLookAheadTime_get")]
  public static extern int AkSegmentInfo_iRemainingLookAheadTime_get(HandleRef jarg1);

  /// <summary>
  /// Returns the pointer that GetPlayingSegmentInfo takes as its second argument.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkSegmentInfo")]
  public static extern IntPtr new_AkSegmentInfo();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkSegmentInfo")]
  public static extern void delete_AkSegmentInfo(HandleRef jarg1);

  /// <summary>
  /// The second argument is a HandleRef, not a managed struct, so anything native code records can
  /// only be read back through the AkSegmentInfo _get functions. _1 drops the trailing bool.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetPlayingSegmentInfo__SWIG_0")]
  public static extern int GetPlayingSegmentInfo__SWIG_0(uint jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetPlayingSegmentInfo__SWIG_1")]
  public static extern int GetPlayingSegmentInfo__SWIG_1(uint jarg1, HandleRef jarg2);

  /// <summary>
  /// Only the address of the IntPtr argument crosses the boundary. The memory it points to must
  /// stay valid and unmoved for as long as native code may use it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkCallbackSerializer_Init")]
  public static extern int AkCallbackSerializer_Init(IntPtr jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkCallbackSerializer_Term")]
  public static extern void AkCallbackSerializer_Term();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkCallbackSerializer_SetLocalOutput")]
  public static extern void AkCallbackSerializer_SetLocalOutput(uint jarg1);

  /// <summary>
  /// Returns a bare IntPtr. Nothing here pairs this call with AkCallbackSerializer_Unlock, so code
  /// that calls one is responsible for the other on every path, including exceptions.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkCallbackSerializer_Lock")]
  public static extern IntPtr AkCallbackSerializer_Lock();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkCallbackSerializer_Unlock")]
  public static extern void AkCallbackSerializer_Unlock();

  /// <summary>
  /// Returns an unowned pointer, like the other new_ functions.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkCallbackSerializer")]
  public static extern IntPtr new_AkCallbackSerializer();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkCallbackSerializer")]
  public static extern void delete_AkCallbackSerializer(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostCode")]
  public static extern int PostCode(int jarg1, int jarg2);

  /// <summary>
  /// Takes a UTF-16 string via LPWStr plus an int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PostString__SWIG_0")]
  public static extern int PostString__SWIG_0([MarshalAs(UnmanagedType.LPWStr)] string jarg1, int jarg2);

  /// <summary>
  /// Takes no arguments and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_GetTimeStamp")]
  public static extern int GetTimeStamp();

  /// <summary>
  /// _1 builds from another native object passed by HandleRef, which must still be live during the
  /// call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_PlaylistItem__SWIG_0")]
  public static extern IntPtr new_PlaylistItem__SWIG_0();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_PlaylistItem__SWIG_1")]
  public static extern IntPtr new_PlaylistItem__SWIG_1(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_PlaylistItem")]
  public static extern void delete_PlaylistItem(HandleRef jarg1);

  /// <summary>
  /// The sources go in as a HandleRef to native memory, next to a uint. The getter returns a bare
  /// IntPtr with no wrapper.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_SetExternalSources")]
  public static extern int PlaylistItem_SetExternalSources(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_GetExternalSources")]
  public static extern IntPtr PlaylistItem_GetExternalSources(HandleRef jarg1);

  /// <summary>
  /// Setter and getter for a uint field.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_audioNodeID_set")]
  public static extern void PlaylistItem_audioNodeID_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_audioNodeID_get")]
  public static extern uint PlaylistItem_audioNodeID_get(HandleRef jarg1);

  /// <summary>
  /// This field is a signed int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_msDelay_set")]
  public static extern void PlaylistItem_msDelay_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_msDelay_get")]
  public static extern int PlaylistItem_msDelay_get(HandleRef jarg1);

  /// <summary>
  /// The custom pointer is stored and returned as is. Whatever it points to must be kept alive by
  /// its owner.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_pCustomInfo_set")]
  public static extern void PlaylistItem_pCustomInfo_set(HandleRef jarg1, IntPtr jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_PlaylistItem_pCustomInfo_get")]
  public static extern IntPtr PlaylistItem_pCustomInfo_get(HandleRef jarg1);

  /// <summary>
  /// Each shorter Enqueue variant drops one trailing argument in turn: HandleRef, uint, IntPtr,
  /// then int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_Playlist_Enqueue__SWIG_0")]
  public static extern int Playlist_Enqueue__SWIG_0(HandleRef jarg1, uint jarg2, int jarg3, IntPtr jarg4, uint jarg5, HandleRef jarg6);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Playlist_Enqueue__SWIG_1")]
  public static extern int Playlist_Enqueue__SWIG_1(HandleRef jarg1, uint jarg2, int jarg3, IntPtr jarg4, uint jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Playlist_Enqueue__SWIG_2")]
  public static extern int Playlist_Enqueue__SWIG_2(HandleRef jarg1, uint jarg2, int jarg3, IntPtr jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Playlist_Enqueue__SWIG_3")]
  public static extern int Playlist_Enqueue__SWIG_3(HandleRef jarg1, uint jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Playlist_Enqueue__SWIG_4")]
  public static extern int Playlist_Enqueue__SWIG_4(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Returns the pointer that each Playlist_Enqueue variant takes as jarg1.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_Playlist")]
  public static extern IntPtr new_Playlist();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_Playlist")]
  public static extern void delete_Playlist(HandleRef jarg1);

  /// <summary>
  /// Open returns a uint. The variants drop trailing arguments: the int, then both IntPtrs, then
  /// the second uint.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_Open__SWIG_0")]
  public static extern uint Open__SWIG_0(uint jarg1, uint jarg2, IntPtr jarg3, IntPtr jarg4, int jarg5);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Open__SWIG_1")]
  public static extern uint Open__SWIG_1(uint jarg1, uint jarg2, IntPtr jarg3, IntPtr jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Open__SWIG_2")]
  public static extern uint Open__SWIG_2(uint jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Open__SWIG_3")]
  public static extern uint Open__SWIG_3(uint jarg1);

  /// <summary>
  /// Takes a single uint and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_Close")]
  public static extern int Close(uint jarg1);

  /// <summary>
  /// Play, Pause, Resume and Stop each have three exports taking (uint, int, int), (uint, int) and
  /// (uint).
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_Play__SWIG_0")]
  public static extern int Play__SWIG_0(uint jarg1, int jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Play__SWIG_1")]
  public static extern int Play__SWIG_1(uint jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Play__SWIG_2")]
  public static extern int Play__SWIG_2(uint jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Pause__SWIG_0")]
  public static extern int Pause__SWIG_0(uint jarg1, int jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Pause__SWIG_1")]
  public static extern int Pause__SWIG_1(uint jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Pause__SWIG_2")]
  public static extern int Pause__SWIG_2(uint jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Resume__SWIG_0")]
  public static extern int Resume__SWIG_0(uint jarg1, int jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Resume__SWIG_1")]
  public static extern int Resume__SWIG_1(uint jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Resume__SWIG_2")]
  public static extern int Resume__SWIG_2(uint jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Stop__SWIG_0")]
  public static extern int Stop__SWIG_0(uint jarg1, int jarg2, int jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Stop__SWIG_1")]
  public static extern int Stop__SWIG_1(uint jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_Stop__SWIG_2")]
  public static extern int Stop__SWIG_2(uint jarg1);

  /// <summary>
  /// Takes one uint and returns an int unchanged.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_Break")]
  public static extern int Break(uint jarg1);

  /// <summary>
  /// Same shape as Break: one uint in, one int out.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_UnlockPlaylist")]
  public static extern int UnlockPlaylist(uint jarg1);

  /// <summary>
  /// The uint[] goes across as a bare pointer with no length. _1 drops the trailing uint, and _2
  /// takes an Ansi string and a HandleRef in place of the leading uint and the array.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResolveDialogueEvent__SWIG_0")]
  public static extern uint ResolveDialogueEvent__SWIG_0(uint jarg1, [In] [MarshalAs(UnmanagedType.LPArray)] uint[] jarg2, uint jarg3, uint jarg4);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResolveDialogueEvent__SWIG_1")]
  public static extern uint ResolveDialogueEvent__SWIG_1(uint jarg1, [In] [MarshalAs(UnmanagedType.LPArray)] uint[] jarg2, uint jarg3);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_ResolveDialogueEvent__SWIG_2", CharSet=CharSet.Ansi)]
  public static extern uint ResolveDialogueEvent__SWIG_2(string jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

  /// <summary>
  /// A single uint field, following the usual setter, getter, constructor and delete pattern.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkStreamMgrSettings_uMemorySize_set")]
  public static extern void AkStreamMgrSettings_uMemorySize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkStreamMgrSettings_uMemorySize_get")]
  public static extern uint AkStreamMgrSettings_uMemorySize_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkStreamMgrSettings")]
  public static extern IntPtr new_AkStreamMgrSettings();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkStreamMgrSettings")]
  public static extern void delete_AkStreamMgrSettings(HandleRef jarg1);

  /// <summary>
  /// The IO memory pointer is stored as is, so the memory must stay valid for as long as native
  /// code may use it.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_pIOMemory_set")]
  public static extern void AkDeviceSettings_pIOMemory_set(HandleRef jarg1, IntPtr jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_pIOMemory_get")]
  public static extern IntPtr AkDeviceSettings_pIOMemory_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uIOMemorySize_set")]
  public static extern void AkDeviceSettings_uIOMemorySize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uIOMemorySize_get")]
  public static extern uint AkDeviceSettings_uIOMemorySize_get(HandleRef jarg1);

  /// <summary>
  /// The alignment value is a uint passed as is, with no managed check.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uIOMemoryAlignment_set")]
  public static extern void AkDeviceSettings_uIOMemoryAlignment_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uIOMemoryAlignment_get")]
  public static extern uint AkDeviceSettings_uIOMemoryAlignment_get(HandleRef jarg1);

  /// <summary>
  /// Pool attributes cross as a plain int, so managed enum values must be cast.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_ePoolAttributes_set")]
  public static extern void AkDeviceSettings_ePoolAttributes_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_ePoolAttributes_get")]
  public static extern int AkDeviceSettings_ePoolAttributes_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uGranularity_set")]
  public static extern void AkDeviceSettings_uGranularity_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uGranularity_get")]
  public static extern uint AkDeviceSettings_uGranularity_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uSchedulerTypeFlags_set")]
  public static extern void AkDeviceSettings_uSchedulerTypeFlags_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uSchedulerTypeFlags_get")]
  public static extern uint AkDeviceSettings_uSchedulerTypeFlags_get(HandleRef jarg1);

  /// <summary>
  /// The setter takes a HandleRef to a native object. The getter returns a bare IntPtr, and nothing
  /// here says which side frees what it points to.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_threadProperties_set")]
  public static extern void AkDeviceSettings_threadProperties_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_threadProperties_get")]
  public static extern IntPtr AkDeviceSettings_threadProperties_get(HandleRef jarg1);

  /// <summary>
  /// Float field, passed by value.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_fTargetAutoStmBufferLength_set")]
  public static extern void AkDeviceSettings_fTargetAutoStmBufferLength_set(HandleRef jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_fTargetAutoStmBufferLength_get")]
  public static extern float AkDeviceSettings_fTargetAutoStmBufferLength_get(HandleRef jarg1);

  /// <summary>
  /// Uint field, passed as is.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uMaxConcurrentIO_set")]
  public static extern void AkDeviceSettings_uMaxConcurrentIO_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_uMaxConcurrentIO_get")]
  public static extern uint AkDeviceSettings_uMaxConcurrentIO_get(HandleRef jarg1);

  /// <summary>
  /// Float field, passed by value.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_fMaxCacheRatio_set")]
  public static extern void AkDeviceSettings_fMaxCacheRatio_set(HandleRef jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkDeviceSettings_fMaxCacheRatio_get")]
  public static extern float AkDeviceSettings_fMaxCacheRatio_get(HandleRef jarg1);

  /// <summary>
  /// Returns the pointer that GetDefaultDeviceSettings and these accessors expect.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkDeviceSettings")]
  public static extern IntPtr new_AkDeviceSettings();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkDeviceSettings")]
  public static extern void delete_AkDeviceSettings(HandleRef jarg1);

  /// <summary>
  /// The window handle goes in as a HandleRef, which keeps its managed owner reachable for the
  /// duration of the call.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_hWnd_set")]
  public static extern void AkPlatformInitSettings_hWnd_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_hWnd_get")]
  public static extern IntPtr AkPlatformInitSettings_hWnd_get(HandleRef jarg1);

  /// <summary>
  /// The thread setters here take HandleRefs to native objects, and their getters return bare
  /// IntPtrs.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_threadLEngine_set")]
  public static extern void AkPlatformInitSettings_threadLEngine_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_threadLEngine_get")]
  public static extern IntPtr AkPlatformInitSettings_threadLEngine_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_threadBankManager_set")]
  public static extern void AkPlatformInitSettings_threadBankManager_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_threadBankManager_get")]
  public static extern IntPtr AkPlatformInitSettings_threadBankManager_get(HandleRef jarg1);

  /// <summary>
  /// A uint size paired with a float ratio, both passed as is.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_uLEngineDefaultPoolSize_set")]
  public static extern void AkPlatformInitSettings_uLEngineDefaultPoolSize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_uLEngineDefaultPoolSize_get")]
  public static extern uint AkPlatformInitSettings_uLEngineDefaultPoolSize_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_fLEngineDefaultPoolRatioThreshold_set")]
  public static extern void AkPlatformInitSettings_fLEngineDefaultPoolRatioThreshold_set(HandleRef jarg1, float jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_fLEngineDefaultPoolRatioThreshold_get")]
  public static extern float AkPlatformInitSettings_fLEngineDefaultPoolRatioThreshold_get(HandleRef jarg1);

  /// <summary>
  /// This field is a ushort, so it holds 0 to 65535.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_uNumRefillsInVoice_set")]
  public static extern void AkPlatformInitSettings_uNumRefillsInVoice_set(HandleRef jarg1, ushort jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_uNumRefillsInVoice_get")]
  public static extern ushort AkPlatformInitSettings_uNumRefillsInVoice_get(HandleRef jarg1);

  /// <summary>
  /// Audio quality crosses as a plain int.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_eAudioQuality_set")]
  public static extern void AkPlatformInitSettings_eAudioQuality_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_eAudioQuality_get")]
  public static extern int AkPlatformInitSettings_eAudioQuality_get(HandleRef jarg1);

  /// <summary>
  /// A raw uint mask. AK_INVALID_CHANNELMASK_get supplies one constant it can be compared against.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_uChannelMask_set")]
  public static extern void AkPlatformInitSettings_uChannelMask_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_uChannelMask_get")]
  public static extern uint AkPlatformInitSettings_uChannelMask_get(HandleRef jarg1);

  /// <summary>
  /// The bool is marshaled as a 4-byte BOOL in both directions.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_bGlobalFocus_set")]
  public static extern void AkPlatformInitSettings_bGlobalFocus_set(HandleRef jarg1, bool jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_bGlobalFocus_get")]
  public static extern bool AkPlatformInitSettings_bGlobalFocus_get(HandleRef jarg1);

  /// <summary>
  /// Has the same HandleRef-in, IntPtr-out shape as the other thread fields.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_threadMonitor_set")]
  public static extern void AkPlatformInitSettings_threadMonitor_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkPlatformInitSettings_threadMonitor_get")]
  public static extern IntPtr AkPlatformInitSettings_threadMonitor_get(HandleRef jarg1);

  /// <summary>
  /// Returns the pointer that GetDefaultPlatformInitSettings and these accessors expect.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkPlatformInitSettings")]
  public static extern IntPtr new_AkPlatformInitSettings();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkPlatformInitSettings")]
  public static extern void delete_AkPlatformInitSettings(HandleRef jarg1);

  /// <summary>
  /// Priority is a signed int. The affinity mask and the stack size are uints, so each fits in 32
  /// bits.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkThreadProperties_nPriority_set")]
  public static extern void AkThreadProperties_nPriority_set(HandleRef jarg1, int jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkThreadProperties_nPriority_get")]
  public static extern int AkThreadProperties_nPriority_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkThreadProperties_dwAffinityMask_set")]
  public static extern void AkThreadProperties_dwAffinityMask_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkThreadProperties_dwAffinityMask_get")]
  public static extern uint AkThreadProperties_dwAffinityMask_get(HandleRef jarg1);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkThreadProperties_uStackSize_set")]
  public static extern void AkThreadProperties_uStackSize_set(HandleRef jarg1, uint jarg2);

  [DllImport("AkSoundEngine", EntryPoint="CSharp_AkThreadProperties_uStackSize_get")]
  public static extern uint AkThreadProperties_uStackSize_get(HandleRef jarg1);

  /// <summary>
  /// Returns the pointer that the three AkThreadProperties accessors above take back through
  /// HandleRef.
  /// </summary>
  [DllImport("AkSoundEngine", EntryPoint="CSharp_new_AkThreadProperties")]
  public static extern IntPtr new_AkThreadProperties();

  [DllImport("AkSoundEngine", EntryPoint="CSharp_delete_AkThreadProperties")]
  public static extern void delete_AkThreadProperties(HandleRef jarg1);
}
