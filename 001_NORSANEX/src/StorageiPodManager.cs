/*
 * Wraps a native iPod storage manager derived from StorageManager, adding access to its iPod
 * device and overriding root-item creation. It keeps its own handle beside the base's upcast one,
 * and when it owns the object, Dispose deletes through its own handle before handing off to
 * base.Dispose.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class StorageiPodManager : StorageManager {
  private HandleRef swigCPtr;

  internal StorageiPodManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageiPodManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageiPodManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageiPodManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageiPodManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base release runs last, after swigCMemOwn was cleared above, so the native object is
      // deleted at most once.
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageiPodManager_ErrorDomain_get();
      return ret;
    } 
  }

  public iPodDevice iPodDevice() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiPodManager_iPodDevice(swigCPtr);
    // The device wrapper does not own the native device; a zero pointer gives null.
    iPodDevice ret = (cPtr == IntPtr.Zero) ? null : new iPodDevice(cPtr, false);
    return ret;
  }

  public override StorageItem createRootItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageiPodManager_createRootItem(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

}

}
