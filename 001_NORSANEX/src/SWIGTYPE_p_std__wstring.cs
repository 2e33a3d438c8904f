/*
 * Keeps a native pointer in a HandleRef so toolkit calls can use it; nothing here ever releases
 * the pointed-to memory.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary> An opaque native pointer passed through SWIG. </summary>
public class SWIGTYPE_p_std__wstring {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__wstring(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__wstring() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__wstring obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
