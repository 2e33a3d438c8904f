/*
 * Wraps a native remove operation derived from FSOperation, exposing static strings and a start
 * call that runs the native operation. Ownership and disposal follow the same pattern as the other
 * wrappers, chaining to the FSOperation base.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class PhotoOperationRemove : FSOperation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the FSOperation view of the pointer through the upcast call.
  /// </summary>
  internal PhotoOperationRemove(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.PhotoOperationRemove_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PhotoOperationRemove obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhotoOperationRemove() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_PhotoOperationRemove(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.PhotoOperationRemove_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationOperationRemovePhoto {
    get {
      string ret = NORSANEXToolKitPINVOKE.PhotoOperationRemove_NotificationOperationRemovePhoto_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyPhotoName {
    get {
      string ret = NORSANEXToolKitPINVOKE.PhotoOperationRemove_NotificationInfoKeyPhotoName_get();
      return ret;
    } 
  }

  /// <summary>
  /// Virtual, so a managed subclass may override it, but this version just forwards to the native
  /// start.
  /// </summary>
  public virtual void start() {
    NORSANEXToolKitPINVOKE.PhotoOperationRemove_start(swigCPtr);
  }

}

}
