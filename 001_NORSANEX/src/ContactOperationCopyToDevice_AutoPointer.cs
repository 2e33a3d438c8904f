/*
 * Manages a native auto-pointer to a copy-to-device operation and gives out managed operation
 * wrappers that never own what they point at. Ownership of the auto-pointer itself follows the
 * flag set at construction, and each public constructor sets it to true. Dispose deletes the
 * native auto-pointer only when owned and resets the handle, so a later call finds nothing left to
 * free.
 */
using global::System;
using global::System.Linq;
using global::System.Windows.Forms;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactOperationCopyToDevice_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ContactOperationCopyToDevice_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactOperationCopyToDevice_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ContactOperationCopyToDevice_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_ContactOperationCopyToDevice_AutoPointer__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ptr becomes a null native pointer through getCPtr.
  /// </summary>
  public ContactOperationCopyToDevice_AutoPointer(ContactOperationCopyToDevice ptr) : this(NORSANEXToolKitPINVOKE.new_ContactOperationCopyToDevice_AutoPointer__SWIG_1(ContactOperationCopyToDevice.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// Copies arp natively, then rethrows any exception raised during the copy before the constructor
  /// returns.
  /// </summary>
  public ContactOperationCopyToDevice_AutoPointer(ContactOperationCopyToDevice_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_ContactOperationCopyToDevice_AutoPointer__SWIG_2(ContactOperationCopyToDevice_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper even if the native pointer is zero; unsafePointer returns null in
  /// that case instead.
  /// </summary>
  public ContactOperationCopyToDevice __ref__() {
    ContactOperationCopyToDevice ret = new ContactOperationCopyToDevice(NORSANEXToolKitPINVOKE.ContactOperationCopyToDevice_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public ContactOperationCopyToDevice unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactOperationCopyToDevice_AutoPointer_unsafePointer(swigCPtr);
    ContactOperationCopyToDevice ret = (cPtr == IntPtr.Zero) ? null : new ContactOperationCopyToDevice(cPtr, false);
    return ret;
  }

  /// <summary>
  /// isNull and isNotNull are separate native calls, each answered by the auto-pointer.
  /// </summary>
  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.ContactOperationCopyToDevice_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.ContactOperationCopyToDevice_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

  ~ContactOperationCopyToDevice_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// The lock stops overlapping calls, and the owned flag is cleared before the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactOperationCopyToDevice_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
