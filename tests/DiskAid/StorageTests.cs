/*
 * Tests the app's storage layer on a fake device folder without its WPF views. A StorageManager
 * wraps the attached device, and folders are listed by refreshing an item, waiting while it loads,
 * and applying the result by hand. Copy, move, rename, delete, open and new-folder operations run
 * through the manager, and the tests check their effects on disk. Standard error is silenced for
 * the whole test because WPF-bound handlers fail under Mono. A second observer records each ended
 * update of the toolkit's storage manager as a (path, failed) pair, which Ended polls for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using NORSANEX;
using NORSANEX.Interop;
using NORSANEX.Interop.WndProc;
using NORSANEX.Notifications;
using ShellExtCopyHandler;
using Xunit;
using StorageItem = Externals.Datasets.Storage.StorageItem;
using StorageManager = Externals.Datasets.Storage.StorageManager;

namespace DiskAid.Tests.Storage
{
    /// <summary>
    /// The storage views' jobs as StorageViewController and its subclasses run them on the app's
    /// StorageManager and StorageItems, without their WPF nodes: a folder is listed as a node's
    /// refresh lists it, and the operations are those the view starts.
    /// </summary>
    public class StorageTests : IDisposable
    {
        private readonly DeviceFolder _Folder = new DeviceFolder();
        private readonly string _Computer = Path.Combine(Path.GetTempPath(), "DiskAidComputer" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds the original error writer so Dispose can restore it after the constructor replaces
        /// it.
        /// </summary>
        private readonly TextWriter _Error = Console.Error;
        private readonly iOSDevice _Device;
        private readonly StorageManager _Storage;
        private readonly GenericObserver _Updates;
        /// <summary>
        /// Filled on the notification thread and read by Ended on the test thread, so both sides
        /// lock it.
        /// </summary>
        private readonly List<Tuple<string, bool>> _Ended = new List<Tuple<string, bool>>();

        public StorageTests()
        {
            // The notification handlers of StorageItem and StorageManager are WPF-bound and fail
            // under Mono; the notification center logs each failure.
            Console.SetError(TextWriter.Null);
            Directory.CreateDirectory(_Computer);
            // Books/a.txt is 3 bytes, the photo is 10 bytes (its Size is asserted later), and the
            // Documents folder stands for an installed app.
            _Folder.Write("Books/a.txt", "abc");
            _Folder.Write("DCIM/100APPLE/IMG_0001.JPG", "0123456789");
            _Folder.Write("Applications/com.diskaid.fileapp/Documents/todo.txt", "milk");
            _Device = _Folder.Attach();
            _Storage = StorageManager.StorageManagerForDevice(_Device);
            // What StorageViewController.DatasetManagerUpdateDidEnd gets through the handler of
            // the app's StorageManager (WPF-bound): the ended updates of the toolkit manager it
            // wraps, each with its item's path and whether it failed.
            _Updates = new GenericObserver(n =>
            {
                var infos = n.infos();
                // Only notifications sent by the device's own toolkit storage manager with the
                // DataUpdateEnded status are kept; other senders and other statuses are ignored.
                if (n.sender() == _Device.storageManager() && infos[global::NORSANEX.DatasetManager.NotificationInfoKeyStatus].convertToType<NumberObject>().int32Value() == (int)global::NORSANEX.DatasetManager.NotificationStatus.NotificationStatusDataUpdateEnded)
                    lock (_Ended)
                        _Ended.Add(Tuple.Create(infos[global::NORSANEX.StorageManager.NotificationInfoKeyStorageItem].convertToType<global::NORSANEX.StorageItem>().path(), infos[ErrorObject.NotificationInfoKeyError].convertToType<ErrorObject>().failure()));
            }, global::NORSANEX.StorageManager.NotificationStorageUpdate);
        }

        /// <summary>
        /// Polls for up to 5 s. Tuple compares by value, so a freshly built pair matches one
        /// recorded earlier.
        /// </summary>
        private bool Ended(string path, bool failed)
        {
            return SpinWait.SpinUntil(() => { lock (_Ended) return _Ended.Contains(Tuple.Create(path, failed)); }, 5000);
        }

        /// <summary>
        /// The storage manager is disposed and the observer removed before standard error is
        /// restored and the folders are deleted.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)_Storage).Dispose();
            _Updates.RemoveAllNotifications();
            Console.SetError(_Error);
            _Folder.Dispose();
            Directory.Delete(_Computer, true);
        }

        /// <summary>
        /// A folder's refresh: the toolkit loads its children, then the item takes them as its
        /// notification handler (WPF-bound) would, by UpdateRequestDidEnd.
        /// </summary>
        private static List<StorageItem> Children(StorageItem folder)
        {
            // Waits at most 250 × 20 ms = 5 s while the toolkit item is still loading, then takes
            // the children in any case.
            folder.RefreshData();
            for (int i = 0; i < 250 && folder.NORSANEXStorageItem.loadingInProgress(); i++)
                Thread.Sleep(20);
            folder.UpdateRequestDidEnd(null);
            return folder.Children;
        }

        /// <summary>
        /// Walks from the root one name at a time, refreshing each level. "DCIM/100APPLE" lists the
        /// root, then DCIM. Single throws if a name is missing or appears twice.
        /// </summary>
        private StorageItem Item(string path)
        {
            var item = _Storage.RootItem;
            foreach (var name in path.Split('/'))
                item = Children(item).Single(c => c.Name == name);
            return item;
        }

        private static List<StorageItem> List(params StorageItem[] items) { return items.ToList(); }

        /// <summary>
        /// A WM_COPYDATA message laid out as CopyDataMessage.SendMessage sends it, decoded by the
        /// decoder MainWindowContainer.WndProc calls.
        /// </summary>
        private static CopyDataMessage Decode(DataMessageID id, string content, int length)
        {
            var data = new byte[length];
            // The layout is: byte 0 holds the version, byte 1 the id, the id's UTF-16 name starts
            // after those two fields, and the content starts at HeaderSize.
            data[0] = CopyDataMessage.ClassVersion;
            data[1] = (byte)id.Id;
            Encoding.Unicode.GetBytes(id.Name).CopyTo(data, CopyDataMessage.VersionSize + CopyDataMessage.IdSize);
            // Math.Min lets a message exactly as long as its header place empty content at its
            // very end, which copies nothing and leaves only the header.
            Encoding.Unicode.GetBytes(content).CopyTo(data, Math.Min(length, CopyDataMessage.HeaderSize));
            // The bytes are moved into unmanaged memory, with a second block holding the structure
            // that a WM_COPYDATA lParam points to.
            var copyData = new User32.COPYDATASTRUCT { cbData = length, lpData = Marshal.AllocHGlobal(length) };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));
            try
            {
                Marshal.Copy(data, 0, copyData.lpData, length);
                // The memory is freshly allocated, so there is no old structure to delete first.
                Marshal.StructureToPtr(copyData, lParam, false);
                return CopyDataMessage.DataMessageFromCopyDataStruct(lParam);
            }
            finally
            {
                // Both blocks are freed even if decoding throws.
                Marshal.FreeHGlobal(copyData.lpData);
                Marshal.FreeHGlobal(lParam);
            }
        }

        [Fact]
        public void FolderIsListedWithItsItemsSizesAndKinds()
        {
            // The root lists the three written folders plus device.txt in name order.
            Assert.Equal(new[] { "Applications", "Books", "DCIM", "device.txt" }, Children(_Storage.RootItem).Select(c => c.Name));
            var folder = Item("DCIM/100APPLE");
            var photo = Assert.Single(Children(folder));

            Assert.True(folder.IsDirectory);
            Assert.Equal("IMG_0001.JPG", photo.Name);
            Assert.Equal(10UL, photo.Size);
            Assert.Equal(global::NORSANEX.StorageItem.Kind.KindFile, photo.Kind);
            Assert.False(photo.IsDirectory);
            Assert.Same(folder, photo.Parent);
            // Listing the folder also ends a successful update for its path, as the controller's
            // handler would see it.
            Assert.True(Ended("/DCIM/100APPLE", false));
        }

        [Fact]
        public void RefreshKeepsTheItemsStillThereAndDropsTheGoneOnes()
        {
            var books = Item("Books");
            // A folder left before its first load ends loads when it is shown again.
            books.AbortUpdateRequest();
            Assert.True(books.NeedsUpdate);
            var a = Children(books).Single();
            // The file is added behind the item's back after its first listing.
            _Folder.Write("Books/b.txt", "b");

            var children = Children(books);
            // The refresh keeps the same item object for a file that is still there and only adds
            // the new one.
            Assert.Same(a, children[0]);
            Assert.Equal("b.txt", children[1].Name);

            File.Delete(Path.Combine(_Folder.Path, "Books", "a.txt"));
            Assert.Equal(new[] { "b.txt" }, Children(books).Select(c => c.Name));
        }

        [Fact]
        public void SelectionIsCopiedToTheFolderTheCopyHookNames()
        {
            // MainWindowController.RouteDataMessage hands a DropLocation's folder to the drag's
            // drop action, which copies the selection there as Copy to Computer does.
            var message = Decode(DataMessageID.GetDataMessageID("DropLocation"), _Computer, CopyDataMessage.HeaderSize + (_Computer.Length + 1) * 2);
            Assert.Equal("DropLocation", message.Name);

            // A file and a folder are copied to the folder named in the message. Done returns the
            // operation's final status.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(_Storage.CopyStorageItemsASync(List(Item("Books/a.txt"), Item("DCIM")), StorageItem.StorageItemWithStringURL(message.Content))));
            // The file lands directly in the target folder, and the folder arrives with its whole
            // subtree.
            Assert.Equal("abc", File.ReadAllText(Path.Combine(_Computer, "a.txt")));
            Assert.Equal("0123456789", File.ReadAllText(Path.Combine(_Computer, "DCIM", "100APPLE", "IMG_0001.JPG")));
        }

        [Fact]
        public void CopyHookStopsOnlyTheCopyOfTheAppsMarkerFolders()
        {
            // The attribute value comes from FileAttributes.Directory.
            const uint Yes = 6, Cancel = 2, Folder = (uint)FileAttributes.Directory;
            var hook = new FolderCopyHook();

            // Copy operations on folders with the two marker names under the app's temp folder are
            // cancelled. A move, an entry without the directory attribute, or another folder name
            // is let through.
            Assert.Equal(Cancel, hook.CopyCallback(IntPtr.Zero, FILEOP.Copy, 0, "/tmp/DiskAid/DiskAid.drop", Folder, "/home/Desktop/DiskAid.drop", 0));
            Assert.Equal(Cancel, hook.CopyCallback(IntPtr.Zero, FILEOP.Copy, 0, "/tmp/DiskAid/DiskAid.paste", Folder, "/home/Desktop/DiskAid.paste", 0));
            Assert.Equal(Yes, hook.CopyCallback(IntPtr.Zero, FILEOP.Move, 0, "/tmp/DiskAid/DiskAid.drop", Folder, "/home/Desktop/DiskAid.drop", 0));
            Assert.Equal(Yes, hook.CopyCallback(IntPtr.Zero, FILEOP.Copy, 0, "/tmp/DiskAid.drop", 0, "/home/Desktop/DiskAid.drop", 0));
            Assert.Equal(Yes, hook.CopyCallback(IntPtr.Zero, FILEOP.Copy, 0, "/tmp/Photos", Folder, "/home/Desktop/Photos", 0));
            // A message shorter than its header carries nothing: RouteDataMessage finds no name.
            Assert.Equal("(null)", Decode(DataMessageID.GetDataMessageID("PasteLocation"), "", CopyDataMessage.HeaderSize).Name);
        }

        [Fact]
        public void ComputerFileIsCopiedIntoTheShownFolder()
        {
            string local = Path.Combine(_Computer, "notes.txt");
            File.WriteAllText(local, "hello");

            // A computer path made into a StorageItem is copied into a device folder.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(_Storage.CopyStorageItemsASync(List(StorageItem.StorageItemWithStringURL(local)), Item("Books"))));
            Assert.Equal("hello", File.ReadAllText(Path.Combine(_Folder.Path, "Books", "notes.txt")));
        }

        [Fact]
        public void DeviceFileIsOpenedFromACopyOnTheComputer()
        {
            // QuickLookHelper.OpenStorageItem opens the operation's first file.
            var open = _Storage.OpenStorageItemASync(Item("Books/a.txt"));

            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(open));
            string file = Assert.Single(open.DestinationFilenames);
            Assert.Equal("abc", File.ReadAllText(file));
            // The copy is written outside the device folder, so the original file on the device is
            // not what gets opened.
            Assert.False(file.StartsWith(_Folder.Path));
        }

        [Fact]
        public void NewFolderRenameMoveAndDeleteChangeTheDevice()
        {
            var books = Item("Books");

            // The new folder takes the name "New folder" inside Books.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(_Storage.CreateDirectoryWithDestinationStorageItemASync(books)));
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(_Storage.RenameStorageItemASync(Item("Books/a.txt"), "b.txt")));
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(_Storage.MoveStorageItemsASync(List(Item("DCIM/100APPLE")), books)));
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(_Storage.RemoveStorageItemsASync(List(Item("DCIM")))));

            // After a.txt is renamed, 100APPLE is moved in, and DCIM is removed, Books holds three
            // entries in this order and the root no longer lists DCIM.
            Assert.Equal(new[] { "100APPLE", "New folder", "b.txt" }, Children(books).Select(c => c.Name));
            Assert.Equal(new[] { "Applications", "Books", "device.txt" }, Children(_Storage.RootItem).Select(c => c.Name));
        }

        [Fact]
        public void FailedWorkEndsWithItsErrorAndAnEmptySelectionStartsNone()
        {
            // Creating b.txt first makes renaming a.txt to that name fail.
            _Folder.Write("Books/b.txt", "b");
            var a = Item("Books/a.txt");

            var rename = _Storage.RenameStorageItemASync(a, "b.txt");
            Assert.Equal(Operation.Status.StatusFailed, DeviceFolder.Done(rename));
            Assert.Contains("b.txt", rename.error().message());
            // The failed rename ends a failed update for the parent folder's path.
            Assert.True(Ended("/Books", true));
            Assert.Equal("abc", File.ReadAllText(Path.Combine(_Folder.Path, "Books", "a.txt")));

            // Deleting a.txt behind the item's back makes removing it fail, with the file name in
            // the error.
            File.Delete(Path.Combine(_Folder.Path, "Books", "a.txt"));
            var remove = _Storage.RemoveStorageItemsASync(List(a));
            Assert.Equal(Operation.Status.StatusFailed, DeviceFolder.Done(remove));
            Assert.Contains("a.txt", remove.error().message());

            // The view tracks what the manager returns: nothing for an empty selection.
            Assert.Null(_Storage.CopyStorageItemsASync(List(), a.Parent));
            Assert.Null(_Storage.MoveStorageItemsASync(List(), a.Parent));
            Assert.Null(_Storage.RemoveStorageItemsASync(List()));
        }

        [Fact]
        public void AppsAreListedWithTheirDocuments()
        {
            var app = Assert.Single(Children(StorageItem.StorageItemForAppsOnDevice(_Device)));
            Assert.Equal("com.diskaid.fileapp", app.Name);
            Assert.Equal("Documents", Assert.Single(Children(app)).Name);

            // The Files app's view shows its Documents, or its whole folder when apps are not
            // rooted at their documents.
            Assert.Equal("todo.txt", Assert.Single(Children(StorageItem.StorageItemForFileAppDocumentsOnDevice(_Device))).Name);
            // Config is a shared instance, so the setting is restored in finally even if the
            // assertion fails.
            Config.getInstance().rootPathForiOSApps(false);
            try
            {
                Assert.Equal("Documents", Assert.Single(Children(StorageItem.StorageItemForFileAppDocumentsOnDevice(_Device))).Name);
            }
            finally
            {
                Config.getInstance().rootPathForiOSApps(true);
            }
        }

        [Fact]
        public void iCloudIsListedWithItsAppsDocuments()
        {
            string iCloud = Path.Combine(_Computer, "iCloud");
            Directory.CreateDirectory(Path.Combine(iCloud, "com~apple~Pages"));
            File.WriteAllText(Path.Combine(iCloud, "com~apple~Pages", "Letter.pages"), "Dear");
            // The current mobile document folder is saved and restored in finally, because the
            // manager read here is a shared singleton.
            string folder = Config.getInstance().mobileDocumentFolder();
            Config.getInstance().mobileDocumentFolder(iCloud);
            try
            {
                var manager = Singleton<DiskAid.Datasets.iCloud.iCloudManager>.Instance;
                Assert.True(manager.IsAvailable);
                var app = Assert.Single(Children(manager.StorageManager.RootItem));
                Assert.Equal("com~apple~Pages", app.Name);
                Assert.Equal("Letter.pages", Assert.Single(Children(app)).Name);
            }
            finally
            {
                Config.getInstance().mobileDocumentFolder(folder);
            }
        }
    }
}
