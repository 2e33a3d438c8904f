/*
 * Wraps a native notification center so C# code can add and remove observers by notification name,
 * post notifications and stop delivery. Each call passes this wrapper's handle to the matching
 * NORSANEXToolKitPINVOKE entry point. The shared center is reached through defaultCenter, whose
 * wrapper does not own the native object, so disposing that wrapper never deletes the center.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Hands each posted notification to the observers added for its name.
/// </summary>
public class NotificationCenter : BasicObject {
  /// <summary>
  /// Handle to this class's own native pointer; the base class is given the upcast pointer
  /// separately.
  /// </summary>
  private HandleRef swigCPtr;

  internal NotificationCenter(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.NotificationCenter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NotificationCenter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NotificationCenter() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means this wrapper was already disposed, so any repeated call skips the
      // delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the native delete, so the inherited flag is already unset when
          // base.Dispose runs.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_NotificationCenter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static NotificationCenter defaultCenter() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.NotificationCenter_defaultCenter();
    // A zero pointer yields null. Otherwise each call builds a new, non-owning wrapper.
    NotificationCenter ret = (cPtr == IntPtr.Zero) ? null : new NotificationCenter(cPtr, false);
    return ret;
  }

  public void addObserver(Observer observer, string notificationName) {
    NORSANEXToolKitPINVOKE.NotificationCenter_addObserver(swigCPtr, Observer.getCPtr(observer), notificationName);
  }

  public void removeObserver(Observer observer, string notificationName) {
    NORSANEXToolKitPINVOKE.NotificationCenter_removeObserver(swigCPtr, Observer.getCPtr(observer), notificationName);
  }

  public void postNotification(Notification notification) {
    NORSANEXToolKitPINVOKE.NotificationCenter_postNotification(swigCPtr, Notification.getCPtr(notification));
  }

  /// <summary>
  /// No notification is handed on after this.
  /// </summary>
  public void stop() {
    NORSANEXToolKitPINVOKE.NotificationCenter_stop(swigCPtr);
  }

}

}
