/*
 * Passes a native pointer between toolkit calls and never frees it; getCPtr gives a zero handle
 * when handed null.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary> An opaque native pointer passed through SWIG. </summary>
public class SWIGTYPE_p__AMDeviceNotification {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is not used.
  /// </summary>
  internal SWIGTYPE_p__AMDeviceNotification(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p__AMDeviceNotification() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p__AMDeviceNotification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
