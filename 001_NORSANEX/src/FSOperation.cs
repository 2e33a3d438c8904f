/*
 * Wraps a native file-system operation. pause, resume and stop go straight to the native object
 * with no pending-exception check. Dispose frees the native object once before handing over to
 * Operation's own Dispose.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An operation on a file system, which can be paused, resumed and stopped.
/// </summary>
public class FSOperation : Operation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by FSOperation_SWIGUpcast, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal FSOperation(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.FSOperation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FSOperation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FSOperation() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_FSOperation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Overrides Operation's pause, so a call through an Operation reference reaches the file-system
  /// version.
  /// </summary>
  public override void pause() {
    NORSANEXToolKitPINVOKE.FSOperation_pause(swigCPtr);
  }

  public override void resume() {
    NORSANEXToolKitPINVOKE.FSOperation_resume(swigCPtr);
  }

  public override void stop() {
    NORSANEXToolKitPINVOKE.FSOperation_stop(swigCPtr);
  }

}

}
