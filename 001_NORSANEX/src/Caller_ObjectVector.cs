/*
 * Holds a native list of Caller objects and offers count, search, positional access and editing,
 * each a single call into the interop layer with swigCPtr. The wrapper frees the native list once,
 * through Dispose or the finalizer, if it owns it. It hands out Caller wrappers that never own
 * their element. Indexes and counts are UInt64 on both sides.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class Caller_ObjectVector : ObjectVectorBase<Caller>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Caller_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list maps to a zero handle, so the copy constructor and other callers can pass a
  /// missing list on to native code.
  /// </summary>
  internal static HandleRef getCPtr(Caller_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~Caller_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before delete_Caller_ObjectVector and the handle is zeroed after
          // it, so any later Dispose finds nothing to free.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Caller_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even when nothing was deleted, so the finalizer never runs
      // Dispose again for this wrapper.
      GC.SuppressFinalize(this);
    }
  }

  public static UInt64 NotFound {
    get { 
      UInt64 ret = NORSANEXToolKitPINVOKE.Caller_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public Caller_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Caller_ObjectVector__SWIG_0(), true) {
  }

  public Caller_ObjectVector(Caller_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Caller_ObjectVector__SWIG_1(Caller_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.Caller_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Caller o) {
    bool ret = NORSANEXToolKitPINVOKE.Caller_ObjectVector_containsObject(swigCPtr, Caller.getCPtr(o));
    return ret;
  }

  public UInt64 indexOfObject(Caller o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.Caller_ObjectVector_indexOfObject(swigCPtr, Caller.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Caller o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Caller_ObjectVector_indexesOfObject(swigCPtr, Caller.getCPtr(o)), true);
    return ret;
  }

  public override Caller objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Caller_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer becomes null; otherwise the wrapper is non-owning, so disposing it leaves the
    // element in place.
    Caller ret = (cPtr == IntPtr.Zero) ? null : new Caller(cPtr, false);
    return ret;
  }

  public Caller firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Caller_ObjectVector_firstObject(swigCPtr);
    Caller ret = (cPtr == IntPtr.Zero) ? null : new Caller(cPtr, false);
    return ret;
  }

  public Caller lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Caller_ObjectVector_lastObject(swigCPtr);
    Caller ret = (cPtr == IntPtr.Zero) ? null : new Caller(cPtr, false);
    return ret;
  }

  public void addObject(Caller o) {
    // Only the native pointer is passed. The Caller wrapper's own ownership flag is left as it
    // was, so any change in ownership is handled on the native side.
    NORSANEXToolKitPINVOKE.Caller_ObjectVector_addObject(swigCPtr, Caller.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.Caller_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Caller o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Caller_ObjectVector_insertObjectAtIndex(swigCPtr, Caller.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Caller o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Caller_ObjectVector_replaceObjectAtIndex(swigCPtr, Caller.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Caller_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
