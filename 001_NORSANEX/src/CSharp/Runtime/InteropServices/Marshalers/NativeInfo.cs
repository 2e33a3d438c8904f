using System;
using System.Runtime.InteropServices;

namespace NORSANEX.CSharp.Runtime.InteropServices.Marshalers
{
    /// <summary>
    /// The block GenericStringMarshaler hands to native code for a string: its length in
    /// characters, its length in bytes, the encoded bytes and whether they are in the marshaler's
    /// encoding (else UTF-8).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeInfo
    {
        public Int32 StringLength;
        public Int32 DataLength;
        public IntPtr Data;
        [MarshalAs(UnmanagedType.I1)]
        public bool Converted;
    }
}
