/*
 * Wraps a native automatic pointer that may hold a PhotoOperationRemove. It can be created empty,
 * around an operation, or as a copy of another, and it exposes the held operation and null checks.
 * The wrapper owns the native pointer object, not the operation wrappers it returns.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class PhotoOperationRemove_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PhotoOperationRemove_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PhotoOperationRemove_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhotoOperationRemove_AutoPointer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_PhotoOperationRemove_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PhotoOperationRemove_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_PhotoOperationRemove_AutoPointer__SWIG_0(), true) {
  }

  public PhotoOperationRemove_AutoPointer(PhotoOperationRemove ptr) : this(NORSANEXToolKitPINVOKE.new_PhotoOperationRemove_AutoPointer__SWIG_1(PhotoOperationRemove.getCPtr(ptr)), true) {
  }

  public PhotoOperationRemove_AutoPointer(PhotoOperationRemove_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_PhotoOperationRemove_AutoPointer__SWIG_2(PhotoOperationRemove_AutoPointer.getCPtr(arp)), true) {
    // Rethrows any exception the native copy left pending.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public PhotoOperationRemove __ref__() {
    // Unlike unsafePointer, this never returns null: a zero native result is still wrapped,
    // non-owning.
    PhotoOperationRemove ret = new PhotoOperationRemove(NORSANEXToolKitPINVOKE.PhotoOperationRemove_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public PhotoOperationRemove unsafePointer() {
    IntPtr ret = NORSANEXToolKitPINVOKE.PhotoOperationRemove_AutoPointer_unsafePointer(swigCPtr);
    // Zero gives null; the operation wrapper is non-owning, so disposing it leaves the held
    // operation to this pointer.
    PhotoOperationRemove o = (ret == IntPtr.Zero) ? null : new PhotoOperationRemove(ret, false);
    return o;
  }

  public bool isNull() {
    // Answered natively; the managed side keeps no copy of the held pointer's state.
    bool ret = NORSANEXToolKitPINVOKE.PhotoOperationRemove_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoOperationRemove_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
