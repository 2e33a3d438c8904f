/*
 * Tests the operation list's data source by feeding it the toolkit's operation notifications
 * through an observer. A started operation is inserted as a new item at index 0. Every other
 * notification is passed to the swappable _OnProgress hook with the item at index 0, so the newest
 * operation must always sit at the top. Each test sets _OnProgress to record progress or to act on
 * it, runs a copy from a fake device folder holding two 5-byte files, and checks the item's state
 * and what the list reports as finished.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Externals.Operations;
using NORSANEX;
using NORSANEX.Notifications;
using Xunit;

namespace DiskAid.Tests
{
    /// <summary>
    /// The operation list's data source fed as OperationListViewController feeds it from the
    /// toolkit's operation notifications (the controller itself is a WPF control).
    /// </summary>
    public class OperationListTests : IDisposable
    {
        private readonly DeviceFolder _Folder = new DeviceFolder();
        /// <summary>
        /// The GUID in "N" format adds 32 hex digits with no hyphens, so each test instance gets
        /// its own destination folder and parallel runs don't share files.
        /// </summary>
        private readonly string _Computer = Path.Combine(Path.GetTempPath(), "DiskAidComputer" + Guid.NewGuid().ToString("N"));
        private readonly OperationListViewDataSource _List = new OperationListViewDataSource();
        private readonly GenericObserver _Observer;
        /// <summary>
        /// The default does nothing, so progress notifications that arrive before a test sets its
        /// hook are ignored.
        /// </summary>
        private Action<OperationListViewItem> _OnProgress = item => { };

        public OperationListTests()
        {
            // The copy's destination has to exist before a copy targets it.
            Directory.CreateDirectory(_Computer);
            // Two equal files make the expected progress steps 0.5 after the first file and 1.0
            // after the second.
            _Folder.Write("DCIM/a.jpg", "12345");
            _Folder.Write("DCIM/b.jpg", "67890");
            // The observer listens to both names. Anything that is not a start is taken as
            // progress on _List[0], so a progress notification with no started item before it
            // would have no item to read.
            _Observer = new GenericObserver(n =>
            {
                n.SetUserInfoKeyAs<Operation>(Operation.NotificationInfoKeyOperation);
                if (n.name() == Operation.NotificationOperationStarted)
                    _List.Insert(0, new OperationListViewItem((Operation)n.UserInfo[Operation.NotificationInfoKeyOperation]));
                else
                    _OnProgress(_List[0]);
            }, Operation.NotificationOperationStarted, Operation.NotificationOperationInProgress);
        }

        public void Dispose()
        {
            // The observer is removed before the folders are deleted, so no late notification
            // reaches the list during tear-down.
            _Observer.RemoveAllNotifications();
            _Folder.Dispose();
            Directory.Delete(_Computer, true);
        }

        /// <summary>
        /// Each call attaches the folder as a device again, asserts that it connects, and returns
        /// its root file-system manager.
        /// </summary>
        private iOSFSManager FileSystem()
        {
            var device = _Folder.Attach();
            Assert.True(device.connect());
            return device.fsManagerRoot().__ref__();
        }

        /// <summary>
        /// The callback collects each batch the list reports. Notifying twice shows whether an
        /// operation is reported again: the first batch holds what finished, and the second must
        /// not repeat it.
        /// </summary>
        private List<List<Operation>> Reports()
        {
            var reports = new List<List<Operation>>();
            _List.OnOperationsWithModifiedState = reports.Add;
            _List.NotifyDataHasOperationWithModifiedState();
            _List.NotifyDataHasOperationWithModifiedState();
            return reports;
        }

        [Fact]
        public void CopyIsFollowedFromStartToEnd()
        {
            var seen = new List<Tuple<bool, double>>();
            // Records the item's active flag and progress value at each progress notification, in
            // order.
            _OnProgress = item => seen.Add(Tuple.Create(item.IsActive, item.ProgressBarValue));

            // The assertions right after this call rely on the copy and all its notifications
            // having finished by the time copyToComputer returns.
            var operation = FileSystem().copyToComputer("/DCIM", _Computer).Operation;

            var copy = Assert.Single(_List);
            Assert.Equal(new[] { Tuple.Create(true, 0.5), Tuple.Create(true, 1.0) }, seen);
            Assert.False(copy.IsActive);
            Assert.True(copy.IsSuccessfull);
            Assert.Equal(1.0, copy.ProgressBarValue);
            Assert.Same(copy, _List.GetItemForOperationWithUUID(operation.UUID));
            // Preview is offered for the files the copy wrote, Reveal opens the folder it wrote into.
            Assert.Equal(new[] { Path.Combine(_Computer, "DCIM") }, operation.DestinationFilenames);
            // DestinationFilenames holds the copied DCIM folder, while DestinationPath is the
            // folder it was written into.
            Assert.Equal(_Computer, operation.DestinationPath);
            Assert.True(copy.HasLocalFiles);
            // The finished copy is reported to the agent once.
            var reports = Reports();
            Assert.Equal(operation.UUID, Assert.Single(reports[0]).UUID);
            Assert.Empty(reports[1]);
        }

        [Fact]
        public void StoppedCopyEndsInactiveUnsuccessfulAndInternalOperationsAreNotReported()
        {
            var fs = FileSystem();
            // Stops the copy at its first progress report, at 0.5, so it ends failed with half its
            // progress.
            _OnProgress = item => item.StopOperation();

            fs.copyToComputer("/DCIM", _Computer);
            // The hook is reset before the second operation, so the directory creation is not
            // stopped as well.
            _OnProgress = item => { };
            fs.createDirectory("/Made", Operation.RunType.RunTypeASync);
            // The directory creation runs asynchronously. The test polls for up to 5 s until both
            // items exist and the newest one, at index 0, is no longer active.
            Assert.True(SpinWait.SpinUntil(() => _List.Count == 2 && !_List[0].IsActive, 5000));

            // Items are inserted at index 0, so the earlier copy has moved to index 1.
            var copy = _List[1];
            Assert.Equal(Operation.Status.StatusFailed, copy.Operation.OperationStatus);
            Assert.False(copy.IsActive);
            Assert.False(copy.IsSuccessfull);
            Assert.Equal(0.5, copy.ProgressBarValue);
            // Only the stopped copy is reported; the finished directory creation is not.
            Assert.Same(copy.Operation, Assert.Single(Reports()[0]));
            Assert.Null(_List.GetItemForOperationWithUUID(""));
            Assert.Null(_List.GetItemForOperationWithUUID("unknown"));
        }
    }
}
