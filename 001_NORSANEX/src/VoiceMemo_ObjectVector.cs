/*
 * Proxy for a native vector of voice memos: every call forwards this object's handle to a
 * NORSANEXToolKitPINVOKE function, and items cross as VoiceMemo handles. Vectors built by the
 * public constructors own their native memory and delete it on Dispose or finalization; the
 * internal constructor may wrap a vector without ownership. Objects read out of the vector are
 * wrapped without ownership, and a zero pointer becomes null.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class VoiceMemo_ObjectVector : ObjectVectorBase<VoiceMemo>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose deletes the native vector; it is cleared before the delete so the delete
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal VoiceMemo_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VoiceMemo_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~VoiceMemo_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zeroed handle mean that repeated calls, including the finalizer's, do nothing
  /// more after the first.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_VoiceMemo_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returned by indexOfObject when the voicememo is absent; index zero is valid.
  /// </summary>
  public static UInt64 NotFound {
    get { 
      UInt64 ret = NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public VoiceMemo_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_VoiceMemo_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the given vector natively; a null argument goes across as a zero pointer, and a native
  /// error pending after the copy is thrown.
  /// </summary>
  public VoiceMemo_ObjectVector(VoiceMemo_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_VoiceMemo_ObjectVector__SWIG_1(VoiceMemo_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(VoiceMemo o) {
    bool ret = NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_containsObject(swigCPtr, VoiceMemo.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// Compare the result with NotFound rather than testing for zero or a negative value, since the
  /// type is unsigned.
  /// </summary>
  public UInt64 indexOfObject(VoiceMemo o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_indexOfObject(swigCPtr, VoiceMemo.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// Returns all positions of the memo in a new vector that owns its native memory.
  /// </summary>
  public UInt64_Vector indexesOfObject(VoiceMemo o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_indexesOfObject(swigCPtr, VoiceMemo.getCPtr(o)), true);
    return ret;
  }

  public override VoiceMemo objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_objectAtIndex(swigCPtr, pos);
    // false: the returned proxy is not marked as owner of the native memo.
    VoiceMemo ret = (cPtr == IntPtr.Zero) ? null : new VoiceMemo(cPtr, false);
    return ret;
  }

  public VoiceMemo firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_firstObject(swigCPtr);
    VoiceMemo ret = (cPtr == IntPtr.Zero) ? null : new VoiceMemo(cPtr, false);
    return ret;
  }

  public VoiceMemo lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_lastObject(swigCPtr);
    VoiceMemo ret = (cPtr == IntPtr.Zero) ? null : new VoiceMemo(cPtr, false);
    return ret;
  }

  public void addObject(VoiceMemo o) {
    NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_addObject(swigCPtr, VoiceMemo.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(VoiceMemo o, UInt64 i) {
    NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_insertObjectAtIndex(swigCPtr, VoiceMemo.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(VoiceMemo o, UInt64 i) {
    NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_replaceObjectAtIndex(swigCPtr, VoiceMemo.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.VoiceMemo_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
