/*
 * Wraps one native pair of two strings and reads its halves through native calls. Pairs handed out
 * by String_String_Pair_Vector are built with ownership off, so disposing them never deletes the
 * native pair.
 */
namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A native pair of strings, an item of a String_String_Pair_Vector.
/// </summary>
public class String_String_Pair : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only drops the handle and leaves the native pair alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal String_String_Pair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_String_Pair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_String_Pair() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and the zero-handle check keep two Dispose calls, one of them from the finalizer,
    // from deleting the pair twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_String_Pair(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string first {
    get {
      // Each read is a new native call; nothing is cached on the C# side.
      string ret = NORSANEXToolKitPINVOKE.String_String_Pair_first_get(swigCPtr);
      return ret;
    }
  }

  public string second {
    get {
      string ret = NORSANEXToolKitPINVOKE.String_String_Pair_second_get(swigCPtr);
      return ret;
    }
  }

  public KeyValuePair<string, string> ToKeyValuePair() {
    // Reads first and then second, two native calls, to build the standard pair type.
    return new KeyValuePair<string, string>(first, second);
  }

}

}
