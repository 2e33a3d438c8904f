/*
 * Wraps a native call manager that sits below DatasetMobileManager and DatasetManager. calls,
 * callers and getCallsSync return owned Int64_Call_ObjectMap or String_Caller_ObjectMap wrappers.
 * open, copyToComputer and exportAsCSV take Int64 items and return an owned Operation_AutoPointer.
 * An overload without runType or error calls a separate native entry point instead of passing a
 * default from C#, and every overload that takes an Int64_Vector checks for a pending native
 * exception before it returns.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class CallManager : DatasetMobileManager {
  private HandleRef swigCPtr;

  /// <summary>
  /// Each level of the hierarchy stores its own pointer. The base gets the pointer that native code
  /// upcast, and swigCPtr keeps the CallManager pointer that this class's calls need.
  /// </summary>
  internal CallManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.CallManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CallManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~CallManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // This ownership flag is shared with the base classes. Because it is cleared here,
          // DatasetMobileManager.Dispose, reached through base.Dispose, sees it false and only
          // zeroes its handle, so the native object is deleted once, at this level.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_CallManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Both static strings are fetched from native code on each read.
  /// </summary>
  public static string ErrorDomain {
    get { 
      string ret = NORSANEXToolKitPINVOKE.CallManager_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationCallsUpdate {
    get { 
      string ret = NORSANEXToolKitPINVOKE.CallManager_NotificationCallsUpdate_get();
      return ret;
    } 
  }

  public Int64_Call_ObjectMap calls() {
    // The result is wrapped with ownership true, so the returned map wrapper is responsible for
    // the native map it receives.
    Int64_Call_ObjectMap ret = new Int64_Call_ObjectMap(NORSANEXToolKitPINVOKE.CallManager_calls(swigCPtr), true);
    return ret;
  }

  public String_Caller_ObjectMap callers() {
    String_Caller_ObjectMap ret = new String_Caller_ObjectMap(NORSANEXToolKitPINVOKE.CallManager_callers(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Unlike getCallsSync, this call hands nothing back to the caller.
  /// </summary>
  public void getCallsASync() {
    NORSANEXToolKitPINVOKE.CallManager_getCallsASync(swigCPtr);
  }

  public Int64_Call_ObjectMap getCallsSync(Error error) {
    // Error.getCPtr turns a null error into a zero handle before the native call.
    Int64_Call_ObjectMap ret = new Int64_Call_ObjectMap(NORSANEXToolKitPINVOKE.CallManager_getCallsSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public Int64_Call_ObjectMap getCallsSync() {
    Int64_Call_ObjectMap ret = new Int64_Call_ObjectMap(NORSANEXToolKitPINVOKE.CallManager_getCallsSync__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64 item, Operation.RunType runType) {
    // RunType crosses the boundary as its int value.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_open__SWIG_0(swigCPtr, item, (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64 item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_open__SWIG_1(swigCPtr, item), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_open__SWIG_2(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    // This rethrows any exception that native code recorded while it handled the vector argument.
    // If one is pending, the ret already built is not returned and is left to its finalizer.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_open__SWIG_3(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputer(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    // This uses the same pending-exception check as open; destinationPath is passed straight
    // through as a string next to the item vector.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_copyToComputer__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputer(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_copyToComputer__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsCSV(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_exportAsCSV__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsCSV(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.CallManager_exportAsCSV__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
