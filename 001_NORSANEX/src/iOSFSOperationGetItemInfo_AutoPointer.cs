/*
 * Managed handle to a native auto pointer holding an iOSFSOperationGetItemInfo. Its constructors
 * create an empty, wrapping or copied auto pointer and always own the result. Accessors return
 * non-owning wrappers for the held operation or ask native code whether one is held.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationGetItemInfo_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal iOSFSOperationGetItemInfo_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationGetItemInfo_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationGetItemInfo_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native auto pointer once, under a lock; later calls find a zero handle and skip
  /// the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationGetItemInfo_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public iOSFSOperationGetItemInfo_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetItemInfo_AutoPointer__SWIG_0(), true) {
  }

  /// <summary>
  /// Passing null gives a zero handle through getCPtr, and native code receives that as the pointer
  /// to hold.
  /// </summary>
  public iOSFSOperationGetItemInfo_AutoPointer(iOSFSOperationGetItemInfo ptr) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetItemInfo_AutoPointer__SWIG_1(iOSFSOperationGetItemInfo.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// Copying may raise a native error; it is stored as pending and rethrown here once the native
  /// call returns.
  /// </summary>
  public iOSFSOperationGetItemInfo_AutoPointer(iOSFSOperationGetItemInfo_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetItemInfo_AutoPointer__SWIG_2(iOSFSOperationGetItemInfo_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public iOSFSOperationGetItemInfo __ref__() {
    // Built without ownership: disposing the returned wrapper leaves the operation alive under
    // this auto pointer.
    iOSFSOperationGetItemInfo ret = new iOSFSOperationGetItemInfo(NORSANEXToolKitPINVOKE.iOSFSOperationGetItemInfo_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public iOSFSOperationGetItemInfo unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemInfo_AutoPointer_unsafePointer(swigCPtr);
    // A zero pointer maps to null instead of a wrapper with an empty handle.
    iOSFSOperationGetItemInfo ret = (cPtr == IntPtr.Zero) ? null : new iOSFSOperationGetItemInfo(cPtr, false);
    return ret;
  }

  public bool isNull() {
    // The answer comes from native code, not from the state of this wrapper's handle.
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemInfo_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemInfo_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
