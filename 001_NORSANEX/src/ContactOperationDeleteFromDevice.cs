/*
 * Wraps a native operation that deletes contacts from the device: start forwards to native code,
 * and ErrorDomain is read from native code on each get. The base gets an upcast pointer while this
 * class keeps its own. Dispose deletes the owned native object, zeroes the handle and then
 * disposes the base.
 */
using global::System;
using global::System.Linq;
using global::System.Windows.Forms;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactOperationDeleteFromDevice : DatasetMobileOperation {
  private HandleRef swigCPtr;

  internal new static HandleRef getCPtr(ContactOperationDeleteFromDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static string ErrorDomain {
    get {
      return NORSANEXToolKitPINVOKE.ContactOperationDeleteFromDevice_ErrorDomain_get();
    } 
  }

  /// <summary>
  /// Because this is an override, a call through a base-typed reference starts this native delete
  /// operation.
  /// </summary>
  public override void start() {
    NORSANEXToolKitPINVOKE.ContactOperationDeleteFromDevice_start(swigCPtr);
  }

  internal ContactOperationDeleteFromDevice(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactOperationDeleteFromDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ContactOperationDeleteFromDevice() {
    Dispose();
  }

  /// <summary>
  /// Locks the instance, and it is safe to call more than once because a zeroed handle skips the
  /// delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactOperationDeleteFromDevice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
