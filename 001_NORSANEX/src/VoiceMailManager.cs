/*
 * Wraps the native voicemail manager, which derives from DatasetMobileManager. getVoiceMailsASync
 * starts a load and NotificationVoiceMailsUpdate names the notice sent when it ends. voiceMails
 * then returns the loaded items in an owned map, and open and copyToComputer return owned
 * operation handles for the given item ids.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The voicemail messages of a device.
/// </summary>
public class VoiceMailManager : DatasetMobileManager {
  /// <summary>
  /// Holds the manager's own pointer, while the base class gets the upcast pointer from the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built on the pointer converted to its base type, so base members reach the same
  /// native object through the right type.
  /// </summary>
  internal VoiceMailManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.VoiceMailManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VoiceMailManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VoiceMailManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes through the derived type, then clears the shared ownership flag before
          // base.Dispose runs.
          NORSANEXToolKitPINVOKE.delete_VoiceMailManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class has released its own handle.
      base.Dispose();
    }
  }

  public static string NotificationVoiceMailsUpdate {
    get {
      // Read from native code on each access rather than stored.
      string ret = NORSANEXToolKitPINVOKE.VoiceMailManager_NotificationVoiceMailsUpdate_get();
      return ret;
    } 
  }

  public Int64_VoiceMail_ObjectMap voiceMails() {
    // The map wrapper owns the returned native map; disposing it, or its finalizer, deletes it.
    Int64_VoiceMail_ObjectMap ret = new Int64_VoiceMail_ObjectMap(NORSANEXToolKitPINVOKE.VoiceMailManager_voiceMails(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Starts loading without waiting; the end is announced by NotificationVoiceMailsUpdate.
  /// </summary>
  public void getVoiceMailsASync() {
    NORSANEXToolKitPINVOKE.VoiceMailManager_getVoiceMailsASync(swigCPtr);
  }

  public Operation_AutoPointer open(long item, Operation.RunType runType) {
    // The run type goes across as its int value. Unlike the overload that takes a vector, this one
    // does not check for a pending native error.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.VoiceMailManager_open__SWIG_0(swigCPtr, item, (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items, Operation.RunType runType) {
    // Ids are passed by handle; a null vector passes a null pointer, and any error raised natively
    // is rethrown below.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.VoiceMailManager_open__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputer(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    // Pending native errors are checked before the owned operation handle is returned.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.VoiceMailManager_copyToComputer(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
