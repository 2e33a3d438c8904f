/*
 * Keeps a list of the portable devices the device manager reports. The manager is created once
 * from its COM class ID, and Refresh asks it to rescan, empties the list and adds one
 * PortableDevice per device ID string it returns.
 */
using System;
using PortableDeviceApiLib;

namespace NORSANEX.WPD {
    public class PortableDeviceCollection : System.Collections.ObjectModel.Collection<PortableDevice> {
        private readonly PortableDeviceManager _deviceManager;

        public PortableDeviceCollection() {
            _deviceManager = (PortableDeviceManager)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("0AF10CEC-2ECD-4B92-9581-34F6AE0637F3")));
        }

        public void Refresh() {
            _deviceManager.RefreshDeviceList();
            Clear();

            // A first GetDevices call with a one-slot buffer gives the device count. The array is
            // then sized to that count and filled by the second call.
            var devices = new string[1];
            uint count = 1;
            _deviceManager.GetDevices(ref devices[0], ref count);

            // With no devices, the collection is left empty.
            if (count == 0) {
                return;
            }

            devices = new string[count];
            _deviceManager.GetDevices(ref devices[0], ref count);

            foreach (var device in devices) {
                Add(new PortableDevice(device));
            }
        }
    }
}
