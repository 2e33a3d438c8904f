/*
 * Wraps a native status bar data object that derives from BasicObject. The constructor gives the
 * base an upcast pointer and keeps the original pointer in this class. Static string properties
 * read names and keys from native code on each access. text reads or sets the text, and show and
 * hide forward to native calls. The string-taking calls check SWIGPendingException afterwards and
 * rethrow whatever the native side left there.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class StatusBarData : BasicObject 
{
  /// <summary>
  /// This pointer is typed for StatusBarData. The base class keeps its own upcast copy, and Dispose
  /// clears this one before calling base.Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// StatusBarData_SWIGUpcast converts the pointer before the base constructor stores it. The
  /// derived pointer is stored only after the base is set up.
  /// </summary>
  internal StatusBarData(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StatusBarData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StatusBarData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusBarData() {  Dispose();  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is inherited from the base class and is already false by the time
          // base.Dispose runs below.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StatusBarData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the same lock, after this class's own handle has been zeroed.
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StatusBarData_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationShow {
    get {
      string ret = NORSANEXToolKitPINVOKE.StatusBarData_NotificationShow_get();
      return ret;
    } 
  }

  public static string NotificationHide {
    get {
      string ret = NORSANEXToolKitPINVOKE.StatusBarData_NotificationHide_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyStatusBarData {
    get {
      string ret = NORSANEXToolKitPINVOKE.StatusBarData_NotificationInfoKeyStatusBarData_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyDevice {
    get {
      string ret = NORSANEXToolKitPINVOKE.StatusBarData_NotificationInfoKeyDevice_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyScheme {
    get {
      string ret = NORSANEXToolKitPINVOKE.StatusBarData_NotificationInfoKeyScheme_get();
      return ret;
    } 
  }

  public string text() {
    string ret = NORSANEXToolKitPINVOKE.StatusBarData_text__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike the getter, this setter checks for a pending native exception after the call.
  /// </summary>
  public void text(string value) {
    NORSANEXToolKitPINVOKE.StatusBarData_text__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two constructors differ only in the Device argument. Both create an owning wrapper and
  /// then rethrow any pending native exception.
  /// </summary>
  public StatusBarData(string scheme, Device device) : this(NORSANEXToolKitPINVOKE.new_StatusBarData__SWIG_0(scheme, Device.getCPtr(device)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public StatusBarData(string scheme) : this(NORSANEXToolKitPINVOKE.new_StatusBarData__SWIG_1(scheme), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void show(string text) {
    NORSANEXToolKitPINVOKE.StatusBarData_show(swigCPtr, text);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike show, hide does not check for a pending exception.
  /// </summary>
  public void hide() {
    NORSANEXToolKitPINVOKE.StatusBarData_hide(swigCPtr);
  }

}

}
