// Stand-in for the native device toolkit: one static method for each entry point the SWIG
// wrappers call, written from the entry-point table. Each runs the member of the same name on the
// native object its first argument points to (see Native/Runtime.cs); constants answer values
// chosen here, unique within their class. Entry points with behaviour of their own are written in
// the other NORSANEXToolKitPINVOKE.*.cs files.
using System;
using System.Runtime.InteropServices;
using NORSANEX.Native;

namespace NORSANEX
{
  internal static partial class NORSANEXToolKitPINVOKE
  {
    // AMDeviceNotificationInfos
    public static IntPtr AMDeviceNotificationInfos_device_get(HandleRef self) { return Runtime.CallPtr(self, false, "device"); }
    public static void AMDeviceNotificationInfos_device_set(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "device", a0); }
    public static int AMDeviceNotificationInfos_message_get(HandleRef self) { return Runtime.Call<int>(self, "message"); }
    public static void AMDeviceNotificationInfos_message_set(HandleRef self, int a0) { Runtime.CallVoid(self, "message", a0); }
    public static IntPtr AMDeviceNotificationInfos_subscription_get(HandleRef self) { return Runtime.CallPtr(self, false, "subscription"); }
    public static void AMDeviceNotificationInfos_subscription_set(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "subscription", a0); }
    public static void delete_AMDeviceNotificationInfos(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_AMDeviceNotificationInfos() { return Runtime.New("AMDeviceNotificationInfos"); }

    // Backup
    public static IntPtr Backup_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr Backup_backupASync(HandleRef self, uint a0) { return Runtime.CallPtr(self, true, "backupASync", a0); }
    public static IntPtr Backup_changePasswordASync(HandleRef self) { return Runtime.CallPtr(self, true, "changePasswordASync"); }
    public static IntPtr Backup_cloneToDevicesASync(HandleRef self, HandleRef a0, uint a1, uint a2) { return Runtime.CallPtr(self, true, "cloneToDevicesASync", a0, a1, a2); }
    public static bool Backup_cloudBackupEnabled(HandleRef self) { return Runtime.Call<bool>(self, "cloudBackupEnabled"); }
    public static uint Backup_dataSets(HandleRef self) { return Runtime.Call<uint>(self, "dataSets"); }
    public static long Backup_date(HandleRef self) { return Runtime.Call<long>(self, "date"); }
    public static IntPtr Backup_deleteASync(HandleRef self) { return Runtime.CallPtr(self, true, "deleteASync"); }
    public static string Backup_deviceName(HandleRef self) { return Runtime.Call<string>(self, "deviceName"); }
    public static string Backup_deviceOSVersion(HandleRef self) { return Runtime.Call<string>(self, "deviceOSVersion"); }
    public static string Backup_deviceUDID(HandleRef self) { return Runtime.Call<string>(self, "deviceUDID"); }
    public static IntPtr Backup_disableCloudBackupASync(HandleRef self) { return Runtime.CallPtr(self, true, "disableCloudBackupASync"); }
    public static IntPtr Backup_enableCloudBackupASync(HandleRef self) { return Runtime.CallPtr(self, true, "enableCloudBackupASync"); }
    public static bool Backup_encrypted(HandleRef self) { return Runtime.Call<bool>(self, "encrypted"); }
    public static string Backup_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static IntPtr Backup_removePasswordASync(HandleRef self) { return Runtime.CallPtr(self, true, "removePasswordASync"); }
    public static IntPtr Backup_restoreToDeviceASync(HandleRef self, HandleRef a0, uint a1, uint a2) { return Runtime.CallPtr(self, true, "restoreToDeviceASync", a0, a1, a2); }
    public static IntPtr Backup_saveToFileASync(HandleRef self, string a0, bool a1, uint a2, uint a3) { return Runtime.CallPtr(self, true, "saveToFileASync", a0, a1, a2, a3); }
    public static void delete_Backup(HandleRef self) { Runtime.Free(self); }

    // BackupItem
    public static IntPtr BackupItem_SWIGUpcast(IntPtr a0) { return a0; }
    public static void delete_BackupItem(HandleRef self) { Runtime.Free(self); }

    // BackupItem_ObjectVector
    public static ulong BackupItem_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void BackupItem_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool BackupItem_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong BackupItem_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr BackupItem_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong BackupItem_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr BackupItem_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void BackupItem_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr BackupItem_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr BackupItem_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void BackupItem_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void BackupItem_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void BackupItem_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_BackupItem_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_BackupItem_ObjectVector__SWIG_0() { return Runtime.New("BackupItem_ObjectVector"); }
    public static IntPtr new_BackupItem_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("BackupItem_ObjectVector", a0); }

    // BackupManager
    public static string BackupManager_ErrorDomain_get() { return "BackupManager.ErrorDomain"; }
    public static string BackupManager_NotificationBackupDeviceAvailable_get() { return "BackupManager.NotificationBackupDeviceAvailable"; }
    public static string BackupManager_NotificationBackupsUpdate_get() { return "BackupManager.NotificationBackupsUpdate"; }
    public static string BackupManager_NotificationInfoKeyBackupDevice_get() { return "BackupManager.NotificationInfoKeyBackupDevice"; }
    public static IntPtr BackupManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr BackupManager_addBackupFileToBackups(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "addBackupFileToBackups", a0); }
    public static string BackupManager_appBackupPath() { return Runtime.Static<string>("BackupManager", "appBackupPath"); }
    public static string BackupManager_appleMobileBackupExecutablePath() { return Runtime.Static<string>("BackupManager", "appleMobileBackupExecutablePath"); }
    public static IntPtr BackupManager_backupForDevice(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "backupForDevice", a0); }
    public static IntPtr BackupManager_backups(HandleRef self) { return Runtime.CallPtr(self, true, "backups"); }
    public static IntPtr BackupManager_changeiTunesBackupLocation(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "changeiTunesBackupLocation", a0); }
    public static void BackupManager_cleanupAppBackupFolder(HandleRef self) { Runtime.CallVoid(self, "cleanupAppBackupFolder"); }
    public static void BackupManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static IntPtr BackupManager_createBackupForDevice(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "createBackupForDevice", a0); }
    public static void BackupManager_getBackupsASync(HandleRef self) { Runtime.CallVoid(self, "getBackupsASync"); }
    public static IntPtr BackupManager_getBackupsSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getBackupsSync", a0); }
    public static IntPtr BackupManager_getBackupsSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getBackupsSync"); }
    public static IntPtr BackupManager_getInstance() { return Runtime.StaticPtr("BackupManager", false, "getInstance"); }
    public static string BackupManager_iTunesBackupAbsoluteRootPath() { return Runtime.Static<string>("BackupManager", "iTunesBackupAbsoluteRootPath"); }
    public static string BackupManager_iTunesBackupRootPath() { return Runtime.Static<string>("BackupManager", "iTunesBackupRootPath"); }
    public static void BackupManager_removeBackup(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeBackup", a0); }
    public static void delete_BackupManager(HandleRef self) { Runtime.Free(self); }

    // BackupOperation
    public static int BackupOperation_ErrorAlreadySyncing_get() { return 1; }
    public static int BackupOperation_ErrorBackupCanceled_get() { return 2; }
    public static int BackupOperation_ErrorBackupFailed_get() { return 3; }
    public static int BackupOperation_ErrorBackupFileDoesNotExist_get() { return 4; }
    public static int BackupOperation_ErrorCodeUnknown_get() { return 5; }
    public static string BackupOperation_ErrorDomain_get() { return "BackupOperation.ErrorDomain"; }
    public static int BackupOperation_ErrorRestoreFindMyiPhone_get() { return 6; }
    public static IntPtr BackupOperation_SWIGUpcast(IntPtr a0) { return a0; }
    public static string BackupOperation_appleMobileBackupOutput(HandleRef self) { return Runtime.Call<string>(self, "appleMobileBackupOutput"); }
    public static IntPtr BackupOperation_backup(HandleRef self) { return Runtime.CallPtr(self, false, "backup"); }
    public static uint BackupOperation_backupOptionSet(HandleRef self) { return Runtime.Call<uint>(self, "backupOptionSet"); }
    public static int BackupOperation_backupType(HandleRef self) { return Runtime.Call<int>(self, "backupType"); }
    public static void BackupOperation_iTunesBackupCallback(HandleRef a0, int a1, HandleRef a2) { Runtime.StaticVoid("BackupOperation", "iTunesBackupCallback", a0, a1, a2); }
    public static void BackupOperation_interfaceTypeChanged(HandleRef self) { Runtime.CallVoid(self, "interfaceTypeChanged"); }
    public static void BackupOperation_setiTunesBackupCallbackInfo(HandleRef self, string a0, int a1) { Runtime.CallVoid(self, "setiTunesBackupCallbackInfo", a0, a1); }
    public static void BackupOperation_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void BackupOperation_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static void BackupOperation_stopBackup(HandleRef self) { Runtime.CallVoid(self, "stopBackup"); }
    public static void delete_BackupOperation(HandleRef self) { Runtime.Free(self); }

    // Backup_AutoPointer
    public static IntPtr Backup_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool Backup_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool Backup_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr Backup_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_Backup_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Backup_AutoPointer__SWIG_0() { return Runtime.New("Backup_AutoPointer"); }
    public static IntPtr new_Backup_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("Backup_AutoPointer", a0); }
    public static IntPtr new_Backup_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("Backup_AutoPointer", a0); }

    // Backup_ObjectVector
    public static ulong Backup_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Backup_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Backup_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Backup_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Backup_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Backup_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Backup_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Backup_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Backup_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Backup_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Backup_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Backup_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Backup_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Backup_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Backup_ObjectVector__SWIG_0() { return Runtime.New("Backup_ObjectVector"); }
    public static IntPtr new_Backup_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Backup_ObjectVector", a0); }

    // BasicObject
    public static void BasicObject_dispose(HandleRef self) { Runtime.CallVoid(self, "dispose"); }
    public static bool BasicObject_isKindOfClass(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isKindOfClass", a0); }
    public static void BasicObject_release(HandleRef self) { Runtime.CallVoid(self, "release"); }
    public static void BasicObject_retain(HandleRef self) { Runtime.CallVoid(self, "retain"); }
    public static void delete_BasicObject(HandleRef self) { Runtime.Free(self); }

    // Book
    public static IntPtr Book_SWIGUpcast(IntPtr a0) { return a0; }
    public static void delete_Book(HandleRef self) { Runtime.Free(self); }

    // Book_ObjectVector
    public static ulong Book_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Book_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Book_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Book_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Book_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Book_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Book_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Book_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Book_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Book_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Book_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Book_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Book_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Book_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Book_ObjectVector__SWIG_0() { return Runtime.New("Book_ObjectVector"); }
    public static IntPtr new_Book_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Book_ObjectVector", a0); }

    // BoostFilesystemPath
    public static void delete_BoostFilesystemPath(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_BoostFilesystemPath() { return Runtime.New("BoostFilesystemPath"); }

    // ButtonData
    public static IntPtr ButtonData_SWIGUpcast(IntPtr a0) { return a0; }
    public static void ButtonData_invokeAction(HandleRef self) { Runtime.CallVoid(self, "invokeAction"); }
    public static IntPtr ButtonData_target(HandleRef self) { return Runtime.CallPtr(self, false, "target"); }
    public static void delete_ButtonData(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ButtonData() { return Runtime.New("ButtonData"); }

    // ButtonData_ObjectVector
    public static ulong ButtonData_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void ButtonData_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool ButtonData_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong ButtonData_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr ButtonData_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong ButtonData_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr ButtonData_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void ButtonData_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr ButtonData_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr ButtonData_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void ButtonData_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void ButtonData_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void ButtonData_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_ButtonData_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ButtonData_ObjectVector__SWIG_0() { return Runtime.New("ButtonData_ObjectVector"); }
    public static IntPtr new_ButtonData_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("ButtonData_ObjectVector", a0); }

    // Call
    public static IntPtr Call_SWIGUpcast(IntPtr a0) { return a0; }
    public static string Call_address(HandleRef self) { return Runtime.Call<string>(self, "address"); }
    public static string Call_callerName(HandleRef self) { return Runtime.Call<string>(self, "callerName"); }
    public static long Call_date(HandleRef self) { return Runtime.Call<long>(self, "date"); }
    public static uint Call_duration(HandleRef self) { return Runtime.Call<uint>(self, "duration"); }
    public static string Call_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static long Call_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_Call(HandleRef self) { Runtime.Free(self); }

    // CallManager
    public static string CallManager_ErrorDomain_get() { return "CallManager.ErrorDomain"; }
    public static string CallManager_NotificationCallsUpdate_get() { return "CallManager.NotificationCallsUpdate"; }
    public static IntPtr CallManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr CallManager_callers(HandleRef self) { return Runtime.CallPtr(self, true, "callers"); }
    public static IntPtr CallManager_calls(HandleRef self) { return Runtime.CallPtr(self, true, "calls"); }
    public static IntPtr CallManager_copyToComputer__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2); }
    public static IntPtr CallManager_copyToComputer__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1); }
    public static IntPtr CallManager_exportAsCSV__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "exportAsCSV", a0, a1); }
    public static IntPtr CallManager_exportAsCSV__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "exportAsCSV", a0); }
    public static void CallManager_getCallsASync(HandleRef self) { Runtime.CallVoid(self, "getCallsASync"); }
    public static IntPtr CallManager_getCallsSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getCallsSync", a0); }
    public static IntPtr CallManager_getCallsSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getCallsSync"); }
    public static IntPtr CallManager_open__SWIG_0(HandleRef self, long a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr CallManager_open__SWIG_1(HandleRef self, long a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr CallManager_open__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr CallManager_open__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static void delete_CallManager(HandleRef self) { Runtime.Free(self); }

    // Call_ObjectVector
    public static ulong Call_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Call_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Call_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Call_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Call_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Call_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Call_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Call_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Call_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Call_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Call_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Call_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Call_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Call_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Call_ObjectVector__SWIG_0() { return Runtime.New("Call_ObjectVector"); }
    public static IntPtr new_Call_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Call_ObjectVector", a0); }

    // Caller
    public static IntPtr Caller_SWIGUpcast(IntPtr a0) { return a0; }
    public static string Caller_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static void delete_Caller(HandleRef self) { Runtime.Free(self); }

    // Caller_ObjectVector
    public static ulong Caller_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Caller_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Caller_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Caller_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Caller_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Caller_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Caller_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Caller_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Caller_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Caller_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Caller_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Caller_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Caller_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Caller_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Caller_ObjectVector__SWIG_0() { return Runtime.New("Caller_ObjectVector"); }
    public static IntPtr new_Caller_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Caller_ObjectVector", a0); }

    // Config
    public static string Config_ErrorDomain_get() { return "Config.ErrorDomain"; }
    public static IntPtr Config_SWIGUpcast(IntPtr a0) { return a0; }
    public static string Config_appID__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "appID"); }
    public static void Config_appID__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "appID", a0); }
    public static string Config_appName__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "appName"); }
    public static void Config_appName__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "appName", a0); }
    public static bool Config_appRegistered__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "appRegistered"); }
    public static void Config_appRegistered__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "appRegistered", a0); }
    public static string Config_appVersion__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "appVersion"); }
    public static void Config_appVersion__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "appVersion", a0); }
    public static string Config_cacheFolder__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "cacheFolder"); }
    public static void Config_cacheFolder__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "cacheFolder", a0); }
    public static string Config_clientID(HandleRef self) { return Runtime.Call<string>(self, "clientID"); }
    public static bool Config_contactExportAsSingleVCard__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "contactExportAsSingleVCard"); }
    public static void Config_contactExportAsSingleVCard__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "contactExportAsSingleVCard", a0); }
    public static string Config_dataExportDelimiter__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "dataExportDelimiter"); }
    public static void Config_dataExportDelimiter__SWIG_1(HandleRef self, char a0) { Runtime.CallVoid(self, "dataExportDelimiter", a0); }
    public static bool Config_displayAlliOSApps__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "displayAlliOSApps"); }
    public static void Config_displayAlliOSApps__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "displayAlliOSApps", a0); }
    public static bool Config_displayHiddenFiles__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "displayHiddenFiles"); }
    public static void Config_displayHiddenFiles__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "displayHiddenFiles", a0); }
    public static IntPtr Config_getInstance() { return Runtime.StaticPtr("Config", false, "getInstance"); }
    public static int Config_iTunesLibraryMatchingMode__SWIG_0(HandleRef self) { return Runtime.Call<int>(self, "iTunesLibraryMatchingMode"); }
    public static void Config_iTunesLibraryMatchingMode__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "iTunesLibraryMatchingMode", a0); }
    public static string Config_iTunesLibraryXMLFile__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "iTunesLibraryXMLFile"); }
    public static void Config_iTunesLibraryXMLFile__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "iTunesLibraryXMLFile", a0); }
    public static string Config_iTunesVersion__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "iTunesVersion"); }
    public static void Config_iTunesVersion__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "iTunesVersion", a0); }
    public static string Config_langForDateTime__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "langForDateTime"); }
    public static void Config_langForDateTime__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "langForDateTime", a0); }
    public static string Config_lang__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "lang"); }
    public static void Config_lang__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "lang", a0); }
    public static string Config_mobileDocumentFolder__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "mobileDocumentFolder"); }
    public static void Config_mobileDocumentFolder__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "mobileDocumentFolder", a0); }
    public static string Config_osVersion__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "osVersion"); }
    public static void Config_osVersion__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "osVersion", a0); }
    public static string Config_photoStreamFolder__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "photoStreamFolder"); }
    public static void Config_photoStreamFolder__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "photoStreamFolder", a0); }
    public static string Config_prefFolder__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "prefFolder"); }
    public static void Config_prefFolder__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "prefFolder", a0); }
    public static string Config_resourcesFolder__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "resourcesFolder"); }
    public static void Config_resourcesFolder__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "resourcesFolder", a0); }
    public static bool Config_rootPathForiOSApps__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "rootPathForiOSApps"); }
    public static void Config_rootPathForiOSApps__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "rootPathForiOSApps", a0); }
    public static string Config_tempFolder__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "tempFolder"); }
    public static void Config_tempFolder__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "tempFolder", a0); }
    public static string Config_toolKitResourceFolder__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "toolKitResourceFolder"); }
    public static void Config_toolKitResourceFolder__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "toolKitResourceFolder", a0); }
    public static bool Config_trackingEnabled__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "trackingEnabled"); }
    public static void Config_trackingEnabled__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "trackingEnabled", a0); }
    public static string Config_trackingID__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "trackingID"); }
    public static void Config_trackingID__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "trackingID", a0); }
    public static void delete_Config(HandleRef self) { Runtime.Free(self); }

    // Contac_AutoPointer
    public static IntPtr Contac_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool Contac_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool Contac_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr Contac_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_Contac_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Contac_AutoPointer__SWIG_0() { return Runtime.New("Contac_AutoPointer"); }
    public static IntPtr new_Contac_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("Contac_AutoPointer", a0); }
    public static IntPtr new_Contac_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("Contac_AutoPointer", a0); }

    // Contact
    public static IntPtr Contact_SWIGUpcast(IntPtr a0) { return a0; }
    public static long Contact_birthday(HandleRef self) { return Runtime.Call<long>(self, "birthday"); }
    public static string Contact_contactName(HandleRef self) { return Runtime.Call<string>(self, "contactName"); }
    public static IntPtr Contact_contactsFromVCardData(HandleRef a0, string a1) { return Runtime.StaticPtr("Contact", true, "contactsFromVCardData", a0, a1); }
    public static IntPtr Contact_contactsFromVCardFile(HandleRef a0, string a1) { return Runtime.StaticPtr("Contact", true, "contactsFromVCardFile", a0, a1); }
    public static long Contact_creationDate(HandleRef self) { return Runtime.Call<long>(self, "creationDate"); }
    public static string Contact_department(HandleRef self) { return Runtime.Call<string>(self, "department"); }
    public static IntPtr Contact_details(HandleRef self) { return Runtime.CallPtr(self, true, "details"); }
    public static IntPtr Contact_detailsIDs(HandleRef self) { return Runtime.CallPtr(self, true, "detailsIDs"); }
    public static string Contact_displayName(HandleRef self) { return Runtime.Call<string>(self, "displayName"); }
    public static string Contact_exportAsCSV(HandleRef self, string a0) { return Runtime.Call<string>(self, "exportAsCSV", a0); }
    public static string Contact_exportAsVCard(HandleRef self) { return Runtime.Call<string>(self, "exportAsVCard"); }
    public static string Contact_firstName(HandleRef self) { return Runtime.Call<string>(self, "firstName"); }
    public static string Contact_firstPhonetic(HandleRef self) { return Runtime.Call<string>(self, "firstPhonetic"); }
    public static string Contact_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static string Contact_imagePath(HandleRef self) { return Runtime.Call<string>(self, "imagePath"); }
    public static string Contact_jobTitle(HandleRef self) { return Runtime.Call<string>(self, "jobTitle"); }
    public static int Contact_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static string Contact_lastName(HandleRef self) { return Runtime.Call<string>(self, "lastName"); }
    public static string Contact_lastPhonetic(HandleRef self) { return Runtime.Call<string>(self, "lastPhonetic"); }
    public static string Contact_maidenName(HandleRef self) { return Runtime.Call<string>(self, "maidenName"); }
    public static string Contact_middleName(HandleRef self) { return Runtime.Call<string>(self, "middleName"); }
    public static string Contact_middlePhonetic(HandleRef self) { return Runtime.Call<string>(self, "middlePhonetic"); }
    public static long Contact_modificationDate(HandleRef self) { return Runtime.Call<long>(self, "modificationDate"); }
    public static string Contact_nickname(HandleRef self) { return Runtime.Call<string>(self, "nickname"); }
    public static string Contact_note(HandleRef self) { return Runtime.Call<string>(self, "note"); }
    public static string Contact_organization(HandleRef self) { return Runtime.Call<string>(self, "organization"); }
    public static string Contact_prefix(HandleRef self) { return Runtime.Call<string>(self, "prefix"); }
    public static IntPtr Contact_store(HandleRef self) { return Runtime.CallPtr(self, false, "store"); }
    public static string Contact_suffix(HandleRef self) { return Runtime.Call<string>(self, "suffix"); }
    public static long Contact_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_Contact(HandleRef self) { Runtime.Free(self); }

    // ContactAPI
    public static IntPtr ContactAPI_ContactFromIContactFile(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "ContactFromIContactFile", a0); }
    public static bool ContactAPI_CreateNewContact(HandleRef self, HandleRef a0, string a1) { return Runtime.Call<bool>(self, "CreateNewContact", a0, a1); }
    public static string ContactAPI_GetContactFilenameAsString(HandleRef self, HandleRef a0) { return Runtime.Call<string>(self, "GetContactFilenameAsString", a0); }
    public static string ContactAPI_GetContactsFolderAsString(HandleRef self) { return Runtime.Call<string>(self, "GetContactsFolderAsString"); }
    public static IntPtr ContactAPI_getContacts(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "getContacts", a0, a1); }
    public static IntPtr ContactAPI_getInstance() { return Runtime.StaticPtr("ContactAPI", false, "getInstance"); }
    public static void delete_ContactAPI(HandleRef self) { Runtime.Free(self); }

    // ContactDetail
    public static IntPtr ContactDetail_SWIGUpcast(IntPtr a0) { return a0; }
    public static string ContactDetail_address(HandleRef self) { return Runtime.Call<string>(self, "address"); }
    public static string ContactDetail_city(HandleRef self) { return Runtime.Call<string>(self, "city"); }
    public static IntPtr ContactDetail_contact(HandleRef self) { return Runtime.CallPtr(self, false, "contact"); }
    public static string ContactDetail_country(HandleRef self) { return Runtime.Call<string>(self, "country"); }
    public static string ContactDetail_countryCode(HandleRef self) { return Runtime.Call<string>(self, "countryCode"); }
    public static long ContactDetail_date(HandleRef self) { return Runtime.Call<long>(self, "date"); }
    public static int ContactDetail_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static string ContactDetail_label(HandleRef self) { return Runtime.Call<string>(self, "label"); }
    public static string ContactDetail_service(HandleRef self) { return Runtime.Call<string>(self, "service"); }
    public static string ContactDetail_state(HandleRef self) { return Runtime.Call<string>(self, "state"); }
    public static string ContactDetail_street(HandleRef self) { return Runtime.Call<string>(self, "street"); }
    public static long ContactDetail_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static string ContactDetail_username(HandleRef self) { return Runtime.Call<string>(self, "username"); }
    public static string ContactDetail_value(HandleRef self) { return Runtime.Call<string>(self, "value"); }
    public static string ContactDetail_zip(HandleRef self) { return Runtime.Call<string>(self, "zip"); }
    public static void delete_ContactDetail(HandleRef self) { Runtime.Free(self); }

    // ContactDetail_ObjectVector
    public static ulong ContactDetail_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void ContactDetail_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool ContactDetail_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong ContactDetail_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr ContactDetail_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong ContactDetail_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr ContactDetail_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void ContactDetail_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr ContactDetail_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr ContactDetail_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void ContactDetail_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void ContactDetail_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void ContactDetail_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_ContactDetail_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactDetail_ObjectVector__SWIG_0() { return Runtime.New("ContactDetail_ObjectVector"); }
    public static IntPtr new_ContactDetail_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("ContactDetail_ObjectVector", a0); }

    // ContactGroup
    public static IntPtr ContactGroup_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr ContactGroup_contacts(HandleRef self) { return Runtime.CallPtr(self, true, "contacts"); }
    public static string ContactGroup_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static IntPtr ContactGroup_store(HandleRef self) { return Runtime.CallPtr(self, false, "store"); }
    public static long ContactGroup_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_ContactGroup(HandleRef self) { Runtime.Free(self); }

    // ContactGroup_ObjectVector
    public static ulong ContactGroup_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void ContactGroup_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool ContactGroup_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong ContactGroup_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr ContactGroup_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong ContactGroup_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr ContactGroup_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void ContactGroup_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr ContactGroup_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr ContactGroup_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void ContactGroup_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void ContactGroup_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void ContactGroup_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_ContactGroup_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactGroup_ObjectVector__SWIG_0() { return Runtime.New("ContactGroup_ObjectVector"); }
    public static IntPtr new_ContactGroup_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("ContactGroup_ObjectVector", a0); }

    // ContactManager
    public static string ContactManager_ErrorDomain_get() { return "ContactManager.ErrorDomain"; }
    public static string ContactManager_NotificationContactsUpdate_get() { return "ContactManager.NotificationContactsUpdate"; }
    public static string ContactManager_NotificationLocalContactsUpdate_get() { return "ContactManager.NotificationLocalContactsUpdate"; }
    public static IntPtr ContactManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void ContactManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static void ContactManager_clearLocalData(HandleRef self) { Runtime.CallVoid(self, "clearLocalData"); }
    public static IntPtr ContactManager_contacts(HandleRef self) { return Runtime.CallPtr(self, true, "contacts"); }
    public static IntPtr ContactManager_copyToComputerAsCSV__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputerAsCSV", a0, a1, a2); }
    public static IntPtr ContactManager_copyToComputerAsCSV__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyToComputerAsCSV", a0, a1); }
    public static IntPtr ContactManager_copyToComputerAsVCard__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputerAsVCard", a0, a1, a2); }
    public static IntPtr ContactManager_copyToComputerAsVCard__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyToComputerAsVCard", a0, a1); }
    public static IntPtr ContactManager_copyToDesktopContactApp__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToDesktopContactApp", a0, a1, a2); }
    public static IntPtr ContactManager_copyToDesktopContactApp__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyToDesktopContactApp", a0, a1); }
    public static IntPtr ContactManager_copyToDeviceFromVCardData__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "copyToDeviceFromVCardData", a0, a1); }
    public static IntPtr ContactManager_copyToDeviceFromVCardData__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "copyToDeviceFromVCardData", a0); }
    public static IntPtr ContactManager_copyToDevice__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "copyToDevice", a0, a1); }
    public static IntPtr ContactManager_copyToDevice__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "copyToDevice", a0); }
    public static IntPtr ContactManager_deleteFromDevice__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "deleteFromDevice", a0, a1); }
    public static IntPtr ContactManager_deleteFromDevice__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "deleteFromDevice", a0); }
    public static void ContactManager_doLock(HandleRef self) { Runtime.CallVoid(self, "doLock"); }
    public static IntPtr ContactManager_exportAsCSV__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "exportAsCSV", a0, a1); }
    public static IntPtr ContactManager_exportAsCSV__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "exportAsCSV", a0); }
    public static IntPtr ContactManager_exportAsVCard__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "exportAsVCard", a0, a1); }
    public static IntPtr ContactManager_exportAsVCard__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "exportAsVCard", a0); }
    public static void ContactManager_getContactsASync(HandleRef self) { Runtime.CallVoid(self, "getContactsASync"); }
    public static IntPtr ContactManager_getContactsSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getContactsSync", a0); }
    public static IntPtr ContactManager_getContactsSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getContactsSync"); }
    public static void ContactManager_getLocalContactsASync(HandleRef self) { Runtime.CallVoid(self, "getLocalContactsASync"); }
    public static IntPtr ContactManager_getLocalContactsSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getLocalContactsSync", a0); }
    public static IntPtr ContactManager_getLocalContactsSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getLocalContactsSync"); }
    public static IntPtr ContactManager_groups(HandleRef self) { return Runtime.CallPtr(self, true, "groups"); }
    public static bool ContactManager_isLocked(HandleRef self) { return Runtime.Call<bool>(self, "isLocked"); }
    public static IntPtr ContactManager_open__SWIG_0(HandleRef self, long a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr ContactManager_open__SWIG_1(HandleRef self, long a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr ContactManager_open__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr ContactManager_open__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr ContactManager_stores(HandleRef self) { return Runtime.CallPtr(self, true, "stores"); }
    public static void ContactManager_unlock(HandleRef self) { Runtime.CallVoid(self, "unlock"); }
    public static void delete_ContactManager(HandleRef self) { Runtime.Free(self); }

    // ContactOperationCopyToComputer
    public static string ContactOperationCopyToComputer_ErrorDomain_get() { return "ContactOperationCopyToComputer.ErrorDomain"; }
    public static string ContactOperationCopyToComputer_NotificationInfoKeyImportInDesktopContactAppData_get() { return "ContactOperationCopyToComputer.NotificationInfoKeyImportInDesktopContactAppData"; }
    public static string ContactOperationCopyToComputer_NotificationOperationImportContactInDesktopContactApp_get() { return "ContactOperationCopyToComputer.NotificationOperationImportContactInDesktopContactApp"; }
    public static IntPtr ContactOperationCopyToComputer_SWIGUpcast(IntPtr a0) { return a0; }
    public static void ContactOperationCopyToComputer_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void delete_ContactOperationCopyToComputer(HandleRef self) { Runtime.Free(self); }

    // ContactOperationCopyToComputer_AutoPointer
    public static IntPtr ContactOperationCopyToComputer_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool ContactOperationCopyToComputer_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool ContactOperationCopyToComputer_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr ContactOperationCopyToComputer_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_ContactOperationCopyToComputer_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactOperationCopyToComputer_AutoPointer__SWIG_0() { return Runtime.New("ContactOperationCopyToComputer_AutoPointer"); }
    public static IntPtr new_ContactOperationCopyToComputer_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("ContactOperationCopyToComputer_AutoPointer", a0); }
    public static IntPtr new_ContactOperationCopyToComputer_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("ContactOperationCopyToComputer_AutoPointer", a0); }

    // ContactOperationCopyToDevice
    public static string ContactOperationCopyToDevice_ErrorDomain_get() { return "ContactOperationCopyToDevice.ErrorDomain"; }
    public static IntPtr ContactOperationCopyToDevice_SWIGUpcast(IntPtr a0) { return a0; }
    public static void ContactOperationCopyToDevice_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void delete_ContactOperationCopyToDevice(HandleRef self) { Runtime.Free(self); }

    // ContactOperationCopyToDevice_AutoPointer
    public static IntPtr ContactOperationCopyToDevice_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool ContactOperationCopyToDevice_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool ContactOperationCopyToDevice_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr ContactOperationCopyToDevice_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_ContactOperationCopyToDevice_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactOperationCopyToDevice_AutoPointer__SWIG_0() { return Runtime.New("ContactOperationCopyToDevice_AutoPointer"); }
    public static IntPtr new_ContactOperationCopyToDevice_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("ContactOperationCopyToDevice_AutoPointer", a0); }
    public static IntPtr new_ContactOperationCopyToDevice_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("ContactOperationCopyToDevice_AutoPointer", a0); }

    // ContactOperationDeleteFromDevice
    public static string ContactOperationDeleteFromDevice_ErrorDomain_get() { return "ContactOperationDeleteFromDevice.ErrorDomain"; }
    public static IntPtr ContactOperationDeleteFromDevice_SWIGUpcast(IntPtr a0) { return a0; }
    public static void ContactOperationDeleteFromDevice_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void delete_ContactOperationDeleteFromDevice(HandleRef self) { Runtime.Free(self); }

    // ContactOperationDeleteFromDevice_AutoPointer
    public static IntPtr ContactOperationDeleteFromDevice_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool ContactOperationDeleteFromDevice_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool ContactOperationDeleteFromDevice_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr ContactOperationDeleteFromDevice_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_ContactOperationDeleteFromDevice_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactOperationDeleteFromDevice_AutoPointer__SWIG_0() { return Runtime.New("ContactOperationDeleteFromDevice_AutoPointer"); }
    public static IntPtr new_ContactOperationDeleteFromDevice_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("ContactOperationDeleteFromDevice_AutoPointer", a0); }
    public static IntPtr new_ContactOperationDeleteFromDevice_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("ContactOperationDeleteFromDevice_AutoPointer", a0); }

    // ContactOperationImportInContactDesktopAppData
    public static string ContactOperationImportInContactDesktopAppData_ErrorDomain_get() { return "ContactOperationImportInContactDesktopAppData.ErrorDomain"; }
    public static IntPtr ContactOperationImportInContactDesktopAppData_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr ContactOperationImportInContactDesktopAppData_contact(HandleRef self) { return Runtime.CallPtr(self, false, "contact"); }
    public static IntPtr ContactOperationImportInContactDesktopAppData_error__SWIG_0(HandleRef self) { return Runtime.CallPtr(self, true, "error"); }
    public static void ContactOperationImportInContactDesktopAppData_error__SWIG_1(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "error", a0); }
    public static void delete_ContactOperationImportInContactDesktopAppData(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactOperationImportInContactDesktopAppData(HandleRef a0) { return Runtime.New("ContactOperationImportInContactDesktopAppData", a0); }

    // ContactOperationImportInContactDesktopAppData_AutoPointer
    public static IntPtr ContactOperationImportInContactDesktopAppData_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool ContactOperationImportInContactDesktopAppData_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool ContactOperationImportInContactDesktopAppData_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr ContactOperationImportInContactDesktopAppData_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_ContactOperationImportInContactDesktopAppData_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactOperationImportInContactDesktopAppData_AutoPointer__SWIG_0() { return Runtime.New("ContactOperationImportInContactDesktopAppData_AutoPointer"); }
    public static IntPtr new_ContactOperationImportInContactDesktopAppData_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("ContactOperationImportInContactDesktopAppData_AutoPointer", a0); }
    public static IntPtr new_ContactOperationImportInContactDesktopAppData_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("ContactOperationImportInContactDesktopAppData_AutoPointer", a0); }

    // ContactStore
    public static IntPtr ContactStore_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr ContactStore_groupAll(HandleRef self) { return Runtime.CallPtr(self, false, "groupAll"); }
    public static IntPtr ContactStore_groups(HandleRef self) { return Runtime.CallPtr(self, true, "groups"); }
    public static int ContactStore_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static string ContactStore_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static long ContactStore_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_ContactStore(HandleRef self) { Runtime.Free(self); }

    // ContactStore_ObjectVector
    public static ulong ContactStore_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void ContactStore_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool ContactStore_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong ContactStore_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr ContactStore_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong ContactStore_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr ContactStore_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void ContactStore_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr ContactStore_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr ContactStore_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void ContactStore_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void ContactStore_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void ContactStore_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_ContactStore_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ContactStore_ObjectVector__SWIG_0() { return Runtime.New("ContactStore_ObjectVector"); }
    public static IntPtr new_ContactStore_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("ContactStore_ObjectVector", a0); }

    // Contact_ObjectVector
    public static ulong Contact_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Contact_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Contact_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Contact_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Contact_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Contact_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Contact_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Contact_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Contact_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Contact_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Contact_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Contact_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Contact_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Contact_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Contact_ObjectVector__SWIG_0() { return Runtime.New("Contact_ObjectVector"); }
    public static IntPtr new_Contact_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Contact_ObjectVector", a0); }

    // DatasetManager
    public static int DatasetManager_ErrorCodeDBNotReadable_get() { return 1; }
    public static int DatasetManager_ErrorCodeDeviceNotConnected_get() { return 2; }
    public static string DatasetManager_ErrorDomain_get() { return "DatasetManager.ErrorDomain"; }
    public static string DatasetManager_NotificationInfoKeyMessage_get() { return "DatasetManager.NotificationInfoKeyMessage"; }
    public static string DatasetManager_NotificationInfoKeyProgressPercent_get() { return "DatasetManager.NotificationInfoKeyProgressPercent"; }
    public static string DatasetManager_NotificationInfoKeyStatus_get() { return "DatasetManager.NotificationInfoKeyStatus"; }
    public static IntPtr DatasetManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static bool DatasetManager_checkIfTrialModeMaxItemsHasBeenReached__SWIG_0(HandleRef self, ulong a0, bool a1) { return Runtime.Call<bool>(self, "checkIfTrialModeMaxItemsHasBeenReached", a0, a1); }
    public static bool DatasetManager_checkIfTrialModeMaxItemsHasBeenReached__SWIG_1(HandleRef self, ulong a0) { return Runtime.Call<bool>(self, "checkIfTrialModeMaxItemsHasBeenReached", a0); }
    public static bool DatasetManager_checkIfTrialModeMaxItemsHasBeenReached__SWIG_2(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "checkIfTrialModeMaxItemsHasBeenReached", a0); }
    public static void DatasetManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static IntPtr DatasetManager_error(HandleRef self) { return Runtime.CallPtr(self, true, "error"); }
    public static string DatasetManager_getDurationText(uint a0, bool a1) { return Runtime.Static<string>("DatasetManager", "getDurationText", a0, a1); }
    public static string DatasetManager_getDurationTextSmall(uint a0) { return Runtime.Static<string>("DatasetManager", "getDurationTextSmall", a0); }
    public static bool DatasetManager_loadingInProgress(HandleRef self) { return Runtime.Call<bool>(self, "loadingInProgress"); }
    public static string DatasetManager_message(HandleRef self) { return Runtime.Call<string>(self, "message"); }
    public static ulong DatasetManager_progressBarCurrentValue(HandleRef self) { return Runtime.Call<ulong>(self, "progressBarCurrentValue"); }
    public static IntPtr DatasetManager_statusBarData(HandleRef self) { return Runtime.CallPtr(self, false, "statusBarData"); }
    public static void DatasetManager_stopLoading(HandleRef self) { Runtime.CallVoid(self, "stopLoading"); }
    public static void delete_DatasetManager(HandleRef self) { Runtime.Free(self); }

    // DatasetMobileManager
    public static string DatasetMobileManager_ErrorDomain_get() { return "DatasetMobileManager.ErrorDomain"; }
    public static IntPtr DatasetMobileManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr DatasetMobileManager_device(HandleRef self) { return Runtime.CallPtr(self, false, "device"); }
    public static IntPtr DatasetMobileManager_iOSDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iOSDevice"); }
    public static IntPtr DatasetMobileManager_iPodDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iPodDevice"); }
    public static void delete_DatasetMobileManager(HandleRef self) { Runtime.Free(self); }

    // DatasetMobileOperation
    public static string DatasetMobileOperation_ErrorDomain_get() { return "DatasetMobileOperation.ErrorDomain"; }
    public static IntPtr DatasetMobileOperation_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr DatasetMobileOperation_device(HandleRef self) { return Runtime.CallPtr(self, false, "device"); }
    public static IntPtr DatasetMobileOperation_iOSDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iOSDevice"); }
    public static IntPtr DatasetMobileOperation_iPodDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iPodDevice"); }
    public static void DatasetMobileOperation_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void DatasetMobileOperation_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static void delete_DatasetMobileOperation(HandleRef self) { Runtime.Free(self); }

    // DatasetOperation
    public static string DatasetOperation_ErrorDomain_get() { return "DatasetOperation.ErrorDomain"; }
    public static IntPtr DatasetOperation_SWIGUpcast(IntPtr a0) { return a0; }
    public static bool DatasetOperation_checkRegistration(HandleRef self) { return Runtime.Call<bool>(self, "checkRegistration"); }
    public static void DatasetOperation_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void delete_DatasetOperation(HandleRef self) { Runtime.Free(self); }

    // DateTime
    public static IntPtr DateTime_SWIGUpcast(IntPtr a0) { return a0; }
    public static long DateTime_appleTimestamp(HandleRef self) { return Runtime.Call<long>(self, "appleTimestamp"); }
    public static void DateTime_convertToAppleTimestamp(HandleRef self) { Runtime.CallVoid(self, "convertToAppleTimestamp"); }
    public static void DateTime_convertToUnixTimestamp(HandleRef self) { Runtime.CallVoid(self, "convertToUnixTimestamp"); }
    public static long DateTime_currentTimestamp() { return Runtime.Static<long>("DateTime", "currentTimestamp"); }
    public static IntPtr DateTime_fileTime(HandleRef self) { return Runtime.CallPtr(self, true, "fileTime"); }
    public static string DateTime_formattedAltLongString(HandleRef self) { return Runtime.Call<string>(self, "formattedAltLongString"); }
    public static string DateTime_formattedLongString(HandleRef self) { return Runtime.Call<string>(self, "formattedLongString"); }
    public static string DateTime_formattedShortString(HandleRef self) { return Runtime.Call<string>(self, "formattedShortString"); }
    public static string DateTime_formattedString(HandleRef self, string a0) { return Runtime.Call<string>(self, "formattedString", a0); }
    public static long DateTime_timestamp(HandleRef self) { return Runtime.Call<long>(self, "timestamp"); }
    public static int DateTime_timestampStyle(HandleRef self) { return Runtime.Call<int>(self, "timestampStyle"); }
    public static long DateTime_unixTimestamp(HandleRef self) { return Runtime.Call<long>(self, "unixTimestamp"); }
    public static void delete_DateTime(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_DateTime__SWIG_0() { return Runtime.New("DateTime"); }
    public static IntPtr new_DateTime__SWIG_1(string a0) { return Runtime.New("DateTime", a0); }
    public static IntPtr new_DateTime__SWIG_2(long a0, int a1, bool a2) { return Runtime.New("DateTime", a0, a1, a2); }
    public static IntPtr new_DateTime__SWIG_3(long a0, int a1) { return Runtime.New("DateTime", a0, a1); }
    public static IntPtr new_DateTime__SWIG_4(HandleRef a0) { return Runtime.New("DateTime", a0); }

    // DeletePool
    public static IntPtr DeletePool_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr DeletePool_getInstance() { return Runtime.StaticPtr("DeletePool", false, "getInstance"); }
    public static void DeletePool_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static void delete_DeletePool(HandleRef self) { Runtime.Free(self); }

    // Device
    public static string Device_ErrorDomain_get() { return "Device.ErrorDomain"; }
    public static string Device_NotificationDeviceInfosRefresh_get() { return "Device.NotificationDeviceInfosRefresh"; }
    public static IntPtr Device_SWIGUpcast(IntPtr a0) { return a0; }
    public static ulong Device_availableDiskSpace(HandleRef self) { return Runtime.Call<ulong>(self, "availableDiskSpace"); }
    public static string Device_cacheFolder(HandleRef self) { return Runtime.Call<string>(self, "cacheFolder"); }
    public static IntPtr Device_deviceAdvancedInfos(HandleRef self) { return Runtime.CallPtr(self, true, "deviceAdvancedInfos"); }
    public static string Device_deviceColor(HandleRef self) { return Runtime.Call<string>(self, "deviceColor"); }
    public static string Device_deviceEnclosureColor(HandleRef self) { return Runtime.Call<string>(self, "deviceEnclosureColor"); }
    public static IntPtr Device_deviceInfos(HandleRef self) { return Runtime.CallPtr(self, true, "deviceInfos"); }
    public static uint Device_elementSet(HandleRef self) { return Runtime.Call<uint>(self, "elementSet"); }
    public static uint Device_featureSet(HandleRef self) { return Runtime.Call<uint>(self, "featureSet"); }
    public static void Device_forgetASync(HandleRef self) { Runtime.CallVoid(self, "forgetASync"); }
    public static string Device_iconName(HandleRef self) { return Runtime.Call<string>(self, "iconName"); }
    public static string Device_iconPath(HandleRef self) { return Runtime.Call<string>(self, "iconPath"); }
    public static int Device_interfaceType(HandleRef self) { return Runtime.Call<int>(self, "interfaceType"); }
    public static IntPtr Device_mediaManager(HandleRef self) { return Runtime.CallPtr(self, false, "mediaManager"); }
    public static string Device_model(HandleRef self) { return Runtime.Call<string>(self, "model"); }
    public static string Device_modelDetails(HandleRef self) { return Runtime.Call<string>(self, "modelDetails"); }
    public static string Device_modelNumber(HandleRef self) { return Runtime.Call<string>(self, "modelNumber"); }
    public static string Device_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static string Device_prefFolder(HandleRef self) { return Runtime.Call<string>(self, "prefFolder"); }
    public static string Device_productType(HandleRef self) { return Runtime.Call<string>(self, "productType"); }
    public static string Device_productVersion(HandleRef self) { return Runtime.Call<string>(self, "productVersion"); }
    public static int Device_reachabilityStatus(HandleRef self) { return Runtime.Call<int>(self, "reachabilityStatus"); }
    public static bool Device_reachable(HandleRef self) { return Runtime.Call<bool>(self, "reachable"); }
    public static void Device_refreshDeviceInfosASync(HandleRef self) { Runtime.CallVoid(self, "refreshDeviceInfosASync"); }
    public static void Device_refreshDeviceInfos__SWIG_0(HandleRef self) { Runtime.CallVoid(self, "refreshDeviceInfos"); }
    public static bool Device_refreshDeviceInfos__SWIG_1(HandleRef self, bool a0, HandleRef a1) { return Runtime.Call<bool>(self, "refreshDeviceInfos", a0, a1); }
    public static bool Device_refreshDeviceInfos__SWIG_2(HandleRef self, bool a0) { return Runtime.Call<bool>(self, "refreshDeviceInfos", a0); }
    public static void Device_refreshEssentialDeviceInfos(HandleRef self) { Runtime.CallVoid(self, "refreshEssentialDeviceInfos"); }
    public static void Device_refreshEssentialDeviceInfosASync(HandleRef self) { Runtime.CallVoid(self, "refreshEssentialDeviceInfosASync"); }
    public static string Device_serialNumber(HandleRef self) { return Runtime.Call<string>(self, "serialNumber"); }
    public static int Device_status(HandleRef self) { return Runtime.Call<int>(self, "status"); }
    public static IntPtr Device_storageManager(HandleRef self) { return Runtime.CallPtr(self, false, "storageManager"); }
    public static IntPtr Device_storagePhotoLibraryManager(HandleRef self) { return Runtime.CallPtr(self, false, "storagePhotoLibraryManager"); }
    public static string Device_tempFolder(HandleRef self) { return Runtime.Call<string>(self, "tempFolder"); }
    public static long Device_timeLastConnection(HandleRef self) { return Runtime.Call<long>(self, "timeLastConnection"); }
    public static ulong Device_totalDiskSpace(HandleRef self) { return Runtime.Call<ulong>(self, "totalDiskSpace"); }
    public static int Device_type(HandleRef self) { return Runtime.Call<int>(self, "type"); }
    public static string Device_udid(HandleRef self) { return Runtime.Call<string>(self, "udid"); }
    public static void delete_Device(HandleRef self) { Runtime.Free(self); }

    // DeviceManager
    public static int DeviceManager_ErrorCodeCannotConnect_get() { return 1; }
    public static int DeviceManager_ErrorCodeCannotPair_get() { return 2; }
    public static int DeviceManager_ErrorCodeCannotValidatePairing_get() { return 3; }
    public static int DeviceManager_ErrorCodeInvalidAMDevice_get() { return 4; }
    public static string DeviceManager_ErrorDomain_get() { return "DeviceManager.ErrorDomain"; }
    public static string DeviceManager_NotificationDeviceAvailable_get() { return "DeviceManager.NotificationDeviceAvailable"; }
    public static string DeviceManager_NotificationDeviceConnectionFailed_get() { return "DeviceManager.NotificationDeviceConnectionFailed"; }
    public static string DeviceManager_NotificationDeviceRemoved_get() { return "DeviceManager.NotificationDeviceRemoved"; }
    public static string DeviceManager_NotificationDeviceStatusChanged_get() { return "DeviceManager.NotificationDeviceStatusChanged"; }
    public static string DeviceManager_NotificationInfoKeyDevice_get() { return "DeviceManager.NotificationInfoKeyDevice"; }
    public static string DeviceManager_NotificationSelectDevice_get() { return "DeviceManager.NotificationSelectDevice"; }
    public static IntPtr DeviceManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void DeviceManager_addAppToCache(HandleRef self, string a0, string a1, string a2) { Runtime.CallVoid(self, "addAppToCache", a0, a1, a2); }
    public static void DeviceManager_addDeviceToCache(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addDeviceToCache", a0); }
    public static IntPtr DeviceManager_appCache(HandleRef self) { return Runtime.CallPtr(self, true, "appCache"); }
    public static void DeviceManager_broadcastData__SWIG_0(HandleRef self, string a0, uint a1, HandleRef a2, uint a3) { Runtime.CallVoid(self, "broadcastData", a0, a1, a2, a3); }
    public static void DeviceManager_broadcastData__SWIG_1(HandleRef self, string a0, uint a1, HandleRef a2) { Runtime.CallVoid(self, "broadcastData", a0, a1, a2); }
    public static IntPtr DeviceManager_devices(HandleRef self) { return Runtime.CallPtr(self, true, "devices"); }
    public static IntPtr DeviceManager_getInstance() { return Runtime.StaticPtr("DeviceManager", false, "getInstance"); }
    public static void DeviceManager_loadAppsFromCache(HandleRef self) { Runtime.CallVoid(self, "loadAppsFromCache"); }
    public static void DeviceManager_loadDevicesFromCache(HandleRef self) { Runtime.CallVoid(self, "loadDevicesFromCache"); }
    public static IntPtr DeviceManager_operationManager(HandleRef self) { return Runtime.CallPtr(self, false, "operationManager"); }
    public static void DeviceManager_registeriPodDevice(HandleRef self, string a0, string a1, string a2) { Runtime.CallVoid(self, "registeriPodDevice", a0, a1, a2); }
    public static void DeviceManager_registeriPodDeviceASync(HandleRef self, string a0, string a1, string a2) { Runtime.CallVoid(self, "registeriPodDeviceASync", a0, a1, a2); }
    public static void DeviceManager_removeAppFromCache(HandleRef self, string a0) { Runtime.CallVoid(self, "removeAppFromCache", a0); }
    public static void DeviceManager_removeDevice(HandleRef self, string a0) { Runtime.CallVoid(self, "removeDevice", a0); }
    public static void DeviceManager_removeDeviceFromCache(HandleRef self, string a0) { Runtime.CallVoid(self, "removeDeviceFromCache", a0); }
    public static void DeviceManager_restartNotifications(HandleRef self) { Runtime.CallVoid(self, "restartNotifications"); }
    public static void DeviceManager_restartNotificationsASync(HandleRef self) { Runtime.CallVoid(self, "restartNotificationsASync"); }
    public static void DeviceManager_sendNotificationDeviceAvailable(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "sendNotificationDeviceAvailable", a0); }
    public static void DeviceManager_sendNotificationDeviceConnectionFailed(HandleRef self, HandleRef a0, HandleRef a1) { Runtime.CallVoid(self, "sendNotificationDeviceConnectionFailed", a0, a1); }
    public static void DeviceManager_sendNotificationDeviceRemoved(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "sendNotificationDeviceRemoved", a0); }
    public static void DeviceManager_sendNotificationDeviceStatusChanged(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "sendNotificationDeviceStatusChanged", a0); }
    public static void DeviceManager_sendNotificationSelectDevice(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "sendNotificationSelectDevice", a0); }
    public static void DeviceManager_showConnectionScreen__SWIG_0(HandleRef self, string a0, HandleRef a1) { Runtime.CallVoid(self, "showConnectionScreen", a0, a1); }
    public static void DeviceManager_showConnectionScreen__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "showConnectionScreen", a0); }
    public static void DeviceManager_showConnectionScreen__SWIG_2(HandleRef self) { Runtime.CallVoid(self, "showConnectionScreen"); }
    public static void DeviceManager_startNotifications(HandleRef self) { Runtime.CallVoid(self, "startNotifications"); }
    public static void DeviceManager_startNotificationsASync(HandleRef self) { Runtime.CallVoid(self, "startNotificationsASync"); }
    public static void DeviceManager_stopNotifications(HandleRef self) { Runtime.CallVoid(self, "stopNotifications"); }
    public static void DeviceManager_stopNotificationsASync(HandleRef self) { Runtime.CallVoid(self, "stopNotificationsASync"); }
    public static void DeviceManager_unregisteriPodDevice(HandleRef self, string a0) { Runtime.CallVoid(self, "unregisteriPodDevice", a0); }
    public static IntPtr DeviceManager_wifiAMDeviceCache_get(HandleRef self) { return Runtime.CallPtr(self, true, "wifiAMDeviceCache"); }
    public static void DeviceManager_wifiAMDeviceCache_set(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "wifiAMDeviceCache", a0); }
    public static void delete_DeviceManager(HandleRef self) { Runtime.Free(self); }

    // Error
    public static int Error_ErrorCodeUnknown_get() { return 1; }
    public static string Error_ErrorDomain_get() { return "Error.ErrorDomain"; }
    public static int Error_code(HandleRef self) { return Runtime.Call<int>(self, "code"); }
    public static string Error_domain(HandleRef self) { return Runtime.Call<string>(self, "domain"); }
    public static bool Error_failure(HandleRef self) { return Runtime.Call<bool>(self, "failure"); }
    public static string Error_message(HandleRef self) { return Runtime.Call<string>(self, "message"); }
    public static bool Error_noAlert__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "noAlert"); }
    public static void Error_noAlert__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "noAlert", a0); }
    public static void Error_reset(HandleRef self) { Runtime.CallVoid(self, "reset"); }
    public static void Error_setInfo__SWIG_0(HandleRef self, string a0, int a1, string a2, string a3) { Runtime.CallVoid(self, "setInfo", a0, a1, a2, a3); }
    public static void Error_setInfo__SWIG_1(HandleRef self, string a0, int a1, string a2) { Runtime.CallVoid(self, "setInfo", a0, a1, a2); }
    public static void Error_setInfo__SWIG_2(HandleRef self, string a0, int a1) { Runtime.CallVoid(self, "setInfo", a0, a1); }
    public static string Error_stacktrace(HandleRef self) { return Runtime.Call<string>(self, "stacktrace"); }
    public static bool Error_success(HandleRef self) { return Runtime.Call<bool>(self, "success"); }
    public static void delete_Error(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Error() { return Runtime.New("Error"); }

    // ErrorObject
    public static string ErrorObject_NotificationInfoKeyError_get() { return "ErrorObject.NotificationInfoKeyError"; }
    public static IntPtr ErrorObject_SWIGUpcast(IntPtr a0) { return a0; }
    public static int ErrorObject_code(HandleRef self) { return Runtime.Call<int>(self, "code"); }
    public static string ErrorObject_domain(HandleRef self) { return Runtime.Call<string>(self, "domain"); }
    public static IntPtr ErrorObject_errorPointer(HandleRef self) { return Runtime.CallPtr(self, false, "errorPointer"); }
    public static bool ErrorObject_failure(HandleRef self) { return Runtime.Call<bool>(self, "failure"); }
    public static string ErrorObject_message(HandleRef self) { return Runtime.Call<string>(self, "message"); }
    public static string ErrorObject_stacktrace(HandleRef self) { return Runtime.Call<string>(self, "stacktrace"); }
    public static bool ErrorObject_success(HandleRef self) { return Runtime.Call<bool>(self, "success"); }
    public static void delete_ErrorObject(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ErrorObject__SWIG_0() { return Runtime.New("ErrorObject"); }
    public static IntPtr new_ErrorObject__SWIG_1(HandleRef a0) { return Runtime.New("ErrorObject", a0); }

    // FSManager
    public static IntPtr FSManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static ulong FSManager_childrenCount__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<ulong>(self, "childrenCount", a0, a1); }
    public static ulong FSManager_childrenCount__SWIG_1(HandleRef self, string a0) { return Runtime.Call<ulong>(self, "childrenCount", a0); }
    public static IntPtr FSManager_createDirectory__SWIG_0(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1, a2); }
    public static IntPtr FSManager_createDirectory__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr FSManager_createDirectory__SWIG_2(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr FSManager_createDirectory__SWIG_3(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr FSManager_createDirectory__SWIG_4(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr FSManager_createDirectory__SWIG_5(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static long FSManager_creationTime__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<long>(self, "creationTime", a0, a1); }
    public static long FSManager_creationTime__SWIG_1(HandleRef self, string a0) { return Runtime.Call<long>(self, "creationTime", a0); }
    public static IntPtr FSManager_directoryChildrenWithInfo__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfo", a0, a1); }
    public static IntPtr FSManager_directoryChildrenWithInfo__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfo", a0); }
    public static bool FSManager_exists__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "exists", a0, a1); }
    public static bool FSManager_exists__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "exists", a0); }
    public static ulong FSManager_freeBytes__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "freeBytes", a0); }
    public static ulong FSManager_freeBytes__SWIG_1(HandleRef self) { return Runtime.Call<ulong>(self, "freeBytes"); }
    public static bool FSManager_isDirectory__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isDirectory", a0, a1); }
    public static bool FSManager_isDirectory__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isDirectory", a0); }
    public static bool FSManager_isRegularFile__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isRegularFile", a0, a1); }
    public static bool FSManager_isRegularFile__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isRegularFile", a0); }
    public static bool FSManager_isSymlink__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isSymlink", a0, a1); }
    public static bool FSManager_isSymlink__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isSymlink", a0); }
    public static ulong FSManager_itemSize__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong FSManager_itemSize__SWIG_1(HandleRef self, string a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static ulong FSManager_itemSize__SWIG_2(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong FSManager_itemSize__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static ulong FSManager_itemSize__SWIG_4(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong FSManager_itemSize__SWIG_5(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static long FSManager_modificationTime__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<long>(self, "modificationTime", a0, a1); }
    public static long FSManager_modificationTime__SWIG_1(HandleRef self, string a0) { return Runtime.Call<long>(self, "modificationTime", a0); }
    public static IntPtr FSManager_open__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr FSManager_open__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr FSManager_remove__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr FSManager_remove__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr FSManager_remove__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr FSManager_remove__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr FSManager_rename__SWIG_0(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "rename", a0, a1, a2); }
    public static IntPtr FSManager_rename__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr FSManager_rename__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr FSManager_rename__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "rename", a0); }
    public static IntPtr FSManager_storageItem__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "storageItem", a0, a1); }
    public static IntPtr FSManager_storageItem__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "storageItem", a0); }
    public static ulong FSManager_totalBytes__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "totalBytes", a0); }
    public static ulong FSManager_totalBytes__SWIG_1(HandleRef self) { return Runtime.Call<ulong>(self, "totalBytes"); }
    public static void delete_FSManager(HandleRef self) { Runtime.Free(self); }

    // FSOperation
    public static IntPtr FSOperation_SWIGUpcast(IntPtr a0) { return a0; }
    public static void FSOperation_pause(HandleRef self) { Runtime.CallVoid(self, "pause"); }
    public static void FSOperation_resume(HandleRef self) { Runtime.CallVoid(self, "resume"); }
    public static void FSOperation_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static void delete_FSOperation(HandleRef self) { Runtime.Free(self); }

    // FileAppManager
    public static string FileAppManager_NotificationDisplayFileAppWelcomeBubble_get() { return "FileAppManager.NotificationDisplayFileAppWelcomeBubble"; }
    public static string FileAppManager_NotificationInfoKeyDevice_get() { return "FileAppManager.NotificationInfoKeyDevice"; }
    public static IntPtr FileAppManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void delete_FileAppManager(HandleRef self) { Runtime.Free(self); }

    // HintData
    public static string HintData_ErrorDomain_get() { return "HintData.ErrorDomain"; }
    public static string HintData_NotificationInfoKeyDevice_get() { return "HintData.NotificationInfoKeyDevice"; }
    public static string HintData_NotificationInfoKeyHintData_get() { return "HintData.NotificationInfoKeyHintData"; }
    public static string HintData_NotificationInfoKeyScheme_get() { return "HintData.NotificationInfoKeyScheme"; }
    public static string HintData_NotificationUserInteraction_get() { return "HintData.NotificationUserInteraction"; }
    public static IntPtr HintData_SWIGUpcast(IntPtr a0) { return a0; }
    public static bool HintData_persistent__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "persistent"); }
    public static void HintData_persistent__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "persistent", a0); }
    public static void HintData_sendNotificationUserInteraction__SWIG_0(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "sendNotificationUserInteraction", a0); }
    public static void HintData_sendNotificationUserInteraction__SWIG_1(HandleRef self) { Runtime.CallVoid(self, "sendNotificationUserInteraction"); }
    public static void HintData_sendNotificationUserInteraction__SWIG_2(HandleRef self, string a0, HandleRef a1) { Runtime.CallVoid(self, "sendNotificationUserInteraction", a0, a1); }
    public static void HintData_sendNotificationUserInteraction__SWIG_3(HandleRef self, string a0) { Runtime.CallVoid(self, "sendNotificationUserInteraction", a0); }
    public static void HintData_showHintData__SWIG_0(string a0, bool a1, HandleRef a2, string a3) { Runtime.StaticVoid("HintData", "showHintData", a0, a1, a2, a3); }
    public static void HintData_showHintData__SWIG_1(string a0, bool a1, HandleRef a2) { Runtime.StaticVoid("HintData", "showHintData", a0, a1, a2); }
    public static void HintData_showHintData__SWIG_2(string a0, bool a1) { Runtime.StaticVoid("HintData", "showHintData", a0, a1); }
    public static string HintData_text__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "text"); }
    public static void HintData_text__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "text", a0); }
    public static void delete_HintData(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_HintData__SWIG_0() { return Runtime.New("HintData"); }
    public static IntPtr new_HintData__SWIG_1(string a0, bool a1) { return Runtime.New("HintData", a0, a1); }

    // Int64_Book_ObjectMap
    public static IntPtr Int64_Book_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_Book_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_Book_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_Book_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_Book_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_Book_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_Book_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_Book_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_Book_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_Book_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Book_ObjectMap__SWIG_0() { return Runtime.New("Int64_Book_ObjectMap"); }
    public static IntPtr new_Int64_Book_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_Book_ObjectMap", a0); }

    // Int64_Call_ObjectMap
    public static IntPtr Int64_Call_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_Call_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_Call_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_Call_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_Call_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_Call_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_Call_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_Call_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_Call_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_Call_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Call_ObjectMap__SWIG_0() { return Runtime.New("Int64_Call_ObjectMap"); }
    public static IntPtr new_Int64_Call_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_Call_ObjectMap", a0); }

    // Int64_ContactGroup_ObjectMap
    public static IntPtr Int64_ContactGroup_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_ContactGroup_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_ContactGroup_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_ContactGroup_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_ContactGroup_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_ContactGroup_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_ContactGroup_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_ContactGroup_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_ContactGroup_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_ContactGroup_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_ContactGroup_ObjectMap__SWIG_0() { return Runtime.New("Int64_ContactGroup_ObjectMap"); }
    public static IntPtr new_Int64_ContactGroup_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_ContactGroup_ObjectMap", a0); }

    // Int64_ContactStore_ObjectMap
    public static IntPtr Int64_ContactStore_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_ContactStore_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_ContactStore_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_ContactStore_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_ContactStore_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_ContactStore_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_ContactStore_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_ContactStore_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_ContactStore_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_ContactStore_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_ContactStore_ObjectMap__SWIG_0() { return Runtime.New("Int64_ContactStore_ObjectMap"); }
    public static IntPtr new_Int64_ContactStore_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_ContactStore_ObjectMap", a0); }

    // Int64_Contact_ObjectMap
    public static IntPtr Int64_Contact_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_Contact_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_Contact_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_Contact_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_Contact_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_Contact_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_Contact_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_Contact_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_Contact_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_Contact_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Contact_ObjectMap__SWIG_0() { return Runtime.New("Int64_Contact_ObjectMap"); }
    public static IntPtr new_Int64_Contact_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_Contact_ObjectMap", a0); }

    // Int64_MediaPlaylist_ObjectMap
    public static IntPtr Int64_MediaPlaylist_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_MediaPlaylist_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_MediaPlaylist_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_MediaPlaylist_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_MediaPlaylist_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_MediaPlaylist_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_MediaPlaylist_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_MediaPlaylist_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_MediaPlaylist_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_MediaPlaylist_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_MediaPlaylist_ObjectMap__SWIG_0() { return Runtime.New("Int64_MediaPlaylist_ObjectMap"); }
    public static IntPtr new_Int64_MediaPlaylist_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_MediaPlaylist_ObjectMap", a0); }

    // Int64_MediaTrack_ObjectMap
    public static IntPtr Int64_MediaTrack_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_MediaTrack_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_MediaTrack_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_MediaTrack_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_MediaTrack_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_MediaTrack_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_MediaTrack_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_MediaTrack_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_MediaTrack_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_MediaTrack_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_MediaTrack_ObjectMap__SWIG_0() { return Runtime.New("Int64_MediaTrack_ObjectMap"); }
    public static IntPtr new_Int64_MediaTrack_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_MediaTrack_ObjectMap", a0); }

    // Int64_Message_ObjectMap
    public static IntPtr Int64_Message_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_Message_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_Message_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_Message_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_Message_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_Message_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_Message_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_Message_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_Message_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_Message_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Message_ObjectMap__SWIG_0() { return Runtime.New("Int64_Message_ObjectMap"); }
    public static IntPtr new_Int64_Message_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_Message_ObjectMap", a0); }

    // Int64_Note_ObjectMap
    public static IntPtr Int64_Note_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_Note_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_Note_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_Note_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_Note_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_Note_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_Note_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_Note_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_Note_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_Note_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Note_ObjectMap__SWIG_0() { return Runtime.New("Int64_Note_ObjectMap"); }
    public static IntPtr new_Int64_Note_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_Note_ObjectMap", a0); }

    // Int64_PhotoAlbum_ObjectMap
    public static IntPtr Int64_PhotoAlbum_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_PhotoAlbum_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_PhotoAlbum_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_PhotoAlbum_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_PhotoAlbum_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_PhotoAlbum_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_PhotoAlbum_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_PhotoAlbum_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_PhotoAlbum_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_PhotoAlbum_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_PhotoAlbum_ObjectMap__SWIG_0() { return Runtime.New("Int64_PhotoAlbum_ObjectMap"); }
    public static IntPtr new_Int64_PhotoAlbum_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_PhotoAlbum_ObjectMap", a0); }

    // Int64_Photo_ObjectMap
    public static IntPtr Int64_Photo_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_Photo_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_Photo_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_Photo_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_Photo_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_Photo_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_Photo_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_Photo_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_Photo_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_Photo_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Photo_ObjectMap__SWIG_0() { return Runtime.New("Int64_Photo_ObjectMap"); }
    public static IntPtr new_Int64_Photo_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_Photo_ObjectMap", a0); }

    // Int64_Tone_ObjectMap
    public static IntPtr Int64_Tone_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_Tone_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_Tone_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_Tone_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_Tone_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_Tone_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_Tone_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_Tone_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_Tone_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_Tone_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Tone_ObjectMap__SWIG_0() { return Runtime.New("Int64_Tone_ObjectMap"); }
    public static IntPtr new_Int64_Tone_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_Tone_ObjectMap", a0); }

    // Int64_Vector
    public static void Int64_Vector_Add(HandleRef self, long a0) { Runtime.CallVoid(self, "Add", a0); }
    public static void Int64_Vector_Clear(HandleRef self) { Runtime.CallVoid(self, "Clear"); }
    public static void Int64_Vector_Insert(HandleRef self, int a0, long a1) { Runtime.CallVoid(self, "Insert", a0, a1); }
    public static void Int64_Vector_RemoveAt(HandleRef self, int a0) { Runtime.CallVoid(self, "RemoveAt", a0); }
    public static long Int64_Vector_getitem(HandleRef self, int a0) { return Runtime.Call<long>(self, "getitem", a0); }
    public static void Int64_Vector_setitem(HandleRef self, int a0, long a1) { Runtime.CallVoid(self, "setitem", a0, a1); }
    public static int Int64_Vector_size(HandleRef self) { return Runtime.Call<int>(self, "size"); }
    public static void delete_Int64_Vector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_Vector__SWIG_0() { return Runtime.New("Int64_Vector"); }

    // Int64_VoiceMail_ObjectMap
    public static IntPtr Int64_VoiceMail_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_VoiceMail_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_VoiceMail_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_VoiceMail_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_VoiceMail_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_VoiceMail_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_VoiceMail_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_VoiceMail_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_VoiceMail_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_VoiceMail_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_VoiceMail_ObjectMap__SWIG_0() { return Runtime.New("Int64_VoiceMail_ObjectMap"); }
    public static IntPtr new_Int64_VoiceMail_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_VoiceMail_ObjectMap", a0); }

    // Int64_VoiceMemo_ObjectMap
    public static IntPtr Int64_VoiceMemo_ObjectMap__objectForKey(HandleRef self, long a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr Int64_VoiceMemo_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr Int64_VoiceMemo_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong Int64_VoiceMemo_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool Int64_VoiceMemo_ObjectMap_keyExists(HandleRef self, long a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void Int64_VoiceMemo_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Int64_VoiceMemo_ObjectMap_removeObjectForKey(HandleRef self, long a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void Int64_VoiceMemo_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void Int64_VoiceMemo_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, long a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_Int64_VoiceMemo_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Int64_VoiceMemo_ObjectMap__SWIG_0() { return Runtime.New("Int64_VoiceMemo_ObjectMap"); }
    public static IntPtr new_Int64_VoiceMemo_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("Int64_VoiceMemo_ObjectMap", a0); }

    // LocalFSManager
    public static string LocalFSManager_ErrorDomain_get() { return "LocalFSManager.ErrorDomain"; }
    public static IntPtr LocalFSManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static ulong LocalFSManager_childrenCount__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<ulong>(self, "childrenCount", a0, a1); }
    public static ulong LocalFSManager_childrenCount__SWIG_1(HandleRef self, string a0) { return Runtime.Call<ulong>(self, "childrenCount", a0); }
    public static bool LocalFSManager_closeFile__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "closeFile", a0, a1); }
    public static bool LocalFSManager_closeFile__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "closeFile", a0); }
    public static IntPtr LocalFSManager_copyItem__SWIG_0(HandleRef self, string a0, string a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copyItem", a0, a1, a2, a3, a4); }
    public static IntPtr LocalFSManager_copyItem__SWIG_1(HandleRef self, string a0, string a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copyItem", a0, a1, a2, a3); }
    public static IntPtr LocalFSManager_copyItem__SWIG_2(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyItem", a0, a1, a2); }
    public static IntPtr LocalFSManager_copyItem__SWIG_3(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "copyItem", a0, a1); }
    public static IntPtr LocalFSManager_copy__SWIG_0(HandleRef self, string a0, string a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2, a3, a4); }
    public static IntPtr LocalFSManager_copy__SWIG_1(HandleRef self, string a0, string a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2, a3); }
    public static IntPtr LocalFSManager_copy__SWIG_2(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr LocalFSManager_copy__SWIG_3(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr LocalFSManager_copy__SWIG_4(HandleRef self, HandleRef a0, int a1, int a2, bool a3) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2, a3); }
    public static IntPtr LocalFSManager_copy__SWIG_5(HandleRef self, HandleRef a0, int a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr LocalFSManager_copy__SWIG_6(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr LocalFSManager_copy__SWIG_7(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "copy", a0); }
    public static IntPtr LocalFSManager_createDirectory__SWIG_0(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1, a2); }
    public static IntPtr LocalFSManager_createDirectory__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr LocalFSManager_createDirectory__SWIG_2(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr LocalFSManager_createDirectory__SWIG_3(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr LocalFSManager_createDirectory__SWIG_4(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr LocalFSManager_createDirectory__SWIG_5(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static long LocalFSManager_creationTime__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<long>(self, "creationTime", a0, a1); }
    public static long LocalFSManager_creationTime__SWIG_1(HandleRef self, string a0) { return Runtime.Call<long>(self, "creationTime", a0); }
    public static IntPtr LocalFSManager_device(HandleRef self) { return Runtime.CallPtr(self, false, "device"); }
    public static IntPtr LocalFSManager_directoryChildrenWithInfoRecursiveAndIgnoreDirectories__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfoRecursiveAndIgnoreDirectories", a0, a1); }
    public static IntPtr LocalFSManager_directoryChildrenWithInfoRecursiveAndIgnoreDirectories__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfoRecursiveAndIgnoreDirectories", a0); }
    public static IntPtr LocalFSManager_directoryChildrenWithInfo__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfo", a0, a1); }
    public static IntPtr LocalFSManager_directoryChildrenWithInfo__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfo", a0); }
    public static bool LocalFSManager_exists__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "exists", a0, a1); }
    public static bool LocalFSManager_exists__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "exists", a0); }
    public static ulong LocalFSManager_freeBytes__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "freeBytes", a0); }
    public static ulong LocalFSManager_freeBytes__SWIG_1(HandleRef self) { return Runtime.Call<ulong>(self, "freeBytes"); }
    public static int LocalFSManager_fsType(HandleRef self) { return Runtime.Call<int>(self, "fsType"); }
    public static bool LocalFSManager_isDirectory__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isDirectory", a0, a1); }
    public static bool LocalFSManager_isDirectory__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isDirectory", a0); }
    public static bool LocalFSManager_isRegularFile__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isRegularFile", a0, a1); }
    public static bool LocalFSManager_isRegularFile__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isRegularFile", a0); }
    public static bool LocalFSManager_isSymlink__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isSymlink", a0, a1); }
    public static bool LocalFSManager_isSymlink__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isSymlink", a0); }
    public static ulong LocalFSManager_itemSize__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong LocalFSManager_itemSize__SWIG_1(HandleRef self, string a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static ulong LocalFSManager_itemSize__SWIG_2(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong LocalFSManager_itemSize__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static ulong LocalFSManager_itemSize__SWIG_4(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong LocalFSManager_itemSize__SWIG_5(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static long LocalFSManager_modificationTime__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<long>(self, "modificationTime", a0, a1); }
    public static long LocalFSManager_modificationTime__SWIG_1(HandleRef self, string a0) { return Runtime.Call<long>(self, "modificationTime", a0); }
    public static IntPtr LocalFSManager_openFile__SWIG_0(HandleRef self, string a0, HandleRef a1, HandleRef a2) { return Runtime.CallPtr(self, false, "openFile", a0, a1, a2); }
    public static IntPtr LocalFSManager_openFile__SWIG_1(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, false, "openFile", a0, a1); }
    public static IntPtr LocalFSManager_open__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr LocalFSManager_open__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr LocalFSManager_readFile__SWIG_0(HandleRef self, HandleRef a0, ulong a1, HandleRef a2) { return Runtime.CallPtr(self, false, "readFile", a0, a1, a2); }
    public static IntPtr LocalFSManager_readFile__SWIG_1(HandleRef self, HandleRef a0, ulong a1) { return Runtime.CallPtr(self, false, "readFile", a0, a1); }
    public static IntPtr LocalFSManager_remove__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr LocalFSManager_remove__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr LocalFSManager_remove__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr LocalFSManager_remove__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr LocalFSManager_rename__SWIG_0(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "rename", a0, a1, a2); }
    public static IntPtr LocalFSManager_rename__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr LocalFSManager_rename__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr LocalFSManager_rename__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "rename", a0); }
    public static bool LocalFSManager_setFileModificationTime(HandleRef self, string a0, long a1, HandleRef a2) { return Runtime.Call<bool>(self, "setFileModificationTime", a0, a1, a2); }
    public static bool LocalFSManager_setFilePosition__SWIG_0(HandleRef self, HandleRef a0, ulong a1, HandleRef a2) { return Runtime.Call<bool>(self, "setFilePosition", a0, a1, a2); }
    public static bool LocalFSManager_setFilePosition__SWIG_1(HandleRef self, HandleRef a0, ulong a1) { return Runtime.Call<bool>(self, "setFilePosition", a0, a1); }
    public static IntPtr LocalFSManager_storageItem__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "storageItem", a0, a1); }
    public static IntPtr LocalFSManager_storageItem__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "storageItem", a0); }
    public static ulong LocalFSManager_totalBytes__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "totalBytes", a0); }
    public static ulong LocalFSManager_totalBytes__SWIG_1(HandleRef self) { return Runtime.Call<ulong>(self, "totalBytes"); }
    public static bool LocalFSManager_writeFile__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, HandleRef a2) { return Runtime.Call<bool>(self, "writeFile", a0, a1, a2); }
    public static bool LocalFSManager_writeFile__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "writeFile", a0, a1); }
    public static void delete_LocalFSManager(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_LocalFSManager__SWIG_0() { return Runtime.New("LocalFSManager"); }
    public static IntPtr new_LocalFSManager__SWIG_1(int a0, HandleRef a1, string a2) { return Runtime.New("LocalFSManager", a0, a1, a2); }
    public static IntPtr new_LocalFSManager__SWIG_2(int a0, HandleRef a1) { return Runtime.New("LocalFSManager", a0, a1); }
    public static IntPtr new_LocalFSManager__SWIG_3(int a0) { return Runtime.New("LocalFSManager", a0); }

    // LocalFSManager_AutoPointer
    public static IntPtr LocalFSManager_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool LocalFSManager_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool LocalFSManager_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr LocalFSManager_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_LocalFSManager_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_LocalFSManager_AutoPointer__SWIG_0() { return Runtime.New("LocalFSManager_AutoPointer"); }
    public static IntPtr new_LocalFSManager_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("LocalFSManager_AutoPointer", a0); }
    public static IntPtr new_LocalFSManager_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("LocalFSManager_AutoPointer", a0); }

    // LocalizationManager
    public static int LocalizationManager_ErrorCodeTableExists_get() { return 1; }
    public static string LocalizationManager_ErrorDomain_get() { return "LocalizationManager.ErrorDomain"; }
    public static bool LocalizationManager_addTable__SWIG_0(HandleRef self, string a0, string a1, HandleRef a2) { return Runtime.Call<bool>(self, "addTable", a0, a1, a2); }
    public static bool LocalizationManager_addTable__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.Call<bool>(self, "addTable", a0, a1); }
    public static bool LocalizationManager_addTable__SWIG_2(HandleRef self, string a0, HandleRef a1, HandleRef a2) { return Runtime.Call<bool>(self, "addTable", a0, a1, a2); }
    public static bool LocalizationManager_addTable__SWIG_3(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "addTable", a0, a1); }
    public static IntPtr LocalizationManager_getInstance() { return Runtime.StaticPtr("LocalizationManager", false, "getInstance"); }
    public static void LocalizationManager_setPathStyleAndEncoding__SWIG_0(HandleRef self, int a0, int a1) { Runtime.CallVoid(self, "setPathStyleAndEncoding", a0, a1); }
    public static void LocalizationManager_setPathStyleAndEncoding__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "setPathStyleAndEncoding", a0); }
    public static void LocalizationManager_setPathStyleAndEncoding__SWIG_2(HandleRef self) { Runtime.CallVoid(self, "setPathStyleAndEncoding"); }
    public static string LocalizationManager_utf8ValueForKey__SWIG_0(HandleRef self, string a0, string a1) { return Runtime.Call<string>(self, "utf8ValueForKey", a0, a1); }
    public static string LocalizationManager_utf8ValueForKey__SWIG_1(HandleRef self, string a0) { return Runtime.Call<string>(self, "utf8ValueForKey", a0); }
    public static void delete_LocalizationManager(HandleRef self) { Runtime.Free(self); }

    // LocalizationTable
    public static int LocalizationTable_ErrorCodeFileNotFound_get() { return 1; }
    public static int LocalizationTable_ErrorCodeLoadingError_get() { return 2; }
    public static int LocalizationTable_ErrorCodeMissingURL_get() { return 3; }
    public static string LocalizationTable_ErrorDomain_get() { return "LocalizationTable.ErrorDomain"; }
    public static bool LocalizationTable_isLoaded(HandleRef self) { return Runtime.Call<bool>(self, "isLoaded"); }
    public static bool LocalizationTable_load__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "load", a0); }
    public static bool LocalizationTable_load__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "load"); }
    public static void LocalizationTable_setFilePath__SWIG_0(HandleRef self, string a0, int a1, int a2) { Runtime.CallVoid(self, "setFilePath", a0, a1, a2); }
    public static void LocalizationTable_setFilePath__SWIG_1(HandleRef self, string a0, int a1) { Runtime.CallVoid(self, "setFilePath", a0, a1); }
    public static void LocalizationTable_setFilePath__SWIG_2(HandleRef self, string a0) { Runtime.CallVoid(self, "setFilePath", a0); }
    public static void delete_LocalizationTable(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_LocalizationTable__SWIG_0() { return Runtime.New("LocalizationTable"); }
    public static IntPtr new_LocalizationTable__SWIG_1(HandleRef a0) { return Runtime.New("LocalizationTable", a0); }

    // Lock
    public static bool Lock_doLock(HandleRef self) { return Runtime.Call<bool>(self, "doLock"); }
    public static bool Lock_isLocked(HandleRef self) { return Runtime.Call<bool>(self, "isLocked"); }
    public static bool Lock_isRecursive(HandleRef self) { return Runtime.Call<bool>(self, "isRecursive"); }
    public static string Lock_name__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static void Lock_name__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "name", a0); }
    public static bool Lock_tryLock(HandleRef self) { return Runtime.Call<bool>(self, "tryLock"); }
    public static bool Lock_unlock(HandleRef self) { return Runtime.Call<bool>(self, "unlock"); }
    public static void delete_Lock(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Lock__SWIG_0(bool a0) { return Runtime.New("Lock", a0); }
    public static IntPtr new_Lock__SWIG_1() { return Runtime.New("Lock"); }

    // MediaManager
    public static string MediaManager_ErrorDomain_get() { return "MediaManager.ErrorDomain"; }
    public static string MediaManager_NotificationMediaUpdate_get() { return "MediaManager.NotificationMediaUpdate"; }
    public static IntPtr MediaManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr MediaManager_addToPlaylist__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, bool a2, int a3) { return Runtime.CallPtr(self, true, "addToPlaylist", a0, a1, a2, a3); }
    public static IntPtr MediaManager_addToPlaylist__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1, bool a2) { return Runtime.CallPtr(self, true, "addToPlaylist", a0, a1, a2); }
    public static void MediaManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static IntPtr MediaManager_copyToComputer__SWIG_0(HandleRef self, HandleRef a0, string a1, bool a2, bool a3, int a4) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2, a3, a4); }
    public static IntPtr MediaManager_copyToComputer__SWIG_1(HandleRef self, HandleRef a0, string a1, bool a2, bool a3) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2, a3); }
    public static IntPtr MediaManager_copyToDevice__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "copyToDevice", a0, a1); }
    public static IntPtr MediaManager_copyToDevice__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "copyToDevice", a0); }
    public static IntPtr MediaManager_copyToDevice__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "copyToDevice", a0, a1); }
    public static IntPtr MediaManager_copyToDevice__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "copyToDevice", a0); }
    public static IntPtr MediaManager_copyToiTunes__SWIG_0(HandleRef self, HandleRef a0, bool a1, int a2) { return Runtime.CallPtr(self, true, "copyToiTunes", a0, a1, a2); }
    public static IntPtr MediaManager_copyToiTunes__SWIG_1(HandleRef self, HandleRef a0, bool a1) { return Runtime.CallPtr(self, true, "copyToiTunes", a0, a1); }
    public static bool MediaManager_copyTrackToComputer(HandleRef self, HandleRef a0, string a1, HandleRef a2) { return Runtime.Call<bool>(self, "copyTrackToComputer", a0, a1, a2); }
    public static IntPtr MediaManager_createPlaylist__SWIG_0(HandleRef self, int a0) { return Runtime.CallPtr(self, true, "createPlaylist", a0); }
    public static IntPtr MediaManager_createPlaylist__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "createPlaylist"); }
    public static IntPtr MediaManager_createPlaylist__SWIG_2(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "createPlaylist", a0, a1); }
    public static IntPtr MediaManager_createPlaylist__SWIG_3(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "createPlaylist", a0); }
    public static IntPtr MediaManager_deletePlaylist__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "deletePlaylist", a0, a1); }
    public static IntPtr MediaManager_deletePlaylist__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "deletePlaylist", a0); }
    public static IntPtr MediaManager_deleteTracksFromDevice__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "deleteTracksFromDevice", a0, a1); }
    public static IntPtr MediaManager_deleteTracksFromDevice__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "deleteTracksFromDevice", a0); }
    public static void MediaManager_getMediaASync(HandleRef self) { Runtime.CallVoid(self, "getMediaASync"); }
    public static IntPtr MediaManager_getMediaSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getMediaSync", a0); }
    public static IntPtr MediaManager_getMediaSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getMediaSync"); }
    public static string MediaManager_getiTunesMediaFolder(HandleRef self) { return Runtime.Call<string>(self, "getiTunesMediaFolder"); }
    public static IntPtr MediaManager_iTunesLocalTracks__SWIG_0(bool a0, HandleRef a1) { return Runtime.StaticPtr("MediaManager", true, "iTunesLocalTracks", a0, a1); }
    public static IntPtr MediaManager_iTunesLocalTracks__SWIG_1(bool a0) { return Runtime.StaticPtr("MediaManager", true, "iTunesLocalTracks", a0); }
    public static IntPtr MediaManager_iTunesLocalTracks__SWIG_2() { return Runtime.StaticPtr("MediaManager", true, "iTunesLocalTracks"); }
    public static IntPtr MediaManager_mediaTrackFromFile(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "mediaTrackFromFile", a0); }
    public static IntPtr MediaManager_mediaTracksFromFiles(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "mediaTracksFromFiles", a0); }
    public static IntPtr MediaManager_open__SWIG_0(HandleRef self, long a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr MediaManager_open__SWIG_1(HandleRef self, long a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr MediaManager_open__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr MediaManager_open__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr MediaManager_playlists(HandleRef self) { return Runtime.CallPtr(self, true, "playlists"); }
    public static IntPtr MediaManager_removeFromPlaylist__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "removeFromPlaylist", a0, a1, a2); }
    public static IntPtr MediaManager_removeFromPlaylist__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "removeFromPlaylist", a0, a1); }
    public static IntPtr MediaManager_renamePlaylist__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "renamePlaylist", a0, a1); }
    public static IntPtr MediaManager_renamePlaylist__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "renamePlaylist", a0); }
    public static IntPtr MediaManager_renamePlaylist__SWIG_2(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "renamePlaylist", a0, a1, a2); }
    public static IntPtr MediaManager_renamePlaylist__SWIG_3(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "renamePlaylist", a0, a1); }
    public static void MediaManager_setTrackCopyStatusFromTrackSource(HandleRef a0, HandleRef a1, bool a2) { Runtime.StaticVoid("MediaManager", "setTrackCopyStatusFromTrackSource", a0, a1, a2); }
    public static bool MediaManager_trackExists(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "trackExists", a0); }
    public static IntPtr MediaManager_tracks(HandleRef self) { return Runtime.CallPtr(self, true, "tracks"); }
    public static bool MediaManager_trialCopy__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "trialCopy"); }
    public static void MediaManager_trialCopy__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "trialCopy", a0); }
    public static long MediaManager_uniqueIDForNewTrack(HandleRef self) { return Runtime.Call<long>(self, "uniqueIDForNewTrack"); }
    public static void delete_MediaManager(HandleRef self) { Runtime.Free(self); }

    // MediaOperationCopyToComputer
    public static string MediaOperationCopyToComputer_ErrorDomain_get() { return "MediaOperationCopyToComputer.ErrorDomain"; }
    public static string MediaOperationCopyToComputer_NotificationInfoKeyImportIniTunesData_get() { return "MediaOperationCopyToComputer.NotificationInfoKeyImportIniTunesData"; }
    public static string MediaOperationCopyToComputer_NotificationOperationImportPlaylistsIniTunes_get() { return "MediaOperationCopyToComputer.NotificationOperationImportPlaylistsIniTunes"; }
    public static string MediaOperationCopyToComputer_NotificationOperationImportTrackIniTunes_get() { return "MediaOperationCopyToComputer.NotificationOperationImportTrackIniTunes"; }
    public static string MediaOperationCopyToComputer_NotificationOperationLaunchiTunes_get() { return "MediaOperationCopyToComputer.NotificationOperationLaunchiTunes"; }
    public static IntPtr MediaOperationCopyToComputer_SWIGUpcast(IntPtr a0) { return a0; }
    public static ulong MediaOperationCopyToComputer_copiedItems(HandleRef self) { return Runtime.Call<ulong>(self, "copiedItems"); }
    public static string MediaOperationCopyToComputer_copyMessage(HandleRef self) { return Runtime.Call<string>(self, "copyMessage"); }
    public static bool MediaOperationCopyToComputer_copyToiTunesMediaFolder__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "copyToiTunesMediaFolder"); }
    public static void MediaOperationCopyToComputer_copyToiTunesMediaFolder__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "copyToiTunesMediaFolder", a0); }
    public static void MediaOperationCopyToComputer_doLock(HandleRef self) { Runtime.CallVoid(self, "doLock"); }
    public static ulong MediaOperationCopyToComputer_duplicatedItems(HandleRef self) { return Runtime.Call<ulong>(self, "duplicatedItems"); }
    public static ulong MediaOperationCopyToComputer_errors(HandleRef self) { return Runtime.Call<ulong>(self, "errors"); }
    public static void MediaOperationCopyToComputer_exportProcessedTracks(HandleRef self, string a0) { Runtime.CallVoid(self, "exportProcessedTracks", a0); }
    public static bool MediaOperationCopyToComputer_iTunesIsBusy__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "iTunesIsBusy"); }
    public static void MediaOperationCopyToComputer_iTunesIsBusy__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "iTunesIsBusy", a0); }
    public static ulong MediaOperationCopyToComputer_iTunes__SWIG_0(HandleRef self) { return Runtime.Call<ulong>(self, "iTunes"); }
    public static void MediaOperationCopyToComputer_iTunes__SWIG_1(HandleRef self, ulong a0) { Runtime.CallVoid(self, "iTunes", a0); }
    public static IntPtr MediaOperationCopyToComputer_processedTracks(HandleRef self) { return Runtime.CallPtr(self, true, "processedTracks"); }
    public static void MediaOperationCopyToComputer_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void MediaOperationCopyToComputer_unlock(HandleRef self) { Runtime.CallVoid(self, "unlock"); }
    public static void delete_MediaOperationCopyToComputer(HandleRef self) { Runtime.Free(self); }

    // MediaOperationCopyToComputer_AutoPointer
    public static IntPtr MediaOperationCopyToComputer_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool MediaOperationCopyToComputer_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool MediaOperationCopyToComputer_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr MediaOperationCopyToComputer_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_MediaOperationCopyToComputer_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_MediaOperationCopyToComputer_AutoPointer__SWIG_0() { return Runtime.New("MediaOperationCopyToComputer_AutoPointer"); }
    public static IntPtr new_MediaOperationCopyToComputer_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("MediaOperationCopyToComputer_AutoPointer", a0); }
    public static IntPtr new_MediaOperationCopyToComputer_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("MediaOperationCopyToComputer_AutoPointer", a0); }

    // MediaOperationImportIniTunesData
    public static string MediaOperationImportIniTunesData_ErrorDomain_get() { return "MediaOperationImportIniTunesData.ErrorDomain"; }
    public static IntPtr MediaOperationImportIniTunesData_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr MediaOperationImportIniTunesData_error__SWIG_0(HandleRef self) { return Runtime.CallPtr(self, true, "error"); }
    public static void MediaOperationImportIniTunesData_error__SWIG_1(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "error", a0); }
    public static IntPtr MediaOperationImportIniTunesData_track(HandleRef self) { return Runtime.CallPtr(self, false, "track"); }
    public static void delete_MediaOperationImportIniTunesData(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_MediaOperationImportIniTunesData(HandleRef a0) { return Runtime.New("MediaOperationImportIniTunesData", a0); }

    // MediaOperationImportIniTunesData_AutoPointer
    public static IntPtr MediaOperationImportIniTunesData_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool MediaOperationImportIniTunesData_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool MediaOperationImportIniTunesData_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr MediaOperationImportIniTunesData_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_MediaOperationImportIniTunesData_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_MediaOperationImportIniTunesData_AutoPointer__SWIG_0() { return Runtime.New("MediaOperationImportIniTunesData_AutoPointer"); }
    public static IntPtr new_MediaOperationImportIniTunesData_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("MediaOperationImportIniTunesData_AutoPointer", a0); }
    public static IntPtr new_MediaOperationImportIniTunesData_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("MediaOperationImportIniTunesData_AutoPointer", a0); }

    // MediaPlaylist
    public static IntPtr MediaPlaylist_SWIGUpcast(IntPtr a0) { return a0; }
    public static int MediaPlaylist_distinguishedKind(HandleRef self) { return Runtime.Call<int>(self, "distinguishedKind"); }
    public static string MediaPlaylist_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static uint MediaPlaylist_kind(HandleRef self) { return Runtime.Call<uint>(self, "kind"); }
    public static string MediaPlaylist_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static string MediaPlaylist_persistentID(HandleRef self) { return Runtime.Call<string>(self, "persistentID"); }
    public static IntPtr MediaPlaylist_tracks(HandleRef self) { return Runtime.CallPtr(self, true, "tracks"); }
    public static long MediaPlaylist_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_MediaPlaylist(HandleRef self) { Runtime.Free(self); }

    // MediaPlaylist_ObjectVector
    public static ulong MediaPlaylist_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void MediaPlaylist_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool MediaPlaylist_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong MediaPlaylist_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr MediaPlaylist_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong MediaPlaylist_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr MediaPlaylist_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void MediaPlaylist_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr MediaPlaylist_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr MediaPlaylist_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void MediaPlaylist_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void MediaPlaylist_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void MediaPlaylist_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_MediaPlaylist_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_MediaPlaylist_ObjectVector__SWIG_0() { return Runtime.New("MediaPlaylist_ObjectVector"); }
    public static IntPtr new_MediaPlaylist_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("MediaPlaylist_ObjectVector", a0); }

    // MediaTrack
    public static IntPtr MediaTrack_SWIGUpcast(IntPtr a0) { return a0; }
    public static string MediaTrack_album(HandleRef self) { return Runtime.Call<string>(self, "album"); }
    public static long MediaTrack_albumUID(HandleRef self) { return Runtime.Call<long>(self, "albumUID"); }
    public static string MediaTrack_artist(HandleRef self) { return Runtime.Call<string>(self, "artist"); }
    public static long MediaTrack_artistUID(HandleRef self) { return Runtime.Call<long>(self, "artistUID"); }
    public static uint MediaTrack_bpm(HandleRef self) { return Runtime.Call<uint>(self, "bpm"); }
    public static string MediaTrack_comment(HandleRef self) { return Runtime.Call<string>(self, "comment"); }
    public static string MediaTrack_composer(HandleRef self) { return Runtime.Call<string>(self, "composer"); }
    public static int MediaTrack_copyStatus(HandleRef self) { return Runtime.Call<int>(self, "copyStatus"); }
    public static string MediaTrack_copyStatusDescription(HandleRef self) { return Runtime.Call<string>(self, "copyStatusDescription"); }
    public static string MediaTrack_copyStatusText(HandleRef self) { return Runtime.Call<string>(self, "copyStatusText"); }
    public static uint MediaTrack_discCount(HandleRef self) { return Runtime.Call<uint>(self, "discCount"); }
    public static uint MediaTrack_discNumber(HandleRef self) { return Runtime.Call<uint>(self, "discNumber"); }
    public static string MediaTrack_discNumberText(HandleRef self) { return Runtime.Call<string>(self, "discNumberText"); }
    public static string MediaTrack_durationText(HandleRef self) { return Runtime.Call<string>(self, "durationText"); }
    public static string MediaTrack_durationTextSmall(HandleRef self) { return Runtime.Call<string>(self, "durationTextSmall"); }
    public static string MediaTrack_fileType(HandleRef self) { return Runtime.Call<string>(self, "fileType"); }
    public static string MediaTrack_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static string MediaTrack_genre(HandleRef self) { return Runtime.Call<string>(self, "genre"); }
    public static string MediaTrack_iTunesImportPath__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "iTunesImportPath"); }
    public static void MediaTrack_iTunesImportPath__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "iTunesImportPath", a0); }
    public static string MediaTrack_iTunesLibraryPersistentID__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "iTunesLibraryPersistentID"); }
    public static void MediaTrack_iTunesLibraryPersistentID__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "iTunesLibraryPersistentID", a0); }
    public static long MediaTrack_iTunesLibraryTrackID__SWIG_0(HandleRef self) { return Runtime.Call<long>(self, "iTunesLibraryTrackID"); }
    public static void MediaTrack_iTunesLibraryTrackID__SWIG_1(HandleRef self, long a0) { Runtime.CallVoid(self, "iTunesLibraryTrackID", a0); }
    public static bool MediaTrack_isAlreadyIniTunes__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "isAlreadyIniTunes"); }
    public static void MediaTrack_isAlreadyIniTunes__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "isAlreadyIniTunes", a0); }
    public static bool MediaTrack_isOniTunesMatch(HandleRef self) { return Runtime.Call<bool>(self, "isOniTunesMatch"); }
    public static int MediaTrack_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static long MediaTrack_lastSkipped(HandleRef self) { return Runtime.Call<long>(self, "lastSkipped"); }
    public static ulong MediaTrack_length(HandleRef self) { return Runtime.Call<ulong>(self, "length"); }
    public static string MediaTrack_path(HandleRef self) { return Runtime.Call<string>(self, "path"); }
    public static ulong MediaTrack_physicalOrder(HandleRef self) { return Runtime.Call<ulong>(self, "physicalOrder"); }
    public static uint MediaTrack_playCount(HandleRef self) { return Runtime.Call<uint>(self, "playCount"); }
    public static uint MediaTrack_rating(HandleRef self) { return Runtime.Call<uint>(self, "rating"); }
    public static void MediaTrack_setCopyStatus(HandleRef self, int a0, string a1, string a2) { Runtime.CallVoid(self, "setCopyStatus", a0, a1, a2); }
    public static ulong MediaTrack_size(HandleRef self) { return Runtime.Call<ulong>(self, "size"); }
    public static uint MediaTrack_skipCount(HandleRef self) { return Runtime.Call<uint>(self, "skipCount"); }
    public static ulong MediaTrack_startTime(HandleRef self) { return Runtime.Call<ulong>(self, "startTime"); }
    public static int MediaTrack_status__SWIG_0(HandleRef self) { return Runtime.Call<int>(self, "status"); }
    public static void MediaTrack_status__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "status", a0); }
    public static ulong MediaTrack_stopTime(HandleRef self) { return Runtime.Call<ulong>(self, "stopTime"); }
    public static long MediaTrack_syncUID(HandleRef self) { return Runtime.Call<long>(self, "syncUID"); }
    public static long MediaTrack_timeAdded(HandleRef self) { return Runtime.Call<long>(self, "timeAdded"); }
    public static long MediaTrack_timePlayed(HandleRef self) { return Runtime.Call<long>(self, "timePlayed"); }
    public static string MediaTrack_title(HandleRef self) { return Runtime.Call<string>(self, "title"); }
    public static uint MediaTrack_trackCount(HandleRef self) { return Runtime.Call<uint>(self, "trackCount"); }
    public static uint MediaTrack_trackNumber(HandleRef self) { return Runtime.Call<uint>(self, "trackNumber"); }
    public static string MediaTrack_trackNumberText(HandleRef self) { return Runtime.Call<string>(self, "trackNumberText"); }
    public static long MediaTrack_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_MediaTrack(HandleRef self) { Runtime.Free(self); }

    // MediaTrack_ObjectVector
    public static ulong MediaTrack_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void MediaTrack_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool MediaTrack_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong MediaTrack_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr MediaTrack_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong MediaTrack_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr MediaTrack_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void MediaTrack_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr MediaTrack_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr MediaTrack_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void MediaTrack_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void MediaTrack_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void MediaTrack_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_MediaTrack_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_MediaTrack_ObjectVector__SWIG_0() { return Runtime.New("MediaTrack_ObjectVector"); }
    public static IntPtr new_MediaTrack_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("MediaTrack_ObjectVector", a0); }

    // Message
    public static IntPtr Message_SWIGUpcast(IntPtr a0) { return a0; }
    public static long Message_date(HandleRef self) { return Runtime.Call<long>(self, "date"); }
    public static long Message_dbID(HandleRef self) { return Runtime.Call<long>(self, "dbID"); }
    public static string Message_exportAsCSV(HandleRef self, string a0) { return Runtime.Call<string>(self, "exportAsCSV", a0); }
    public static string Message_exportAsText(HandleRef self, bool a0) { return Runtime.Call<string>(self, "exportAsText", a0); }
    public static bool Message_exportAttachments(HandleRef self, string a0) { return Runtime.Call<bool>(self, "exportAttachments", a0); }
    public static uint Message_flags(HandleRef self) { return Runtime.Call<uint>(self, "flags"); }
    public static string Message_formattedTitle(HandleRef self, bool a0) { return Runtime.Call<string>(self, "formattedTitle", a0); }
    public static string Message_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static IntPtr Message_group(HandleRef self) { return Runtime.CallPtr(self, false, "group"); }
    public static string Message_htmlContent(HandleRef self, string a0) { return Runtime.Call<string>(self, "htmlContent", a0); }
    public static bool Message_isOutgoing(HandleRef self) { return Runtime.Call<bool>(self, "isOutgoing"); }
    public static bool Message_isReceived(HandleRef self) { return Runtime.Call<bool>(self, "isReceived"); }
    public static int Message_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static IntPtr Message_pieces(HandleRef self) { return Runtime.CallPtr(self, true, "pieces"); }
    public static long Message_realDate(HandleRef self) { return Runtime.Call<long>(self, "realDate"); }
    public static IntPtr Message_sender(HandleRef self) { return Runtime.CallPtr(self, false, "sender"); }
    public static string Message_senderName(HandleRef self) { return Runtime.Call<string>(self, "senderName"); }
    public static long Message_sortID(HandleRef self) { return Runtime.Call<long>(self, "sortID"); }
    public static long Message_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_Message(HandleRef self) { Runtime.Free(self); }

    // MessageGroup
    public static IntPtr MessageGroup_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr MessageGroup_contacts(HandleRef self) { return Runtime.CallPtr(self, true, "contacts"); }
    public static string MessageGroup_key(HandleRef self) { return Runtime.Call<string>(self, "key"); }
    public static long MessageGroup_latestMessageDate(HandleRef self) { return Runtime.Call<long>(self, "latestMessageDate"); }
    public static IntPtr MessageGroup_messages(HandleRef self) { return Runtime.CallPtr(self, true, "messages"); }
    public static string MessageGroup_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static long MessageGroup_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_MessageGroup(HandleRef self) { Runtime.Free(self); }

    // MessageGroup_ObjectVector
    public static ulong MessageGroup_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void MessageGroup_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool MessageGroup_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong MessageGroup_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr MessageGroup_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong MessageGroup_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr MessageGroup_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void MessageGroup_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr MessageGroup_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr MessageGroup_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void MessageGroup_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void MessageGroup_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void MessageGroup_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_MessageGroup_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_MessageGroup_ObjectVector__SWIG_0() { return Runtime.New("MessageGroup_ObjectVector"); }
    public static IntPtr new_MessageGroup_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("MessageGroup_ObjectVector", a0); }

    // MessageManager
    public static string MessageManager_ErrorDomain_get() { return "MessageManager.ErrorDomain"; }
    public static string MessageManager_NotificationMessagesUpdate_get() { return "MessageManager.NotificationMessagesUpdate"; }
    public static IntPtr MessageManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void MessageManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static IntPtr MessageManager_copyAttachmentsToComputer__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyAttachmentsToComputer", a0, a1, a2); }
    public static IntPtr MessageManager_copyAttachmentsToComputer__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyAttachmentsToComputer", a0, a1); }
    public static IntPtr MessageManager_copyToComputerAsCSV__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputerAsCSV", a0, a1, a2); }
    public static IntPtr MessageManager_copyToComputerAsCSV__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyToComputerAsCSV", a0, a1); }
    public static IntPtr MessageManager_copyToComputerAsText__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputerAsText", a0, a1, a2); }
    public static IntPtr MessageManager_copyToComputerAsText__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyToComputerAsText", a0, a1); }
    public static IntPtr MessageManager_exportAsCSV__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "exportAsCSV", a0, a1); }
    public static IntPtr MessageManager_exportAsCSV__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "exportAsCSV", a0); }
    public static IntPtr MessageManager_exportAsHTML__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "exportAsHTML", a0, a1, a2); }
    public static IntPtr MessageManager_exportAsHTML__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "exportAsHTML", a0, a1); }
    public static IntPtr MessageManager_exportAsText__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "exportAsText", a0, a1); }
    public static IntPtr MessageManager_exportAsText__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "exportAsText", a0); }
    public static void MessageManager_getMessagesASync(HandleRef self) { Runtime.CallVoid(self, "getMessagesASync"); }
    public static IntPtr MessageManager_getMessagesSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getMessagesSync", a0); }
    public static IntPtr MessageManager_getMessagesSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getMessagesSync"); }
    public static IntPtr MessageManager_groups(HandleRef self) { return Runtime.CallPtr(self, true, "groups"); }
    public static IntPtr MessageManager_messages(HandleRef self) { return Runtime.CallPtr(self, true, "messages"); }
    public static IntPtr MessageManager_open__SWIG_0(HandleRef self, long a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr MessageManager_open__SWIG_1(HandleRef self, long a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr MessageManager_open__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr MessageManager_open__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static void delete_MessageManager(HandleRef self) { Runtime.Free(self); }

    // MessagePiece
    public static IntPtr MessagePiece_SWIGUpcast(IntPtr a0) { return a0; }
    public static string MessagePiece_contentType(HandleRef self) { return Runtime.Call<string>(self, "contentType"); }
    public static string MessagePiece_filePath(HandleRef self) { return Runtime.Call<string>(self, "filePath"); }
    public static int MessagePiece_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static uint MessagePiece_partID(HandleRef self) { return Runtime.Call<uint>(self, "partID"); }
    public static string MessagePiece_text(HandleRef self) { return Runtime.Call<string>(self, "text"); }
    public static bool MessagePiece_thumbnailNeedsFlip(HandleRef self) { return Runtime.Call<bool>(self, "thumbnailNeedsFlip"); }
    public static string MessagePiece_tumbnailPath(HandleRef self) { return Runtime.Call<string>(self, "tumbnailPath"); }
    public static long MessagePiece_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_MessagePiece(HandleRef self) { Runtime.Free(self); }

    // MessagePiece_ObjectVector
    public static ulong MessagePiece_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void MessagePiece_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool MessagePiece_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong MessagePiece_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr MessagePiece_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong MessagePiece_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr MessagePiece_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void MessagePiece_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr MessagePiece_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr MessagePiece_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void MessagePiece_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void MessagePiece_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void MessagePiece_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_MessagePiece_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_MessagePiece_ObjectVector__SWIG_0() { return Runtime.New("MessagePiece_ObjectVector"); }
    public static IntPtr new_MessagePiece_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("MessagePiece_ObjectVector", a0); }

    // Message_ObjectVector
    public static ulong Message_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Message_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Message_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Message_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Message_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Message_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Message_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Message_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Message_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Message_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Message_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Message_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Message_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Message_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Message_ObjectVector__SWIG_0() { return Runtime.New("Message_ObjectVector"); }
    public static IntPtr new_Message_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Message_ObjectVector", a0); }

    // MobileSync
    public static IntPtr MobileSync_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr MobileSync_acknowledgeChangesFromDevice__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "acknowledgeChangesFromDevice", a0); }
    public static IntPtr MobileSync_acknowledgeChangesFromDevice__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "acknowledgeChangesFromDevice"); }
    public static bool MobileSync_beginSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "beginSync", a0); }
    public static bool MobileSync_beginSync__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "beginSync"); }
    public static bool MobileSync_cancelSession__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "cancelSession", a0, a1); }
    public static bool MobileSync_cancelSession__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "cancelSession", a0); }
    public static bool MobileSync_cancelSession__SWIG_2(HandleRef self) { return Runtime.Call<bool>(self, "cancelSession"); }
    public static bool MobileSync_checkResponse__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, HandleRef a2, HandleRef a3) { return Runtime.Call<bool>(self, "checkResponse", a0, a1, a2, a3); }
    public static bool MobileSync_checkResponse__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1, HandleRef a2) { return Runtime.Call<bool>(self, "checkResponse", a0, a1, a2); }
    public static IntPtr MobileSync_dataClass(HandleRef self) { return Runtime.CallPtr(self, true, "dataClass"); }
    public static void MobileSync_endSync__SWIG_0(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "endSync", a0); }
    public static void MobileSync_endSync__SWIG_1(HandleRef self) { Runtime.CallVoid(self, "endSync"); }
    public static IntPtr MobileSync_finishSessionOnDevice__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "finishSessionOnDevice", a0); }
    public static IntPtr MobileSync_finishSessionOnDevice__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "finishSessionOnDevice"); }
    public static IntPtr MobileSync_getAllRecordsFromDevice__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getAllRecordsFromDevice", a0); }
    public static IntPtr MobileSync_getAllRecordsFromDevice__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getAllRecordsFromDevice"); }
    public static IntPtr MobileSync_getChangesFromDevice__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getChangesFromDevice", a0); }
    public static IntPtr MobileSync_getChangesFromDevice__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getChangesFromDevice"); }
    public static IntPtr MobileSync_mobileSyncManager(HandleRef self) { return Runtime.CallPtr(self, false, "mobileSyncManager"); }
    public static IntPtr MobileSync_processChanges__SWIG_0(HandleRef self, HandleRef a0, bool a1, HandleRef a2, HandleRef a3) { return Runtime.CallPtr(self, true, "processChanges", a0, a1, a2, a3); }
    public static IntPtr MobileSync_processChanges__SWIG_1(HandleRef self, HandleRef a0, bool a1, HandleRef a2) { return Runtime.CallPtr(self, true, "processChanges", a0, a1, a2); }
    public static bool MobileSync_sendPing__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "sendPing", a0, a1); }
    public static bool MobileSync_sendPing__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "sendPing", a0); }
    public static bool MobileSync_sendPing__SWIG_2(HandleRef self) { return Runtime.Call<bool>(self, "sendPing"); }
    public static IntPtr MobileSync_syncDataClassWithDevice__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "syncDataClassWithDevice", a0); }
    public static IntPtr MobileSync_syncDataClassWithDevice__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "syncDataClassWithDevice"); }
    public static void delete_MobileSync(HandleRef self) { Runtime.Free(self); }

    // MobileSyncManager
    public static int MobileSyncManager_ErrorCodeMobileSyncDeviceNotReady_get() { return 1; }
    public static int MobileSyncManager_ErrorCodeMobileSyncInvalidResponse_get() { return 2; }
    public static int MobileSyncManager_ErrorCodeMobileSyncInvalidVersion_get() { return 3; }
    public static int MobileSyncManager_ErrorCodeMobileSyncServiceNotRunning_get() { return 4; }
    public static string MobileSyncManager_ErrorDomain_get() { return "MobileSyncManager.ErrorDomain"; }
    public static IntPtr MobileSyncManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr MobileSyncManager_createSync(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "createSync", a0); }
    public static IntPtr MobileSyncManager_iOSDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iOSDevice"); }
    public static void delete_MobileSyncManager(HandleRef self) { Runtime.Free(self); }

    // NORSANEXToolKit
    public static string AFCErrorString(int a0) { return Runtime.Static<string>("NORSANEXToolKit", "AFCErrorString", a0); }
    public static int APPLE_2001_TIMESTAMP_get() { return 1; }
    public static string APPLE_DB_FILENAME_get() { return "APPLE_DB_FILENAME"; }
    public static string DEVICE_APPLETV_2_1_get() { return "DEVICE_APPLETV_2_1"; }
    public static string DEVICE_APPLETV_3_1_get() { return "DEVICE_APPLETV_3_1"; }
    public static string DEVICE_IPAD_1_1_get() { return "DEVICE_IPAD_1_1"; }
    public static string DEVICE_IPAD_1_2_get() { return "DEVICE_IPAD_1_2"; }
    public static string DEVICE_IPAD_2_1_get() { return "DEVICE_IPAD_2_1"; }
    public static string DEVICE_IPAD_2_2_get() { return "DEVICE_IPAD_2_2"; }
    public static string DEVICE_IPAD_2_3_get() { return "DEVICE_IPAD_2_3"; }
    public static string DEVICE_IPAD_3_1_get() { return "DEVICE_IPAD_3_1"; }
    public static string DEVICE_IPAD_3_2_get() { return "DEVICE_IPAD_3_2"; }
    public static string DEVICE_IPAD_3_3_get() { return "DEVICE_IPAD_3_3"; }
    public static string DEVICE_IPHONE_1_1_get() { return "DEVICE_IPHONE_1_1"; }
    public static string DEVICE_IPHONE_1_2_get() { return "DEVICE_IPHONE_1_2"; }
    public static string DEVICE_IPHONE_2_1_get() { return "DEVICE_IPHONE_2_1"; }
    public static string DEVICE_IPHONE_3_1_get() { return "DEVICE_IPHONE_3_1"; }
    public static string DEVICE_IPHONE_3_2_get() { return "DEVICE_IPHONE_3_2"; }
    public static string DEVICE_IPHONE_3_3_get() { return "DEVICE_IPHONE_3_3"; }
    public static string DEVICE_IPHONE_4_1_get() { return "DEVICE_IPHONE_4_1"; }
    public static string DEVICE_IPHONE_4_2_get() { return "DEVICE_IPHONE_4_2"; }
    public static string DEVICE_IPHONE_5_1_get() { return "DEVICE_IPHONE_5_1"; }
    public static string DEVICE_IPOD_1_1_get() { return "DEVICE_IPOD_1_1"; }
    public static string DEVICE_IPOD_2_1_get() { return "DEVICE_IPOD_2_1"; }
    public static string DEVICE_IPOD_3_1_get() { return "DEVICE_IPOD_3_1"; }
    public static string DEVICE_IPOD_4_1_get() { return "DEVICE_IPOD_4_1"; }
    public static string DEVICE_IPOD_5_1_get() { return "DEVICE_IPOD_5_1"; }
    public static string ErrorDomain_get() { return "ErrorDomain"; }
    public static string GA_ACTION_APP_EXTRACT_get() { return "GA_ACTION_APP_EXTRACT"; }
    public static string GA_ACTION_APP_INSTALL_get() { return "GA_ACTION_APP_INSTALL"; }
    public static string GA_ACTION_APP_UNINSTALL_get() { return "GA_ACTION_APP_UNINSTALL"; }
    public static string GA_ACTION_BACKUP_get() { return "GA_ACTION_BACKUP"; }
    public static string GA_ACTION_BROWSE_DATASET_get() { return "GA_ACTION_BROWSE_DATASET"; }
    public static string GA_ACTION_CLONE_get() { return "GA_ACTION_CLONE"; }
    public static string GA_ACTION_DELETE_CONTACT_get() { return "GA_ACTION_DELETE_CONTACT"; }
    public static string GA_ACTION_DELETE_MEDIA_get() { return "GA_ACTION_DELETE_MEDIA"; }
    public static string GA_ACTION_DEVICE_CONN_get() { return "GA_ACTION_DEVICE_CONN"; }
    public static string GA_ACTION_EXPORT_CONTACT_get() { return "GA_ACTION_EXPORT_CONTACT"; }
    public static string GA_ACTION_EXPORT_MEDIA_get() { return "GA_ACTION_EXPORT_MEDIA"; }
    public static string GA_ACTION_EXPORT_MESSAGES_get() { return "GA_ACTION_EXPORT_MESSAGES"; }
    public static string GA_ACTION_IMPORT_CONTACT_get() { return "GA_ACTION_IMPORT_CONTACT"; }
    public static string GA_ACTION_IMPORT_MEDIA_get() { return "GA_ACTION_IMPORT_MEDIA"; }
    public static string GA_ACTION_LAUNCH_get() { return "GA_ACTION_LAUNCH"; }
    public static string GA_ACTION_MEDIA_PLAYLIST_get() { return "GA_ACTION_MEDIA_PLAYLIST"; }
    public static string GA_ACTION_QUIT_get() { return "GA_ACTION_QUIT"; }
    public static string GA_ACTION_RESTORE_get() { return "GA_ACTION_RESTORE"; }
    public static string GA_ACTION_TRANS_COMPUTER_TO_COMPUTER_get() { return "GA_ACTION_TRANS_COMPUTER_TO_COMPUTER"; }
    public static string GA_ACTION_TRANS_COMPUTER_TO_DEVICE_get() { return "GA_ACTION_TRANS_COMPUTER_TO_DEVICE"; }
    public static string GA_ACTION_TRANS_DEVICE_TO_COMPUTER_get() { return "GA_ACTION_TRANS_DEVICE_TO_COMPUTER"; }
    public static string GA_ACTION_TRANS_DEVICE_TO_DEVICE_get() { return "GA_ACTION_TRANS_DEVICE_TO_DEVICE"; }
    public static string GA_CATEGORY_CONN_get() { return "GA_CATEGORY_CONN"; }
    public static string GA_CATEGORY_USER_ACT_get() { return "GA_CATEGORY_USER_ACT"; }
    public static string GA_CATEGORY_USER_NAV_get() { return "GA_CATEGORY_USER_NAV"; }
    public static string GA_TRACKING_ID_get() { return "GA_TRACKING_ID"; }
    public static string IOS_DB_ROOT_get() { return "IOS_DB_ROOT"; }
    public static string IOS_DB_V1_ROOT_PATH_get() { return "IOS_DB_V1_ROOT_PATH"; }
    public static string IPOD_DB_ROOT_PATH_get() { return "IPOD_DB_ROOT_PATH"; }
    public static string IPOD_DB_V1_ROOT_PATH_get() { return "IPOD_DB_V1_ROOT_PATH"; }
    public static int MAX_SUPPORTED_IOS_VERSION_get() { return 2; }
    public static int MIN_WIFI_IOS_VERSION_get() { return 3; }
    public static bool MobileDeviceSymbolIsAvailable(string a0) { return Runtime.Static<bool>("NORSANEXToolKit", "MobileDeviceSymbolIsAvailable", a0); }
    public static string NORSANEX_L10N__SWIG_0(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "NORSANEX_L10N", a0); }
    public static string NORSANEX_L10N__SWIG_1(string a0, string a1) { return Runtime.Static<string>("NORSANEXToolKit", "NORSANEX_L10N", a0, a1); }
    public static int OPERATION_CONNECTION_INTERVAL_IN_MICRO_SECONDS_get() { return 4; }
    public static int OPERATION_MAX_RETRIES_get() { return 5; }
    public static int OPERATION_PAUSE_INTERVAL_IN_MICRO_SECONDS_get() { return 6; }
    public static int OPERATION_PROCESS_TIMEOUT_get() { return 7; }
    public static string PASSWORD_DCIM_get() { return "PASSWORD_DCIM"; }
    public static string PASSWORD_ICLOUD_APPS_get() { return "PASSWORD_ICLOUD_APPS"; }
    public static string PASSWORD_PHOTOSTREAM_get() { return "PASSWORD_PHOTOSTREAM"; }
    public static string PASSWORD_USBKEY_get() { return "PASSWORD_USBKEY"; }
    public static string PhotosGroup() { return Runtime.Static<string>("NORSANEXToolKit", "PhotosGroup"); }
    public static string SEPCIAL_ITEM_ENCRYPTED_FILES_PATH_get() { return "SEPCIAL_ITEM_ENCRYPTED_FILES_PATH"; }
    public static string SEPCIAL_ITEM_GEOJSON_PATH_get() { return "SEPCIAL_ITEM_GEOJSON_PATH"; }
    public static string SEPCIAL_ITEM_INBOX_ITEM_PATH_get() { return "SEPCIAL_ITEM_INBOX_ITEM_PATH"; }
    public static string SEPCIAL_ITEM_ITUNESARTWORK_PATH_get() { return "SEPCIAL_ITEM_ITUNESARTWORK_PATH"; }
    public static string SEPCIAL_ITEM_ITUNESMETADATA_PATH_get() { return "SEPCIAL_ITEM_ITUNESMETADATA_PATH"; }
    public static string SPECIAL_FOLDER_NAME_APPS_get() { return "SPECIAL_FOLDER_NAME_APPS"; }
    public static string SPECIAL_FOLDER_NAME_DCIM_get() { return "SPECIAL_FOLDER_NAME_DCIM"; }
    public static string SPECIAL_FOLDER_NAME_FILEAPP_PRO_get() { return "SPECIAL_FOLDER_NAME_FILEAPP_PRO"; }
    public static string SPECIAL_FOLDER_NAME_FILEAPP_get() { return "SPECIAL_FOLDER_NAME_FILEAPP"; }
    public static string SPECIAL_FOLDER_NAME_MEDIA_get() { return "SPECIAL_FOLDER_NAME_MEDIA"; }
    public static string SPECIAL_FOLDER_NAME_PHOTODATASYNC_get() { return "SPECIAL_FOLDER_NAME_PHOTODATASYNC"; }
    public static string SPECIAL_FOLDER_NAME_ROOT_get() { return "SPECIAL_FOLDER_NAME_ROOT"; }
    public static string SPECIAL_FOLDER_NAME_USBKEY_get() { return "SPECIAL_FOLDER_NAME_USBKEY"; }
    public static string SPECIAL_FOLDER_PATH_DCIM_get() { return "SPECIAL_FOLDER_PATH_DCIM"; }
    public static string SPECIAL_FOLDER_PATH_PHOTODATASYNC_get() { return "SPECIAL_FOLDER_PATH_PHOTODATASYNC"; }
    public static string SPECIAL_FOLDER_PATH_PHOTOSTREAM_MY_get() { return "SPECIAL_FOLDER_PATH_PHOTOSTREAM_MY"; }
    public static string SPECIAL_FOLDER_PATH_PHOTOSTREAM_SHARED_get() { return "SPECIAL_FOLDER_PATH_PHOTOSTREAM_SHARED"; }
    public static string SPECIAL_FOLDER_PATH_USBKEY_get() { return "SPECIAL_FOLDER_PATH_USBKEY"; }
    public static string SQLITE_DB_V1_DYNAMIC_FILENAME_get() { return "SQLITE_DB_V1_DYNAMIC_FILENAME"; }
    public static string SQLITE_DB_V1_LIBRARY_FILENAME_get() { return "SQLITE_DB_V1_LIBRARY_FILENAME"; }
    public static string SQLITE_DB_V1_LOCATIONS_FILENAME_get() { return "SQLITE_DB_V1_LOCATIONS_FILENAME"; }
    public static string SQLITE_DB_V2_MEDIALIBRARY_FILENAME_get() { return "SQLITE_DB_V2_MEDIALIBRARY_FILENAME"; }
    public static string SQLITE_SHM_get() { return "SQLITE_SHM"; }
    public static string SQLITE_WAL_get() { return "SQLITE_WAL"; }
    public static void __deviceNotificationCallback(HandleRef a0, int a1) { Runtime.StaticVoid("NORSANEXToolKit", "__deviceNotificationCallback", a0, a1); }
    public static string bytesToHumanReadable(ulong a0) { return Runtime.Static<string>("NORSANEXToolKit", "bytesToHumanReadable", a0); }
    public static ulong childrenCount(string a0) { return Runtime.Static<ulong>("NORSANEXToolKit", "childrenCount", a0); }
    public static bool createDirectories__SWIG_0(string a0, bool a1, HandleRef a2) { return Runtime.Static<bool>("NORSANEXToolKit", "createDirectories", a0, a1, a2); }
    public static bool createDirectories__SWIG_1(string a0, bool a1) { return Runtime.Static<bool>("NORSANEXToolKit", "createDirectories", a0, a1); }
    public static bool createDirectories__SWIG_2(string a0) { return Runtime.Static<bool>("NORSANEXToolKit", "createDirectories", a0); }
    public static bool decryptAES256CBCFile(string a0, string a1, string a2) { return Runtime.Static<bool>("NORSANEXToolKit", "decryptAES256CBCFile", a0, a1, a2); }
    public static string exportStringStringVectorAsCSV(HandleRef a0, string a1) { return Runtime.Static<string>("NORSANEXToolKit", "exportStringStringVectorAsCSV", a0, a1); }
    public static string fileExtension(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "fileExtension", a0); }
    public static string findStringInData(string a0, uint a1, string a2) { return Runtime.Static<string>("NORSANEXToolKit", "findStringInData", a0, a1, a2); }
    public static string floatToString(double a0) { return Runtime.Static<string>("NORSANEXToolKit", "floatToString", a0); }
    public static string formatStringForPath__SWIG_0(string a0, bool a1) { return Runtime.Static<string>("NORSANEXToolKit", "formatStringForPath", a0, a1); }
    public static string formatStringForPath__SWIG_1(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "formatStringForPath", a0); }
    public static string intToString(long a0) { return Runtime.Static<string>("NORSANEXToolKit", "intToString", a0); }
    public static ulong itemSize__SWIG_0(string a0) { return Runtime.Static<ulong>("NORSANEXToolKit", "itemSize", a0); }
    public static ulong itemSize__SWIG_1(HandleRef a0) { return Runtime.Static<ulong>("NORSANEXToolKit", "itemSize", a0); }
    public static ulong itemSize__SWIG_2(HandleRef a0) { return Runtime.Static<ulong>("NORSANEXToolKit", "itemSize", a0); }
    public static IntPtr kAFCConnectionOptionExtendedStatusKey_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kAFCConnectionOptionExtendedStatusKey_get"); }
    public static void kAFCConnectionOptionExtendedStatusKey_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kAFCConnectionOptionExtendedStatusKey_set", a0); }
    public static IntPtr kAFCConnectionOptionServerDebugLevelKey_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kAFCConnectionOptionServerDebugLevelKey_get"); }
    public static void kAFCConnectionOptionServerDebugLevelKey_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kAFCConnectionOptionServerDebugLevelKey_set", a0); }
    public static IntPtr kAFCConnectionOptionTrailingJunkKey_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kAFCConnectionOptionTrailingJunkKey_get"); }
    public static void kAFCConnectionOptionTrailingJunkKey_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kAFCConnectionOptionTrailingJunkKey_set", a0); }
    public static IntPtr kUSBMuxMessageType_Attached_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxMessageType_Attached_get"); }
    public static void kUSBMuxMessageType_Attached_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxMessageType_Attached_set", a0); }
    public static IntPtr kUSBMuxMessageType_Connect_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxMessageType_Connect_get"); }
    public static void kUSBMuxMessageType_Connect_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxMessageType_Connect_set", a0); }
    public static IntPtr kUSBMuxMessageType_Detached_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxMessageType_Detached_get"); }
    public static void kUSBMuxMessageType_Detached_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxMessageType_Detached_set", a0); }
    public static IntPtr kUSBMuxMessageType_Listen_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxMessageType_Listen_get"); }
    public static void kUSBMuxMessageType_Listen_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxMessageType_Listen_set", a0); }
    public static IntPtr kUSBMuxMessageType_Location_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxMessageType_Location_get"); }
    public static void kUSBMuxMessageType_Location_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxMessageType_Location_set", a0); }
    public static IntPtr kUSBMuxMessageType_Logs_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxMessageType_Logs_get"); }
    public static void kUSBMuxMessageType_Logs_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxMessageType_Logs_set", a0); }
    public static IntPtr kUSBMuxMessageType_Result_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxMessageType_Result_get"); }
    public static void kUSBMuxMessageType_Result_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxMessageType_Result_set", a0); }
    public static IntPtr kUSBMuxParam_BundleID_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_BundleID_get"); }
    public static void kUSBMuxParam_BundleID_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_BundleID_set", a0); }
    public static IntPtr kUSBMuxParam_ClientStr_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_ClientStr_get"); }
    public static void kUSBMuxParam_ClientStr_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_ClientStr_set", a0); }
    public static IntPtr kUSBMuxParam_DeviceID_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_DeviceID_get"); }
    public static void kUSBMuxParam_DeviceID_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_DeviceID_set", a0); }
    public static IntPtr kUSBMuxParam_LocationID_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_LocationID_get"); }
    public static void kUSBMuxParam_LocationID_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_LocationID_set", a0); }
    public static IntPtr kUSBMuxParam_MessageType_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_MessageType_get"); }
    public static void kUSBMuxParam_MessageType_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_MessageType_set", a0); }
    public static IntPtr kUSBMuxParam_PortNumber_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_PortNumber_get"); }
    public static void kUSBMuxParam_PortNumber_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_PortNumber_set", a0); }
    public static IntPtr kUSBMuxParam_ProgName_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_ProgName_get"); }
    public static void kUSBMuxParam_ProgName_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_ProgName_set", a0); }
    public static IntPtr kUSBMuxParam_Properties_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_Properties_get"); }
    public static void kUSBMuxParam_Properties_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_Properties_set", a0); }
    public static IntPtr kUSBMuxParam_ResultNum_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_ResultNum_get"); }
    public static void kUSBMuxParam_ResultNum_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_ResultNum_set", a0); }
    public static IntPtr kUSBMuxParam_ResultStr_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_ResultStr_get"); }
    public static void kUSBMuxParam_ResultStr_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_ResultStr_set", a0); }
    public static IntPtr kUSBMuxParam_kLibUSBMuxVersion_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxParam_kLibUSBMuxVersion_get"); }
    public static void kUSBMuxParam_kLibUSBMuxVersion_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxParam_kLibUSBMuxVersion_set", a0); }
    public static IntPtr kUSBMuxPropertyLinkType_Network_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxPropertyLinkType_Network_get"); }
    public static void kUSBMuxPropertyLinkType_Network_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxPropertyLinkType_Network_set", a0); }
    public static IntPtr kUSBMuxPropertyLinkType_USB_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxPropertyLinkType_USB_get"); }
    public static void kUSBMuxPropertyLinkType_USB_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxPropertyLinkType_USB_set", a0); }
    public static IntPtr kUSBMuxProperty_DeviceID_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_DeviceID_get"); }
    public static void kUSBMuxProperty_DeviceID_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_DeviceID_set", a0); }
    public static IntPtr kUSBMuxProperty_EscapedFullServiceName_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_EscapedFullServiceName_get"); }
    public static void kUSBMuxProperty_EscapedFullServiceName_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_EscapedFullServiceName_set", a0); }
    public static IntPtr kUSBMuxProperty_InterfaceIndex_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_InterfaceIndex_get"); }
    public static void kUSBMuxProperty_InterfaceIndex_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_InterfaceIndex_set", a0); }
    public static IntPtr kUSBMuxProperty_LinkSpeed_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_LinkSpeed_get"); }
    public static void kUSBMuxProperty_LinkSpeed_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_LinkSpeed_set", a0); }
    public static IntPtr kUSBMuxProperty_LinkType_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_LinkType_get"); }
    public static void kUSBMuxProperty_LinkType_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_LinkType_set", a0); }
    public static IntPtr kUSBMuxProperty_LocationID_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_LocationID_get"); }
    public static void kUSBMuxProperty_LocationID_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_LocationID_set", a0); }
    public static IntPtr kUSBMuxProperty_NetworkAddress_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_NetworkAddress_get"); }
    public static void kUSBMuxProperty_NetworkAddress_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_NetworkAddress_set", a0); }
    public static IntPtr kUSBMuxProperty_ProductID_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_ProductID_get"); }
    public static void kUSBMuxProperty_ProductID_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_ProductID_set", a0); }
    public static IntPtr kUSBMuxProperty_SerialNumber_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxProperty_SerialNumber_get"); }
    public static void kUSBMuxProperty_SerialNumber_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxProperty_SerialNumber_set", a0); }
    public static IntPtr kUSBMuxdVersionString_get() { return Runtime.StaticPtr("NORSANEXToolKit", false, "kUSBMuxdVersionString_get"); }
    public static void kUSBMuxdVersionString_set(HandleRef a0) { Runtime.StaticVoid("NORSANEXToolKit", "kUSBMuxdVersionString_set", a0); }
    public static string md5(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "md5", a0); }
    public static string pathSeparator() { return Runtime.Static<string>("NORSANEXToolKit", "pathSeparator"); }
    public static string readFile__SWIG_0(string a0, HandleRef a1) { return Runtime.Static<string>("NORSANEXToolKit", "readFile", a0, a1); }
    public static string readFile__SWIG_1(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "readFile", a0); }
    public static string removeInvalidCharactersFromPath(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "removeInvalidCharactersFromPath", a0); }
    public static string sha1(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "sha1", a0); }
    public static string shortString(string a0, int a1) { return Runtime.Static<string>("NORSANEXToolKit", "shortString", a0, a1); }
    public static string softLinkTarget(string a0) { return Runtime.Static<string>("NORSANEXToolKit", "softLinkTarget", a0); }
    public static uint stringReplace(HandleRef a0, string a1, string a2) { return Runtime.Static<uint>("NORSANEXToolKit", "stringReplace", a0, a1, a2); }
    public static ulong stringTUint(string a0) { return Runtime.Static<ulong>("NORSANEXToolKit", "stringTUint", a0); }
    public static double stringToFloat(string a0) { return Runtime.Static<double>("NORSANEXToolKit", "stringToFloat", a0); }
    public static long stringToInt(string a0) { return Runtime.Static<long>("NORSANEXToolKit", "stringToInt", a0); }
    public static IntPtr stringToWideString(string a0) { return Runtime.StaticPtr("NORSANEXToolKit", true, "stringToWideString", a0); }
    public static string uintToString(ulong a0) { return Runtime.Static<string>("NORSANEXToolKit", "uintToString", a0); }
    public static string wideStringToString(HandleRef a0) { return Runtime.Static<string>("NORSANEXToolKit", "wideStringToString", a0); }
    public static bool writeFile__SWIG_0(string a0, string a1, ulong a2, HandleRef a3) { return Runtime.Static<bool>("NORSANEXToolKit", "writeFile", a0, a1, a2, a3); }
    public static bool writeFile__SWIG_1(string a0, string a1, ulong a2) { return Runtime.Static<bool>("NORSANEXToolKit", "writeFile", a0, a1, a2); }
    public static bool writeTextFile__SWIG_0(string a0, string a1, HandleRef a2) { return Runtime.Static<bool>("NORSANEXToolKit", "writeTextFile", a0, a1, a2); }
    public static bool writeTextFile__SWIG_1(string a0, string a1) { return Runtime.Static<bool>("NORSANEXToolKit", "writeTextFile", a0, a1); }

    // NetworkInterface
    public static IntPtr NetworkInterface_activeInterfaces() { return Runtime.StaticPtr("NetworkInterface", true, "activeInterfaces"); }
    public static uint NetworkInterface_interfaceIndex(HandleRef self) { return Runtime.Call<uint>(self, "interfaceIndex"); }
    public static string NetworkInterface_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static void delete_NetworkInterface(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_NetworkInterface__SWIG_0() { return Runtime.New("NetworkInterface"); }
    public static IntPtr new_NetworkInterface__SWIG_1(string a0, uint a1) { return Runtime.New("NetworkInterface", a0, a1); }

    // Note
    public static IntPtr Note_SWIGUpcast(IntPtr a0) { return a0; }
    public static string Note_content(HandleRef self) { return Runtime.Call<string>(self, "content"); }
    public static long Note_creationDate(HandleRef self) { return Runtime.Call<long>(self, "creationDate"); }
    public static string Note_exportAsText(HandleRef self, bool a0) { return Runtime.Call<string>(self, "exportAsText", a0); }
    public static string Note_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static string Note_htmlContent(HandleRef self) { return Runtime.Call<string>(self, "htmlContent"); }
    public static string Note_htmlContentEmpty() { return Runtime.Static<string>("Note", "htmlContentEmpty"); }
    public static long Note_modificationDate(HandleRef self) { return Runtime.Call<long>(self, "modificationDate"); }
    public static string Note_title(HandleRef self) { return Runtime.Call<string>(self, "title"); }
    public static long Note_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_Note(HandleRef self) { Runtime.Free(self); }

    // NoteManager
    public static string NoteManager_ErrorDomain_get() { return "NoteManager.ErrorDomain"; }
    public static string NoteManager_NotificationNotesUpdate_get() { return "NoteManager.NotificationNotesUpdate"; }
    public static IntPtr NoteManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void NoteManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static IntPtr NoteManager_copyToComputer__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2); }
    public static IntPtr NoteManager_copyToComputer__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1); }
    public static IntPtr NoteManager_exportAsText__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "exportAsText", a0, a1); }
    public static IntPtr NoteManager_exportAsText__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "exportAsText", a0); }
    public static void NoteManager_getNotesASync(HandleRef self) { Runtime.CallVoid(self, "getNotesASync"); }
    public static IntPtr NoteManager_getNotesSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getNotesSync", a0); }
    public static IntPtr NoteManager_getNotesSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getNotesSync"); }
    public static IntPtr NoteManager_notes(HandleRef self) { return Runtime.CallPtr(self, true, "notes"); }
    public static IntPtr NoteManager_open__SWIG_0(HandleRef self, long a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr NoteManager_open__SWIG_1(HandleRef self, long a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr NoteManager_open__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr NoteManager_open__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static void delete_NoteManager(HandleRef self) { Runtime.Free(self); }

    // Note_ObjectVector
    public static ulong Note_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Note_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Note_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Note_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Note_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Note_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Note_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Note_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Note_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Note_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Note_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Note_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Note_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Note_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Note_ObjectVector__SWIG_0() { return Runtime.New("Note_ObjectVector"); }
    public static IntPtr new_Note_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Note_ObjectVector", a0); }

    // Notification
    public static IntPtr Notification_infos__SWIG_0(HandleRef self) { return Runtime.CallPtr(self, true, "infos"); }
    public static void Notification_infos__SWIG_1(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "infos", a0); }
    public static string Notification_name__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static void Notification_name__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "name", a0); }
    public static IntPtr Notification_sender__SWIG_0(HandleRef self) { return Runtime.CallPtr(self, false, "sender"); }
    public static void Notification_sender__SWIG_1(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "sender", a0); }
    public static void delete_Notification(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Notification__SWIG_0() { return Runtime.New("Notification"); }
    public static IntPtr new_Notification__SWIG_1(string a0) { return Runtime.New("Notification", a0); }
    public static IntPtr new_Notification__SWIG_2(string a0, HandleRef a1) { return Runtime.New("Notification", a0, a1); }
    public static IntPtr new_Notification__SWIG_3(string a0, HandleRef a1, HandleRef a2) { return Runtime.New("Notification", a0, a1, a2); }

    // NotificationCenter
    public static IntPtr NotificationCenter_SWIGUpcast(IntPtr a0) { return a0; }
    public static void NotificationCenter_addObserver(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "addObserver", a0, a1); }
    public static IntPtr NotificationCenter_defaultCenter() { return Runtime.StaticPtr("NotificationCenter", false, "defaultCenter"); }
    public static void NotificationCenter_postNotification(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "postNotification", a0); }
    public static void NotificationCenter_removeObserver(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "removeObserver", a0, a1); }
    public static void NotificationCenter_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static void delete_NotificationCenter(HandleRef self) { Runtime.Free(self); }

    // NumberObject
    public static IntPtr NumberObject_SWIGUpcast(IntPtr a0) { return a0; }
    public static double NumberObject_float64Value(HandleRef self) { return Runtime.Call<double>(self, "float64Value"); }
    public static short NumberObject_int16Value(HandleRef self) { return Runtime.Call<short>(self, "int16Value"); }
    public static int NumberObject_int32Value(HandleRef self) { return Runtime.Call<int>(self, "int32Value"); }
    public static long NumberObject_int64Value(HandleRef self) { return Runtime.Call<long>(self, "int64Value"); }
    public static sbyte NumberObject_int8Value(HandleRef self) { return Runtime.Call<sbyte>(self, "int8Value"); }
    public static ushort NumberObject_unsignedInt16Value(HandleRef self) { return Runtime.Call<ushort>(self, "unsignedInt16Value"); }
    public static uint NumberObject_unsignedInt32Value(HandleRef self) { return Runtime.Call<uint>(self, "unsignedInt32Value"); }
    public static ulong NumberObject_unsignedInt64Value(HandleRef self) { return Runtime.Call<ulong>(self, "unsignedInt64Value"); }
    public static byte NumberObject_unsignedInt8Value(HandleRef self) { return Runtime.Call<byte>(self, "unsignedInt8Value"); }
    public static void delete_NumberObject(HandleRef self) { Runtime.Free(self); }

    // Observer
    public static IntPtr Observer_SWIGUpcast(IntPtr a0) { return a0; }
    public static void Observer_handleNotification(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "handleNotification", a0); }
    public static void Observer_handleNotificationSwigExplicitObserver(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "handleNotificationSwigExplicitObserver", a0); }
    public static void delete_Observer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Observer() { return Runtime.New("Observer"); }

    // Operation
    public static string Operation_ErrorDomain_get() { return "Operation.ErrorDomain"; }
    public static string Operation_NotificationInfoKeyMessage_get() { return "Operation.NotificationInfoKeyMessage"; }
    public static string Operation_NotificationInfoKeyOperation_get() { return "Operation.NotificationInfoKeyOperation"; }
    public static string Operation_NotificationOperationEnded_get() { return "Operation.NotificationOperationEnded"; }
    public static string Operation_NotificationOperationInProgress_get() { return "Operation.NotificationOperationInProgress"; }
    public static string Operation_NotificationOperationPaused_get() { return "Operation.NotificationOperationPaused"; }
    public static string Operation_NotificationOperationResumed_get() { return "Operation.NotificationOperationResumed"; }
    public static string Operation_NotificationOperationStarted_get() { return "Operation.NotificationOperationStarted"; }
    public static string Operation_NotificationOperationWillEnd_get() { return "Operation.NotificationOperationWillEnd"; }
    public static IntPtr Operation_SWIGUpcast(IntPtr a0) { return a0; }
    public static int Operation_copyType(HandleRef self) { return Runtime.Call<int>(self, "copyType"); }
    public static ulong Operation_currentItem(HandleRef self) { return Runtime.Call<ulong>(self, "currentItem"); }
    public static string Operation_destinationFileType(HandleRef self) { return Runtime.Call<string>(self, "destinationFileType"); }
    public static IntPtr Operation_destinationFilenames(HandleRef self) { return Runtime.CallPtr(self, true, "destinationFilenames"); }
    public static string Operation_destinationPath(HandleRef self) { return Runtime.Call<string>(self, "destinationPath"); }
    public static IntPtr Operation_error(HandleRef self) { return Runtime.CallPtr(self, true, "error"); }
    public static string Operation_iconPath(HandleRef self) { return Runtime.Call<string>(self, "iconPath"); }
    public static bool Operation_ignoreInternalErrors(HandleRef self) { return Runtime.Call<bool>(self, "ignoreInternalErrors"); }
    public static bool Operation_listenOperation__SWIG_0(HandleRef self, HandleRef a0, ulong a1, bool a2, bool a3, bool a4) { return Runtime.Call<bool>(self, "listenOperation", a0, a1, a2, a3, a4); }
    public static bool Operation_listenOperation__SWIG_1(HandleRef self, HandleRef a0, ulong a1, bool a2, bool a3) { return Runtime.Call<bool>(self, "listenOperation", a0, a1, a2, a3); }
    public static bool Operation_listenOperation__SWIG_2(HandleRef self, HandleRef a0, ulong a1, bool a2) { return Runtime.Call<bool>(self, "listenOperation", a0, a1, a2); }
    public static bool Operation_listenOperation__SWIG_3(HandleRef self, HandleRef a0, ulong a1) { return Runtime.Call<bool>(self, "listenOperation", a0, a1); }
    public static bool Operation_listenOperation__SWIG_4(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "listenOperation", a0); }
    public static string Operation_message(HandleRef self) { return Runtime.Call<string>(self, "message"); }
    public static string Operation_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static int Operation_overwriteMode(HandleRef self) { return Runtime.Call<int>(self, "overwriteMode"); }
    public static void Operation_pause(HandleRef self) { Runtime.CallVoid(self, "pause"); }
    public static bool Operation_paused(HandleRef self) { return Runtime.Call<bool>(self, "paused"); }
    public static ulong Operation_processedBytes(HandleRef self) { return Runtime.Call<ulong>(self, "processedBytes"); }
    public static ulong Operation_progressBarCurrentValue(HandleRef self) { return Runtime.Call<ulong>(self, "progressBarCurrentValue"); }
    public static int Operation_progressBarKind(HandleRef self) { return Runtime.Call<int>(self, "progressBarKind"); }
    public static ulong Operation_progressBarMaxValue(HandleRef self) { return Runtime.Call<ulong>(self, "progressBarMaxValue"); }
    public static ushort Operation_progressPercent(HandleRef self) { return Runtime.Call<ushort>(self, "progressPercent"); }
    public static ulong Operation_remainingBytes(HandleRef self) { return Runtime.Call<ulong>(self, "remainingBytes"); }
    public static ulong Operation_remainingItems(HandleRef self) { return Runtime.Call<ulong>(self, "remainingItems"); }
    public static void Operation_resume(HandleRef self) { Runtime.CallVoid(self, "resume"); }
    public static int Operation_runType(HandleRef self) { return Runtime.Call<int>(self, "runType"); }
    public static int Operation_status(HandleRef self) { return Runtime.Call<int>(self, "status"); }
    public static void Operation_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static bool Operation_stopped(HandleRef self) { return Runtime.Call<bool>(self, "stopped"); }
    public static string Operation_stringResult(HandleRef self) { return Runtime.Call<string>(self, "stringResult"); }
    public static string Operation_title(HandleRef self) { return Runtime.Call<string>(self, "title"); }
    public static ulong Operation_totalBytes(HandleRef self) { return Runtime.Call<ulong>(self, "totalBytes"); }
    public static ulong Operation_totalItems(HandleRef self) { return Runtime.Call<ulong>(self, "totalItems"); }
    public static uint Operation_type(HandleRef self) { return Runtime.Call<uint>(self, "type"); }
    public static string Operation_uuid(HandleRef self) { return Runtime.Call<string>(self, "uuid"); }
    public static void delete_Operation(HandleRef self) { Runtime.Free(self); }

    // OperationManager
    public static IntPtr OperationManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void delete_OperationManager(HandleRef self) { Runtime.Free(self); }

    // Operation_AutoPointer
    public static IntPtr Operation_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool Operation_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool Operation_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr Operation_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_Operation_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Operation_AutoPointer__SWIG_0() { return Runtime.New("Operation_AutoPointer"); }
    public static IntPtr new_Operation_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("Operation_AutoPointer", a0); }
    public static IntPtr new_Operation_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("Operation_AutoPointer", a0); }

    // Photo
    public static IntPtr Photo_SWIGUpcast(IntPtr a0) { return a0; }
    public static string Photo_contentType(HandleRef self) { return Runtime.Call<string>(self, "contentType"); }
    public static long Photo_creationDate(HandleRef self) { return Runtime.Call<long>(self, "creationDate"); }
    public static uint Photo_duration(HandleRef self) { return Runtime.Call<uint>(self, "duration"); }
    public static string Photo_durationText(HandleRef self) { return Runtime.Call<string>(self, "durationText"); }
    public static string Photo_durationTextSmall(HandleRef self) { return Runtime.Call<string>(self, "durationTextSmall"); }
    public static ulong Photo_fileSize(HandleRef self) { return Runtime.Call<ulong>(self, "fileSize"); }
    public static string Photo_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static int Photo_height(HandleRef self) { return Runtime.Call<int>(self, "height"); }
    public static int Photo_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static long Photo_modificationDate(HandleRef self) { return Runtime.Call<long>(self, "modificationDate"); }
    public static string Photo_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static int Photo_orientation(HandleRef self) { return Runtime.Call<int>(self, "orientation"); }
    public static string Photo_path(HandleRef self) { return Runtime.Call<string>(self, "path"); }
    public static string Photo_thumbnailPath(HandleRef self) { return Runtime.Call<string>(self, "thumbnailPath"); }
    public static long Photo_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static int Photo_width(HandleRef self) { return Runtime.Call<int>(self, "width"); }
    public static void delete_Photo(HandleRef self) { Runtime.Free(self); }

    // PhotoAlbum
    public static IntPtr PhotoAlbum_SWIGUpcast(IntPtr a0) { return a0; }
    public static long PhotoAlbum_cachedPhotoCount(HandleRef self) { return Runtime.Call<long>(self, "cachedPhotoCount"); }
    public static string PhotoAlbum_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static string PhotoAlbum_iCloudGUID(HandleRef self) { return Runtime.Call<string>(self, "iCloudGUID"); }
    public static string PhotoAlbum_iCloudOwnerFirstname(HandleRef self) { return Runtime.Call<string>(self, "iCloudOwnerFirstname"); }
    public static string PhotoAlbum_iCloudOwnerLastname(HandleRef self) { return Runtime.Call<string>(self, "iCloudOwnerLastname"); }
    public static string PhotoAlbum_iCloudPublicURL(HandleRef self) { return Runtime.Call<string>(self, "iCloudPublicURL"); }
    public static int PhotoAlbum_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static IntPtr PhotoAlbum_photos(HandleRef self) { return Runtime.CallPtr(self, true, "photos"); }
    public static string PhotoAlbum_thumbnailPath(HandleRef self) { return Runtime.Call<string>(self, "thumbnailPath"); }
    public static string PhotoAlbum_title(HandleRef self) { return Runtime.Call<string>(self, "title"); }
    public static long PhotoAlbum_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_PhotoAlbum(HandleRef self) { Runtime.Free(self); }

    // PhotoAlbum_ObjectVector
    public static ulong PhotoAlbum_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void PhotoAlbum_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool PhotoAlbum_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong PhotoAlbum_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr PhotoAlbum_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong PhotoAlbum_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr PhotoAlbum_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void PhotoAlbum_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr PhotoAlbum_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr PhotoAlbum_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void PhotoAlbum_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void PhotoAlbum_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void PhotoAlbum_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_PhotoAlbum_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_PhotoAlbum_ObjectVector__SWIG_0() { return Runtime.New("PhotoAlbum_ObjectVector"); }
    public static IntPtr new_PhotoAlbum_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("PhotoAlbum_ObjectVector", a0); }

    // PhotoManager
    public static string PhotoManager_ErrorDomain_get() { return "PhotoManager.ErrorDomain"; }
    public static string PhotoManager_NotificationPhotosUpdate_get() { return "PhotoManager.NotificationPhotosUpdate"; }
    public static IntPtr PhotoManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr PhotoManager_albumKind(HandleRef self, int a0) { return Runtime.CallPtr(self, false, "albumKind", a0); }
    public static IntPtr PhotoManager_albumPanoramas(HandleRef self) { return Runtime.CallPtr(self, false, "albumPanoramas"); }
    public static IntPtr PhotoManager_albumVideos(HandleRef self) { return Runtime.CallPtr(self, false, "albumVideos"); }
    public static IntPtr PhotoManager_albums(HandleRef self) { return Runtime.CallPtr(self, true, "albums"); }
    public static void PhotoManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static void PhotoManager_getPhotosASync(HandleRef self) { Runtime.CallVoid(self, "getPhotosASync"); }
    public static IntPtr PhotoManager_getPhotosSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getPhotosSync", a0); }
    public static IntPtr PhotoManager_getPhotosSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getPhotosSync"); }
    public static bool PhotoManager_hasAlbumKindAlbum__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindAlbum"); }
    public static void PhotoManager_hasAlbumKindAlbum__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindAlbum", a0); }
    public static bool PhotoManager_hasAlbumKindCameraRoll__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindCameraRoll"); }
    public static void PhotoManager_hasAlbumKindCameraRoll__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindCameraRoll", a0); }
    public static bool PhotoManager_hasAlbumKindCloudShared__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindCloudShared"); }
    public static void PhotoManager_hasAlbumKindCloudShared__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindCloudShared", a0); }
    public static bool PhotoManager_hasAlbumKindEvent__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindEvent"); }
    public static void PhotoManager_hasAlbumKindEvent__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindEvent", a0); }
    public static bool PhotoManager_hasAlbumKindFace__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindFace"); }
    public static void PhotoManager_hasAlbumKindFace__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindFace", a0); }
    public static bool PhotoManager_hasAlbumKindMyPhotoStream__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindMyPhotoStream"); }
    public static void PhotoManager_hasAlbumKindMyPhotoStream__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindMyPhotoStream", a0); }
    public static bool PhotoManager_hasAlbumKindPanoramas__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindPanoramas"); }
    public static void PhotoManager_hasAlbumKindPanoramas__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindPanoramas", a0); }
    public static bool PhotoManager_hasAlbumKindPhotoLibrary__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindPhotoLibrary"); }
    public static void PhotoManager_hasAlbumKindPhotoLibrary__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindPhotoLibrary", a0); }
    public static bool PhotoManager_hasAlbumKindVideos__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindVideos"); }
    public static void PhotoManager_hasAlbumKindVideos__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindVideos", a0); }
    public static bool PhotoManager_hasAlbumKindiCloud__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "hasAlbumKindiCloud"); }
    public static void PhotoManager_hasAlbumKindiCloud__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "hasAlbumKindiCloud", a0); }
    public static IntPtr PhotoManager_photos(HandleRef self) { return Runtime.CallPtr(self, true, "photos"); }
    public static bool PhotoManager_trialCopy__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "trialCopy"); }
    public static void PhotoManager_trialCopy__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "trialCopy", a0); }
    public static void delete_PhotoManager(HandleRef self) { Runtime.Free(self); }

    // PhotoOperationRemove
    public static string PhotoOperationRemove_ErrorDomain_get() { return "PhotoOperationRemove.ErrorDomain"; }
    public static string PhotoOperationRemove_NotificationInfoKeyPhotoName_get() { return "PhotoOperationRemove.NotificationInfoKeyPhotoName"; }
    public static string PhotoOperationRemove_NotificationOperationRemovePhoto_get() { return "PhotoOperationRemove.NotificationOperationRemovePhoto"; }
    public static IntPtr PhotoOperationRemove_SWIGUpcast(IntPtr a0) { return a0; }
    public static void PhotoOperationRemove_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void delete_PhotoOperationRemove(HandleRef self) { Runtime.Free(self); }

    // PhotoOperationRemove_AutoPointer
    public static IntPtr PhotoOperationRemove_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool PhotoOperationRemove_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool PhotoOperationRemove_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr PhotoOperationRemove_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_PhotoOperationRemove_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_PhotoOperationRemove_AutoPointer__SWIG_0() { return Runtime.New("PhotoOperationRemove_AutoPointer"); }
    public static IntPtr new_PhotoOperationRemove_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("PhotoOperationRemove_AutoPointer", a0); }
    public static IntPtr new_PhotoOperationRemove_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("PhotoOperationRemove_AutoPointer", a0); }

    // Photo_ObjectVector
    public static ulong Photo_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Photo_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Photo_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Photo_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Photo_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Photo_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Photo_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Photo_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Photo_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Photo_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Photo_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Photo_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Photo_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Photo_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Photo_ObjectVector__SWIG_0() { return Runtime.New("Photo_ObjectVector"); }
    public static IntPtr new_Photo_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Photo_ObjectVector", a0); }

    // RecursiveLock
    public static IntPtr RecursiveLock_SWIGUpcast(IntPtr a0) { return a0; }
    public static void delete_RecursiveLock(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_RecursiveLock() { return Runtime.New("RecursiveLock"); }

    // ScreenData
    public static string ScreenData_ErrorDomain_get() { return "ScreenData.ErrorDomain"; }
    public static string ScreenData_NotificationInfoKeyDevice_get() { return "ScreenData.NotificationInfoKeyDevice"; }
    public static string ScreenData_NotificationInfoKeyScheme_get() { return "ScreenData.NotificationInfoKeyScheme"; }
    public static string ScreenData_NotificationInfoKeyScreenData_get() { return "ScreenData.NotificationInfoKeyScreenData"; }
    public static string ScreenData_NotificationUserInteraction_get() { return "ScreenData.NotificationUserInteraction"; }
    public static IntPtr ScreenData_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr ScreenData_buttons(HandleRef self) { return Runtime.CallPtr(self, true, "buttons"); }
    public static string ScreenData_htmlURL(HandleRef self) { return Runtime.Call<string>(self, "htmlURL"); }
    public static void ScreenData_sendNotificationUserInteraction__SWIG_0(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "sendNotificationUserInteraction", a0); }
    public static void ScreenData_sendNotificationUserInteraction__SWIG_1(HandleRef self) { Runtime.CallVoid(self, "sendNotificationUserInteraction"); }
    public static void ScreenData_sendNotificationUserInteraction__SWIG_2(HandleRef self, string a0, HandleRef a1) { Runtime.CallVoid(self, "sendNotificationUserInteraction", a0, a1); }
    public static void ScreenData_sendNotificationUserInteraction__SWIG_3(HandleRef self, string a0) { Runtime.CallVoid(self, "sendNotificationUserInteraction", a0); }
    public static void ScreenData_showBuyScreen() { Runtime.StaticVoid("ScreenData", "showBuyScreen"); }
    public static void delete_ScreenData(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ScreenData(string a0, HandleRef a1) { return Runtime.New("ScreenData", a0, a1); }

    // Service
    public static IntPtr Service_SWIGUpcast(IntPtr a0) { return a0; }
    public static bool Service_checkServiceConnection__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "checkServiceConnection", a0); }
    public static bool Service_checkServiceConnection__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "checkServiceConnection"); }
    public static IntPtr Service_connection(HandleRef self) { return Runtime.CallPtr(self, false, "connection"); }
    public static bool Service_deviceLinkHandShake__SWIG_0(HandleRef self, int a0, int a1, HandleRef a2) { return Runtime.Call<bool>(self, "deviceLinkHandShake", a0, a1, a2); }
    public static bool Service_deviceLinkHandShake__SWIG_1(HandleRef self, int a0, int a1) { return Runtime.Call<bool>(self, "deviceLinkHandShake", a0, a1); }
    public static IntPtr Service_deviceLinkProcessMessage__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "deviceLinkProcessMessage", a0, a1); }
    public static IntPtr Service_deviceLinkProcessMessage__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "deviceLinkProcessMessage", a0); }
    public static string Service_domain(HandleRef self) { return Runtime.Call<string>(self, "domain"); }
    public static IntPtr Service_getSecureIOContext__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "getSecureIOContext", a0); }
    public static IntPtr Service_getSecureIOContext__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, false, "getSecureIOContext"); }
    public static int Service_getSocket__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<int>(self, "getSocket", a0); }
    public static int Service_getSocket__SWIG_1(HandleRef self) { return Runtime.Call<int>(self, "getSocket"); }
    public static IntPtr Service_receiveMessage__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "receiveMessage", a0); }
    public static IntPtr Service_receiveMessage__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "receiveMessage"); }
    public static IntPtr Service_receive__SWIG_0(HandleRef self, ulong a0, HandleRef a1) { return Runtime.CallPtr(self, true, "receive", a0, a1); }
    public static IntPtr Service_receive__SWIG_1(HandleRef self, ulong a0) { return Runtime.CallPtr(self, true, "receive", a0); }
    public static bool Service_sendMessage__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "sendMessage", a0, a1); }
    public static bool Service_sendMessage__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "sendMessage", a0); }
    public static IntPtr Service_sendRequest__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "sendRequest", a0, a1); }
    public static IntPtr Service_sendRequest__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "sendRequest", a0); }
    public static IntPtr Service_serviceManager(HandleRef self) { return Runtime.CallPtr(self, false, "serviceManager"); }
    public static void Service_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static void delete_Service(HandleRef self) { Runtime.Free(self); }

    // ServiceManager
    public static int ServiceManager_ErrorCodeCannotGetSocket_get() { return 1; }
    public static int ServiceManager_ErrorCodeCannotReceiveMessage_get() { return 2; }
    public static int ServiceManager_ErrorCodeCannotSendMessage_get() { return 3; }
    public static int ServiceManager_ErrorCodeCannotStartService_get() { return 4; }
    public static int ServiceManager_ErrorCodeDeviceLinkInvalidResponse_get() { return 5; }
    public static int ServiceManager_ErrorCodeDeviceLinkInvalidVersion_get() { return 6; }
    public static int ServiceManager_ErrorCodeServiceConnectionUnavailable_get() { return 7; }
    public static int ServiceManager_ErrorCodeTooManyServicesRunning_get() { return 8; }
    public static string ServiceManager_ErrorDomain_get() { return "ServiceManager.ErrorDomain"; }
    public static IntPtr ServiceManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr ServiceManager_iOSDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iOSDevice"); }
    public static IntPtr ServiceManager_runningServices(HandleRef self) { return Runtime.CallPtr(self, true, "runningServices"); }
    public static IntPtr ServiceManager_runningServicesCount(HandleRef self) { return Runtime.CallPtr(self, true, "runningServicesCount"); }
    public static IntPtr ServiceManager_startService__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, HandleRef a2) { return Runtime.CallPtr(self, false, "startService", a0, a1, a2); }
    public static IntPtr ServiceManager_startService__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, false, "startService", a0, a1); }
    public static IntPtr ServiceManager_startService__SWIG_2(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "startService", a0); }
    public static void delete_ServiceManager(HandleRef self) { Runtime.Free(self); }

    // Service_ObjectVector
    public static ulong Service_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Service_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Service_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Service_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Service_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Service_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Service_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Service_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Service_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Service_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Service_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Service_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Service_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Service_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Service_ObjectVector__SWIG_0() { return Runtime.New("Service_ObjectVector"); }
    public static IntPtr new_Service_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Service_ObjectVector", a0); }

    // Shortcut
    public static IntPtr Shortcut_SWIGUpcast(IntPtr a0) { return a0; }
    public static string Shortcut_iconPath__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "iconPath"); }
    public static void Shortcut_iconPath__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "iconPath", a0); }
    public static string Shortcut_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static string Shortcut_url(HandleRef self) { return Runtime.Call<string>(self, "url"); }
    public static void delete_Shortcut(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Shortcut(string a0) { return Runtime.New("Shortcut", a0); }

    // ShortcutManager
    public static string ShortcutManager_ErrorDomain_get() { return "ShortcutManager.ErrorDomain"; }
    public static string ShortcutManager_NotificationShortcutsUpdate_get() { return "ShortcutManager.NotificationShortcutsUpdate"; }
    public static IntPtr ShortcutManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void ShortcutManager_addShortcut(HandleRef self, string a0, string a1) { Runtime.CallVoid(self, "addShortcut", a0, a1); }
    public static void ShortcutManager_getShortcutsASync(HandleRef self) { Runtime.CallVoid(self, "getShortcutsASync"); }
    public static IntPtr ShortcutManager_getShortcutsSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getShortcutsSync", a0); }
    public static IntPtr ShortcutManager_getShortcutsSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getShortcutsSync"); }
    public static void ShortcutManager_removeShortcut(HandleRef self, string a0) { Runtime.CallVoid(self, "removeShortcut", a0); }
    public static IntPtr ShortcutManager_shortcuts(HandleRef self) { return Runtime.CallPtr(self, true, "shortcuts"); }
    public static void delete_ShortcutManager(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_ShortcutManager() { return Runtime.New("ShortcutManager"); }

    // Shortcut_ObjectVector
    public static ulong Shortcut_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Shortcut_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Shortcut_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Shortcut_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Shortcut_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Shortcut_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Shortcut_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Shortcut_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Shortcut_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Shortcut_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Shortcut_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Shortcut_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Shortcut_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Shortcut_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Shortcut_ObjectVector__SWIG_0() { return Runtime.New("Shortcut_ObjectVector"); }
    public static IntPtr new_Shortcut_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Shortcut_ObjectVector", a0); }

    // StatusBarData
    public static string StatusBarData_ErrorDomain_get() { return "StatusBarData.ErrorDomain"; }
    public static string StatusBarData_NotificationHide_get() { return "StatusBarData.NotificationHide"; }
    public static string StatusBarData_NotificationInfoKeyDevice_get() { return "StatusBarData.NotificationInfoKeyDevice"; }
    public static string StatusBarData_NotificationInfoKeyScheme_get() { return "StatusBarData.NotificationInfoKeyScheme"; }
    public static string StatusBarData_NotificationInfoKeyStatusBarData_get() { return "StatusBarData.NotificationInfoKeyStatusBarData"; }
    public static string StatusBarData_NotificationShow_get() { return "StatusBarData.NotificationShow"; }
    public static IntPtr StatusBarData_SWIGUpcast(IntPtr a0) { return a0; }
    public static void StatusBarData_hide(HandleRef self) { Runtime.CallVoid(self, "hide"); }
    public static void StatusBarData_show(HandleRef self, string a0) { Runtime.CallVoid(self, "show", a0); }
    public static string StatusBarData_text__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "text"); }
    public static void StatusBarData_text__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "text", a0); }
    public static void delete_StatusBarData(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_StatusBarData__SWIG_0(string a0, HandleRef a1) { return Runtime.New("StatusBarData", a0, a1); }
    public static IntPtr new_StatusBarData__SWIG_1(string a0) { return Runtime.New("StatusBarData", a0); }

    // StorageItem
    public static string StorageItem_NotificationStorageItemUpdate_get() { return "StorageItem.NotificationStorageItemUpdate"; }
    public static IntPtr StorageItem_SWIGUpcast(IntPtr a0) { return a0; }
    public static string StorageItem_absolutePath__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "absolutePath"); }
    public static void StorageItem_absolutePath__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "absolutePath", a0); }
    public static string StorageItem_appBundleID__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "appBundleID"); }
    public static void StorageItem_appBundleID__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "appBundleID", a0); }
    public static ulong StorageItem_blocks__SWIG_0(HandleRef self) { return Runtime.Call<ulong>(self, "blocks"); }
    public static void StorageItem_blocks__SWIG_1(HandleRef self, ulong a0) { Runtime.CallVoid(self, "blocks", a0); }
    public static IntPtr StorageItem_children(HandleRef self) { return Runtime.CallPtr(self, true, "children"); }
    public static ulong StorageItem_childrenSize(HandleRef self) { return Runtime.Call<ulong>(self, "childrenSize"); }
    public static int StorageItem_childrenStyle__SWIG_0(HandleRef self) { return Runtime.Call<int>(self, "childrenStyle"); }
    public static void StorageItem_childrenStyle__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "childrenStyle", a0); }
    public static void StorageItem_clearChildren(HandleRef self) { Runtime.CallVoid(self, "clearChildren"); }
    public static void StorageItem_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static long StorageItem_creationTime__SWIG_0(HandleRef self) { return Runtime.Call<long>(self, "creationTime"); }
    public static void StorageItem_creationTime__SWIG_1(HandleRef self, long a0) { Runtime.CallVoid(self, "creationTime", a0); }
    public static IntPtr StorageItem_device__SWIG_0(HandleRef self) { return Runtime.CallPtr(self, false, "device"); }
    public static void StorageItem_device__SWIG_1(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "device", a0); }
    public static bool StorageItem_editable__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "editable"); }
    public static void StorageItem_editable__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "editable", a0); }
    public static bool StorageItem_exists(HandleRef self) { return Runtime.Call<bool>(self, "exists"); }
    public static string StorageItem_extension(HandleRef self) { return Runtime.Call<string>(self, "extension"); }
    public static IntPtr StorageItem_fileHandle(HandleRef self) { return Runtime.CallPtr(self, false, "fileHandle"); }
    public static IntPtr StorageItem_fsManager(HandleRef self) { return Runtime.CallPtr(self, true, "fsManager"); }
    public static int StorageItem_fsPartition__SWIG_0(HandleRef self) { return Runtime.Call<int>(self, "fsPartition"); }
    public static void StorageItem_fsPartition__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "fsPartition", a0); }
    public static int StorageItem_fsType__SWIG_0(HandleRef self) { return Runtime.Call<int>(self, "fsType"); }
    public static void StorageItem_fsType__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "fsType", a0); }
    public static void StorageItem_getChildrenASync(HandleRef self) { Runtime.CallVoid(self, "getChildrenASync"); }
    public static IntPtr StorageItem_getChildrenSync__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getChildrenSync", a0); }
    public static IntPtr StorageItem_getChildrenSync__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "getChildrenSync"); }
    public static IntPtr StorageItem_iOSFSManager(HandleRef self) { return Runtime.CallPtr(self, true, "iOSFSManager"); }
    public static string StorageItem_iconPath__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "iconPath"); }
    public static void StorageItem_iconPath__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "iconPath", a0); }
    public static bool StorageItem_isDirectory(HandleRef self) { return Runtime.Call<bool>(self, "isDirectory"); }
    public static bool StorageItem_isRegularFile(HandleRef self) { return Runtime.Call<bool>(self, "isRegularFile"); }
    public static bool StorageItem_isSymlink(HandleRef self) { return Runtime.Call<bool>(self, "isSymlink"); }
    public static int StorageItem_kind__SWIG_0(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static void StorageItem_kind__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "kind", a0); }
    public static uint StorageItem_level__SWIG_0(HandleRef self) { return Runtime.Call<uint>(self, "level"); }
    public static void StorageItem_level__SWIG_1(HandleRef self, uint a0) { Runtime.CallVoid(self, "level", a0); }
    public static IntPtr StorageItem_linkTargetItem__SWIG_0(HandleRef self) { return Runtime.CallPtr(self, false, "linkTargetItem"); }
    public static void StorageItem_linkTargetItem__SWIG_1(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "linkTargetItem", a0); }
    public static bool StorageItem_loadingInProgress(HandleRef self) { return Runtime.Call<bool>(self, "loadingInProgress"); }
    public static IntPtr StorageItem_localFSManager(HandleRef self) { return Runtime.CallPtr(self, true, "localFSManager"); }
    public static long StorageItem_modificationTime__SWIG_0(HandleRef self) { return Runtime.Call<long>(self, "modificationTime"); }
    public static void StorageItem_modificationTime__SWIG_1(HandleRef self, long a0) { Runtime.CallVoid(self, "modificationTime", a0); }
    public static string StorageItem_name__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static void StorageItem_name__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "name", a0); }
    public static IntPtr StorageItem_parentStorageItem__SWIG_0(HandleRef self) { return Runtime.CallPtr(self, false, "parentStorageItem"); }
    public static void StorageItem_parentStorageItem__SWIG_1(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "parentStorageItem", a0); }
    public static IntPtr StorageItem_parents(HandleRef self) { return Runtime.CallPtr(self, true, "parents"); }
    public static string StorageItem_path__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "path"); }
    public static void StorageItem_path__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "path", a0); }
    public static bool StorageItem_readable__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "readable"); }
    public static void StorageItem_readable__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "readable", a0); }
    public static string StorageItem_realPath(HandleRef self) { return Runtime.Call<string>(self, "realPath"); }
    public static bool StorageItem_rootPathForApps(HandleRef self) { return Runtime.Call<bool>(self, "rootPathForApps"); }
    public static string StorageItem_rootPath__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "rootPath"); }
    public static void StorageItem_rootPath__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "rootPath", a0); }
    public static ulong StorageItem_size__SWIG_0(HandleRef self) { return Runtime.Call<ulong>(self, "size"); }
    public static void StorageItem_size__SWIG_1(HandleRef self, ulong a0) { Runtime.CallVoid(self, "size", a0); }
    public static int StorageItem_specialFolder__SWIG_0(HandleRef self) { return Runtime.Call<int>(self, "specialFolder"); }
    public static void StorageItem_specialFolder__SWIG_1(HandleRef self, int a0) { Runtime.CallVoid(self, "specialFolder", a0); }
    public static void StorageItem_stopLoading(HandleRef self) { Runtime.CallVoid(self, "stopLoading"); }
    public static IntPtr StorageItem_storageManager(HandleRef self) { return Runtime.CallPtr(self, false, "storageManager"); }
    public static string StorageItem_thumbnailPath__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "thumbnailPath"); }
    public static void StorageItem_thumbnailPath__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "thumbnailPath", a0); }
    public static ulong StorageItem_totalChildren__SWIG_0(HandleRef self) { return Runtime.Call<ulong>(self, "totalChildren"); }
    public static void StorageItem_totalChildren__SWIG_1(HandleRef self, ulong a0) { Runtime.CallVoid(self, "totalChildren", a0); }
    public static string StorageItem_udid(HandleRef self) { return Runtime.Call<string>(self, "udid"); }
    public static string StorageItem_url(HandleRef self) { return Runtime.Call<string>(self, "url"); }
    public static bool StorageItem_writable__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "writable"); }
    public static void StorageItem_writable__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "writable", a0); }
    public static void delete_StorageItem(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_StorageItem__SWIG_0(string a0) { return Runtime.New("StorageItem", a0); }
    public static IntPtr new_StorageItem__SWIG_1(HandleRef a0) { return Runtime.New("StorageItem", a0); }
    public static IntPtr new_StorageItem__SWIG_2(HandleRef a0, string a1) { return Runtime.New("StorageItem", a0, a1); }

    // StorageItemFileHandle
    public static IntPtr StorageItemFileHandle_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr StorageItemFileHandle_buffer(HandleRef self) { return Runtime.CallPtr(self, false, "buffer"); }
    public static uint StorageItemFileHandle_bufferLength(HandleRef self) { return Runtime.Call<uint>(self, "bufferLength"); }
    public static IntPtr StorageItemFileHandle_error(HandleRef self) { return Runtime.CallPtr(self, true, "error"); }
    public static ulong StorageItemFileHandle_fileOffset(HandleRef self) { return Runtime.Call<ulong>(self, "fileOffset"); }
    public static IntPtr StorageItemFileHandle_item(HandleRef self) { return Runtime.CallPtr(self, false, "item"); }
    public static void delete_StorageItemFileHandle(HandleRef self) { Runtime.Free(self); }

    // StorageItem_AutoPointer
    public static IntPtr StorageItem_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool StorageItem_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool StorageItem_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr StorageItem_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static void delete_StorageItem_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_StorageItem_AutoPointer__SWIG_0() { return Runtime.New("StorageItem_AutoPointer"); }
    public static IntPtr new_StorageItem_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("StorageItem_AutoPointer", a0); }
    public static IntPtr new_StorageItem_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("StorageItem_AutoPointer", a0); }

    // StorageItem_ObjectVector
    public static ulong StorageItem_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void StorageItem_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool StorageItem_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong StorageItem_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr StorageItem_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong StorageItem_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr StorageItem_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void StorageItem_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr StorageItem_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr StorageItem_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void StorageItem_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void StorageItem_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void StorageItem_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_StorageItem_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_StorageItem_ObjectVector__SWIG_0() { return Runtime.New("StorageItem_ObjectVector"); }
    public static IntPtr new_StorageItem_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("StorageItem_ObjectVector", a0); }

    // StorageManager
    public static string StorageManager_ErrorDomain_get() { return "StorageManager.ErrorDomain"; }
    public static string StorageManager_NotificationInfoKeyStorageItem_get() { return "StorageManager.NotificationInfoKeyStorageItem"; }
    public static string StorageManager_NotificationStorageUpdate_get() { return "StorageManager.NotificationStorageUpdate"; }
    public static IntPtr StorageManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void StorageManager_closeFile(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "closeFile", a0); }
    public static IntPtr StorageManager_copy__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr StorageManager_copy__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr StorageManager_copy__SWIG_2(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr StorageManager_copy__SWIG_3(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr StorageManager_copy__SWIG_4(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr StorageManager_copy__SWIG_5(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr StorageManager_copy__SWIG_6(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr StorageManager_copy__SWIG_7(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr StorageManager_createDirectory__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr StorageManager_createDirectory__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr StorageManager_createDirectory__SWIG_2(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr StorageManager_createDirectory__SWIG_3(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr StorageManager_createRootItem(HandleRef self) { return Runtime.CallPtr(self, false, "createRootItem"); }
    public static void StorageManager_getDirectoryChildrenASync__SWIG_0(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "getDirectoryChildrenASync", a0); }
    public static void StorageManager_getDirectoryChildrenASync__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "getDirectoryChildrenASync", a0); }
    public static IntPtr StorageManager_getDirectoryChildrenSync__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "getDirectoryChildrenSync", a0, a1); }
    public static IntPtr StorageManager_getDirectoryChildrenSync__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "getDirectoryChildrenSync", a0); }
    public static IntPtr StorageManager_getDirectoryChildrenSync__SWIG_2(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "getDirectoryChildrenSync", a0, a1); }
    public static IntPtr StorageManager_getDirectoryChildrenSync__SWIG_3(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "getDirectoryChildrenSync", a0); }
    public static bool StorageManager_isFileOpened(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "isFileOpened", a0); }
    public static IntPtr StorageManager_move__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "move", a0, a1, a2); }
    public static IntPtr StorageManager_move__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "move", a0, a1); }
    public static IntPtr StorageManager_move__SWIG_2(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "move", a0, a1, a2); }
    public static IntPtr StorageManager_move__SWIG_3(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "move", a0, a1); }
    public static IntPtr StorageManager_move__SWIG_4(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "move", a0, a1, a2); }
    public static IntPtr StorageManager_move__SWIG_5(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "move", a0, a1); }
    public static IntPtr StorageManager_move__SWIG_6(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "move", a0, a1, a2); }
    public static IntPtr StorageManager_move__SWIG_7(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "move", a0, a1); }
    public static IntPtr StorageManager_openFile(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "openFile", a0); }
    public static IntPtr StorageManager_open__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr StorageManager_open__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr StorageManager_open__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr StorageManager_open__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr StorageManager_readFile(HandleRef self, HandleRef a0, uint a1, ulong a2) { return Runtime.CallPtr(self, false, "readFile", a0, a1, a2); }
    public static IntPtr StorageManager_remove__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr StorageManager_remove__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr StorageManager_remove__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr StorageManager_remove__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr StorageManager_remove__SWIG_4(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr StorageManager_remove__SWIG_5(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr StorageManager_remove__SWIG_6(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr StorageManager_remove__SWIG_7(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr StorageManager_rename__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "rename", a0, a1, a2); }
    public static IntPtr StorageManager_rename__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr StorageManager_rename__SWIG_2(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "rename", a0, a1, a2); }
    public static IntPtr StorageManager_rename__SWIG_3(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr StorageManager_rootItem(HandleRef self) { return Runtime.CallPtr(self, false, "rootItem"); }
    public static IntPtr StorageManager_saveLocalModification__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "saveLocalModification", a0, a1, a2); }
    public static IntPtr StorageManager_saveLocalModification__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "saveLocalModification", a0, a1); }
    public static bool StorageManager_setModificationTime(HandleRef self, HandleRef a0, long a1) { return Runtime.Call<bool>(self, "setModificationTime", a0, a1); }
    public static void StorageManager_stopLoading(HandleRef self) { Runtime.CallVoid(self, "stopLoading"); }
    public static IntPtr StorageManager_writeFile(HandleRef self, HandleRef a0, IntPtr a1, uint a2, ulong a3) { return Runtime.CallPtr(self, false, "writeFile", a0, a1, a2, a3); }
    public static void delete_StorageManager(HandleRef self) { Runtime.Free(self); }

    // StorageiCloudManager
    public static string StorageiCloudManager_ErrorDomain_get() { return "StorageiCloudManager.ErrorDomain"; }
    public static IntPtr StorageiCloudManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr StorageiCloudManager_createRootItem(HandleRef self) { return Runtime.CallPtr(self, false, "createRootItem"); }
    public static IntPtr StorageiCloudManager_iCloudManager(HandleRef self) { return Runtime.CallPtr(self, false, "iCloudManager"); }
    public static void delete_StorageiCloudManager(HandleRef self) { Runtime.Free(self); }

    // StorageiOSManager
    public static string StorageiOSManager_ErrorDomain_get() { return "StorageiOSManager.ErrorDomain"; }
    public static IntPtr StorageiOSManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void StorageiOSManager_closeFile(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "closeFile", a0); }
    public static IntPtr StorageiOSManager_copy__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr StorageiOSManager_copy__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr StorageiOSManager_createDirectory__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr StorageiOSManager_createDirectory__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr StorageiOSManager_createRootItem(HandleRef self) { return Runtime.CallPtr(self, false, "createRootItem"); }
    public static IntPtr StorageiOSManager_extractApp__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "extractApp", a0, a1, a2); }
    public static IntPtr StorageiOSManager_extractApp__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "extractApp", a0, a1); }
    public static IntPtr StorageiOSManager_iOSDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iOSDevice"); }
    public static IntPtr StorageiOSManager_installApp__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "installApp", a0, a1); }
    public static IntPtr StorageiOSManager_installApp__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "installApp", a0); }
    public static bool StorageiOSManager_isFileOpened(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "isFileOpened", a0); }
    public static IntPtr StorageiOSManager_move__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "move", a0, a1, a2); }
    public static IntPtr StorageiOSManager_move__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "move", a0, a1); }
    public static IntPtr StorageiOSManager_openFile(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "openFile", a0); }
    public static IntPtr StorageiOSManager_open__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr StorageiOSManager_open__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr StorageiOSManager_open__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr StorageiOSManager_open__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr StorageiOSManager_readFile(HandleRef self, HandleRef a0, uint a1, ulong a2) { return Runtime.CallPtr(self, false, "readFile", a0, a1, a2); }
    public static IntPtr StorageiOSManager_remove__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr StorageiOSManager_remove__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr StorageiOSManager_rename__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "rename", a0, a1, a2); }
    public static IntPtr StorageiOSManager_rename__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr StorageiOSManager_saveLocalModification__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "saveLocalModification", a0, a1, a2); }
    public static IntPtr StorageiOSManager_saveLocalModification__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "saveLocalModification", a0, a1); }
    public static bool StorageiOSManager_setModificationTime(HandleRef self, HandleRef a0, long a1) { return Runtime.Call<bool>(self, "setModificationTime", a0, a1); }
    public static IntPtr StorageiOSManager_uninstallApp__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "uninstallApp", a0, a1); }
    public static IntPtr StorageiOSManager_uninstallApp__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "uninstallApp", a0); }
    public static IntPtr StorageiOSManager_writeFile(HandleRef self, HandleRef a0, IntPtr a1, uint a2, ulong a3) { return Runtime.CallPtr(self, false, "writeFile", a0, a1, a2, a3); }
    public static void delete_StorageiOSManager(HandleRef self) { Runtime.Free(self); }

    // StorageiOSPhotoManager
    public static string StorageiOSPhotoManager_ErrorDomain_get() { return "StorageiOSPhotoManager.ErrorDomain"; }
    public static IntPtr StorageiOSPhotoManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static void StorageiOSPhotoManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static IntPtr StorageiOSPhotoManager_copy__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr StorageiOSPhotoManager_copy__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr StorageiOSPhotoManager_createDirectory__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr StorageiOSPhotoManager_createDirectory__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr StorageiOSPhotoManager_createRootItem(HandleRef self) { return Runtime.CallPtr(self, false, "createRootItem"); }
    public static IntPtr StorageiOSPhotoManager_getDirectoryChildrenSync(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "getDirectoryChildrenSync", a0, a1); }
    public static int StorageiOSPhotoManager_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static IntPtr StorageiOSPhotoManager_move__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "move", a0, a1, a2); }
    public static IntPtr StorageiOSPhotoManager_move__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "move", a0, a1); }
    public static IntPtr StorageiOSPhotoManager_remove__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr StorageiOSPhotoManager_remove__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr StorageiOSPhotoManager_rename__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "rename", a0, a1, a2); }
    public static IntPtr StorageiOSPhotoManager_rename__SWIG_1(HandleRef self, HandleRef a0, string a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr StorageiOSPhotoManager_saveLocalModification__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "saveLocalModification", a0, a1, a2); }
    public static IntPtr StorageiOSPhotoManager_saveLocalModification__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "saveLocalModification", a0, a1); }
    public static void delete_StorageiOSPhotoManager(HandleRef self) { Runtime.Free(self); }

    // StorageiPodManager
    public static string StorageiPodManager_ErrorDomain_get() { return "StorageiPodManager.ErrorDomain"; }
    public static IntPtr StorageiPodManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr StorageiPodManager_createRootItem(HandleRef self) { return Runtime.CallPtr(self, false, "createRootItem"); }
    public static IntPtr StorageiPodManager_iPodDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iPodDevice"); }
    public static void delete_StorageiPodManager(HandleRef self) { Runtime.Free(self); }

    // StorageiPodPhotoManager
    public static string StorageiPodPhotoManager_ErrorDomain_get() { return "StorageiPodPhotoManager.ErrorDomain"; }
    public static IntPtr StorageiPodPhotoManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr StorageiPodPhotoManager_copy__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "copy", a0, a1, a2); }
    public static IntPtr StorageiPodPhotoManager_copy__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "copy", a0, a1); }
    public static IntPtr StorageiPodPhotoManager_createRootItem(HandleRef self) { return Runtime.CallPtr(self, false, "createRootItem"); }
    public static IntPtr StorageiPodPhotoManager_getDirectoryChildrenSync(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "getDirectoryChildrenSync", a0, a1); }
    public static IntPtr StorageiPodPhotoManager_remove__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr StorageiPodPhotoManager_remove__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static void delete_StorageiPodPhotoManager(HandleRef self) { Runtime.Free(self); }

    // StringObject
    public static IntPtr StringObject_SWIGUpcast(IntPtr a0) { return a0; }
    public static string StringObject_value__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "value"); }
    public static void StringObject_value__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "value", a0); }
    public static void delete_StringObject(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_StringObject__SWIG_0(string a0) { return Runtime.New("StringObject", a0); }
    public static IntPtr new_StringObject__SWIG_1() { return Runtime.New("StringObject"); }

    // StringTemplate
    public static int StringTemplate_ErrorCodeNestedStartTag_get() { return 1; }
    public static int StringTemplate_ErrorCodeUnterminatedTag_get() { return 2; }
    public static string StringTemplate_ErrorDomain_get() { return "StringTemplate.ErrorDomain"; }
    public static string StringTemplate_endTag__SWIG_0(HandleRef self, string a0) { return Runtime.Call<string>(self, "endTag", a0); }
    public static string StringTemplate_endTag__SWIG_1(HandleRef self) { return Runtime.Call<string>(self, "endTag"); }
    public static string StringTemplate_replaceTag__SWIG_0(string a0, string a1, string a2, HandleRef a3) { return Runtime.Static<string>("StringTemplate", "replaceTag", a0, a1, a2, a3); }
    public static string StringTemplate_replaceTag__SWIG_1(string a0, string a1, string a2) { return Runtime.Static<string>("StringTemplate", "replaceTag", a0, a1, a2); }
    public static string StringTemplate_replaceTags__SWIG_0(string a0, HandleRef a1, HandleRef a2) { return Runtime.Static<string>("StringTemplate", "replaceTags", a0, a1, a2); }
    public static string StringTemplate_replaceTags__SWIG_1(string a0, HandleRef a1) { return Runtime.Static<string>("StringTemplate", "replaceTags", a0, a1); }
    public static void StringTemplate_setVariable(HandleRef self, string a0, string a1) { Runtime.CallVoid(self, "setVariable", a0, a1); }
    public static void StringTemplate_setVariables(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "setVariables", a0); }
    public static string StringTemplate_startTag__SWIG_0(HandleRef self, string a0) { return Runtime.Call<string>(self, "startTag", a0); }
    public static string StringTemplate_startTag__SWIG_1(HandleRef self) { return Runtime.Call<string>(self, "startTag"); }
    public static void delete_StringTemplate(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_StringTemplate() { return Runtime.New("StringTemplate"); }

    // String_Backup_ObjectMap
    public static IntPtr String_Backup_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_Backup_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr String_Backup_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong String_Backup_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_Backup_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_Backup_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_Backup_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_Backup_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_Backup_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_Backup_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_Backup_ObjectMap__SWIG_0() { return Runtime.New("String_Backup_ObjectMap"); }
    public static IntPtr new_String_Backup_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_Backup_ObjectMap", a0); }

    // String_ButtonData_ObjectMap
    public static IntPtr String_ButtonData_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_ButtonData_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr String_ButtonData_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong String_ButtonData_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_ButtonData_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_ButtonData_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_ButtonData_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_ButtonData_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_ButtonData_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_ButtonData_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_ButtonData_ObjectMap__SWIG_0() { return Runtime.New("String_ButtonData_ObjectMap"); }
    public static IntPtr new_String_ButtonData_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_ButtonData_ObjectMap", a0); }

    // String_Caller_ObjectMap
    public static IntPtr String_Caller_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_Caller_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr String_Caller_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong String_Caller_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_Caller_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_Caller_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_Caller_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_Caller_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_Caller_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_Caller_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_Caller_ObjectMap__SWIG_0() { return Runtime.New("String_Caller_ObjectMap"); }
    public static IntPtr new_String_Caller_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_Caller_ObjectMap", a0); }

    // String_Device_ObjectMap
    public static IntPtr String_Device_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_Device_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static ulong String_Device_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_Device_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_Device_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_Device_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_Device_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_Device_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_Device_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_Device_ObjectMap__SWIG_0() { return Runtime.New("String_Device_ObjectMap"); }
    public static IntPtr new_String_Device_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_Device_ObjectMap", a0); }

    // String_MessageGroup_ObjectMap
    public static IntPtr String_MessageGroup_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_MessageGroup_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr String_MessageGroup_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong String_MessageGroup_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_MessageGroup_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_MessageGroup_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_MessageGroup_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_MessageGroup_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_MessageGroup_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_MessageGroup_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_MessageGroup_ObjectMap__SWIG_0() { return Runtime.New("String_MessageGroup_ObjectMap"); }
    public static IntPtr new_String_MessageGroup_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_MessageGroup_ObjectMap", a0); }

    // String_NetworkInterface_Map
    public static void delete_String_NetworkInterface_Map(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_NetworkInterface_Map() { return Runtime.New("String_NetworkInterface_Map"); }

    // String_Object_Map
    public static IntPtr String_Object_Map__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_Object_Map_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static ulong String_Object_Map_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_Object_Map_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_Object_Map_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_Object_Map_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_Object_Map_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_Object_Map_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_Object_Map(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_Object_Map__SWIG_0() { return Runtime.New("String_Object_Map"); }
    public static IntPtr new_String_Object_Map__SWIG_1(HandleRef a0) { return Runtime.New("String_Object_Map", a0); }

    // String_Shortcut_ObjectMap
    public static IntPtr String_Shortcut_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_Shortcut_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr String_Shortcut_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong String_Shortcut_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_Shortcut_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_Shortcut_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_Shortcut_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_Shortcut_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_Shortcut_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_Shortcut_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_Shortcut_ObjectMap__SWIG_0() { return Runtime.New("String_Shortcut_ObjectMap"); }
    public static IntPtr new_String_Shortcut_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_Shortcut_ObjectMap", a0); }

    // String_String_Map
    public static bool String_String_Map_ContainsKey(HandleRef self, string a0) { return Runtime.Call<bool>(self, "ContainsKey", a0); }
    public static bool String_String_Map_Remove(HandleRef self, string a0) { return Runtime.Call<bool>(self, "Remove", a0); }
    public static string String_String_Map_getitem(HandleRef self, string a0) { return Runtime.Call<string>(self, "getitem", a0); }
    public static void String_String_Map_setitem(HandleRef self, string a0, string a1) { Runtime.CallVoid(self, "setitem", a0, a1); }
    public static int String_String_Map_size(HandleRef self) { return Runtime.Call<int>(self, "size"); }
    public static void delete_String_String_Map(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_String_Map__SWIG_0() { return Runtime.New("String_String_Map"); }

    // String_String_Pair
    public static string String_String_Pair_first_get(HandleRef self) { return Runtime.Call<string>(self, "first"); }
    public static string String_String_Pair_second_get(HandleRef self) { return Runtime.Call<string>(self, "second"); }
    public static void delete_String_String_Pair(HandleRef self) { Runtime.Free(self); }

    // String_String_Pair_Vector
    public static IntPtr String_String_Pair_Vector_getitem(HandleRef self, int a0) { return Runtime.CallPtr(self, false, "getitem", a0); }
    public static int String_String_Pair_Vector_size(HandleRef self) { return Runtime.Call<int>(self, "size"); }
    public static void delete_String_String_Pair_Vector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_String_Pair_Vector() { return Runtime.New("String_String_Pair_Vector"); }

    // String_Vector
    public static void String_Vector_Add(HandleRef self, string a0) { Runtime.CallVoid(self, "Add", a0); }
    public static void String_Vector_Clear(HandleRef self) { Runtime.CallVoid(self, "Clear"); }
    public static void String_Vector_Insert(HandleRef self, int a0, string a1) { Runtime.CallVoid(self, "Insert", a0, a1); }
    public static void String_Vector_RemoveAt(HandleRef self, int a0) { Runtime.CallVoid(self, "RemoveAt", a0); }
    public static string String_Vector_getitem(HandleRef self, int a0) { return Runtime.Call<string>(self, "getitem", a0); }
    public static void String_Vector_setitem(HandleRef self, int a0, string a1) { Runtime.CallVoid(self, "setitem", a0, a1); }
    public static int String_Vector_size(HandleRef self) { return Runtime.Call<int>(self, "size"); }
    public static void delete_String_Vector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_Vector__SWIG_0() { return Runtime.New("String_Vector"); }

    // String_iCloudApp_ObjectMap
    public static IntPtr String_iCloudApp_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_iCloudApp_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr String_iCloudApp_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong String_iCloudApp_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_iCloudApp_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_iCloudApp_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_iCloudApp_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_iCloudApp_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_iCloudApp_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_iCloudApp_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_iCloudApp_ObjectMap__SWIG_0() { return Runtime.New("String_iCloudApp_ObjectMap"); }
    public static IntPtr new_String_iCloudApp_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_iCloudApp_ObjectMap", a0); }

    // String_iOSApp_ObjectMap
    public static IntPtr String_iOSApp_ObjectMap__objectForKey(HandleRef self, string a0) { return Runtime.CallPtr(self, false, "_objectForKey", a0); }
    public static IntPtr String_iOSApp_ObjectMap_allKeys(HandleRef self) { return Runtime.CallPtr(self, true, "allKeys"); }
    public static IntPtr String_iOSApp_ObjectMap_allValues(HandleRef self) { return Runtime.CallPtr(self, true, "allValues"); }
    public static ulong String_iOSApp_ObjectMap_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static bool String_iOSApp_ObjectMap_keyExists(HandleRef self, string a0) { return Runtime.Call<bool>(self, "keyExists", a0); }
    public static void String_iOSApp_ObjectMap_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void String_iOSApp_ObjectMap_removeObjectForKey(HandleRef self, string a0) { Runtime.CallVoid(self, "removeObjectForKey", a0); }
    public static void String_iOSApp_ObjectMap_removeObjectsForKeys(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "removeObjectsForKeys", a0); }
    public static void String_iOSApp_ObjectMap_setObjectForKey(HandleRef self, HandleRef a0, string a1) { Runtime.CallVoid(self, "setObjectForKey", a0, a1); }
    public static void delete_String_iOSApp_ObjectMap(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_String_iOSApp_ObjectMap__SWIG_0() { return Runtime.New("String_iOSApp_ObjectMap"); }
    public static IntPtr new_String_iOSApp_ObjectMap__SWIG_1(HandleRef a0) { return Runtime.New("String_iOSApp_ObjectMap", a0); }

    // Tone
    public static IntPtr Tone_SWIGUpcast(IntPtr a0) { return a0; }
    public static void delete_Tone(HandleRef self) { Runtime.Free(self); }

    // Tone_ObjectVector
    public static ulong Tone_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void Tone_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool Tone_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong Tone_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr Tone_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong Tone_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr Tone_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void Tone_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr Tone_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr Tone_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void Tone_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void Tone_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void Tone_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_Tone_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_Tone_ObjectVector__SWIG_0() { return Runtime.New("Tone_ObjectVector"); }
    public static IntPtr new_Tone_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("Tone_ObjectVector", a0); }

    // UInt64_Vector
    public static void UInt64_Vector_Add(HandleRef self, ulong a0) { Runtime.CallVoid(self, "Add", a0); }
    public static void UInt64_Vector_Clear(HandleRef self) { Runtime.CallVoid(self, "Clear"); }
    public static void UInt64_Vector_Insert(HandleRef self, int a0, ulong a1) { Runtime.CallVoid(self, "Insert", a0, a1); }
    public static void UInt64_Vector_RemoveAt(HandleRef self, int a0) { Runtime.CallVoid(self, "RemoveAt", a0); }
    public static ulong UInt64_Vector_getitem(HandleRef self, int a0) { return Runtime.Call<ulong>(self, "getitem", a0); }
    public static void UInt64_Vector_setitem(HandleRef self, int a0, ulong a1) { Runtime.CallVoid(self, "setitem", a0, a1); }
    public static int UInt64_Vector_size(HandleRef self) { return Runtime.Call<int>(self, "size"); }
    public static void delete_UInt64_Vector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_UInt64_Vector__SWIG_0() { return Runtime.New("UInt64_Vector"); }

    // VoiceMail
    public static IntPtr VoiceMail_SWIGUpcast(IntPtr a0) { return a0; }
    public static string VoiceMail_address(HandleRef self) { return Runtime.Call<string>(self, "address"); }
    public static IntPtr VoiceMail_caller(HandleRef self) { return Runtime.CallPtr(self, false, "caller"); }
    public static string VoiceMail_callerName(HandleRef self) { return Runtime.Call<string>(self, "callerName"); }
    public static IntPtr VoiceMail_contact(HandleRef self) { return Runtime.CallPtr(self, false, "contact"); }
    public static long VoiceMail_date(HandleRef self) { return Runtime.Call<long>(self, "date"); }
    public static string VoiceMail_deviceFilePath(HandleRef self) { return Runtime.Call<string>(self, "deviceFilePath"); }
    public static uint VoiceMail_duration(HandleRef self) { return Runtime.Call<uint>(self, "duration"); }
    public static string VoiceMail_durationText(HandleRef self) { return Runtime.Call<string>(self, "durationText"); }
    public static string VoiceMail_durationTextSmall(HandleRef self) { return Runtime.Call<string>(self, "durationTextSmall"); }
    public static long VoiceMail_fileID(HandleRef self) { return Runtime.Call<long>(self, "fileID"); }
    public static string VoiceMail_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static long VoiceMail_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_VoiceMail(HandleRef self) { Runtime.Free(self); }

    // VoiceMailManager
    public static string VoiceMailManager_NotificationVoiceMailsUpdate_get() { return "VoiceMailManager.NotificationVoiceMailsUpdate"; }
    public static IntPtr VoiceMailManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr VoiceMailManager_copyToComputer(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2); }
    public static void VoiceMailManager_getVoiceMailsASync(HandleRef self) { Runtime.CallVoid(self, "getVoiceMailsASync"); }
    public static IntPtr VoiceMailManager_open__SWIG_0(HandleRef self, long a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr VoiceMailManager_open__SWIG_1(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr VoiceMailManager_voiceMails(HandleRef self) { return Runtime.CallPtr(self, true, "voiceMails"); }
    public static void delete_VoiceMailManager(HandleRef self) { Runtime.Free(self); }

    // VoiceMail_ObjectVector
    public static ulong VoiceMail_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void VoiceMail_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool VoiceMail_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong VoiceMail_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr VoiceMail_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong VoiceMail_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr VoiceMail_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void VoiceMail_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr VoiceMail_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr VoiceMail_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void VoiceMail_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void VoiceMail_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void VoiceMail_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_VoiceMail_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_VoiceMail_ObjectVector__SWIG_0() { return Runtime.New("VoiceMail_ObjectVector"); }
    public static IntPtr new_VoiceMail_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("VoiceMail_ObjectVector", a0); }

    // VoiceMemo
    public static IntPtr VoiceMemo_SWIGUpcast(IntPtr a0) { return a0; }
    public static long VoiceMemo_date(HandleRef self) { return Runtime.Call<long>(self, "date"); }
    public static string VoiceMemo_deviceFilePath(HandleRef self) { return Runtime.Call<string>(self, "deviceFilePath"); }
    public static uint VoiceMemo_duration(HandleRef self) { return Runtime.Call<uint>(self, "duration"); }
    public static string VoiceMemo_durationText(HandleRef self) { return Runtime.Call<string>(self, "durationText"); }
    public static string VoiceMemo_durationTextSmall(HandleRef self) { return Runtime.Call<string>(self, "durationTextSmall"); }
    public static string VoiceMemo_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static string VoiceMemo_label(HandleRef self) { return Runtime.Call<string>(self, "label"); }
    public static long VoiceMemo_uid(HandleRef self) { return Runtime.Call<long>(self, "uid"); }
    public static void delete_VoiceMemo(HandleRef self) { Runtime.Free(self); }

    // VoiceMemoManager
    public static string VoiceMemoManager_NotificationVoiceMemosUpdate_get() { return "VoiceMemoManager.NotificationVoiceMemosUpdate"; }
    public static IntPtr VoiceMemoManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr VoiceMemoManager_copyToComputer(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2); }
    public static void VoiceMemoManager_getVoiceMemosASync(HandleRef self) { Runtime.CallVoid(self, "getVoiceMemosASync"); }
    public static IntPtr VoiceMemoManager_open__SWIG_0(HandleRef self, long a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr VoiceMemoManager_open__SWIG_1(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr VoiceMemoManager_voiceMemos(HandleRef self) { return Runtime.CallPtr(self, true, "voiceMemos"); }
    public static void delete_VoiceMemoManager(HandleRef self) { Runtime.Free(self); }

    // VoiceMemo_ObjectVector
    public static ulong VoiceMemo_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void VoiceMemo_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool VoiceMemo_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong VoiceMemo_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr VoiceMemo_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong VoiceMemo_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr VoiceMemo_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void VoiceMemo_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr VoiceMemo_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr VoiceMemo_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void VoiceMemo_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void VoiceMemo_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void VoiceMemo_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static void delete_VoiceMemo_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static IntPtr new_VoiceMemo_ObjectVector__SWIG_0() { return Runtime.New("VoiceMemo_ObjectVector"); }
    public static IntPtr new_VoiceMemo_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("VoiceMemo_ObjectVector", a0); }

    // iCloudApp
    public static void delete_iCloudApp(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iCloudApp_SWIGUpcast(IntPtr a0) { return a0; }
    public static string iCloudApp_bundleFolderName(HandleRef self) { return Runtime.Call<string>(self, "bundleFolderName"); }
    public static string iCloudApp_bundleID(HandleRef self) { return Runtime.Call<string>(self, "bundleID"); }
    public static string iCloudApp_iconPath(HandleRef self) { return Runtime.Call<string>(self, "iconPath"); }
    public static string iCloudApp_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }

    // iCloudApp_ObjectVector
    public static void delete_iCloudApp_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static ulong iCloudApp_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void iCloudApp_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool iCloudApp_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong iCloudApp_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr iCloudApp_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong iCloudApp_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr iCloudApp_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void iCloudApp_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr iCloudApp_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr iCloudApp_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void iCloudApp_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void iCloudApp_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void iCloudApp_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static IntPtr new_iCloudApp_ObjectVector__SWIG_0() { return Runtime.New("iCloudApp_ObjectVector"); }
    public static IntPtr new_iCloudApp_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("iCloudApp_ObjectVector", a0); }

    // iCloudManager
    public static void delete_iCloudManager(HandleRef self) { Runtime.Free(self); }
    public static int iCloudManager_ErrorCodeMobileDocumentFolderNotAccessible_get() { return 1; }
    public static string iCloudManager_ErrorDomain_get() { return "iCloudManager.ErrorDomain"; }
    public static IntPtr iCloudManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr iCloudManager_apps(HandleRef self) { return Runtime.CallPtr(self, true, "apps"); }
    public static IntPtr iCloudManager_fsManager__SWIG_0(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "fsManager", a0); }
    public static IntPtr iCloudManager_fsManager__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "fsManager"); }
    public static IntPtr iCloudManager_getInstance() { return Runtime.StaticPtr("iCloudManager", false, "getInstance"); }
    public static bool iCloudManager_isiCloudAvailable(HandleRef self) { return Runtime.Call<bool>(self, "isiCloudAvailable"); }
    public static string iCloudManager_photoStreamDownloadPath(HandleRef self) { return Runtime.Call<string>(self, "photoStreamDownloadPath"); }
    public static string iCloudManager_photoStreamSharedPath(HandleRef self) { return Runtime.Call<string>(self, "photoStreamSharedPath"); }
    public static string iCloudManager_photoStreamUploadPath(HandleRef self) { return Runtime.Call<string>(self, "photoStreamUploadPath"); }
    public static IntPtr iCloudManager_storageManager(HandleRef self) { return Runtime.CallPtr(self, false, "storageManager"); }

    // iOSApp
    public static void delete_iOSApp(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSApp_SWIGUpcast(IntPtr a0) { return a0; }
    public static string iOSApp_appExecutableName(HandleRef self) { return Runtime.Call<string>(self, "appExecutableName"); }
    public static string iOSApp_bundleID(HandleRef self) { return Runtime.Call<string>(self, "bundleID"); }
    public static string iOSApp_bundleShortVersionString(HandleRef self) { return Runtime.Call<string>(self, "bundleShortVersionString"); }
    public static string iOSApp_bundleVersion(HandleRef self) { return Runtime.Call<string>(self, "bundleVersion"); }
    public static string iOSApp_containerPath(HandleRef self) { return Runtime.Call<string>(self, "containerPath"); }
    public static IntPtr iOSApp_device(HandleRef self) { return Runtime.CallPtr(self, false, "device"); }
    public static ulong iOSApp_dynamicDiskUsage(HandleRef self) { return Runtime.Call<ulong>(self, "dynamicDiskUsage"); }
    public static string iOSApp_executableName(HandleRef self) { return Runtime.Call<string>(self, "executableName"); }
    public static bool iOSApp_fileSharingEnabled(HandleRef self) { return Runtime.Call<bool>(self, "fileSharingEnabled"); }
    public static IntPtr iOSApp_fsManager(HandleRef self) { return Runtime.CallPtr(self, true, "fsManager"); }
    public static string iOSApp_fullTextIndex(HandleRef self) { return Runtime.Call<string>(self, "fullTextIndex"); }
    public static string iOSApp_iconPath(HandleRef self) { return Runtime.Call<string>(self, "iconPath"); }
    public static string iOSApp_ipaBackupFilename(HandleRef self) { return Runtime.Call<string>(self, "ipaBackupFilename"); }
    public static string iOSApp_ipaExportFilename(HandleRef self) { return Runtime.Call<string>(self, "ipaExportFilename"); }
    public static string iOSApp_ipaPath(HandleRef self) { return Runtime.Call<string>(self, "ipaPath"); }
    public static string iOSApp_localPath(HandleRef self) { return Runtime.Call<string>(self, "localPath"); }
    public static string iOSApp_name(HandleRef self) { return Runtime.Call<string>(self, "name"); }
    public static bool iOSApp_notifyApp(HandleRef self) { return Runtime.Call<bool>(self, "notifyApp"); }
    public static IntPtr iOSApp_readPlist(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "readPlist", a0, a1); }
    public static IntPtr iOSApp_readPrefs(HandleRef self) { return Runtime.CallPtr(self, true, "readPrefs"); }
    public static void iOSApp_sendNotification__SWIG_0(HandleRef self, string a0, HandleRef a1, HandleRef a2) { Runtime.CallVoid(self, "sendNotification", a0, a1, a2); }
    public static void iOSApp_sendNotification__SWIG_1(HandleRef self, string a0, HandleRef a1) { Runtime.CallVoid(self, "sendNotification", a0, a1); }
    public static ulong iOSApp_staticDiskUsage(HandleRef self) { return Runtime.Call<ulong>(self, "staticDiskUsage"); }
    public static uint iOSApp_type(HandleRef self) { return Runtime.Call<uint>(self, "type"); }
    public static bool iOSApp_writePlist(HandleRef self, HandleRef a0, string a1, HandleRef a2) { return Runtime.Call<bool>(self, "writePlist", a0, a1, a2); }
    public static bool iOSApp_writePrefs(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "writePrefs", a0); }

    // iOSAppManager
    public static void delete_iOSAppManager(HandleRef self) { Runtime.Free(self); }
    public static int iOSAppManager_ErrorCodeGetIcon_get() { return 1; }
    public static int iOSAppManager_ErrorCodeLookupApplications_get() { return 2; }
    public static string iOSAppManager_ErrorDomain_get() { return "iOSAppManager.ErrorDomain"; }
    public static string iOSAppManager_NotificationiOSAppsUpdate_get() { return "iOSAppManager.NotificationiOSAppsUpdate"; }
    public static IntPtr iOSAppManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr iOSAppManager_apps(HandleRef self) { return Runtime.CallPtr(self, true, "apps"); }
    public static IntPtr iOSAppManager_backupApps__SWIG_0(HandleRef self, int a0) { return Runtime.CallPtr(self, true, "backupApps", a0); }
    public static IntPtr iOSAppManager_backupApps__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "backupApps"); }
    public static void iOSAppManager_clearData(HandleRef self) { Runtime.CallVoid(self, "clearData"); }
    public static IntPtr iOSAppManager_extractApplication__SWIG_0(HandleRef self, HandleRef a0, string a1, int a2, int a3) { return Runtime.CallPtr(self, true, "extractApplication", a0, a1, a2, a3); }
    public static IntPtr iOSAppManager_extractApplication__SWIG_1(HandleRef self, HandleRef a0, string a1, int a2) { return Runtime.CallPtr(self, true, "extractApplication", a0, a1, a2); }
    public static void iOSAppManager_getAppsASync(HandleRef self, int a0) { Runtime.CallVoid(self, "getAppsASync", a0); }
    public static IntPtr iOSAppManager_getAppsSync__SWIG_0(HandleRef self, int a0, bool a1, HandleRef a2) { return Runtime.CallPtr(self, true, "getAppsSync", a0, a1, a2); }
    public static IntPtr iOSAppManager_getAppsSync__SWIG_1(HandleRef self, int a0, bool a1) { return Runtime.CallPtr(self, true, "getAppsSync", a0, a1); }
    public static IntPtr iOSAppManager_getAppsSync__SWIG_2(HandleRef self, int a0) { return Runtime.CallPtr(self, true, "getAppsSync", a0); }
    public static IntPtr iOSAppManager_installApplication__SWIG_0(HandleRef self, HandleRef a0, int a1, int a2, bool a3) { return Runtime.CallPtr(self, true, "installApplication", a0, a1, a2, a3); }
    public static IntPtr iOSAppManager_installApplication__SWIG_1(HandleRef self, HandleRef a0, int a1, int a2) { return Runtime.CallPtr(self, true, "installApplication", a0, a1, a2); }
    public static IntPtr iOSAppManager_installApplication__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "installApplication", a0, a1); }
    public static bool iOSAppManager_launchApp(HandleRef self, string a0) { return Runtime.Call<bool>(self, "launchApp", a0); }
    public static IntPtr iOSAppManager_uninstallApplication__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "uninstallApplication", a0, a1); }
    public static IntPtr iOSAppManager_uninstallApplication__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "uninstallApplication", a0); }

    // iOSApp_ObjectVector
    public static void delete_iOSApp_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static ulong iOSApp_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void iOSApp_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool iOSApp_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong iOSApp_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr iOSApp_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong iOSApp_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr iOSApp_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void iOSApp_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr iOSApp_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr iOSApp_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void iOSApp_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void iOSApp_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void iOSApp_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static IntPtr new_iOSApp_ObjectVector__SWIG_0() { return Runtime.New("iOSApp_ObjectVector"); }
    public static IntPtr new_iOSApp_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("iOSApp_ObjectVector", a0); }

    // iOSDevice
    public static void delete_iOSDevice(HandleRef self) { Runtime.Free(self); }
    public static int iOSDevice_ErrorCodeDeviceConnect_get() { return 1; }
    public static int iOSDevice_ErrorCodeDeviceDisconnect_get() { return 2; }
    public static int iOSDevice_ErrorCodeSetDeviceNotActivated_get() { return 3; }
    public static int iOSDevice_ErrorCodeSetDeviceValue_get() { return 4; }
    public static int iOSDevice_ErrorCodeStartSession_get() { return 5; }
    public static int iOSDevice_ErrorCodeStopSession_get() { return 6; }
    public static int iOSDevice_ErrorCodeUSBInterfaceTypeNeeded_get() { return 7; }
    public static int iOSDevice_ErrorCodeWakeUpNoServiceName_get() { return 8; }
    public static int iOSDevice_ErrorCodeWakeUpNoUDID_get() { return 9; }
    public static int iOSDevice_ErrorCodeWakeUpOperationCreationError_get() { return 10; }
    public static int iOSDevice_ErrorCodeWakeUpTokenCreationError_get() { return 11; }
    public static int iOSDevice_ErrorCodeWakeUpUnavailableDevice_get() { return 12; }
    public static string iOSDevice_ErrorDomain_get() { return "iOSDevice.ErrorDomain"; }
    public static IntPtr iOSDevice_SWIGUpcast(IntPtr a0) { return a0; }
    public static void iOSDevice_activateWiFiASync(HandleRef self) { Runtime.CallVoid(self, "activateWiFiASync"); }
    public static string iOSDevice_activationState(HandleRef self) { return Runtime.Call<string>(self, "activationState"); }
    public static ulong iOSDevice_afcConnectionCounter(HandleRef self) { return Runtime.Call<ulong>(self, "afcConnectionCounter"); }
    public static IntPtr iOSDevice_amDevice(HandleRef self) { return Runtime.CallPtr(self, false, "amDevice"); }
    public static IntPtr iOSDevice_appManager(HandleRef self) { return Runtime.CallPtr(self, false, "appManager"); }
    public static bool iOSDevice_autoBackupOn(HandleRef self) { return Runtime.Call<bool>(self, "autoBackupOn"); }
    public static bool iOSDevice_backupEncrypted(HandleRef self) { return Runtime.Call<bool>(self, "backupEncrypted"); }
    public static bool iOSDevice_backupWillBeEncrypted(HandleRef self) { return Runtime.Call<bool>(self, "backupWillBeEncrypted"); }
    public static bool iOSDevice_backupWillEncrypt(HandleRef self) { return Runtime.Call<bool>(self, "backupWillEncrypt"); }
    public static string iOSDevice_basebandVersion(HandleRef self) { return Runtime.Call<string>(self, "basebandVersion"); }
    public static short iOSDevice_batteryCurrentCapacity(HandleRef self) { return Runtime.Call<short>(self, "batteryCurrentCapacity"); }
    public static bool iOSDevice_batteryIsCharging(HandleRef self) { return Runtime.Call<bool>(self, "batteryIsCharging"); }
    public static string iOSDevice_bluetoothAddress(HandleRef self) { return Runtime.Call<string>(self, "bluetoothAddress"); }
    public static IntPtr iOSDevice_callManager(HandleRef self) { return Runtime.CallPtr(self, false, "callManager"); }
    public static string iOSDevice_carrier(HandleRef self) { return Runtime.Call<string>(self, "carrier"); }
    public static IntPtr iOSDevice_cfWakeUpToken(HandleRef self) { return Runtime.CallPtr(self, true, "cfWakeUpToken"); }
    public static void iOSDevice_changeNameASync(HandleRef self) { Runtime.CallVoid(self, "changeNameASync"); }
    public static bool iOSDevice_checkAMDeviceConnection(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "checkAMDeviceConnection", a0); }
    public static bool iOSDevice_checkActivation__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "checkActivation", a0); }
    public static bool iOSDevice_checkActivation__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "checkActivation"); }
    public static bool iOSDevice_checkConnectionWithShowAlert__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "checkConnectionWithShowAlert", a0); }
    public static bool iOSDevice_checkConnectionWithShowAlert__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "checkConnectionWithShowAlert"); }
    public static bool iOSDevice_checkConnectionWithShowScreen__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "checkConnectionWithShowScreen", a0, a1); }
    public static bool iOSDevice_checkConnectionWithShowScreen__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "checkConnectionWithShowScreen", a0); }
    public static bool iOSDevice_checkConnection__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "checkConnection", a0); }
    public static bool iOSDevice_checkConnection__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "checkConnection"); }
    public static void iOSDevice_checkFileAppWelcomeBubbleASync(HandleRef self) { Runtime.CallVoid(self, "checkFileAppWelcomeBubbleASync"); }
    public static bool iOSDevice_checkIfConnected(HandleRef self) { return Runtime.Call<bool>(self, "checkIfConnected"); }
    public static bool iOSDevice_checkIfReachable(HandleRef self) { return Runtime.Call<bool>(self, "checkIfReachable"); }
    public static long iOSDevice_chipID(HandleRef self) { return Runtime.Call<long>(self, "chipID"); }
    public static bool iOSDevice_cloudBackupActivated(HandleRef self) { return Runtime.Call<bool>(self, "cloudBackupActivated"); }
    public static bool iOSDevice_cloudBackupEnabled(HandleRef self) { return Runtime.Call<bool>(self, "cloudBackupEnabled"); }
    public static void iOSDevice_connectViaWiFi(HandleRef self) { Runtime.CallVoid(self, "connectViaWiFi"); }
    public static bool iOSDevice_connect__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "connect", a0); }
    public static bool iOSDevice_connect__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "connect"); }
    public static ulong iOSDevice_connectionCounter(HandleRef self) { return Runtime.Call<ulong>(self, "connectionCounter"); }
    public static bool iOSDevice_connectionIsLocked(HandleRef self) { return Runtime.Call<bool>(self, "connectionIsLocked"); }
    public static IntPtr iOSDevice_contactManager(HandleRef self) { return Runtime.CallPtr(self, false, "contactManager"); }
    public static string iOSDevice_cpuArchitecture(HandleRef self) { return Runtime.Call<string>(self, "cpuArchitecture"); }
    public static void iOSDevice_createPowerAssertion(HandleRef self, double a0) { Runtime.CallVoid(self, "createPowerAssertion", a0); }
    public static void iOSDevice_createPowerAssertionASync(HandleRef self, double a0) { Runtime.CallVoid(self, "createPowerAssertionASync", a0); }
    public static void iOSDevice_deleteiTunesBackupASync(HandleRef self) { Runtime.CallVoid(self, "deleteiTunesBackupASync"); }
    public static IntPtr iOSDevice_deviceAdvancedInfos(HandleRef self) { return Runtime.CallPtr(self, true, "deviceAdvancedInfos"); }
    public static string iOSDevice_deviceClass(HandleRef self) { return Runtime.Call<string>(self, "deviceClass"); }
    public static IntPtr iOSDevice_deviceInfos(HandleRef self) { return Runtime.CallPtr(self, true, "deviceInfos"); }
    public static bool iOSDevice_deviceLocked(HandleRef self) { return Runtime.Call<bool>(self, "deviceLocked"); }
    public static IntPtr iOSDevice_diagnosticsRelayManager(HandleRef self) { return Runtime.CallPtr(self, false, "diagnosticsRelayManager"); }
    public static void iOSDevice_disableWiFiASync(HandleRef self) { Runtime.CallVoid(self, "disableWiFiASync"); }
    public static bool iOSDevice_disconnect__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "disconnect", a0); }
    public static bool iOSDevice_disconnect__SWIG_1(HandleRef self) { return Runtime.Call<bool>(self, "disconnect"); }
    public static bool iOSDevice_displayActive__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "displayActive"); }
    public static void iOSDevice_displayActive__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "displayActive", a0); }
    public static string iOSDevice_ethernetAddress(HandleRef self) { return Runtime.Call<string>(self, "ethernetAddress"); }
    public static void iOSDevice_exportDeviceInfos(HandleRef self, string a0) { Runtime.CallVoid(self, "exportDeviceInfos", a0); }
    public static bool iOSDevice_fileAppInstalled(HandleRef self) { return Runtime.Call<bool>(self, "fileAppInstalled"); }
    public static IntPtr iOSDevice_fileAppManager(HandleRef self) { return Runtime.CallPtr(self, false, "fileAppManager"); }
    public static bool iOSDevice_fileAppProInstalled(HandleRef self) { return Runtime.Call<bool>(self, "fileAppProInstalled"); }
    public static bool iOSDevice_findMyiPhone(HandleRef self) { return Runtime.Call<bool>(self, "findMyiPhone"); }
    public static bool iOSDevice_findMyiPhoneActivated(HandleRef self) { return Runtime.Call<bool>(self, "findMyiPhoneActivated"); }
    public static string iOSDevice_firmwareVersion(HandleRef self) { return Runtime.Call<string>(self, "firmwareVersion"); }
    public static IntPtr iOSDevice_fsManagerApp__SWIG_0(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "fsManagerApp", a0, a1); }
    public static IntPtr iOSDevice_fsManagerApp__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "fsManagerApp", a0); }
    public static IntPtr iOSDevice_fsManagerMedia__SWIG_0(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "fsManagerMedia", a0); }
    public static IntPtr iOSDevice_fsManagerMedia__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "fsManagerMedia"); }
    public static IntPtr iOSDevice_fsManagerRoot__SWIG_0(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "fsManagerRoot", a0); }
    public static IntPtr iOSDevice_fsManagerRoot__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "fsManagerRoot"); }
    public static string iOSDevice_fullServiceName(HandleRef self) { return Runtime.Call<string>(self, "fullServiceName"); }
    public static void iOSDevice_getDeviceInfosASync(HandleRef self) { Runtime.CallVoid(self, "getDeviceInfosASync"); }
    public static void iOSDevice_getDeviceInfos__SWIG_0(HandleRef self) { Runtime.CallVoid(self, "getDeviceInfos"); }
    public static bool iOSDevice_getDeviceInfos__SWIG_1(HandleRef self, bool a0, HandleRef a1) { return Runtime.Call<bool>(self, "getDeviceInfos", a0, a1); }
    public static bool iOSDevice_getDeviceInfos__SWIG_2(HandleRef self, bool a0) { return Runtime.Call<bool>(self, "getDeviceInfos", a0); }
    public static IntPtr iOSDevice_getInfos__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, false, "getInfos", a0, a1); }
    public static IntPtr iOSDevice_getInfos__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "getInfos", a0); }
    public static IntPtr iOSDevice_getInfos__SWIG_2(HandleRef self) { return Runtime.CallPtr(self, false, "getInfos"); }
    public static string iOSDevice_hardwareModel(HandleRef self) { return Runtime.Call<string>(self, "hardwareModel"); }
    public static string iOSDevice_hardwarePlateform(HandleRef self) { return Runtime.Call<string>(self, "hardwarePlateform"); }
    public static ushort iOSDevice_iOSMajorVersion(HandleRef self) { return Runtime.Call<ushort>(self, "iOSMajorVersion"); }
    public static bool iOSDevice_iTunesHasConnected(HandleRef self) { return Runtime.Call<bool>(self, "iTunesHasConnected"); }
    public static bool iOSDevice_iTunesMatchEnabled(HandleRef self) { return Runtime.Call<bool>(self, "iTunesMatchEnabled"); }
    public static string iOSDevice_iccid(HandleRef self) { return Runtime.Call<string>(self, "iccid"); }
    public static string iOSDevice_imei(HandleRef self) { return Runtime.Call<string>(self, "imei"); }
    public static string iOSDevice_imsi(HandleRef self) { return Runtime.Call<string>(self, "imsi"); }
    public static bool iOSDevice_jailbroken(HandleRef self) { return Runtime.Call<bool>(self, "jailbroken"); }
    public static void iOSDevice_keepConnectionAlive(HandleRef self) { Runtime.CallVoid(self, "keepConnectionAlive"); }
    public static bool iOSDevice_lockSync(HandleRef self) { return Runtime.Call<bool>(self, "lockSync"); }
    public static IntPtr iOSDevice_mediaManager(HandleRef self) { return Runtime.CallPtr(self, false, "mediaManager"); }
    public static IntPtr iOSDevice_messageManager(HandleRef self) { return Runtime.CallPtr(self, false, "messageManager"); }
    public static string iOSDevice_mlbSerialNumber(HandleRef self) { return Runtime.Call<string>(self, "mlbSerialNumber"); }
    public static IntPtr iOSDevice_mobileNotificationProxyManager(HandleRef self) { return Runtime.CallPtr(self, false, "mobileNotificationProxyManager"); }
    public static IntPtr iOSDevice_mobileSyncManager(HandleRef self) { return Runtime.CallPtr(self, false, "mobileSyncManager"); }
    public static bool iOSDevice_noHopeForWakeUp(HandleRef self) { return Runtime.Call<bool>(self, "noHopeForWakeUp"); }
    public static IntPtr iOSDevice_noteManager(HandleRef self) { return Runtime.CallPtr(self, false, "noteManager"); }
    public static bool iOSDevice_operationInProgress(HandleRef self) { return Runtime.Call<bool>(self, "operationInProgress"); }
    public static bool iOSDevice_passwordProtected(HandleRef self) { return Runtime.Call<bool>(self, "passwordProtected"); }
    public static string iOSDevice_phoneNumber(HandleRef self) { return Runtime.Call<string>(self, "phoneNumber"); }
    public static bool iOSDevice_photoLibraryEnabled(HandleRef self) { return Runtime.Call<bool>(self, "photoLibraryEnabled"); }
    public static IntPtr iOSDevice_photoManager(HandleRef self) { return Runtime.CallPtr(self, false, "photoManager"); }
    public static string iOSDevice_productBuildVersion(HandleRef self) { return Runtime.Call<string>(self, "productBuildVersion"); }
    public static bool iOSDevice_refreshDeviceInfos__SWIG_0(HandleRef self, bool a0, HandleRef a1) { return Runtime.Call<bool>(self, "refreshDeviceInfos", a0, a1); }
    public static bool iOSDevice_refreshDeviceInfos__SWIG_1(HandleRef self, bool a0) { return Runtime.Call<bool>(self, "refreshDeviceInfos", a0); }
    public static string iOSDevice_regionInfo(HandleRef self) { return Runtime.Call<string>(self, "regionInfo"); }
    public static void iOSDevice_removeFromCacheASync(HandleRef self) { Runtime.CallVoid(self, "removeFromCacheASync"); }
    public static void iOSDevice_removePowerAssertion(HandleRef self) { Runtime.CallVoid(self, "removePowerAssertion"); }
    public static void iOSDevice_restartASync(HandleRef self) { Runtime.CallVoid(self, "restartASync"); }
    public static IntPtr iOSDevice_screenshotManager(HandleRef self) { return Runtime.CallPtr(self, false, "screenshotManager"); }
    public static IntPtr iOSDevice_serviceManager(HandleRef self) { return Runtime.CallPtr(self, false, "serviceManager"); }
    public static void iOSDevice_setAutoBackup(HandleRef self, bool a0) { Runtime.CallVoid(self, "setAutoBackup", a0); }
    public static void iOSDevice_showEnableWiFiScreenASync(HandleRef self) { Runtime.CallVoid(self, "showEnableWiFiScreenASync"); }
    public static void iOSDevice_shutdownASync(HandleRef self) { Runtime.CallVoid(self, "shutdownASync"); }
    public static void iOSDevice_sleepASync(HandleRef self) { Runtime.CallVoid(self, "sleepASync"); }
    public static IntPtr iOSDevice_storageCameraRollManager(HandleRef self) { return Runtime.CallPtr(self, false, "storageCameraRollManager"); }
    public static IntPtr iOSDevice_storageManager(HandleRef self) { return Runtime.CallPtr(self, false, "storageManager"); }
    public static IntPtr iOSDevice_storagePhotoLibraryManager(HandleRef self) { return Runtime.CallPtr(self, false, "storagePhotoLibraryManager"); }
    public static string iOSDevice_systemBonjourUniqueID(HandleRef self) { return Runtime.Call<string>(self, "systemBonjourUniqueID"); }
    public static void iOSDevice_takeScreenshot(HandleRef self, string a0) { Runtime.CallVoid(self, "takeScreenshot", a0); }
    public static long iOSDevice_timeIntervalSince1970(HandleRef self) { return Runtime.Call<long>(self, "timeIntervalSince1970"); }
    public static long iOSDevice_timeLastBackup(HandleRef self) { return Runtime.Call<long>(self, "timeLastBackup"); }
    public static string iOSDevice_timeZone(HandleRef self) { return Runtime.Call<string>(self, "timeZone"); }
    public static long iOSDevice_timeZoneOffsetFromUTC(HandleRef self) { return Runtime.Call<long>(self, "timeZoneOffsetFromUTC"); }
    public static bool iOSDevice_tryToWakeUp(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "tryToWakeUp", a0); }
    public static bool iOSDevice_unlockSync(HandleRef self) { return Runtime.Call<bool>(self, "unlockSync"); }
    public static uint iOSDevice_usbDeviceID(HandleRef self) { return Runtime.Call<uint>(self, "usbDeviceID"); }
    public static uint iOSDevice_usbInterfaceSpeed(HandleRef self) { return Runtime.Call<uint>(self, "usbInterfaceSpeed"); }
    public static uint iOSDevice_usbLocationID(HandleRef self) { return Runtime.Call<uint>(self, "usbLocationID"); }
    public static uint iOSDevice_usbProductID(HandleRef self) { return Runtime.Call<uint>(self, "usbProductID"); }
    public static IntPtr iOSDevice_voiceMailManager(HandleRef self) { return Runtime.CallPtr(self, false, "voiceMailManager"); }
    public static IntPtr iOSDevice_voiceMemoManager(HandleRef self) { return Runtime.CallPtr(self, false, "voiceMemoManager"); }
    public static void iOSDevice_wakeUp__SWIG_0(HandleRef self) { Runtime.CallVoid(self, "wakeUp"); }
    public static bool iOSDevice_wakeUp__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "wakeUp", a0); }
    public static string iOSDevice_wifiAddress(HandleRef self) { return Runtime.Call<string>(self, "wifiAddress"); }
    public static bool iOSDevice_wirelessConnectionOn(HandleRef self) { return Runtime.Call<bool>(self, "wirelessConnectionOn"); }

    // iOSDevice_ObjectVector
    public static void delete_iOSDevice_ObjectVector(HandleRef self) { Runtime.Free(self); }
    public static ulong iOSDevice_ObjectVector_NotFound_get() { return ulong.MaxValue; }
    public static void iOSDevice_ObjectVector_addObject(HandleRef self, HandleRef a0) { Runtime.CallVoid(self, "addObject", a0); }
    public static bool iOSDevice_ObjectVector_containsObject(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "containsObject", a0); }
    public static ulong iOSDevice_ObjectVector_count(HandleRef self) { return Runtime.Call<ulong>(self, "count"); }
    public static IntPtr iOSDevice_ObjectVector_firstObject(HandleRef self) { return Runtime.CallPtr(self, false, "firstObject"); }
    public static ulong iOSDevice_ObjectVector_indexOfObject(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "indexOfObject", a0); }
    public static IntPtr iOSDevice_ObjectVector_indexesOfObject(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "indexesOfObject", a0); }
    public static void iOSDevice_ObjectVector_insertObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "insertObjectAtIndex", a0, a1); }
    public static IntPtr iOSDevice_ObjectVector_lastObject(HandleRef self) { return Runtime.CallPtr(self, false, "lastObject"); }
    public static IntPtr iOSDevice_ObjectVector_objectAtIndex(HandleRef self, ulong a0) { return Runtime.CallPtr(self, false, "objectAtIndex", a0); }
    public static void iOSDevice_ObjectVector_removeAllObjects(HandleRef self) { Runtime.CallVoid(self, "removeAllObjects"); }
    public static void iOSDevice_ObjectVector_removeObjectAtIndex(HandleRef self, ulong a0) { Runtime.CallVoid(self, "removeObjectAtIndex", a0); }
    public static void iOSDevice_ObjectVector_replaceObjectAtIndex(HandleRef self, HandleRef a0, ulong a1) { Runtime.CallVoid(self, "replaceObjectAtIndex", a0, a1); }
    public static IntPtr new_iOSDevice_ObjectVector__SWIG_0() { return Runtime.New("iOSDevice_ObjectVector"); }
    public static IntPtr new_iOSDevice_ObjectVector__SWIG_1(HandleRef a0) { return Runtime.New("iOSDevice_ObjectVector", a0); }

    // iOSFSManager
    public static void delete_iOSFSManager(HandleRef self) { Runtime.Free(self); }
    public static int iOSFSManager_ErrorCodeCannotCreateAFCConnection_get() { return 1; }
    public static int iOSFSManager_ErrorCodeCannotSetSecureContext_get() { return 2; }
    public static int iOSFSManager_ErrorCodeCannotStartService_get() { return 3; }
    public static int iOSFSManager_ErrorCodeNoAppBundleID_get() { return 4; }
    public static string iOSFSManager_ErrorDomain_get() { return "iOSFSManager.ErrorDomain"; }
    public static IntPtr iOSFSManager_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr iOSFSManager_afcConnection(HandleRef self) { return Runtime.CallPtr(self, false, "afcConnection"); }
    public static string iOSFSManager_appBundleID(HandleRef self) { return Runtime.Call<string>(self, "appBundleID"); }
    public static ulong iOSFSManager_blockSize__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "blockSize", a0); }
    public static ulong iOSFSManager_blockSize__SWIG_1(HandleRef self) { return Runtime.Call<ulong>(self, "blockSize"); }
    public static bool iOSFSManager_checkAFCConnection(HandleRef self) { return Runtime.Call<bool>(self, "checkAFCConnection"); }
    public static ulong iOSFSManager_childrenCount__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<ulong>(self, "childrenCount", a0, a1); }
    public static ulong iOSFSManager_childrenCount__SWIG_1(HandleRef self, string a0) { return Runtime.Call<ulong>(self, "childrenCount", a0); }
    public static bool iOSFSManager_closeAFCConnection(HandleRef self) { return Runtime.Call<bool>(self, "closeAFCConnection"); }
    public static bool iOSFSManager_closeFile__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "closeFile", a0, a1); }
    public static bool iOSFSManager_closeFile__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "closeFile", a0); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_0(HandleRef self, string a0, string a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copyFromComputer", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_1(HandleRef self, string a0, string a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copyFromComputer", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_2(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyFromComputer", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_3(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "copyFromComputer", a0, a1); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_4(HandleRef self, HandleRef a0, int a1, int a2, bool a3) { return Runtime.CallPtr(self, true, "copyFromComputer", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_5(HandleRef self, HandleRef a0, int a1, int a2) { return Runtime.CallPtr(self, true, "copyFromComputer", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_6(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "copyFromComputer", a0, a1); }
    public static IntPtr iOSFSManager_copyFromComputer__SWIG_7(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "copyFromComputer", a0); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_0(HandleRef self, HandleRef a0, string a1, string a2, int a3, int a4, bool a5) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1, a2, a3, a4, a5); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_1(HandleRef self, HandleRef a0, string a1, string a2, int a3, int a4) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_2(HandleRef self, HandleRef a0, string a1, string a2, int a3) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_3(HandleRef self, HandleRef a0, string a1, string a2) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_4(HandleRef self, HandleRef a0, HandleRef a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_5(HandleRef self, HandleRef a0, HandleRef a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_6(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyFromiOSFSManager__SWIG_7(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "copyFromiOSFSManager", a0, a1); }
    public static IntPtr iOSFSManager_copyItemFromComputer__SWIG_0(HandleRef self, string a0, string a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copyItemFromComputer", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyItemFromComputer__SWIG_1(HandleRef self, string a0, string a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copyItemFromComputer", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyItemFromComputer__SWIG_2(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyItemFromComputer", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyItemFromComputer__SWIG_3(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "copyItemFromComputer", a0, a1); }
    public static IntPtr iOSFSManager_copyItemToComputer__SWIG_0(HandleRef self, string a0, string a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copyItemToComputer", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyItemToComputer__SWIG_1(HandleRef self, string a0, string a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copyItemToComputer", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyItemToComputer__SWIG_2(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyItemToComputer", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyItemToComputer__SWIG_3(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "copyItemToComputer", a0, a1); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_0(HandleRef self, string a0, string a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_1(HandleRef self, string a0, string a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_2(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_3(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_4(HandleRef self, HandleRef a0, int a1, int a2, bool a3) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_5(HandleRef self, HandleRef a0, int a1, int a2) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_6(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "copyToComputer", a0, a1); }
    public static IntPtr iOSFSManager_copyToComputer__SWIG_7(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "copyToComputer", a0); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_0(HandleRef self, HandleRef a0, string a1, string a2, int a3, int a4, bool a5) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1, a2, a3, a4, a5); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_1(HandleRef self, HandleRef a0, string a1, string a2, int a3, int a4) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_2(HandleRef self, HandleRef a0, string a1, string a2, int a3) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_3(HandleRef self, HandleRef a0, string a1, string a2) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_4(HandleRef self, HandleRef a0, HandleRef a1, int a2, int a3, bool a4) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1, a2, a3, a4); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_5(HandleRef self, HandleRef a0, HandleRef a1, int a2, int a3) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_6(HandleRef self, HandleRef a0, HandleRef a1, int a2) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1, a2); }
    public static IntPtr iOSFSManager_copyToiOSFSManager__SWIG_7(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.CallPtr(self, true, "copyToiOSFSManager", a0, a1); }
    public static IntPtr iOSFSManager_createDirectory__SWIG_0(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1, a2); }
    public static IntPtr iOSFSManager_createDirectory__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr iOSFSManager_createDirectory__SWIG_2(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr iOSFSManager_createDirectory__SWIG_3(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr iOSFSManager_createDirectory__SWIG_4(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "createDirectory", a0, a1); }
    public static IntPtr iOSFSManager_createDirectory__SWIG_5(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "createDirectory", a0); }
    public static IntPtr iOSFSManager_createSymlink__SWIG_0(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "createSymlink", a0, a1, a2); }
    public static IntPtr iOSFSManager_createSymlink__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "createSymlink", a0, a1); }
    public static IntPtr iOSFSManager_createSymlink__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "createSymlink", a0, a1); }
    public static IntPtr iOSFSManager_createSymlink__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "createSymlink", a0); }
    public static long iOSFSManager_creationTime__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<long>(self, "creationTime", a0, a1); }
    public static long iOSFSManager_creationTime__SWIG_1(HandleRef self, string a0) { return Runtime.Call<long>(self, "creationTime", a0); }
    public static IntPtr iOSFSManager_deviceInfo__SWIG_0(HandleRef self, int a0) { return Runtime.CallPtr(self, true, "deviceInfo", a0); }
    public static IntPtr iOSFSManager_deviceInfo__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "deviceInfo"); }
    public static IntPtr iOSFSManager_directoryChildrenWithInfo__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfo", a0, a1); }
    public static IntPtr iOSFSManager_directoryChildrenWithInfo__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "directoryChildrenWithInfo", a0); }
    public static IntPtr iOSFSManager_directoryChildren__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "directoryChildren", a0, a1); }
    public static IntPtr iOSFSManager_directoryChildren__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "directoryChildren", a0); }
    public static bool iOSFSManager_exists__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "exists", a0, a1); }
    public static bool iOSFSManager_exists__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "exists", a0); }
    public static ulong iOSFSManager_freeBytes__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "freeBytes", a0); }
    public static ulong iOSFSManager_freeBytes__SWIG_1(HandleRef self) { return Runtime.Call<ulong>(self, "freeBytes"); }
    public static uint iOSFSManager_fsBlockSize(HandleRef self) { return Runtime.Call<uint>(self, "fsBlockSize"); }
    public static IntPtr iOSFSManager_getAFCConnection__SWIG_0(HandleRef self, HandleRef a0, bool a1) { return Runtime.CallPtr(self, false, "getAFCConnection", a0, a1); }
    public static IntPtr iOSFSManager_getAFCConnection__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "getAFCConnection", a0); }
    public static IntPtr iOSFSManager_getAFCConnection__SWIG_2(HandleRef self) { return Runtime.CallPtr(self, false, "getAFCConnection"); }
    public static IntPtr iOSFSManager_iOSDevice(HandleRef self) { return Runtime.CallPtr(self, false, "iOSDevice"); }
    public static bool iOSFSManager_isDirectory__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isDirectory", a0, a1); }
    public static bool iOSFSManager_isDirectory__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isDirectory", a0); }
    public static bool iOSFSManager_isRefreshAFCConnectionNeeded(HandleRef self) { return Runtime.Call<bool>(self, "isRefreshAFCConnectionNeeded"); }
    public static bool iOSFSManager_isRegularFile__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isRegularFile", a0, a1); }
    public static bool iOSFSManager_isRegularFile__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isRegularFile", a0); }
    public static bool iOSFSManager_isSymlink__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<bool>(self, "isSymlink", a0, a1); }
    public static bool iOSFSManager_isSymlink__SWIG_1(HandleRef self, string a0) { return Runtime.Call<bool>(self, "isSymlink", a0); }
    public static IntPtr iOSFSManager_itemInfo__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "itemInfo", a0, a1); }
    public static IntPtr iOSFSManager_itemInfo__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "itemInfo", a0); }
    public static ulong iOSFSManager_itemSize__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong iOSFSManager_itemSize__SWIG_1(HandleRef self, string a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static ulong iOSFSManager_itemSize__SWIG_2(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong iOSFSManager_itemSize__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static ulong iOSFSManager_itemSize__SWIG_4(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<ulong>(self, "itemSize", a0, a1); }
    public static ulong iOSFSManager_itemSize__SWIG_5(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "itemSize", a0); }
    public static int iOSFSManager_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static bool iOSFSManager_lockFile__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "lockFile", a0, a1); }
    public static bool iOSFSManager_lockFile__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "lockFile", a0); }
    public static long iOSFSManager_modificationTime__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.Call<long>(self, "modificationTime", a0, a1); }
    public static long iOSFSManager_modificationTime__SWIG_1(HandleRef self, string a0) { return Runtime.Call<long>(self, "modificationTime", a0); }
    public static IntPtr iOSFSManager_openFile__SWIG_0(HandleRef self, string a0, int a1, HandleRef a2) { return Runtime.CallPtr(self, false, "openFile", a0, a1, a2); }
    public static IntPtr iOSFSManager_openFile__SWIG_1(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, false, "openFile", a0, a1); }
    public static IntPtr iOSFSManager_open__SWIG_0(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "open", a0, a1); }
    public static IntPtr iOSFSManager_open__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "open", a0); }
    public static IntPtr iOSFSManager_readDirectoryWithInfo__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "readDirectoryWithInfo", a0, a1); }
    public static IntPtr iOSFSManager_readDirectoryWithInfo__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "readDirectoryWithInfo", a0); }
    public static IntPtr iOSFSManager_readDirectory__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "readDirectory", a0, a1); }
    public static IntPtr iOSFSManager_readDirectory__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "readDirectory", a0); }
    public static IntPtr iOSFSManager_readFileAtPosition__SWIG_0(HandleRef self, HandleRef a0, ulong a1, uint a2, HandleRef a3) { return Runtime.CallPtr(self, false, "readFileAtPosition", a0, a1, a2, a3); }
    public static IntPtr iOSFSManager_readFileAtPosition__SWIG_1(HandleRef self, HandleRef a0, ulong a1, uint a2) { return Runtime.CallPtr(self, false, "readFileAtPosition", a0, a1, a2); }
    public static IntPtr iOSFSManager_readFile__SWIG_0(HandleRef self, HandleRef a0, uint a1, HandleRef a2) { return Runtime.CallPtr(self, false, "readFile", a0, a1, a2); }
    public static IntPtr iOSFSManager_readFile__SWIG_1(HandleRef self, HandleRef a0, uint a1) { return Runtime.CallPtr(self, false, "readFile", a0, a1); }
    public static IntPtr iOSFSManager_refreshAFCConnection__SWIG_0(HandleRef self, HandleRef a0, bool a1) { return Runtime.CallPtr(self, false, "refreshAFCConnection", a0, a1); }
    public static IntPtr iOSFSManager_refreshAFCConnection__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, false, "refreshAFCConnection", a0); }
    public static IntPtr iOSFSManager_refreshAFCConnection__SWIG_2(HandleRef self) { return Runtime.CallPtr(self, false, "refreshAFCConnection"); }
    public static IntPtr iOSFSManager_remove__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr iOSFSManager_remove__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr iOSFSManager_remove__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "remove", a0, a1); }
    public static IntPtr iOSFSManager_remove__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "remove", a0); }
    public static IntPtr iOSFSManager_rename__SWIG_0(HandleRef self, string a0, string a1, int a2) { return Runtime.CallPtr(self, true, "rename", a0, a1, a2); }
    public static IntPtr iOSFSManager_rename__SWIG_1(HandleRef self, string a0, string a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr iOSFSManager_rename__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "rename", a0, a1); }
    public static IntPtr iOSFSManager_rename__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "rename", a0); }
    public static bool iOSFSManager_setFileModificationTime(HandleRef self, string a0, long a1, HandleRef a2) { return Runtime.Call<bool>(self, "setFileModificationTime", a0, a1, a2); }
    public static bool iOSFSManager_setFilePosition__SWIG_0(HandleRef self, HandleRef a0, ulong a1, HandleRef a2) { return Runtime.Call<bool>(self, "setFilePosition", a0, a1, a2); }
    public static bool iOSFSManager_setFilePosition__SWIG_1(HandleRef self, HandleRef a0, ulong a1) { return Runtime.Call<bool>(self, "setFilePosition", a0, a1); }
    public static IntPtr iOSFSManager_setItemModificationTime__SWIG_0(HandleRef self, string a0, long a1, int a2) { return Runtime.CallPtr(self, true, "setItemModificationTime", a0, a1, a2); }
    public static IntPtr iOSFSManager_setItemModificationTime__SWIG_1(HandleRef self, string a0, long a1) { return Runtime.CallPtr(self, true, "setItemModificationTime", a0, a1); }
    public static IntPtr iOSFSManager_setItemModificationTime__SWIG_2(HandleRef self, HandleRef a0, long a1, int a2) { return Runtime.CallPtr(self, true, "setItemModificationTime", a0, a1, a2); }
    public static IntPtr iOSFSManager_setItemModificationTime__SWIG_3(HandleRef self, HandleRef a0, long a1) { return Runtime.CallPtr(self, true, "setItemModificationTime", a0, a1); }
    public static IntPtr iOSFSManager_size__SWIG_0(HandleRef self, string a0, int a1) { return Runtime.CallPtr(self, true, "size", a0, a1); }
    public static IntPtr iOSFSManager_size__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "size", a0); }
    public static IntPtr iOSFSManager_size__SWIG_2(HandleRef self, HandleRef a0, int a1) { return Runtime.CallPtr(self, true, "size", a0, a1); }
    public static IntPtr iOSFSManager_size__SWIG_3(HandleRef self, HandleRef a0) { return Runtime.CallPtr(self, true, "size", a0); }
    public static IntPtr iOSFSManager_storageItem__SWIG_0(HandleRef self, string a0, HandleRef a1) { return Runtime.CallPtr(self, true, "storageItem", a0, a1); }
    public static IntPtr iOSFSManager_storageItem__SWIG_1(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "storageItem", a0); }
    public static ulong iOSFSManager_totalBytes__SWIG_0(HandleRef self, HandleRef a0) { return Runtime.Call<ulong>(self, "totalBytes", a0); }
    public static ulong iOSFSManager_totalBytes__SWIG_1(HandleRef self) { return Runtime.Call<ulong>(self, "totalBytes"); }
    public static bool iOSFSManager_unlockFile__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "unlockFile", a0, a1); }
    public static bool iOSFSManager_unlockFile__SWIG_1(HandleRef self, HandleRef a0) { return Runtime.Call<bool>(self, "unlockFile", a0); }
    public static bool iOSFSManager_writeFileAtPosition__SWIG_0(HandleRef self, HandleRef a0, ulong a1, HandleRef a2, HandleRef a3) { return Runtime.Call<bool>(self, "writeFileAtPosition", a0, a1, a2, a3); }
    public static bool iOSFSManager_writeFileAtPosition__SWIG_1(HandleRef self, HandleRef a0, ulong a1, HandleRef a2) { return Runtime.Call<bool>(self, "writeFileAtPosition", a0, a1, a2); }
    public static bool iOSFSManager_writeFile__SWIG_0(HandleRef self, HandleRef a0, HandleRef a1, HandleRef a2) { return Runtime.Call<bool>(self, "writeFile", a0, a1, a2); }
    public static bool iOSFSManager_writeFile__SWIG_1(HandleRef self, HandleRef a0, HandleRef a1) { return Runtime.Call<bool>(self, "writeFile", a0, a1); }

    // iOSFSManager_AutoPointer
    public static void delete_iOSFSManager_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSManager_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool iOSFSManager_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool iOSFSManager_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr iOSFSManager_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static IntPtr new_iOSFSManager_AutoPointer__SWIG_0() { return Runtime.New("iOSFSManager_AutoPointer"); }
    public static IntPtr new_iOSFSManager_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("iOSFSManager_AutoPointer", a0); }
    public static IntPtr new_iOSFSManager_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("iOSFSManager_AutoPointer", a0); }

    // iOSFSOperation
    public static void delete_iOSFSOperation(HandleRef self) { Runtime.Free(self); }
    public static int iOSFSOperation_ErrorCodeAFCConnectionNotAvailable_get() { return 1; }
    public static int iOSFSOperation_ErrorCodeCannotReadLocalFile_get() { return 2; }
    public static int iOSFSOperation_ErrorCodeCreateOperation_get() { return 3; }
    public static int iOSFSOperation_ErrorCodeDeviceNotAvailable_get() { return 4; }
    public static int iOSFSOperation_ErrorCodeNoFSManager_get() { return 5; }
    public static int iOSFSOperation_ErrorCodeProcessOperation_get() { return 6; }
    public static int iOSFSOperation_ErrorCodeUnknown_get() { return 7; }
    public static string iOSFSOperation_ErrorDomain_get() { return "iOSFSOperation.ErrorDomain"; }
    public static IntPtr iOSFSOperation_SWIGUpcast(IntPtr a0) { return a0; }
    public static void iOSFSOperation_pause(HandleRef self) { Runtime.CallVoid(self, "pause"); }
    public static void iOSFSOperation_resume(HandleRef self) { Runtime.CallVoid(self, "resume"); }
    public static void iOSFSOperation_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static void iOSFSOperation_stop(HandleRef self) { Runtime.CallVoid(self, "stop"); }
    public static void iOSFSOperation_succeed(HandleRef self) { Runtime.CallVoid(self, "succeed"); }

    // iOSFSOperationGetDeviceInfo
    public static void delete_iOSFSOperationGetDeviceInfo(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationGetDeviceInfo_SWIGUpcast(IntPtr a0) { return a0; }
    public static string iOSFSOperationGetDeviceInfo_deviceModel(HandleRef self) { return Runtime.Call<string>(self, "deviceModel"); }
    public static ulong iOSFSOperationGetDeviceInfo_fsBlockSize(HandleRef self) { return Runtime.Call<ulong>(self, "fsBlockSize"); }
    public static ulong iOSFSOperationGetDeviceInfo_fsFreeBytes(HandleRef self) { return Runtime.Call<ulong>(self, "fsFreeBytes"); }
    public static ulong iOSFSOperationGetDeviceInfo_fsTotalBytes(HandleRef self) { return Runtime.Call<ulong>(self, "fsTotalBytes"); }
    public static void iOSFSOperationGetDeviceInfo_start(HandleRef self) { Runtime.CallVoid(self, "start"); }

    // iOSFSOperationGetDeviceInfo_AutoPointer
    public static void delete_iOSFSOperationGetDeviceInfo_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationGetDeviceInfo_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool iOSFSOperationGetDeviceInfo_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool iOSFSOperationGetDeviceInfo_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr iOSFSOperationGetDeviceInfo_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static IntPtr new_iOSFSOperationGetDeviceInfo_AutoPointer__SWIG_0() { return Runtime.New("iOSFSOperationGetDeviceInfo_AutoPointer"); }
    public static IntPtr new_iOSFSOperationGetDeviceInfo_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("iOSFSOperationGetDeviceInfo_AutoPointer", a0); }
    public static IntPtr new_iOSFSOperationGetDeviceInfo_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("iOSFSOperationGetDeviceInfo_AutoPointer", a0); }

    // iOSFSOperationGetItemInfo
    public static void delete_iOSFSOperationGetItemInfo(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationGetItemInfo_SWIGUpcast(IntPtr a0) { return a0; }
    public static void iOSFSOperationGetItemInfo_start(HandleRef self) { Runtime.CallVoid(self, "start"); }
    public static IntPtr iOSFSOperationGetItemInfo_storageItem(HandleRef self) { return Runtime.CallPtr(self, false, "storageItem"); }

    // iOSFSOperationGetItemInfo_AutoPointer
    public static void delete_iOSFSOperationGetItemInfo_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationGetItemInfo_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool iOSFSOperationGetItemInfo_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool iOSFSOperationGetItemInfo_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr iOSFSOperationGetItemInfo_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static IntPtr new_iOSFSOperationGetItemInfo_AutoPointer__SWIG_0() { return Runtime.New("iOSFSOperationGetItemInfo_AutoPointer"); }
    public static IntPtr new_iOSFSOperationGetItemInfo_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("iOSFSOperationGetItemInfo_AutoPointer", a0); }
    public static IntPtr new_iOSFSOperationGetItemInfo_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("iOSFSOperationGetItemInfo_AutoPointer", a0); }

    // iOSFSOperationGetItemSize
    public static void delete_iOSFSOperationGetItemSize(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationGetItemSize_SWIGUpcast(IntPtr a0) { return a0; }
    public static ulong iOSFSOperationGetItemSize_size(HandleRef self) { return Runtime.Call<ulong>(self, "size"); }
    public static void iOSFSOperationGetItemSize_start(HandleRef self) { Runtime.CallVoid(self, "start"); }

    // iOSFSOperationGetItemSize_AutoPointer
    public static void delete_iOSFSOperationGetItemSize_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationGetItemSize_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool iOSFSOperationGetItemSize_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool iOSFSOperationGetItemSize_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr iOSFSOperationGetItemSize_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static IntPtr new_iOSFSOperationGetItemSize_AutoPointer__SWIG_0() { return Runtime.New("iOSFSOperationGetItemSize_AutoPointer"); }
    public static IntPtr new_iOSFSOperationGetItemSize_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("iOSFSOperationGetItemSize_AutoPointer", a0); }
    public static IntPtr new_iOSFSOperationGetItemSize_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("iOSFSOperationGetItemSize_AutoPointer", a0); }

    // iOSFSOperationReadDirectory
    public static void delete_iOSFSOperationReadDirectory(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationReadDirectory_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr iOSFSOperationReadDirectory_children(HandleRef self) { return Runtime.CallPtr(self, true, "children"); }
    public static string iOSFSOperationReadDirectory_path(HandleRef self) { return Runtime.Call<string>(self, "path"); }
    public static void iOSFSOperationReadDirectory_start(HandleRef self) { Runtime.CallVoid(self, "start"); }

    // iOSFSOperationReadDirectoryWithInfos
    public static void delete_iOSFSOperationReadDirectoryWithInfos(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationReadDirectoryWithInfos_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr iOSFSOperationReadDirectoryWithInfos_children(HandleRef self) { return Runtime.CallPtr(self, true, "children"); }
    public static string iOSFSOperationReadDirectoryWithInfos_path(HandleRef self) { return Runtime.Call<string>(self, "path"); }
    public static void iOSFSOperationReadDirectoryWithInfos_start(HandleRef self) { Runtime.CallVoid(self, "start"); }

    // iOSFSOperationReadDirectoryWithInfos_AutoPointer
    public static void delete_iOSFSOperationReadDirectoryWithInfos_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationReadDirectoryWithInfos_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool iOSFSOperationReadDirectoryWithInfos_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool iOSFSOperationReadDirectoryWithInfos_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr iOSFSOperationReadDirectoryWithInfos_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static IntPtr new_iOSFSOperationReadDirectoryWithInfos_AutoPointer__SWIG_0() { return Runtime.New("iOSFSOperationReadDirectoryWithInfos_AutoPointer"); }
    public static IntPtr new_iOSFSOperationReadDirectoryWithInfos_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("iOSFSOperationReadDirectoryWithInfos_AutoPointer", a0); }
    public static IntPtr new_iOSFSOperationReadDirectoryWithInfos_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("iOSFSOperationReadDirectoryWithInfos_AutoPointer", a0); }

    // iOSFSOperationReadDirectory_AutoPointer
    public static void delete_iOSFSOperationReadDirectory_AutoPointer(HandleRef self) { Runtime.Free(self); }
    public static IntPtr iOSFSOperationReadDirectory_AutoPointer___ref__(HandleRef self) { return Runtime.CallPtr(self, false, "__ref__"); }
    public static bool iOSFSOperationReadDirectory_AutoPointer_isNotNull(HandleRef self) { return Runtime.Call<bool>(self, "isNotNull"); }
    public static bool iOSFSOperationReadDirectory_AutoPointer_isNull(HandleRef self) { return Runtime.Call<bool>(self, "isNull"); }
    public static IntPtr iOSFSOperationReadDirectory_AutoPointer_unsafePointer(HandleRef self) { return Runtime.CallPtr(self, false, "unsafePointer"); }
    public static IntPtr new_iOSFSOperationReadDirectory_AutoPointer__SWIG_0() { return Runtime.New("iOSFSOperationReadDirectory_AutoPointer"); }
    public static IntPtr new_iOSFSOperationReadDirectory_AutoPointer__SWIG_1(HandleRef a0) { return Runtime.New("iOSFSOperationReadDirectory_AutoPointer", a0); }
    public static IntPtr new_iOSFSOperationReadDirectory_AutoPointer__SWIG_2(HandleRef a0) { return Runtime.New("iOSFSOperationReadDirectory_AutoPointer", a0); }

    // iPodDevice
    public static void delete_iPodDevice(HandleRef self) { Runtime.Free(self); }
    public static string iPodDevice_ErrorDomain_get() { return "iPodDevice.ErrorDomain"; }
    public static IntPtr iPodDevice_SWIGUpcast(IntPtr a0) { return a0; }
    public static IntPtr iPodDevice_deviceAdvancedInfos(HandleRef self) { return Runtime.CallPtr(self, true, "deviceAdvancedInfos"); }
    public static IntPtr iPodDevice_deviceInfos(HandleRef self) { return Runtime.CallPtr(self, true, "deviceInfos"); }
    public static void iPodDevice_forget(HandleRef self) { Runtime.CallVoid(self, "forget"); }
    public static IntPtr iPodDevice_fsManager__SWIG_0(HandleRef self, string a0) { return Runtime.CallPtr(self, true, "fsManager", a0); }
    public static IntPtr iPodDevice_fsManager__SWIG_1(HandleRef self) { return Runtime.CallPtr(self, true, "fsManager"); }
    public static IntPtr iPodDevice_mediaManager(HandleRef self) { return Runtime.CallPtr(self, false, "mediaManager"); }
    public static string iPodDevice_mountPoint(HandleRef self) { return Runtime.Call<string>(self, "mountPoint"); }
    public static bool iPodDevice_refreshDeviceInfos__SWIG_0(HandleRef self, bool a0, HandleRef a1) { return Runtime.Call<bool>(self, "refreshDeviceInfos", a0, a1); }
    public static bool iPodDevice_refreshDeviceInfos__SWIG_1(HandleRef self, bool a0) { return Runtime.Call<bool>(self, "refreshDeviceInfos", a0); }
    public static IntPtr iPodDevice_storageManager(HandleRef self) { return Runtime.CallPtr(self, false, "storageManager"); }
    public static IntPtr iPodDevice_storagePhotoLibraryManager(HandleRef self) { return Runtime.CallPtr(self, false, "storagePhotoLibraryManager"); }

  }
}
