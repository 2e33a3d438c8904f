/*
 * Wraps a native device-notification object behind a HandleRef and reads or writes its device,
 * message and subscription fields through NORSANEXToolKitPINVOKE calls. The public constructor
 * allocates a new native object and marks it owned, while the internal constructor wraps an
 * existing pointer with whatever ownership flag the caller passes. Dispose, which the finalizer
 * also runs, frees the native object only when it is owned, then zeroes the handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class AMDeviceNotificationInfos : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the pointer while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native object. It is cleared before the delete, so a
  /// second Dispose cannot free the object again.
  /// </summary>
  protected bool swigCMemOwn;

  internal AMDeviceNotificationInfos(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AMDeviceNotificationInfos obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
    // instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AMDeviceNotificationInfos() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_AMDeviceNotificationInfos(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SWIGTYPE_p_void device {
    set {
      NORSANEXToolKitPINVOKE.AMDeviceNotificationInfos_device_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = NORSANEXToolKitPINVOKE.AMDeviceNotificationInfos_device_get(swigCPtr);
      // A zero pointer comes back as null. Otherwise the wrapper is built with ownership false, so
      // disposing it never frees the pointed-to object.
      SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      return ret;
    } 
  }

  public AMDeviceNotificationMessage message {
    set {
      // The enum crosses as its int value, and the getter casts the int back, so a number with no
      // AMDeviceNotificationMessage name still returns without error.
      NORSANEXToolKitPINVOKE.AMDeviceNotificationInfos_message_set(swigCPtr, (int)value);
    } 
    get {
      AMDeviceNotificationMessage ret = (AMDeviceNotificationMessage)NORSANEXToolKitPINVOKE.AMDeviceNotificationInfos_message_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p__AMDeviceNotification subscription {
    set {
      NORSANEXToolKitPINVOKE.AMDeviceNotificationInfos_subscription_set(swigCPtr, SWIGTYPE_p__AMDeviceNotification.getCPtr(value));
    } 
    get {
      IntPtr cPtr = NORSANEXToolKitPINVOKE.AMDeviceNotificationInfos_subscription_get(swigCPtr);
      SWIGTYPE_p__AMDeviceNotification ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p__AMDeviceNotification(cPtr, false);
      return ret;
    } 
  }

  public AMDeviceNotificationInfos() : this(NORSANEXToolKitPINVOKE.new_AMDeviceNotificationInfos(), true) {
  }

}

}
