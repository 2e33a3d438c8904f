// Stand-in for the iPod service COM library that comes with iTunes, which only Windows with iTunes
// has. It holds the members Devices/iTunesServiceManager.cs calls. The service lets a client log
// in and out and hands it the device list, but no iPod support is rebuilt: the list is always
// empty, so the client's callback is never called.
namespace IpodServiceLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>What a device's state change reports; it is never reported here.</summary>
    public enum _EDeviceStatus
    {
        kDeviceStatusConnected,
        kDeviceStatusDisconnected,
    }

    /// <summary>The kind of a device; the app reads no value of it.</summary>
    public enum EItunesDeviceClass
    {
    }

    /// <summary>How a device's drive is formatted.</summary>
    public enum EFormatState
    {
        kFormatFat32,
        kFormatFat32NoFirmware,
    }

    /// <summary>What a logged-in client implements to hear of devices.</summary>
    public interface IItunesServiceCallback
    {
        void OnDeviceStateChanged(int hDevice, EItunesDeviceClass deviceClass, _EDeviceStatus deviceStatus);
        void OnRequestClientCookie(out uint pdwCookie);
    }

    /// <summary>The service a client logs in to.</summary>
    public interface ItunesService
    {
        /// <summary>Logs the client in; the cookie names the session in the other calls.</summary>
        void Login(int appID, string appName, IItunesServiceCallback callback, out uint cookie);

        void GetItunesDevices(uint cookie, out ItunesDevices devices);

        void Logout(uint cookie);
    }

    /// <summary>The devices attached, each named by a handle above 0.</summary>
    public interface ItunesDevices
    {
        /// <summary>The first device's handle, or 0 when there is none.</summary>
        void FindFirstDevice(out int hDevice);

        /// <summary>The next device's handle, or 0 after the last one.</summary>
        void FindNextDevice(out int hDevice);

        EFormatState GetDriveFormat(int hDevice);
        bool IsMounted(int hDevice);
        void RetainDevice(int hDevice);
        void GetSerialNumber(int hDevice, out string serialNumber);
        void GetDriveLetter(int hDevice, out string driveLetter);
        void UnmountAsync(int hDevice);
        void ReleaseDeviceAsync(int hDevice);
    }

    /// <summary>The stand-in service: sessions are kept, no device is ever attached.</summary>
    public class ItunesServiceClass : ItunesService
    {
        private readonly Dictionary<uint, IItunesServiceCallback> _Sessions = new Dictionary<uint, IItunesServiceCallback>();
        private uint _LastCookie;

        public void Login(int appID, string appName, IItunesServiceCallback callback, out uint cookie)
        {
            if (callback == null)
                throw new ArgumentNullException("callback");

            cookie = ++_LastCookie;
            _Sessions.Add(cookie, callback);
        }

        public void GetItunesDevices(uint cookie, out ItunesDevices devices)
        {
            CheckSession(cookie);
            devices = new NoDevices();
        }

        public void Logout(uint cookie)
        {
            CheckSession(cookie);
            _Sessions.Remove(cookie);
        }

        private void CheckSession(uint cookie)
        {
            if (!_Sessions.ContainsKey(cookie))
                throw new ArgumentException("No session has the cookie " + cookie, "cookie");
        }
    }

    /// <summary>An empty device list: every handle is unknown.</summary>
    internal sealed class NoDevices : ItunesDevices
    {
        public void FindFirstDevice(out int hDevice)
        {
            hDevice = 0;
        }

        public void FindNextDevice(out int hDevice)
        {
            hDevice = 0;
        }

        public EFormatState GetDriveFormat(int hDevice)
        {
            throw NoDevice(hDevice);
        }

        public bool IsMounted(int hDevice)
        {
            throw NoDevice(hDevice);
        }

        public void RetainDevice(int hDevice)
        {
            throw NoDevice(hDevice);
        }

        public void GetSerialNumber(int hDevice, out string serialNumber)
        {
            throw NoDevice(hDevice);
        }

        public void GetDriveLetter(int hDevice, out string driveLetter)
        {
            throw NoDevice(hDevice);
        }

        public void UnmountAsync(int hDevice)
        {
            throw NoDevice(hDevice);
        }

        public void ReleaseDeviceAsync(int hDevice)
        {
            throw NoDevice(hDevice);
        }

        private static Exception NoDevice(int hDevice)
        {
            return new COMException("No device has the handle " + hDevice);
        }
    }
}
