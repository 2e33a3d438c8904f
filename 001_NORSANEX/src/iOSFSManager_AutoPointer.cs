/*
 * Wraps a native auto-pointer object that holds an iOSFSManager, so managed code can create one,
 * copy one, reach the held manager and test it for null. Each instance keeps a HandleRef to the
 * native object and an ownership flag. The public constructors create new native objects and
 * always pass ownership true, so Dispose or the finalizer deletes the native object once and then
 * zeroes the handle.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSManager_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal iOSFSManager_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSManager_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSManager_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// The lock stops the finalizer and an explicit call from deleting at the same time. Clearing the
  /// flag before the delete and zeroing the handle afterwards make any later call skip both steps.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSManager_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public iOSFSManager_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_iOSFSManager_AutoPointer__SWIG_0(), true) {
  }

  public iOSFSManager_AutoPointer(iOSFSManager ptr) : this(NORSANEXToolKitPINVOKE.new_iOSFSManager_AutoPointer__SWIG_1(iOSFSManager.getCPtr(ptr)), true) {
  }

  public iOSFSManager_AutoPointer(iOSFSManager_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_iOSFSManager_AutoPointer__SWIG_2(iOSFSManager_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public iOSFSManager __ref__() {
    // The wrapper is built with ownership false, so disposing it never deletes the native manager;
    // that stays with this auto pointer.
    iOSFSManager ret = new iOSFSManager(NORSANEXToolKitPINVOKE.iOSFSManager_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public iOSFSManager unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_AutoPointer_unsafePointer(swigCPtr);
    // A zero native pointer becomes null rather than a wrapper around an empty handle.
    iOSFSManager ret = (cPtr == IntPtr.Zero) ? null : new iOSFSManager(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
