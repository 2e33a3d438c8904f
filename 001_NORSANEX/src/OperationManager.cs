/*
 * Holds a native operation manager as a BasicObject wrapper; in this class it exposes only the
 * handle and its release, and no operations.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The operations the toolkit runs.
/// </summary>
public class OperationManager : BasicObject {
  private HandleRef swigCPtr;

  internal OperationManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.OperationManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperationManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperationManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Clearing the flag before the delete keeps a repeated Dispose from freeing the native
          // object twice.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_OperationManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
