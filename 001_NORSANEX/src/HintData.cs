/*
 * Wraps a native hint object that holds a text and a persistent flag, so .NET code can read and
 * set both, show a hint through static calls, and send a user-interaction notification with an
 * optional scheme and device. Each member forwards to a NORSANEXToolKitPINVOKE entry point using
 * the native pointer held in swigCPtr. Calls that can raise a native-side error check the
 * pending-exception slot right afterwards and rethrow it as a .NET exception. After Dispose the
 * held handle is zero, and any later call passes that zero pointer on.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class HintData : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// BasicObject receives the pointer converted by HintData_SWIGUpcast, while this class keeps the
  /// unconverted pointer for its own calls. cMemoryOwn decides whether Dispose deletes the native
  /// object.
  /// </summary>
  internal HintData(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.HintData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Supplies the handle for native calls; a null wrapper becomes a zero pointer instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(HintData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~HintData() {
    Dispose();
  }

  /// <summary>
  /// The first call deletes the native object only when this wrapper owns it, then zeroes the
  /// handle. A repeated call finds the zero handle and goes straight to the base cleanup. The lock
  /// keeps two concurrent calls from both passing the handle check.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_HintData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each of these static getters fetches the string from native code on every access; nothing is
  /// cached here.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.HintData_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationUserInteraction {
    get {
      string ret = NORSANEXToolKitPINVOKE.HintData_NotificationUserInteraction_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyHintData {
    get {
      string ret = NORSANEXToolKitPINVOKE.HintData_NotificationInfoKeyHintData_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyDevice {
    get {
      string ret = NORSANEXToolKitPINVOKE.HintData_NotificationInfoKeyDevice_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyScheme {
    get {
      string ret = NORSANEXToolKitPINVOKE.HintData_NotificationInfoKeyScheme_get();
      return ret;
    } 
  }

  public string text() {
    string ret = NORSANEXToolKitPINVOKE.HintData_text__SWIG_0(swigCPtr);
    return ret;
  }

  public void text(string value) {
    NORSANEXToolKitPINVOKE.HintData_text__SWIG_1(swigCPtr, value);
    // Setting the text can raise a native error, which is rethrown here; the persistent setter has
    // no such check.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool persistent() {
    bool ret = NORSANEXToolKitPINVOKE.HintData_persistent__SWIG_0(swigCPtr);
    return ret;
  }

  public void persistent(bool value) {
    NORSANEXToolKitPINVOKE.HintData_persistent__SWIG_1(swigCPtr, value);
  }

  /// <summary>
  /// The three overloads differ only in whether a device and a scheme are passed; Device.getCPtr
  /// turns a null device into a zero pointer.
  /// </summary>
  public static void showHintData(string text, bool persistent, Device device, string scheme) {
    NORSANEXToolKitPINVOKE.HintData_showHintData__SWIG_0(text, persistent, Device.getCPtr(device), scheme);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void showHintData(string text, bool persistent, Device device) {
    NORSANEXToolKitPINVOKE.HintData_showHintData__SWIG_1(text, persistent, Device.getCPtr(device));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void showHintData(string text, bool persistent) {
    NORSANEXToolKitPINVOKE.HintData_showHintData__SWIG_2(text, persistent);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This wrapper owns the new native object, so Dispose deletes it.
  /// </summary>
  public HintData() : this(NORSANEXToolKitPINVOKE.new_HintData__SWIG_0(), true) {
  }

  /// <summary>
  /// The pending-error check runs only after the returned pointer has already been wrapped, so a
  /// thrown error leaves that wrapper to the finalizer.
  /// </summary>
  public HintData(string text, bool persistent) : this(NORSANEXToolKitPINVOKE.new_HintData__SWIG_1(text, persistent), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Of these overloads, only the two that take a scheme check for a pending native error.
  /// </summary>
  public void sendNotificationUserInteraction(Device device) {
    NORSANEXToolKitPINVOKE.HintData_sendNotificationUserInteraction__SWIG_0(swigCPtr, Device.getCPtr(device));
  }

  public void sendNotificationUserInteraction() {
    NORSANEXToolKitPINVOKE.HintData_sendNotificationUserInteraction__SWIG_1(swigCPtr);
  }

  public void sendNotificationUserInteraction(string scheme, Device device) {
    NORSANEXToolKitPINVOKE.HintData_sendNotificationUserInteraction__SWIG_2(swigCPtr, scheme, Device.getCPtr(device));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void sendNotificationUserInteraction(string scheme) {
    NORSANEXToolKitPINVOKE.HintData_sendNotificationUserInteraction__SWIG_3(swigCPtr, scheme);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
