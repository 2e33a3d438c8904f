/*
 * Wraps a native app entry with read-only string accessors for its identifiers, folder name and
 * icon path, each fetched from native code on every call.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class iCloudApp : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// BasicObject gets the upcast pointer, while this class keeps the original pointer for its
  /// accessor calls.
  /// </summary>
  internal iCloudApp(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iCloudApp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iCloudApp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iCloudApp() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, zeroes the handle, then runs the base cleanup;
  /// repeated calls skip the delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iCloudApp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string bundleID() {
    string ret = NORSANEXToolKitPINVOKE.iCloudApp_bundleID(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.iCloudApp_name(swigCPtr);
    return ret;
  }

  public string bundleFolderName() {
    string ret = NORSANEXToolKitPINVOKE.iCloudApp_bundleFolderName(swigCPtr);
    return ret;
  }

  public string iconPath() {
    string ret = NORSANEXToolKitPINVOKE.iCloudApp_iconPath(swigCPtr);
    return ret;
  }

}

}
