/*
 * Wraps a native backup operation derived from Operation. It exposes the operation's type, option
 * bits, target Backup and tool output, and starts or stops the operation through
 * NORSANEXToolKitPINVOKE. The constructor hands Operation an upcast pointer and keeps the derived
 * pointer for its own calls. Dispose zeroes the derived handle, then runs base.Dispose under the
 * same lock. Error codes are static readonly ints read from native code, and BackupType mirrors
 * the native type value.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
///Backup operation class that performs backup and restore operations.
///</summary>
public class BackupOperation : Operation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by BackupOperation_SWIGUpcast, while swigCPtr keeps
  /// the unconverted pointer for this class's own calls.
  /// </summary>
  internal BackupOperation(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.BackupOperation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(BackupOperation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BackupOperation() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited. It is cleared before the delete so that ownership is no longer
        // reported when base.Dispose runs next.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_BackupOperation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.BackupOperation_ErrorDomain_get();
      return ret;
    }
  }

  public BackupOperation.BackupType backupType() {
    // The native int is cast directly, so any value other than 0, 1 or 2 yields an unnamed
    // BackupType instead of an error.
    BackupOperation.BackupType ret = (BackupOperation.BackupType)NORSANEXToolKitPINVOKE.BackupOperation_backupType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The options are returned as raw bits, and this class defines no names for them.
  /// </summary>
  public uint backupOptionSet() {
    uint ret = NORSANEXToolKitPINVOKE.BackupOperation_backupOptionSet(swigCPtr);
    return ret;
  }

  public Backup backup() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupOperation_backup(swigCPtr);
    // A zero pointer gives null. Otherwise the Backup wrapper is unowned and must not outlive the
    // native object it points to.
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    return ret;
  }

/// <summary>
///Output from Apple's MobileBackup command.
///</summary>
  public string appleMobileBackupOutput() {
    string ret = NORSANEXToolKitPINVOKE.BackupOperation_appleMobileBackupOutput(swigCPtr);
    return ret;
  }

  public virtual void start() {
    NORSANEXToolKitPINVOKE.BackupOperation_start(swigCPtr);
  }

  public override void stop() {
    NORSANEXToolKitPINVOKE.BackupOperation_stop(swigCPtr);
  }

  public void stopBackup() {
    NORSANEXToolKitPINVOKE.BackupOperation_stopBackup(swigCPtr);
  }

  public void interfaceTypeChanged() {
    NORSANEXToolKitPINVOKE.BackupOperation_interfaceTypeChanged(swigCPtr);
  }

  /// <summary>
  /// This method is static and takes no operation handle, so any link back to a particular
  /// operation must travel through userData.
  /// </summary>
  public static void iTunesBackupCallback(SWIGTYPE_p_void cfTargetIdentifier, int percent, SWIGTYPE_p_void userData) {
    NORSANEXToolKitPINVOKE.BackupOperation_iTunesBackupCallback(SWIGTYPE_p_void.getCPtr(cfTargetIdentifier), percent, SWIGTYPE_p_void.getCPtr(userData));
  }

  public void setiTunesBackupCallbackInfo(String targetIdentifier, int percent) {
    NORSANEXToolKitPINVOKE.BackupOperation_setiTunesBackupCallbackInfo(swigCPtr, targetIdentifier, percent);
    // Any exception the native call left pending is retrieved and thrown here, after the call has
    // already run.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These fields are read once, during type initialization, whereas the ErrorDomain property calls
  /// native code on every access.
  /// </summary>
  public static readonly int ErrorCodeUnknown = NORSANEXToolKitPINVOKE.BackupOperation_ErrorCodeUnknown_get();
  public static readonly int ErrorAlreadySyncing = NORSANEXToolKitPINVOKE.BackupOperation_ErrorAlreadySyncing_get();
  public static readonly int ErrorBackupFailed = NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupFailed_get();
  public static readonly int ErrorBackupFileDoesNotExist = NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupFileDoesNotExist_get();
  public static readonly int ErrorBackupCanceled = NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupCanceled_get();
  public static readonly int ErrorRestoreFindMyiPhone = NORSANEXToolKitPINVOKE.BackupOperation_ErrorRestoreFindMyiPhone_get();
  public enum BackupType {
    BackupTypeOther = 0,
    BackupTypeBackup = 1,
    BackupTypeRestore = 2
  }

}

}
