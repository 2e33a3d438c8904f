/*
 * Wraps a native recursive lock for managed code. The public constructor creates the native object
 * and takes ownership of it. Dispose, called directly or from the finalizer, deletes it at most
 * once and then hands off to the Lock base.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class RecursiveLock : Lock {
  private HandleRef swigCPtr;

  internal RecursiveLock(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.RecursiveLock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RecursiveLock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RecursiveLock() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_RecursiveLock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public RecursiveLock() : this(NORSANEXToolKitPINVOKE.new_RecursiveLock(), true) {
  }

}

}
