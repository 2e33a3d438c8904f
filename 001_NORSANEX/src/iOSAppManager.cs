/*
 * Wraps a native app-manager object through P/Invoke calls on NORSANEXToolKitPINVOKE, passing its
 * handle swigCPtr as the first argument of every instance call. Enum arguments are cast to int,
 * string vectors go as native handles from getCPtr, and results come back as plain values or as
 * new wrapper objects built over returned native pointers. Install, uninstall, extract and backup
 * return an Operation_AutoPointer rather than a finished result. After calls that can raise a
 * native error, a pending exception is rethrown in managed code. Disposal releases the native
 * object at most once, then hands off to the base class.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class iOSAppManager : DatasetMobileManager {
  /// <summary>
  /// Handle to the native object as this derived type; the base class gets a separately upcast
  /// pointer, so the two values can differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cPtr is converted to the base type's pointer before reaching the base constructor, and the
  /// ownership flag goes to the base, which holds the swigCMemOwn field this class reads in
  /// Dispose.
  /// </summary>
  internal iOSAppManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSAppManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(iOSAppManager obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
    // managed code throwing a null reference exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A second run of Dispose skips the delete, because the first run clears ownership and zeroes
  /// the handle.
  /// </summary>
  ~iOSAppManager() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls on the same object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so a repeated call cannot delete twice; since
          // the flag is inherited, base.Dispose also sees it as false.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSAppManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so every Dispose call takes the object off the
      // finalization queue.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// new hides a base-class enum of the same name; these values start at 0 and cross to native code
  /// as their int value.
  /// </summary>
  public new enum AppArchiveType {
    AppArchiveTypeFull,
    AppArchiveTypeAppOnly,
    AppArchiveTypeDocumentsOnly
  }

  /// <summary>
  /// Explicit values start at 1, so (int)AppTypeUserFileSharing is 1, not 0; the integer, not the
  /// name, is what native code receives.
  /// </summary>
  public new enum AppType {
    AppTypeUserFileSharing = 1,
    AppTypeUserAll = 2,
    AppTypeSystem = 3,
    AppTypeAll = 4
  }

  /// <summary>
  /// static readonly, so both error codes are read from native code once, during type
  /// initialization, and stay fixed afterwards.
  /// </summary>
  public static readonly int ErrorCodeLookupApplications = NORSANEXToolKitPINVOKE.iOSAppManager_ErrorCodeLookupApplications_get();
  public static readonly int ErrorCodeGetIcon = NORSANEXToolKitPINVOKE.iOSAppManager_ErrorCodeGetIcon_get();
  /// <summary>
  /// Unlike the error codes, this property and NotificationiOSAppsUpdate call into native code on
  /// every get.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.iOSAppManager_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationiOSAppsUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.iOSAppManager_NotificationiOSAppsUpdate_get();
      return ret;
    } 
  }

  public override void clearData() {
    NORSANEXToolKitPINVOKE.iOSAppManager_clearData(swigCPtr);
  }

  public String_iOSApp_ObjectMap apps() {
    // Passing true makes the returned map wrapper the owner of the native map it wraps, so
    // disposing it releases that map.
    String_iOSApp_ObjectMap ret = new String_iOSApp_ObjectMap(NORSANEXToolKitPINVOKE.iOSAppManager_apps(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns nothing; any results are produced on the native side, outside this method.
  /// </summary>
  public void getAppsASync(iOSAppManager.AppType appType) {
    NORSANEXToolKitPINVOKE.iOSAppManager_getAppsASync(swigCPtr, (int)appType);
  }

  /// <summary>
  /// The three getAppsSync overloads call separate native entry points; the shorter ones simply
  /// omit getDiskUsage and error, leaving their handling to native code.
  /// </summary>
  public String_iOSApp_ObjectMap getAppsSync(iOSAppManager.AppType appType, bool getDiskUsage, Error error) {
    String_iOSApp_ObjectMap ret = new String_iOSApp_ObjectMap(NORSANEXToolKitPINVOKE.iOSAppManager_getAppsSync__SWIG_0(swigCPtr, (int)appType, getDiskUsage, Error.getCPtr(error)), true);
    return ret;
  }

  public String_iOSApp_ObjectMap getAppsSync(iOSAppManager.AppType appType, bool getDiskUsage) {
    String_iOSApp_ObjectMap ret = new String_iOSApp_ObjectMap(NORSANEXToolKitPINVOKE.iOSAppManager_getAppsSync__SWIG_1(swigCPtr, (int)appType, getDiskUsage), true);
    return ret;
  }

  public String_iOSApp_ObjectMap getAppsSync(iOSAppManager.AppType appType) {
    String_iOSApp_ObjectMap ret = new String_iOSApp_ObjectMap(NORSANEXToolKitPINVOKE.iOSAppManager_getAppsSync__SWIG_2(swigCPtr, (int)appType), true);
    return ret;
  }

  public bool launchApp(string bundleID) {
    bool ret = NORSANEXToolKitPINVOKE.iOSAppManager_launchApp(swigCPtr, bundleID);
    // Native failures are stored as a pending exception rather than thrown across the boundary;
    // this check rethrows it after the result has been read.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer backupApps(Operation.RunType runType) {
    // runType is cast to int like the other enums, and the returned operation wrapper owns its
    // native object.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_backupApps__SWIG_0(swigCPtr, (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer backupApps() {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_backupApps__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Operation_AutoPointer installApplication(String_Vector appOrIPAPaths, iOSAppManager.AppArchiveType archiveType, Operation.RunType runType, bool ignoreInternalErrors) {
    // The installApplication overloads differ only in how many trailing arguments they pass; each
    // has its own native entry point and its own pending-exception check.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_installApplication__SWIG_0(swigCPtr, String_Vector.getCPtr(appOrIPAPaths), (int)archiveType, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer installApplication(String_Vector appOrIPAPaths, iOSAppManager.AppArchiveType archiveType, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_installApplication__SWIG_1(swigCPtr, String_Vector.getCPtr(appOrIPAPaths), (int)archiveType, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer installApplication(String_Vector appOrIPAPaths, iOSAppManager.AppArchiveType archiveType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_installApplication__SWIG_2(swigCPtr, String_Vector.getCPtr(appOrIPAPaths), (int)archiveType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer uninstallApplication(String_Vector bundleIDs, Operation.RunType runType) {
    // The bundle IDs travel as a native vector handle; a native error is rethrown only after the
    // operation wrapper has been created.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_uninstallApplication__SWIG_0(swigCPtr, String_Vector.getCPtr(bundleIDs), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer uninstallApplication(String_Vector bundleIDs) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_uninstallApplication__SWIG_1(swigCPtr, String_Vector.getCPtr(bundleIDs)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer extractApplication(String_Vector bundleIDs, string destinationPath, iOSAppManager.AppArchiveType archiveType, Operation.RunType runType) {
    // destinationPath is marshalled as a managed string while bundleIDs goes by native handle.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_extractApplication__SWIG_0(swigCPtr, String_Vector.getCPtr(bundleIDs), destinationPath, (int)archiveType, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer extractApplication(String_Vector bundleIDs, string destinationPath, iOSAppManager.AppArchiveType archiveType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSAppManager_extractApplication__SWIG_1(swigCPtr, String_Vector.getCPtr(bundleIDs), destinationPath, (int)archiveType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
