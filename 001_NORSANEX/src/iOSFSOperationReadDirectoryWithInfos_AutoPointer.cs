/*
 * Managed handle to a native auto pointer holding an iOSFSOperationReadDirectoryWithInfos. The
 * public constructors build an empty one, wrap a given operation, or copy another auto pointer,
 * and always own the new native object. __ref__ and unsafePointer give wrappers that do not own
 * the held operation. isNull and isNotNull query native code about the held pointer.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationReadDirectoryWithInfos_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal iOSFSOperationReadDirectoryWithInfos_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationReadDirectoryWithInfos_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationReadDirectoryWithInfos_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit call from both deleting. After the first pass the
  /// zero handle makes any further call skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationReadDirectoryWithInfos_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public iOSFSOperationReadDirectoryWithInfos_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationReadDirectoryWithInfos_AutoPointer__SWIG_0(), true) {
  }

  /// <summary>
  /// getCPtr turns a null operation into a zero handle before the native call.
  /// </summary>
  public iOSFSOperationReadDirectoryWithInfos_AutoPointer(iOSFSOperationReadDirectoryWithInfos ptr) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationReadDirectoryWithInfos_AutoPointer__SWIG_1(iOSFSOperationReadDirectoryWithInfos.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// Native errors during the copy are stored as pending and rethrown here after the call returns.
  /// </summary>
  public iOSFSOperationReadDirectoryWithInfos_AutoPointer(iOSFSOperationReadDirectoryWithInfos_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_iOSFSOperationReadDirectoryWithInfos_AutoPointer__SWIG_2(iOSFSOperationReadDirectoryWithInfos_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public iOSFSOperationReadDirectoryWithInfos __ref__() {
    // The returned wrapper does not own the operation; this auto pointer keeps it.
    iOSFSOperationReadDirectoryWithInfos ret = new iOSFSOperationReadDirectoryWithInfos(NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public iOSFSOperationReadDirectoryWithInfos unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_AutoPointer_unsafePointer(swigCPtr);
    // A zero native pointer gives null.
    iOSFSOperationReadDirectoryWithInfos ret = (cPtr == IntPtr.Zero) ? null : new iOSFSOperationReadDirectoryWithInfos(cPtr, false);
    return ret;
  }

  public bool isNull() {
    // Answered by native code about the held pointer, regardless of whether this wrapper has been
    // disposed.
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
