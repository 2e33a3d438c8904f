/*
 * Wraps a native auto-pointer to an Operation, keeping its address in a HandleRef and a flag that
 * says whether this wrapper must delete it. Operation objects handed out from it never own their
 * native memory, so the auto-pointer alone controls the lifetime, and Dispose, called directly or
 * from the finalizer, releases it.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Operation_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls the native delete; it is cleared before that call so a second Dispose
  /// never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  private bool _HasSwigHandle() {
    return swigCPtr.Handle != IntPtr.Zero;
  }

  /// <summary>
  /// Returns null without calling into native code once Dispose has cleared the handle.
  /// </summary>
  public Operation Operation {
    get {
      if (!_HasSwigHandle())
        return null;

      return unsafePointer();
    }
  }

  internal Operation_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Operation_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Operation_AutoPointer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Operation_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Operation_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_Operation_AutoPointer__SWIG_0(), true) {
  }

  public Operation_AutoPointer(Operation ptr) : this(NORSANEXToolKitPINVOKE.new_Operation_AutoPointer__SWIG_1(NORSANEX.Operation.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// Copy construction; a native error is raised as a managed exception after the call returns.
  /// </summary>
  public Operation_AutoPointer(Operation_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_Operation_AutoPointer__SWIG_2(Operation_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Operation __ref__() {
    Operation ret = new Operation(NORSANEXToolKitPINVOKE.Operation_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public Operation unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Operation_AutoPointer_unsafePointer(swigCPtr);
    Operation ret = (cPtr == IntPtr.Zero) ? null : new Operation(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.Operation_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.Operation_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
