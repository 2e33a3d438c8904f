/*
 * Declares the shell32 calls and structures used to read file type names and icons, pull icons out
 * of files and run shell verbs. SHGetFileInfo fills an SHFILEINFO whose size is passed as
 * cbFileInfo, and uFlags chooses what is filled, such as SHGFI_ICON or SHGFI_TYPENAME. With
 * SHGFI_USEFILEATTRIBUTES the path need not exist, and dwFileAttributes is taken as the file's
 * attributes.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX.Interop
{
    public static class Shell32
    {
        public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        public const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

        public const uint SHGFI_ICON = 0x000000100;
        public const uint SHGFI_TYPENAME = 0x000000400;
        public const uint SHGFI_SMALLICON = 0x000000001;
        public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;

        public const int SHIL_EXTRALARGE = 0x2;
        public const int SHIL_JUMBO = 0x4;

        /// <summary>
        /// iIcon is read through a property so that the fields keep the native layout on 32 and
        /// 64 bit alike.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            private int _iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;

            public IntPtr iIcon { get { return new IntPtr(_iIcon); } }
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("shell32.dll", EntryPoint = "SHGetImageList")]
        public static extern int SHGetImageList(int iImageList, ref Guid riid, out IntPtr ppv);

        /// <summary>
        /// Fills the given arrays with up to nIcons handles, starting at nIconIndex; either array
        /// may be null, and each handle received must later be freed with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern int ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, int nIcons);

        [Flags]
        public enum SEE_MASK : uint
        {
            CLASSNAME = 0x00000001,
            INVOKEIDLIST = 0x0000000C
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHELLEXECUTEINFO
        {
            /// <summary>
            /// Must hold the structure's size (Marshal.SizeOf) before ShellExecuteEx is called,
            /// which reads it to know the layout.
            /// </summary>
            public int cbSize;
            public SEE_MASK fMask;
            public IntPtr hwnd;
            public string lpVerb;
            public string lpFile;
            public string lpParameters;
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            /// <summary>
            /// Read only when fMask includes CLASSNAME.
            /// </summary>
            public string lpClass;
            public IntPtr hkeyClass;
            public uint dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);
    }
}
