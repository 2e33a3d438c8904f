// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the computer's
// backups of devices.
//
// The backups are the folders of the folder "backups" of the stand-in device's folder (the folder
// NORSANEX_DEVICE_DIR names), or of the folder chosen by changeiTunesBackupLocation, and those added
// from files. A backup is a folder holding "backup.txt" (lines "name=value": name, date, deviceName,
// deviceUDID, deviceOSVersion, encrypted, cloudBackupEnabled, passwordHash: the SHA-1 of the
// password of an encrypted backup) and copies of the device's dataset
// files at their paths: Contacts contacts.tsv; Messages messages.tsv and the attachments; CallHistory
// calls.tsv; Voicemail voicemail.tsv and its recordings; Notes notes.tsv; VoiceMemos voicememos.tsv
// and its recordings; Photos the folder /DCIM; Apps apps.tsv and the apps' bundles
// (/Applications/(bundle ID)/Name.app); AppsData the apps' Documents folders. The datasets a backup
// holds are those whose files it has. A backup saved to a file is that folder as a zip archive.
// Setting, changing or removing a backup's password, and restoring an encrypted backup, ask the app
// for the password (DialogBoxData); a wrong or cancelled password fails the operation.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace NORSANEX.Native
{
    internal class BackupManager : DatasetManager
    {
        /// <summary>
        /// The backup option the app sets for its "back up the apps" choice: the apps' bundles are
        /// then backed up too.
        /// </summary>
        public const uint BackupApps = 1024;

        private static readonly BackupManager _Instance = new BackupManager();
        private string _Root;

        private BackupManager() : base(null, "", "Backup", NORSANEXToolKitPINVOKE.BackupManager_NotificationBackupsUpdate_get(), int.MaxValue) { }

        public static BackupManager getInstance() { return _Instance; }

        public string Root
        {
            get
            {
                string device = Environment.GetEnvironmentVariable(DeviceManager.DeviceFolderVariable);
                return _Root ?? (string.IsNullOrEmpty(device) ? Path.Combine(appBackupPath(), "iTunes") : Path.Combine(device, "backups"));
            }
        }

        public static string iTunesBackupRootPath() { return _Instance.Root; }
        public static string iTunesBackupAbsoluteRootPath() { return Path.GetFullPath(_Instance.Root); }
        public static string appBackupPath() { return Path.Combine(Config.getInstance().Text("tempFolder"), "Backups"); }

        protected override Dictionary<string, List<Record>> ReadTables(Action<int, int> progress)
        {
            var folders = new[] { Root, appBackupPath() }.Where(Directory.Exists)
                .SelectMany(r => Directory.GetDirectories(r)).Where(f => File.Exists(Path.Combine(f, Backup.InfoFile))).Distinct().ToList();
            return new Dictionary<string, List<Record>> { { "Backup", folders.Select(f => (Record)new Backup(this, f)).ToList() } };
        }

        public void getBackupsASync() { ReadASync(); }
        public Map getBackupsSync(Error error = null) { Read(error); return backups(); }

        public Map backups()
        {
            var map = new Map();
            foreach (Backup backup in Records())
                map.Items[backup.Folder] = backup;
            return map;
        }

        /// <summary>
        /// The device's backup in the backups folder, or a new one, not made yet, when it has none.
        /// </summary>
        public Backup backupForDevice(iOSDevice device)
        {
            Read();
            var backup = Records().Cast<Backup>().FirstOrDefault(b => b.deviceUDID() == device.udid() && Path.GetDirectoryName(b.Folder) == Path.GetFullPath(Root));
            return backup ?? createBackupForDevice(device.udid());
        }

        public Backup createBackupForDevice(string deviceUDID)
        {
            var backup = new Backup(this, Path.Combine(Path.GetFullPath(Root), deviceUDID));
            var device = DeviceManager.DeviceWithUDID(deviceUDID);
            backup.Set("deviceUDID", deviceUDID);
            backup.Set("deviceName", device != null ? device.name() : "");
            backup.Set("deviceOSVersion", device != null ? device.Text("productVersion") : "");
            backup.Set("name", backup.Text("deviceName"));
            return backup;
        }

        /// <summary>
        /// Unpacks a backup saved to a file into the app's backup folder, and lists it. A file that
        /// is no backup archive gives no backup: the backups' update ends with its error.
        /// </summary>
        public Backup addBackupFileToBackups(string backupFilePath)
        {
            string folder = Path.Combine(appBackupPath(), Path.GetFileNameWithoutExtension(backupFilePath));
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            try
            {
                ZipFile.ExtractToDirectory(backupFilePath, folder);
            }
            catch (InvalidDataException e)
            {
                var error = new Error(NORSANEXToolKitPINVOKE.DatasetManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.DatasetManager_ErrorCodeDBNotReadable_get(), Path.GetFileName(backupFilePath) + ": " + e.Message);
                Set("error", error);
                PostUpdate(NORSANEXToolKitPINVOKE.BackupManager_NotificationBackupsUpdate_get(), StatusEnded, error, error.Text("message"));
                return null;
            }
            Read();
            return Records().Cast<Backup>().FirstOrDefault(b => b.Folder == Path.GetFullPath(folder));
        }

        public AutoPointer changeiTunesBackupLocation(string newLocation)
        {
            return Run("Operation", Operation.TypeInternal, "Change the backups folder", Operation.RunTypeSync, op =>
            {
                Directory.CreateDirectory(newLocation);
                _Root = newLocation;
            });
        }

        public void removeBackup(Backup backup)
        {
            if (Directory.Exists(backup.Folder))
                Directory.Delete(backup.Folder, true);
            ReadASync();
        }

        public void cleanupAppBackupFolder()
        {
            if (Directory.Exists(appBackupPath()))
                Directory.Delete(appBackupPath(), true);
        }

        // ---------------------------------------------------------------- datasets

        public static readonly DataSetType[] DataSets = (DataSetType[])Enum.GetValues(typeof(DataSetType));

        /// <summary>
        /// The paths (relative to the folder) of a dataset's files in a device folder or a backup.
        /// </summary>
        public static List<string> Paths(string folder, DataSetType dataSet)
        {
            var device = new iOSDevice(folder);
            Func<DatasetManager, string, List<string>> withFiles = (manager, file) =>
            {
                if (!File.Exists(Path.Combine(folder, file)))
                    return new List<string>();
                manager.Read();
                return new[] { file }.Concat(manager.DevicePaths().Select(p => p.TrimStart('/'))).ToList();
            };
            string apps = Path.Combine(folder, "Applications");
            var appFolders = Directory.Exists(apps) ? Directory.GetDirectories(apps) : new string[0];
            switch (dataSet)
            {
                case DataSetType.Contacts: return new List<string> { "contacts.tsv" };
                case DataSetType.Messages: return withFiles(new MessageManager(device), "messages.tsv");
                case DataSetType.CallHistory: return new List<string> { "calls.tsv" };
                case DataSetType.Voicemail: return withFiles(new VoiceMailManager(device), "voicemail.tsv");
                case DataSetType.Notes: return new List<string> { "notes.tsv" };
                case DataSetType.VoiceMemos: return withFiles(new VoiceMemoManager(device), "voicememos.tsv");
                case DataSetType.Photos: return new List<string> { "DCIM" };
                case DataSetType.Apps:
                    return new[] { "apps.tsv" }.Concat(appFolders.SelectMany(a => Directory.GetDirectories(a, "*.app")).Select(b => b.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar))).ToList();
                case DataSetType.AppsData:
                    return appFolders.Select(a => Path.Combine(a, "Documents")).Where(Directory.Exists).Select(d => d.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar)).ToList();
            }
            return new List<string>();
        }

        /// <summary>
        /// Copies the files of the datasets from one folder to another, replacing those there; the
        /// datasets copied are answered as bits.
        /// </summary>
        public static uint CopyDataSets(Operation operation, string source, string target, uint dataSets)
        {
            uint copied = 0;
            foreach (var dataSet in DataSets.Where(d => (dataSets & (uint)d) != 0))
            {
                var paths = Paths(source, dataSet).Where(p => Files.Exists(Path.Combine(source, p))).ToList();
                if (paths.Count == 0)
                    continue;
                Erase(target, dataSet);
                foreach (var path in paths)
                    Files.Copy(Path.Combine(source, path), Path.Combine(target, path), true, file => operation.Set("processedBytes", (ulong)operation.Number("processedBytes") + Files.Size(file)));
                copied |= (uint)dataSet;
                operation.Progress((ulong)Array.IndexOf(DataSets, dataSet) + 1, (ulong)DataSets.Length, dataSet.ToString());
            }
            return copied;
        }

        public static void Erase(string folder, DataSetType dataSet)
        {
            foreach (var path in Paths(folder, dataSet).Select(p => Path.Combine(folder, p)).Where(Files.Exists))
                Files.Remove(path);
        }
    }

    internal class Backup : Record
    {
        public const string InfoFile = "backup.txt";
        private static readonly string[] _Info = { "name", "date", "deviceName", "deviceUDID", "deviceOSVersion", "encrypted", "cloudBackupEnabled", "passwordHash" };

        public readonly string Folder;

        public Backup(BackupManager manager, string folder) : base("Backup", manager, _Read(folder))
        {
            Folder = Path.GetFullPath(folder);
            if (Text("name") == "")
                Set("name", Path.GetFileName(Folder));
        }

        private static Dictionary<string, string> _Read(string folder)
        {
            var info = new Dictionary<string, string>();
            string file = Path.Combine(folder, InfoFile);
            if (File.Exists(file))
            {
                foreach (var line in File.ReadAllLines(file))
                {
                    int equal = line.IndexOf('=');
                    if (equal > 0)
                        info[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
                }
            }
            return info;
        }

        private void _Write()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, InfoFile), string.Concat(_Info.Select(k => k + "=" + (k == "date" ? DatasetManager.DateText(Number(k)) : Text(k)) + "\n")), new UTF8Encoding(false));
        }

        public string name() { return Text("name"); }
        public long date() { return Number("date"); }
        public string deviceUDID() { return Text("deviceUDID"); }
        public bool encrypted() { return Flag("encrypted"); }
        public bool cloudBackupEnabled() { return Flag("cloudBackupEnabled"); }

        /// <summary>
        /// The datasets the backup holds: those whose files it has.
        /// </summary>
        public uint dataSets()
        {
            return Directory.Exists(Folder)
                ? (uint)BackupManager.DataSets.Where(d => BackupManager.Paths(Folder, d).Any(p => Files.Exists(Path.Combine(Folder, p)))).Sum(d => (long)d)
                : 0;
        }

        private static OperationError _Error(int code, string message)
        {
            return new OperationError(NORSANEXToolKitPINVOKE.BackupOperation_ErrorDomain_get(), code, message);
        }

        private AutoPointer _Run(string title, int backupType, uint options, Action<Operation> work)
        {
            var operation = new Operation("BackupOperation", Operation.TypeDeviceBackup, title, op =>
            {
                try
                {
                    work(op);
                }
                finally
                {
                    BackupManager.getInstance().ReadASync();
                }
            });
            operation.Set("backup", this);
            operation.Set("backupType", backupType);
            operation.Set("backupOptionSet", options);
            return new AutoPointer(operation.Run(Operation.RunTypeASync));
        }

        /// <summary>
        /// Backs the device of the backup up: copies its datasets' files (the apps' bundles only
        /// with the BackupApps option) into the backup, in place of what it held.
        /// </summary>
        private void _Backup(Operation op, uint options)
        {
            var device = DeviceManager.DeviceWithUDID(deviceUDID());
            if (device == null)
                throw _Error(NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupFailed_get(), "The device " + Text("deviceName") + " is not connected");
            string staging = Folder + ".new";
            if (Directory.Exists(staging))
                Directory.Delete(staging, true);
            Directory.CreateDirectory(staging);
            uint dataSets = BackupManager.DataSets.Aggregate(0u, (all, d) => all | (uint)d) & ~((options & BackupManager.BackupApps) != 0 ? 0u : (uint)DataSetType.Apps);
            BackupManager.CopyDataSets(op, device.Folder, staging, dataSets);
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Directory.Move(staging, Folder);
            Set("date", Files.UnixTime(System.DateTime.UtcNow));
            Set("deviceName", device.name());
            Set("deviceOSVersion", device.Text("productVersion"));
            _Write();
        }

        public AutoPointer backupASync(uint options)
        {
            return _Run("Back up " + Text("deviceName"), (int)NORSANEX.BackupOperation.BackupType.BackupTypeBackup, options, op => _Backup(op, options));
        }

        /// <summary>
        /// Writes the backup as a zip archive at the path (after backing the device up again when
        /// asked); compression level 0 is the default compression, any other the fastest.
        /// </summary>
        public AutoPointer saveToFileASync(string filePath, bool backupFirst, uint compressionLevel, uint options)
        {
            return _Run("Save the backup of " + Text("deviceName"), (int)NORSANEX.BackupOperation.BackupType.BackupTypeBackup, options, op =>
            {
                if (backupFirst)
                    _Backup(op, options);
                if (!File.Exists(Path.Combine(Folder, InfoFile)))
                    throw _Error(NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupFileDoesNotExist_get(), "The device " + Text("deviceName") + " has no backup yet");
                if (File.Exists(filePath))
                    File.Delete(filePath);
                ZipFile.CreateFromDirectory(Folder, filePath, compressionLevel == 0 ? CompressionLevel.Optimal : CompressionLevel.Fastest, false);
                op.Set("destinationPath", filePath);
            });
        }

        /// <summary>
        /// Replaces the datasets of the devices by those of the backup (the dataSets bits it
        /// holds); with Clone_EraseAllData, the devices' other datasets are erased first.
        /// </summary>
        private void _Restore(Operation op, IEnumerable<iOSDevice> devices, uint dataSets, uint options)
        {
            if (!File.Exists(Path.Combine(Folder, InfoFile)))
                throw _Error(NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupFileDoesNotExist_get(), "The backup " + name() + " does not exist");
            if (encrypted())
                _CheckPassword(_Ask(NORSANEX.DialogBoxData.Kind.PasswordBox, "Restore", "The backup " + name() + " is encrypted: type its password."));
            foreach (var device in devices)
            {
                if ((options & (uint)BackupRestoreOption.Clone_EraseAllData) != 0)
                    foreach (var dataSet in BackupManager.DataSets)
                        BackupManager.Erase(device.Folder, dataSet);
                BackupManager.CopyDataSets(op, Folder, device.Folder, dataSets);
            }
        }

        public AutoPointer restoreToDeviceASync(iOSDevice device, uint dataSets, uint options)
        {
            return _Run("Restore " + device.name(), (int)NORSANEX.BackupOperation.BackupType.BackupTypeRestore, options, op => _Restore(op, new[] { device }, dataSets, options));
        }

        public AutoPointer cloneToDevicesASync(Vector devices, uint dataSets, uint options)
        {
            var targets = devices.Items.Cast<iOSDevice>().ToList();
            return _Run("Clone " + Text("deviceName"), (int)NORSANEX.BackupOperation.BackupType.BackupTypeRestore, options, op => _Restore(op, targets, dataSets, options));
        }

        private AutoPointer _SetCloudBackup(bool enabled)
        {
            return _Run("iCloud backup", (int)NORSANEX.BackupOperation.BackupType.BackupTypeOther, 0, op =>
            {
                Set("cloudBackupEnabled", enabled ? "true" : "false");
                if (File.Exists(Path.Combine(Folder, InfoFile)))
                    _Write();
            });
        }

        public AutoPointer enableCloudBackupASync() { return _SetCloudBackup(true); }
        public AutoPointer disableCloudBackupASync() { return _SetCloudBackup(false); }

        /// <summary>
        /// Asks the app for a password (its prompt values); a dialog closed without OK cancels.
        /// </summary>
        private static DialogBoxData _Ask(NORSANEX.DialogBoxData.Kind kind, string title, string message)
        {
            var dialog = new DialogBoxData(kind, title, message);
            if (!dialog.Ask())
                throw _Error(NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupCanceled_get(), "No password was given");
            return dialog;
        }

        private void _CheckPassword(string password)
        {
            if (NORSANEXToolKit.sha1(password) != Text("passwordHash"))
                throw _Error(NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupFailed_get(), "The password of the backup " + name() + " is not the one typed");
        }

        private void _CheckPassword(DialogBoxData dialog) { _CheckPassword(dialog.Text("promptTextValue")); }

        /// <summary>
        /// Sets the backup's password (typed twice), or changes it (the old one, then the new one
        /// twice) when the backup is encrypted.
        /// </summary>
        public AutoPointer changePasswordASync()
        {
            return _Run("Backup password", (int)NORSANEX.BackupOperation.BackupType.BackupTypeOther, 0, op =>
            {
                var dialog = encrypted()
                    ? _Ask(NORSANEX.DialogBoxData.Kind.ChangePasswordBox, "Backup password", "Type the password of the backup " + name() + ", then its new password twice.")
                    : _Ask(NORSANEX.DialogBoxData.Kind.NewPasswordBox, "Backup password", "Type the new password of the backup " + name() + " twice.");
                if (encrypted())
                    _CheckPassword(dialog);
                string password = dialog.Text("promptTextSecondValue");
                if (password == "" || password != dialog.Text("promptTextThirdValue"))
                    throw _Error(NORSANEXToolKitPINVOKE.BackupOperation_ErrorBackupFailed_get(), "The new password is empty, or typed differently twice");
                Set("passwordHash", NORSANEXToolKit.sha1(password));
                Set("encrypted", "true");
                _Write();
            });
        }

        public AutoPointer removePasswordASync()
        {
            return _Run("Backup password", (int)NORSANEX.BackupOperation.BackupType.BackupTypeOther, 0, op =>
            {
                if (!encrypted())
                    return;
                _CheckPassword(_Ask(NORSANEX.DialogBoxData.Kind.PasswordBox, "Backup password", "Type the password of the backup " + name() + " to remove it."));
                Set("passwordHash", "");
                Set("encrypted", "false");
                _Write();
            });
        }

        public AutoPointer deleteASync()
        {
            return _Run("Delete the backup " + name(), (int)NORSANEX.BackupOperation.BackupType.BackupTypeOther, 0, op =>
            {
                if (Directory.Exists(Folder))
                    Directory.Delete(Folder, true);
            });
        }
    }
}
