/*
 * Wraps a native string object derived from BasicObject, with a getter and a setter both named
 * value and two owning constructors.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class StringObject : BasicObject {
  private HandleRef swigCPtr;

  internal StringObject(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StringObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StringObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string value() {
    string ret = NORSANEXToolKitPINVOKE.StringObject_value__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This overload stores a string, and a native error recorded while doing so is thrown after the
  /// call.
  /// </summary>
  public void value(string value) {
    NORSANEXToolKitPINVOKE.StringObject_value__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructs an owned native string from value; the pending check runs after the wrapper is
  /// built, so a failure throws out of the constructor.
  /// </summary>
  public StringObject(string value) : this(NORSANEXToolKitPINVOKE.new_StringObject__SWIG_0(value), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public StringObject() : this(NORSANEXToolKitPINVOKE.new_StringObject__SWIG_1(), true) {
  }

}

}
