/*
 * Backs up a device folder that holds only contacts and saves the backup to an archive. It loads
 * that archive through the app's BackupManager, empties the contacts and restores them from it. It
 * then clones the backup onto a second device, erasing that device's data. Finally it checks that
 * a file which is not an archive loads as null and reports an error through the backups update
 * notification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NORSANEX;
using NORSANEX.Notifications;
using Xunit;

namespace DiskAid.Tests
{
    /// <summary>
    /// The device info view's backup, restore and clone commands as their wizards request them:
    /// the device's backup, an archive of it loaded through the app's BackupManager, and the
    /// restore or clone of the chosen datasets.
    /// </summary>
    public class BackupTests : IDisposable
    {
        private const string Contacts = "[Contact]\nuid\tfirstName\n1\tJohn\n";
        private readonly DeviceFolder _Folder = new DeviceFolder();
        private readonly DeviceFolder _Other = new DeviceFolder();
        /// <summary>
        /// The archive name carries the toolkit's backup extension and a Guid, so it is unique per
        /// test instance; Dispose deletes it.
        /// </summary>
        private readonly string _Archive = Path.Combine(Path.GetTempPath(), "DiskAidBackup" + Guid.NewGuid().ToString("N") + Backup.NORSANEXTypeBackupFileExtension);

        public void Dispose()
        {
            _Folder.Dispose();
            _Other.Dispose();
            File.Delete(_Archive);
        }

        [Fact]
        public void BackupArchiveIsLoadedAndRestoredAndTheBackupCloned()
        {
            _Folder.Write("contacts.tsv", Contacts);
            var device = _Folder.Attach();
            var backup = BackupManager.getInstance().backupForDevice(device);
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(backup.BackupASync(1024)));
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(backup.SaveToFileASync(_Archive, true, 0, 1024)));
            // Only the Contacts flag is expected, since contacts.tsv is the only dataset file
            // written to the folder.
            Assert.Equal((uint)DataSetType.Contacts, backup.DataSets);

            var loaded = Datasets.Backups.BackupManager.Instance.AddBackupFileToBackups(_Archive);
            // Emptying the file makes the restore observable: the next assertion needs the
            // original text back.
            _Folder.Write("contacts.tsv", "");
            // The options combine AlwaysOn with the loaded archive's own dataset flags, so the
            // restore covers what the archive holds. The outcome is checked through the file
            // content, not the status.
            DeviceFolder.Done(loaded.RestoreToDeviceASync(device, (uint)BackupRestoreOption.AlwaysOn | loaded.DataSets, (uint)BackupRestoreOption.Restore_RebootAfterRestore));
            Assert.Equal(Contacts, File.ReadAllText(Path.Combine(_Folder.Path, "contacts.tsv")));

            _Other.Write("notes.tsv", "uid\ttitle\n1\tIdeas\n");
            var target = _Other.Attach();
            // With Clone_EraseAllData the target's notes.tsv must disappear while contacts.tsv
            // arrives with the backed-up text.
            DeviceFolder.Done(backup.CloneToDevicesASync(new List<iOSDevice> { target }, (uint)BackupRestoreOption.AlwaysOn | (uint)DataSetType.Contacts, (uint)BackupRestoreOption.Clone_EraseAllData));
            Assert.Equal(Contacts, File.ReadAllText(Path.Combine(_Other.Path, "contacts.tsv")));
            Assert.False(File.Exists(Path.Combine(_Other.Path, "notes.tsv")));

            // A file that is no backup archive loads no backup: the backups' update ends with its error.
            File.WriteAllText(_Archive, "not a backup");
            string error = null;
            // The observer is registered before the load, and it records only errors that are
            // failures. The assertion right after the call expects the message to have been posted
            // by then.
            var observer = new GenericObserver(n =>
            {
                var e = n.infos()[ErrorObject.NotificationInfoKeyError].convertToType<ErrorObject>();
                if (e.failure())
                    error = e.message();
            }, BackupManager.NotificationBackupsUpdate);
            Assert.Null(Datasets.Backups.BackupManager.Instance.AddBackupFileToBackups(_Archive));
            observer.RemoveAllNotifications();
            // The error message begins with the archive's file name.
            Assert.StartsWith(Path.GetFileName(_Archive), error);
        }
    }
}
