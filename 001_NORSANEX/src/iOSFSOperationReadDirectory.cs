/*
 * Operation that lists a directory: start runs the native read, path returns the directory it
 * targets, and children returns the entry names as a String_Vector. Disposal releases this level
 * and then calls iOSFSOperation.Dispose.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class iOSFSOperationReadDirectory : iOSFSOperation {
  private HandleRef swigCPtr;

  internal iOSFSOperationReadDirectory(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSFSOperationReadDirectory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSFSOperationReadDirectory() {
    Dispose();
  }

  /// <summary>
  /// The shared ownership flag is cleared here, before the base classes dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSOperationReadDirectory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string path() {
    string ret = NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_path(swigCPtr);
    return ret;
  }

  public String_Vector children() {
    // Unlike storageItem, the vector is wrapped with ownership true. Each call makes a new wrapper
    // that owns its native vector, so each one needs its own disposal.
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_children(swigCPtr), true);
    return ret;
  }

  public override void start() {
    NORSANEXToolKitPINVOKE.iOSFSOperationReadDirectory_start(swigCPtr);
  }
}

}
