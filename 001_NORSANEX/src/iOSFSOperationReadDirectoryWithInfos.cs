/*
 * Operation that lists a directory together with an info record for each entry. start runs the
 * native read, path returns the target directory, and children returns the entries as a
 * StorageItem_ObjectVector. Disposal releases this level and then calls iOSFSOperation.Dispose.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationReadDirectoryWithInfos : iOSFSOperation {
  private HandleRef swigCPtr;

  internal iOSFSOperationReadDirectoryWithInfos(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationReadDirectoryWithInfos obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationReadDirectoryWithInfos() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object if owned, then hands disposal to the base classes.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationReadDirectoryWithInfos(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string path() {
    string ret = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_path(swigCPtr);
    return ret;
  }

  public override void start() {
    NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_start(swigCPtr);
  }

  public StorageItem_ObjectVector children() {
    // Wrapped with ownership true, so the caller's vector owns its native copy; each call returns
    // a separate vector to dispose.
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectoryWithInfos_children(swigCPtr), true);
    return ret;
  }
}

}
