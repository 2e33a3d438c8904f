/*
 * Exposes a native vector of StorageItem objects to managed code as an
 * ObjectVectorBase<StorageItem>, sending every read and edit through NORSANEXToolKitPINVOKE on the
 * stored handle. Elements come back as non-owning StorageItem wrappers, so disposing one frees
 * nothing native. The vector itself, and any UInt64_Vector from indexesOfObject, is owned and
 * deleted by its own Dispose. Adding, inserting or replacing passes the item's handle, and
 * StorageItem.getCPtr turns null into a zero pointer.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class StorageItem_ObjectVector : ObjectVectorBase<StorageItem> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StorageItem_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageItem_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageItem_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// A second call, such as from the finalizer after an explicit Dispose, finds a zero handle and
  /// deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageItem_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read from native code on every access rather than cached.
  /// </summary>
  public static ulong NotFound {
    get {
      ulong ret = NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public StorageItem_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_StorageItem_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native vector from the other one's handle; a native error during that call
  /// surfaces as the pending exception thrown below.
  /// </summary>
  public StorageItem_ObjectVector(StorageItem_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_StorageItem_ObjectVector__SWIG_1(StorageItem_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(StorageItem o) {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_containsObject(swigCPtr, StorageItem.getCPtr(o));
    return ret;
  }

  public ulong indexOfObject(StorageItem o) {
    ulong ret = NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_indexOfObject(swigCPtr, StorageItem.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(StorageItem o) {
    // Passing true makes the returned index list own its native memory, so it is freed when that
    // list is disposed or finalized.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_indexesOfObject(swigCPtr, StorageItem.getCPtr(o)), true);
    return ret;
  }

  public override StorageItem objectAtIndex(ulong pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer maps to null rather than to a wrapper.
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public StorageItem firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_firstObject(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public StorageItem lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_lastObject(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public void addObject(StorageItem o) {
    NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_addObject(swigCPtr, StorageItem.getCPtr(o));
  }

  public void removeObjectAtIndex(ulong i) {
    NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(StorageItem o, ulong i) {
    NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_insertObjectAtIndex(swigCPtr, StorageItem.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(StorageItem o, ulong i) {
    NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_replaceObjectAtIndex(swigCPtr, StorageItem.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.StorageItem_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
