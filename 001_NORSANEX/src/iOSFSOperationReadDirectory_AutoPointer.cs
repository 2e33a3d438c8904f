/*
 * Wraps a native auto-pointer to an iOSFSOperationReadDirectory object behind a managed handle. It
 * can be created empty, around an existing operation, or as a copy of another auto-pointer, each
 * through a P/Invoke call. The swigCMemOwn flag decides whether Dispose, or the finalizer as a
 * fallback, deletes the native object, and it does so at most once. The accessor methods return
 * wrappers around the pointee that do not own it.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class iOSFSOperationReadDirectory_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so a
  /// repeated Dispose or the finalizer cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal iOSFSOperationReadDirectory_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationReadDirectory_AutoPointer obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationReadDirectory_AutoPointer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationReadDirectory_AutoPointer(swigCPtr);
        }
        // The handle is zeroed even when it is not owned, so the wrapper is marked disposed in
        // both cases.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public iOSFSOperationReadDirectory_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationReadDirectory_AutoPointer__SWIG_0(), true) {
  }

  public iOSFSOperationReadDirectory_AutoPointer(iOSFSOperationReadDirectory ptr) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationReadDirectory_AutoPointer__SWIG_1(iOSFSOperationReadDirectory.getCPtr(ptr)), true) {
  }

  public iOSFSOperationReadDirectory_AutoPointer(iOSFSOperationReadDirectory_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationReadDirectory_AutoPointer__SWIG_2(iOSFSOperationReadDirectory_AutoPointer.getCPtr(arp)), true) {
    // The native copy records errors as a pending exception rather than throwing across the
    // boundary; it is rethrown here once construction finishes.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public iOSFSOperationReadDirectory __ref__() {
    // The returned wrapper does not own the pointee, so disposing it leaves the object with this
    // auto-pointer; unlike unsafePointer, a zero pointer is not turned into null here.
    iOSFSOperationReadDirectory ret = new iOSFSOperationReadDirectory(NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public iOSFSOperationReadDirectory unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_AutoPointer_unsafePointer(swigCPtr);
    iOSFSOperationReadDirectory ret = (cPtr == IntPtr.Zero) ? null : new iOSFSOperationReadDirectory(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
