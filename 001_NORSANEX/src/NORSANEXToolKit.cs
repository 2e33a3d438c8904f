/*
 * Exposes a native toolkit to managed code as one static class. Each method and property passes
 * its arguments straight to a matching NORSANEXToolKitPINVOKE entry point and returns the result,
 * turning native pointers into wrapper objects and wrapper objects back into pointers. Many
 * members read SWIGPendingException right after the native call and rethrow it, so their order is
 * native call, pending check, return. Pointer-valued keys are fetched from native code on every
 * read. The readonly fields at the end are read once, when the type is initialized.
 */
using System;

namespace NORSANEX {
/// <summary>
/// Static facade over NORSANEXToolKitPINVOKE; each member forwards to one native entry point and
/// holds no managed state apart from the readonly fields captured at the end of the class.
/// </summary>
public class NORSANEXToolKit {
  /// <summary>
  /// Returns the native bool unchanged. Unlike most members below, this wrapper never consults
  /// SWIGPendingException, so the bool is all that comes back from here.
  /// </summary>
  public static bool MobileDeviceSymbolIsAvailable(string name) {
    bool ret = NORSANEXToolKitPINVOKE.MobileDeviceSymbolIsAvailable(name);
    return ret;
  }

  /// <summary>
  /// Each read asks native code for the current pointer. A zero pointer becomes null, and anything
  /// else is wrapped in a fresh SWIGTYPE_p_void built with false as its second argument. Two reads
  /// of the same key therefore give two distinct object instances, even when the address is the
  /// same.
  /// </summary>
  public static SWIGTYPE_p_void kAFCConnectionOptionExtendedStatusKey { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kAFCConnectionOptionExtendedStatusKey_get();
        // Without this test, a zero pointer would come back as a non-null wrapper, and a null
        // check on the result could no longer show that native code holds no value.
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        // The setter forwards only the pointer taken from getCPtr. This class keeps no reference
        // to the wrapper that was passed in.
        NORSANEXToolKitPINVOKE.kAFCConnectionOptionExtendedStatusKey_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// Every get is a native call plus an allocation, because nothing here caches the result. When
  /// one key is needed several times in a row, keep it in a local.
  /// </summary>
  public static SWIGTYPE_p_void kAFCConnectionOptionTrailingJunkKey { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kAFCConnectionOptionTrailingJunkKey_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kAFCConnectionOptionTrailingJunkKey_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// This is the last of the three kAFCConnectionOption keys. All three share the same
  /// null-or-new-wrapper read and pointer-only write.
  /// </summary>
  public static SWIGTYPE_p_void kAFCConnectionOptionServerDebugLevelKey { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kAFCConnectionOptionServerDebugLevelKey_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kAFCConnectionOptionServerDebugLevelKey_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// The kUSBMuxParam keys begin here and follow the same shape. Nothing in this class links a
  /// parameter key to a message type, so pairing them is left to the code that uses them.
  /// </summary>
  public static SWIGTYPE_p_void kUSBMuxParam_MessageType { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_MessageType_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_MessageType_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// The message-type keys run from Connect through Logs. Like the parameter keys, they are exposed
  /// only as opaque pointer wrappers and never as strings or enum values.
  /// </summary>
  public static SWIGTYPE_p_void kUSBMuxMessageType_Connect { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Connect_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Connect_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxMessageType_Listen { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Listen_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Listen_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxMessageType_Result { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Result_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Result_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxMessageType_Attached { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Attached_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Attached_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxMessageType_Detached { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Detached_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Detached_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxMessageType_Location { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Location_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Location_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxMessageType_Logs { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Logs_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxMessageType_Logs_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// This key is read and written like its neighbours. Any version meaning lives on the native
  /// side, because the managed side sees only a pointer.
  /// </summary>
  public static SWIGTYPE_p_void kUSBMuxParam_kLibUSBMuxVersion { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_kLibUSBMuxVersion_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_kLibUSBMuxVersion_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_ClientStr { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_ClientStr_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_ClientStr_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_ResultNum { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_ResultNum_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_ResultNum_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_ResultStr { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_ResultStr_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_ResultStr_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_DeviceID { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_DeviceID_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_DeviceID_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_LocationID { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_LocationID_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_LocationID_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_PortNumber { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_PortNumber_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_PortNumber_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_ProgName { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_ProgName_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_ProgName_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_BundleID { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_BundleID_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_BundleID_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxParam_Properties { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxParam_Properties_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxParam_Properties_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// The kUSBMuxProperty keys start here. They are separate entry points from the kUSBMuxParam keys
  /// with similar names, such as DeviceID and LocationID, so the two sets are not interchangeable
  /// in this class.
  /// </summary>
  public static SWIGTYPE_p_void kUSBMuxProperty_DeviceID { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_DeviceID_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_DeviceID_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_ProductID { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_ProductID_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_ProductID_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_LocationID { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_LocationID_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_LocationID_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_SerialNumber { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_SerialNumber_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_SerialNumber_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_LinkType { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_LinkType_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_LinkType_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_LinkSpeed { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_LinkSpeed_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_LinkSpeed_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_EscapedFullServiceName { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_EscapedFullServiceName_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_EscapedFullServiceName_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_InterfaceIndex { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_InterfaceIndex_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_InterfaceIndex_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxProperty_NetworkAddress { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxProperty_NetworkAddress_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxProperty_NetworkAddress_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// The two link-type values are read and written the same way. This class offers no string form
  /// of them, so comparing against them means working with the pointers.
  /// </summary>
  public static SWIGTYPE_p_void kUSBMuxPropertyLinkType_USB { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxPropertyLinkType_USB_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxPropertyLinkType_USB_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  public static SWIGTYPE_p_void kUSBMuxPropertyLinkType_Network { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxPropertyLinkType_Network_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxPropertyLinkType_Network_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// ErrorDomain below comes back as a managed string, but this version value is exposed only as an
  /// opaque pointer wrapper.
  /// </summary>
  public static SWIGTYPE_p_void kUSBMuxdVersionString { 
      get {
        IntPtr cPtr = NORSANEXToolKitPINVOKE.kUSBMuxdVersionString_get();
        SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
        return ret;
      } 
      set {
        NORSANEXToolKitPINVOKE.kUSBMuxdVersionString_set(SWIGTYPE_p_void.getCPtr(value));
      } 
  }

  /// <summary>
  /// The enum is cast to int before it crosses, so any AMStatus value, named or not, reaches native
  /// code as its number. No pending-exception check follows.
  /// </summary>
  public static string AFCErrorString(AMStatus status ) {
    string ret = NORSANEXToolKitPINVOKE.AFCErrorString((int)status);
    return ret;
  }

  /// <summary>
  /// The one-argument form calls the __SWIG_0 entry point, and the overload below adds a table name
  /// and calls __SWIG_1. Both rethrow a pending native exception before returning.
  /// </summary>
  public static string NORSANEX_L10N(string key) {
    string ret = NORSANEXToolKitPINVOKE.NORSANEX_L10N__SWIG_0(key);
    // Pending is read only after the native call returns. When it is set, Retrieve supplies the
    // exception to throw and ret is dropped, so callers never get a value from a call that flagged
    // an error.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same flow as the one-argument form. tableName is forwarded unchanged beside key, and this
  /// wrapper supplies no value of its own for it.
  /// </summary>
  public static string NORSANEX_L10N(string key, string tableName) {
    string ret = NORSANEXToolKitPINVOKE.NORSANEX_L10N__SWIG_1(key, tableName);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This property is get-only. Each read calls native code again instead of caching the string,
  /// and it never checks for a pending exception.
  /// </summary>
  public static string ErrorDomain { get {
    string ret = NORSANEXToolKitPINVOKE.ErrorDomain_get();
    return ret;
  } }

  /// <summary>
  /// Passing an Error sends its native pointer from getCPtr to the __SWIG_0 entry point. The
  /// overload below calls __SWIG_1 with the path alone. In both, a pending native exception takes
  /// precedence over the returned string.
  /// </summary>
  public static string readFile(string path, Error error) {
    string ret = NORSANEXToolKitPINVOKE.readFile__SWIG_0(path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string readFile(string path) {
    string ret = NORSANEXToolKitPINVOKE.readFile__SWIG_1(path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length travels as a separate ulong next to content. This wrapper neither computes it from
  /// content nor compares it with content.Length, so keeping the two consistent is up to the
  /// caller.
  /// </summary>
  public static bool writeFile(string path, string content, ulong length , Error error) {
    bool ret = NORSANEXToolKitPINVOKE.writeFile__SWIG_0(path, content, length, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above without the Error argument, and it reaches a distinct entry point.
  /// </summary>
  public static bool writeFile(string path, string content, ulong length ) {
    bool ret = NORSANEXToolKitPINVOKE.writeFile__SWIG_1(path, content, length);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike writeFile, no length is passed, so the native call receives only path, content and, in
  /// this overload, the Error pointer.
  /// </summary>
  public static bool writeTextFile(string path, string content, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.writeTextFile__SWIG_0(path, content, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool writeTextFile(string path, string content) {
    bool ret = NORSANEXToolKitPINVOKE.writeTextFile__SWIG_1(path, content);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads drop trailing arguments one at a time: path, silent and Error; then path and
  /// silent; then path only. Each maps to its own __SWIG_n entry point, and this class supplies no
  /// values for the omitted arguments.
  /// </summary>
  public static bool createDirectories(string path, bool silent, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.createDirectories__SWIG_0(path, silent, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool createDirectories(string path, bool silent ) {
    bool ret = NORSANEXToolKitPINVOKE.createDirectories__SWIG_1(path, silent);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The path-only form passes neither silent nor an Error, so whatever those mean when absent is
  /// decided entirely on the native side.
  /// </summary>
  public static bool createDirectories(string path) {
    bool ret = NORSANEXToolKitPINVOKE.createDirectories__SWIG_2(path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads are chosen by argument type at compile time: a single path, a
  /// String_Vector of paths, or a String_String_Map.
  /// </summary>
  public static ulong itemSize(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.itemSize__SWIG_0(path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the vector's native pointer from getCPtr crosses over. The managed collection is not
  /// enumerated here, and the total comes back as one ulong.
  /// </summary>
  public static ulong itemSize(String_Vector paths) {
    ulong ret = NORSANEXToolKitPINVOKE.itemSize__SWIG_1(String_Vector.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The map form also returns a single ulong. How keys and values contribute to it is determined
  /// natively, since only the map's pointer is passed.
  /// </summary>
  public static ulong itemSize(String_String_Map paths) {
    ulong ret = NORSANEXToolKitPINVOKE.itemSize__SWIG_2(String_String_Map.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is a ulong, so a count here can never be negative. A pending native exception is
  /// thrown instead of being returned as a count.
  /// </summary>
  public static ulong childrenCount(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.childrenCount(path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The path goes across as a string, and the extension comes back the same way, with a
  /// pending-exception check in between.
  /// </summary>
  public static string fileExtension(string path) {
    string ret = NORSANEXToolKitPINVOKE.fileExtension(path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no input and has no pending-exception check. The separator is returned as a string
  /// rather than a char, so it can be concatenated into paths directly.
  /// </summary>
  public static string pathSeparator() {
    string ret = NORSANEXToolKitPINVOKE.pathSeparator();
    return ret;
  }

  /// <summary>
  /// Returns a new string from native code. The managed path argument itself is left unchanged,
  /// because .NET strings are immutable.
  /// </summary>
  public static string removeInvalidCharactersFromPath(string path) {
    string ret = NORSANEXToolKitPINVOKE.removeInvalidCharactersFromPath(path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// keepPathSeparator is forwarded as a bool. The one-argument overload below reaches its own
  /// entry point, so which behaviour it uses is not chosen in this class.
  /// </summary>
  public static string formatStringForPath(string str, bool keepPathSeparator) {
    string ret = NORSANEXToolKitPINVOKE.formatStringForPath__SWIG_0(str, keepPathSeparator);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string formatStringForPath(string str) {
    string ret = NORSANEXToolKitPINVOKE.formatStringForPath__SWIG_1(str);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// size goes in as a ulong, and there is no pending check, so the native string is returned
  /// unchanged.
  /// </summary>
  public static string bytesToHumanReadable(ulong size) {
    string ret = NORSANEXToolKitPINVOKE.bytesToHumanReadable(size);
    return ret;
  }

  /// <summary>
  /// A pending native exception is thrown before the target string is handed back.
  /// </summary>
  public static string softLinkTarget(string path) {
    string ret = NORSANEXToolKitPINVOKE.softLinkTarget(path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The section, group and data-set names from here on are fetched from native code on every call
  /// rather than stored, and none of them checks for a pending exception. Calling one inside a loop
  /// costs one native call per iteration.
  /// </summary>
  public static string LocationsSection() {
    string ret = NORSANEXToolKitPINVOKE.LocationsSection();
    return ret;
  }

  public static string ShortcutsSection() {
    string ret = NORSANEXToolKitPINVOKE.ShortcutsSection();
    return ret;
  }

  public static string DeviceSection() {
    string ret = NORSANEXToolKitPINVOKE.DeviceSection();
    return ret;
  }

  public static string StorageSection() {
    string ret = NORSANEXToolKitPINVOKE.StorageSection();
    return ret;
  }

  /// <summary>
  /// Names ending in Group, Section or DataSet all follow the same zero-argument string pattern and
  /// differ only in which entry point they reach.
  /// </summary>
  public static string PhotosGroup() {
    string ret = NORSANEXToolKitPINVOKE.PhotosGroup();
    return ret;
  }

  public static string MediaGroup() {
    string ret = NORSANEXToolKitPINVOKE.MediaGroup();
    return ret;
  }

  public static string MusicAndVideoSection() {
    string ret = NORSANEXToolKitPINVOKE.MusicAndVideoSection();
    return ret;
  }

  public static string MusicDataSet() {
    string ret = NORSANEXToolKitPINVOKE.MusicDataSet();
    return ret;
  }

  public static string MusicITunesMatchDataSet() {
    string ret = NORSANEXToolKitPINVOKE.MusicITunesMatchDataSet();
    return ret;
  }

  public static string AudioBooksDataSet() {
    string ret = NORSANEXToolKitPINVOKE.AudioBooksDataSet();
    return ret;
  }

  public static string PlaylistDataSet() {
    string ret = NORSANEXToolKitPINVOKE.PlaylistDataSet();
    return ret;
  }

  public static string VideoDataSection() {
    string ret = NORSANEXToolKitPINVOKE.VideoDataSection();
    return ret;
  }

  public static string MoviesDataSet() {
    string ret = NORSANEXToolKitPINVOKE.MoviesDataSet();
    return ret;
  }

  public static string TVShowsDataSet() {
    string ret = NORSANEXToolKitPINVOKE.TVShowsDataSet();
    return ret;
  }

  public static string MusicVideoDataSet() {
    string ret = NORSANEXToolKitPINVOKE.MusicVideoDataSet();
    return ret;
  }

  /// <summary>
  /// PhotosSection and PhotosGroup above are separate entry points, so they can return different
  /// strings.
  /// </summary>
  public static string PhotosSection() {
    string ret = NORSANEXToolKitPINVOKE.PhotosSection();
    return ret;
  }

  public static string CameraRollDataSet() {
    string ret = NORSANEXToolKitPINVOKE.CameraRollDataSet();
    return ret;
  }

  public static string PhotosDataSet() {
    string ret = NORSANEXToolKitPINVOKE.PhotosDataSet();
    return ret;
  }

  public static string PodcastsDataSet() {
    string ret = NORSANEXToolKitPINVOKE.PodcastsDataSet();
    return ret;
  }

  public static string iTunesUDataSet() {
    string ret = NORSANEXToolKitPINVOKE.iTunesUDataSet();
    return ret;
  }

  public static string iBooksSection() {
    string ret = NORSANEXToolKitPINVOKE.iBooksSection();
    return ret;
  }

  public static string ContactsDataSet() {
    string ret = NORSANEXToolKitPINVOKE.ContactsDataSet();
    return ret;
  }

  public static string MessagesDataSet() {
    string ret = NORSANEXToolKitPINVOKE.MessagesDataSet();
    return ret;
  }

  public static string NotesDataSet() {
    string ret = NORSANEXToolKitPINVOKE.NotesDataSet();
    return ret;
  }

  public static string VoiceMemosDataSet() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMemosDataSet();
    return ret;
  }

  /// <summary>
  /// Phone has no Section or DataSet suffix, but it is called the same way and returns a string
  /// just like its neighbours.
  /// </summary>
  public static string Phone() {
    string ret = NORSANEXToolKitPINVOKE.Phone();
    return ret;
  }

  public static string CallsDataSet() {
    string ret = NORSANEXToolKitPINVOKE.CallsDataSet();
    return ret;
  }

  public static string VoiceMailsDataSet() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMailsDataSet();
    return ret;
  }

  public static string AppsSection() {
    string ret = NORSANEXToolKitPINVOKE.AppsSection();
    return ret;
  }

  public static string AppsDataSet() {
    string ret = NORSANEXToolKitPINVOKE.AppsDataSet();
    return ret;
  }

  public static string FileAppSection() {
    string ret = NORSANEXToolKitPINVOKE.FileAppSection();
    return ret;
  }

  public static string FileSystemSection() {
    string ret = NORSANEXToolKitPINVOKE.FileSystemSection();
    return ret;
  }

  public static string FileSystemMediaDataSet() {
    string ret = NORSANEXToolKitPINVOKE.FileSystemMediaDataSet();
    return ret;
  }

  public static string FileSystemCameraRollDataSet() {
    string ret = NORSANEXToolKitPINVOKE.FileSystemCameraRollDataSet();
    return ret;
  }

  public static string iCloudSection() {
    string ret = NORSANEXToolKitPINVOKE.iCloudSection();
    return ret;
  }

  /// <summary>
  /// Forwards an AMDeviceNotificationInfos pointer and an int cookie to native code. There is no
  /// return value and no pending-exception check, so nothing about the native outcome is reported
  /// through this call.
  /// </summary>
  public static void __deviceNotificationCallback(AMDeviceNotificationInfos infos, int cookie) {
    NORSANEXToolKitPINVOKE.__deviceNotificationCallback(AMDeviceNotificationInfos.getCPtr(infos), cookie);
  }

  /// <summary>
  /// str is a wrapped pointer-to-pointer, the form C uses when a callee may replace the pointed-to
  /// string. The uint result is returned untouched, with no pending check.
  /// </summary>
  public static uint stringReplace(SWIGTYPE_p_p_char str, string what, string by) {
    uint ret = NORSANEXToolKitPINVOKE.stringReplace(SWIGTYPE_p_p_char.getCPtr(str), what, by);
    return ret;
  }

  /// <summary>
  /// dataLength is a uint passed next to data. This wrapper neither derives it from data nor checks
  /// it, and returns the native string without a pending check.
  /// </summary>
  public static string findStringInData(string data, uint dataLength, string searchString) {
    string ret = NORSANEXToolKitPINVOKE.findStringInData(data, dataLength, searchString);
    return ret;
  }

  /// <summary>
  /// length is a signed int and is forwarded as is. Any range handling, including for negative
  /// values, happens on the native side rather than here.
  /// </summary>
  public static string shortString(string str, int length) {
    string ret = NORSANEXToolKitPINVOKE.shortString(str, length);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the vector's native pointer and the delimiter cross over, so the CSV text is assembled
  /// natively and returned as one string.
  /// </summary>
  public static string exportStringStringVectorAsCSV(String_String_Pair_Vector strings, string delimiter) {
    string ret = NORSANEXToolKitPINVOKE.exportStringStringVectorAsCSV(String_String_Pair_Vector.getCPtr(strings), delimiter);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three to-string helpers take the widest types, long, ulong and double, so int, uint and
  /// float arguments widen implicitly at the call. None of the three checks for a pending
  /// exception.
  /// </summary>
  public static string intToString(long value) {
    string ret = NORSANEXToolKitPINVOKE.intToString(value);
    return ret;
  }

  public static string uintToString(ulong value) {
    string ret = NORSANEXToolKitPINVOKE.uintToString(value);
    return ret;
  }

  public static string floatToString(double value) {
    string ret = NORSANEXToolKitPINVOKE.floatToString(value);
    return ret;
  }

  /// <summary>
  /// The parsing helpers, unlike the to-string ones, do check for a pending exception. Input the
  /// native side rejects can therefore surface as a thrown exception rather than a returned number.
  /// </summary>
  public static long stringToInt(string value) {
    long ret = NORSANEXToolKitPINVOKE.stringToInt(value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unsigned counterpart of stringToInt, with the same call, check and return order, returning
  /// a ulong.
  /// </summary>
  public static ulong stringTUint(string value) {
    ulong ret = NORSANEXToolKitPINVOKE.stringTUint(value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same call, check and return order as the two parsers above and returns a double.
  /// </summary>
  public static double stringToFloat(string value) {
    double ret = NORSANEXToolKitPINVOKE.stringToFloat(value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_std__wstring stringToWideString(string str) {
    // Unlike the pointer properties above, the native result is wrapped with true as the second
    // argument and without an IntPtr.Zero test, so this method returns a non-null wrapper object.
    // The wrapper is created before the pending check.
    SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(NORSANEXToolKitPINVOKE.stringToWideString(str), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the wrapper back through getCPtr, so it pairs with stringToWideString for a round trip
  /// between the two string forms.
  /// </summary>
  public static string wideStringToString(SWIGTYPE_p_std__wstring str) {
    string ret = NORSANEXToolKitPINVOKE.wideStringToString(SWIGTYPE_p_std__wstring.getCPtr(str));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a managed string and returns the digest as a string. The text form of that digest is set
  /// by native code; sha1 below works the same way.
  /// </summary>
  public static string md5(string str) {
    string ret = NORSANEXToolKitPINVOKE.md5(str);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string sha1(string str) {
    string ret = NORSANEXToolKitPINVOKE.sha1(str);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// password and both paths go across as strings. The only outcomes reported are the bool result
  /// or a thrown pending exception, and this wrapper does not check whether the paths exist or
  /// differ.
  /// </summary>
  public static bool decryptAES256CBCFile(string password, string sourceFilePath, string targetFilePath) {
    bool ret = NORSANEXToolKitPINVOKE.decryptAES256CBCFile(password, sourceFilePath, targetFilePath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each readonly field below is set by one native getter call during type initialization, in the
  /// order written, and never refreshed. If any of those calls throws, type initialization fails
  /// and accessing these fields raises a TypeInitializationException.
  /// </summary>
  public readonly static int APPLE_2001_TIMESTAMP = NORSANEXToolKitPINVOKE.APPLE_2001_TIMESTAMP_get();
  /// <summary>
  /// These ints are stored as plain managed values, unlike the kAFC and kUSBMux properties above,
  /// which return pointer wrappers fetched anew each time.
  /// </summary>
  public readonly static int OPERATION_PROCESS_TIMEOUT = NORSANEXToolKitPINVOKE.OPERATION_PROCESS_TIMEOUT_get();
  public readonly static int OPERATION_PAUSE_INTERVAL_IN_MICRO_SECONDS = NORSANEXToolKitPINVOKE.OPERATION_PAUSE_INTERVAL_IN_MICRO_SECONDS_get();
  public readonly static int OPERATION_CONNECTION_INTERVAL_IN_MICRO_SECONDS = NORSANEXToolKitPINVOKE.OPERATION_CONNECTION_INTERVAL_IN_MICRO_SECONDS_get();
  public readonly static int OPERATION_MAX_RETRIES = NORSANEXToolKitPINVOKE.OPERATION_MAX_RETRIES_get();
  /// <summary>
  /// The trial-mode limits are fixed at type initialization like the other fields. This class only
  /// exposes the numbers and enforces none of them.
  /// </summary>
  public readonly static int TRIAL_MODE_MAX_MEDIA_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_MEDIA_COPY_get();
  public readonly static int TRIAL_MODE_MAX_PHOTOS_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_PHOTOS_COPY_get();
  public readonly static int TRIAL_MODE_MAX_MESSAGES_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_MESSAGES_COPY_get();
  public readonly static int TRIAL_MODE_MAX_CONTACTS_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_CONTACTS_COPY_get();
  public readonly static int TRIAL_MODE_MAX_CALLHISTORY_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_CALLHISTORY_COPY_get();
  public readonly static int TRIAL_MODE_MAX_NOTES_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_NOTES_COPY_get();
  public readonly static int TRIAL_MODE_MAX_VOICEMAIL_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_VOICEMAIL_COPY_get();
  public readonly static int TRIAL_MODE_MAX_VOICEMEMOS_COPY = NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_VOICEMEMOS_COPY_get();
  /// <summary>
  /// From here the fields are mostly strings, read once into managed fields, so later reads cost no
  /// native call.
  /// </summary>
  public readonly static string SQLITE_SHM = NORSANEXToolKitPINVOKE.SQLITE_SHM_get();
  public readonly static string SQLITE_WAL = NORSANEXToolKitPINVOKE.SQLITE_WAL_get();
  public readonly static string IPOD_DB_ROOT_PATH = NORSANEXToolKitPINVOKE.IPOD_DB_ROOT_PATH_get();
  public readonly static string IPOD_DB_V1_ROOT_PATH = NORSANEXToolKitPINVOKE.IPOD_DB_V1_ROOT_PATH_get();
  public readonly static string IOS_DB_ROOT = NORSANEXToolKitPINVOKE.IOS_DB_ROOT_get();
  public readonly static string IOS_DB_V1_ROOT_PATH = NORSANEXToolKitPINVOKE.IOS_DB_V1_ROOT_PATH_get();
  public readonly static string APPLE_DB_FILENAME = NORSANEXToolKitPINVOKE.APPLE_DB_FILENAME_get();
  public readonly static string SQLITE_DB_V1_LIBRARY_FILENAME = NORSANEXToolKitPINVOKE.SQLITE_DB_V1_LIBRARY_FILENAME_get();
  public readonly static string SQLITE_DB_V1_DYNAMIC_FILENAME = NORSANEXToolKitPINVOKE.SQLITE_DB_V1_DYNAMIC_FILENAME_get();
  public readonly static string SQLITE_DB_V1_LOCATIONS_FILENAME = NORSANEXToolKitPINVOKE.SQLITE_DB_V1_LOCATIONS_FILENAME_get();
  public readonly static string SQLITE_DB_V2_MEDIALIBRARY_FILENAME = NORSANEXToolKitPINVOKE.SQLITE_DB_V2_MEDIALIBRARY_FILENAME_get();
  /// <summary>
  /// The device identifier strings are ordinary managed strings, so they can be compared with
  /// normal string equality, unlike the pointer-valued keys above.
  /// </summary>
  public readonly static string DEVICE_IPOD_1_1 = NORSANEXToolKitPINVOKE.DEVICE_IPOD_1_1_get();
  public readonly static string DEVICE_IPOD_2_1 = NORSANEXToolKitPINVOKE.DEVICE_IPOD_2_1_get();
  public readonly static string DEVICE_IPOD_3_1 = NORSANEXToolKitPINVOKE.DEVICE_IPOD_3_1_get();
  public readonly static string DEVICE_IPOD_4_1 = NORSANEXToolKitPINVOKE.DEVICE_IPOD_4_1_get();
  public readonly static string DEVICE_IPOD_5_1 = NORSANEXToolKitPINVOKE.DEVICE_IPOD_5_1_get();
  public readonly static string DEVICE_IPHONE_1_1 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_1_1_get();
  public readonly static string DEVICE_IPHONE_1_2 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_1_2_get();
  public readonly static string DEVICE_IPHONE_2_1 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_2_1_get();
  public readonly static string DEVICE_IPHONE_3_1 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_3_1_get();
  public readonly static string DEVICE_IPHONE_3_2 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_3_2_get();
  public readonly static string DEVICE_IPHONE_3_3 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_3_3_get();
  public readonly static string DEVICE_IPHONE_4_1 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_4_1_get();
  public readonly static string DEVICE_IPHONE_4_2 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_4_2_get();
  public readonly static string DEVICE_IPHONE_5_1 = NORSANEXToolKitPINVOKE.DEVICE_IPHONE_5_1_get();
  public readonly static string DEVICE_IPAD_1_1 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_1_1_get();
  public readonly static string DEVICE_IPAD_1_2 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_1_2_get();
  public readonly static string DEVICE_IPAD_2_1 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_2_1_get();
  public readonly static string DEVICE_IPAD_2_2 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_2_2_get();
  public readonly static string DEVICE_IPAD_2_3 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_2_3_get();
  public readonly static string DEVICE_IPAD_3_1 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_3_1_get();
  public readonly static string DEVICE_IPAD_3_2 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_3_2_get();
  public readonly static string DEVICE_IPAD_3_3 = NORSANEXToolKitPINVOKE.DEVICE_IPAD_3_3_get();
  public readonly static string DEVICE_APPLETV_2_1 = NORSANEXToolKitPINVOKE.DEVICE_APPLETV_2_1_get();
  public readonly static string DEVICE_APPLETV_3_1 = NORSANEXToolKitPINVOKE.DEVICE_APPLETV_3_1_get();
  /// <summary>
  /// These two version limits are ints, and the scale they use is defined natively. Nothing here
  /// derives or checks them.
  /// </summary>
  public readonly static int MAX_SUPPORTED_IOS_VERSION = NORSANEXToolKitPINVOKE.MAX_SUPPORTED_IOS_VERSION_get();
  public readonly static int MIN_WIFI_IOS_VERSION = NORSANEXToolKitPINVOKE.MIN_WIFI_IOS_VERSION_get();
  public readonly static string SCHEME_MOBILE = NORSANEXToolKitPINVOKE.SCHEME_MOBILE_get();
  public readonly static string SCHEME_ICLOUD = NORSANEXToolKitPINVOKE.SCHEME_ICLOUD_get();
  public readonly static string SCHEME_LOCAL = NORSANEXToolKitPINVOKE.SCHEME_LOCAL_get();
  /// <summary>
  /// The USERNAME_ and PASSWORD_ fields are read like every other field. No value is built, altered
  /// or checked in managed code.
  /// </summary>
  public readonly static string USERNAME_ROOT = NORSANEXToolKitPINVOKE.USERNAME_ROOT_get();
  public readonly static string USERNAME_MEDIA = NORSANEXToolKitPINVOKE.USERNAME_MEDIA_get();
  public readonly static string USERNAME_APPS = NORSANEXToolKitPINVOKE.USERNAME_APPS_get();
  public readonly static string PASSWORD_USBKEY = NORSANEXToolKitPINVOKE.PASSWORD_USBKEY_get();
  public readonly static string PASSWORD_DCIM = NORSANEXToolKitPINVOKE.PASSWORD_DCIM_get();
  public readonly static string PASSWORD_PHOTOS = NORSANEXToolKitPINVOKE.PASSWORD_PHOTOS_get();
  public readonly static string PASSWORD_PHOTOSTREAM = NORSANEXToolKitPINVOKE.PASSWORD_PHOTOSTREAM_get();
  public readonly static string PASSWORD_ICLOUD_APPS = NORSANEXToolKitPINVOKE.PASSWORD_ICLOUD_APPS_get();
  public readonly static string PASSWORD_FILEAPP = NORSANEXToolKitPINVOKE.PASSWORD_FILEAPP_get();
  public readonly static string PASSWORD_FILEAPP_PRO = NORSANEXToolKitPINVOKE.PASSWORD_FILEAPP_PRO_get();
  /// <summary>
  /// The folder path and folder name fields are separate native values. A name field is not derived
  /// from the matching path field in this class.
  /// </summary>
  public readonly static string APP_DOCUMENTS_FOLDER = NORSANEXToolKitPINVOKE.APP_DOCUMENTS_FOLDER_get();
  public readonly static string SPECIAL_FOLDER_PATH_USBKEY = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_PATH_USBKEY_get();
  public readonly static string SPECIAL_FOLDER_PATH_DCIM = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_PATH_DCIM_get();
  public readonly static string SPECIAL_FOLDER_PATH_PHOTODATASYNC = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_PATH_PHOTODATASYNC_get();
  public readonly static string SPECIAL_FOLDER_PATH_PHOTOSTREAM_MY = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_PATH_PHOTOSTREAM_MY_get();
  public readonly static string SPECIAL_FOLDER_PATH_PHOTOSTREAM_SHARED = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_PATH_PHOTOSTREAM_SHARED_get();
  public readonly static string SPECIAL_FOLDER_NAME_APPS = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_APPS_get();
  public readonly static string SPECIAL_FOLDER_NAME_MEDIA = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_MEDIA_get();
  public readonly static string SPECIAL_FOLDER_NAME_ROOT = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_ROOT_get();
  public readonly static string SPECIAL_FOLDER_NAME_USBKEY = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_USBKEY_get();
  public readonly static string SPECIAL_FOLDER_NAME_DCIM = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_DCIM_get();
  public readonly static string SPECIAL_FOLDER_NAME_PHOTODATASYNC = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_PHOTODATASYNC_get();
  public readonly static string SPECIAL_FOLDER_NAME_FILEAPP = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_FILEAPP_get();
  public readonly static string SPECIAL_FOLDER_NAME_FILEAPP_PRO = NORSANEXToolKitPINVOKE.SPECIAL_FOLDER_NAME_FILEAPP_PRO_get();
  /// <summary>
  /// The SEPCIAL_ITEM fields keep that spelling in their names, and code must refer to them exactly
  /// as written.
  /// </summary>
  public readonly static string SEPCIAL_ITEM_GEOJSON_PATH = NORSANEXToolKitPINVOKE.SEPCIAL_ITEM_GEOJSON_PATH_get();
  public readonly static string SEPCIAL_ITEM_ITUNESARTWORK_PATH = NORSANEXToolKitPINVOKE.SEPCIAL_ITEM_ITUNESARTWORK_PATH_get();
  public readonly static string SEPCIAL_ITEM_ITUNESMETADATA_PATH = NORSANEXToolKitPINVOKE.SEPCIAL_ITEM_ITUNESMETADATA_PATH_get();
  public readonly static string SEPCIAL_ITEM_INBOX_ITEM_PATH = NORSANEXToolKitPINVOKE.SEPCIAL_ITEM_INBOX_ITEM_PATH_get();
  public readonly static string SEPCIAL_ITEM_ENCRYPTED_FILES_PATH = NORSANEXToolKitPINVOKE.SEPCIAL_ITEM_ENCRYPTED_FILES_PATH_get();
  /// <summary>
  /// The GA_ fields fall into three groups by prefix: GA_TRACKING_ID on its own, the GA_CATEGORY_
  /// values and the GA_ACTION_ values. This class pairs none of them.
  /// </summary>
  public readonly static string GA_TRACKING_ID = NORSANEXToolKitPINVOKE.GA_TRACKING_ID_get();
  public readonly static string GA_CATEGORY_USER_NAV = NORSANEXToolKitPINVOKE.GA_CATEGORY_USER_NAV_get();
  public readonly static string GA_CATEGORY_USER_ACT = NORSANEXToolKitPINVOKE.GA_CATEGORY_USER_ACT_get();
  public readonly static string GA_CATEGORY_CONN = NORSANEXToolKitPINVOKE.GA_CATEGORY_CONN_get();
  public readonly static string GA_ACTION_LAUNCH = NORSANEXToolKitPINVOKE.GA_ACTION_LAUNCH_get();
  public readonly static string GA_ACTION_QUIT = NORSANEXToolKitPINVOKE.GA_ACTION_QUIT_get();
  public readonly static string GA_ACTION_BROWSE_DATASET = NORSANEXToolKitPINVOKE.GA_ACTION_BROWSE_DATASET_get();
  public readonly static string GA_ACTION_DEVICE_CONN = NORSANEXToolKitPINVOKE.GA_ACTION_DEVICE_CONN_get();
  public readonly static string GA_ACTION_APP_INSTALL = NORSANEXToolKitPINVOKE.GA_ACTION_APP_INSTALL_get();
  public readonly static string GA_ACTION_APP_UNINSTALL = NORSANEXToolKitPINVOKE.GA_ACTION_APP_UNINSTALL_get();
  public readonly static string GA_ACTION_APP_EXTRACT = NORSANEXToolKitPINVOKE.GA_ACTION_APP_EXTRACT_get();
  public readonly static string GA_ACTION_TRANS_DEVICE_TO_DEVICE = NORSANEXToolKitPINVOKE.GA_ACTION_TRANS_DEVICE_TO_DEVICE_get();
  public readonly static string GA_ACTION_TRANS_COMPUTER_TO_COMPUTER = NORSANEXToolKitPINVOKE.GA_ACTION_TRANS_COMPUTER_TO_COMPUTER_get();
  public readonly static string GA_ACTION_TRANS_DEVICE_TO_COMPUTER = NORSANEXToolKitPINVOKE.GA_ACTION_TRANS_DEVICE_TO_COMPUTER_get();
  public readonly static string GA_ACTION_TRANS_COMPUTER_TO_DEVICE = NORSANEXToolKitPINVOKE.GA_ACTION_TRANS_COMPUTER_TO_DEVICE_get();
  public readonly static string GA_ACTION_EXPORT_MESSAGES = NORSANEXToolKitPINVOKE.GA_ACTION_EXPORT_MESSAGES_get();
  public readonly static string GA_ACTION_IMPORT_MEDIA = NORSANEXToolKitPINVOKE.GA_ACTION_IMPORT_MEDIA_get();
  public readonly static string GA_ACTION_EXPORT_MEDIA = NORSANEXToolKitPINVOKE.GA_ACTION_EXPORT_MEDIA_get();
  public readonly static string GA_ACTION_DELETE_MEDIA = NORSANEXToolKitPINVOKE.GA_ACTION_DELETE_MEDIA_get();
  public readonly static string GA_ACTION_MEDIA_PLAYLIST = NORSANEXToolKitPINVOKE.GA_ACTION_MEDIA_PLAYLIST_get();
  public readonly static string GA_ACTION_EXPORT_CONTACT = NORSANEXToolKitPINVOKE.GA_ACTION_EXPORT_CONTACT_get();
  public readonly static string GA_ACTION_IMPORT_CONTACT = NORSANEXToolKitPINVOKE.GA_ACTION_IMPORT_CONTACT_get();
  public readonly static string GA_ACTION_DELETE_CONTACT = NORSANEXToolKitPINVOKE.GA_ACTION_DELETE_CONTACT_get();
  public readonly static string GA_ACTION_BACKUP = NORSANEXToolKitPINVOKE.GA_ACTION_BACKUP_get();
  public readonly static string GA_ACTION_RESTORE = NORSANEXToolKitPINVOKE.GA_ACTION_RESTORE_get();
  /// <summary>
  /// This is the last field initializer, so it is read after every other field. If any earlier
  /// getter throws, it is never reached.
  /// </summary>
  public readonly static string GA_ACTION_CLONE = NORSANEXToolKitPINVOKE.GA_ACTION_CLONE_get();
}

}
