/*
 * Wraps a native smart pointer that holds one import operation. It can be created empty, around an
 * existing operation, or from another such pointer. Each public constructor gives this wrapper
 * ownership, so Dispose deletes the native pointer object. The operation wrappers returned by
 * __ref__ and unsafePointer never own what they wrap.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MediaOperationImportIniTunesData_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument. Every public constructor passes true, while the internal
  /// constructor lets callers wrap a borrowed pointer without taking ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal MediaOperationImportIniTunesData_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaOperationImportIniTunesData_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaOperationImportIniTunesData_AutoPointer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete and the handle is zeroed after it, so a later
          // Dispose or the finalizer does nothing further.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaOperationImportIniTunesData_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public MediaOperationImportIniTunesData_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_MediaOperationImportIniTunesData_AutoPointer__SWIG_0(), true) {
  }

  public MediaOperationImportIniTunesData_AutoPointer(MediaOperationImportIniTunesData ptr) : this(NORSANEXToolKitPINVOKE.new_MediaOperationImportIniTunesData_AutoPointer__SWIG_1(MediaOperationImportIniTunesData.getCPtr(ptr)), true) {
  }

  public MediaOperationImportIniTunesData_AutoPointer(MediaOperationImportIniTunesData_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_MediaOperationImportIniTunesData_AutoPointer__SWIG_2(MediaOperationImportIniTunesData_AutoPointer.getCPtr(arp)), true) {
    // If the native side reported an error while building from arp, it surfaces here as an
    // exception after the wrapper already exists.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public MediaOperationImportIniTunesData __ref__() {
    // Unlike unsafePointer, this does not turn a zero pointer into null. The wrapper is built
    // around whatever the native call returns.
    MediaOperationImportIniTunesData ret = new MediaOperationImportIniTunesData(NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public MediaOperationImportIniTunesData unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_AutoPointer_unsafePointer(swigCPtr);
    MediaOperationImportIniTunesData ret = (cPtr == IntPtr.Zero) ? null : new MediaOperationImportIniTunesData(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
