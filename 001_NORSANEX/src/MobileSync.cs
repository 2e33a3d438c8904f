/*
 * Exposes a native mobile-sync session object to C#. Each method passes swigCPtr and its arguments
 * to a matching NORSANEXToolKitPINVOKE entry and wraps the result. Most operations have an
 * overload taking an Error and one without, and the two call separate native entries. Array and
 * string results come back as owning wrappers, and the parent manager comes back as a non-owning
 * one. Disposal deletes the native object through this class's own pointer, then hands off to
 * BasicObject.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class MobileSync : BasicObject {
  /// <summary>
  /// Pointer typed as MobileSync for this class's own native entries; the base class holds a
  /// separately upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after MobileSync_SWIGUpcast converts it, while this class keeps
  /// the unconverted one. Ownership is recorded in the base, through the inherited swigCMemOwn.
  /// </summary>
  internal MobileSync(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MobileSync_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The 'new' modifier hides BasicObject.getCPtr, so callers holding a MobileSync get the derived
  /// pointer, not the upcast one.
  /// </summary>
  internal new static HandleRef getCPtr(MobileSync obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MobileSync() {
    Dispose();
  }

  public override void Dispose() {
  lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from BasicObject, so clearing it here means base.Dispose runs
        // with the flag already false.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MobileSync(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public MobileSyncManager mobileSyncManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MobileSync_mobileSyncManager(swigCPtr);
    // Wrapped with ownership false, so disposing the returned manager does not delete it; a zero
    // pointer yields null.
    MobileSyncManager ret = (cPtr == IntPtr.Zero) ? null : new MobileSyncManager(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_CF__String dataClass() {
    // The string is wrapped with ownership true, so each call gives the caller a new wrapper it is
    // responsible for.
    SWIGTYPE_p_CF__String ret = new SWIGTYPE_p_CF__String(NORSANEXToolKitPINVOKE.MobileSync_dataClass(swigCPtr), true);
    return ret;
  }

  public bool beginSync(Error error) {
    // Passing null for error sends a zero handle to the __SWIG_0 entry. This is not the same as
    // calling the overload without an Error, which uses __SWIG_1.
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_beginSync__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool beginSync() {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_beginSync__SWIG_1(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_CF__Array syncDataClassWithDevice(Error error) {
    // Every array-returning method here builds its result wrapper with ownership true, so the
    // caller owns each returned array.
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_syncDataClassWithDevice__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array syncDataClassWithDevice() {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_syncDataClassWithDevice__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array getAllRecordsFromDevice(Error error) {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_getAllRecordsFromDevice__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array getAllRecordsFromDevice() {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_getAllRecordsFromDevice__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array getChangesFromDevice(Error error) {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_getChangesFromDevice__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array getChangesFromDevice() {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_getChangesFromDevice__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array acknowledgeChangesFromDevice(Error error) {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_acknowledgeChangesFromDevice__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array acknowledgeChangesFromDevice() {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_acknowledgeChangesFromDevice__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array finishSessionOnDevice(Error error) {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_finishSessionOnDevice__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array finishSessionOnDevice() {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_finishSessionOnDevice__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array processChanges(SWIGTYPE_p_void data, bool otherChangesWillFollow, SWIGTYPE_p_void actions, Error error) {
    // data and actions are untyped native pointers passed through unchanged;
    // otherChangesWillFollow is forwarded as a plain bool.
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_processChanges__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(data), otherChangesWillFollow, SWIGTYPE_p_void.getCPtr(actions), Error.getCPtr(error)), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Array processChanges(SWIGTYPE_p_void data, bool otherChangesWillFollow, SWIGTYPE_p_void actions) {
    SWIGTYPE_p_CF__Array ret = new SWIGTYPE_p_CF__Array(NORSANEXToolKitPINVOKE.MobileSync_processChanges__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(data), otherChangesWillFollow, SWIGTYPE_p_void.getCPtr(actions)), true);
    return ret;
  }

  /// <summary>
  /// cancelSession and sendPing each have three overloads that drop trailing arguments one at a
  /// time: Error first, then the message pointer. Each overload maps to its own native entry.
  /// </summary>
  public bool cancelSession(SWIGTYPE_p_void cfMessageString, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_cancelSession__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessageString), Error.getCPtr(error));
    return ret;
  }

  public bool cancelSession(SWIGTYPE_p_void cfMessageString) {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_cancelSession__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessageString));
    return ret;
  }

  public bool cancelSession() {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_cancelSession__SWIG_2(swigCPtr);
    return ret;
  }

  public bool sendPing(SWIGTYPE_p_void cfMessageString, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_sendPing__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessageString), Error.getCPtr(error));
    return ret;
  }

  public bool sendPing(SWIGTYPE_p_void cfMessageString) {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_sendPing__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessageString));
    return ret;
  }

  public bool sendPing() {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_sendPing__SWIG_2(swigCPtr);
    return ret;
  }

  /// <summary>
  /// endSync returns nothing and takes no Error; its two overloads differ only in the message
  /// pointer.
  /// </summary>
  public void endSync(SWIGTYPE_p_void cfMessageString) {
    NORSANEXToolKitPINVOKE.MobileSync_endSync__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(cfMessageString));
  }

  public void endSync() {
    NORSANEXToolKitPINVOKE.MobileSync_endSync__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// minCount is a wrapped native pointer type and is passed through getCPtr like the other
  /// arguments.
  /// </summary>
  public bool checkResponse(SWIGTYPE_p_void response, SWIGTYPE_p_void message, SWIGTYPE_p_CFIndex minCount, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_checkResponse__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(response), SWIGTYPE_p_void.getCPtr(message), SWIGTYPE_p_CFIndex.getCPtr(minCount), Error.getCPtr(error));
    // checkResponse is the only member of this class that rethrows an exception the native side
    // left pending, and it does so before returning the bool.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool checkResponse(SWIGTYPE_p_void response, SWIGTYPE_p_void message, SWIGTYPE_p_CFIndex minCount) {
    bool ret = NORSANEXToolKitPINVOKE.MobileSync_checkResponse__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(response), SWIGTYPE_p_void.getCPtr(message), SWIGTYPE_p_CFIndex.getCPtr(minCount));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
