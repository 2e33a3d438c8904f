/*
 * Holds a native map of network interfaces and exposes only its creation and release, with no
 * lookups. A map made by the public constructor owns its native map, so Dispose deletes it once
 * and then zeroes the handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native map from interface names to network interfaces.
/// </summary>
public class String_NetworkInterface_Map : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal String_NetworkInterface_Map(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_NetworkInterface_Map obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_NetworkInterface_Map() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated Dispose cannot free the map twice.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_NetworkInterface_Map(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_NetworkInterface_Map() : this(NORSANEXToolKitPINVOKE.new_String_NetworkInterface_Map(), true) {
  }

}

}
