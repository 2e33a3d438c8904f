/*
 * Wraps a native auto-pointer that holds a StorageItem and forwards each call through
 * NORSANEXToolKitPINVOKE on the stored handle. The wrapper owns any native pointer that its public
 * constructors create, and Dispose or the finalizer deletes it once. The StorageItem objects
 * handed out by __ref__ and unsafePointer do not own what they point to.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class StorageItem_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared before the delete, so a later
  /// call from the finalizer skips it.
  /// </summary>
  protected bool swigCMemOwn;

  internal StorageItem_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageItem_AutoPointer obj) {
    // A null wrapper becomes a zero handle, so callers can pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageItem_AutoPointer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageItem_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public StorageItem_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_StorageItem_AutoPointer__SWIG_0(), true) {
  }

  public StorageItem_AutoPointer(StorageItem ptr) : this(NORSANEXToolKitPINVOKE.new_StorageItem_AutoPointer__SWIG_1(StorageItem.getCPtr(ptr)), true) {
  }

  public StorageItem_AutoPointer(StorageItem_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_StorageItem_AutoPointer__SWIG_2(StorageItem_AutoPointer.getCPtr(arp)), true) {
    // A native error recorded while copying is rethrown here as a managed exception, after the
    // wrapper has already been built.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public StorageItem __ref__() {
    StorageItem ret = new StorageItem(NORSANEXToolKitPINVOKE.StorageItem_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Unlike __ref__, this returns null instead of a wrapper when the native pointer is zero.
  /// </summary>
  public StorageItem unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_AutoPointer_unsafePointer(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
