/*
 * Wraps a native copy-to-computer contact operation: start forwards to native code, and three
 * strings are read from native code on each access. The base operation class gets an upcast
 * pointer while this class keeps the original. Dispose frees this class's native object when it is
 * owned, zeroes the handle, then disposes the base.
 */
using global::System;
using global::System.Linq;
using global::System.Windows.Forms;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactOperationCopyToComputer : DatasetMobileOperation {
  private HandleRef swigCPtr;

  internal new static HandleRef getCPtr(ContactOperationCopyToComputer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static string ErrorDomain {
    get {
      return NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_ErrorDomain_get();
    } 
  }

  /// <summary>
  /// Because this is an override, starting through a base-typed reference runs this native
  /// operation's start.
  /// </summary>
  public override void start() {
    NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_start(swigCPtr);
  }

  /// <summary>
  /// Returned as a string from native code; this class neither posts nor observes the notification.
  /// </summary>
  public static string NotificationOperationImportContactInDesktopContactApp {
    get {
      return NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_NotificationOperationImportContactInDesktopContactApp_get();
    } 
  }

  public static string NotificationInfoKeyImportInDesktopContactAppData {
    get {
      return NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_NotificationInfoKeyImportInDesktopContactAppData_get();
    } 
  }

  /// <summary>
  /// The base is given the upcast pointer and this class keeps the unconverted one, because the two
  /// may differ.
  /// </summary>
  internal ContactOperationCopyToComputer(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ContactOperationCopyToComputer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactOperationCopyToComputer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
