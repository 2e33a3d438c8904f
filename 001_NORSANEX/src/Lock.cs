/*
 * Wraps a native lock, optionally recursive, with calls to acquire, try, release and query it,
 * plus a readable name. Every operation goes straight to native code on the held handle, and the
 * bool results are returned unchanged.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Lock : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Lock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Lock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Lock() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Lock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Lock(bool recursive) : this(NORSANEXToolKitPINVOKE.new_Lock__SWIG_0(recursive), true) {
  }

  /// <summary>
  /// The parameterless constructor leaves the recursive choice to the native default; isRecursive
  /// reports what was actually set.
  /// </summary>
  public Lock() : this(NORSANEXToolKitPINVOKE.new_Lock__SWIG_1(), true) {
  }

  /// <summary>
  /// Dispose makes no unlock call of its own, so callers release a held lock with unlock before
  /// disposing.
  /// </summary>
  public bool doLock() {
    bool ret = NORSANEXToolKitPINVOKE.Lock_doLock(swigCPtr);
    return ret;
  }

  public bool unlock() {
    bool ret = NORSANEXToolKitPINVOKE.Lock_unlock(swigCPtr);
    return ret;
  }

  public bool tryLock() {
    bool ret = NORSANEXToolKitPINVOKE.Lock_tryLock(swigCPtr);
    return ret;
  }

  public bool isLocked() {
    bool ret = NORSANEXToolKitPINVOKE.Lock_isLocked(swigCPtr);
    return ret;
  }

  public bool isRecursive() {
    bool ret = NORSANEXToolKitPINVOKE.Lock_isRecursive(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.Lock_name__SWIG_0(swigCPtr);
    return ret;
  }

  public void name(string name) {
    NORSANEXToolKitPINVOKE.Lock_name__SWIG_1(swigCPtr, name);
    // Only the name setter checks for a pending native exception.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
