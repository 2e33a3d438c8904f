/*
 * Wraps a native dataset manager, and a storage manager derived from it, in C# classes. Each class
 * holds a native pointer and forwards every call through NORSANEXToolKitPINVOKE entry points. Each
 * class keeps its own HandleRef, while its base class holds an upcast form of the same pointer.
 * Dispose runs from the most derived class down, so only the first level that owns the object
 * deletes it. Results come back as new wrappers that either own their native object (errors,
 * vectors, operations) or only borrow it (status bar data, storage items, file handles), and every
 * call taking string or vector arguments rethrows any exception recorded during the native call.
 */
namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the two managers: exposes loading state (progress value, message, in-progress flag),
/// static notification key names and trial-limit checks, each read from the native side on every
/// call rather than cached here.
/// </summary>
public class DatasetManager : BasicObject {
  /// <summary>
  /// Pointer to the native object in the form this class's entry points expect; the base class
  /// receives the upcast form instead. It becomes zero after Dispose, and getCPtr then returns that
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The raw pointer is upcast natively before it reaches BasicObject, while this class keeps the
  /// original. With cMemoryOwn true this wrapper deletes the native object in Dispose; with false
  /// it only drops its handle and leaves deletion to the real owner.
  /// </summary>
  internal DatasetManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.DatasetManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle passed to native calls; a null wrapper becomes a zero handle
  /// instead of throwing, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DatasetManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DatasetManager() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps two Dispose calls on different threads from both passing the
    // handle check and deleting the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Borrowed wrappers, created with cMemoryOwn false, skip deletion here and only zero their
        // handle.
        if(swigCMemOwn) {
          // The flag is cleared before deleting, so a repeated Dispose, or the base Dispose
          // chained below, sees false and never deletes the same object again.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_DatasetManager(swigCPtr);
        }
        // Zeroing the handle makes a second Dispose skip this block; any method called after
        // disposal passes a zero handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Chained even when the handle was already zero, so BasicObject always gets its own Dispose.
      base.Dispose();
    }
  }
  /// <summary>
  /// No value is cached in C#; each get crosses into native code and returns a fresh string, so
  /// compare these by value, not by reference.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.DatasetManager_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// Notification info key names, fetched natively on every access like ErrorDomain.
  /// </summary>
  public static string NotificationInfoKeyStatus {
    get {
      string ret = NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyStatus_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyMessage {
    get {
      string ret = NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyMessage_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyProgressPercent {
    get {
      string ret = NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyProgressPercent_get();
      return ret;
    } 
  }

  /// <summary>
  /// Each call builds a new Error wrapper created with ownership, so disposing or finalizing that
  /// wrapper deletes the native error object it holds.
  /// </summary>
  public Error error() {
    Error ret = new Error(NORSANEXToolKitPINVOKE.DatasetManager_error(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Borrowed pointer: the wrapper is created without ownership and does not free the data. It is
  /// null when the native side returns a zero pointer.
  /// </summary>
  public StatusBarData statusBarData() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.DatasetManager_statusBarData(swigCPtr);
    StatusBarData ret = (cPtr == IntPtr.Zero) ? null : new StatusBarData(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returned as an unsigned 64-bit value straight from native code, with no scaling applied here.
  /// </summary>
  public ulong progressBarCurrentValue() {
    ulong ret = NORSANEXToolKitPINVOKE.DatasetManager_progressBarCurrentValue(swigCPtr);
    return ret;
  }

  public string message() {
    string ret = NORSANEXToolKitPINVOKE.DatasetManager_message(swigCPtr);
    return ret;
  }

  public bool loadingInProgress() {
    bool ret = NORSANEXToolKitPINVOKE.DatasetManager_loadingInProgress(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Virtual, so subclasses may replace it; StorageManager keeps this one.
  /// </summary>
  public virtual void clearData() {
    NORSANEXToolKitPINVOKE.DatasetManager_clearData(swigCPtr);
  }

  /// <summary>
  /// StorageManager overrides this with its own native entry point, so a call through a
  /// DatasetManager reference to a storage manager reaches the storage version.
  /// </summary>
  public virtual void stopLoading() {
    NORSANEXToolKitPINVOKE.DatasetManager_stopLoading(swigCPtr);
  }

  /// <summary>
  /// Formatting is done entirely in native code; seconds is unsigned, so negative durations cannot
  /// be passed, and isReceived is forwarded unchanged.
  /// </summary>
  public static string getDurationText(uint seconds, bool isReceived) {
    string ret = NORSANEXToolKitPINVOKE.DatasetManager_getDurationText(seconds, isReceived);
    return ret;
  }

  /// <summary>
  /// Static like getDurationText, so it needs no manager instance; the text comes wholly from
  /// native code.
  /// </summary>
  public static string getDurationTextSmall(uint seconds) {
    string ret = NORSANEXToolKitPINVOKE.DatasetManager_getDurationTextSmall(seconds);
    return ret;
  }

  /// <summary>
  /// Three overloads: count plus refresh flag, count only (a separate native entry point), or an
  /// Int64_Vector of items. Only the vector form checks for a pending native exception.
  /// </summary>
  public bool checkIfTrialModeMaxItemsHasBeenReached(ulong selectedItems, bool refreshRemainingCount) {
    bool ret = NORSANEXToolKitPINVOKE.DatasetManager_checkIfTrialModeMaxItemsHasBeenReached__SWIG_0(swigCPtr, selectedItems, refreshRemainingCount);
    return ret;
  }

  public bool checkIfTrialModeMaxItemsHasBeenReached(ulong selectedItems) {
    bool ret = NORSANEXToolKitPINVOKE.DatasetManager_checkIfTrialModeMaxItemsHasBeenReached__SWIG_1(swigCPtr, selectedItems);
    return ret;
  }

  public bool checkIfTrialModeMaxItemsHasBeenReached(Int64_Vector items) {
    bool ret = NORSANEXToolKitPINVOKE.DatasetManager_checkIfTrialModeMaxItemsHasBeenReached__SWIG_2(swigCPtr, Int64_Vector.getCPtr(items));
    // The result is already read when the pending exception is rethrown, so on failure ret is
    // discarded.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These two codes are read once from native code when the type is initialized and stay fixed,
  /// unlike the string properties above, which are read on every access.
  /// </summary>
  public static readonly int ErrorCodeDeviceNotConnected = NORSANEXToolKitPINVOKE.DatasetManager_ErrorCodeDeviceNotConnected_get();
  public static readonly int ErrorCodeDBNotReadable = NORSANEXToolKitPINVOKE.DatasetManager_ErrorCodeDBNotReadable_get();
  /// <summary>
  /// Numbering starts explicitly at 1, giving values 1, 2 and 3; default(NotificationStatus), which
  /// is 0, matches none of them.
  /// </summary>
  public enum NotificationStatus {
    NotificationStatusDataUpdateStarted = 1,
    NotificationStatusDataUpdateInProgress,
    NotificationStatusDataUpdateEnded
  }

}

/// <summary>
/// File-system style operations on StorageItem trees. Most operations come in item, item-vector,
/// URL and URL-vector forms, each with and without a run type. Every operation that returns an
/// Operation_AutoPointer hands its caller an owned wrapper.
/// </summary>
public class StorageManager : DatasetManager {
  /// <summary>
  /// Separate from DatasetManager's field of the same name: this one holds the StorageManager form
  /// of the pointer, and the base holds the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast here for DatasetManager, whose constructor upcasts again for
  /// BasicObject, so each level holds the form its own native functions take.
  /// </summary>
  internal StorageManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StorageManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StorageManager() {
    Dispose();
  }

  public override void Dispose() {
    // Runs before the base Dispose. For an owned wrapper, delete_StorageManager runs once and
    // clears swigCMemOwn, so DatasetManager.Dispose then only zeroes its own handle and
    // delete_DatasetManager is never called.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// Static string on this class, separate from DatasetManager.ErrorDomain, with its own native
  /// getter; like the others, it is fetched on every access.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageManager_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationStorageUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageManager_NotificationStorageUpdate_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyStorageItem {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageManager_NotificationInfoKeyStorageItem_get();
      return ret;
    } 
  }

  /// <summary>
  /// Returns a borrowed item, null when the native side has no root pointer; disposing the returned
  /// wrapper never deletes the native item.
  /// </summary>
  public StorageItem rootItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageManager_rootItem(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Virtual, unlike rootItem; its result is likewise borrowed and may be null.
  /// </summary>
  public virtual StorageItem createRootItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageManager_createRootItem(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public override void stopLoading() {
    NORSANEXToolKitPINVOKE.StorageManager_stopLoading(swigCPtr);
  }

  /// <summary>
  /// Returns nothing and reports no result here. The item form does not check for a pending
  /// exception, while the URL form below does.
  /// </summary>
  public void getDirectoryChildrenASync(StorageItem item) {
    NORSANEXToolKitPINVOKE.StorageManager_getDirectoryChildrenASync__SWIG_0(swigCPtr, StorageItem.getCPtr(item));
  }

  public void getDirectoryChildrenASync(string url) {
    NORSANEXToolKitPINVOKE.StorageManager_getDirectoryChildrenASync__SWIG_1(swigCPtr, url);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned vector is owned by its wrapper and freed when that wrapper is disposed. The Error
  /// is passed by handle, so a null Error reaches native code as a zero pointer.
  /// </summary>
  public virtual StorageItem_ObjectVector getDirectoryChildrenSync(StorageItem item, Error error) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageManager_getDirectoryChildrenSync__SWIG_0(swigCPtr, StorageItem.getCPtr(item), Error.getCPtr(error)), true);
    return ret;
  }

  public virtual StorageItem_ObjectVector getDirectoryChildrenSync(StorageItem item) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageManager_getDirectoryChildrenSync__SWIG_1(swigCPtr, StorageItem.getCPtr(item)), true);
    return ret;
  }

  /// <summary>
  /// The URL forms check for a pending exception after the vector wrapper is built; on a throw,
  /// that owned wrapper is released only by its finalizer.
  /// </summary>
  public StorageItem_ObjectVector getDirectoryChildrenSync(string url, Error error) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageManager_getDirectoryChildrenSync__SWIG_2(swigCPtr, url, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StorageItem_ObjectVector getDirectoryChildrenSync(string url) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageManager_getDirectoryChildrenSync__SWIG_3(swigCPtr, url), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// runType is cast to int for the native call, so the enum's numeric values must line up with
  /// what native code expects. The overloads without runType call separate entry points that take
  /// no run type.
  /// </summary>
  public virtual Operation_AutoPointer open(StorageItem item, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_open__SWIG_0(swigCPtr, StorageItem.getCPtr(item), (int)runType), true);
    return ret;
  }

  public virtual Operation_AutoPointer open(StorageItem item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_open__SWIG_1(swigCPtr, StorageItem.getCPtr(item)), true);
    return ret;
  }

  /// <summary>
  /// The Operation_AutoPointer wrapper is constructed before the pending-exception check, so if an
  /// exception is rethrown, that owned wrapper is released only by its finalizer.
  /// </summary>
  public virtual Operation_AutoPointer open(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_open__SWIG_2(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer open(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_open__SWIG_3(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Eight copy overloads: item vector, single item, URL, and URL vector, each with and without
  /// runType. The two single-item forms are the only ones that skip the pending-exception check.
  /// </summary>
  public virtual Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer copy(StorageItem_ObjectVector items, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, unlike the vector forms, so a subclass override of copy does not affect these
  /// overloads.
  /// </summary>
  public Operation_AutoPointer copy(StorageItem item, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_2(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(destinationItem), (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer copy(StorageItem item, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_3(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(destinationItem)), true);
    return ret;
  }

  /// <summary>
  /// A URL pair is marshaled as strings, so this form checks for a pending native exception.
  /// </summary>
  public Operation_AutoPointer copy(string url, string destinationURL, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_4(swigCPtr, url, destinationURL, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copy(string url, string destinationURL) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_5(swigCPtr, url, destinationURL), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Several source URLs, one destination URL; the vector is passed by handle, and a null
  /// String_Vector reaches native code as a zero pointer.
  /// </summary>
  public Operation_AutoPointer copy(String_Vector urls, string destinationURL, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_6(swigCPtr, String_Vector.getCPtr(urls), destinationURL, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer copy(String_Vector urls, string destinationURL) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_copy__SWIG_7(swigCPtr, String_Vector.getCPtr(urls), destinationURL), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Offered only in item form; neither overload checks for a pending native exception.
  /// </summary>
  public virtual Operation_AutoPointer saveLocalModification(StorageItem item, StorageItem targetItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_saveLocalModification__SWIG_0(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(targetItem), (int)runType), true);
    return ret;
  }

  public virtual Operation_AutoPointer saveLocalModification(StorageItem item, StorageItem targetItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_saveLocalModification__SWIG_1(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(targetItem)), true);
    return ret;
  }

  /// <summary>
  /// Vector forms of remove check for a pending exception; the single-item forms below do not.
  /// </summary>
  public virtual Operation_AutoPointer remove(StorageItem_ObjectVector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer remove(StorageItem_ObjectVector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Item form with runType; no exception check follows the native call.
  /// </summary>
  public Operation_AutoPointer remove(StorageItem item, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_2(swigCPtr, StorageItem.getCPtr(item), (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer remove(StorageItem item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_3(swigCPtr, StorageItem.getCPtr(item)), true);
    return ret;
  }

  /// <summary>
  /// URL forms are marshaled as strings and therefore check for a pending exception.
  /// </summary>
  public Operation_AutoPointer remove(string url, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_4(swigCPtr, url, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer remove(string url) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_5(swigCPtr, url), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer remove(String_Vector urls, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_6(swigCPtr, String_Vector.getCPtr(urls), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer remove(String_Vector urls) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_remove__SWIG_7(swigCPtr, String_Vector.getCPtr(urls)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Even the item-based rename checks for a pending exception, because newName is marshaled as a
  /// string.
  /// </summary>
  public virtual Operation_AutoPointer rename(StorageItem item, string newName, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_rename__SWIG_0(swigCPtr, StorageItem.getCPtr(item), newName, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer rename(StorageItem item, string newName) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_rename__SWIG_1(swigCPtr, StorageItem.getCPtr(item), newName), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer rename(string url, string newName, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_rename__SWIG_2(swigCPtr, url, newName, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer rename(string url, string newName) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_rename__SWIG_3(swigCPtr, url, newName), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// move mirrors copy's eight overloads and the same exception-check pattern: only the single-item
  /// forms skip the check.
  /// </summary>
  public virtual Operation_AutoPointer move(StorageItem_ObjectVector items, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_0(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer move(StorageItem_ObjectVector items, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_1(swigCPtr, StorageItem_ObjectVector.getCPtr(items), StorageItem.getCPtr(destinationItem)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer move(StorageItem item, StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_2(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(destinationItem), (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer move(StorageItem item, StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_3(swigCPtr, StorageItem.getCPtr(item), StorageItem.getCPtr(destinationItem)), true);
    return ret;
  }

  public Operation_AutoPointer move(string url, string destinationURL, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_4(swigCPtr, url, destinationURL, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer move(string url, string destinationURL) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_5(swigCPtr, url, destinationURL), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer move(String_Vector urls, string destinationURL, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_6(swigCPtr, String_Vector.getCPtr(urls), destinationURL, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer move(String_Vector urls, string destinationURL) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_move__SWIG_7(swigCPtr, String_Vector.getCPtr(urls), destinationURL), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The item forms of createDirectory do not check for a pending exception; the URL forms below
  /// do.
  /// </summary>
  public virtual Operation_AutoPointer createDirectory(StorageItem destinationItem, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_createDirectory__SWIG_0(swigCPtr, StorageItem.getCPtr(destinationItem), (int)runType), true);
    return ret;
  }

  public virtual Operation_AutoPointer createDirectory(StorageItem destinationItem) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_createDirectory__SWIG_1(swigCPtr, StorageItem.getCPtr(destinationItem)), true);
    return ret;
  }

  public Operation_AutoPointer createDirectory(string destinationURL, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_createDirectory__SWIG_2(swigCPtr, destinationURL, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer createDirectory(string destinationURL) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.StorageManager_createDirectory__SWIG_3(swigCPtr, destinationURL), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The handle wrapper is created without ownership, so disposing it leaves the native handle
  /// alone; it is null when native code returns a zero pointer.
  /// </summary>
  public virtual StorageItemFileHandle openFile(StorageItem item) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageManager_openFile(swigCPtr, StorageItem.getCPtr(item));
    StorageItemFileHandle ret = (cPtr == IntPtr.Zero) ? null : new StorageItemFileHandle(cPtr, false);
    return ret;
  }

  /// <summary>
  /// length and fileOffset are forwarded unchanged; the result is a borrowed handle, or null on a
  /// zero pointer.
  /// </summary>
  public virtual StorageItemFileHandle readFile(StorageItem item, uint length, ulong fileOffset) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageManager_readFile(swigCPtr, StorageItem.getCPtr(item), length, fileOffset);
    StorageItemFileHandle ret = (cPtr == IntPtr.Zero) ? null : new StorageItemFileHandle(cPtr, false);
    return ret;
  }

  /// <summary>
  /// buffer crosses as a raw pointer with no marshaling, so the caller must keep at least length
  /// bytes at that address valid for the duration of the call.
  /// </summary>
  public virtual StorageItemFileHandle writeFile(StorageItem item, IntPtr buffer, uint length, ulong fileOffset) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageManager_writeFile(swigCPtr, StorageItem.getCPtr(item), buffer, length, fileOffset);
    StorageItemFileHandle ret = (cPtr == IntPtr.Zero) ? null : new StorageItemFileHandle(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes the StorageItem, not a StorageItemFileHandle, so the native side identifies the open
  /// file by its item.
  /// </summary>
  public virtual void closeFile(StorageItem item) {
    NORSANEXToolKitPINVOKE.StorageManager_closeFile(swigCPtr, StorageItem.getCPtr(item));
  }

  /// <summary>
  /// Queries native state for the item on each call; nothing is tracked in C#.
  /// </summary>
  public virtual bool isFileOpened(StorageItem item) {
    bool ret = NORSANEXToolKitPINVOKE.StorageManager_isFileOpened(swigCPtr, StorageItem.getCPtr(item));
    return ret;
  }

  /// <summary>
  /// modificationTime is passed unchanged as a signed 64-bit value, and the native result is
  /// returned as a bool.
  /// </summary>
  public virtual bool setModificationTime(StorageItem item, long modificationTime) {
    bool ret = NORSANEXToolKitPINVOKE.StorageManager_setModificationTime(swigCPtr, StorageItem.getCPtr(item), modificationTime);
    return ret;
  }

}

}
