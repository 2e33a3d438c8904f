/*
 * Managed handle to a native auto pointer holding an iOSFSOperationGetItemSize. The public
 * constructors always own the native object they create, and Dispose or the finalizer deletes it
 * once. Accessors give non-owning wrappers for the held operation or report whether one is held.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationGetItemSize_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal iOSFSOperationGetItemSize_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationGetItemSize_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationGetItemSize_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// After the first call the handle is zero, so repeated calls only suppress finalisation.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationGetItemSize_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public iOSFSOperationGetItemSize_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetItemSize_AutoPointer__SWIG_0(), true) {
  }

  /// <summary>
  /// A null operation is passed to native code as a zero handle.
  /// </summary>
  public iOSFSOperationGetItemSize_AutoPointer(iOSFSOperationGetItemSize ptr) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetItemSize_AutoPointer__SWIG_1(iOSFSOperationGetItemSize.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// A native failure during the copy is stored as pending and thrown here as a managed exception.
  /// </summary>
  public iOSFSOperationGetItemSize_AutoPointer(iOSFSOperationGetItemSize_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetItemSize_AutoPointer__SWIG_2(iOSFSOperationGetItemSize_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public iOSFSOperationGetItemSize __ref__() {
    // Ownership false: the operation belongs to this auto pointer, not to the returned wrapper.
    iOSFSOperationGetItemSize ret = new iOSFSOperationGetItemSize(NORSANEXToolKitPINVOKE.iOSFSOperationGetItemSize_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public iOSFSOperationGetItemSize unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemSize_AutoPointer_unsafePointer(swigCPtr);
    // Returns null when the native side holds no operation.
    iOSFSOperationGetItemSize ret = (cPtr == IntPtr.Zero) ? null : new iOSFSOperationGetItemSize(cPtr, false);
    return ret;
  }

  public bool isNull() {
    // Checks the held pointer on the native side; it does not tell whether this wrapper has been
    // disposed.
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemSize_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemSize_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
