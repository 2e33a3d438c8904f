/*
 * Holds a native pointer in a HandleRef for toolkit calls; since nothing here frees it, losing the
 * wrapper leaves the native object untouched.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary> An opaque native pointer passed through SWIG. </summary>
public class SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start from a zero handle here, the same handle getCPtr gives for null.
  /// </summary>
  protected SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
