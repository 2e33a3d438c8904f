/*
 * Wraps one native file-system manager object so that managed code can query, copy, change and
 * read files through NORSANEXToolKitPINVOKE, with one native entry point for each overload. The
 * instance keeps the native pointer in swigCPtr and passes it as the first argument of every call,
 * so all members act on the same native object and depend on it staying alive until Dispose.
 * Multi-step work such as copies, removals, renames, directory reads and size queries returns
 * AutoPointer wrappers that own their native result. Connection and file handles come back as
 * wrappers that do not own theirs. The members that take paths check the shared pending-exception
 * flag after the native call and rethrow there.
 */
namespace NORSANEX {
public class iOSFSManager : FSManager {
  /// <summary>
  /// Pointer to the native object as this derived type, kept apart from the upcast pointer the base
  /// class receives. HandleRef ties it to this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a native call that uses the handle is still running. Dispose replaces it
  /// with a zero handle, and every later call then passes a null native pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, which is the same native object viewed as the base
  /// type, together with the ownership flag; this class keeps the original pointer for its own
  /// entry points. The constructor is internal, so instances are built only inside this assembly
  /// from a native pointer that already exists. When cMemoryOwn is false, Dispose here never
  /// deletes the native object.
  /// </summary>
  internal iOSFSManager(System.IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSFSManager_SWIGUpcast(cPtr), cMemoryOwn)
	{
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}

