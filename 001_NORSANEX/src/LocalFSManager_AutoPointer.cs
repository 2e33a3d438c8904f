/*
 * Wraps a native auto-pointer that holds a LocalFSManager, so managed code can create, copy,
 * inspect and release it through P/Invoke calls on an opaque handle. Each public constructor gets
 * a new native auto-pointer and takes ownership of it. Dispose, called directly or from the
 * finalizer, deletes that native object once and zeroes the handle. __ref__ and unsafePointer
 * return LocalFSManager wrappers marked as not owning, so disposing them does not delete the
 * native object.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class LocalFSManager_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LocalFSManager_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocalFSManager_AutoPointer obj) {
    // A null wrapper maps to a zero handle, which is how an empty argument reaches native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LocalFSManager_AutoPointer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object was already disposed, so a second Dispose call skips the
      // delete and only suppresses finalization again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_LocalFSManager_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public LocalFSManager_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_LocalFSManager_AutoPointer__SWIG_0(), true) {
  }

  public LocalFSManager_AutoPointer(LocalFSManager ptr) : this(NORSANEXToolKitPINVOKE.new_LocalFSManager_AutoPointer__SWIG_1(LocalFSManager.getCPtr(ptr)), true) {
  }

  public LocalFSManager_AutoPointer(LocalFSManager_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_LocalFSManager_AutoPointer__SWIG_2(LocalFSManager_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public LocalFSManager __ref__() {
    LocalFSManager ret = new LocalFSManager(NORSANEXToolKitPINVOKE.LocalFSManager_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public LocalFSManager unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.LocalFSManager_AutoPointer_unsafePointer(swigCPtr);
    // Unlike __ref__, a zero native pointer yields null here instead of a wrapper around address
    // zero.
    LocalFSManager ret = (cPtr == IntPtr.Zero) ? null : new LocalFSManager(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
