/*
 * Wraps a native message manager derived from DatasetMobileManager. It exposes maps of messages
 * keyed by Int64 and of groups keyed by string, plus actions on messages chosen by Int64 keys.
 * Each action comes in a pair of overloads, with and without an Operation.RunType, and returns an
 * owned Operation_AutoPointer for the resulting operation. Overloads taking an Int64_Vector
 * rethrow any pending native exception right after the call, while the single-item open overloads
 * and the fetch methods do not check.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MessageManager : DatasetMobileManager {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to DatasetMobileManager, and swigCPtr keeps the MessageManager pointer
  /// that every method here uses.
  /// </summary>
  internal MessageManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MessageManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageManager() {
    Dispose();
  }

  /// <summary>
  /// The manager's own native object is deleted first, only when owned, and base.Dispose then
  /// releases the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MessageManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Read from native code on each access, with nothing cached on the managed side.
  /// </summary>
  static public string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.MessageManager_ErrorDomain_get();
      return ret;
    } 
  }

  static public string NotificationMessagesUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.MessageManager_NotificationMessagesUpdate_get();
      return ret;
    } 
  }

  /// <summary>
  /// As an override, a call through a DatasetMobileManager reference still reaches the message
  /// manager's native entry point.
  /// </summary>
  public override void clearData() {
    NORSANEXToolKitPINVOKE.MessageManager_clearData(swigCPtr);
  }

  public Int64_Message_ObjectMap messages() {
    // The returned map wrapper owns its native object, and disposing it frees that map.
    Int64_Message_ObjectMap ret = new Int64_Message_ObjectMap(NORSANEXToolKitPINVOKE.MessageManager_messages(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Groups are keyed by string, unlike messages, which are keyed by Int64. The map wrapper is
  /// owned by the caller.
  /// </summary>
  public String_MessageGroup_ObjectMap groups() {
    String_MessageGroup_ObjectMap ret = new String_MessageGroup_ObjectMap(NORSANEXToolKitPINVOKE.MessageManager_groups(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns nothing and takes no Error, unlike getMessagesSync, so any outcome must be observed
  /// some other way.
  /// </summary>
  public void getMessagesASync() {
    NORSANEXToolKitPINVOKE.MessageManager_getMessagesASync(swigCPtr);
  }

  /// <summary>
  /// The Error's handle goes to native code with the call. A null error sends a zero handle, which
  /// the next overload avoids by passing none.
  /// </summary>
  public Int64_Message_ObjectMap getMessagesSync(Error error) {
    Int64_Message_ObjectMap ret = new Int64_Message_ObjectMap(NORSANEXToolKitPINVOKE.MessageManager_getMessagesSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public Int64_Message_ObjectMap getMessagesSync() {
    Int64_Message_ObjectMap ret = new Int64_Message_ObjectMap(NORSANEXToolKitPINVOKE.MessageManager_getMessagesSync__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// runType is cast to int for the native call, so the enum's numeric values must match what
  /// native code expects.
  /// </summary>
  public Operation_AutoPointer open(Int64 item, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_open__SWIG_0(swigCPtr, item, (int)runType), true);
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point that takes no run type.
  /// </summary>
  public Operation_AutoPointer open(Int64 item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_open__SWIG_1(swigCPtr, item), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_open__SWIG_2(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    // Only the Int64_Vector overloads check for a pending native exception. The single-item open
    // calls return without it.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_open__SWIG_3(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The items vector is passed by handle, so a null vector sends a zero handle. destinationPath is
  /// marshalled as a string.
  /// </summary>
  public Operation_AutoPointer copyToComputerAsText(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_copyToComputerAsText__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputerAsText(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_copyToComputerAsText__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as copyToComputerAsText, but it uses the CSV native entry point.
  /// </summary>
  public Operation_AutoPointer copyToComputerAsCSV(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_copyToComputerAsCSV__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputerAsCSV(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_copyToComputerAsCSV__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies attachments of the chosen messages to destinationPath. The returned
  /// Operation_AutoPointer owns its native pointer.
  /// </summary>
  public Operation_AutoPointer copyAttachmentsToComputer(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_copyAttachmentsToComputer__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyAttachmentsToComputer(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_copyAttachmentsToComputer__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the copy methods, this takes no destination path, only the item keys and an optional
  /// run type.
  /// </summary>
  public Operation_AutoPointer exportAsText(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_exportAsText__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsText(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_exportAsText__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsCSV(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_exportAsCSV__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsCSV(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_exportAsCSV__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// destinationFilePath is handed to native code as given, and no path check is done in managed
  /// code.
  /// </summary>
  public Operation_AutoPointer exportAsHTML(Int64_Vector items, string destinationFilePath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_exportAsHTML__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationFilePath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsHTML(Int64_Vector items, string destinationFilePath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MessageManager_exportAsHTML__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationFilePath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
