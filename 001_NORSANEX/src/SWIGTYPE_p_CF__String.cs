/*
 * Keeps a native pointer in a HandleRef tied to this wrapper; getCPtr returns it, or a zero handle
 * when given null. The class never frees the pointer.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary> An opaque native pointer passed through SWIG. </summary>
public class SWIGTYPE_p_CF__String {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CF__String(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CF__String() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_CF__String obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
