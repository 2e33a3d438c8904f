/*
 * Wraps a native contact manager in a managed class, so callers can read its stores, groups and
 * contacts, request local or device contact lists, and start operations that open, export, copy or
 * delete contacts. Each method passes the held native pointer, plus any argument pointers, to a
 * platform-invoke entry point. Whatever native object comes back is put in a managed wrapper that
 * takes ownership of it. Operation methods return an auto-pointer around a native operation, and
 * most of them rethrow an exception raised natively during the call. Dispose frees this class's
 * native object when owned and then calls the base Dispose.
 */
using global::System;
using global::System.Linq;
using global::System.Windows.Forms;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace NORSANEX {

public class ContactManager : DatasetMobileManager {
  /// <summary>
  /// Pointer to the native manager, typed as this class. HandleRef keeps this wrapper reachable
  /// while any platform-invoke call that receives it is running. Dispose resets it to a zero
  /// handle, so later calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Returns a zero handle for a null obj, so a null argument reaches native code as a null
  /// pointer. It is declared new because it hides a static of the same name on the base class.
  /// </summary>
  internal new static HandleRef getCPtr(ContactManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fetched from native code on each get; nothing is cached on the managed side.
  /// </summary>
  public static string ErrorDomain {
    get {
      return NORSANEXToolKitPINVOKE.ContactManager_ErrorDomain_get();
    } 
  }

  /// <summary>
  /// Because this is an override, a call through a base-typed reference also reaches the contact
  /// manager's native clear.
  /// </summary>
  public override void clearData() {
    NORSANEXToolKitPINVOKE.ContactManager_clearData(swigCPtr);
  }

  public void clearLocalData() {
    NORSANEXToolKitPINVOKE.ContactManager_clearLocalData(swigCPtr);
  }

  /// <summary>
  /// doLock, unlock and isLocked each forward straight to native code, and the wrapper keeps no
  /// lock state of its own.
  /// </summary>
  public void doLock() {
    NORSANEXToolKitPINVOKE.ContactManager_doLock(swigCPtr);
  }

  public void unlock() {
    NORSANEXToolKitPINVOKE.ContactManager_unlock(swigCPtr);
  }

  public bool isLocked() {
    bool ret = NORSANEXToolKitPINVOKE.ContactManager_isLocked(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call asks native code for the map and wraps the returned pointer with ownership set to
  /// true. The caller gets a new wrapper every time, and that wrapper deletes its native object
  /// when disposed; groups and contacts follow the same rule.
  /// </summary>
  public Int64_ContactStore_ObjectMap stores() {
    Int64_ContactStore_ObjectMap ret = new Int64_ContactStore_ObjectMap(NORSANEXToolKitPINVOKE.ContactManager_stores(swigCPtr), true);
    return ret;
  }

  public Int64_ContactGroup_ObjectMap groups() {
    Int64_ContactGroup_ObjectMap ret = new Int64_ContactGroup_ObjectMap(NORSANEXToolKitPINVOKE.ContactManager_groups(swigCPtr), true);
    return ret;
  }

  public Int64_Contact_ObjectMap contacts() {
    Int64_Contact_ObjectMap ret = new Int64_Contact_ObjectMap(NORSANEXToolKitPINVOKE.ContactManager_contacts(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns a string from native code; this class neither posts nor listens for the notification.
  /// </summary>
  public static string NotificationContactsUpdate {
    get {
      return NORSANEXToolKitPINVOKE.ContactManager_NotificationContactsUpdate_get();
    } 
  }

  public static string NotificationLocalContactsUpdate {
    get {
      return NORSANEXToolKitPINVOKE.ContactManager_NotificationLocalContactsUpdate_get();
    } 
  }

  /// <summary>
  /// Starts the native request and returns nothing, so no contacts come back through this call;
  /// getLocalContactsSync returns them directly.
  /// </summary>
  public void getLocalContactsASync() {
    NORSANEXToolKitPINVOKE.ContactManager_getLocalContactsASync(swigCPtr);
  }

  /// <summary>
  /// Passes the error wrapper's native pointer next to the manager's, or a null pointer when error
  /// is null. The returned map owns its native object, so the caller should dispose it.
  /// </summary>
  public Int64_Contact_ObjectMap getLocalContactsSync(Error error) {
    Int64_Contact_ObjectMap ret = new Int64_Contact_ObjectMap(NORSANEXToolKitPINVOKE.ContactManager_getLocalContactsSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point that takes no error argument.
  /// </summary>
  public Int64_Contact_ObjectMap getLocalContactsSync() {
    Int64_Contact_ObjectMap ret = new Int64_Contact_ObjectMap(NORSANEXToolKitPINVOKE.ContactManager_getLocalContactsSync__SWIG_1(swigCPtr), true);
    return ret;
  }

  public void getContactsASync() {
    NORSANEXToolKitPINVOKE.ContactManager_getContactsASync(swigCPtr);
  }

  /// <summary>
  /// Device-side counterpart of getLocalContactsSync, with the same handling of a null error and
  /// the same ownership of the result.
  /// </summary>
  public Int64_Contact_ObjectMap getContactsSync(Error error) {
    Int64_Contact_ObjectMap ret = new Int64_Contact_ObjectMap(NORSANEXToolKitPINVOKE.ContactManager_getContactsSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public Int64_Contact_ObjectMap getContactsSync() {
    Int64_Contact_ObjectMap ret = new Int64_Contact_ObjectMap(NORSANEXToolKitPINVOKE.ContactManager_getContactsSync__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// runType crosses as its underlying int value. The returned auto-pointer owns the native
  /// operation created by the call, and this single-item form does not check for a pending native
  /// exception.
  /// </summary>
  public Operation_AutoPointer open(long item, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_open__SWIG_0(swigCPtr, item, (int)runType), true);
    return ret;
  }

  /// <summary>
  /// The overloads without runType call distinct native entry points, so the run type used is
  /// settled on the native side.
  /// </summary>
  public Operation_AutoPointer open(long item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_open__SWIG_1(swigCPtr, item), true);
    return ret;
  }

  /// <summary>
  /// After the native call, this overload checks the pending-exception flag and throws the stored
  /// exception. When that happens, the already-built ret is never returned and is left to its
  /// finalizer.
  /// </summary>
  public Operation_AutoPointer open(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_open__SWIG_2(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_open__SWIG_3(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// destinationPath is passed through unchanged; this wrapper checks neither it nor items.
  /// </summary>
  public Operation_AutoPointer copyToComputerAsVCard(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToComputerAsVCard__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputerAsVCard(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToComputerAsVCard__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputerAsCSV(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToComputerAsCSV__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToComputerAsCSV(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToComputerAsCSV__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToDesktopContactApp(Int64_Vector items, string destinationPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToDesktopContactApp__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToDesktopContactApp(Int64_Vector items, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToDesktopContactApp__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the copyToComputer methods, the export overloads take no destination path; where output
  /// goes is decided natively.
  /// </summary>
  public Operation_AutoPointer exportAsVCard(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_exportAsVCard__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsVCard(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_exportAsVCard__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsCSV(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_exportAsCSV__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer exportAsCSV(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_exportAsCSV__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes contact objects rather than 64-bit ids and passes the vector's native pointer; a null
  /// vector becomes a null pointer through getCPtr.
  /// </summary>
  public Operation_AutoPointer copyToDevice(Contact_ObjectVector contacts, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToDevice__SWIG_0(swigCPtr, Contact_ObjectVector.getCPtr(contacts), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToDevice(Contact_ObjectVector contacts) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToDevice__SWIG_1(swigCPtr, Contact_ObjectVector.getCPtr(contacts)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data is handed to native code as a string; nothing here parses or validates it.
  /// </summary>
  public Operation_AutoPointer copyToDeviceFromVCardData(string data, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToDeviceFromVCardData__SWIG_0(swigCPtr, data, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copyToDeviceFromVCardData(string data) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_copyToDeviceFromVCardData__SWIG_1(swigCPtr, data), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes ids like the export methods and returns an owning auto-pointer to the native delete
  /// operation created by the call.
  /// </summary>
  public Operation_AutoPointer deleteFromDevice(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_deleteFromDevice__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer deleteFromDevice(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.ContactManager_deleteFromDevice__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base receives the pointer converted by the native upcast function, while this class keeps
  /// the original for its own calls. Under C++ inheritance the two addresses need not be equal, so
  /// each side must use its own pointer.
  /// </summary>
  internal ContactManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ContactManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The finalizer routes to Dispose, so an owning wrapper that was never disposed still frees its
  /// native object when it is collected.
  /// </summary>
  ~ContactManager() {
    Dispose();
  }

  /// <summary>
  /// Locks on the instance so that two Dispose calls cannot run the body at the same time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      // A zero handle means the object is already disposed or was built from a null pointer, and
      // control skips straight to the base call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false only drops its handle and leaves the native object
        // alive. The flag is cleared before the delete, so no later path in this method deletes
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ContactManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not anything was freed, because an object that has been disposed needs no
      // finalization.
      GC.SuppressFinalize(this);
      // Runs after this class has released its own pointer.
      base.Dispose();
    }
  }
}

}
