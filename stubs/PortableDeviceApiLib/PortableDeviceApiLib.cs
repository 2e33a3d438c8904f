// Stand-in for the Windows Portable Devices COM type library (PortableDeviceApi.dll), which only
// Windows has. It holds the members NORSANEX.WPD calls beside the interfaces that
// 001_NORSANEX/src/PortableDeviceApiLib already declares. No portable device is attached here: the
// manager lists none and a device cannot be opened.
namespace PortableDeviceApiLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The PROPVARIANT value union; vt of the enclosing PROPVARIANT says which member is set.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct __MIDL___MIDL_itf_PortableDeviceApi_0001_0000_0001
    {
        [FieldOffset(0)] public IntPtr pwszVal;
        [FieldOffset(0)] public uint ulVal;
    }

    public interface PortableDeviceManager
    {
        void RefreshDeviceList();
        void GetDevices(ref string pPnPDeviceIDs, ref uint pcPnPDeviceIDs);
    }

    public class PortableDeviceManagerClass : PortableDeviceManager
    {
        public void RefreshDeviceList() { }

        /// <summary>
        /// Unlike the Windows API, which puts the number of attached devices in the count and fills
        /// the ID buffer when one is given, this stub always sets the count to 0 and never touches
        /// the buffer.
        /// </summary>
        public void GetDevices(ref string pPnPDeviceIDs, ref uint pcPnPDeviceIDs)
        {
            pcPnPDeviceIDs = 0;
        }
    }

    public interface IPortableDevice
    {
        void Open(string pszPnPDeviceID, IPortableDeviceValues pClientInfo);
        void Content(out IPortableDeviceContent ppContent);
        void Close();
    }

    public class PortableDeviceClass : IPortableDevice
    {
        /// <summary>
        /// This stub always throws, while the Windows API opens the named device when it is
        /// attached.
        /// </summary>
        public void Open(string pszPnPDeviceID, IPortableDeviceValues pClientInfo)
        {
            throw new COMException("No portable device is attached: " + pszPnPDeviceID);
        }

        public void Content(out IPortableDeviceContent ppContent)
        {
            throw new COMException("The portable device is not open");
        }

        public void Close() { }
    }

    public interface IPortableDeviceContent
    {
        void EnumObjects(uint dwFlags, string pszParentObjectID, IPortableDeviceValues pFilter, out IEnumPortableDeviceObjectIDs ppEnum);
        void Properties(out IPortableDeviceProperties ppProperties);
        void Delete(uint dwOptions, IPortableDevicePropVariantCollection pObjectIDs, ref IPortableDevicePropVariantCollection ppResults);
    }

    public interface IPortableDeviceProperties
    {
        void GetValues(string pszObjectID, IPortableDeviceKeyCollection pKeys, out IPortableDeviceValues ppValues);
    }

    public interface IPortableDeviceKeyCollection
    {
    }

    public interface IPortableDevicePropVariantCollection
    {
        void Add(ref tag_inner_PROPVARIANT pValue);
    }

    public class PortableDevicePropVariantCollectionClass : IPortableDevicePropVariantCollection
    {
        private readonly List<tag_inner_PROPVARIANT> _Values = new List<tag_inner_PROPVARIANT>();

        public void Add(ref tag_inner_PROPVARIANT pValue)
        {
            _Values.Add(pValue);
        }
    }

    public class PortableDeviceValuesClass : IPortableDeviceValues
    {
        private readonly Dictionary<_tagpropertykey, string> _Strings = new Dictionary<_tagpropertykey, string>();

        void IPortableDeviceValues._VtblGap1_3() { }

        void IPortableDeviceValues._VtblGap2_19() { }

        /// <summary>
        /// GetValue and GetGuidValue always throw in this stub, even for a key set before, while
        /// the Windows API returns the value stored for the key.
        /// </summary>
        public void GetValue(ref _tagpropertykey key, out tag_inner_PROPVARIANT pValue)
        {
            throw new COMException("No value for the key " + key.fmtid + "/" + key.pid);
        }

        public void SetStringValue(ref _tagpropertykey key, string Value)
        {
            _Strings[key] = Value;
        }

        public void GetStringValue(ref _tagpropertykey key, out string pValue)
        {
            if (!_Strings.TryGetValue(key, out pValue))
                throw new COMException("No value for the key " + key.fmtid + "/" + key.pid);
        }

        public void GetGuidValue(ref _tagpropertykey key, out Guid pValue)
        {
            throw new COMException("No value for the key " + key.fmtid + "/" + key.pid);
        }
    }
}
