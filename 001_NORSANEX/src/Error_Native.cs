/*
 * Native side of Error: it holds the pointer, the ownership flag and disposal, and passes reads
 * and writes of the code, domain, message, stack trace and alert flag to NORSANEXToolKitPINVOKE.
 * The public constructor allocates a native error that this wrapper owns, while the internal one
 * wraps an existing pointer. A zero pointer gives the handle-less state that the managed
 * properties in Error treat as serialized.
 */
using System;
using System.Runtime.InteropServices;
using NORSANEX;

namespace NORSANEX {
public partial class Error : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The managed properties use this to choose between native reads and placeholders.
  /// </summary>
  private bool _HasSwigHandle() {
    return swigCPtr.Handle != global::System.IntPtr.Zero;
  }

  internal Error(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Error obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Error() {
    Dispose();
  }

  /// <summary>
  /// Same lock-and-zero pattern as the device wrappers, but with no base class to release.
  /// Afterwards _HasSwigHandle is false, so properties without overrides return placeholders.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Error(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// ErrorCodeType reads this raw code.
  /// </summary>
  public int code() {
    int ret = NORSANEXToolKitPINVOKE.Error_code(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reads and writes native state only; once the NoAlert property has been set, it ignores this
  /// value.
  /// </summary>
  public bool noAlert() {
    bool ret = NORSANEXToolKitPINVOKE.Error_noAlert__SWIG_0(swigCPtr);
    return ret;
  }

  public void noAlert(bool value) {
    NORSANEXToolKitPINVOKE.Error_noAlert__SWIG_1(swigCPtr, value);
  }

  public string domain() {
    string ret = NORSANEXToolKitPINVOKE.Error_domain(swigCPtr);
    return ret;
  }

  public string message() {
    string ret = NORSANEXToolKitPINVOKE.Error_message(swigCPtr);
    return ret;
  }

  public string stacktrace() {
    string ret = NORSANEXToolKitPINVOKE.Error_stacktrace(swigCPtr);
    return ret;
  }

  public static string ErrorDomain { 
    get {
      string ret = NORSANEXToolKitPINVOKE.Error_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// The new native error is owned by this wrapper, so Dispose or finalization deletes it.
  /// </summary>
  public Error() : this(NORSANEXToolKitPINVOKE.new_Error(), true) {
  }

  /// <summary>
  /// The overloads drop trailing arguments, and each rethrows a queued native exception.
  /// </summary>
  public void setInfo(string domain, int code, string message, string stacktrace) {
    NORSANEXToolKitPINVOKE.Error_setInfo__SWIG_0(swigCPtr, domain, code, message, stacktrace);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInfo(string domain, int code, string message) {
    NORSANEXToolKitPINVOKE.Error_setInfo__SWIG_1(swigCPtr, domain, code, message);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInfo(string domain, int code) {
    NORSANEXToolKitPINVOKE.Error_setInfo__SWIG_2(swigCPtr, domain, code);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void reset() {
    NORSANEXToolKitPINVOKE.Error_reset(swigCPtr);
  }

  public bool success() {
    bool ret = NORSANEXToolKitPINVOKE.Error_success(swigCPtr);
    return ret;
  }

  public bool failure() {
    bool ret = NORSANEXToolKitPINVOKE.Error_failure(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Fetched once at class initialisation, like the DeviceManager error codes.
  /// </summary>
  public static readonly int ErrorCodeSuccess = NORSANEXToolKitPINVOKE.Error_ErrorCodeSuccess_get();
  public static readonly int ErrorCodeUnknown = NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get();
}
}
