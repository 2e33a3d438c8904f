/*
 * Wraps the native manager object returned by the static getInstance. It gives access to an
 * availability check, three photo-stream path strings, a storage manager, file-system managers and
 * a string-keyed map of iCloudApp entries. Wrappers from getInstance do not own the native
 * manager, so disposing them leaves it alive. The map and the file-system auto-pointers come back
 * as new owning wrappers, while storageManager returns a non-owning view.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class iCloudManager : BasicObject {
  private HandleRef swigCPtr;

  internal iCloudManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iCloudManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iCloudManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iCloudManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iCloudManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Fetched from native code on every access.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.iCloudManager_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// Read once, when the type is initialized, unlike ErrorDomain, which is read on each access.
  /// </summary>
  public static readonly int ErrorCodeMobileDocumentFolderNotAccessible = NORSANEXToolKitPINVOKE.iCloudManager_ErrorCodeMobileDocumentFolderNotAccessible_get();
  public string photoStreamUploadPath() {
    string ret = NORSANEXToolKitPINVOKE.iCloudManager_photoStreamUploadPath(swigCPtr);
    return ret;
  }

  public string photoStreamDownloadPath() {
    string ret = NORSANEXToolKitPINVOKE.iCloudManager_photoStreamDownloadPath(swigCPtr);
    return ret;
  }

  public string photoStreamSharedPath() {
    string ret = NORSANEXToolKitPINVOKE.iCloudManager_photoStreamSharedPath(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer yields null; otherwise the wrapper is non-owning, so its Dispose never deletes
  /// the native instance.
  /// </summary>
  public static iCloudManager getInstance() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iCloudManager_getInstance();
    iCloudManager ret = (cPtr == IntPtr.Zero) ? null : new iCloudManager(cPtr, false);
    return ret;
  }

  public bool isiCloudAvailable() {
    bool ret = NORSANEXToolKitPINVOKE.iCloudManager_isiCloudAvailable(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned manager is not owned, so disposing it does not delete the native object.
  /// </summary>
  public StorageManager storageManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iCloudManager_storageManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A native error raised for rootPath is rethrown here; the overload without rootPath has no such
  /// check.
  /// </summary>
  public LocalFSManager_AutoPointer fsManager(string rootPath) {
    LocalFSManager_AutoPointer ret = new LocalFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iCloudManager_fsManager__SWIG_0(swigCPtr, rootPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LocalFSManager_AutoPointer fsManager() {
    LocalFSManager_AutoPointer ret = new LocalFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iCloudManager_fsManager__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning map wrapper, deleted natively when disposed.
  /// </summary>
  public String_iCloudApp_ObjectMap apps() {
    String_iCloudApp_ObjectMap ret = new String_iCloudApp_ObjectMap(NORSANEXToolKitPINVOKE.iCloudManager_apps(swigCPtr), true);
    return ret;
  }

}

}
