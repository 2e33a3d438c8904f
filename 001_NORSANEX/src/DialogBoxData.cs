namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native dialog box request: the toolkit posts it with NotificationUserInteraction, the
/// app shows it, then writes back the clicked button, the checkbox value and the prompt texts
/// before the posting thread resumes.
/// </summary>
public class DialogBoxData : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to the BasicObject type. This class keeps the original
  /// pointer for its own native calls.
  /// </summary>
  internal DialogBoxData(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.DialogBoxData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DialogBoxData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DialogBoxData() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed after it, so a second Dispose
  /// or the finalizer never frees twice. base.Dispose then releases the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_DialogBoxData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// What the dialog asks for besides a button: nothing, a text, a password, a new password
  /// (typed twice) or a password change (the old one, then the new one twice).
  /// </summary>
  public enum Kind {
    Message,
    TextBox,
    PasswordBox,
    NewPasswordBox,
    ChangePasswordBox
  }

  public enum Style {
    STWarning,
    STError,
    STinformation,
    STQuestion
  }

  public static string NotificationUserInteraction {
    get {
      // Every read calls into native code, and the value is not cached.
      string ret = NORSANEXToolKitPINVOKE.DialogBoxData_NotificationUserInteraction_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyDialogBoxData {
    get {
      string ret = NORSANEXToolKitPINVOKE.DialogBoxData_NotificationInfoKeyDialogBoxData_get();
      return ret;
    } 
  }

  public DialogBoxData.Kind kind() {
    DialogBoxData.Kind ret = (DialogBoxData.Kind)NORSANEXToolKitPINVOKE.DialogBoxData_kind(swigCPtr);
    return ret;
  }

  public DialogBoxData.Style style() {
    DialogBoxData.Style ret = (DialogBoxData.Style)NORSANEXToolKitPINVOKE.DialogBoxData_style(swigCPtr);
    return ret;
  }

  public string title() {
    string ret = NORSANEXToolKitPINVOKE.DialogBoxData_title(swigCPtr);
    return ret;
  }

  public string messageText() {
    string ret = NORSANEXToolKitPINVOKE.DialogBoxData_messageText(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The buttons as (tag, text) pairs in the native order: the first is the default button, the
  /// last the cancel button. A new list is read from the native object on every call.
  /// </summary>
  public List<KeyValuePair<uint, string>> buttons() {
    var ret = new List<KeyValuePair<uint, string>>();
    uint count = NORSANEXToolKitPINVOKE.DialogBoxData_buttonsCount(swigCPtr);
    for (uint i = 0; i < count; i++) {
      ret.Add(new KeyValuePair<uint, string>(NORSANEXToolKitPINVOKE.DialogBoxData_buttonTagAtIndex(swigCPtr, i), NORSANEXToolKitPINVOKE.DialogBoxData_buttonTextAtIndex(swigCPtr, i)));
    }
    return ret;
  }

  /// <summary>
  /// Tells the native side which button closed the dialog, by its tag.
  /// </summary>
  public void clickedButton(uint tag) {
    NORSANEXToolKitPINVOKE.DialogBoxData_clickedButton(swigCPtr, tag);
  }

  /// <summary>
  /// Empty or null when the dialog has no checkbox.
  /// </summary>
  public string checkBoxText() {
    string ret = NORSANEXToolKitPINVOKE.DialogBoxData_checkBoxText(swigCPtr);
    return ret;
  }

  public bool checkBoxValue() {
    bool ret = NORSANEXToolKitPINVOKE.DialogBoxData_checkBoxValue__SWIG_0(swigCPtr);
    return ret;
  }

  public void checkBoxValue(bool value) {
    NORSANEXToolKitPINVOKE.DialogBoxData_checkBoxValue__SWIG_1(swigCPtr, value);
  }

  public string promptTextValue() {
    string ret = NORSANEXToolKitPINVOKE.DialogBoxData_promptTextValue__SWIG_0(swigCPtr);
    return ret;
  }

  public void promptTextValue(string value) {
    NORSANEXToolKitPINVOKE.DialogBoxData_promptTextValue__SWIG_1(swigCPtr, value);
    // Errors raised natively during the call are queued rather than thrown. This line rethrows
    // them on the managed side.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string promptTextSecondValue() {
    string ret = NORSANEXToolKitPINVOKE.DialogBoxData_promptTextSecondValue__SWIG_0(swigCPtr);
    return ret;
  }

  public void promptTextSecondValue(string value) {
    NORSANEXToolKitPINVOKE.DialogBoxData_promptTextSecondValue__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string promptTextThirdValue() {
    string ret = NORSANEXToolKitPINVOKE.DialogBoxData_promptTextThirdValue__SWIG_0(swigCPtr);
    return ret;
  }

  public void promptTextThirdValue(string value) {
    NORSANEXToolKitPINVOKE.DialogBoxData_promptTextThirdValue__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
