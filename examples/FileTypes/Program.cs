using System;
using RegisteredFilesTypes;

// Prints, for a few extensions, the file type name the Windows shell registers and whether it
// gave back an icon. It needs the Windows shell (shell32.dll).
class Program
{
    static void Main(string[] args)
    {
        var types = new FilesTypes();
        foreach (var extension in args.Length > 0 ? args : new[] { ".txt", ".jpg", ".mp3", ".pdf" })
        {
            Console.WriteLine("{0}: {1}, icon: {2}", extension, types.GetFileType(extension),
                types.GetIcon(extension, ShellIconSize.Small) != null ? "yes" : "no");
        }
    }
}
