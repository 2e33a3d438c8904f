/*
 * Adds or removes the HKLM copy-hook registry key under Directory\ShellEx whose default value is
 * the handler's CLSID. When the key is new or has no default value, it offers to restart Explorer
 * so the handler gets loaded. The restart kills the first process whose module path ends with
 * explorer.exe and starts a new one from the Windows directory.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;

namespace ShellExtCopyHandler {
  class ShellExtReg {
    // Registers the shell extension.
    public static void RegisterShellExtFolderCopyHookHandler(String name, Guid clsid) {
      Boolean bRestartExplorer = false;

      if (String.IsNullOrEmpty(name)) {
        throw new ArgumentException("name must not be empty");
      }
      if (clsid == Guid.Empty) {
        throw new ArgumentException("clsid must not be empty");
      }

      String subKey = String.Format(@"Software\Classes\Directory\ShellEx\CopyHookHandlers\{0}", name);
      RegistryKey sKey = Registry.LocalMachine.OpenSubKey(subKey);

      // A restart is only offered when the handler was not registered before; updating an existing
      // default value does not prompt.
      if (sKey != null) {
        if (sKey.GetValue(null) == null) {
          bRestartExplorer = true;
        }
      }
      else {
        bRestartExplorer = true;
      }

      using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey)) {
        // The "B" format writes the GUID in braces, e.g. "{8f5051e0-8c45-440c-979b-bd5a1b709a2e}".
        key.SetValue(null, clsid.ToString("B"));
      }

      if (bRestartExplorer) {
        RestartWindowsExplorer();
      }
    }

    // Unregisters the shell extension.
    public static void UnregisterShellExtFolderCopyHookHandler(String name) {
      if (String.IsNullOrEmpty(name)) {
        throw new ArgumentException("name must not be null");
      }

      String subKey = String.Format(@"Software\Classes\Directory\ShellEx\CopyHookHandlers\{0}", name);
      // false means a missing key is not an error, so unregistering twice does not throw.
      Registry.LocalMachine.DeleteSubKeyTree(subKey, false);
    }

    public static void RestartWindowsExplorer() {
      // Answering No leaves Explorer running; the registry change is already written either way.
      var res = MessageBox.Show("Windows Explorer needs to be restarted to allow DiskAid drag & drop. Would you like to restart it now ?", "Restart Windows Explorer", MessageBoxButtons.YesNo);

      if (res == DialogResult.No) {
        return;
      }

      Process[] procs = Process.GetProcesses();
      foreach (var p in procs) {
        // Reading MainModule throws for processes this user cannot inspect; those are skipped.
        try {
          if (p.MainModule.FileName.ToLowerInvariant().EndsWith("explorer.exe")) {
            p.Kill();
            break;
          }
        }
        catch { }
      }

      // A failed start is ignored, so Explorer can be left stopped without any error being
      // reported.
      try {
        String path = string.Format("{0}\\{1}", Environment.GetEnvironmentVariable("WINDIR"), @"explorer.exe xxx");

        var startinfo = new ProcessStartInfo();
        startinfo.FileName = path;
        startinfo.UseShellExecute = true;
        Process P2 = new Process();
        P2.StartInfo = startinfo;
        P2.Start();
      }
      catch { }
    }
  }
}
