/*
 * Declares the user32 functions and flag constants the application calls for icon extraction,
 * window messages, system and popup menus, window display and DPI awareness. BringWindowToFront
 * combines the window display calls to restore and activate another process's main window.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX.Interop
{
    public static partial class User32
    {
        /// <summary>
        /// Icon handles written into phicon belong to the caller, who releases each with
        /// DestroyIcon.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern UInt32 PrivateExtractIcons([MarshalAs(UnmanagedType.LPTStr)] string lpszFile, int nIconIndex, int cxIcon, int cyIcon, IntPtr[] phicon, IntPtr[] piconid, int nIcons, int flags);

        /// <summary>
        /// SendMessage waits until the target window has handled the message, while PostMessage
        /// only queues it and returns.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, WMSG msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, WMSG msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern UInt32 GetMenuState(IntPtr hMenu, WMSYSCOMMAND_MSG uId, UInt32 uFlags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern Int32 EnableMenuItem(IntPtr hMenu, WMSYSCOMMAND_MSG uIDEnableItem, UInt32 uEnable);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool DrawMenuBar(IntPtr hWnd);

        /// <summary>
        /// With TPM_RETURNCMD the chosen command id is returned, or zero if the menu is dismissed.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int TrackPopupMenuEx(IntPtr hmenu, uint fuFlags, int x, int y, IntPtr hwnd, IntPtr lptpm);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern Boolean DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// The sequential layout matches the native struct sent with WM_COPYDATA, where cbData is
        /// the byte count of the block at lpData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public const UInt32 WM_SYSCOMMAND = 0x112;
        public const uint TPM_LEFTBUTTON = 0x0000;
        public const uint TPM_RIGHTBUTTON = 0x0002;
        public const uint TPM_RETURNCMD = 0x0100;
        /// <summary>
        /// MF_BYCOMMAND and MF_ENABLED are both zero, so they act as defaults when flags are
        /// combined with OR.
        /// </summary>
        public const UInt32 MF_BYCOMMAND = 0x00000000;
        public const UInt32 MF_BYPOSITION = 0x00000400;
        public const UInt32 MF_DISABLED = 0x00000002;
        public const UInt32 MF_ENABLED = 0x00000000;
        public const UInt32 MF_GRAYED = 0x00000001;

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool _ShowWindow(IntPtr hwnd, Int32 nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool IsWindowEnabled(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool SetProcessDPIAware();

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        private const Int32 SW_RESTORE = 9;

        /// <summary>
        /// Restores the main window of each running process of that name and brings it to the
        /// front.
        /// </summary>
        public static void BringWindowToFront(string processName)
        {
            // A name that matches no process yields an empty array, and the loop does nothing.
            foreach (var process in System.Diagnostics.Process.GetProcessesByName(processName))
            {
                IntPtr hWnd = process.MainWindowHandle;
                // A process with no main window reports a zero handle and is skipped.
                if (hWnd == IntPtr.Zero)
                    continue;
                // Restoring first makes a minimized window visible before it is activated.
                _ShowWindow(hWnd, SW_RESTORE);
                SetForegroundWindow(hWnd);
            }
        }
    }
}
