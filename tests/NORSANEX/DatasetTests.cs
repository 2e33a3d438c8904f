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
        /// Starts an update and waits for the manager's notification that it ended, without error.
        /// </summary>
        private static void Update(BasicObject manager, string notification, Action start)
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
            Assert.True(error.success());
        }

        private static Int64_Vector Uids(params long[] uids) { return new Int64_Vector(uids); }

        [Fact]
        public void NotesAreCopiedAsTextFiles()
        {
            _Folder.Write("notes.tsv", "uid\ttitle\tcontent\tmodificationDate\n1\tShopping\tMilk\\nBread\t2024-05-03\n2\tIdeas\tA song\t2024-05-04\n");
            var manager = _Device.noteManager();
            Update(manager, NoteManager.NotificationNotesUpdate, manager.getNotesASync);

            manager.copyToComputer(Uids(1, 2), _Computer, Sync);

            Assert.Equal(new[] { "Ideas.txt", "Shopping.txt" }, Directory.GetFiles(_Computer).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Contains("Milk\nBread", File.ReadAllText(Path.Combine(_Computer, "Shopping.txt")));
        }

        [Fact]
        public void UnregisteredCopyHoldsNoMoreItemsThanTheTrialAllows()
        {
            _Folder.Write("notes.tsv", "uid\ttitle\n" + string.Concat(Enumerable.Range(1, 12).Select(i => i + "\tNote " + i + "\n")));
            var manager = _Device.noteManager();
            manager.getNotesSync();

            var copy = manager.copyToComputer(Uids(Enumerable.Range(1, 12).Select(i => (long)i).ToArray()), _Computer, Sync).Operation;

            Assert.Equal(10, Directory.GetFiles(_Computer).Length);
            Assert.Contains("Not registered", copy.message());
            _Device.mediaManager().trialCopy(false);
            Assert.True(_Device.mediaManager().trialCopy());
        }
    }
}
