/*
 * Exposes a native iPod device as a Device subclass, forwarding refresh, device information,
 * manager and file-system calls to native functions through P/Invoke. The constructor hands the
 * base wrapper a pointer converted to the base type and keeps the original pointer for its own
 * calls. Dispose deletes the native device when it is owned, clears this handle, then lets the
 * base wrapper release its part. Manager getters return non-owning wrappers or null. The info
 * vectors and file-system managers come back as owning wrappers that the caller is responsible for
 * disposing.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class iPodDevice : Device {
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast converts the pointer to the base type before the base constructor receives
  /// it, while this class keeps the unconverted pointer.
  /// </summary>
  internal iPodDevice(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iPodDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iPodDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iPodDevice() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag tested and cleared here is the one inherited from the base wrapper,
        // since this class declares only its own handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iPodDevice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base release runs last, after this class has deleted or dropped its own pointer.
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.iPodDevice_ErrorDomain_get();
      return ret;
    } 
  }

  public string mountPoint() {
    string ret = NORSANEXToolKitPINVOKE.iPodDevice_mountPoint(swigCPtr);
    return ret;
  }

  public override bool refreshDeviceInfos(bool allInfos, Error error) {
    // The Error object is passed by handle so native code can fill it in; a null Error becomes a
    // zero pointer through getCPtr.
    bool ret = NORSANEXToolKitPINVOKE.iPodDevice_refreshDeviceInfos__SWIG_0(swigCPtr, allInfos, Error.getCPtr(error));
    return ret;
  }

  public override bool refreshDeviceInfos(bool allInfos) {
    bool ret = NORSANEXToolKitPINVOKE.iPodDevice_refreshDeviceInfos__SWIG_1(swigCPtr, allInfos);
    return ret;
  }

  public override String_String_Pair_Vector deviceInfos() {
    // The vector is wrapped with ownership, so its native memory is freed when the caller disposes
    // the result.
    String_String_Pair_Vector ret = new String_String_Pair_Vector(NORSANEXToolKitPINVOKE.iPodDevice_deviceInfos(swigCPtr), true);
    return ret;
  }

  public override String_String_Pair_Vector deviceAdvancedInfos() {
    String_String_Pair_Vector ret = new String_String_Pair_Vector(NORSANEXToolKitPINVOKE.iPodDevice_deviceAdvancedInfos(swigCPtr), true);
    return ret;
  }

  public virtual void forget() {
    NORSANEXToolKitPINVOKE.iPodDevice_forget(swigCPtr);
  }

  public override MediaManager mediaManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iPodDevice_mediaManager(swigCPtr);
    // The manager is wrapped without ownership, so disposing it does not delete it; a zero native
    // pointer yields null.
    MediaManager ret = (cPtr == IntPtr.Zero) ? null : new MediaManager(cPtr, false);
    return ret;
  }

  public override StorageManager storageManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iPodDevice_storageManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  public override StorageManager storagePhotoLibraryManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iPodDevice_storagePhotoLibraryManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  public LocalFSManager_AutoPointer fsManager(string rootPath) {
    LocalFSManager_AutoPointer ret = new LocalFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iPodDevice_fsManager__SWIG_0(swigCPtr, rootPath), true);
    // A native error recorded during the call is thrown here, after the owning wrapper has already
    // been created around the result.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LocalFSManager_AutoPointer fsManager() {
    LocalFSManager_AutoPointer ret = new LocalFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iPodDevice_fsManager__SWIG_1(swigCPtr), true);
    return ret;
  }

}

}
