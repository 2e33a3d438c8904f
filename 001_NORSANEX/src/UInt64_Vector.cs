namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of unsigned numbers.
/// </summary>
public class UInt64_Vector : ValueVectorBase<ulong>, IDisposable {
  /// <summary>
  /// Zero after Dispose; calls made after that pass a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Indexes returned by indexesOfObject in the object vectors come wrapped with this set to true,
  /// so the caller's wrapper deletes them.
  /// </summary>
  protected bool swigCMemOwn;

  internal UInt64_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UInt64_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UInt64_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_UInt64_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public UInt64_Vector() : this(NORSANEXToolKitPINVOKE.new_UInt64_Vector__SWIG_0(), true) {
  }

  /// <summary>
  /// Starts from an empty owned vector and appends each value; for [5, 7] the vector holds 5 then
  /// 7, and Count is 2.
  /// </summary>
  public UInt64_Vector(IEnumerable<ulong> values) : this() {
    foreach (ulong value in values) {
      Add(value);
    }
  }

  public override int Count {
    get {
      // The native size comes back as int, while the object vectors report their counts as UInt64.
      int ret = NORSANEXToolKitPINVOKE.UInt64_Vector_size(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// An index out of range throws ArgumentOutOfRangeException after the call.
  /// </summary>
  public override ulong this[int index] {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.UInt64_Vector_getitem(swigCPtr, index);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      // The write runs first; a pending error raised by it is rethrown on the next line.
      NORSANEXToolKitPINVOKE.UInt64_Vector_setitem(swigCPtr, index, value);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public override void Add(ulong value) {
    NORSANEXToolKitPINVOKE.UInt64_Vector_Add(swigCPtr, value);
  }

  /// <summary>
  /// Inserts before the given index, shifting later items up by one.
  /// </summary>
  public override void Insert(int index, ulong value) {
    NORSANEXToolKitPINVOKE.UInt64_Vector_Insert(swigCPtr, index, value);
  }

  public override void RemoveAt(int index) {
    NORSANEXToolKitPINVOKE.UInt64_Vector_RemoveAt(swigCPtr, index);
  }

  public override void Clear() {
    NORSANEXToolKitPINVOKE.UInt64_Vector_Clear(swigCPtr);
  }

}

}
