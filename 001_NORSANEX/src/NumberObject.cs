/*
 * Wraps a native number object and reads it back in one of nine fixed forms: four signed widths,
 * four unsigned widths or a double. Each accessor passes the handle to its own NumberObject_ entry
 * point, so any narrowing or conversion happens on the native side. Instances are built only
 * through the internal constructor from a native pointer. Disposal follows the flag-then-delete
 * order used by the other BasicObject wrappers.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A boxed native number, read back in the width the caller asks for.
/// </summary>
public class NumberObject : BasicObject {
  private HandleRef swigCPtr;

  internal NumberObject(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.NumberObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NumberObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NumberObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A handle that is already zero skips the delete, so a second Dispose does nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared first, so the inherited flag is already unset by the time base.Dispose runs.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_NumberObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public sbyte int8Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_int8Value(swigCPtr);
  }

  public short int16Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_int16Value(swigCPtr);
  }

  public int int32Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_int32Value(swigCPtr);
  }

  public long int64Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_int64Value(swigCPtr);
  }

  public byte unsignedInt8Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_unsignedInt8Value(swigCPtr);
  }

  public ushort unsignedInt16Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_unsignedInt16Value(swigCPtr);
  }

  public uint unsignedInt32Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_unsignedInt32Value(swigCPtr);
  }

  public ulong unsignedInt64Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_unsignedInt64Value(swigCPtr);
  }

  public double float64Value() {
    return NORSANEXToolKitPINVOKE.NumberObject_float64Value(swigCPtr);
  }

}

}
