/*
 * Wraps an iOS device for list display: its name, UDID, OS version, icon path, and a selection
 * flag that raises PropertyChanged. One factory builds an item from a saved Backup, taking the
 * name and version as the backup records them. The other builds it from a Device, reading them
 * from the device itself. Both log an error and return null when they cannot obtain an iOSDevice.
 */
using System;
using NORSANEX.Helpers;
using NORSANEX;

namespace DiskAid.Datasets.Backups
{
    public class DeviceItem :  System.ComponentModel.INotifyPropertyChanged
    {
        public iOSDevice Device { get; private set; }
        public string DeviceName { get; private set; }
        public string DeviceUDID { get; private set; }
        public string DeviceOSVersion { get; private set; }

        private bool _IsSelected = false;
        public bool IsSelected { get { return _IsSelected; } set { _IsSelected = value; _NotifyPropertyChanged("IsSelected"); } }
        
        /// <summary>
        /// Falls back to the image name "Clear" when there is no device or its icon path is null or
        /// empty.
        /// </summary>
        public string DeviceImageNamed
        { 
            get {
                    if (Device != null)
                    {
                        string devicePath = Device.iconPath(); 
                        if (devicePath != null && devicePath != "")
                            return devicePath;
                    }
                    return "Clear"; 
            } 
        }

        private DeviceItem(iOSDevice device, string deviceName, string deviceOSVersion)
        {
            this.Device = device;
            // Read from the device, so the device must not be null; both factories return before
            // this when it is.
            this.DeviceUDID = device.udid();
            this.DeviceName = deviceName;
            this.DeviceOSVersion = deviceOSVersion;
            _IsSelected = false;
        }

        public static DeviceItem DeviceItemWithBackup(Backup backup)
        {
            // The as-cast gives null both for a UDID the device manager does not know and for a
            // non-iOS device.
            iOSDevice device = DeviceManager.getInstance().DeviceWithUDID(backup.DeviceUDID) as iOSDevice;
            if (device == null)
            {
                NORSANEX.Debugging.Mac.Error("Device with UDID " + backup.DeviceUDID + " is not an iOS device!");
                return null;
            }
            // Name and OS version come from the backup's records, not from the live device.
            return new DeviceItem(device, backup.DeviceName, backup.DeviceOSVersion);
        }

        public static DeviceItem DeviceItemWithDevice(NORSANEX.Device device)
        {
			iOSDevice iOSdevice = device as iOSDevice;
            if (iOSdevice == null)
            {
                NORSANEX.Debugging.Mac.Error("Device with UDID " + device.udid() + " is not an iOS device!");
                return null;
            }
			// Here the name and version are read live from the device.
			return new DeviceItem(iOSdevice, iOSdevice.name(), iOSdevice.productVersion());
        }
        #region INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void _NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }

}
