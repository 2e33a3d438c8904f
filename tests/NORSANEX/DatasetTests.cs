/*
 * Tests the toolkit's dataset managers directly on a fake device. Notes are read from a notes.tsv
 * file written into the device folder, then copied to a temp folder as text files. Update turns an
 * asynchronous load into a blocking call by waiting for the manager's update-ended notification
 * and returning its error. Other tests answer backup password dialogs through a notification
 * observer, check that shortcuts persist across new ShortcutManager instances, check how
 * unreadable or missing record files are handled, and check the copy limit of an unregistered
 * copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using NORSANEX;
using NORSANEX.Notifications;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    /// <summary>
    /// The dataset jobs the app runs on the toolkit's managers themselves: the note view's manager
    /// is a private class of its WPF page, so the notes are read and copied here as it does.
    /// </summary>
    public class DatasetTests : IDisposable
    {
        private const Operation.RunType Sync = Operation.RunType.RunTypeSync;
        private readonly DeviceFolder _Folder = new DeviceFolder();
        private readonly string _Computer = Path.Combine(Path.GetTempPath(), "DiskAidComputer" + Guid.NewGuid().ToString("N"));
        private readonly iOSDevice _Device;

        public DatasetTests()
        {
            Directory.CreateDirectory(_Computer);
            _Device = _Folder.Attach();
        }

        public void Dispose()
        {
            _Folder.Dispose();
            Directory.Delete(_Computer, true);
        }

        /// <summary>
        /// Starts an update and waits for the manager's notification that it ended; answers its
        /// error, which must be none unless a failure is expected.
        /// </summary>
        private static ErrorObject Update(BasicObject manager, string notification, Action start, bool succeeds = true)
        {
            ErrorObject error = null;
            var ended = new ManualResetEvent(false);
            var observer = new GenericObserver(n =>
            {
                var infos = n.infos();
                if (n.sender() == manager && infos[DatasetManager.NotificationInfoKeyStatus].convertToType<NumberObject>().int32Value() == (int)DatasetManager.NotificationStatus.NotificationStatusDataUpdateEnded)
                {
                    error = infos[ErrorObject.NotificationInfoKeyError].convertToType<ErrorObject>();
                    ended.Set();
                }
            }, new[] { notification });
            start();
            Assert.True(ended.WaitOne(TimeSpan.FromSeconds(10)));
            observer.RemoveAllNotifications();
            Assert.Equal(succeeds, error.success());
            return error;
        }

        private static Int64_Vector Uids(params long[] uids) { return new Int64_Vector(uids); }

        [Fact]
        public void NotesAreCopiedAsTextFiles()
        {
            // The file is tab-separated with a header row, and each row is one note. The escaped
            // \n in the content becomes a real line break in the copied file, as the test asserts.
            _Folder.Write("notes.tsv", "uid\ttitle\tcontent\tmodificationDate\n1\tShopping\tMilk\\nBread\t2024-05-03\n2\tIdeas\tA song\t2024-05-04\n");
            var manager = _Device.noteManager();
            // The notes have to be loaded before they can be copied by uid.
            Update(manager, NoteManager.NotificationNotesUpdate, manager.getNotesASync);

            manager.copyToComputer(Uids(1, 2), _Computer, Sync);

            // Each note becomes a text file named after its title.
            Assert.Equal(new[] { "Ideas.txt", "Shopping.txt" }, Directory.GetFiles(_Computer).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Contains("Milk\nBread", File.ReadAllText(Path.Combine(_Computer, "Shopping.txt")));
        }

        [Fact]
        public void BackupPasswordIsAskedForWhenSetAndToRestore()
        {
            var backup = BackupManager.getInstance().backupForDevice(_Device);
            DeviceFolder.Done(backup.BackupASync(0));
            string[] typed = null;
            // Answers every user-interaction dialog with the three texts of the current run and
            // clicks its first button. typed is set by run before each operation starts.
            var observer = new GenericObserver(n =>
            {
                var dialog = n.infos()[DialogBoxData.NotificationInfoKeyDialogBoxData].convertToType<DialogBoxData>();
                dialog.promptTextValue(typed[0]);
                dialog.promptTextSecondValue(typed[1]);
                dialog.promptTextThirdValue(typed[2]);
                dialog.clickedButton(dialog.buttons()[0].Key);
            }, new[] { DialogBoxData.NotificationUserInteraction });
            Func<Func<Operation>, string[], Operation.Status> run = (start, answers) => { typed = answers; return DeviceFolder.Done(start()); };

            // The new password and its confirmation differ, so the change fails. With matching
            // values it succeeds and the backup becomes encrypted.
            Assert.Equal(Operation.Status.StatusFailed, run(() => backup.changePasswordASync().Operation, new[] { "", "secret", "secrte" }));
            Assert.Equal(Operation.Status.StatusSuccess, run(() => backup.changePasswordASync().Operation, new[] { "", "secret", "secret" }));
            Assert.True(backup.Encrypted);
            // Restoring asks for the backup password. A wrong guess fails, and the right one
            // succeeds.
            Assert.Equal(Operation.Status.StatusFailed, run(() => backup.RestoreToDeviceASync(_Device, (uint)DataSetType.Contacts, 0), new[] { "guess", "", "" }));
            Assert.Equal(Operation.Status.StatusSuccess, run(() => backup.RestoreToDeviceASync(_Device, (uint)DataSetType.Contacts, 0), new[] { "secret", "", "" }));
            // With no observer left to answer its dialog, removing the password fails and the
            // backup stays encrypted.
            observer.RemoveAllNotifications();
            Assert.Equal(Operation.Status.StatusFailed, DeviceFolder.Done(backup.removePasswordASync().Operation));
            Assert.True(backup.Encrypted);
        }

        [Fact]
        public void ShortcutsAreAddedListedAndRemoved()
        {
            var manager = new ShortcutManager();
            string dcim = "mobile://root@" + _Device.udid() + "/DCIM";
            // Adding the DCIM address a second time, with an icon, leaves one shortcut for it with
            // the later icon, as the two asserted entries show.
            manager.addShortcut(dcim, "");
            manager.addShortcut("mobile://root@" + _Device.udid(), "SidebarDeviceIcon");
            manager.addShortcut(dcim, "SidebarPhotosIcon");

            // A new ShortcutManager reads back the stored shortcuts. Names come from the last path
            // part, or from the device name for the device root.
            var shortcuts = new ShortcutManager().getShortcutsSync().ToDictionary();
            Assert.Equal(new[] { "DCIM", "Test iPhone" }, shortcuts.Values.Select(s => s.Name).OrderBy(n => n));
            Assert.Equal("SidebarPhotosIcon", shortcuts[dcim].IconPath);
            Assert.Equal(new Uri(dcim), shortcuts[dcim].Uri);
            manager.removeShortcut(dcim);
            Assert.Equal("Test iPhone", new ShortcutManager().getShortcutsSync().ToDictionary().Values.Single().Name);
        }

        [Fact]
        public void UnreadableRecordFileFailsItsUpdateAndMissingFileHasNoRecords()
        {
            var calls = _Device.callManager();
            // With no calls file on the device, the update still succeeds and the manager holds
            // zero calls.
            Update(calls, CallManager.NotificationCallsUpdate, calls.getCallsASync);
            Assert.Equal(0UL, calls.calls().count());

            _Folder.Write("notes.tsv", "uid\ttitle\n1\tShopping\n2\tIdeas\textra field\n");
            var notes = _Device.noteManager();
            var error = Update(notes, NoteManager.NotificationNotesUpdate, notes.getNotesASync, false);
            Assert.Equal(DatasetManager.ErrorCodeDBNotReadable, error.code());
            Assert.Contains("notes.tsv: line 3", error.message());
            Assert.Equal(0UL, notes.notes().count());
            // A non-numeric uid gives zero notes when loaded synchronously.
            _Folder.Write("notes.tsv", "uid\ttitle\nfirst\tShopping\n");
            Assert.Equal(0UL, notes.getNotesSync().count());
        }

        [Fact]
        public void UnregisteredCopyHoldsNoMoreItemsThanTheTrialAllows()
        {
            // Twelve notes are written, two more than the ten that the copy writes.
            _Folder.Write("notes.tsv", "uid\ttitle\n" + string.Concat(Enumerable.Range(1, 12).Select(i => i + "\tNote " + i + "\n")));
            var manager = _Device.noteManager();
            manager.getNotesSync();

            var copy = manager.copyToComputer(Uids(Enumerable.Range(1, 12).Select(i => (long)i).ToArray()), _Computer, Sync).Operation;

            Assert.Equal(10, Directory.GetFiles(_Computer).Length);
            // The copy's message reports that the copy is not registered.
            Assert.Contains("Not registered", copy.message());
            _Device.mediaManager().trialCopy(false);
            Assert.True(_Device.mediaManager().trialCopy());
        }
    }
}
