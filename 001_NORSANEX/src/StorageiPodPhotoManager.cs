/*
 * Specialises StorageiPodManager for iPod photos, replacing root creation, directory listing, copy
 * and remove with native photo-specific calls. Construction upcasts the pointer for
 * StorageiPodManager, which upcasts again for StorageManager, so three wrapper levels hold handles
 * to one native object. Dispose runs from the most derived level down. Because every level shares
 * one ownership flag, only the first delete in that chain runs.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class StorageiPodPhotoManager : StorageiPodManager {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is forwarded up the chain, where it sets the shared ownership flag.
  /// </summary>
  internal StorageiPodPhotoManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageiPodPhotoManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageiPodPhotoManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageiPodPhotoManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Read from native code each time; it hides the ErrorDomain declared in StorageiPodManager
  /// rather than overriding it.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_ErrorDomain_get();
      return ret;
    } 
  }

  public override StorageItem createRootItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_createRootItem(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public override StorageItem_ObjectVector getDirectoryChildrenSync(StorageItem item, Error error) {
    // The caller owns the returned vector, while item and error go across as handles, with null
    // becoming zero.
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_getDirectoryChildrenSync(swigCPtr, StorageItem.getCPtr(item), Error.getCPtr(error)), true);
    return ret;
  }

  public override Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    // The integer value of runType is passed, and the returned operation owns its native
    // auto-pointer.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_copy__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem) {
    // Calls the native variant without a run type.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_copy__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both remove overloads rethrow a native error recorded during the call.
  /// </summary>
  public override Operation_AutoPointer remove(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_remove__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer remove(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageiPodPhotoManager_remove__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
