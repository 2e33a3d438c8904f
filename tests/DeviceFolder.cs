/*
 * Builds a device folder under the temp directory, with a device.txt description, and lets a test
 * add files to it with Write. Attach exposes the folder to the toolkit through
 * NORSANEX_DEVICE_DIR, starts the DeviceManager's notifications and waits for the device named in
 * device.txt to be announced. Done polls an operation until it ends. Dispose clears the variable
 * and deletes the folder, so each instance serves one test.
 */
using System;
using System.IO;
using System.Threading;
using NORSANEX;
using NORSANEX.Notifications;

namespace DiskAid.Tests
{
    /// <summary>
    /// A stand-in device folder the test fills, attached as the device the toolkit announces.
    /// </summary>
    public class DeviceFolder : IDisposable
    {
        public string Path { get; private set; }
        public iOSDevice Device { get; private set; }

        public DeviceFolder(string udid = null)
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DiskAidDevice" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            // The name written here is the one Attach waits for. A caller can pass a fixed udid;
            // otherwise a fresh Guid makes each folder a distinct device.
            Write("device.txt", "name=Test iPhone\nudid=" + (udid ?? Guid.NewGuid().ToString("N")) + "\nproductType=iPhone10,3\nproductVersion=16.1\nserialNumber=F2LXK0ABCD\n");
        }

        public string Write(string relativePath, string content)
        {
            string file = System.IO.Path.Combine(Path, relativePath);
            // Creates any missing parent folders, so nested paths such as
            // "DCIM/100APPLE/IMG_0001.JPG" can be written in one call.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            return file;
        }

        /// <summary>
        /// Attaches the folder as the stand-in device and waits for DeviceManager to announce it.
        /// </summary>
        public iOSDevice Attach()
        {
            iOSDevice announced = null;
            var done = new ManualResetEvent(false);
            // The observer is registered before notifications start, so an announcement posted
            // during startup is not missed.
            var observer = new GenericObserver(n =>
            {
                // A notification without the device key gives null and is ignored, as is any
                // announced device whose name differs.
                var device = n.UserInfo.ContainsKey(DeviceManager.NotificationInfoKeyDevice) ? ((BasicObject)n.UserInfo[DeviceManager.NotificationInfoKeyDevice]).convertToType<iOSDevice>() : null;
                if (device != null && device.name() == "Test iPhone")
                {
                    announced = device;
                    done.Set();
                }
            }, new[] { DeviceManager.NotificationDeviceAvailable });
            Environment.SetEnvironmentVariable("NORSANEX_DEVICE_DIR", Path);
            DeviceManager.getInstance().startNotificationsASync();
            // When nothing is announced within 10 s, announced stays null, so Attach returns null
            // and Device is null.
            done.WaitOne(TimeSpan.FromSeconds(10));
            observer.RemoveAllNotifications();
            Device = announced;
            return announced;
        }

        /// <summary>
        /// Waits (10 s at most) for an operation to end, and answers its status.
        /// </summary>
        public static Operation.Status Done(Operation operation)
        {
            // The loop runs at most 200 times 50 ms, which is 10 s. It stops at StatusSuccess or
            // any later status in the enum. On timeout the status is still below StatusSuccess, so
            // callers comparing it with StatusSuccess fail.
            for (int i = 0; i < 200 && operation.status() < Operation.Status.StatusSuccess; i++)
                Thread.Sleep(50);
            return operation.status();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NORSANEX_DEVICE_DIR", null);
            // An IOException during deletion is swallowed, and the folder stays in the temp
            // directory.
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
