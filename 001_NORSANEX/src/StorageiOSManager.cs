/*
 * Wraps a native storage manager derived from StorageManager and overrides its file operations.
 * Each method passes this object's pointer, plus pointers from getCPtr for its arguments, to a
 * NORSANEXToolKitPINVOKE entry point. Every method returning Operation_AutoPointer comes in a
 * pair: one overload takes an Operation.RunType cast to int and the other omits it. Both overloads
 * wrap the result as owning. openFile, readFile and writeFile return non-owning
 * StorageItemFileHandle wrappers, or null for a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class StorageiOSManager : StorageManager {
  /// <summary>
  /// This pointer is typed as StorageiOSManager. The base class holds the upcast pointer produced
  /// in the constructor below.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast runs before the base constructor. The base receives the same ownership flag, and
  /// this pointer is stored afterwards.
  /// </summary>
  internal StorageiOSManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageiOSManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageiOSManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageiOSManager() {  Dispose();  }

  /// <summary>
  /// Deletes at this level only if swigCMemOwn is set, clearing the flag first. It then zeroes the
  /// handle so a second Dispose skips the delete, and runs base.Dispose last inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageiOSManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageiOSManager_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// Returns a wrapper with cMemoryOwn false, or null when native code returns a zero pointer.
  /// </summary>
  public iOSDevice iOSDevice() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiOSManager_iOSDevice(swigCPtr);
    iOSDevice ret = (cPtr == IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  public override StorageItem createRootItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiOSManager_createRootItem(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  /// <summary>
  /// runType crosses as its int value, so the enum numbering must match what the native entry point
  /// expects. The result is wrapped with ownership true, so the caller holds the returned
  /// operation.
  /// </summary>
  public override Operation_AutoPointer open(StorageItem item, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_open__SWIG_0(swigCPtr, StorageItem.getCPtr(item), (int)runType), true);
    return ret;
  }

  /// <summary>
  /// Without runType this calls the separate _SWIG_1 entry point. Neither single-item open checks
  /// for a pending native exception, unlike the vector overloads below.
  /// </summary>
  public override Operation_AutoPointer open(StorageItem item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_open__SWIG_1(swigCPtr, StorageItem.getCPtr(item)), true);
    return ret;
  }

  /// <summary>
  /// A null vector becomes a zero handle through getCPtr. If the native call left an exception
  /// pending, it is thrown after the wrapper is built, so the caller never receives that
  /// Operation_AutoPointer.
  /// </summary>
  public override Operation_AutoPointer open(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_open__SWIG_2(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer open(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_open__SWIG_3(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Items and destination are passed in that order, and a null destination becomes a zero handle.
  /// Any pending native exception is rethrown before returning.
  /// </summary>
  public override Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_copy__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_copy__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both item and targetItem are passed as handles, and no pending-exception check follows, in
  /// either overload.
  /// </summary>
  public override Operation_AutoPointer saveLocalModification(StorageItem item, StorageItem targetItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_saveLocalModification__SWIG_0(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(targetItem), (int)runType), true);
    return ret;
  }

  public override Operation_AutoPointer saveLocalModification(StorageItem item, StorageItem targetItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_saveLocalModification__SWIG_1(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(targetItem)), true);
    return ret;
  }

  /// <summary>
  /// Takes only a destination item. Neither overload checks for a pending native exception.
  /// </summary>
  public override Operation_AutoPointer createDirectory(StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_createDirectory__SWIG_0(swigCPtr, StorageItem.getCPtr(destinationItem), (int)runType), true);
    return ret;
  }

  public override Operation_AutoPointer createDirectory(StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_createDirectory__SWIG_1(swigCPtr, StorageItem.getCPtr(destinationItem)), true);
    return ret;
  }

  /// <summary>
  /// newName is marshalled as a string together with the item handle. A pending native exception is
  /// rethrown before the operation is returned.
  /// </summary>
  public override Operation_AutoPointer rename(StorageItem item, string newName, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_rename__SWIG_0(swigCPtr, StorageItem.getCPtr(item), newName, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer rename(StorageItem item, string newName) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_rename__SWIG_1(swigCPtr, StorageItem.getCPtr(item), newName), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has the same shape as copy: item vector, destination, optional runType, owning result, pending
  /// exception rethrown.
  /// </summary>
  public override Operation_AutoPointer move(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_move__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer move(StorageItem_ObjectVector items, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_move__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only the item vector. Any pending native exception is rethrown before the
  /// Operation_AutoPointer is returned.
  /// </summary>
  public override Operation_AutoPointer remove(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_remove__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer remove(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_remove__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The handle is wrapped with cMemoryOwn false, so disposing the wrapper is not treated as owning
  /// the native handle. A zero pointer gives null.
  /// </summary>
  public override StorageItemFileHandle openFile(StorageItem item) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiOSManager_openFile(swigCPtr, StorageItem.getCPtr(item));
    StorageItemFileHandle ret = (cPtr == IntPtr.Zero) ? null : new StorageItemFileHandle(cPtr, false);
    return ret;
  }

  /// <summary>
  /// length is a uint, so one call can request at most 4,294,967,295 bytes, while fileOffset is a
  /// ulong. Both are passed unchanged.
  /// </summary>
  public override StorageItemFileHandle readFile(StorageItem item, uint length, ulong fileOffset) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiOSManager_readFile(swigCPtr, StorageItem.getCPtr(item), length, fileOffset);
    StorageItemFileHandle ret = (cPtr == IntPtr.Zero) ? null : new StorageItemFileHandle(cPtr, false);
    return ret;
  }

  /// <summary>
  /// data is passed as a raw pointer, unchanged and with no check against dataLength. The result
  /// has the same non-owning, zero-to-null handling as openFile.
  /// </summary>
  public override StorageItemFileHandle writeFile(StorageItem item, IntPtr data, uint dataLength, ulong fileOffset) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiOSManager_writeFile(swigCPtr, StorageItem.getCPtr(item), data, dataLength, fileOffset);
    StorageItemFileHandle ret = (cPtr == IntPtr.Zero) ? null : new StorageItemFileHandle(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes the StorageItem rather than the StorageItemFileHandle that openFile returned.
  /// </summary>
  public override void closeFile(StorageItem item) {
    NORSANEXToolKitPINVOKE.StorageiOSManager_closeFile(swigCPtr, StorageItem.getCPtr(item));
  }

  /// <summary>
  /// The answer comes from native code; this wrapper keeps no open-file state of its own.
  /// </summary>
  public override bool isFileOpened(StorageItem item) {
    bool ret = NORSANEXToolKitPINVOKE.StorageiOSManager_isFileOpened(swigCPtr, StorageItem.getCPtr(item));
    return ret;
  }

  /// <summary>
  /// modificationTime is passed unchanged as a long. The bool result comes straight from native
  /// code, with no pending-exception check.
  /// </summary>
  public override bool setModificationTime(StorageItem item, long modificationTime) {
    bool ret = NORSANEXToolKitPINVOKE.StorageiOSManager_setModificationTime(swigCPtr, StorageItem.getCPtr(item), modificationTime);
    return ret;
  }

  /// <summary>
  /// Declared without override, so installApp, uninstallApp and extractApp are reached only through
  /// a StorageiOSManager reference. Each has the same RunType pairing and owning result as the
  /// overrides above.
  /// </summary>
  public Operation_AutoPointer installApp(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_installApp__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer installApp(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_installApp__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as installApp: item vector, optional runType, owning result, and any pending native
  /// exception rethrown.
  /// </summary>
  public Operation_AutoPointer uninstallApp(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_uninstallApp__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer uninstallApp(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_uninstallApp__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a destination item. A null vector or destination reaches native code as a zero handle.
  /// </summary>
  public Operation_AutoPointer extractApp(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_extractApp__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer extractApp(StorageItem_ObjectVector items, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiOSManager_extractApp__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
