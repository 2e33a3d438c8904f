/*
 * Wraps a native operation object reached through NORSANEXToolKitPINVOKE and manages its handle,
 * ownership and disposal. Each lower-case method forwards one call to the native side using
 * swigCPtr. The capitalized properties put a nullable cache field in front of those methods, so a
 * value set in C# wins over the native one and an instance without a handle still yields defaults.
 * The serializer and copy code fill that cache, which lets an Operation hold its values with no
 * native counterpart. Static members expose native string constants and an error code, and
 * listenOperation passes a second operation's handle across.
 */
using System;
using System.Runtime.InteropServices;
using NORSANEX.Data;


namespace NORSANEX {
public partial class Operation : BasicObject, IXSerializable
{
	/// <summary>
	/// Native pointer for this object, held in a HandleRef so the wrapper stays reachable while a
	/// native call runs. Dispose resets it to IntPtr.Zero.
	/// </summary>
	private HandleRef swigCPtr;

	/// <summary>
	/// Creates a wrapper over a zero pointer with ownership set, the same state that
	/// _CreateEmptyInstance produces.
	/// </summary>
	public Operation() : this(IntPtr.Zero, true) {
	}

	/// <summary>
	/// cMemoryOwn decides whether Dispose deletes the native object. The base class receives the
	/// pointer converted by Operation_SWIGUpcast, while swigCPtr keeps the original one.
	/// </summary>
	internal Operation(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Operation_SWIGUpcast(cPtr), cMemoryOwn) {
	  swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Lets native calls accept a null Operation: null becomes a zero HandleRef, which is how
	/// listenOperation passes a missing operation.
	/// </summary>
	internal static HandleRef getCPtr(Operation obj) {
	  return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	/// <summary>
	/// Runs only if Dispose was never called, because Dispose suppresses finalization.
	/// </summary>
	~Operation() {
	  Dispose();
	}

	public override void Dispose() {
	  // Locks on the instance so that two Dispose calls cannot both delete. Ownership is cleared
	  // before delete_Operation so that a repeated call skips the delete. The handle is zeroed
	  // whether or not it was owned, and base.Dispose runs last.
	  lock(this) {
		if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
		  swigCMemOwn = false;
		  NORSANEXToolKitPINVOKE.delete_Operation(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
		GC.SuppressFinalize(this);
		base.Dispose();
	  }
	}

	public enum CopyType {
	  CopyTypeNormal,
	  CopyTypeAtomatically
	}
	
	public enum OverwriteMode {
	  OverwriteModeRemove,
	  OverwriteModeOverwrite,
	  OverwriteModeMerge,
	  OverwriteModeSkipIfExists,
	  OverwriteModeSkipIfIdentical
	}
	
	public enum ProgressBarKind {
	  /// <summary>
	  /// Normal is 1&lt;&lt;1, which is 2, not 1. Values from the native side are cast straight to
	  /// this enum, so any other number yields an unnamed member.
	  /// </summary>
	  ProgressBarKindIndeterminate = ((int)0x0),
	  ProgressBarKindNormal = ((int)1<<1)
	}
	
	public enum RunType {
	  RunTypeASync,
	  RunTypeASyncSilent,
	  RunTypeSync
	}
	
	public enum Status {
	  StatusWaiting,
	  StatusRunning,
	  StatusSuccess,
	  StatusFailed
	}
	
	/// <summary>
	/// The members are single bits (0, 1, 2, 4, 8). The native type() returns a uint that the
	/// OperationType getter casts to this enum.
	/// </summary>
	public enum Type {
	  TypeInternal = ((int)0x0),
	  TypeOpen = ((int)1<<0),
	  TypeFileTransfer = ((int)1<<1),
	  TypeDeviceBackup = ((int)1<<2),
	  TypeMediaTransfer = ((int)1<<3)
	}
	
	// properties
	

	public Error Error {
	  // Every property below follows one pattern. A non-null cached field wins. Otherwise, without
	  // a native handle a fixed default is returned, and with one the native getter is called.
	  // Native results are not stored, so each read crosses into native code again, and for Error
	  // each read wraps a new native Error.
	  get {
		if (_Error == null) {
		  if (!HasSwigHandle()) { return null; }
		  return error ();
		}
		return _Error;
	  }
	  set {
		// Setting a value overrides the native one for all later reads. For reference-typed
		// properties, assigning null restores the fallback path.
		_Error = value;
	  }
	}

	public Operation.RunType OperationRunType {
	  get {
		if (_OperationRunType == null) {
		  if (!HasSwigHandle()) { return Operation.RunType.RunTypeASync; }
		  return runType ();
		}
		return _OperationRunType.Value;
	  }
	  set {
		// Value-type setters take a non-nullable value, so once such a property is set, it never
		// reads the native value again.
		_OperationRunType = value;
	  }
	}

	public Operation.Status OperationStatus {
	  get {
		if (_OperationStatus == null) {
		  if (!HasSwigHandle()) { return Operation.Status.StatusWaiting; }
		  return status ();
		}
		return _OperationStatus.Value;
	  }
	  set {
		_OperationStatus = value;
	  }
	}

	public Operation.Type OperationType {
	  get {
		if (_OperationType == null) {
		  if (!HasSwigHandle()) { return Operation.Type.TypeInternal; }
		  return (Operation.Type)type ();
		}
		return _OperationType.Value;
	  }
	  set {
		_OperationType = value;
	  }
	}

	public bool Paused {
	  get {
		if (_Paused == null) {
		  if (!HasSwigHandle()) { return false; }
		  return paused ();
		}
		return _Paused.Value;
	  }
	  set {
		_Paused = value;
	  }
	}

	public bool Stopped {
	  get {
		if (_Stopped == null) {
		  if (!HasSwigHandle()) { return false; }
		  return stopped ();
		}
		return _Stopped.Value;
	  }
	  set {
		_Stopped = value;
	  }
	}

	public string Title {
	  get {
		if (_Title == null) {
		  // Without a handle, the string properties return "n/a" (IconPath returns an empty string
		  // instead). A null from the native side becomes an empty string, so the two cases can be
		  // told apart.
		  if (!HasSwigHandle()) { return "n/a"; }
		  return title () ?? "";
		}
		return _Title;
	  }
	  set {
		_Title = value;
	  }
	}

	public string Message {
	  get {
		if (_Message == null) {
		  if (!HasSwigHandle()) { return "n/a"; }
		  return message () ?? "";
		}
		return _Message;
	  }
	  set {
		_Message = value;
	  }
	}

	public string DestinationPath {
	  get {
		if (_DestinationPath == null) {
		  if (!HasSwigHandle()) { return "n/a"; }
		  return destinationPath () ?? "";
		}
		return _DestinationPath;
	  }
	  set {
		_DestinationPath = value;
	  }
	}

	public string DestinationFileType {
	  get {
		if (_DestinationFileType == null) {
		  if (!HasSwigHandle()) { return "n/a"; }
		  return destinationFileType () ?? "";
		}
		return _DestinationFileType;
	  }
	  set {
		_DestinationFileType = value;
	  }
	}

	public string[] DestinationFilenames {
	  get {
		if (_DestinationFilenames == null) {
		  if (!HasSwigHandle()) { return new string[]{}; }
		  // Builds a new managed array from the native String_Vector on each read. That vector
		  // wrapper is created with ownership true.
		  return destinationFilenames ().ToArray();
		}
		return _DestinationFilenames;
	  }
	  set {
		_DestinationFilenames = value;
	  }
	}

	public Operation.ProgressBarKind OperationProgressBarKind {
	  get {
		if (_OperationProgressBarKind == null) {
		  if (!HasSwigHandle()) { return Operation.ProgressBarKind.ProgressBarKindIndeterminate; }
		  return progressBarKind ();
		}
		return _OperationProgressBarKind.Value;
	  }
	  set {
		_OperationProgressBarKind = value;
	  }
	}

	public ulong ProgressBarMaxValue {
	  get {
		if (_ProgressBarMaxValue == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return progressBarMaxValue ();
		}
		return _ProgressBarMaxValue.Value;
	  }
	  set {
		_ProgressBarMaxValue = value;
	  }
	}

	public ulong ProgressBarCurrentValue {
	  get {
		if (_ProgressBarCurrentValue == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return progressBarCurrentValue ();
		}
		return _ProgressBarCurrentValue.Value;
	  }
	  set {
		_ProgressBarCurrentValue = value;
	  }
	}

	public ulong TotalItems {
	  get {
		if (_TotalItems == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return totalItems ();
		}
		return _TotalItems.Value;
	  }
	  set {
		_TotalItems = value;
	  }
	}

	public ulong CurrentItem {
	  get {
		if (_CurrentItem == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return currentItem ();
		}
		return _CurrentItem.Value;
	  }
	  set {
		_CurrentItem = value;
	  }
	}

	public ulong RemainingItems {
	  get {
		if (_RemainingItems == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return remainingItems ();
		}
		return _RemainingItems.Value;
	  }
	  set {
		_RemainingItems = value;
	  }
	}

	public ulong TotalBytes {
	  get {
		if (_TotalBytes == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return totalBytes ();
		}
		return _TotalBytes.Value;
	  }
	  set {
		_TotalBytes = value;
	  }
	}

	public ulong ProcessedBytes {
	  get {
		if (_ProcessedBytes == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return processedBytes ();
		}
		return _ProcessedBytes.Value;
	  }
	  set {
		_ProcessedBytes = value;
	  }
	}

	public ulong RemainingBytes {
	  get {
		if (_RemainingBytes == null) {
		  if (!HasSwigHandle()) { return 0; }
		  return remainingBytes ();
		}
		return _RemainingBytes.Value;
	  }
	  set {
		_RemainingBytes = value;
	  }
	}

	public string StringResult {
	  get {
		if (_StringResult == null) {
		  if (!HasSwigHandle()) { return "n/a"; }
		  return stringResult () ?? "";
		}
		return _StringResult;
	  }
	  set {
		_StringResult = value;
	  }
	}

	public string UUID {
	  get {
		if (_UUID == null) {
		  if (!HasSwigHandle()) { return "n/a"; }
		  return uuid () ?? "";
		}
		return _UUID;
	  }
	  set {
		_UUID = value;
	  }
	}

	public string IconPath {
	  get {
		if (_IconPath == null) {
		  if (!HasSwigHandle()) { return ""; }
		  return iconPath () ?? "";
		}
		return _IconPath;
	  }
	  set {
		_IconPath = value;
	  }
	}

	/// <summary>
	/// Cache fields, where null means no override. Value types use nullable wrappers so an explicit
	/// false or zero can be told apart from a value that was never set.
	/// </summary>
	private Error _Error;
	private Operation.RunType? _OperationRunType;
	private Operation.Status? _OperationStatus;
	private Operation.Type? _OperationType;
	private bool? _Paused;
	private bool? _Stopped;
	private string _Title;
	private string _Message;
	private string _DestinationPath;
	private string _DestinationFileType;
	private string[] _DestinationFilenames;
	private Operation.ProgressBarKind? _OperationProgressBarKind;
	private ulong? _ProgressBarMaxValue;
	private ulong? _ProgressBarCurrentValue;
	private ulong? _TotalItems;
	private ulong? _CurrentItem;
	private ulong? _RemainingItems;
	private ulong? _TotalBytes;
	private ulong? _ProcessedBytes;
	private ulong? _RemainingBytes;
	private string _StringResult;
	private string _UUID;
	private string _IconPath;

  /// <summary>
  /// Each static string getter calls the native side on every access; nothing is cached.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationOperationStarted {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationOperationStarted_get();
      return ret;
    } 
  }

  public static string NotificationOperationInProgress {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationOperationInProgress_get();
      return ret;
    } 
  }

