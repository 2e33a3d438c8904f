namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A call of the device's call history.
/// </summary>
public class Call : BasicObject {
  private HandleRef swigCPtr;

  internal Call(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Call_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Call obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Call() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Call(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
