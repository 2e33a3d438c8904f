/*
 * Presents a native vector of Backup objects as an ObjectVectorBase<Backup>, passing this vector's
 * handle and each element's handle to NORSANEXToolKitPINVOKE for every query and edit. Elements
 * returned are unowned wrappers, valid only while the native vector holds them. The public
 * constructors build an owned native vector, either empty or copied from another vector, and the
 * copy rethrows any native exception left pending.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Backup_ObjectVector : ObjectVectorBase<Backup> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Backup_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// This hides the base getCPtr, so the handle returned depends on the static type used at the
  /// call site.
  /// </summary>
  internal new static HandleRef getCPtr(Backup_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Backup_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// Dispose is idempotent: after the first call the handle is zero, so later calls, including the
  /// finalizer's, delete nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Backup_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The sentinel is fetched from native code on each read and marks a failed indexOfObject lookup.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.Backup_ObjectVector_NotFound_get();
      return ret;
    }
  }

  public Backup_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Backup_ObjectVector__SWIG_0(), true) {
  }

  public Backup_ObjectVector(Backup_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Backup_ObjectVector__SWIG_1(Backup_ObjectVector.getCPtr(objectVector)), true) {
    // The wrapper already owns the new vector when any pending native exception is thrown here.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Backup_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Backup o) {
    bool ret = NORSANEXToolKitPINVOKE.Backup_ObjectVector_containsObject(swigCPtr, Backup.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(Backup o) {
    ulong ret = NORSANEXToolKitPINVOKE.Backup_ObjectVector_indexOfObject(swigCPtr, Backup.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Backup o) {
    // The returned index vector is owned by its wrapper and freed when that wrapper is disposed.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Backup_ObjectVector_indexesOfObject(swigCPtr, Backup.getCPtr(o)), true);
    return ret;
  }

  public override Backup objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Backup_ObjectVector_objectAtIndex(swigCPtr, pos);
    // The position is checked natively, and a zero result comes back as null.
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    return ret;
  }

  public Backup firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Backup_ObjectVector_firstObject(swigCPtr);
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    return ret;
  }

  public Backup lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Backup_ObjectVector_lastObject(swigCPtr);
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    return ret;
  }

  public void addObject(Backup o) {
    // A null Backup is sent as a zero pointer, and how the vector treats that is decided natively.
    NORSANEXToolKitPINVOKE.Backup_ObjectVector_addObject(swigCPtr, Backup.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.Backup_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  /// <summary>
  /// The element comes before the index, as in replaceObjectAtIndex.
  /// </summary>
  public void insertObjectAtIndex(Backup o, ulong i) {
    NORSANEXToolKitPINVOKE.Backup_ObjectVector_insertObjectAtIndex(swigCPtr, Backup.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Backup o, ulong i) {
    NORSANEXToolKitPINVOKE.Backup_ObjectVector_replaceObjectAtIndex(swigCPtr, Backup.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Backup_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
