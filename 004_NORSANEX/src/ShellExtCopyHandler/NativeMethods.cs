using System;
using System.Runtime.InteropServices;

namespace ShellExtCopyHandler {
  class NativeMethods {

    [DllImport("Shell32.dll")]
    public static extern void SHChangeNotify(long wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);
  }
}
