/*
 * Gets an icon handle for entry i of a native image list.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX.Interop
{
    public static class COMCTL32
    {
        [DllImport("comctl32.dll")]
        public static extern IntPtr ImageList_GetIcon(IntPtr himl, int i, int flags);
    }
}
