/*
 * Wraps a native caller object whose only extra member, name, reads a string from native code.
 * Lifetime follows the ownership-flag Dispose chain into BasicObject.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class Caller : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// BasicObject gets the upcast pointer, and swigCPtr keeps the Caller pointer that name uses.
  /// </summary>
  internal Caller(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Caller_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Caller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~Caller() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Caller(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.Caller_name(swigCPtr);
    return ret;
  }
}

}