  /// <summary>
  /// Turns a wrapper into the handle that native calls expect. A null argument yields a HandleRef
  /// holding a zero pointer, so passing null as the other manager to copyToiOSFSManager or
  /// copyFromiOSFSManager sends a null native pointer rather than throwing in managed code. A
  /// disposed wrapper also yields a zero pointer, because Dispose resets swigCPtr.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(iOSFSManager obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose on the finalizer thread only for a wrapper that was never disposed explicitly.
  /// Dispose calls GC.SuppressFinalize, so after an explicit Dispose this finalizer does not run.
  /// </summary>
  ~iOSFSManager() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object at most once, whether it is reached from user code, from the
  /// finalizer, or from both. Repeated calls are harmless on this class's side: the handle check
  /// skips the delete, but GC.SuppressFinalize and base.Dispose still run on every call.
  /// </summary>
  public override void Dispose() {
    // Locking on the instance serializes an explicit Dispose with a finalizer-driven one, so two
    // threads cannot both see a nonzero handle and delete the object twice.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // The flag is cleared before delete_iOSFSManager is called, so even a re-entrant call into
        // Dispose during the delete finds the flag false and skips a second delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSFSManager(swigCPtr);
        }
        // The handle is zeroed even when this wrapper never owned the memory, so a non-owning
        // wrapper also stops passing the old pointer once it has been disposed.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      // This runs inside the lock and after the derived handle is cleared, so the base class
      // releases its upcast view only after this class has finished with its own.
      base.Dispose();
    }
  }

  /// <summary>
  /// Read from native code on every access; nothing is cached on the managed side, so each get
  /// marshals a new string.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.iOSFSManager_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// These four codes differ from ErrorDomain: each is read from native code once, when the class's
  /// static fields are initialized on first use of the type, and is fixed for the life of the
  /// process after that.
  /// </summary>
  public static readonly int ErrorCodeCannotStartService = NORSANEXToolKitPINVOKE.iOSFSManager_ErrorCodeCannotStartService_get();
  public static readonly int ErrorCodeCannotCreateAFCConnection = NORSANEXToolKitPINVOKE.iOSFSManager_ErrorCodeCannotCreateAFCConnection_get();
  public static readonly int ErrorCodeCannotSetSecureContext = NORSANEXToolKitPINVOKE.iOSFSManager_ErrorCodeCannotSetSecureContext_get();
  public static readonly int ErrorCodeNoAppBundleID = NORSANEXToolKitPINVOKE.iOSFSManager_ErrorCodeNoAppBundleID_get();
  /// <summary>
  /// Builds a new wrapper on every call with ownership set to false, so two calls return distinct
  /// managed objects for the same native device, and neither wrapper is marked to delete the
  /// device. A zero native pointer comes back as null instead of as a wrapper around a null
  /// pointer.
  /// </summary>
  public iOSDevice iOSDevice() {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_iOSDevice(swigCPtr);
    iOSDevice ret = (cPtr == System.IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to Kind. A C# enum cast does not validate, so a native value
  /// outside 0 to 2 produces an unnamed Kind value instead of an exception.
  /// </summary>
  public Kind kind() {
    Kind ret = (Kind)NORSANEXToolKitPINVOKE.iOSFSManager_kind(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native connection pointer as an opaque non-owning wrapper, or null when the native
  /// pointer is zero. Unlike getAFCConnection, this takes no Error and no retry flag.
  /// </summary>
  public SWIGTYPE_p_void afcConnection() {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_afcConnection(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returned as a 32-bit uint, while blockSize returns a 64-bit ulong and has an overload that
  /// reports errors through an Error object.
  /// </summary>
  public uint fsBlockSize() {
    uint ret = NORSANEXToolKitPINVOKE.iOSFSManager_fsBlockSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native string is marshalled into a new managed string on each call, and no
  /// pending-exception check follows this call.
  /// </summary>
  public string appBundleID() {
    string ret = NORSANEXToolKitPINVOKE.iOSFSManager_appBundleID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the Error object's native handle so that native code can record a failure in it. The
  /// result is a non-owning opaque wrapper, or null when the native pointer is zero. The three
  /// overloads each use a separate native entry point, so the values used for omitted arguments are
  /// set on the native side and not here.
  /// </summary>
  public SWIGTYPE_p_void getAFCConnection(Error error, bool allowRetry) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_getAFCConnection__SWIG_0(swigCPtr, Error.getCPtr(error), allowRetry);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same as the overload above but without allowRetry; the retry behaviour for this form is set by
  /// the native entry point.
  /// </summary>
  public SWIGTYPE_p_void getAFCConnection(Error error) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_getAFCConnection__SWIG_1(swigCPtr, Error.getCPtr(error));
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes no Error object, so a failure shows only as a null return.
  /// </summary>
  public SWIGTYPE_p_void getAFCConnection() {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_getAFCConnection__SWIG_2(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Values are implicit and follow declaration order: KindMedia is 0, KindRoot is 1 and KindApp is
  /// 2. kind() maps native ints by that position, so reordering or inserting members would change
  /// which Kind a native value turns into.
  /// </summary>
  public enum Kind : int {
    KindMedia,
    KindRoot,
    KindApp
  }

  /// <summary>
  /// Mirrors getAFCConnection: it passes the Error handle and the retry flag to its own native
  /// entry point and wraps the result without ownership, returning null for a zero pointer.
  /// </summary>
  public SWIGTYPE_p_void refreshAFCConnection(Error error, bool allowRetry) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_refreshAFCConnection__SWIG_0(swigCPtr, Error.getCPtr(error), allowRetry);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Two-argument form with its own native entry point; allowRetry is decided natively.
  /// </summary>
  public SWIGTYPE_p_void refreshAFCConnection(Error error) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_refreshAFCConnection__SWIG_1(swigCPtr, Error.getCPtr(error));
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// No Error object, so a null return is the only sign of failure.
  /// </summary>
  public SWIGTYPE_p_void refreshAFCConnection() {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_refreshAFCConnection__SWIG_2(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the native boolean directly, with no pending-exception check.
  /// </summary>
  public bool checkAFCConnection() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_checkAFCConnection(swigCPtr);
    return ret;
  }

  /// <summary>
  /// As with checkAFCConnection, the result comes straight from native code and no exception is
  /// rethrown here.
  /// </summary>
  public bool closeAFCConnection() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_closeAFCConnection(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A plain query of native state that the caller can test before deciding whether to call
  /// refreshAFCConnection.
  /// </summary>
  public bool isRefreshAFCConnectionNeeded() {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_isRefreshAFCConnectionNeeded(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned AutoPointer is built with ownership true, so it owns the native operation object,
  /// and disposing it releases that object. RunType is passed as its underlying int. No
  /// pending-exception check follows this call.
  /// </summary>
  public iOSFSOperationGetDeviceInfo_AutoPointer deviceInfo(Operation.RunType runType) {
    iOSFSOperationGetDeviceInfo_AutoPointer ret = new iOSFSOperationGetDeviceInfo_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_deviceInfo__SWIG_0(swigCPtr, (int)runType), true);
    return ret;
  }

  /// <summary>
  /// Leaves the run type to the native overload.
  /// </summary>
  public iOSFSOperationGetDeviceInfo_AutoPointer deviceInfo() {
    iOSFSOperationGetDeviceInfo_AutoPointer ret = new iOSFSOperationGetDeviceInfo_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_deviceInfo__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Overrides the base member. The Error handle is the only error channel here, because this call
  /// is not followed by a pending-exception check.
  /// </summary>
  public override ulong totalBytes(Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_totalBytes__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Without an Error object, a failure cannot be told apart from the returned number by anything
  /// in this wrapper.
  /// </summary>
  public override ulong totalBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_totalBytes__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same pattern as totalBytes: the Error handle is passed and no pending-exception check follows.
  /// </summary>
  public override ulong freeBytes(Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_freeBytes__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public override ulong freeBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_freeBytes__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Not an override, unlike totalBytes and freeBytes, and distinct from fsBlockSize in both its
  /// return width and its native entry point.
  /// </summary>
  public ulong blockSize(Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_blockSize__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public ulong blockSize() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_blockSize__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The owning AutoPointer is built before the pending-exception check. If a native exception was
  /// recorded, it is thrown here and that already-built wrapper is dropped instead of returned. The
  /// same order of steps holds in every member below that checks the flag.
  /// </summary>
  public override Operation_AutoPointer open(String_Vector filePaths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_open__SWIG_0(swigCPtr, String_Vector.getCPtr(filePaths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-argument form; the native entry point supplies the run type.
  /// </summary>
  public override Operation_AutoPointer open(String_Vector filePaths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_open__SWIG_1(swigCPtr, String_Vector.getCPtr(filePaths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies one item off the device to destinationPath. overwriteMode and runType are passed as
  /// their underlying ints, and ignoreInternalErrors is passed through unchanged. The result is an
  /// owning AutoPointer for the operation.
  /// </summary>
  public Operation_AutoPointer copyToComputer(string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_0(swigCPtr, itemPath, destinationPath, (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops ignoreInternalErrors; its value for this form is set by the native entry point.
  /// </summary>
  public Operation_AutoPointer copyToComputer(string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_1(swigCPtr, itemPath, destinationPath, (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves both run type and ignoreInternalErrors to the native entry point.
  /// </summary>
  public Operation_AutoPointer copyToComputer(string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_2(swigCPtr, itemPath, destinationPath, (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the two paths are given; overwrite mode, run type and error handling all come from the
  /// native overload.
  /// </summary>
  public Operation_AutoPointer copyToComputer(string itemPath, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_3(swigCPtr, itemPath, destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form: the whole String_String_Map goes to native code as one handle in a single call, so
  /// all its pairs are handled by one returned operation instead of one per pair.
  /// </summary>
  public Operation_AutoPointer copyToComputer(String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_4(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form without ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyToComputer(String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_5(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form that leaves the run type to native code as well.
  /// </summary>
  public Operation_AutoPointer copyToComputer(String_String_Map paths, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_6(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form with only the map; the remaining settings come from native code.
  /// </summary>
  public Operation_AutoPointer copyToComputer(String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToComputer__SWIG_7(swigCPtr, String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from copyToComputer in taking Operation.CopyType rather than OverwriteMode, and in
  /// naming the destination targetItemPath. Both enums are passed as ints to a separate family of
  /// native entry points.
  /// </summary>
  public Operation_AutoPointer copyItemToComputer(string itemPath, string targetItemPath, Operation.CopyType copyType, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemToComputer__SWIG_0(swigCPtr, itemPath, targetItemPath, (int)copyType, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyItemToComputer(string itemPath, string targetItemPath, Operation.CopyType copyType, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemToComputer__SWIG_1(swigCPtr, itemPath, targetItemPath, (int)copyType, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the run type and ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyItemToComputer(string itemPath, string targetItemPath, Operation.CopyType copyType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemToComputer__SWIG_2(swigCPtr, itemPath, targetItemPath, (int)copyType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the source and target paths; the copy type is also chosen natively.
  /// </summary>
  public Operation_AutoPointer copyItemToComputer(string itemPath, string targetItemPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemToComputer__SWIG_3(swigCPtr, itemPath, targetItemPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reverse direction of copyToComputer, with the same argument order and int casts for
  /// overwriteMode and runType, but its own native entry points.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_0(swigCPtr, itemPath, destinationPath, (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_1(swigCPtr, itemPath, destinationPath, (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the run type and ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_2(swigCPtr, itemPath, destinationPath, (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paths only.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(string itemPath, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_3(swigCPtr, itemPath, destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form: one native call and one returned operation for every pair in the map.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_4(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form without ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_5(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form that leaves the run type to native code.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(String_String_Map paths, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_6(swigCPtr, String_String_Map.getCPtr(paths), (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map only.
  /// </summary>
  public Operation_AutoPointer copyFromComputer(String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromComputer__SWIG_7(swigCPtr, String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of copyItemToComputer in the other direction, driven by CopyType instead of
  /// OverwriteMode.
  /// </summary>
  public Operation_AutoPointer copyItemFromComputer(string itemPath, string targetItemPath, Operation.CopyType copyType, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemFromComputer__SWIG_0(swigCPtr, itemPath, targetItemPath, (int)copyType, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyItemFromComputer(string itemPath, string targetItemPath, Operation.CopyType copyType, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemFromComputer__SWIG_1(swigCPtr, itemPath, targetItemPath, (int)copyType, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the run type and ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyItemFromComputer(string itemPath, string targetItemPath, Operation.CopyType copyType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemFromComputer__SWIG_2(swigCPtr, itemPath, targetItemPath, (int)copyType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Source and target paths only.
  /// </summary>
  public Operation_AutoPointer copyItemFromComputer(string itemPath, string targetItemPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyItemFromComputer__SWIG_3(swigCPtr, itemPath, targetItemPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies between this manager and another one. The other manager's handle comes from getCPtr, so
  /// a null or disposed fileSystemManager reaches native code as a zero pointer. Both native
  /// objects must stay alive for the duration of the call.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_0(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath, (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_1(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath, (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the run type and ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_2(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath, (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Other manager and paths only.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_3(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form between two managers: both the other manager and the map are passed as native
  /// handles in one call.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_4(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form without ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_5(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form that leaves the run type to native code.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_6(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths), (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Other manager and map only.
  /// </summary>
  public Operation_AutoPointer copyToiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyToiOSFSManager__SWIG_7(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as copyToiOSFSManager, but it uses the copyFromiOSFSManager entry points; the
  /// argument order is identical.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_0(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath, (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_1(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath, (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the run type and ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_2(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath, (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Other manager and paths only.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, string itemPath, string destinationPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_3(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), itemPath, destinationPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form from another manager, with both handles passed in one call.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType, bool ignoreInternalErrors) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_4(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType, ignoreInternalErrors), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form without ignoreInternalErrors.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths, Operation.OverwriteMode overwriteMode, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_5(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths), (int)overwriteMode, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form that leaves the run type to native code.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths, Operation.OverwriteMode overwriteMode) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_6(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths), (int)overwriteMode), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Other manager and map only.
  /// </summary>
  public Operation_AutoPointer copyFromiOSFSManager(iOSFSManager fileSystemManager, String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_copyFromiOSFSManager__SWIG_7(swigCPtr, iOSFSManager.getCPtr(fileSystemManager), String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base member; the single path and run type go to the native remove entry point,
  /// and the owning operation wrapper is returned.
  /// </summary>
  public override Operation_AutoPointer remove(string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_remove__SWIG_0(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public override Operation_AutoPointer remove(string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_remove__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes every path in the vector within one returned operation.
  /// </summary>
  public override Operation_AutoPointer remove(String_Vector paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_remove__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form with the run type chosen natively.
  /// </summary>
  public override Operation_AutoPointer remove(String_Vector paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_remove__SWIG_3(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single rename from sourcePath to targetPath, returned as an owning operation.
  /// </summary>
  public override Operation_AutoPointer rename(string sourcePath, string targetPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_rename__SWIG_0(swigCPtr, sourcePath, targetPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public override Operation_AutoPointer rename(string sourcePath, string targetPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_rename__SWIG_1(swigCPtr, sourcePath, targetPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch rename: the map goes to native code as one handle.
  /// </summary>
  public override Operation_AutoPointer rename(String_String_Map paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_rename__SWIG_2(swigCPtr, String_String_Map.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map-only batch rename.
  /// </summary>
  public override Operation_AutoPointer rename(String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_rename__SWIG_3(swigCPtr, String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overloads are told apart by parameter types. For example, createDirectory("a", "b") binds
  /// here or to the next overload and sends both strings as directoryName and path, while
  /// createDirectory("a", runType) binds to the single-path overload below. Passing a run type
  /// where a second string was meant therefore changes which native entry point runs.
  /// </summary>
  public override Operation_AutoPointer createDirectory(string directoryName, string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createDirectory__SWIG_0(swigCPtr, directoryName, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-and-parent form with the run type chosen natively.
  /// </summary>
  public override Operation_AutoPointer createDirectory(string directoryName, string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createDirectory__SWIG_1(swigCPtr, directoryName, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single full-path form.
  /// </summary>
  public override Operation_AutoPointer createDirectory(string path, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createDirectory__SWIG_2(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single full-path form with the run type chosen natively.
  /// </summary>
  public override Operation_AutoPointer createDirectory(string path) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createDirectory__SWIG_3(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates every directory in the vector within one operation.
  /// </summary>
  public override Operation_AutoPointer createDirectory(String_Vector paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createDirectory__SWIG_4(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form with the run type chosen natively.
  /// </summary>
  public override Operation_AutoPointer createDirectory(String_Vector paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createDirectory__SWIG_5(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// targetPath comes before linkPath in both the managed and the native argument lists, so
  /// swapping them creates the link at the other location.
  /// </summary>
  public Operation_AutoPointer createSymlink(string targetPath, string linkPath, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createSymlink__SWIG_0(swigCPtr, targetPath, linkPath, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public Operation_AutoPointer createSymlink(string targetPath, string linkPath) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createSymlink__SWIG_1(swigCPtr, targetPath, linkPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form: all pairs in the map go to native code in one call.
  /// </summary>
  public Operation_AutoPointer createSymlink(String_String_Map paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createSymlink__SWIG_2(swigCPtr, String_String_Map.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map-only batch form.
  /// </summary>
  public Operation_AutoPointer createSymlink(String_String_Map paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_createSymlink__SWIG_3(swigCPtr, String_String_Map.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning operation, unlike setFileModificationTime, which returns a bool at once.
  /// modificationTime is passed as a 64-bit signed value without conversion.
  /// </summary>
  public Operation_AutoPointer setItemModificationTime(string path, long modificationTime, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_setItemModificationTime__SWIG_0(swigCPtr, path, modificationTime, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public Operation_AutoPointer setItemModificationTime(string path, long modificationTime) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_setItemModificationTime__SWIG_1(swigCPtr, path, modificationTime), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies one modification time to every path in the vector.
  /// </summary>
  public Operation_AutoPointer setItemModificationTime(String_Vector paths, long modificationTime, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_setItemModificationTime__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), modificationTime, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form with the run type chosen natively.
  /// </summary>
  public Operation_AutoPointer setItemModificationTime(String_Vector paths, long modificationTime) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_setItemModificationTime__SWIG_3(swigCPtr, String_Vector.getCPtr(paths), modificationTime), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a typed owning AutoPointer for the directory read instead of the generic
  /// Operation_AutoPointer used by the copy and change members.
  /// </summary>
  public iOSFSOperationReadDirectory_AutoPointer readDirectory(string path, Operation.RunType runType) {
    iOSFSOperationReadDirectory_AutoPointer ret = new iOSFSOperationReadDirectory_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_readDirectory__SWIG_0(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public iOSFSOperationReadDirectory_AutoPointer readDirectory(string path) {
    iOSFSOperationReadDirectory_AutoPointer ret = new iOSFSOperationReadDirectory_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_readDirectory__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like readDirectory, but it returns the with-info operation type and uses its own native entry
  /// points.
  /// </summary>
  public iOSFSOperationReadDirectoryWithInfos_AutoPointer readDirectoryWithInfo(string path, Operation.RunType runType) {
    iOSFSOperationReadDirectoryWithInfos_AutoPointer ret = new iOSFSOperationReadDirectoryWithInfos_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_readDirectoryWithInfo__SWIG_0(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public iOSFSOperationReadDirectoryWithInfos_AutoPointer readDirectoryWithInfo(string path) {
    iOSFSOperationReadDirectoryWithInfos_AutoPointer ret = new iOSFSOperationReadDirectoryWithInfos_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_readDirectoryWithInfo__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Typed owning wrapper for a single item's info operation.
  /// </summary>
  public iOSFSOperationGetItemInfo_AutoPointer itemInfo(string path, Operation.RunType runType) {
    iOSFSOperationGetItemInfo_AutoPointer ret = new iOSFSOperationGetItemInfo_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_itemInfo__SWIG_0(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public iOSFSOperationGetItemInfo_AutoPointer itemInfo(string path) {
    iOSFSOperationGetItemInfo_AutoPointer ret = new iOSFSOperationGetItemInfo_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_itemInfo__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs size as an operation; itemSize further below returns the number directly instead.
  /// </summary>
  public iOSFSOperationGetItemSize_AutoPointer size(string path, Operation.RunType runType) {
    iOSFSOperationGetItemSize_AutoPointer ret = new iOSFSOperationGetItemSize_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_size__SWIG_0(swigCPtr, path, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The run type comes from the native overload.
  /// </summary>
  public iOSFSOperationGetItemSize_AutoPointer size(string path) {
    iOSFSOperationGetItemSize_AutoPointer ret = new iOSFSOperationGetItemSize_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_size__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One size operation for all paths in the vector.
  /// </summary>
  public iOSFSOperationGetItemSize_AutoPointer size(String_Vector paths, Operation.RunType runType) {
    iOSFSOperationGetItemSize_AutoPointer ret = new iOSFSOperationGetItemSize_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_size__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form with the run type chosen natively.
  /// </summary>
  public iOSFSOperationGetItemSize_AutoPointer size(String_Vector paths) {
    iOSFSOperationGetItemSize_AutoPointer ret = new iOSFSOperationGetItemSize_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_size__SWIG_3(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base member. The returned StorageItem_AutoPointer is created with ownership
  /// true, and the Error handle lets native code report failure alongside the pending-exception
  /// check.
  /// </summary>
  public override StorageItem_AutoPointer storageItem(string path, Error error) {
    StorageItem_AutoPointer ret = new StorageItem_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_storageItem__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No Error object, so only a rethrown pending exception or the returned wrapper reports the
  /// outcome.
  /// </summary>
  public override StorageItem_AutoPointer storageItem(string path) {
    StorageItem_AutoPointer ret = new StorageItem_AutoPointer(NORSANEXToolKitPINVOKE.iOSFSManager_storageItem__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning StorageItem_ObjectVector built from the native result, so disposing the
  /// vector releases the native collection.
  /// </summary>
  public override StorageItem_ObjectVector directoryChildrenWithInfo(string path, Error error) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.iOSFSManager_directoryChildrenWithInfo__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override StorageItem_ObjectVector directoryChildrenWithInfo(string path) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.iOSFSManager_directoryChildrenWithInfo__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning String_Vector of child entries, built new on each call.
  /// </summary>
  public String_Vector directoryChildren(string path, Error error) {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.iOSFSManager_directoryChildren__SWIG_0(swigCPtr, path, Error.getCPtr(error)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public String_Vector directoryChildren(string path) {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.iOSFSManager_directoryChildren__SWIG_1(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answer comes back at once as a bool, but the pending-exception check still runs, so a
  /// native failure can surface as a thrown exception instead of false.
  /// </summary>
  public override bool exists(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_exists__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object; a native failure can still be rethrown here.
  /// </summary>
  public override bool exists(string path) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_exists__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as exists: a direct bool followed by the pending-exception check.
  /// </summary>
  public override bool isDirectory(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_isDirectory__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override bool isDirectory(string path) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_isDirectory__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Direct bool with the pending-exception check and an optional Error handle.
  /// </summary>
  public override bool isRegularFile(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_isRegularFile__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override bool isRegularFile(string path) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_isRegularFile__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Direct bool with the pending-exception check.
  /// </summary>
  public override bool isSymlink(string path, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_isSymlink__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override bool isSymlink(string path) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_isSymlink__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as a 64-bit signed value, the same type that setItemModificationTime and
  /// setFileModificationTime accept, so a value read here can be passed back unchanged.
  /// </summary>
  public override long modificationTime(string path, Error error) {
    long ret = NORSANEXToolKitPINVOKE.iOSFSManager_modificationTime__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override long modificationTime(string path) {
    long ret = NORSANEXToolKitPINVOKE.iOSFSManager_modificationTime__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same type and pattern as modificationTime.
  /// </summary>
  public override long creationTime(string path, Error error) {
    long ret = NORSANEXToolKitPINVOKE.iOSFSManager_creationTime__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override long creationTime(string path) {
    long ret = NORSANEXToolKitPINVOKE.iOSFSManager_creationTime__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the size number directly instead of as an operation. The three forms take a single
  /// path, a vector of paths or a map of paths, and each goes to its own native entry point.
  /// </summary>
  public override ulong itemSize(string path, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_itemSize__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override ulong itemSize(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_itemSize__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One total for all paths in the vector.
  /// </summary>
  public override ulong itemSize(String_Vector paths, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_itemSize__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form without an Error object.
  /// </summary>
  public override ulong itemSize(String_Vector paths) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_itemSize__SWIG_3(swigCPtr, String_Vector.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form; the whole map is passed as one native handle.
  /// </summary>
  public override ulong itemSize(String_String_Map paths, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_itemSize__SWIG_4(swigCPtr, String_String_Map.getCPtr(paths), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Map form without an Error object.
  /// </summary>
  public override ulong itemSize(String_String_Map paths) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_itemSize__SWIG_5(swigCPtr, String_String_Map.getCPtr(paths));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as a 64-bit unsigned count.
  /// </summary>
  public override ulong childrenCount(string path, Error error) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_childrenCount__SWIG_0(swigCPtr, path, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public override ulong childrenCount(string path) {
    ulong ret = NORSANEXToolKitPINVOKE.iOSFSManager_childrenCount__SWIG_1(swigCPtr, path);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor is wrapped without ownership, so this wrapper never releases it; closeFile is
  /// the member that takes it back. The pending-exception check runs after wrapping, so a recorded
  /// native exception drops the wrapper before it is returned.
  /// </summary>
  public SWIGTYPE_p_void openFile(string path, AFCFileOpenMode mode, Error error) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_openFile__SWIG_0(swigCPtr, path, (int)mode, Error.getCPtr(error));
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an Error object; a zero native pointer still comes back as null.
  /// </summary>
  public SWIGTYPE_p_void openFile(string path, AFCFileOpenMode mode) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_openFile__SWIG_1(swigCPtr, path, (int)mode);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the descriptor's native handle through SWIGTYPE_p_void.getCPtr. No pending-exception
  /// check follows, so failure is reported only by the bool result and the Error object.
  /// </summary>
  public bool closeFile(SWIGTYPE_p_void fileDescriptor, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_closeFile__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Without an Error object, so the bool is the only result.
  /// </summary>
  public bool closeFile(SWIGTYPE_p_void fileDescriptor) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_closeFile__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor));
    return ret;
  }

  /// <summary>
  /// Both the descriptor and the data are opaque native pointers; this wrapper does not marshal any
  /// managed buffer.
  /// </summary>
  public bool writeFile(SWIGTYPE_p_void fileDescriptor, SWIGTYPE_p_void data, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_writeFile__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), SWIGTYPE_p_void.getCPtr(data), Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public bool writeFile(SWIGTYPE_p_void fileDescriptor, SWIGTYPE_p_void data) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_writeFile__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), SWIGTYPE_p_void.getCPtr(data));
    return ret;
  }

  /// <summary>
  /// position is a 64-bit unsigned offset passed through unchanged, next to the descriptor and data
  /// handles.
  /// </summary>
  public bool writeFileAtPosition(SWIGTYPE_p_void fileDescriptor, ulong position, SWIGTYPE_p_void data, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_writeFileAtPosition__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), position, SWIGTYPE_p_void.getCPtr(data), Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public bool writeFileAtPosition(SWIGTYPE_p_void fileDescriptor, ulong position, SWIGTYPE_p_void data) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_writeFileAtPosition__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), position, SWIGTYPE_p_void.getCPtr(data));
    return ret;
  }

  /// <summary>
  /// length is a 32-bit unsigned count, while the positional variants take a 64-bit offset. The
  /// returned data pointer is wrapped without ownership and comes back as null for zero.
  /// </summary>
  public SWIGTYPE_p_void readFile(SWIGTYPE_p_void fileDescriptor, uint length, Error error) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_readFile__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), length, Error.getCPtr(error));
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Without an Error object; a null result is the only sign of failure.
  /// </summary>
  public SWIGTYPE_p_void readFile(SWIGTYPE_p_void fileDescriptor, uint length) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_readFile__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), length);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Reads length bytes starting at position in one call. The result follows the same non-owning,
  /// null-on-zero rule as readFile.
  /// </summary>
  public SWIGTYPE_p_void readFileAtPosition(SWIGTYPE_p_void fileDescriptor, ulong position, uint length, Error error) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_readFileAtPosition__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), position, length, Error.getCPtr(error));
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public SWIGTYPE_p_void readFileAtPosition(SWIGTYPE_p_void fileDescriptor, ulong position, uint length) {
    System.IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSFSManager_readFileAtPosition__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), position, length);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Moves the descriptor's position to the given 64-bit offset and reports the outcome as a bool.
  /// </summary>
  public bool setFilePosition(SWIGTYPE_p_void fileDescriptor, ulong position, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_setFilePosition__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), position, Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public bool setFilePosition(SWIGTYPE_p_void fileDescriptor, ulong position) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_setFilePosition__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), position);
    return ret;
  }

  /// <summary>
  /// Bool result straight from native code, with no pending-exception check.
  /// </summary>
  public bool lockFile(SWIGTYPE_p_void fileDescriptor, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_lockFile__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public bool lockFile(SWIGTYPE_p_void fileDescriptor) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_lockFile__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor));
    return ret;
  }

  /// <summary>
  /// Counterpart of lockFile on the same descriptor, and its result is handled the same way.
  /// </summary>
  public bool unlockFile(SWIGTYPE_p_void fileDescriptor, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_unlockFile__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor), Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// Without an Error object.
  /// </summary>
  public bool unlockFile(SWIGTYPE_p_void fileDescriptor) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_unlockFile__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(fileDescriptor));
    return ret;
  }

  /// <summary>
  /// Unlike setItemModificationTime, this has only one form, always takes an Error object and
  /// returns a bool at once instead of an operation. The pending-exception check still runs after
  /// the native call.
  /// </summary>
  public bool setFileModificationTime(string path, long modificationTime, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSFSManager_setFileModificationTime(swigCPtr, path, modificationTime, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
