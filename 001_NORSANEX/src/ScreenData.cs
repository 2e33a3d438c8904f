/*
 * Managed handle to a native screen-data object that pairs an HTML URL with a map of buttons.
 * Objects made by the public constructor own their native object. The static string properties
 * fetch notification and error-domain keys from the native library on every read. The
 * sendNotificationUserInteraction overloads forward this object, with an optional scheme and
 * Device, to the native side.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class ScreenData : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer after the native upcast, while swigCPtr keeps the pointer
  /// as given. Each class in the chain therefore holds the pointer form its own native calls use.
  /// </summary>
  internal ScreenData(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ScreenData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScreenData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScreenData() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed afterwards. A second
  /// call, from the finalizer or from user code, then skips the native delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ScreenData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.ScreenData_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationUserInteraction {
    get {
      string ret = NORSANEXToolKitPINVOKE.ScreenData_NotificationUserInteraction_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyScreenData {
    get {
      string ret = NORSANEXToolKitPINVOKE.ScreenData_NotificationInfoKeyScreenData_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyDevice {
    get {
      string ret = NORSANEXToolKitPINVOKE.ScreenData_NotificationInfoKeyDevice_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyScheme {
    get {
      string ret = NORSANEXToolKitPINVOKE.ScreenData_NotificationInfoKeyScheme_get();
      return ret;
    } 
  }

  public string htmlURL() {
    string ret = NORSANEXToolKitPINVOKE.ScreenData_htmlURL(swigCPtr);
    return ret;
  }

  public static void showBuyScreen() {
    NORSANEXToolKitPINVOKE.ScreenData_showBuyScreen();
  }

  /// <summary>
  /// If the native constructor records an error, it is kept as a pending exception and rethrown
  /// here as a managed exception.
  /// </summary>
  public ScreenData(string htmlURL, String_ButtonData_ObjectMap buttons) : this(NORSANEXToolKitPINVOKE.new_ScreenData(htmlURL, String_ButtonData_ObjectMap.getCPtr(buttons)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new wrapper that owns the native map it was given, so it is disposed
  /// separately from this object.
  /// </summary>
  public String_ButtonData_ObjectMap buttons() {
    String_ButtonData_ObjectMap ret = new String_ButtonData_ObjectMap(NORSANEXToolKitPINVOKE.ScreenData_buttons(swigCPtr), true);
    return ret;
  }

  public void sendNotificationUserInteraction(Device device) {
    NORSANEXToolKitPINVOKE.ScreenData_sendNotificationUserInteraction__SWIG_0(swigCPtr, Device.getCPtr(device));
  }

  public void sendNotificationUserInteraction() {
    NORSANEXToolKitPINVOKE.ScreenData_sendNotificationUserInteraction__SWIG_1(swigCPtr);
  }

  public void sendNotificationUserInteraction(string scheme, Device device) {
    NORSANEXToolKitPINVOKE.ScreenData_sendNotificationUserInteraction__SWIG_2(swigCPtr, scheme, Device.getCPtr(device));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void sendNotificationUserInteraction(string scheme) {
    NORSANEXToolKitPINVOKE.ScreenData_sendNotificationUserInteraction__SWIG_3(swigCPtr, scheme);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
