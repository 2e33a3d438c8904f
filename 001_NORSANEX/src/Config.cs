/*
 * Exposes one native configuration object to managed code. getInstance wraps the native instance's
 * pointer, and each pair of same-named methods reads or writes one native setting through
 * NORSANEXToolKitPINVOKE, always passing swigCPtr. After Dispose every call passes a zero handle
 * instead. String setters check the interop pending-exception flag after the native call and
 * rethrow whatever native code recorded; the bool, int and char setters and all getters skip that
 * check. Config derives from BasicObject, and Dispose releases this class's pointer before handing
 * over to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Config : BasicObject {
  /// <summary>
  /// Pointer to the native object as Config sees it; BasicObject receives the upcast pointer
  /// instead, so the two may differ. HandleRef keeps this wrapper reachable until a native call
  /// that takes it has returned.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Config_SWIGUpcast converts cPtr for the base class, while the raw cPtr is kept here for
  /// Config's own calls; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal Config(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Config_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a Config to native calls; a null Config becomes a zero handle rather
  /// than a NullReferenceException, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Config obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was never called, because Dispose suppresses finalization; it then
  /// frees an owned native object the caller did not dispose.
  /// </summary>
  ~Config() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: the first call deletes the native object if owned and zeros the
  /// handle, and later calls find a zero handle and skip the native work. The lock stops two
  /// threads from both reaching delete_Config.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so no later path through this method
          // can free the same native object again.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Config(swigCPtr);
        }
        // Zeroed whether or not the object was owned, so a non-owning wrapper such as one from
        // getInstance stops reaching native memory without freeing it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class's own pointer is cleared and still inside the lock, so BasicObject
      // tears down its side last.
      base.Dispose();
    }
  }

  /// <summary>
  /// Fetched from native code on every access; nothing is cached on the managed side.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.Config_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// Each call builds a new wrapper around whatever pointer native code returns, so two results are
  /// different managed objects that may share one native object; a zero pointer yields null.
  /// </summary>
  public static Config getInstance() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Config_getInstance();
    // Passing false makes the wrapper non-owning, so disposing or finalizing it never deletes the
    // native instance.
    Config ret = (cPtr == IntPtr.Zero) ? null : new Config(cPtr, false);
    return ret;
  }

  public string appName() {
    string ret = NORSANEXToolKitPINVOKE.Config_appName__SWIG_0(swigCPtr);
    return ret;
  }

  public void appName(string value) {
    NORSANEXToolKitPINVOKE.Config_appName__SWIG_1(swigCPtr, value);
    // Native code can record an exception during the setter; it is rethrown here so the caller
    // sees the failure at this call rather than later.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string appID() {
    string ret = NORSANEXToolKitPINVOKE.Config_appID__SWIG_0(swigCPtr);
    return ret;
  }

  public void appID(string value) {
    NORSANEXToolKitPINVOKE.Config_appID__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string appVersion() {
    string ret = NORSANEXToolKitPINVOKE.Config_appVersion__SWIG_0(swigCPtr);
    return ret;
  }

  public void appVersion(string value) {
    NORSANEXToolKitPINVOKE.Config_appVersion__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool appRegistered() {
    bool ret = NORSANEXToolKitPINVOKE.Config_appRegistered__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like the other bool, int and char setters, this one does not check the pending-exception flag
  /// after the native call.
  /// </summary>
  public void appRegistered(bool value) {
    NORSANEXToolKitPINVOKE.Config_appRegistered__SWIG_1(swigCPtr, value);
  }

  public bool trackingEnabled() {
    bool ret = NORSANEXToolKitPINVOKE.Config_trackingEnabled__SWIG_0(swigCPtr);
    return ret;
  }

  public void trackingEnabled(bool value) {
    NORSANEXToolKitPINVOKE.Config_trackingEnabled__SWIG_1(swigCPtr, value);
  }

  public string trackingID() {
    string ret = NORSANEXToolKitPINVOKE.Config_trackingID__SWIG_0(swigCPtr);
    return ret;
  }

  public void trackingID(string value) {
    NORSANEXToolKitPINVOKE.Config_trackingID__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string osVersion() {
    string ret = NORSANEXToolKitPINVOKE.Config_osVersion__SWIG_0(swigCPtr);
    return ret;
  }

  public void osVersion(string value) {
    NORSANEXToolKitPINVOKE.Config_osVersion__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string iTunesVersion() {
    string ret = NORSANEXToolKitPINVOKE.Config_iTunesVersion__SWIG_0(swigCPtr);
    return ret;
  }

  public void iTunesVersion(string value) {
    NORSANEXToolKitPINVOKE.Config_iTunesVersion__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read-only: no setter is shown for this value, and the native entry point lacks the overload
  /// suffix the paired getters and setters carry.
  /// </summary>
  public string clientID() {
    string ret = NORSANEXToolKitPINVOKE.Config_clientID(swigCPtr);
    return ret;
  }

  public string cacheFolder() {
    string ret = NORSANEXToolKitPINVOKE.Config_cacheFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void cacheFolder(string value) {
    NORSANEXToolKitPINVOKE.Config_cacheFolder__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string tempFolder() {
    string ret = NORSANEXToolKitPINVOKE.Config_tempFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void tempFolder(string value) {
    NORSANEXToolKitPINVOKE.Config_tempFolder__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string prefFolder() {
    string ret = NORSANEXToolKitPINVOKE.Config_prefFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void prefFolder(string value) {
    NORSANEXToolKitPINVOKE.Config_prefFolder__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string resourcesFolder() {
    string ret = NORSANEXToolKitPINVOKE.Config_resourcesFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void resourcesFolder(string value) {
    NORSANEXToolKitPINVOKE.Config_resourcesFolder__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string mobileDocumentFolder() {
    string ret = NORSANEXToolKitPINVOKE.Config_mobileDocumentFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void mobileDocumentFolder(string value) {
    NORSANEXToolKitPINVOKE.Config_mobileDocumentFolder__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string photoStreamFolder() {
    string ret = NORSANEXToolKitPINVOKE.Config_photoStreamFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void photoStreamFolder(string value) {
    NORSANEXToolKitPINVOKE.Config_photoStreamFolder__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string toolKitResourceFolder() {
    string ret = NORSANEXToolKitPINVOKE.Config_toolKitResourceFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void toolKitResourceFolder(string value) {
    NORSANEXToolKitPINVOKE.Config_toolKitResourceFolder__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string lang() {
    string ret = NORSANEXToolKitPINVOKE.Config_lang__SWIG_0(swigCPtr);
    return ret;
  }

  public void lang(string value) {
    NORSANEXToolKitPINVOKE.Config_lang__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string langForDateTime() {
    string ret = NORSANEXToolKitPINVOKE.Config_langForDateTime__SWIG_0(swigCPtr);
    return ret;
  }

  public void langForDateTime(string value) {
    NORSANEXToolKitPINVOKE.Config_langForDateTime__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool displayAlliOSApps() {
    bool ret = NORSANEXToolKitPINVOKE.Config_displayAlliOSApps__SWIG_0(swigCPtr);
    return ret;
  }

  public void displayAlliOSApps(bool value) {
    NORSANEXToolKitPINVOKE.Config_displayAlliOSApps__SWIG_1(swigCPtr, value);
  }

  public bool displayHiddenFiles() {
    bool ret = NORSANEXToolKitPINVOKE.Config_displayHiddenFiles__SWIG_0(swigCPtr);
    return ret;
  }

  public void displayHiddenFiles(bool value) {
    NORSANEXToolKitPINVOKE.Config_displayHiddenFiles__SWIG_1(swigCPtr, value);
  }

  public bool rootPathForiOSApps() {
    bool ret = NORSANEXToolKitPINVOKE.Config_rootPathForiOSApps__SWIG_0(swigCPtr);
    return ret;
  }

  public void rootPathForiOSApps(bool value) {
    NORSANEXToolKitPINVOKE.Config_rootPathForiOSApps__SWIG_1(swigCPtr, value);
  }

  public string iTunesLibraryXMLFile() {
    string ret = NORSANEXToolKitPINVOKE.Config_iTunesLibraryXMLFile__SWIG_0(swigCPtr);
    return ret;
  }

  public void iTunesLibraryXMLFile(string value) {
    NORSANEXToolKitPINVOKE.Config_iTunesLibraryXMLFile__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public int iTunesLibraryMatchingMode() {
    int ret = NORSANEXToolKitPINVOKE.Config_iTunesLibraryMatchingMode__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The int is forwarded unchanged; no range check happens on the managed side.
  /// </summary>
  public void iTunesLibraryMatchingMode(int value) {
    NORSANEXToolKitPINVOKE.Config_iTunesLibraryMatchingMode__SWIG_1(swigCPtr, value);
  }

  public bool contactExportAsSingleVCard() {
    bool ret = NORSANEXToolKitPINVOKE.Config_contactExportAsSingleVCard__SWIG_0(swigCPtr);
    return ret;
  }

  public void contactExportAsSingleVCard(bool value) {
    NORSANEXToolKitPINVOKE.Config_contactExportAsSingleVCard__SWIG_1(swigCPtr, value);
  }

  public string dataExportDelimiter() {
    string ret = NORSANEXToolKitPINVOKE.Config_dataExportDelimiter__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Written as a single char but read back by the getter above as a string, so a caller comparing
  /// the two must convert between them.
  /// </summary>
  public void dataExportDelimiter(char value) {
    NORSANEXToolKitPINVOKE.Config_dataExportDelimiter__SWIG_1(swigCPtr, value);
  }

}

}
