/*
 * Imports GDI calls that free a GDI object handle and read a device context capability, such as
 * the LOGPIXELSX and LOGPIXELSY indexes below.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX.Interop
{
    public static class GDI32
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
    }

    /// <summary>
    /// The GetDeviceCaps indexes that are read.
    /// </summary>
    public enum DeviceCap
    {
        LOGPIXELSX = 88,
        LOGPIXELSY = 90
    }
}
