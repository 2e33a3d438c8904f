/*
 * Wraps a native vector of iOSApp objects: each method forwards its handle swigCPtr to a matching
 * NORSANEXToolKitPINVOKE function, with element arguments passed as handles through
 * iOSApp.getCPtr. Element reads return wrappers built with ownership false, while the vector owns
 * its native storage only when created with the ownership flag set, as both public constructors
 * do. Dispose deletes that storage at most once and zeroes the handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  container class for iOSApp objects
/// </summary>
public class iOSApp_ObjectVector : ObjectVectorBase<iOSApp>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; when false, Dispose drops the handle without deleting the native
  /// vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal iOSApp_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSApp_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSApp_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// Reached from both the finalizer and user code; clearing the flag and zeroing the handle make
  /// later calls skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSApp_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A ulong sentinel read from native code on every get rather than cached.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  /// <summary>
  /// Both public constructors pass true, so a vector made here owns its native storage.
  /// </summary>
  public iOSApp_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_iOSApp_ObjectVector__SWIG_0(), true) {
  }

  public iOSApp_ObjectVector(iOSApp_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_iOSApp_ObjectVector__SWIG_1(iOSApp_ObjectVector.getCPtr(objectVector)), true) {
    // The copy is built natively before this check, so a native error surfaces as an exception
    // thrown out of the constructor.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(iOSApp o) {
    bool ret = NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_containsObject(swigCPtr, iOSApp.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(iOSApp o) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_indexOfObject(swigCPtr, iOSApp.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(iOSApp o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_indexesOfObject(swigCPtr, iOSApp.getCPtr(o)), true);
    return ret;
  }

  public override iOSApp objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer becomes null; otherwise the element wrapper is made with ownership false, so
    // it does not own the element.
    iOSApp ret = (cPtr == IntPtr.Zero) ? null : new iOSApp(cPtr, false);
    return ret;
  }

  public iOSApp firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_firstObject(swigCPtr);
    iOSApp ret = (cPtr == IntPtr.Zero) ? null : new iOSApp(cPtr, false);
    return ret;
  }

  public iOSApp lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_lastObject(swigCPtr);
    iOSApp ret = (cPtr == IntPtr.Zero) ? null : new iOSApp(cPtr, false);
    return ret;
  }

  public void addObject(iOSApp o) {
    NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_addObject(swigCPtr, iOSApp.getCPtr(o));
  }

  /// <summary>
  /// Positions are ulong values passed straight through; managed code makes no bounds check before
  /// the call.
  /// </summary>
  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(iOSApp o, ulong i) {
    NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_insertObjectAtIndex(swigCPtr, iOSApp.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(iOSApp o, ulong i) {
    NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_replaceObjectAtIndex(swigCPtr, iOSApp.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.iOSApp_ObjectVector_removeAllObjects(swigCPtr);
  }
}

}
