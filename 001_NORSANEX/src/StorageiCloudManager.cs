/*
 * Wraps a native storage manager derived from StorageManager. The constructor hands an upcast
 * pointer to the base and keeps its own pointer for the methods here. iCloudManager and
 * createRootItem return non-owning wrappers, or null when native code returns a zero pointer.
 * Dispose deletes at this level when owned, then calls base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class StorageiCloudManager : StorageManager {
  private HandleRef swigCPtr;

  internal StorageiCloudManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageiCloudManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageiCloudManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageiCloudManager() {  Dispose();  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageiCloudManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageiCloudManager_ErrorDomain_get();
      return ret;
    } 
  }

  public iCloudManager iCloudManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiCloudManager_iCloudManager(swigCPtr);
    iCloudManager ret = (cPtr == IntPtr.Zero) ? null : new iCloudManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overrides the base method. The StorageItem is wrapped with cMemoryOwn false, so the returned
  /// wrapper does not own the item.
  /// </summary>
  public override StorageItem createRootItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiCloudManager_createRootItem(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

}

}
