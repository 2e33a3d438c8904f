/*
 * Operation that gathers device-level facts: start runs the native device-info operation, and the
 * getters then return the byte counts, block size and model held by the native object. Disposal
 * releases this level first and then calls iOSFSOperation.Dispose, which carries the release up
 * the class chain.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationGetDeviceInfo : iOSFSOperation {
  private HandleRef swigCPtr;

  internal iOSFSOperationGetDeviceInfo(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationGetDeviceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationGetDeviceInfo() {
    Dispose();
  }

  /// <summary>
  /// The shared ownership flag is cleared here before base.Dispose, so the levels above see the
  /// object as no longer owned.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationGetDeviceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each getter calls native code on every use; no value is cached on the managed side.
  /// </summary>
  public ulong fsTotalBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_fsTotalBytes(swigCPtr);
    return ret;
  }

  public ulong fsFreeBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_fsFreeBytes(swigCPtr);
    return ret;
  }

  public ulong fsBlockSize() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_fsBlockSize(swigCPtr);
    return ret;
  }

  public string deviceModel() {
    string ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_deviceModel(swigCPtr);
    return ret;
  }

  public override void start() {
    NORSANEXToolKitPINVOKE.iOSFSOperationGetDeviceInfo_start(swigCPtr);
  }
}

}
