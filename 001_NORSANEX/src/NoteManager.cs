/*
 * Wraps a native notes manager derived from DatasetMobileManager. It exposes the current notes as
 * an Int64-keyed map and offers two fetches: getNotesASync returns nothing, and getNotesSync
 * returns the map. open, copyToComputer and exportAsText each return a new owned
 * Operation_AutoPointer, with RunType overloads that pass the enum as an int. Overloads taking an
 * Int64_Vector rethrow any exception the native side left pending; the single-item open overloads
 * have no such check.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class NoteManager : DatasetMobileManager {
  /// <summary>
  /// Derived-typed pointer used for NoteManager's own entries; DatasetMobileManager receives the
  /// upcast form in the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  internal NoteManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.NoteManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr, so a NoteManager argument yields the derived pointer.
  /// </summary>
  internal new static HandleRef getCPtr(NoteManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NoteManager() {
    Dispose();
  }

  public override void Dispose() {
  lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is inherited, so clearing it before the delete means base.Dispose
        // runs with it already false.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_NoteManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.NoteManager_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// Read from native code on every access, like ErrorDomain.
  /// </summary>
  public static string NotificationNotesUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.NoteManager_NotificationNotesUpdate_get();
      return ret;
    } 
  }

  /// <summary>
  /// Overriding lets calls through a DatasetMobileManager reference reach the NoteManager native
  /// entry by virtual dispatch.
  /// </summary>
  public override void clearData() {
    NORSANEXToolKitPINVOKE.NoteManager_clearData(swigCPtr);
  }

  public Int64_Note_ObjectMap notes() {
    // Each call wraps the returned map in a new wrapper with ownership true.
    Int64_Note_ObjectMap ret = new Int64_Note_ObjectMap(NORSANEXToolKitPINVOKE.NoteManager_notes(swigCPtr), true);
    return ret;
  }

  public void getNotesASync() {
    NORSANEXToolKitPINVOKE.NoteManager_getNotesASync(swigCPtr);
  }

  /// <summary>
  /// A null error is sent as a zero handle; the overload without an Error calls a separate native
  /// entry.
  /// </summary>
  public Int64_Note_ObjectMap getNotesSync(Error error) {
    Int64_Note_ObjectMap ret = new Int64_Note_ObjectMap(NORSANEXToolKitPINVOKE.NoteManager_getNotesSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public Int64_Note_ObjectMap getNotesSync() {
    Int64_Note_ObjectMap ret = new Int64_Note_ObjectMap(NORSANEXToolKitPINVOKE.NoteManager_getNotesSync__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Operation_AutoPointer open(long item, Operation.RunType runType) {
    // runType is cast to int because the native entry takes the enum's integer value; item is a
    // single long value.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_open__SWIG_0(swigCPtr, item, (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer open(long item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_open__SWIG_1(swigCPtr, item), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items, Operation.RunType runType) {
    // After the native call, ret is already built, but a pending native exception is thrown in its
    // place before returning.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_open__SWIG_2(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_open__SWIG_3(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputer(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    // destinationPath is marshalled as a managed string along with the items handle and runType.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_copyToComputer__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputer(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_copyToComputer__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsText(Int64_Vector items, Operation.RunType runType) {
    // Same shape as the vector open overloads: the RunType and plain overloads call different
    // native entries, and both rethrow pending exceptions.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_exportAsText__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsText(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.NoteManager_exportAsText__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
