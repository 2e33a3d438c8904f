/*
 * Holds a native auto pointer to a Backup. Each public constructor creates an owned one, either
 * empty, from a Backup, or copied from another auto pointer. The Backup objects it returns are
 * unowned wrappers, so they stay usable only while the native auto pointer keeps the object alive.
 * isNull and isNotNull query the native pointer, not this wrapper's handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Backup_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Backup_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Backup_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Backup_AutoPointer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Backup_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Backup_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_Backup_AutoPointer__SWIG_0(), true) {
  }

  /// <summary>
  /// Only the Backup's handle is passed, and the managed Backup keeps its own ownership flag
  /// unchanged.
  /// </summary>
  public Backup_AutoPointer(Backup ptr) : this(NORSANEXToolKitPINVOKE.new_Backup_AutoPointer__SWIG_1(Backup.getCPtr(ptr)), true) {
  }

  public Backup_AutoPointer(Backup_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_Backup_AutoPointer__SWIG_2(Backup_AutoPointer.getCPtr(arp)), true) {
    // The copy is already owned by this wrapper when any pending native exception is retrieved and
    // thrown.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Backup __ref__() {
    // Unlike unsafePointer, this wraps the returned pointer without a null check, so a zero
    // pointer still produces a non-null Backup wrapper.
    Backup ret = new Backup(NORSANEXToolKitPINVOKE.Backup_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public Backup unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Backup_AutoPointer_unsafePointer(swigCPtr);
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.Backup_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.Backup_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
