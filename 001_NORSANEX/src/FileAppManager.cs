/*
 * Wraps a native manager object and exposes two static strings read from the native library.
 * Dispose frees the native object only when this wrapper owns it, then disposes BasicObject.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Files companion app on a device.
/// </summary>
public class FileAppManager : BasicObject {
  private HandleRef swigCPtr;

  internal FileAppManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.FileAppManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileAppManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileAppManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_FileAppManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each get calls into the native library again and returns the string it gives. Nothing is
  /// cached, and no instance is needed.
  /// </summary>
  public static string NotificationDisplayFileAppWelcomeBubble {
    get {
      string ret = NORSANEXToolKitPINVOKE.FileAppManager_NotificationDisplayFileAppWelcomeBubble_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyDevice {
    get {
      string ret = NORSANEXToolKitPINVOKE.FileAppManager_NotificationInfoKeyDevice_get();
      return ret;
    } 
  }

}

}
