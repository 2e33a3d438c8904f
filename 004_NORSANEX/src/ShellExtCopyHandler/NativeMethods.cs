/*
 * Exposes Shell32's SHChangeNotify with a long event id that is narrowed to the int the native
 * signature declares.
 */
using System;
using System.Runtime.InteropServices;

namespace ShellExtCopyHandler {
  class NativeMethods {

    [DllImport("Shell32.dll", EntryPoint = "SHChangeNotify")]
    private static extern void SHChangeNotifyNative(int wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

    public static void SHChangeNotify(long wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2) {
      // unchecked keeps the low 32 bits, so an id above int.MaxValue becomes its negative int bit
      // pattern instead of throwing OverflowException.
      SHChangeNotifyNative(unchecked((int)wEventId), uFlags, dwItem1, dwItem2);
    }
  }
}
