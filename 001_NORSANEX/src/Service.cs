/*
 * Managed wrapper for one native service connection, obtained from ServiceManager.startService.
 * Every operation passes swigCPtr to a matching native function, and most come in pairs where one
 * overload also passes the caller's Error handle. Results come in two ownership forms. Raw
 * pointers such as connection, serviceManager and getSecureIOContext are wrapped without ownership
 * and become null when the native pointer is zero. Message, data and request results are wrapped
 * as owning their native value and are never null on the managed side.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Service : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// ServiceManager and Service_ObjectVector build instances here with false, so disposing such a
  /// Service deletes nothing natively; it only clears the handle.
  /// </summary>
  internal Service(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Service_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Service maps to a zero handle, so the native call receives a null pointer instead of
  /// failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(Service obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Service() {
    Dispose();
  }

  /// <summary>
  /// The lock on this object stops the finalizer and a user call from both passing the zero-handle
  /// check. The ownership flag is already false by the time base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Service(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string domain() {
    string ret = NORSANEXToolKitPINVOKE.Service_domain(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, or null when the native side returns a zero pointer. Disposing
  /// that wrapper does not release the connection.
  /// </summary>
  public SWIGTYPE_p_void connection() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Service_connection(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public ServiceManager serviceManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Service_serviceManager(swigCPtr);
    ServiceManager ret = (cPtr == IntPtr.Zero) ? null : new ServiceManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Only forwards to the native stop. The managed handle stays valid, so Dispose is still needed
  /// to release an owned native object.
  /// </summary>
  public void stop() {
    NORSANEXToolKitPINVOKE.Service_stop(swigCPtr);
  }

  /// <summary>
  /// Returns the native boolean. This overload also passes the handle of the caller's Error object,
  /// which the other overload leaves out.
  /// </summary>
  public bool checkServiceConnection(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.Service_checkServiceConnection__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool checkServiceConnection() {
    bool ret = NORSANEXToolKitPINVOKE.Service_checkServiceConnection__SWIG_1(swigCPtr);
    return ret;
  }

  public bool sendMessage(SWIGTYPE_p_void cfMessage, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.Service_sendMessage__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessage), Error.getCPtr(error));
    return ret;
  }

  public bool sendMessage(SWIGTYPE_p_void cfMessage) {
    bool ret = NORSANEXToolKitPINVOKE.Service_sendMessage__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessage));
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t receiveMessage(Error error) {
    // The wrapper always owns its native result and is built even when the native pointer is zero,
    // so this method never returns null.
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t(NORSANEXToolKitPINVOKE.Service_receiveMessage__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t receiveMessage() {
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t(NORSANEXToolKitPINVOKE.Service_receiveMessage__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// responseSize is passed unchanged to the native receive. The returned data wrapper owns its
  /// native value and is never null.
  /// </summary>
  public SWIGTYPE_p_CF__Data receive(ulong responseSize, Error error) {
    SWIGTYPE_p_CF__Data ret = new SWIGTYPE_p_CF__Data(NORSANEXToolKitPINVOKE.Service_receive__SWIG_0(swigCPtr, responseSize, Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Data receive(ulong responseSize) {
    SWIGTYPE_p_CF__Data ret = new SWIGTYPE_p_CF__Data(NORSANEXToolKitPINVOKE.Service_receive__SWIG_1(swigCPtr, responseSize), true);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t sendRequest(SWIGTYPE_p_void cfMessage, Error error) {
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t(NORSANEXToolKitPINVOKE.Service_sendRequest__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessage), Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t sendRequest(SWIGTYPE_p_void cfMessage) {
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t(NORSANEXToolKitPINVOKE.Service_sendRequest__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessage)), true);
    return ret;
  }

  /// <summary>
  /// The native integer is returned with no managed check, so any failure value the native side
  /// uses reaches the caller as it is.
  /// </summary>
  public int getSocket(Error error) {
    int ret = NORSANEXToolKitPINVOKE.Service_getSocket__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public int getSocket() {
    int ret = NORSANEXToolKitPINVOKE.Service_getSocket__SWIG_1(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_void getSecureIOContext(Error error) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Service_getSecureIOContext__SWIG_0(swigCPtr, Error.getCPtr(error));
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_void getSecureIOContext() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Service_getSecureIOContext__SWIG_1(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// versionMajor and versionMinor are forwarded as plain ints, and the boolean comes straight from
  /// the native handshake.
  /// </summary>
  public bool deviceLinkHandShake(int versionMajor, int versionMinor, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.Service_deviceLinkHandShake__SWIG_0(swigCPtr, versionMajor, versionMinor, Error.getCPtr(error));
    return ret;
  }

  public bool deviceLinkHandShake(int versionMajor, int versionMinor) {
    bool ret = NORSANEXToolKitPINVOKE.Service_deviceLinkHandShake__SWIG_1(swigCPtr, versionMajor, versionMinor);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t deviceLinkProcessMessage(SWIGTYPE_p_void cfMessage, Error error) {
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t(NORSANEXToolKitPINVOKE.Service_deviceLinkProcessMessage__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessage), Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t deviceLinkProcessMessage(SWIGTYPE_p_void cfMessage) {
    SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t ret = new SWIGTYPE_p_NORSANEX__CoreFoundation__CFTypeAutoPointerT_CFTypeRef_t(NORSANEXToolKitPINVOKE.Service_deviceLinkProcessMessage__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessage)), true);
    return ret;
  }

}

}
