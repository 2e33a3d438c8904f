/*
 * Presents a native vector of BackupItem objects as an ObjectVectorBase<BackupItem> and forwards
 * each lookup and edit to NORSANEXToolKitPINVOKE along with this vector's handle. Elements read
 * out are wrapped with ownership false, so they stay valid only as long as the native vector keeps
 * them. Both public constructors create an owned native vector, one empty and one copied from
 * another vector. Index lookups report an absent item with the native NotFound value.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class BackupItem_ObjectVector : ObjectVectorBase<BackupItem> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BackupItem_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// `new` hides the base getCPtr, so a caller holding this static type gets this class's own
  /// handle.
  /// </summary>
  internal new static HandleRef getCPtr(BackupItem_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BackupItem_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// Locking on the instance means concurrent Dispose calls, including the finalizer's, see a
  /// consistent handle and ownership flag.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_BackupItem_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This value is read from native code on every access. Compare indexOfObject results against it
  /// rather than against a fixed number.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_NotFound_get();
      return ret;
    }
  }

  public BackupItem_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_BackupItem_ObjectVector__SWIG_0(), true) {
  }

  public BackupItem_ObjectVector(BackupItem_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_BackupItem_ObjectVector__SWIG_1(BackupItem_ObjectVector.getCPtr(objectVector)), true) {
    // The wrapper already owns the copied pointer by this point. If the native call left an
    // exception pending, it is retrieved and thrown here.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(BackupItem o) {
    bool ret = NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_containsObject(swigCPtr, BackupItem.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(BackupItem o) {
    ulong ret = NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_indexOfObject(swigCPtr, BackupItem.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(BackupItem o) {
    // The list of indexes is a new native vector owned by the returned UInt64_Vector, and it is
    // freed when that wrapper is disposed or finalized.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_indexesOfObject(swigCPtr, BackupItem.getCPtr(o)), true);
    return ret;
  }

  public override BackupItem objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_objectAtIndex(swigCPtr, pos);
    // Out-of-range positions are handled natively, and a zero pointer comes back as null rather
    // than as an empty wrapper.
    BackupItem ret = (cPtr == IntPtr.Zero) ? null : new BackupItem(cPtr, false);
    return ret;
  }

  public BackupItem firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_firstObject(swigCPtr);
    BackupItem ret = (cPtr == IntPtr.Zero) ? null : new BackupItem(cPtr, false);
    return ret;
  }

  public BackupItem lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_lastObject(swigCPtr);
    BackupItem ret = (cPtr == IntPtr.Zero) ? null : new BackupItem(cPtr, false);
    return ret;
  }

  public void addObject(BackupItem o) {
    // Only the element's handle is passed. The managed BackupItem keeps its own ownership flag,
    // and this call does not change it.
    NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_addObject(swigCPtr, BackupItem.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  /// <summary>
  /// The element comes first and the index second. Keep this order when calling insertObjectAtIndex
  /// and replaceObjectAtIndex.
  /// </summary>
  public void insertObjectAtIndex(BackupItem o, ulong i) {
    NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_insertObjectAtIndex(swigCPtr, BackupItem.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(BackupItem o, ulong i) {
    NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_replaceObjectAtIndex(swigCPtr, BackupItem.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.BackupItem_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
