/*
 * Managed handle to a native manager that starts and tracks Service objects for an iOSDevice. The
 * startService overloads differ only in whether options and an Error handle are passed. Each
 * overload wraps its result without ownership and returns null when the native pointer is zero.
 * runningServices and runningServicesCount return owning wrappers. The error-code fields are
 * copied from the native library once, when the type initializes, whereas ErrorDomain is fetched
 * on every read.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class ServiceManager : BasicObject {
  private HandleRef swigCPtr;

  internal ServiceManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ServiceManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ServiceManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServiceManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ServiceManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// This method shares its name with the iOSDevice type. The device is wrapped without ownership,
  /// so disposing it leaves the native device alone, and a zero pointer yields null.
  /// </summary>
  public iOSDevice iOSDevice() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ServiceManager_iOSDevice(swigCPtr);
    iOSDevice ret = (cPtr == IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The vector wrapper owns its native storage, while the Service objects read from it do not own
  /// theirs.
  /// </summary>
  public Service_ObjectVector runningServices() {
    Service_ObjectVector ret = new Service_ObjectVector(NORSANEXToolKitPINVOKE.ServiceManager_runningServices(swigCPtr), true);
    return ret;
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.ServiceManager_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// domain and options are passed as opaque native pointers. The returned Service does not own its
  /// native object, so calling Dispose on it only clears its handle.
  /// </summary>
  public Service startService(SWIGTYPE_p_void domain, SWIGTYPE_p_void options, Error error) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ServiceManager_startService__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(domain), SWIGTYPE_p_void.getCPtr(options), Error.getCPtr(error));
    Service ret = (cPtr == IntPtr.Zero) ? null : new Service(cPtr, false);
    return ret;
  }

  public Service startService(SWIGTYPE_p_void domain, SWIGTYPE_p_void options) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ServiceManager_startService__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(domain), SWIGTYPE_p_void.getCPtr(options));
    Service ret = (cPtr == IntPtr.Zero) ? null : new Service(cPtr, false);
    return ret;
  }

  public Service startService(SWIGTYPE_p_void domain) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ServiceManager_startService__SWIG_2(swigCPtr, SWIGTYPE_p_void.getCPtr(domain));
    Service ret = (cPtr == IntPtr.Zero) ? null : new Service(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_std__mapT_std__string_int_t runningServicesCount() {
    SWIGTYPE_p_std__mapT_std__string_int_t ret = new SWIGTYPE_p_std__mapT_std__string_int_t(NORSANEXToolKitPINVOKE.ServiceManager_runningServicesCount(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// These readonly fields are filled once from the native getters when the class initializes, so
  /// they do not change while the program runs.
  /// </summary>
  public readonly static int ErrorCodeServiceConnectionUnavailable = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeServiceConnectionUnavailable_get();
  public readonly static int ErrorCodeCannotStartService = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeCannotStartService_get();
  public readonly static int ErrorCodeTooManyServicesRunning = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeTooManyServicesRunning_get();
  public readonly static int ErrorCodeCannotSendMessage = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeCannotSendMessage_get();
  public readonly static int ErrorCodeCannotReceiveMessage = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeCannotReceiveMessage_get();
  public readonly static int ErrorCodeCannotGetSocket = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeCannotGetSocket_get();
  public readonly static int ErrorCodeDeviceLinkInvalidVersion = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeDeviceLinkInvalidVersion_get();
  public readonly static int ErrorCodeDeviceLinkInvalidResponse = NORSANEXToolKitPINVOKE.ServiceManager_ErrorCodeDeviceLinkInvalidResponse_get();
}

}
