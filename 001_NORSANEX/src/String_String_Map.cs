/*
 * Wraps a native map from strings to strings: each member forwards to a NORSANEXToolKitPINVOKE
 * call with the held handle, and Dispose or the finalizer deletes the native map once, only when
 * this wrapper owns it.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native map from strings to strings.
/// </summary>
public class String_String_Map : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a native call is still using the
  /// pointer; it becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native map; it is cleared before the delete, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal String_String_Map(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_String_Map obj) {
    // A null wrapper gives a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_String_Map() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the map was already released, so a second call, such as the finalizer
      // after an explicit Dispose, does nothing more.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_String_Map(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native map that this wrapper owns and later deletes.
  /// </summary>
  public String_String_Map() : this(NORSANEXToolKitPINVOKE.new_String_String_Map__SWIG_0(), true) {
  }

  /// <summary>
  /// Reading a missing key gives null.
  /// </summary>
  public string this[string key] {
    get {
      string ret = NORSANEXToolKitPINVOKE.String_String_Map_getitem(swigCPtr, key);
      return ret;
    }
    set {
      NORSANEXToolKitPINVOKE.String_String_Map_setitem(swigCPtr, key, value);
    }
  }

  public int Count {
    get {
      int ret = NORSANEXToolKitPINVOKE.String_String_Map_size(swigCPtr);
      return ret;
    }
  }

  public bool ContainsKey(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_String_Map_ContainsKey(swigCPtr, key);
    return ret;
  }

  public bool Remove(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_String_Map_Remove(swigCPtr, key);
    return ret;
  }

}

}
