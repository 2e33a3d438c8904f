/*
 * Wraps a native voice memo manager. The constructor keeps the native pointer and hands its upcast
 * form to the DatasetMobileManager base. getVoiceMemosASync starts a load, and voiceMemos returns
 * a map from Int64 to VoiceMemo. The open and copyToComputer calls take Int64 items and return an
 * Operation_AutoPointer run as runType asks.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The voice memos of a device.
/// </summary>
public class VoiceMemoManager : DatasetMobileManager {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base keeps its own upcast copy.
  /// </summary>
  private HandleRef swigCPtr;

  internal VoiceMemoManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.VoiceMemoManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VoiceMemoManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VoiceMemoManager() {
    Dispose();
  }

  /// <summary>
  /// The native delete happens at most once: the handle is zeroed after the first call, and the
  /// delete runs only while this proxy owns the memory, with the flag cleared first. base.Dispose
  /// then releases the base part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_VoiceMemoManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string NotificationVoiceMemosUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.VoiceMemoManager_NotificationVoiceMemosUpdate_get();
      return ret;
    } 
  }

  public Int64_VoiceMemo_ObjectMap voiceMemos() {
    // The map proxy is created with the own flag set (true), as is each Operation_AutoPointer
    // below.
    Int64_VoiceMemo_ObjectMap ret = new Int64_VoiceMemo_ObjectMap(NORSANEXToolKitPINVOKE.VoiceMemoManager_voiceMemos(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Starts loading without waiting; the end is announced by NotificationVoiceMemosUpdate.
  /// </summary>
  public void getVoiceMemosASync() {
    NORSANEXToolKitPINVOKE.VoiceMemoManager_getVoiceMemosASync(swigCPtr);
  }

  public Operation_AutoPointer open(long item, Operation.RunType runType) {
    // runType crosses to native code as its int value.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.VoiceMemoManager_open__SWIG_0(swigCPtr, item, (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.VoiceMemoManager_open__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    // An error recorded on the native side during the call is thrown here, after the result has
    // been wrapped.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputer(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.VoiceMemoManager_copyToComputer(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
