/*
 * Managed handle to a native auto pointer that holds an iOSFSOperationGetDeviceInfo. The public
 * constructors build an empty one, one around a given operation, or a copy of another, and they
 * always take ownership. __ref__ and unsafePointer give non-owning wrappers around the held
 * operation. isNull and isNotNull ask native code whether an operation is held.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationGetDeviceInfo_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal iOSFSOperationGetDeviceInfo_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationGetDeviceInfo_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationGetDeviceInfo_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: after the first call the handle is zero and only SuppressFinalize
  /// runs.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationGetDeviceInfo_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public iOSFSOperationGetDeviceInfo_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetDeviceInfo_AutoPointer__SWIG_0(), true) {
  }

  /// <summary>
  /// A null operation reaches native code as a zero handle, through getCPtr.
  /// </summary>
  public iOSFSOperationGetDeviceInfo_AutoPointer(iOSFSOperationGetDeviceInfo ptr) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetDeviceInfo_AutoPointer__SWIG_1(iOSFSOperationGetDeviceInfo.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// Native errors raised during the copy are stored as a pending exception and rethrown here, not
  /// thrown across the native call.
  /// </summary>
  public iOSFSOperationGetDeviceInfo_AutoPointer(iOSFSOperationGetDeviceInfo_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationGetDeviceInfo_AutoPointer__SWIG_2(iOSFSOperationGetDeviceInfo_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public iOSFSOperationGetDeviceInfo __ref__() {
    // The wrapper does not own the operation, so disposing it leaves the operation to this auto
    // pointer.
    iOSFSOperationGetDeviceInfo ret = new iOSFSOperationGetDeviceInfo(NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public iOSFSOperationGetDeviceInfo unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_AutoPointer_unsafePointer(swigCPtr);
    // Returns null when the native side holds nothing.
    iOSFSOperationGetDeviceInfo ret = (cPtr == IntPtr.Zero) ? null : new iOSFSOperationGetDeviceInfo(cPtr, false);
    return ret;
  }

  public bool isNull() {
    // Asks the native object rather than checking the managed handle, so it reports the held
    // pointer, not whether this wrapper has been disposed.
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
