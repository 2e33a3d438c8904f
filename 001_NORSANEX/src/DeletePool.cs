/*
 * Gives managed code the native deletion pool through getInstance, plus a way to stop its thread.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Deletes the native objects handed to it on a thread of its own; stop ends that thread.
/// </summary>
public class DeletePool : BasicObject {
  private HandleRef swigCPtr;

  internal DeletePool(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.DeletePool_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeletePool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeletePool() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_DeletePool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static DeletePool getInstance() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.DeletePool_getInstance();
    // Wrapped with cMemoryOwn false, so disposing or finalizing this wrapper never deletes the
    // shared pool; a zero pointer yields null.
    DeletePool ret = (cPtr == IntPtr.Zero) ? null : new DeletePool(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passes this wrapper's handle, which is zero once the wrapper has been disposed.
  /// </summary>
  public void stop() {
    NORSANEXToolKitPINVOKE.DeletePool_stop(swigCPtr);
  }

}

}
