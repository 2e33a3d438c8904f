/*
 * Holds a native auto-pointer object that refers to a copy-to-computer operation and hands out
 * managed views of the operation it points at. The constructors create the native auto-pointer
 * empty, around an operation, or as a copy of another auto-pointer. The accessors return operation
 * wrappers that do not own the operation, so only the auto-pointer side controls its lifetime.
 * Dispose deletes the native auto-pointer when this wrapper owns it.
 */
using global::System;
using global::System.Linq;
using global::System.Windows.Forms;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactOperationCopyToComputer_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native auto-pointer; each public constructor sets it.
  /// </summary>
  protected bool swigCMemOwn;

  internal ContactOperationCopyToComputer_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactOperationCopyToComputer_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ContactOperationCopyToComputer_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_ContactOperationCopyToComputer_AutoPointer__SWIG_0(), true) {
  }

  /// <summary>
  /// Passing a null operation gives the native constructor a null pointer, through getCPtr.
  /// </summary>
  public ContactOperationCopyToComputer_AutoPointer(ContactOperationCopyToComputer ptr) : this(NORSANEXToolKitPINVOKE.new_ContactOperationCopyToComputer_AutoPointer__SWIG_1(ContactOperationCopyToComputer.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// Copies from another auto-pointer natively and throws any exception raised during that copy.
  /// </summary>
  public ContactOperationCopyToComputer_AutoPointer(ContactOperationCopyToComputer_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_ContactOperationCopyToComputer_AutoPointer__SWIG_2(ContactOperationCopyToComputer_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the pointed-to operation without ownership and without a null check, unlike
  /// unsafePointer, which returns null for a zero pointer.
  /// </summary>
  public ContactOperationCopyToComputer __ref__() {
    ContactOperationCopyToComputer ret = new ContactOperationCopyToComputer(NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public ContactOperationCopyToComputer unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_AutoPointer_unsafePointer(swigCPtr);
    ContactOperationCopyToComputer ret = (cPtr == IntPtr.Zero) ? null : new ContactOperationCopyToComputer(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

  ~ContactOperationCopyToComputer_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when owned and clears the flag first; the zeroed handle makes a repeat call a
  /// no-op apart from SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactOperationCopyToComputer_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
