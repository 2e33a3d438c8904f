namespace RegisteredFilesTypes
{
    using System.Runtime.InteropServices;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// Class for getting file types and icons based on extensions
    /// </summary>
    public class FilesTypes
    {
        /// <summary>
        /// Store for registered files types/descriptions
        /// </summary>
        public Dictionary<string, string> fTypes;
        
        /// <summary>
        /// Store for registered files icons
        /// </summary>
        public Dictionary<string, Icon> fIcons;

        /// <summary>
        /// Constructor
        /// </summary>
        public FilesTypes()
        {
            // Init stores
            fTypes = new Dictionary<string, string>();
            fIcons = new Dictionary<string, Icon>();
        }

        /// <summary>
        /// Returns the icon for the specified file extension in the requested size.
        /// </summary>
        /// <param name="fileExt">Extension to get icon for, including '.', e.g. ".txt"</param>
        /// <param name="size">Size of the icon to get</param>
        /// <returns>Icon for file extension</returns>
        public Icon GetIcon(string fileExt, ShellIconSize size)
        {
            try
            {
                // The cache key joins the extension and the size name, e.g. ".txt" + "Small" gives
                // ".txtSmall", so each size of one extension is cached separately.
                if (fIcons.ContainsKey(fileExt + size.ToString()))
                {
                    return fIcons[fileExt + size.ToString()];
                }

                bool useSysIL = false;
                uint flags = Win32.SHGFI_ICON | Win32.SHGFI_USEFILEATTRIBUTES | 0x20u;
                switch (size)
                {
                    case ShellIconSize.Small: flags |= Win32.SHGFI_SMALLICON; break;
                    case ShellIconSize.Large: flags |= Win32.SHGFI_LARGEICON; break;
                    case ShellIconSize.System: flags |= 0x4u; break;
                    // ExtraLarge and Jumbo are not read from the hIcon field; the flag asks for
                    // the system image list index, which is then looked up in a larger list.
                    default: flags |= Win32.SHGFI_SYSICONINDEX; useSysIL = true; break;
                }

                // Create an empty temporary file with this extension
                string fileName = Path.GetTempPath() + Guid.NewGuid().ToString() + fileExt;

                // The file is closed at once so it exists but holds no handle while the shell
                // reads it.
                FileStream fs = File.Create(fileName);
                fs.Close();

                SHFILEINFO shfi = new SHFILEINFO();
                Win32.SHGetFileInfo(fileName, Win32.FILE_ATTRIBUTE_NORMAL, ref shfi,
                        (uint)Marshal.SizeOf(shfi), flags);

                IntPtr hIcon;
                if (!useSysIL)
                {
                    hIcon = shfi.hIcon;
                }
                else
                {
                    Guid iidImageList = new Guid("{46EB5926-582E-4017-9FDF-E8998DAA0950}");
                    // Only Jumbo picks SHIL_JUMBO; every other size reaching this branch, which is
                    // ExtraLarge, uses SHIL_EXTRALARGE.
                    int iImageListSize = size == ShellIconSize.Jumbo ? Win32.SHIL_JUMBO : Win32.SHIL_EXTRALARGE;
                    IntPtr hIL;

                    Win32.SHGetImageList(iImageListSize, ref iidImageList, out hIL);

                    hIcon = Win32.ImageList_GetIcon(hIL, shfi.iIcon.ToInt32(), 0);
                    Win32.DestroyIcon(shfi.hIcon);
                }

                // The returned Icon wraps the shell handle and is kept in the cache, so callers
                // share one instance per key.
                Icon icon = Icon.FromHandle(hIcon);

                // Add throws on a duplicate key; the ContainsKey check above keeps it unique on a
                // single thread.
                fIcons.Add(fileExt + size.ToString(), icon);

                // The temporary file is deleted only after a successful lookup; if anything above
                // throws, it stays in the temp folder.
                File.Delete(fileName);

                return icon;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the registered file type description on the computer for the file extension
        /// </summary>
        /// <param name="fileExt">Extension to get the type for, including '.', e.g. ".txt"</param>
        /// <returns>File type description</returns>
        public string GetFileType(string fileExt)
        {
            try
            {
                if (fTypes.ContainsKey(fileExt))
                {
                    return fTypes[fileExt];
                }

                SHFILEINFO shfi = new SHFILEINFO();

                // Create an empty temporary file with this extension
                string fileName = Path.GetTempPath() + Guid.NewGuid().ToString() + fileExt;

                FileStream fs = File.Create(fileName);
                fs.Close();

                Win32.SHGetFileInfo(fileName, Win32.FILE_ATTRIBUTE_NORMAL, ref shfi,
                        (uint)Marshal.SizeOf(shfi), Win32.SHGFI_USEFILEATTRIBUTES | Win32.SHGFI_TYPENAME);

                // The description is cached before the file is removed, so later calls for the
                // same extension skip creating a file.
                fTypes.Add(fileExt, shfi.szTypeName);

                File.Delete(fileName);

                return shfi.szTypeName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Icon sizes
    /// </summary>
    public enum ShellIconSize
    {
        Small = 0,
        Large = 1,
        ExtraLarge = 2,
        System = 3,
        Jumbo = 4
    }
}
