/*
 * Reads and edits a Windows Portable Devices device through the PortableDeviceApiLib COM classes.
 * _IsConnected guards Connect and Disconnect, so each opens or closes the device at most once per
 * state change. SerialNumber connects on its own and restores the earlier state, while GetContents
 * and DeleteFile use the device as they find it. GetContents walks the tree depth first from the
 * root object, and each object's name and content type come from a fresh property read through
 * _GetValues.
 */
using System;
using System.Runtime.InteropServices;
using PortableDeviceApiLib;

namespace NORSANEX.WPD {
    /// <summary>
    /// A device seen through Windows Portable Devices: open it with Connect, read its content tree
    /// from the root object "DEVICE", delete a file, and Disconnect.
    /// </summary>
    public class PortableDevice {
        private const string _RootObjectId = "DEVICE";
        /// <summary>
        /// PROPVARIANT type tag for a wide string pointer, the kind DeleteFile puts in pwszVal.
        /// </summary>
        private const ushort _VT_LPWSTR = 31;

        private static readonly Guid _DevicePropertiesFormat = new Guid("26D4979A-E643-4626-9E2B-736DC0C92FDC");
        private static readonly Guid _ObjectPropertiesFormat = new Guid("EF6B490D-5CD8-437A-AFFC-DA8B60EE4A3C");
        /// <summary>
        /// Property keys pair a format GUID with a property id; they are static fields, not
        /// readonly, because they are passed by ref.
        /// </summary>
        private static _tagpropertykey _SerialNumberKey = new _tagpropertykey { fmtid = _DevicePropertiesFormat, pid = 9 };
        private static _tagpropertykey _ObjectNameKey = new _tagpropertykey { fmtid = _ObjectPropertiesFormat, pid = 4 };
        private static _tagpropertykey _ContentTypeKey = new _tagpropertykey { fmtid = _ObjectPropertiesFormat, pid = 7 };
        /// <summary>
        /// Objects of these two content types are read as folders and descended into; every other
        /// type becomes a file.
        /// </summary>
        private static readonly Guid _FolderContentType = new Guid("27E2E392-A111-48E0-AB0C-E17705A05F85");
        private static readonly Guid _FunctionalObjectContentType = new Guid("99ED0160-17FF-4C44-9D98-1D7A6F941921");

        private readonly PortableDeviceClass _Device = new PortableDeviceClass();
        private bool _IsConnected;

        public PortableDevice(string deviceId) {
            DeviceId = deviceId;
        }

        public string DeviceId { get; private set; }

        /// <summary>
        /// Read from the device object; the device is opened for the read when it is not already.
        /// </summary>
        public string SerialNumber {
            get {
                // Remembered so that a device already open stays open after the read, and one
                // opened only for it is closed again, even when the read throws.
                bool wasConnected = _IsConnected;
                Connect();
                try {
                    string serial;
                    _GetValues(_RootObjectId).GetStringValue(ref _SerialNumberKey, out serial);
                    return serial;
                } finally {
                    if (!wasConnected) Disconnect();
                }
            }
        }

        public void Connect() {
            if (_IsConnected) return;
            // Opened with an empty client information set.
            _Device.Open(DeviceId, new PortableDeviceValuesClass());
            _IsConnected = true;
        }

        public void Disconnect() {
            if (!_IsConnected) return;
            _Device.Close();
            _IsConnected = false;
        }

        /// <summary>
        /// The whole content tree, with the device object as its root folder.
        /// </summary>
        public PortableDeviceObject GetContents() {
            var root = new PortableDeviceFolder(_RootObjectId, _RootObjectId);
            IPortableDeviceContent content;
            _Device.Content(out content);
            _ReadChildren(content, root);
            return root;
        }

        public void DeleteFile(PortableDeviceFile file) {
            IPortableDeviceContent content;
            _Device.Content(out content);

            // The id is copied into COM task memory for the PROPVARIANT and freed in the finally
            // block, whether Delete succeeds or throws.
            var id = new tag_inner_PROPVARIANT { vt = _VT_LPWSTR };
            id.__MIDL____MIDL_itf_PortableDeviceApi_0001_00000001.pwszVal = Marshal.StringToCoTaskMemUni(file.Id);
            try {
                IPortableDevicePropVariantCollection ids = new PortableDevicePropVariantCollectionClass();
                ids.Add(ref id);
                IPortableDevicePropVariantCollection results = null;
                // Flags 0; the per-object results collection is not read.
                content.Delete(0, ids, ref results);
            } finally {
                Marshal.FreeCoTaskMem(id.__MIDL____MIDL_itf_PortableDeviceApi_0001_00000001.pwszVal);
            }
        }

        private IPortableDeviceValues _GetValues(string objectId) {
            IPortableDeviceContent content;
            IPortableDeviceProperties properties;
            IPortableDeviceValues values;
            _Device.Content(out content);
            content.Properties(out properties);
            // Each call fetches the content and properties interfaces anew, and passes null for
            // the key list.
            properties.GetValues(objectId, null, out values);
            return values;
        }

        private void _ReadChildren(IPortableDeviceContent content, PortableDeviceFolder parent) {
            IEnumPortableDeviceObjectIDs objectIds;
            content.EnumObjects(0, parent.Id, null, out objectIds);

            string objectId;
            uint fetched = 0;
            while (true) {
                // Objects are fetched one at a time; the loop ends when a call yields none.
                objectIds.Next(1, out objectId, ref fetched);
                if (fetched == 0) break;

                var values = _GetValues(objectId);
                string name;
                Guid contentType;
                values.GetStringValue(ref _ObjectNameKey, out name);
                values.GetGuidValue(ref _ContentTypeKey, out contentType);

                // The subfolder is filled before it is added, so parent.Files receives it
                // complete.
                if (contentType == _FolderContentType || contentType == _FunctionalObjectContentType) {
                    var folder = new PortableDeviceFolder(objectId, name);
                    _ReadChildren(content, folder);
                    parent.Files.Add(folder);
                } else {
                    parent.Files.Add(new PortableDeviceFile(objectId, name));
                }
            }
        }
    }
}
