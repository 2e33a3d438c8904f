/*
 * Binds a native photo storage manager, layered over StorageiOSManager, to managed code; its
 * source is reported by kind() as camera roll or photo library. Each file operation (copy, move,
 * remove, rename, directory creation, saving a local modification) hands item handles to
 * NORSANEXToolKitPINVOKE and returns an owned Operation_AutoPointer. Each operation has one
 * overload that passes a RunType as an int and one that does not. The object keeps two handles to
 * the same native object, its own and the upcast one held by the base, and Dispose releases its
 * own before calling base.Dispose.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class StorageiOSPhotoManager : StorageiOSManager {
  /// <summary>
  /// Points at the native object as this derived type; the base class keeps a separately upcast
  /// pointer to it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast for the base constructor first, so the base and this class each hold the
  /// address suited to their own native type.
  /// </summary>
  internal StorageiOSPhotoManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageiOSPhotoManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageiOSPhotoManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base, so clearing it here keeps base.Dispose from
        // deleting the same native object a second time.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageiOSPhotoManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Zeroes the base's handle; the native delete has already happened above if this wrapper
      // owned the object.
      base.Dispose();
    }
  }

  /// <summary>
  /// Numbered from zero in declaration order, and kind() casts the native integer straight to these
  /// values, so reordering the members changes which value each native integer maps to.
  /// </summary>
  public enum Kind {
    KindCameraRoll,
    KindPhotoLibrary
  };

  /// <summary>
  /// Fetched from native code on each read.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_ErrorDomain_get();
      return ret;
    } 
  }

  public StorageiOSPhotoManager.Kind kind() {
    StorageiOSPhotoManager.Kind ret = (StorageiOSPhotoManager.Kind)NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_kind(swigCPtr);
    return ret;
  }

  public override void clearData() {
    NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_clearData(swigCPtr);
  }

  public override StorageItem createRootItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_createRootItem(swigCPtr);
    // The root item is wrapped without ownership, so disposing it leaves the native item alone; a
    // zero pointer yields null.
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public override StorageItem_ObjectVector getDirectoryChildrenSync(StorageItem item, Error error) {
    // The caller owns the returned vector; a null error argument is passed as a zero pointer
    // through Error.getCPtr.
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_getDirectoryChildrenSync(swigCPtr, StorageItem.getCPtr(item), Error.getCPtr(error)), true);
    return ret;
  }

  /// <summary>
  /// runType is sent as its integer value, and the returned operation wrapper owns its native
  /// auto-pointer.
  /// </summary>
  public override Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_copy__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    // Rethrows a native failure recorded during the copy call once that call has returned.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above, but calls the native entry point that takes no run type.
  /// </summary>
  public override Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_copy__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, unlike copy, rename, move and remove.
  /// </summary>
  public override Operation_AutoPointer saveLocalModification(StorageItem item, StorageItem targetItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_saveLocalModification__SWIG_0(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(targetItem), (int)runType), true);
    return ret;
  }

  public override Operation_AutoPointer saveLocalModification(StorageItem item, StorageItem targetItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_saveLocalModification__SWIG_1(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(targetItem)), true);
    return ret;
  }

  public override Operation_AutoPointer createDirectory(StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_createDirectory__SWIG_0(swigCPtr, StorageItem.getCPtr(destinationItem), (int)runType), true);
    return ret;
  }

  public override Operation_AutoPointer createDirectory(StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_createDirectory__SWIG_1(swigCPtr, StorageItem.getCPtr(destinationItem)), true);
    return ret;
  }

  /// <summary>
  /// newName goes to native code as a string; a native error recorded during the call is thrown
  /// after it returns.
  /// </summary>
  public override Operation_AutoPointer rename(StorageItem item, string newName, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_rename__SWIG_0(swigCPtr, StorageItem.getCPtr(item), newName, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer rename(StorageItem item, string newName) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_rename__SWIG_1(swigCPtr, StorageItem.getCPtr(item), newName), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer move(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_move__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer move(StorageItem_ObjectVector items, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_move__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All items in the vector go into a single returned operation; a null vector becomes a zero
  /// pointer.
  /// </summary>
  public override Operation_AutoPointer remove(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_remove__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer remove(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSPhotoManager_remove__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
