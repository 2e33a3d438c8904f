/*
 * Wraps a native path object that supports only creation and disposal. The public constructor
 * allocates an owned, empty native path, and Dispose, also run by the finalizer, deletes it once
 * and zeroes the handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class BoostFilesystemPath : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is cleared before the delete, so repeated Dispose calls free the native path at most
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  internal BoostFilesystemPath(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BoostFilesystemPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BoostFilesystemPath() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_BoostFilesystemPath(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BoostFilesystemPath() : this(NORSANEXToolKitPINVOKE.new_BoostFilesystemPath(), true) {
  }

}

}
