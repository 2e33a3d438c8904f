/*
 * Wraps a native vector of string pairs and makes it enumerable. The indexer asks the native side
 * for the item at an index and wraps it as a String_String_Pair that does not own its native pair,
 * so the vector stays responsible for its items.
 */
namespace NORSANEX {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of string pairs.
/// </summary>
public class String_String_Pair_Vector : IEnumerable<String_String_Pair>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only by the constructors; the public constructor sets it, so a vector made in C# is
  /// deleted on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal String_String_Pair_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_String_Pair_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_String_Pair_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes the vector; item wrappers handed out earlier were built without ownership and
          // are not deleted here.
          NORSANEXToolKitPINVOKE.delete_String_String_Pair_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_String_Pair_Vector() : this(NORSANEXToolKitPINVOKE.new_String_String_Pair_Vector(), true) {
  }

  public int Count {
    get {
      int ret = NORSANEXToolKitPINVOKE.String_String_Pair_Vector_size(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// An index out of range throws ArgumentOutOfRangeException after the call.
  /// </summary>
  public String_String_Pair this[int index] {
    get {
      // The wrapper is built before the error check, so on a bad index it is made and then dropped
      // when the pending native error is rethrown.
      String_String_Pair ret = new String_String_Pair(NORSANEXToolKitPINVOKE.String_String_Pair_Vector_getitem(swigCPtr, index), false);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public IEnumerator<String_String_Pair> GetEnumerator() {
    // Count is a native call read again on each pass, so the loop sees items added or removed
    // during enumeration; with Count 3 it reads indexes 0, 1 and 2.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
