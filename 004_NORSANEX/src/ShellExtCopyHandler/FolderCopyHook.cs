/*
 * A COM-visible shell copy hook that Explorer calls for folder operations. When a folder named
 * "DiskAid.drop" or "DiskAid.paste" is copied, it cancels that copy and, on a new thread, sends
 * the destination's parent directory to every running process named DiskAid through
 * CopyDataMessage. All other operations are allowed. Registration writes the handler's CLSID
 * through ShellExtReg.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.IO;

using NORSANEX.Interop.WndProc;

namespace ShellExtCopyHandler {
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("8f5051e0-8c45-440c-979b-bd5a1b709a2e")]
  public class FolderCopyHook : ICopyHookW {

    private static DataMessageID _DropLocationMessageId;
    private static DataMessageID _PasteLocationMessageId;
    /// <summary>
    /// The two ids are looked up by name once and shared by all instances.
    /// </summary>
    static FolderCopyHook() {
      _DropLocationMessageId  = DataMessageID.GetDataMessageID("DropLocation");
      _PasteLocationMessageId = DataMessageID.GetDataMessageID("PasteLocation");
    }

    #region com
    /// <summary>
    /// Called during COM registration; the error is printed and rethrown so the registration fails.
    /// </summary>
    [ComRegisterFunction]
    public static void Register(Type t) {
      try {
        ShellExtReg.RegisterShellExtFolderCopyHookHandler("NORSANEXCopyHookHandler", t.GUID);
      }
      catch (Exception e) {
        Console.WriteLine(e.Message);
        throw;
      }
    }

    [ComUnregisterFunction]
    public static void Unregister(Type t) {
      try {
        ShellExtReg.UnregisterShellExtFolderCopyHookHandler("NORSANEXCopyHookHandler");
      }
      catch (Exception e) {
        Console.WriteLine(e.Message);
        throw;
      }
    }
    #endregion

    /// <summary>
    /// The returned DialogResult values match IDYES (6), which lets the shell continue, and
    /// IDCANCEL (2), which stops this copy.
    /// </summary>
    public uint CopyCallback(IntPtr hwnd, FILEOP fileOperation, uint flags, string srcFile, uint srcAttribs, string destFile, uint destAttribs) {
      DialogResult retval = DialogResult.Yes;
      try {
        if (fileOperation == FILEOP.Copy && (srcAttribs & (uint)FileAttributes.Directory) != 0) {
          string name = Path.GetFileName(srcFile);
          if (name == "DiskAid.drop") {
            retval = DialogResult.Cancel;
            // For a destination "D:\Work\DiskAid.drop" this sends "D:\Work", the folder the marker
            // was dropped into.
            _SendMessageToDiskAidASync(_DropLocationMessageId,  Path.GetDirectoryName(destFile));
          }
          else if (name == "DiskAid.paste") {
            retval = DialogResult.Cancel;
            _SendMessageToDiskAidASync(_PasteLocationMessageId, Path.GetDirectoryName(destFile));
          }
        }
      }
      catch { }

      return (uint)retval;
    }

    /// <summary>
    /// A separate thread keeps Explorer's callback from waiting, since SendMessage blocks until
    /// each target window answers.
    /// </summary>
    private void _SendMessageToDiskAidASync(DataMessageID messageId, string content) {
      var t = new Thread(() => this._SendMessageToDiskAid(messageId, content));
      t.Start();
    }

    private void _SendMessageToDiskAid(DataMessageID messageId, string content) {
      var procs = Process.GetProcessesByName("DiskAid");
      if (procs.Length > 0) {
        foreach (var p in procs) {
          CopyDataMessage.SendMessage(p.MainWindowHandle, messageId, content);
        }
      }
    }
  }
}
