/*
 * Wraps a native local file-system manager so managed code can query and change files through the
 * NORSANEXToolKitPINVOKE entry points. Each method passes the stored native handle and its
 * converted arguments to one native function, then wraps the result. Enums cross as ints, wrapper
 * objects cross as their handles, and null wrappers cross as zero pointers. Actions such as copy,
 * remove, rename and createDirectory return an owning Operation_AutoPointer, queries return plain
 * values, and openFile, readFile, writeFile, setFilePosition and closeFile share a native stream
 * handle that the caller passes from call to call. Most path-taking calls rethrow an exception the
 * native side left pending, while totalBytes, freeBytes and the stream calls after openFile do not
 * check; native memory is freed by Dispose or the finalizer only when this wrapper owns it.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class LocalFSManager : FSManager
{
    /// <summary>
    /// Native handle for this object as its own type. The HandleRef also holds this wrapper, so the
    /// wrapper is not collected while a native call that uses the handle is running. Dispose resets
    /// it to a zero handle.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Gives the native handle of obj, or a zero handle when obj is null, so callers can pass a
    /// missing manager to native code as a null pointer without a NullReferenceException. It hides
    /// the base getCPtr with new, so the static type named at the call site picks which version
    /// runs.
    /// </summary>
    internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(LocalFSManager obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs Dispose when the wrapper is collected without an explicit Dispose call, so owned native
    /// memory is still released.
    /// </summary>
    ~LocalFSManager() {
        Dispose();
    }

    public override void Dispose() {
      // Locking on this keeps two concurrent Dispose calls from both passing the handle check and
      // deleting the native object twice.
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          // The native delete happens only when this wrapper owns the memory. Wrappers built with
          // cMemoryOwn false only drop their handle.
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete, so a later Dispose sees false and
            // does not delete again.
            swigCMemOwn = false;
            NORSANEXToolKitPINVOKE.delete_LocalFSManager(swigCPtr);
          }
          // Zeroing the handle makes any second Dispose skip this whole block. Any later method
          // call passes this zero handle to native code.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // After cleanup the finalizer has nothing left to do, so it is suppressed. When Dispose is
        // itself running from the finalizer, this call has no effect.
        global::System.GC.SuppressFinalize(this);
        // The base class is disposed last, after this class has released the derived native
        // object.
        base.Dispose();
      }
    }

  /// <summary>
  /// Hides the base ErrorDomain with new, so reading it through an FSManager reference gives the
  /// base value instead. The string is fetched from native code on every read and is not cached.
  /// </summary>
  public static new string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.LocalFSManager_ErrorDomain_get();
      return ret;
    } 
  }

  public FSType fsType() {
    // The native int is cast to FSType without a range check. A number with no named member, such
    // as 2, which FSType skips, comes back as an unnamed FSType value rather than an error.
    FSType ret = (FSType)NORSANEXToolKitPINVOKE.LocalFSManager_fsType(swigCPtr);
    return ret;
  }

  public Device device() {
    global::System.IntPtr cPtr = NORSANEXToolKitPINVOKE.LocalFSManager_device(swigCPtr);
    // The Device wrapper is created with ownership false, so disposing it does not delete the
    // native device. A zero pointer from native code becomes null.
    Device ret = (cPtr == global::System.IntPtr.Zero) ? null : new Device(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Every public constructor chains to the internal one with cMemoryOwn true, so the new native
  /// object belongs to this wrapper and Dispose deletes it.
  /// </summary>
  public LocalFSManager() : this(NORSANEXToolKitPINVOKE.new_LocalFSManager__SWIG_0(), true) {
  }

  /// <summary>
  /// A null device becomes a zero pointer through getCPtr. This is the only constructor that checks
  /// for a pending native exception, so a failure while building with a root path is thrown here,
  /// after the wrapper already holds the handle.
  /// </summary>
  public LocalFSManager(FSType fsType, Device device, string rootPath) : this(NORSANEXToolKitPINVOKE.new_LocalFSManager__SWIG_1((int)fsType, Device.getCPtr(device), rootPath), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the root-path constructor but without rootPath, and no pending-exception check follows
  /// the native call.
  /// </summary>
  public LocalFSManager(FSType fsType, Device device) : this(NORSANEXToolKitPINVOKE.new_LocalFSManager__SWIG_2((int)fsType, Device.getCPtr(device)), true) {
  }

  /// <summary>
  /// fsType passes as its int value. Device and root path are left to the native overload.
  /// </summary>
  public LocalFSManager(FSType fsType) : this(NORSANEXToolKitPINVOKE.new_LocalFSManager__SWIG_3((int)fsType), true) {
  }

  /// <summary>
  /// A null error becomes a zero pointer. totalBytes and freeBytes never check for a pending native
  /// exception, so the Error argument and the ulong result are the only ways they report a failure.
  /// </summary>
  public override ulong totalBytes(Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_totalBytes__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Error-less overload; the unsigned 64-bit count is returned unchanged.
  /// </summary>
  public override ulong totalBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_totalBytes__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same pattern as totalBytes: it fills the given Error on the native side and does no exception
  /// check here.
  /// </summary>
  public override ulong freeBytes(Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_freeBytes__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Error-less freeBytes; no exception check follows the call.
  /// </summary>
  public override ulong freeBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_freeBytes__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned Operation_AutoPointer owns the native pointer (true), so disposing it releases
  /// the operation. If the native side left an exception pending, it is thrown here and no
  /// operation is returned.
  /// </summary>
  public override Operation_AutoPointer open(String_Vector filePaths, Operation.RunType runType) {
    // RunType crosses as its int value, so managed and native enum numbering must agree.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_open__SWIG_0(swigCPtr, String_Vector.getCPtr(filePaths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits runType and leaves that choice to the native overload.
  /// </summary>
  public override Operation_AutoPointer open(String_Vector filePaths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_open__SWIG_1(swigCPtr, String_Vector.getCPtr(filePaths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-path copy with every option. Each shorter overload below drops ignoreInternalErrors,
  /// then runType, then overwriteMode, and calls its own native entry point.
  /// </summary>
  public Operation_AutoPointer copy(string path, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    // Both paths are marshalled as strings, and OverwriteMode and RunType pass as ints.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_0(swigCPtr, path, destinationPath, (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops ignoreInternalErrors; otherwise it behaves like the full overload.
  /// </summary>
  public Operation_AutoPointer copy(string path, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_1(swigCPtr, path, destinationPath, (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keeps only the overwrite mode; run type and error handling come from the native overload.
  /// </summary>
  public Operation_AutoPointer copy(string path, string destinationPath, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_2(swigCPtr, path, destinationPath, (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paths only; every option is left to the native side.
  /// </summary>
  public Operation_AutoPointer copy(string path, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_3(swigCPtr, path, destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form of copy: many path pairs go in one String_String_Map, passed by its native handle,
  /// and a single owning operation comes back for all of them. A null map becomes a zero pointer.
  /// </summary>
  public Operation_AutoPointer copy(String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_4(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form without ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copy(String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_5(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form with only the overwrite mode.
  /// </summary>
  public Operation_AutoPointer copy(String_String_Map paths, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_6(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form with no options.
  /// </summary>
  public Operation_AutoPointer copy(String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copy__SWIG_7(swigCPtr, String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike copy, copyItem takes an Operation.CopyType instead of an OverwriteMode. Its shorter
  /// overloads drop trailing arguments in the same order as copy.
  /// </summary>
  public Operation_AutoPointer copyItem(string itemPath, string targetItemPath, Operation.CopyType copyType, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copyItem__SWIG_0(swigCPtr, itemPath, targetItemPath, (int)copyType, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyItem(string itemPath, string targetItemPath, Operation.CopyType copyType, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copyItem__SWIG_1(swigCPtr, itemPath, targetItemPath, (int)copyType, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keeps only the copy type.
  /// </summary>
  public Operation_AutoPointer copyItem(string itemPath, string targetItemPath, Operation.CopyType copyType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copyItem__SWIG_2(swigCPtr, itemPath, targetItemPath, (int)copyType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paths only; the native overload supplies the rest.
  /// </summary>
  public Operation_AutoPointer copyItem(string itemPath, string targetItemPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_copyItem__SWIG_3(swigCPtr, itemPath, targetItemPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// remove has a single-path form and a String_Vector form, each with and without runType. Every
  /// form returns an owning operation and rethrows a pending native exception.
  /// </summary>
  public override Operation_AutoPointer remove(string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_remove__SWIG_0(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer remove(string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_remove__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form: all paths cross as one native vector handle, and one operation covers them all.
  /// </summary>
  public override Operation_AutoPointer remove(String_Vector paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_remove__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer remove(String_Vector paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_remove__SWIG_3(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-pair rename; the map forms below take many pairs at once.
  /// </summary>
  public override Operation_AutoPointer rename(string sourcePath, string targetPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_rename__SWIG_0(swigCPtr, sourcePath, targetPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer rename(string sourcePath, string targetPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_rename__SWIG_1(swigCPtr, sourcePath, targetPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form: a null map becomes a zero pointer before the native call.
  /// </summary>
  public override Operation_AutoPointer rename(String_String_Map paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_rename__SWIG_2(swigCPtr, String_String_Map.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer rename(String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_rename__SWIG_3(swigCPtr, String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both parameters are strings, so two strings select this overload, while a string followed by a
  /// RunType selects the path-only form below.
  /// </summary>
  public override Operation_AutoPointer createDirectory(string directoryName, string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_createDirectory__SWIG_0(swigCPtr, directoryName, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name and path without runType.
  /// </summary>
  public override Operation_AutoPointer createDirectory(string directoryName, string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_createDirectory__SWIG_1(swigCPtr, directoryName, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Path-only form: directoryName is not passed separately.
  /// </summary>
  public override Operation_AutoPointer createDirectory(string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_createDirectory__SWIG_2(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer createDirectory(string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_createDirectory__SWIG_3(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form creates every listed path in one owning operation.
  /// </summary>
  public override Operation_AutoPointer createDirectory(String_Vector paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_createDirectory__SWIG_4(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Operation_AutoPointer createDirectory(String_Vector paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_createDirectory__SWIG_5(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning StorageItem_AutoPointer for one path, or throws when a native exception is
  /// pending. A null error becomes a zero pointer.
  /// </summary>
  public override StorageItem_AutoPointer storageItem(string path, Error error) {
    StorageItem_AutoPointer ret = new StorageItem_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_storageItem__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override StorageItem_AutoPointer storageItem(string path) {
    StorageItem_AutoPointer ret = new StorageItem_AutoPointer(NORSANEXToolKitPINVOKE.LocalFSManager_storageItem__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning StorageItem_ObjectVector of the items the native side reports for path.
  /// </summary>
  public override StorageItem_ObjectVector directoryChildrenWithInfo(string path, Error error) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.LocalFSManager_directoryChildrenWithInfo__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override StorageItem_ObjectVector directoryChildrenWithInfo(string path) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.LocalFSManager_directoryChildrenWithInfo__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not an override, so callers need a LocalFSManager reference rather than an FSManager one to
  /// reach this listing.
  /// </summary>
  public StorageItem_ObjectVector directoryChildrenWithInfoRecursiveAndIgnoreDirectories(string path, Error error) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.LocalFSManager_directoryChildrenWithInfoRecursiveAndIgnoreDirectories__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StorageItem_ObjectVector directoryChildrenWithInfoRecursiveAndIgnoreDirectories(string path) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.LocalFSManager_directoryChildrenWithInfoRecursiveAndIgnoreDirectories__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native bool is read first and then any pending exception is thrown, so a native failure
  /// surfaces as an exception rather than as a false that looks like a missing path.
  /// </summary>
  public override bool exists(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_exists__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool exists(string path) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_exists__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as exists: bool result, then a pending-exception check.
  /// </summary>
  public override bool isDirectory(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_isDirectory__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isDirectory(string path) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_isDirectory__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern; the optional Error is filled on the native side.
  /// </summary>
  public override bool isRegularFile(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_isRegularFile__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isRegularFile(string path) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_isRegularFile__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other type queries.
  /// </summary>
  public override bool isSymlink(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_isSymlink__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isSymlink(string path) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_isSymlink__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The time comes back as the signed 64-bit value native code returns; nothing here converts it
  /// to DateTime.
  /// </summary>
  public override long modificationTime(string path, Error error) {
    long ret = NORSANEXToolKitPINVOKE.LocalFSManager_modificationTime__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long modificationTime(string path) {
    long ret = NORSANEXToolKitPINVOKE.LocalFSManager_modificationTime__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same signed 64-bit form as modificationTime.
  /// </summary>
  public override long creationTime(string path, Error error) {
    long ret = NORSANEXToolKitPINVOKE.LocalFSManager_creationTime__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long creationTime(string path) {
    long ret = NORSANEXToolKitPINVOKE.LocalFSManager_creationTime__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Size of one path as an unsigned 64-bit value.
  /// </summary>
  public override ulong itemSize(string path, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_itemSize__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ulong itemSize(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_itemSize__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form returns one ulong for all the given paths, not a size per path.
  /// </summary>
  public override ulong itemSize(String_Vector paths, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_itemSize__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ulong itemSize(String_Vector paths) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_itemSize__SWIG_3(swigCPtr, String_Vector.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form also returns a single ulong for all the paths in the map.
  /// </summary>
  public override ulong itemSize(String_String_Map paths, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_itemSize__SWIG_4(swigCPtr, String_String_Map.getCPtr(paths), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ulong itemSize(String_String_Map paths) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_itemSize__SWIG_5(swigCPtr, String_String_Map.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count comes back unsigned, so zero is the smallest possible result.
  /// </summary>
  public override ulong childrenCount(string path, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_childrenCount__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ulong childrenCount(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.LocalFSManager_childrenCount__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values cross to native code as ints, so these numbers must match the native enum. No member
  /// uses 2.
  /// </summary>
  public enum FSType {
    FSTypeUnknown = 0,
    FSTypeLocal = 1,
    FSTypeiPod = 3,
    FSTypeiCloud = 4
  }

  /// <summary>
  /// The returned stream wrapper does not own the native object (false), so disposing it does not
  /// release the stream. In this class, closeFile is the call that takes the stream back. A zero
  /// pointer becomes null, and a pending native exception is thrown after the wrapper is built.
  /// </summary>
  public SWIGTYPE_p_boost__filesystem__fstream openFile(string path, SWIGTYPE_p_boost__filesystem__fstream__openmode mode, Error error) {
    // mode is itself a wrapper and crosses as its handle.
    global::System.IntPtr cPtr = NORSANEXToolKitPINVOKE.LocalFSManager_openFile__SWIG_0(swigCPtr, path, SWIGTYPE_p_boost__filesystem__fstream__openmode.getCPtr(mode), Error.getCPtr(error));
    SWIGTYPE_p_boost__filesystem__fstream ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_boost__filesystem__fstream(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__filesystem__fstream openFile(string path, SWIGTYPE_p_boost__filesystem__fstream__openmode mode) {
    global::System.IntPtr cPtr = NORSANEXToolKitPINVOKE.LocalFSManager_openFile__SWIG_1(swigCPtr, path, SWIGTYPE_p_boost__filesystem__fstream__openmode.getCPtr(mode));
    SWIGTYPE_p_boost__filesystem__fstream ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_boost__filesystem__fstream(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// closeFile, writeFile, readFile and setFilePosition never check for a pending native exception,
  /// so their bool or pointer result and the optional Error are their only failure signals.
  /// </summary>
  public bool closeFile(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_closeFile__SWIG_0(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor), Error.getCPtr(error));
    return ret;
  }

  public bool closeFile(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_closeFile__SWIG_1(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor));
    return ret;
  }

  /// <summary>
  /// data crosses as an opaque pointer. No length argument is passed, so native code decides how
  /// much is written.
  /// </summary>
  public bool writeFile(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor, SWIGTYPE_p_void data, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_writeFile__SWIG_0(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor), SWIGTYPE_p_void.getCPtr(data), Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Error-less form of writeFile.
  /// </summary>
  public bool writeFile(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor, SWIGTYPE_p_void data) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_writeFile__SWIG_1(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor), SWIGTYPE_p_void.getCPtr(data));
    return ret;
  }

  /// <summary>
  /// length crosses as a ulong. The returned pointer is wrapped without ownership, so disposing the
  /// result does not free the native memory, and a zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_void readFile(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor, ulong length, Error error) {
    global::System.IntPtr cPtr = NORSANEXToolKitPINVOKE.LocalFSManager_readFile__SWIG_0(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor), length, Error.getCPtr(error));
    SWIGTYPE_p_void ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Error-less form of readFile.
  /// </summary>
  public SWIGTYPE_p_void readFile(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor, ulong length) {
    global::System.IntPtr cPtr = NORSANEXToolKitPINVOKE.LocalFSManager_readFile__SWIG_1(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor), length);
    SWIGTYPE_p_void ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// position is an unsigned offset passed straight through to native code.
  /// </summary>
  public bool setFilePosition(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor, ulong position, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_setFilePosition__SWIG_0(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor), position, Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Error-less form of setFilePosition.
  /// </summary>
  public bool setFilePosition(SWIGTYPE_p_boost__filesystem__fstream fileDescriptor, ulong position) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_setFilePosition__SWIG_1(swigCPtr, SWIGTYPE_p_boost__filesystem__fstream.getCPtr(fileDescriptor), position);
    return ret;
  }

  /// <summary>
  /// Takes a long, the type modificationTime returns, so a value read there can be passed back
  /// unchanged. Unlike the stream calls it rethrows a pending native exception, and it has no
  /// Error-less overload.
  /// </summary>
  public bool setFileModificationTime(string path, long modificationTime, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalFSManager_setFileModificationTime(swigCPtr, path, modificationTime, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base class receives the pointer converted by LocalFSManager_SWIGUpcast, while this class
  /// keeps the unconverted one, so each level calls native code with the pointer type it uses.
  /// cMemoryOwn goes to the base, which holds the ownership flag that Dispose reads.
  /// </summary>
  internal LocalFSManager(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.LocalFSManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

}

}
