/*
 * Asks the Windows shell, through Shell32 SHGetFileInfo, for file icons and type names, and
 * deletes directory trees. For the extension-based lookups, it creates an empty temporary file
 * with a GUID name and that extension. It queries the shell for that file, deletes it and caches
 * the answer in a static dictionary, so each extension (and size) costs one shell call per
 * process. Icon and type lookups catch every exception and return a question-mark system icon or
 * an empty string instead.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;

using NORSANEX.Interop;
using NORSANEX.CSharp;




namespace NORSANEX.Helpers
{
    /// <summary>
	/// Useful file system methods
	/// </summary>
	public class FileSystemUtils
	{
        /// <summary>
        /// Selects how IconForPath queries the shell: Small and Large through SHGetFileInfo flags,
        /// System through the shell icon size flag, ExtraLarge and Jumbo through the system image
        /// list; the numeric values are never passed to the shell.
        /// </summary>
        public enum ShellIconSize
        {
            Small       = 0,
            Large       = 1,
            ExtraLarge  = 2,
            System      = 3,
            Jumbo       = 4,
        }

        /// <summary>
        /// Static caches with no locking; type names are keyed by extension, icons by extension
        /// plus size name.
        /// </summary>
        static Dictionary<string, string> _FileTypes            = new Dictionary<string, string>();
        static Dictionary<string, Icon> _FileIcons              = new Dictionary<string, Icon>();

        public static Icon IconForFileExtension(string fileExtension, ShellIconSize iconSize, uint fileAttribute = Shell32.FILE_ATTRIBUTE_NORMAL)
	    {
            try
            {
                // Key example: ".txt" with Large gives ".txtLarge"; a cached Icon is returned as
                // the same instance to every caller.
                if (_FileIcons.ContainsKey(fileExtension + iconSize.ToString()))
                    return _FileIcons[fileExtension + iconSize.ToString()];

                String path = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + fileExtension;

                FileStream fileTemp = File.Create(path);
                fileTemp.Close();
                // IconForPath catches its own errors, so a failure there yields the fallback icon,
                // which is then cached under this key too.
                Icon ret = IconForPath(path, iconSize, fileAttribute);

                _FileIcons.Add(fileExtension + iconSize.ToString(), ret);
                File.Delete(path);

                return ret;
            }
            catch
            {
                return _EmptyIcon();
            }
        }

        public static string FileTypeForExtension(string fileExtension)
        {
            try
            {
                if (_FileTypes.ContainsKey(fileExtension))
                    return _FileTypes[fileExtension];

                String path = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + fileExtension;

                FileStream fileTemp = File.Create(path);
                fileTemp.Close();
                string ret = FileTypeForPath(path);

                _FileTypes.Add(fileExtension, ret);
                File.Delete(path);

                return ret;
            }
            catch
            {
                return "";
            }
        }

        public static Icon IconForPath(string path, ShellIconSize size, uint fileAttribute = Shell32.FILE_ATTRIBUTE_NORMAL)
        {
            try
            {
                if(size == ShellIconSize.Jumbo || size == ShellIconSize.ExtraLarge)
                {
                    //Jumbo not available on WinXP
                    if(CSharp.Windows.Application.IsWinXP())
                        size    = ShellIconSize.Large;
                }

                IntPtr hIcon = new IntPtr();
                Shell32.SHFILEINFO shinfo = new Shell32.SHFILEINFO();
                bool useSysIconList = false;

                // SHGFI_USEFILEATTRIBUTES makes the shell answer from the name's extension and
                // fileAttribute instead of reading the file, which is why an empty temporary file,
                // or the directory attribute in IconForDirectory, is enough.
                uint fileInfoFlags = Shell32.SHGFI_ICON | 32/*SHGFI_ADDOVERLAYS*/ | Shell32.SHGFI_USEFILEATTRIBUTES;

                switch(size)
                {
                    case ShellIconSize.Small:
                         fileInfoFlags |= Shell32.SHGFI_SMALLICON;
                        break;

                    case ShellIconSize.Large:
                        //By Default no extra flags needed
                        break;

                    case ShellIconSize.System:
                        fileInfoFlags |= 4;/*SHGFI_SHELLICONSIZE*/
                        break;

                    // On this path only the icon index in shinfo.iIcon is used; the image list
                    // supplies the larger bitmap.
                    default: //Extra Large or Jumbo
                        fileInfoFlags |= 16384;/*SHGFI_SYSICONINDEX*/
                        useSysIconList = true;
                        break;
                }

                Shell32.SHGetFileInfo(path, fileAttribute, ref shinfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(shinfo), fileInfoFlags);

                if(!useSysIconList)
                {
                    //Small and Large icons
                    hIcon    = shinfo.hIcon;
                }
                else
                {
                    System.Guid iidImageList    = new System.Guid("46EB5926-582E-4017-9FDF-E8998DAA0950");
                    IntPtr    imgListHandle;

                    //For Extra Large and Jumbo version use the sytem icon list...
                    int iSysImgListIndex = size == ShellIconSize.Jumbo ?
                                                Shell32.SHIL_JUMBO :
                                                Shell32.SHIL_EXTRALARGE;

                    // The GUID is the interface identifier requested from SHGetImageList; the
                    // returned handle is passed straight to ImageList_GetIcon.
                    Shell32.SHGetImageList(iSysImgListIndex, ref iidImageList, out imgListHandle);

                    //Load the icon from the ImageList...
                    hIcon    = COMCTL32.ImageList_GetIcon(imgListHandle, shinfo.iIcon.ToInt32(), 0);
                    // SHGFI_ICON still created an icon in shinfo.hIcon here, so it is released
                    // because only the image-list icon is kept.
                    User32.DestroyIcon(shinfo.hIcon);
                }

                Icon ret = Icon.FromHandle(hIcon);

                // Icon.FromHandle does not take ownership of the handle; the clone is what is
                // returned, so the native handle can be destroyed next.
                ret = ret.Clone() as Icon;

                User32.DestroyIcon(hIcon);

                return ret;
            }
            catch
            {
                return _EmptyIcon();
            }
        }

        public static Icon IconForDirectory(string path, ShellIconSize size)
        {
            // Same lookup with the directory attribute, so the shell returns a folder icon for the
            // path.
            return IconForPath(path, size, Shell32.FILE_ATTRIBUTE_DIRECTORY);
        }

        static Icon _EmptyIcon()
        {
            return SystemIcons.Question;
        }

        public static string FileTypeForPath(string path, uint fileAttribute = Shell32.FILE_ATTRIBUTE_NORMAL)
        {
            try
            {
                Shell32.SHFILEINFO  shinfo  = new Shell32.SHFILEINFO();

                //Use the commute flags of text type icons from the system:
                //SHGFI_TYPENAME    : Retrive the type
                uint fileInfoFlags  = Shell32.SHGFI_TYPENAME | Shell32.SHGFI_USEFILEATTRIBUTES;

                // szTypeName receives the shell's type description; without SHGFI_ICON no icon
                // handle is created that would need freeing.
                Shell32.SHGetFileInfo(path, fileAttribute, ref shinfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(shinfo), fileInfoFlags);
     
                return shinfo.szTypeName;
            }
            catch
            {
                return "";
            }
        }

        public static void DeleteDirectory(string path)
        {
            // Listing happens outside the try, so a missing or unreadable path throws to the
            // caller.
            string[] files                  = Directory.GetFiles(path);
            string[] dirs                   = Directory.GetDirectories(path);

            try
            {
                foreach (string file in files)
                {
                    // Clearing attributes first lets read-only files be deleted.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }

                foreach (string dir in dirs)
                {
                    DeleteDirectory(dir);
                }

                // Files and subdirectories are gone by now, so a non-recursive delete suffices;
                // any error inside the try ends the walk silently and leaves the rest in place.
                Directory.Delete(path, false);
            }
            catch
            {
            }
        }
    }
}
