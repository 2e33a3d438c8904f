/*
 * Exposes one native app object to managed code, forwarding each query to a NORSANEXToolKitPINVOKE
 * function with the stored native pointer. The class derives from BasicObject, which receives an
 * upcast pointer while this class keeps its own pointer, and Dispose deletes the app-level object
 * before handing off to the base. Most methods return marshaled strings or numbers; device,
 * fsManager and the preference and plist readers wrap returned native pointers in managed objects.
 * Calls that take dictionaries or a file-system manager check SWIGPendingException and rethrow any
 * recorded error.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class iOSApp : BasicObject {
  /// <summary>
  /// Pointer typed as the app object; the base class holds the upcast form of the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted by iOSApp_SWIGUpcast along with the
  /// ownership flag, so both levels refer to the same native object.
  /// </summary>
  internal iOSApp(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSApp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSApp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~iOSApp() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is inherited from BasicObject; it is set false before delete_iOSApp, so the flag
  /// is already cleared when base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSApp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called on every Dispose, even when this level's handle is already zero, so the base gets
      // its own chance to release state.
      base.Dispose();
    }
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_name(swigCPtr);
    return ret;
  }

  public string executableName() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_executableName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native value unchanged as an unsigned number; this class gives it no meaning.
  /// </summary>
  public uint type() {
    uint ret = NORSANEXToolKitPINVOKE.iOSApp_type(swigCPtr);
    return ret;
  }

  public string bundleID() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_bundleID(swigCPtr);
    return ret;
  }

  public string localPath() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_localPath(swigCPtr);
    return ret;
  }

  public string ipaPath() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_ipaPath(swigCPtr);
    return ret;
  }

  public string containerPath() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_containerPath(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_fullTextIndex(swigCPtr);
    return ret;
  }

  public string bundleVersion() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_bundleVersion(swigCPtr);
    return ret;
  }

  public string bundleShortVersionString() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_bundleShortVersionString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Size reported by native code as an unsigned 64-bit value.
  /// </summary>
  public ulong staticDiskUsage() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSApp_staticDiskUsage(swigCPtr);
    return ret;
  }

  public ulong dynamicDiskUsage() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSApp_dynamicDiskUsage(swigCPtr);
    return ret;
  }

  public iOSDevice device() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSApp_device(swigCPtr);
    // A zero pointer yields null; otherwise the device wrapper is created with cMemoryOwn false,
    // so it is not marked as owner of the native device.
    iOSDevice ret = (cPtr == global::System.IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  public bool notifyApp() {
    bool ret = NORSANEXToolKitPINVOKE.iOSApp_notifyApp(swigCPtr);
    return ret;
  }

  public bool fileSharingEnabled() {
    bool ret = NORSANEXToolKitPINVOKE.iOSApp_fileSharingEnabled(swigCPtr);
    return ret;
  }

  public iOSFSManager_AutoPointer fsManager() {
    // The returned auto-pointer wrapper is created as owner of what native code returns.
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iOSApp_fsManager(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFMutableDictionaryRef_t readPrefs() {
    // The dictionary comes back as an opaque owning wrapper; this class exposes no way to read it.
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFMutableDictionaryRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFMutableDictionaryRef_t(NORSANEXToolKitPINVOKE.iOSApp_readPrefs(swigCPtr), true);
    return ret;
  }

  public bool writePrefs(SWIGTYPE_p_CFMutableDictionaryRef cfPrefsDict) {
    // A null dictionary is passed as a zero handle; native errors are thrown before the success
    // flag is returned.
    bool ret = NORSANEXToolKitPINVOKE.iOSApp_writePrefs(swigCPtr, SWIGTYPE_p_CFMutableDictionaryRef.getCPtr(cfPrefsDict));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFMutableDictionaryRef_t readPlist(string filename, iOSFSManager fsManager) {
    // Reads the named file through the given file-system manager; a null manager becomes a zero
    // handle, and any native error is thrown before the wrapper is returned.
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFMutableDictionaryRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFMutableDictionaryRef_t(NORSANEXToolKitPINVOKE.iOSApp_readPlist(swigCPtr, filename, iOSFSManager.getCPtr(fsManager)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool writePlist(SWIGTYPE_p_CFMutableDictionaryRef cfPrefsDict, string filename, iOSFSManager fsManager) {
    // Writes the dictionary to the named file through the given manager and returns the native
    // success flag after checking for a pending error.
    bool ret = NORSANEXToolKitPINVOKE.iOSApp_writePlist(swigCPtr, SWIGTYPE_p_CFMutableDictionaryRef.getCPtr(cfPrefsDict), filename, iOSFSManager.getCPtr(fsManager));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string appExecutableName() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_appExecutableName(swigCPtr);
    return ret;
  }

  public string iconPath() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_iconPath(swigCPtr);
    return ret;
  }

  public string ipaBackupFilename() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_ipaBackupFilename(swigCPtr);
    return ret;
  }

  public string ipaExportFilename() {
    string ret = NORSANEXToolKitPINVOKE.iOSApp_ipaExportFilename(swigCPtr);
    return ret;
  }

  public void sendNotification(string notificationName, iOSFSManager fsManager, SWIGTYPE_p_CFMutableDictionaryRef notificationInfos) {
    // Overload that sends extra notification data from the dictionary; null arguments become zero
    // handles.
    NORSANEXToolKitPINVOKE.iOSApp_sendNotification__SWIG_0(swigCPtr, notificationName, iOSFSManager.getCPtr(fsManager), SWIGTYPE_p_CFMutableDictionaryRef.getCPtr(notificationInfos));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void sendNotification(string notificationName, iOSFSManager fsManager) {
    // Same notification without the extra dictionary, using a separate native entry point.
    NORSANEXToolKitPINVOKE.iOSApp_sendNotification__SWIG_1(swigCPtr, notificationName, iOSFSManager.getCPtr(fsManager));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
