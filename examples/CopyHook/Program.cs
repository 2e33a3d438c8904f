using System;
using System.IO;
using ShellExtCopyHandler;

// Does Windows Explorer's part for the folder copy hook: asks it about the copy of a plain folder
// and of the marker folders the app drags out, and prints its answers (6 lets the copy go on,
// 2 cancels it; for a marker folder the hook also tells a running app where it landed).
class Program
{
    static void Main()
    {
        var hook = new FolderCopyHook();
        var source = Path.Combine(Path.GetTempPath(), "source");
        var destination = Path.Combine(Path.GetTempPath(), "destination");
        foreach (var folder in new[] { "Photos", "DiskAid.drop", "DiskAid.paste" })
        {
            uint answer = hook.CopyCallback(IntPtr.Zero, FILEOP.Copy, 0, Path.Combine(source, folder),
                (uint)FileAttributes.Directory, Path.Combine(destination, folder), 0);
            Console.WriteLine("copy of {0} to {1}: {2}", folder, destination, answer);
        }
    }
}
