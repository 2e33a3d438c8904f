/*
 * Wraps a native auto-pointer to a delete-from-device operation and hands out managed views of
 * that operation which never own it. Whether Dispose deletes the native auto-pointer depends on
 * swigCMemOwn, which each public constructor sets to true. The handle is zeroed on Dispose, so a
 * later call does no native work.
 */
using global::System;
using global::System.Linq;
using global::System.Windows.Forms;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactOperationDeleteFromDevice_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores cMemoryOwn as given; false leaves the native auto-pointer for its creator to free.
  /// </summary>
  internal ContactOperationDeleteFromDevice_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactOperationDeleteFromDevice_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ContactOperationDeleteFromDevice_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_ContactOperationDeleteFromDevice_AutoPointer__SWIG_0(), true) {
  }

  public ContactOperationDeleteFromDevice_AutoPointer(ContactOperationDeleteFromDevice ptr) : this(NORSANEXToolKitPINVOKE.new_ContactOperationDeleteFromDevice_AutoPointer__SWIG_1(ContactOperationDeleteFromDevice.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// Copies another auto-pointer natively; an exception raised during the copy is thrown here.
  /// </summary>
  public ContactOperationDeleteFromDevice_AutoPointer(ContactOperationDeleteFromDevice_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_ContactOperationDeleteFromDevice_AutoPointer__SWIG_2(ContactOperationDeleteFromDevice_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactOperationDeleteFromDevice __ref__() {
    ContactOperationDeleteFromDevice ret = new ContactOperationDeleteFromDevice(NORSANEXToolKitPINVOKE.ContactOperationDeleteFromDevice_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Returns null when the native pointer is zero, otherwise a wrapper that does not own the
  /// operation, unlike __ref__, which always returns a wrapper.
  /// </summary>
  public ContactOperationDeleteFromDevice unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.ContactOperationDeleteFromDevice_AutoPointer_unsafePointer(swigCPtr);
    ContactOperationDeleteFromDevice ret = (cPtr == IntPtr.Zero) ? null : new ContactOperationDeleteFromDevice(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both checks ask the native auto-pointer, and the wrapper caches neither answer.
  /// </summary>
  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.ContactOperationDeleteFromDevice_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.ContactOperationDeleteFromDevice_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

  ~ContactOperationDeleteFromDevice_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// Clears the owned flag before the native delete and zeroes the handle after it, so only the
  /// first call frees anything.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactOperationDeleteFromDevice_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
