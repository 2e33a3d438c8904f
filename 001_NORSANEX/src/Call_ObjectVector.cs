/*
 * Keeps a list of Call objects on the native side and forwards each operation to it through the
 * interop layer using swigCPtr. When a public constructor builds the wrapper, it owns the list and
 * frees it in Dispose, which the finalizer also calls. When it is built internally with ownership
 * false, it only drops its handle. Lookups return Call wrappers that do not own their element.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class Call_ObjectVector : ObjectVectorBase<Call>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true only when this wrapper must delete the native list in Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal Call_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Call_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~Call_ObjectVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps concurrent Dispose calls from both passing the handle check and deleting the
    // list twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Call_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static UInt64 NotFound {
    get { 
      UInt64 ret = NORSANEXToolKitPINVOKE.Call_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public Call_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Call_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy constructor gets a zero handle for a null objectVector, and any exception it
  /// records is thrown here.
  /// </summary>
  public Call_ObjectVector(Call_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Call_ObjectVector__SWIG_1(Call_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overrides ObjectVectorBase; the size comes from native code on each call and nothing is
  /// cached.
  /// </summary>
  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.Call_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Call o) {
    bool ret = NORSANEXToolKitPINVOKE.Call_ObjectVector_containsObject(swigCPtr, Call.getCPtr(o));
    return ret;
  }

  public UInt64 indexOfObject(Call o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.Call_ObjectVector_indexOfObject(swigCPtr, Call.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Call o) {
    // Unlike the single-index lookup above, this returns an owned vector.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Call_ObjectVector_indexesOfObject(swigCPtr, Call.getCPtr(o)), true);
    return ret;
  }

  public override Call objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Call_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer becomes null. Any other pointer gets a non-owning wrapper, so disposing the
    // Call does not delete the native element.
    Call ret = (cPtr == IntPtr.Zero) ? null : new Call(cPtr, false);
    return ret;
  }

  public Call firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Call_ObjectVector_firstObject(swigCPtr);
    Call ret = (cPtr == IntPtr.Zero) ? null : new Call(cPtr, false);
    return ret;
  }

  public Call lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Call_ObjectVector_lastObject(swigCPtr);
    Call ret = (cPtr == IntPtr.Zero) ? null : new Call(cPtr, false);
    return ret;
  }

  public void addObject(Call o) {
    NORSANEXToolKitPINVOKE.Call_ObjectVector_addObject(swigCPtr, Call.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.Call_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Call o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Call_ObjectVector_insertObjectAtIndex(swigCPtr, Call.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Call o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Call_ObjectVector_replaceObjectAtIndex(swigCPtr, Call.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Call_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
