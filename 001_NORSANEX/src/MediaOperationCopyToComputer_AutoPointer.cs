/*
 * Holds a native auto pointer to a copy operation and hands out MediaOperationCopyToComputer
 * wrappers around the operation it points to. Those wrappers are created without ownership. The
 * auto pointer itself is owned by this object and released by Dispose or the finalizer.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MediaOperationCopyToComputer_AutoPointer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MediaOperationCopyToComputer_AutoPointer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaOperationCopyToComputer_AutoPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaOperationCopyToComputer_AutoPointer() {
    Dispose();
  }

  /// <summary>
  /// Clearing ownership before the delete and zeroing the handle afterwards keeps repeated calls
  /// from deleting twice; unlike the operation class, there is no base to dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaOperationCopyToComputer_AutoPointer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    private bool _HasSwigHandle() {
        return swigCPtr.Handle != IntPtr.Zero;
    }
    
    /// <summary>
    /// Returns null once this object's handle is cleared or when the native pointer is null. Every
    /// access builds a new wrapper around the same operation.
    /// </summary>
    public MediaOperationCopyToComputer Operation {
        get {
            if (!_HasSwigHandle()) {
                return null;
            }
            return this.unsafePointer();
        }
    }

  public MediaOperationCopyToComputer_AutoPointer() : this(NORSANEXToolKitPINVOKE.new_MediaOperationCopyToComputer_AutoPointer__SWIG_0(), true) {
  }

  public MediaOperationCopyToComputer_AutoPointer(MediaOperationCopyToComputer ptr) : this(NORSANEXToolKitPINVOKE.new_MediaOperationCopyToComputer_AutoPointer__SWIG_1(MediaOperationCopyToComputer.getCPtr(ptr)), true) {
  }

  /// <summary>
  /// A native failure while copying from arp shows up as the pending exception rethrown here.
  /// </summary>
  public MediaOperationCopyToComputer_AutoPointer(MediaOperationCopyToComputer_AutoPointer arp) : this(NORSANEXToolKitPINVOKE.new_MediaOperationCopyToComputer_AutoPointer__SWIG_2(MediaOperationCopyToComputer_AutoPointer.getCPtr(arp)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public MediaOperationCopyToComputer __ref__() {
    // Wraps the returned pointer with ownership false and, unlike unsafePointer, without a null
    // check, so the wrapper's own Dispose skips the native delete.
    MediaOperationCopyToComputer ret = new MediaOperationCopyToComputer(NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_AutoPointer___ref__(swigCPtr), false);
    return ret;
  }

  public MediaOperationCopyToComputer unsafePointer() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_AutoPointer_unsafePointer(swigCPtr);
    // A zero native pointer maps to null instead of a wrapper around address zero.
    MediaOperationCopyToComputer ret = (cPtr == IntPtr.Zero) ? null : new MediaOperationCopyToComputer(cPtr, false);
    return ret;
  }

  public bool isNull() {
    bool ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_AutoPointer_isNull(swigCPtr);
    return ret;
  }

  public bool isNotNull() {
    bool ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_AutoPointer_isNotNull(swigCPtr);
    return ret;
  }

}

}
