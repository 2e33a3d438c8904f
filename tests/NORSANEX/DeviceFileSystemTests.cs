using System;
using NORSANEX;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    /// <summary>
    /// The device as the toolkit announces it; its file system is tested through the app's storage
    /// classes (tests/DiskAid/StorageTests.cs).
    /// </summary>
    public class DeviceFileSystemTests : IDisposable
    {
        private readonly DeviceFolder _Folder = new DeviceFolder();

        public void Dispose()
        {
            _Folder.Dispose();
        }

        [Fact]
        public void AttachedDeviceIsAnnouncedWithItsInformation()
        {
            var device = _Folder.Attach();

            Assert.NotNull(device);
            Assert.Equal("F2LXK0ABCD", device.serialNumber());
            Assert.Equal("16.1", device.productVersion());
            Assert.True(device.availableDiskSpace() > 0);
            // The sidebar's device list hands it out as an iOSDevice, which the iOS views need.
            Assert.IsType<iOSDevice>(Assert.Single(DeviceManager.getInstance().Devices, d => d.udid() == device.udid()));
        }
    }
}
