/*
 * Exposes a native vector of long values through ValueVectorBase<long>, with each member
 * forwarding to NORSANEXToolKitPINVOKE. Only the indexer checks for a pending native exception
 * after its call. The wrapper frees the native vector in Dispose or in its finalizer, and only
 * when it owns it.
 */
namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of numbers.
/// </summary>
public class Int64_Vector : ValueVectorBase<long>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Declared here, since this class does not derive from BasicObject. Dispose deletes the native
  /// vector only while this flag is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_Vector() : this(NORSANEXToolKitPINVOKE.new_Int64_Vector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an empty owning native vector first, then appends each value in enumeration order
  /// through Add, one native call per element. A null sequence throws at the foreach after the
  /// native vector already exists.
  /// </summary>
  public Int64_Vector(IEnumerable<long> values) : this() {
    foreach (long value in values) {
      Add(value);
    }
  }

  public override int Count {
    get {
      int ret = NORSANEXToolKitPINVOKE.Int64_Vector_size(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// An index out of range throws ArgumentOutOfRangeException after the call.
  /// </summary>
  public override long this[int index] {
    get {
      long ret = NORSANEXToolKitPINVOKE.Int64_Vector_getitem(swigCPtr, index);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      NORSANEXToolKitPINVOKE.Int64_Vector_setitem(swigCPtr, index, value);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Add, Insert, RemoveAt and Clear return without checking for a pending native exception.
  /// </summary>
  public override void Add(long value) {
    NORSANEXToolKitPINVOKE.Int64_Vector_Add(swigCPtr, value);
  }

  public override void Insert(int index, long value) {
    NORSANEXToolKitPINVOKE.Int64_Vector_Insert(swigCPtr, index, value);
  }

  public override void RemoveAt(int index) {
    NORSANEXToolKitPINVOKE.Int64_Vector_RemoveAt(swigCPtr, index);
  }

  public override void Clear() {
    NORSANEXToolKitPINVOKE.Int64_Vector_Clear(swigCPtr);
  }

}

}
