/*
 * Wraps a native file-system manager behind a handle and sends each call to the matching
 * NORSANEXToolKitPINVOKE entry point. Most operations come in pairs: one takes an Error or an
 * Operation.RunType, and one does not. The calls that change things (open, remove, rename,
 * createDirectory) return an Operation_AutoPointer that owns its native operation, while the
 * queries return plain values or owning wrappers. After every call except totalBytes and
 * freeBytes, the pending-exception slot is checked, so a failure recorded on the native side is
 * thrown as a managed exception. Dispose releases the native object once and then lets BasicObject
 * release its own handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A file system reached through the toolkit, on the device or on the computer: the members its
/// iOS and local managers share.
/// </summary>
public class FSManager : BasicObject {
  /// <summary>
  /// Native pointer typed as FSManager, kept apart from the upcast pointer the base class holds. It
  /// is reset to a zero handle once released, which is what turns a second Dispose into a no-op.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by FSManager_SWIGUpcast along with the ownership flag,
  /// while this class keeps the unconverted pointer. Wrapping it in a HandleRef with this as the
  /// wrapper keeps the managed object reachable for the length of each native call.
  /// </summary>
  internal FSManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.FSManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null object maps to a zero handle, so
  /// the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(FSManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~FSManager() {
    Dispose();
  }

  /// <summary>
  /// Locks the wrapper so that the finalizer and an explicit call cannot free the native object
  /// twice. The inherited swigCMemOwn flag is cleared before delete_FSManager runs, then the handle
  /// is zeroed, and only after that does BasicObject dispose its own handle. A wrapper that does
  /// not own its object just drops the pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_FSManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Passes the error object's handle, or a zero handle when error is null, so the native side can
  /// report into it. The byte count comes back unchanged, and no pending-exception check follows
  /// the call.
  /// </summary>
  public virtual ulong totalBytes(Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_totalBytes__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public virtual ulong totalBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_totalBytes__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Follows the same pattern as totalBytes: the error handle, or a zero handle, goes in and the
  /// native count comes out unchanged.
  /// </summary>
  public virtual ulong freeBytes(Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_freeBytes__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public virtual ulong freeBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_freeBytes__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// runType is sent as its integer value. The Operation_AutoPointer is created as owner (true), so
  /// disposing or finalizing it frees the native operation. If the native call left an exception
  /// pending, it is thrown here, and the wrapper just built is not returned.
  /// </summary>
  public virtual Operation_AutoPointer open(String_Vector filePaths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_open__SWIG_0(swigCPtr, String_Vector.getCPtr(filePaths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but without a run type; the native FSManager_open__SWIG_1 decides
  /// how the operation runs.
  /// </summary>
  public virtual Operation_AutoPointer open(String_Vector filePaths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_open__SWIG_1(swigCPtr, String_Vector.getCPtr(filePaths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A literal null path does not compile here, because both the string and the String_Vector
  /// overloads accept it. Cast the null to one of the two types to choose an overload.
  /// </summary>
  public virtual Operation_AutoPointer remove(string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_remove__SWIG_0(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer remove(string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_remove__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes all the listed paths under one returned operation. String_Vector.getCPtr passes a zero
  /// handle for a null list.
  /// </summary>
  public virtual Operation_AutoPointer remove(String_Vector paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_remove__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer remove(String_Vector paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_remove__SWIG_3(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both paths go to the native side as strings, and the rename is reported through the returned
  /// owning operation, as with remove.
  /// </summary>
  public virtual Operation_AutoPointer rename(string sourcePath, string targetPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_rename__SWIG_0(swigCPtr, sourcePath, targetPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer rename(string sourcePath, string targetPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_rename__SWIG_1(swigCPtr, sourcePath, targetPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes its paths from a native String_String_Map instead of two strings. Only the map's handle
  /// crosses to the native side.
  /// </summary>
  public virtual Operation_AutoPointer rename(String_String_Map paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_rename__SWIG_2(swigCPtr, String_String_Map.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer rename(String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_rename__SWIG_3(swigCPtr, String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two overloads take two strings and two take one. With a RunType as the third argument the call
  /// binds here, while createDirectory(path, runType) binds to the one-path overload further down.
  /// </summary>
  public virtual Operation_AutoPointer createDirectory(string directoryName, string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_createDirectory__SWIG_0(swigCPtr, directoryName, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer createDirectory(string directoryName, string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_createDirectory__SWIG_1(swigCPtr, directoryName, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The one-path forms receive only path, with no separate directory name.
  /// </summary>
  public virtual Operation_AutoPointer createDirectory(string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_createDirectory__SWIG_2(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer createDirectory(string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_createDirectory__SWIG_3(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates every directory in the list under one returned operation.
  /// </summary>
  public virtual Operation_AutoPointer createDirectory(String_Vector paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_createDirectory__SWIG_4(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer createDirectory(String_Vector paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_createDirectory__SWIG_5(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning StorageItem_AutoPointer built from whatever pointer the native call gave. A
  /// pending native exception is thrown before the wrapper is returned, and error goes as a zero
  /// handle when it is null.
  /// </summary>
  public virtual StorageItem_AutoPointer storageItem(string path, Error error) {
    StorageItem_AutoPointer ret = new StorageItem_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_storageItem__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual StorageItem_AutoPointer storageItem(string path) {
    StorageItem_AutoPointer ret = new StorageItem_AutoPointer(NORSANEXToolKitPINVOKE.FSManager_storageItem__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The children come back in a StorageItem_ObjectVector that owns its native vector, so the
  /// caller must dispose it or leave it to its finalizer.
  /// </summary>
  public virtual StorageItem_ObjectVector directoryChildrenWithInfo(string path, Error error) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.FSManager_directoryChildrenWithInfo__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual StorageItem_ObjectVector directoryChildrenWithInfo(string path) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.FSManager_directoryChildrenWithInfo__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// exists, isDirectory, isRegularFile and isSymlink share one pattern: the native answer is read
  /// first, then any pending exception is thrown in its place.
  /// </summary>
  public virtual bool exists(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_exists__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool exists(string path) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_exists__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isDirectory(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_isDirectory__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isDirectory(string path) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_isDirectory__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isRegularFile(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_isRegularFile__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isRegularFile(string path) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_isRegularFile__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSymlink(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_isSymlink__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSymlink(string path) {
    bool ret = NORSANEXToolKitPINVOKE.FSManager_isSymlink__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both times come back as a raw long from the native side, with no conversion here.
  /// </summary>
  public virtual long modificationTime(string path, Error error) {
    long ret = NORSANEXToolKitPINVOKE.FSManager_modificationTime__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long modificationTime(string path) {
    long ret = NORSANEXToolKitPINVOKE.FSManager_modificationTime__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long creationTime(string path, Error error) {
    long ret = NORSANEXToolKitPINVOKE.FSManager_creationTime__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long creationTime(string path) {
    long ret = NORSANEXToolKitPINVOKE.FSManager_creationTime__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list and map overloads return one ulong for all the given paths, from a single native
  /// call.
  /// </summary>
  public virtual ulong itemSize(string path, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_itemSize__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong itemSize(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_itemSize__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong itemSize(String_Vector paths, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_itemSize__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong itemSize(String_Vector paths) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_itemSize__SWIG_3(swigCPtr, String_Vector.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong itemSize(String_String_Map paths, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_itemSize__SWIG_4(swigCPtr, String_String_Map.getCPtr(paths), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong itemSize(String_String_Map paths) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_itemSize__SWIG_5(swigCPtr, String_String_Map.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same error and pending-exception pattern as itemSize.
  /// </summary>
  public virtual ulong childrenCount(string path, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_childrenCount__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong childrenCount(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.FSManager_childrenCount__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
