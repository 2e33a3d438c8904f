/*
 * Wraps a native button-data object. Its calls go through the interop layer. Dispose, which the
 * finalizer also runs, deletes the native object only when this wrapper owns it, then lets
 * BasicObject release its part.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class ButtonData : BasicObject {
  private HandleRef swigCPtr;

  internal ButtonData(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ButtonData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ButtonData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~ButtonData() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so base.Dispose, run below, sees it false and
          // does not delete the object again.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ButtonData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BasicObject target() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ButtonData_target(swigCPtr);
    // The result is created with ownership false, so disposing it leaves the native target alive.
    BasicObject ret = (cPtr == IntPtr.Zero) ? null : new BasicObject(cPtr, false);
    return ret;
  }

  public ButtonData() : this(NORSANEXToolKitPINVOKE.new_ButtonData(), true) {
  }

  public void invokeAction() {
    NORSANEXToolKitPINVOKE.ButtonData_invokeAction(swigCPtr);
  }

}

}
