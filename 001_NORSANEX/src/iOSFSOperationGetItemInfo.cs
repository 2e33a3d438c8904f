/*
 * Operation that looks up one storage item: start runs the native lookup, and storageItem exposes
 * the result. Disposal releases this level and then calls iOSFSOperation.Dispose.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationGetItemInfo : iOSFSOperation {
  private HandleRef swigCPtr;

  internal iOSFSOperationGetItemInfo(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSFSOperationGetItemInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationGetItemInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationGetItemInfo() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object only if owned, then passes disposal to the base classes.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationGetItemInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public StorageItem storageItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSOperationGetItemInfo_storageItem(swigCPtr);
    // Zero becomes null. Otherwise the StorageItem wrapper does not own the native item, so
    // disposing it does not delete it.
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public override void start() {
    NORSANEXToolKitPINVOKE.iOSFSOperationGetItemInfo_start(swigCPtr);
  }
}

}
