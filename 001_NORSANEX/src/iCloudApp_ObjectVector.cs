/*
 * Wraps a native ordered list of iCloudApp objects with positional reads, searches and in-place
 * edits, and overrides count and objectAtIndex from ObjectVectorBase. Every operation forwards to
 * the native vector through swigCPtr. Objects read out of the list are non-owning wrappers around
 * elements the vector still holds. indexesOfObject returns a new UInt64_Vector that owns its
 * native storage. The vector itself is deleted natively on Dispose only when this wrapper was
 * created as owner.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class iCloudApp_ObjectVector : ObjectVectorBase<iCloudApp> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector.
  /// </summary>
  internal iCloudApp_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iCloudApp_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iCloudApp_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// The first call deletes the native vector if owned and zeroes the handle; later calls find the
  /// zero handle and delete nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iCloudApp_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Hides any NotFound member of the base with the value read from native code, fetched again on
  /// each access.
  /// </summary>
  public new static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public iCloudApp_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_iCloudApp_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a native copy of objectVector owned by this wrapper, then rethrows any pending native
  /// error.
  /// </summary>
  public iCloudApp_ObjectVector(iCloudApp_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_iCloudApp_ObjectVector__SWIG_1(iCloudApp_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_count(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The object is matched by its native pointer; a null argument is sent as a zero pointer.
  /// </summary>
  public bool containsObject (iCloudApp o) {
    bool ret = NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_containsObject(swigCPtr, iCloudApp.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject (iCloudApp o) {
    ulong ret = NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_indexOfObject(swigCPtr, iCloudApp.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// Returns every matching position in a new owning vector, which the caller disposes to free it.
  /// </summary>
  public UInt64_Vector indexesOfObject (iCloudApp o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_indexesOfObject(swigCPtr, iCloudApp.getCPtr(o)), true);
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null; otherwise the element is wrapped without ownership, so disposing
  /// the result does not delete the native element.
  /// </summary>
  public override iCloudApp objectAtIndex (ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_objectAtIndex(swigCPtr, pos);
    iCloudApp ret = (cPtr == IntPtr.Zero) ? null : new iCloudApp(cPtr, false);
    return ret;
  }

  /// <summary>
  /// firstObject and lastObject map a zero pointer to null and wrap any element without ownership,
  /// just like objectAtIndex.
  /// </summary>
  public iCloudApp firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_firstObject(swigCPtr);
    iCloudApp ret = (cPtr == IntPtr.Zero) ? null : new iCloudApp(cPtr, false);
    return ret;
  }

  public iCloudApp lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_lastObject(swigCPtr);
    iCloudApp ret = (cPtr == IntPtr.Zero) ? null : new iCloudApp(cPtr, false);
    return ret;
  }

  public void addObject(iCloudApp o) {
    NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_addObject(swigCPtr, iCloudApp.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  /// <summary>
  /// Both insert and replace take the object first and the index second.
  /// </summary>
  public void insertObjectAtIndex(iCloudApp o, ulong i) {
    NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_insertObjectAtIndex(swigCPtr, iCloudApp.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(iCloudApp o, ulong i) {
    NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_replaceObjectAtIndex(swigCPtr, iCloudApp.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.iCloudApp_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
