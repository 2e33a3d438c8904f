/*
 * Wraps a native pointer without owning it; getCPtr hands the stored HandleRef to toolkit calls,
 * or a zero handle when the wrapper itself is null.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary> An opaque native pointer passed through SWIG. </summary>
public class SWIGTYPE_p_NORSANEX__DiagnosticsRelayManager {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is ignored.
  /// </summary>
  internal SWIGTYPE_p_NORSANEX__DiagnosticsRelayManager(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_NORSANEX__DiagnosticsRelayManager() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_NORSANEX__DiagnosticsRelayManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