  public static string NotificationOperationPaused {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationOperationPaused_get();
      return ret;
    } 
  }

  public static string NotificationOperationResumed {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationOperationResumed_get();
      return ret;
    } 
  }

  public static string NotificationOperationWillEnd {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationOperationWillEnd_get();
      return ret;
    } 
  }

  public static string NotificationOperationEnded {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationOperationEnded_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyOperation {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyOperation_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyMessage {
    get {
      string ret = NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyMessage_get();
      return ret;
    } 
  }

  public Error error() {
    // The Error wrapper is created with ownership true, so disposing it frees the native object it
    // wraps.
    Error ret = new Error(NORSANEXToolKitPINVOKE.Operation_error(swigCPtr), true);
    return ret;
  }

  public Operation.RunType runType() {
    Operation.RunType ret = (Operation.RunType)NORSANEXToolKitPINVOKE.Operation_runType(swigCPtr);
    return ret;
  }

  public Operation.Status status() {
    Operation.Status ret = (Operation.Status)NORSANEXToolKitPINVOKE.Operation_status(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the raw uint; only the OperationType property casts it to Operation.Type.
  /// </summary>
  public uint type() {
    uint ret = NORSANEXToolKitPINVOKE.Operation_type(swigCPtr);
    return ret;
  }

  /// <summary>
  /// overwriteMode, copyType, name and ignoreInternalErrors have no cached property. They are read
  /// only from the native object, and the serializer and copy code do not carry them.
  /// </summary>
  public Operation.OverwriteMode overwriteMode() {
    Operation.OverwriteMode ret = (Operation.OverwriteMode)NORSANEXToolKitPINVOKE.Operation_overwriteMode(swigCPtr);
    return ret;
  }

  public Operation.CopyType copyType() {
    Operation.CopyType ret = (Operation.CopyType)NORSANEXToolKitPINVOKE.Operation_copyType(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.Operation_name(swigCPtr);
    return ret;
  }

  public bool paused() {
    bool ret = NORSANEXToolKitPINVOKE.Operation_paused(swigCPtr);
    return ret;
  }

  public bool stopped() {
    bool ret = NORSANEXToolKitPINVOKE.Operation_stopped(swigCPtr);
    return ret;
  }

  public bool ignoreInternalErrors() {
    bool ret = NORSANEXToolKitPINVOKE.Operation_ignoreInternalErrors(swigCPtr);
    return ret;
  }

  public string uuid() {
    string ret = NORSANEXToolKitPINVOKE.Operation_uuid(swigCPtr);
    return ret;
  }

  public string title() {
    string ret = NORSANEXToolKitPINVOKE.Operation_title(swigCPtr);
    return ret;
  }

  public string message() {
    string ret = NORSANEXToolKitPINVOKE.Operation_message(swigCPtr);
    return ret;
  }

  public string destinationFileType() {
    string ret = NORSANEXToolKitPINVOKE.Operation_destinationFileType(swigCPtr);
    return ret;
  }

  public string destinationPath() {
    string ret = NORSANEXToolKitPINVOKE.Operation_destinationPath(swigCPtr);
    return ret;
  }

  public String_Vector destinationFilenames() {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.Operation_destinationFilenames(swigCPtr), true);
    return ret;
  }

  public string stringResult() {
    string ret = NORSANEXToolKitPINVOKE.Operation_stringResult(swigCPtr);
    return ret;
  }

  public string iconPath() {
    string ret = NORSANEXToolKitPINVOKE.Operation_iconPath(swigCPtr);
    return ret;
  }

  public Operation.ProgressBarKind progressBarKind() {
    Operation.ProgressBarKind ret = (Operation.ProgressBarKind)NORSANEXToolKitPINVOKE.Operation_progressBarKind(swigCPtr);
    return ret;
  }

  public ulong progressBarMaxValue() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_progressBarMaxValue(swigCPtr);
    return ret;
  }

  public ulong progressBarCurrentValue() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_progressBarCurrentValue(swigCPtr);
    return ret;
  }

  public ulong totalItems() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_totalItems(swigCPtr);
    return ret;
  }

  public ulong currentItem() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_currentItem(swigCPtr);
    return ret;
  }

  public ulong remainingItems() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_remainingItems(swigCPtr);
    return ret;
  }

  public ulong totalBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_totalBytes(swigCPtr);
    return ret;
  }

  public ulong processedBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_processedBytes(swigCPtr);
    return ret;
  }

  public ulong remainingBytes() {
    ulong ret = NORSANEXToolKitPINVOKE.Operation_remainingBytes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// stop, pause and resume act only through the native handle and leave the cached Paused and
  /// Stopped fields untouched. An override already set on those properties keeps hiding the native
  /// state.
  /// </summary>
  public virtual void stop() {
    NORSANEXToolKitPINVOKE.Operation_stop(swigCPtr);
  }

  public virtual void pause() {
    NORSANEXToolKitPINVOKE.Operation_pause(swigCPtr);
  }

  public virtual void resume() {
    NORSANEXToolKitPINVOKE.Operation_resume(swigCPtr);
  }

  public ushort progressPercent() {
    ushort ret = NORSANEXToolKitPINVOKE.Operation_progressPercent(swigCPtr);
    return ret;
  }

  public virtual bool listenOperation(Operation operation, ulong catchProgressBarAndIncrementToValue, bool catchMessage, bool catchError, bool catchTitle) {
    // Each overload forwards to its own native entry point with only the arguments given, and
    // returns the native result unchanged. The operation is passed through getCPtr, so null
    // arrives as a zero pointer.
    bool ret = NORSANEXToolKitPINVOKE.Operation_listenOperation__SWIG_0(swigCPtr, Operation.getCPtr(operation), catchProgressBarAndIncrementToValue, catchMessage, catchError, catchTitle);
    return ret;
  }

  public virtual bool listenOperation(Operation operation, ulong catchProgressBarAndIncrementToValue, bool catchMessage, bool catchError) {
    bool ret = NORSANEXToolKitPINVOKE.Operation_listenOperation__SWIG_1(swigCPtr, Operation.getCPtr(operation), catchProgressBarAndIncrementToValue, catchMessage, catchError);
    return ret;
  }

  public virtual bool listenOperation(Operation operation, ulong catchProgressBarAndIncrementToValue, bool catchMessage) {
    bool ret = NORSANEXToolKitPINVOKE.Operation_listenOperation__SWIG_2(swigCPtr, Operation.getCPtr(operation), catchProgressBarAndIncrementToValue, catchMessage);
    return ret;
  }

  public virtual bool listenOperation(Operation operation, ulong catchProgressBarAndIncrementToValue) {
    bool ret = NORSANEXToolKitPINVOKE.Operation_listenOperation__SWIG_3(swigCPtr, Operation.getCPtr(operation), catchProgressBarAndIncrementToValue);
    return ret;
  }

  public virtual bool listenOperation(Operation operation) {
    bool ret = NORSANEXToolKitPINVOKE.Operation_listenOperation__SWIG_4(swigCPtr, Operation.getCPtr(operation));
    return ret;
  }

  /// <summary>
  /// Read once, when the type is initialized, unlike the static string properties above, which call
  /// the native side on each access.
  /// </summary>
  public static readonly int ErrorCodeCanceled = NORSANEXToolKitPINVOKE.Operation_ErrorCodeCanceled_get();
}

}
