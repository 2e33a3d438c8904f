/*
 * Wraps a native vector of strings and fills in the abstract members of ValueVectorBase, which
 * builds the rest of IList on top of them. Count, the indexer, Add, Insert, RemoveAt and Clear
 * each forward one native call; only the indexer checks for a pending native error afterwards and
 * rethrows it.
 */
namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of strings.
/// </summary>
public class String_Vector : ValueVectorBase<string>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector; both public constructors set it.
  /// </summary>
  protected bool swigCMemOwn;

  internal String_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a repeated Dispose cannot reach the delete
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_Vector() : this(NORSANEXToolKitPINVOKE.new_String_Vector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an empty owned vector first, then appends each value in order; for ["a", "b"] Count
  /// ends at 2. A null sequence throws from the foreach.
  /// </summary>
  public String_Vector(IEnumerable<string> values) : this() {
    foreach (string value in values) {
      Add(value);
    }
  }

  public override int Count {
    get {
      // A native call each time, so loops that test Count cross to native code once per pass.
      int ret = NORSANEXToolKitPINVOKE.String_Vector_size(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// An index out of range throws ArgumentOutOfRangeException after the call.
  /// </summary>
  public override string this[int index] {
    get {
      string ret = NORSANEXToolKitPINVOKE.String_Vector_getitem(swigCPtr, index);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      // The native call runs first; any error it raises is held and rethrown by the next line.
      NORSANEXToolKitPINVOKE.String_Vector_setitem(swigCPtr, index, value);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Appends at the end, one native call per value.
  /// </summary>
  public override void Add(string value) {
    NORSANEXToolKitPINVOKE.String_Vector_Add(swigCPtr, value);
  }

  public override void Insert(int index, string value) {
    NORSANEXToolKitPINVOKE.String_Vector_Insert(swigCPtr, index, value);
  }

  public override void RemoveAt(int index) {
    NORSANEXToolKitPINVOKE.String_Vector_RemoveAt(swigCPtr, index);
  }

  public override void Clear() {
    NORSANEXToolKitPINVOKE.String_Vector_Clear(swigCPtr);
  }

}

}
