using System;
using System.Globalization;
using System.IO;
using System.Threading;
using NORSANEX;
using NORSANEX.Notifications;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    /// <summary>
    /// The device as the toolkit announces it, and the device info view's commands on it; its file
    /// system is tested through the app's storage classes (tests/DiskAid/StorageTests.cs).
    /// </summary>
    public class DeviceFileSystemTests : IDisposable
    {
        private readonly DeviceFolder _Folder = new DeviceFolder();

        public void Dispose()
        {
            _Folder.Dispose();
        }

        /// <summary>
        /// Runs the command and waits (10 s at most) for the notification it posts.
        /// </summary>
        private static bool Posted(string notification, Action command)
        {
            var posted = new ManualResetEvent(false);
            var observer = new GenericObserver(n => posted.Set(), notification);
            command();
            bool result = posted.WaitOne(TimeSpan.FromSeconds(10));
            observer.RemoveAllNotifications();
            return result;
        }

        [Fact]
        public void AttachedDeviceIsAnnouncedWithItsInformation()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string info = Path.Combine(_Folder.Path, "device.txt");
            File.AppendAllText(info, "totalDiskSpace=64000000000\nelementSet=Storage, Contacts, FileApp\n");
            var device = _Folder.Attach();

            Assert.NotNull(device);
            Assert.Equal("F2LXK0ABCD", device.serialNumber());
            Assert.Equal("16.1", device.productVersion());
            Assert.True(device.availableDiskSpace() > 0);
            // The sidebar's device list hands it out as an iOSDevice, which the iOS views need.
            Assert.IsType<iOSDevice>(Assert.Single(DeviceManager.getInstance().Devices, d => d.udid() == device.udid()));
            // The device info view's texts and sections: the Files app's once it is installed.
            Assert.Equal("64.0 GB", NORSANEXToolKit.bytesToHumanReadable(device.totalDiskSpace()));
            Assert.Equal(Device.ElementSet.ElementSetStorage | Device.ElementSet.ElementSetContacts, (Device.ElementSet)device.elementSet());
            Directory.CreateDirectory(Path.Combine(_Folder.Path, "Applications", "com.diskaid.fileapp"));
            Assert.True(((Device.ElementSet)device.elementSet()).HasFlag(Device.ElementSet.ElementSetFileApp));

            // Its menu's auto backup; a refresh reads the device again and tells the views, and
            // removing it from the cache forgets it.
            device.setAutoBackup(true);
            Assert.True(device.autoBackupOn());
            File.AppendAllText(info, "productVersion=17.0\n");
            Assert.True(Posted(Device.NotificationDeviceInfosRefresh, device.refreshDeviceInfosASync));
            Assert.Equal("17.0", device.productVersion());
            Assert.True(device.autoBackupOn());
            Assert.True(Posted(DeviceManager.NotificationDeviceRemoved, device.removeFromCacheASync));
            Assert.DoesNotContain(DeviceManager.getInstance().Devices, d => d.udid() == device.udid());
        }

        [Fact]
        public void RegisteredIPodIsListedWithItsMountFolderThenRemoved()
        {
            // iTunesServiceManager registers each iPod the iPod service reports by its drive.
            _Folder.Write("Music/song.mp3", "song");
            var manager = DeviceManager.getInstance();
            Assert.True(Posted(DeviceManager.NotificationDeviceAvailable, () => manager.registeriPodDevice("8K1234", "My iPod", _Folder.Path)));

            var iPod = manager.DeviceWithUDID("8K1234");
            Assert.Equal(Device.Type.TypeiPod, iPod.type());
            Assert.Equal("My iPod", iPod.name());
            // Its storage view lists its mount folder.
            var root = Externals.Datasets.Storage.StorageManager.StorageManagerForDevice(iPod).RootItem;
            root.RefreshData();
            Assert.True(SpinWait.SpinUntil(() => !root.NORSANEXStorageItem.loadingInProgress(), 5000));
            root.UpdateRequestDidEnd(null);
            Assert.Contains(root.Children, c => c.Name == "Music");

            Assert.True(Posted(DeviceManager.NotificationDeviceRemoved, () => manager.unregisteriPodDevice("8K1234")));
            Assert.Null(manager.DeviceWithUDID("8K1234"));
        }
    }
}
