namespace NORSANEX {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A backup of a device, made by iTunes or by the app.
/// </summary>
public class Backup : BasicObject {
  private HandleRef swigCPtr;

  internal Backup(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Backup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Backup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Backup() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Backup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The extension of a backup saved to a file by the app (dot included).
  /// </summary>
  public static string NORSANEXTypeBackupFileExtension {
    get {
      string ret = NORSANEXToolKitPINVOKE.Backup_NORSANEXTypeBackupFileExtension_get();
      return ret;
    } 
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.Backup_name(swigCPtr);
    return ret;
  }

  public long date() {
    long ret = NORSANEXToolKitPINVOKE.Backup_date(swigCPtr);
    return ret;
  }

  public string deviceName() {
    string ret = NORSANEXToolKitPINVOKE.Backup_deviceName(swigCPtr);
    return ret;
  }

  public string deviceUDID() {
    string ret = NORSANEXToolKitPINVOKE.Backup_deviceUDID(swigCPtr);
    return ret;
  }

  public string deviceOSVersion() {
    string ret = NORSANEXToolKitPINVOKE.Backup_deviceOSVersion(swigCPtr);
    return ret;
  }

  public bool encrypted() {
    bool ret = NORSANEXToolKitPINVOKE.Backup_encrypted(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The DataSetType bits of the datasets the backup holds.
  /// </summary>
  public uint dataSets() {
    uint ret = NORSANEXToolKitPINVOKE.Backup_dataSets(swigCPtr);
    return ret;
  }

  public bool cloudBackupEnabled() {
    bool ret = NORSANEXToolKitPINVOKE.Backup_cloudBackupEnabled(swigCPtr);
    return ret;
  }

  public Operation_AutoPointer enableCloudBackupASync() {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_enableCloudBackupASync(swigCPtr), true);
    return ret;
  }

  public Operation_AutoPointer disableCloudBackupASync() {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_disableCloudBackupASync(swigCPtr), true);
    return ret;
  }

  public Operation_AutoPointer changePasswordASync() {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_changePasswordASync(swigCPtr), true);
    return ret;
  }

  public Operation_AutoPointer removePasswordASync() {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_removePasswordASync(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Removes the backup from the computer; BackupManager then announces the new list.
  /// </summary>
  public Operation_AutoPointer deleteASync() {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_deleteASync(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Backs the device up into this backup. options: BackupRestoreOption bits.
  /// </summary>
  public Operation BackupASync(uint options) {
    return new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_backupASync(swigCPtr, options), true).Operation;
  }

  /// <summary>
  /// Saves the backup as one file (NORSANEXTypeBackupFileExtension) at filePath, after backing the
  /// device up again when backupFirst is set; compressionLevel 0 is the default compression.
  /// </summary>
  public Operation SaveToFileASync(string filePath, bool backupFirst, uint compressionLevel, uint options) {
    return new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_saveToFileASync(swigCPtr, filePath, backupFirst, compressionLevel, options), true).Operation;
  }

  /// <summary>
  /// Restores the datasets named by the DataSetType bits of dataSets onto the device.
  /// </summary>
  public Operation RestoreToDeviceASync(iOSDevice device, uint dataSets, uint options) {
    Operation ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_restoreToDeviceASync(swigCPtr, iOSDevice.getCPtr(device), dataSets, options), true).Operation;
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Restores the datasets named by dataSets onto each of the devices.
  /// </summary>
  public Operation CloneToDevicesASync(List<iOSDevice> devices, uint dataSets, uint options) {
    var vector = new iOSDevice_ObjectVector();
    foreach (var device in devices) {
      vector.addObject(device);
    }
    Operation ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.Backup_cloneToDevicesASync(swigCPtr, iOSDevice_ObjectVector.getCPtr(vector), dataSets, options), true).Operation;
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string BackupName {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.name() ?? "";
    }
  }

  private System.DateTime _Date;
  public System.DateTime Date {
    get {
      if (_Date.Year < 2) {
        _Date = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(HasSwigHandle() ? this.date() : 0).ToLocalTime();
      }
      return _Date;
    }
  }

  public string DeviceName {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.deviceName() ?? "";
    }
  }

  public string DeviceUDID {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.deviceUDID() ?? "";
    }
  }

  public string DeviceOSVersion {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.deviceOSVersion() ?? "";
    }
  }

  public bool Encrypted {
    get {
      return HasSwigHandle() && this.encrypted();
    }
  }

  public uint DataSets {
    get {
      return HasSwigHandle() ? this.dataSets() : 0;
    }
  }

}

}
