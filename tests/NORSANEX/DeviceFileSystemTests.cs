using System;
using System.IO;
using System.Linq;
using NORSANEX;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    public class DeviceFileSystemTests : IDisposable
    {
        private readonly DeviceFolder _Folder = new DeviceFolder();
        private readonly string _Computer = Path.Combine(Path.GetTempPath(), "DiskAidComputer" + Guid.NewGuid().ToString("N"));

        public DeviceFileSystemTests()
        {
            Directory.CreateDirectory(_Computer);
            _Folder.Write("DCIM/100APPLE/IMG_0001.JPG", "0123456789");
            _Folder.Write("Books/a.txt", "abc");
        }

        public void Dispose()
        {
            _Folder.Dispose();
            Directory.Delete(_Computer, true);
        }

        private iOSFSManager FileSystem()
        {
            var device = _Folder.Attach();
            Assert.True(device.connect());
            return device.fsManagerRoot().__ref__();
        }

        [Fact]
        public void AttachedDeviceIsAnnouncedWithItsInformation()
        {
            var device = _Folder.Attach();

            Assert.NotNull(device);
            Assert.Equal("F2LXK0ABCD", device.serialNumber());
            Assert.Equal("16.1", device.productVersion());
            Assert.True(device.availableDiskSpace() > 0);
            Assert.Contains(DeviceManager.getInstance().Devices, d => d.udid() == device.udid());
        }

        [Fact]
        public void FolderIsListedWithItsItemsAndSizes()
        {
            var items = FileSystem().directoryChildrenWithInfo("/DCIM/100APPLE").ToList();

            var photo = Assert.Single(items);
            Assert.Equal("IMG_0001.JPG", photo.name());
            Assert.Equal(10UL, photo.size());
            Assert.False(photo.isDirectory());
        }

        [Fact]
        public void FileAndFolderAreCopiedToTheComputer()
        {
            var fs = FileSystem();

            var file = fs.copyToComputer("/Books/a.txt", _Computer).Operation;
            var folder = fs.copyToComputer("/DCIM", _Computer).Operation;

            Assert.Equal(Operation.Status.StatusSuccess, file.status());
            Assert.Equal(Operation.Status.StatusSuccess, folder.status());
            Assert.Equal("abc", File.ReadAllText(Path.Combine(_Computer, "a.txt")));
            Assert.Equal("0123456789", File.ReadAllText(Path.Combine(_Computer, "DCIM", "100APPLE", "IMG_0001.JPG")));
        }

        [Fact]
        public void FileIsCopiedToTheDevice()
        {
            string local = Path.Combine(_Computer, "notes.txt");
            File.WriteAllText(local, "hello");

            var operation = FileSystem().copyFromComputer(local, "/Books").Operation;

            Assert.Equal(Operation.Status.StatusSuccess, operation.status());
            Assert.Equal("hello", File.ReadAllText(Path.Combine(_Folder.Path, "Books", "notes.txt")));
        }

        [Fact]
        public void NewFolderRenameAndDeleteChangeTheDevice()
        {
            var fs = FileSystem();

            Assert.Equal(Operation.Status.StatusSuccess, fs.createDirectory("/Music").Operation.status());
            Assert.Equal(Operation.Status.StatusSuccess, fs.rename("/Books/a.txt", "/Books/b.txt").Operation.status());
            Assert.Equal(Operation.Status.StatusSuccess, fs.remove("/DCIM").Operation.status());

            Assert.True(fs.isDirectory("/Music"));
            Assert.Equal(new[] { "b.txt" }, fs.directoryChildren("/Books").ToArray());
            Assert.False(fs.exists("/DCIM"));
        }

        [Fact]
        public void WorkOnAMissingItemFailsWithItsError()
        {
            var fs = FileSystem();

            var copy = fs.copyToComputer("/Nothing.txt", _Computer).Operation;
            var rename = fs.rename("/Books/a.txt", "/DCIM").Operation;

            Assert.Equal(Operation.Status.StatusFailed, copy.status());
            Assert.True(copy.error().failure());
            Assert.Contains("/Nothing.txt", copy.error().message());
            Assert.Equal(Operation.Status.StatusFailed, rename.status());
            Assert.True(fs.exists("/Books/a.txt"));
        }
    }
}
