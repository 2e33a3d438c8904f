/*
 * Declares part of the Windows Portable Devices COM interfaces and structures, matched to the type
 * library by GUIDs and TypeIdentifier, so that object IDs can be enumerated and property values
 * read and written through COM.
 */
namespace PortableDeviceApiLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("10ECE955-CF41-4728-BFA0-41EEDF1BBF19"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumPortableDeviceObjectIDs
    {
        /// <summary>
        /// Enumeration step; pcFetched reports how many object IDs the call returned.
        /// </summary>
        void Next([In] uint cObjects, [MarshalAs(UnmanagedType.LPWStr)] out string pObjIDs, [In, Out] ref uint pcFetched);
    }

    [ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6848F6F2-3155-4F86-B6F5-263EEEAB3143")]
    public interface IPortableDeviceValues
    {
        /// <summary>
        /// Placeholder that fills unused vtable slots so GetValue and the later methods land on
        /// their native positions; removing or reordering members would shift every call.
        /// </summary>
        void _VtblGap1_3();
        void GetValue([In] ref _tagpropertykey key, out tag_inner_PROPVARIANT pValue);
        void SetStringValue([In] ref _tagpropertykey key, [In, MarshalAs(UnmanagedType.LPWStr)] string Value);
        void GetStringValue([In] ref _tagpropertykey key, [MarshalAs(UnmanagedType.LPWStr)] out string pValue);
        void _VtblGap2_19();
        void GetGuidValue([In] ref _tagpropertykey key, out Guid pValue);
    }

    /// <summary>
    /// Property key made of a format GUID and a property ID, passed by reference to the value
    /// getters and setters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), TypeIdentifier("1f001332-1a57-4934-be31-affc99f4ee0a", "PortableDeviceApiLib._tagpropertykey")]
    public struct _tagpropertykey
    {
        public Guid fmtid;
        public uint pid;
    }

    [StructLayout(LayoutKind.Sequential, Pack=8), TypeIdentifier("1f001332-1a57-4934-be31-affc99f4ee0a", "PortableDeviceApiLib.tag_inner_PROPVARIANT")]
    public struct tag_inner_PROPVARIANT
    {
        public ushort vt;
        public byte wReserved1;
        public byte wReserved2;
        public uint wReserved3;
        public __MIDL___MIDL_itf_PortableDeviceApi_0001_0000_0001 __MIDL____MIDL_itf_PortableDeviceApi_0001_00000001;
    }
}
