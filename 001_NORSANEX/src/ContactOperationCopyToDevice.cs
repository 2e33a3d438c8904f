/*
 * Wraps a native copy-to-device contact operation: start forwards to native code, and ErrorDomain
 * is read from native code on every access. The base receives the upcast pointer while this class
 * keeps its own. Dispose deletes the native object when owned, zeroes the handle, and then
 * disposes the base.
 */
using global::System;
using global::System.Linq;
using global::System.Windows.Forms;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactOperationCopyToDevice : DatasetMobileOperation {
  private HandleRef swigCPtr;

  internal new static HandleRef getCPtr(ContactOperationCopyToDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static string ErrorDomain {
    get {
      return NORSANEXToolKitPINVOKE.ContactOperationCopyToDevice_ErrorDomain_get();
    } 
  }

  /// <summary>
  /// Because this is an override, a base-typed call reaches this operation's native start.
  /// </summary>
  public override void start() {
    NORSANEXToolKitPINVOKE.ContactOperationCopyToDevice_start(swigCPtr);
  }

  internal ContactOperationCopyToDevice(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactOperationCopyToDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ContactOperationCopyToDevice() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactOperationCopyToDevice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
