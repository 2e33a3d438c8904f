/*
 * Manages backups through a native manager reached via getInstance, which wraps the returned
 * pointer without ownership, so disposing that wrapper never deletes the shared native manager.
 * The class derives from DatasetManager: the constructor hands the base an upcast pointer and
 * keeps the derived pointer for its own calls, and Dispose zeroes this handle before calling
 * base.Dispose. Backup lists come back as owned String_Backup_ObjectMap wrappers, loaded either
 * asynchronously or synchronously with an optional Error, while single Backup results are unowned
 * wrappers. Static members return strings read from native code for notification names, the error
 * domain and backup folder paths.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
///Manager class that handles interacting with the backup directory, notifications issued.
/// </summary>
public class BackupManager : DatasetManager {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by BackupManager_SWIGUpcast while this class keeps the
  /// original, so each level calls native code with the pointer type it expects.
  /// </summary>
  internal BackupManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.BackupManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(BackupManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BackupManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base. Clearing it before the delete means it no longer
        // reports ownership when base.Dispose runs afterwards.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_BackupManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // This runs after this class's handle is zeroed and inside the same lock.
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.BackupManager_ErrorDomain_get();
      return ret;
    }
  }

  public static string NotificationBackupsUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.BackupManager_NotificationBackupsUpdate_get();
      return ret;
    }
  }

  public static string NotificationBackupDeviceAvailable {
    get {
      string ret = NORSANEXToolKitPINVOKE.BackupManager_NotificationBackupDeviceAvailable_get();
      return ret;
    }
  }

  public static string NotificationInfoKeyBackupDevice {
    get {
      string ret = NORSANEXToolKitPINVOKE.BackupManager_NotificationInfoKeyBackupDevice_get();
      return ret;
    }
  }

  public static BackupManager getInstance() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupManager_getInstance();
    // Ownership is false, so disposing the returned wrapper only zeroes its handle and leaves the
    // native manager alive.
    BackupManager ret = (cPtr == IntPtr.Zero) ? null : new BackupManager(cPtr, false);
    return ret;
  }

  public override void clearData() {
    NORSANEXToolKitPINVOKE.BackupManager_clearData(swigCPtr);
  }

  public String_Backup_ObjectMap backups() {
    // The returned map is owned by its wrapper and is freed when that wrapper is disposed or
    // finalized.
    String_Backup_ObjectMap ret = new String_Backup_ObjectMap(NORSANEXToolKitPINVOKE.BackupManager_backups(swigCPtr), true);
    return ret;
  }

  public void getBackupsASync() {
    NORSANEXToolKitPINVOKE.BackupManager_getBackupsASync(swigCPtr);
  }

  /// <summary>
  /// The Error's handle is passed along with the request, and a null Error becomes a zero pointer.
  /// </summary>
  public String_Backup_ObjectMap getBackupsSync(Error error) {
    String_Backup_ObjectMap ret = new String_Backup_ObjectMap(NORSANEXToolKitPINVOKE.BackupManager_getBackupsSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public String_Backup_ObjectMap getBackupsSync() {
    String_Backup_ObjectMap ret = new String_Backup_ObjectMap(NORSANEXToolKitPINVOKE.BackupManager_getBackupsSync__SWIG_1(swigCPtr), true);
    return ret;
  }

/// <summary>
///Processes a backup file.
///</summary>
/// <param name="backupFilePath">
///The backup file path.
///</param>
/// <returns>
///The added backup, or null.
///</returns>
  public Backup addBackupFileToBackups(string backupFilePath) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupManager_addBackupFileToBackups(swigCPtr, backupFilePath);
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    // The Backup wrapper is built before the pending-exception check. If an exception is thrown,
    // the wrapper is dropped unreturned, and because it is unowned, nothing native is freed.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Backup backupForDevice(iOSDevice iOSDevice) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupManager_backupForDevice(swigCPtr, iOSDevice.getCPtr(iOSDevice));
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    return ret;
  }

  public Backup createBackupForDevice(string deviceUDID) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.BackupManager_createBackupForDevice(swigCPtr, deviceUDID);
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer changeiTunesBackupLocation(string newLocation) {
    // The returned operation sits in an owned Operation_AutoPointer, so disposing that wrapper
    // releases the native auto pointer.
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.BackupManager_changeiTunesBackupLocation(swigCPtr, newLocation), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void removeBackup(Backup backup) {
    // Only the Backup's handle is passed, and a null Backup becomes a zero pointer.
    NORSANEXToolKitPINVOKE.BackupManager_removeBackup(swigCPtr, Backup.getCPtr(backup));
  }

/// <summary>
///Cleanup old backup files that were not used.
///</summary>
  public void cleanupAppBackupFolder() {
    NORSANEXToolKitPINVOKE.BackupManager_cleanupAppBackupFolder(swigCPtr);
  }

  public static string appleMobileBackupExecutablePath() {
    string ret = NORSANEXToolKitPINVOKE.BackupManager_appleMobileBackupExecutablePath();
    return ret;
  }

  public static string iTunesBackupRootPath() {
    string ret = NORSANEXToolKitPINVOKE.BackupManager_iTunesBackupRootPath();
    return ret;
  }

  public static string iTunesBackupAbsoluteRootPath() {
    string ret = NORSANEXToolKitPINVOKE.BackupManager_iTunesBackupAbsoluteRootPath();
    return ret;
  }

  public static string appBackupPath() {
    string ret = NORSANEXToolKitPINVOKE.BackupManager_appBackupPath();
    return ret;
  }

}

}
