/*
 * Operation that measures an item's size: start runs the native operation and size returns the
 * byte count it holds. Disposal releases this level and then calls iOSFSOperation.Dispose.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationGetItemSize : iOSFSOperation {
  private HandleRef swigCPtr;

  internal iOSFSOperationGetItemSize(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSFSOperationGetItemSize_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationGetItemSize obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationGetItemSize() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is shared along the class chain and is cleared before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationGetItemSize(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Read from native code on every call; the range is that of ulong.
  /// </summary>
  public ulong size() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemSize_size(swigCPtr);
    return ret;
  }

  public override void start() {
    NORSANEXToolKitPINVOKE.iOSFSOperationGetItemSize_start(swigCPtr);
  }

}

}
