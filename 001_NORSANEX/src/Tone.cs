/*
 * Wraps one native tone object derived from BasicObject. The base is built on the upcast pointer,
 * and Dispose deletes through the Tone type before it lets the base release its own handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A ringtone or alert tone on the device.
/// </summary>
public class Tone : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base takes the pointer converted to its base type, while swigCPtr keeps the Tone pointer
  /// for calls made here.
  /// </summary>
  internal Tone(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Tone_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null tone gives a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Tone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Tone() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is shared with the base class and cleared before the delete, so the
          // native tone is deleted through this type.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Tone(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
