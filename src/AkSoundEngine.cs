using UnityEngine;

/// <summary>
/// The sound engine calls the scripts make, each going through AkSoundEnginePINVOKE.
/// </summary>
public class AkSoundEngine {
  public static uint PostEvent(string in_pszEventName, GameObject in_gameObjectID) {
    // The game object is known to the sound engine by its instance id.
    return AkSoundEnginePINVOKE.PostEvent__SWIG_11(in_pszEventName, (uint)in_gameObjectID.GetInstanceID());
  }

  public static void StopAll() {
    AkSoundEnginePINVOKE.StopAll__SWIG_1();
  }

  public static AKRESULT SetListenerPosition(float FrontX, float FrontY, float FrontZ, float TopX, float TopY, float TopZ, float PosX, float PosY, float PosZ, uint in_ulListenerIndex) {
    return (AKRESULT)AkSoundEnginePINVOKE.SetListenerPosition(FrontX, FrontY, FrontZ, TopX, TopY, TopZ, PosX, PosY, PosZ, in_ulListenerIndex);
  }
}
