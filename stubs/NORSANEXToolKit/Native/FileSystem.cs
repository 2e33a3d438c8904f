// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the file
// systems. The stand-in device's file system is its folder; the computer's is the local disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace NORSANEX.Native
{
    /// <summary>
    /// File and folder work on real paths, shared by the device and computer file systems.
    /// </summary>
    internal static class Files
    {
        public static bool Exists(string path) { return File.Exists(path) || Directory.Exists(path); }

        public static ulong Size(string path)
        {
            if (File.Exists(path))
                return (ulong)new FileInfo(path).Length;
            if (Directory.Exists(path))
                return (ulong)Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
            return 0;
        }

        public static string Missing(string path) { return "No such file or folder: " + path; }

        /// <summary>
        /// Copies a file or a whole folder to the target path, reporting each file copied.
        /// </summary>
        public static void Copy(string source, string target, bool overwrite, Action<string> copied)
        {
            if (Directory.Exists(source))
            {
                Directory.CreateDirectory(target);
                foreach (var entry in Directory.EnumerateFileSystemEntries(source))
                    Copy(entry, Path.Combine(target, Path.GetFileName(entry)), overwrite, copied);
            }
            else if (File.Exists(source))
            {
                if (File.Exists(target) && !overwrite)
                    return;
                File.Copy(source, target, true);
                copied(source);
            }
            else
                throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), Missing(source));
        }

        public static void Remove(string path)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            else if (File.Exists(path))
                File.Delete(path);
            else
                throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), Missing(path));
        }

        public static void Move(string source, string target)
        {
            if (!Exists(source))
                throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), Missing(source));
            if (Exists(target))
                throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), "An item named so already exists: " + target);
            if (Directory.Exists(source))
                Directory.Move(source, target);
            else
                File.Move(source, target);
        }

        public static long UnixTime(System.DateTime utc) { return (long)(utc - new System.DateTime(1970, 1, 1)).TotalSeconds; }
    }

    /// <summary>
    /// A partition of the stand-in device: device paths ("/a/b") are paths under its folder.
    /// </summary>
    internal class iOSFSManager : NObject
    {
        public const int OverwriteModeOverwrite = 1;
        private const int _NotStarted = -1;

        public readonly iOSDevice Device;
        public readonly string User;
        public readonly string AppBundleID;
        public readonly string Root;

        public iOSFSManager(iOSDevice device, string user, string appBundleID)
        {
            Device = device;
            User = user;
            AppBundleID = appBundleID;
            Root = user == NORSANEXToolKitPINVOKE.USERNAME_APPS_get()
                ? Path.Combine(device.Folder, "Applications", appBundleID ?? "")
                : device.Folder;
            Set("appBundleID", appBundleID ?? "");
        }

        /// <summary>
        /// The real path of a device path (a folder's without its last '/', so a parent's URL names
        /// it as its children's do); a path that climbs out of the partition gives its root.
        /// </summary>
        public string Local(string path)
        {
            string full = Path.GetFullPath(Path.Combine(Root, (path ?? "").TrimStart('/', '\\'))).TrimEnd(Path.DirectorySeparatorChar);
            return full.StartsWith(Root, StringComparison.Ordinal) ? full : Root;
        }

        public string DevicePath(string local)
        {
            return "/" + local.Substring(Root.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
        }

        public iOSDevice iOSDevice() { return Device; }

        // ---------------------------------------------------------------- queries

        private static T _Query<T>(Error error, string path, bool found, T value)
        {
            if (!found && error != null)
                error.setInfo(NORSANEXToolKitPINVOKE.iOSFSManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), Files.Missing(path));
            return value;
        }

        public bool exists(string path, Error error = null) { return Files.Exists(Local(path)); }
        public bool isDirectory(string path, Error error = null) { return Directory.Exists(Local(path)); }
        public bool isRegularFile(string path, Error error = null) { return File.Exists(Local(path)); }
        public bool isSymlink(string path, Error error = null) { return false; }
        public ulong itemSize(string path, Error error = null) { return _Query(error, path, exists(path), Files.Size(Local(path))); }
        public ulong itemSize(Vector paths, Error error = null) { return (ulong)paths.Items.Sum(p => (decimal)itemSize((string)p, error)); }
        public ulong childrenCount(string path, Error error = null) { return isDirectory(path) ? (ulong)Directory.EnumerateFileSystemEntries(Local(path)).Count() : 0; }
        public long modificationTime(string path, Error error = null) { return _Query(error, path, exists(path), Files.UnixTime(File.GetLastWriteTimeUtc(Local(path)))); }
        public long creationTime(string path, Error error = null) { return _Query(error, path, exists(path), Files.UnixTime(File.GetCreationTimeUtc(Local(path)))); }
        public ulong totalBytes(Error error = null) { return Device.totalDiskSpace(); }
        public ulong freeBytes(Error error = null) { return Device.availableDiskSpace(); }

        public Vector directoryChildren(string path, Error error = null)
        {
            if (!_Query(error, path, isDirectory(path), true))
                return new Vector();
            return new Vector(Directory.EnumerateFileSystemEntries(Local(path)).OrderBy(e => e, StringComparer.Ordinal).Select(e => (object)Path.GetFileName(e)));
        }

        public Vector directoryChildrenWithInfo(string path, Error error = null)
        {
            return new Vector(directoryChildren(path, error).Items.Select(name => (object)StorageItem(path.TrimEnd('/') + "/" + name)));
        }

        public StorageItem StorageItem(string path)
        {
            return new StorageItem(Native.StorageItem.DeviceUrl(Device, User, AppBundleID, path));
        }

        public AutoPointer storageItem(string path, Error error = null) { return new AutoPointer(_Query(error, path, exists(path), StorageItem(path))); }

        // ---------------------------------------------------------------- operations

        private AutoPointer _Run(string className, int type, string title, int runType, Action<Operation> work)
        {
            var operation = new Operation(className, type, title, work);
            if (runType != _NotStarted)
                operation.Run(runType);
            return new AutoPointer(operation);
        }

        private AutoPointer _Copy(IEnumerable<KeyValuePair<string, string>> pairs, int overwriteMode, int runType, bool intoFolder)
        {
            var list = pairs.ToList();
            return _Run("Operation", Operation.TypeFileTransfer, "Copy", runType, op =>
            {
                ulong total = (ulong)list.Sum(p => (decimal)Files.Size(p.Key)), done = 0;
                op.Set("totalItems", (ulong)list.Count);
                op.Set("totalBytes", total);
                op.Set("destinationFilenames", new Vector());
                foreach (var pair in list)
                {
                    string target = intoFolder ? Path.Combine(pair.Value, Path.GetFileName(pair.Key.TrimEnd(Path.DirectorySeparatorChar))) : pair.Value;
                    Files.Copy(pair.Key, target, overwriteMode != 3, file =>
                    {
                        done += Files.Size(file);
                        op.Set("processedBytes", done);
                        op.Progress(done, total, Path.GetFileName(file));
                    });
                    op.Set("currentItem", (ulong)op.Number("currentItem") + 1);
                    op.Set("destinationPath", Path.GetDirectoryName(target));
                    ((Vector)op.Get("destinationFilenames")).addObject(target);
                }
            });
        }

        public AutoPointer copyToComputer(string itemPath, string destinationPath, int overwriteMode = OverwriteModeOverwrite, int runType = Operation.RunTypeSync, bool ignoreInternalErrors = false)
        {
            return _Copy(new[] { new KeyValuePair<string, string>(Local(itemPath), destinationPath) }, overwriteMode, runType, true);
        }

        public AutoPointer copyToComputer(Map paths, int overwriteMode = OverwriteModeOverwrite, int runType = Operation.RunTypeSync, bool ignoreInternalErrors = false)
        {
            return _Copy(paths.Items.Select(p => new KeyValuePair<string, string>(Local((string)p.Key), (string)p.Value)), overwriteMode, runType, true);
        }

        public AutoPointer copyItemToComputer(string itemPath, string targetItemPath, int copyType = 0, int runType = Operation.RunTypeSync, bool ignoreInternalErrors = false)
        {
            return _Copy(new[] { new KeyValuePair<string, string>(Local(itemPath), targetItemPath) }, OverwriteModeOverwrite, runType, false);
        }

        public AutoPointer copyFromComputer(string itemPath, string destinationPath, int overwriteMode = OverwriteModeOverwrite, int runType = Operation.RunTypeSync, bool ignoreInternalErrors = false)
        {
            return _Copy(new[] { new KeyValuePair<string, string>(itemPath, Local(destinationPath)) }, overwriteMode, runType, true);
        }

        public AutoPointer copyFromComputer(Map paths, int overwriteMode = OverwriteModeOverwrite, int runType = Operation.RunTypeSync, bool ignoreInternalErrors = false)
        {
            return _Copy(paths.Items.Select(p => new KeyValuePair<string, string>((string)p.Key, Local((string)p.Value))), overwriteMode, runType, true);
        }

        public AutoPointer copyItemFromComputer(string itemPath, string targetItemPath, int copyType = 0, int runType = Operation.RunTypeSync, bool ignoreInternalErrors = false)
        {
            return _Copy(new[] { new KeyValuePair<string, string>(itemPath, Local(targetItemPath)) }, OverwriteModeOverwrite, runType, false);
        }

        public AutoPointer createDirectory(string path, int runType = Operation.RunTypeSync)
        {
            return createDirectory(new Vector(new object[] { path }), runType);
        }

        public AutoPointer createDirectory(string directoryName, string path, int runType = Operation.RunTypeSync)
        {
            return createDirectory(path.TrimEnd('/') + "/" + directoryName, runType);
        }

        public AutoPointer createDirectory(Vector paths, int runType = Operation.RunTypeSync)
        {
            return _Run("Operation", Operation.TypeInternal, "New folder", runType, op =>
            {
                foreach (string path in paths.Items)
                {
                    if (Files.Exists(Local(path)))
                        throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), "An item named so already exists: " + path);
                    Directory.CreateDirectory(Local(path));
                }
            });
        }

        public AutoPointer rename(string sourcePath, string targetPath, int runType = Operation.RunTypeSync)
        {
            var paths = new Map();
            paths.Items[sourcePath] = targetPath;
            return rename(paths, runType);
        }

        public AutoPointer rename(Map paths, int runType = Operation.RunTypeSync)
        {
            return _Run("Operation", Operation.TypeInternal, "Rename", runType, op =>
            {
                foreach (var pair in paths.Items)
                    Files.Move(Local((string)pair.Key), Local((string)pair.Value));
            });
        }

        public AutoPointer remove(string path, int runType = Operation.RunTypeSync)
        {
            return remove(new Vector(new object[] { path }), runType);
        }

        public AutoPointer remove(Vector paths, int runType = Operation.RunTypeSync)
        {
            return _Run("Operation", Operation.TypeInternal, "Delete", runType, op =>
            {
                foreach (string path in paths.Items)
                    Files.Remove(Local(path));
            });
        }

        public AutoPointer readDirectoryWithInfo(string path, int runType = _NotStarted)
        {
            return _Run("iOSFSOperationReadDirectoryWithInfos", Operation.TypeInternal, "Read folder", runType, op =>
            {
                op.Set("path", path);
                if (!isDirectory(path))
                    throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), Files.Missing(path));
                op.Set("children", directoryChildrenWithInfo(path));
            });
        }

        public AutoPointer readDirectory(string path, int runType = _NotStarted)
        {
            return _Run("iOSFSOperationReadDirectory", Operation.TypeInternal, "Read folder", runType, op =>
            {
                op.Set("path", path);
                if (!isDirectory(path))
                    throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), Files.Missing(path));
                op.Set("children", directoryChildren(path));
            });
        }

        public AutoPointer itemInfo(string path, int runType = _NotStarted)
        {
            return _Run("iOSFSOperationGetItemInfo", Operation.TypeInternal, "Get info", runType, op =>
            {
                if (!exists(path))
                    throw new OperationError(NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.iOSFSOperation_ErrorCodeProcessOperation_get(), Files.Missing(path));
                op.Set("storageItem", StorageItem(path));
            });
        }

        public AutoPointer size(string path, int runType = _NotStarted)
        {
            return size(new Vector(new object[] { path }), runType);
        }

        public AutoPointer size(Vector paths, int runType = _NotStarted)
        {
            return _Run("iOSFSOperationGetItemSize", Operation.TypeInternal, "Get size", runType, op =>
            {
                op.Set("size", itemSize(paths));
            });
        }

        public AutoPointer deviceInfo(int runType = _NotStarted)
        {
            return _Run("iOSFSOperationGetDeviceInfo", Operation.TypeInternal, "Get device info", runType, op =>
            {
                op.Set("deviceModel", Device.Text("productType"));
                op.Set("fsTotalBytes", totalBytes());
                op.Set("fsFreeBytes", freeBytes());
                op.Set("fsBlockSize", (ulong)4096);
            });
        }
    }

    /// <summary>
    /// An item of a file system, named by its URL: "file:///path" on the computer,
    /// "mobile://user[:app]@udid/path" on the device, "icloud:///path" in the iCloud folder.
    /// </summary>
    internal class StorageItem : NObject
    {
        public const int KindFile = 1, KindDirectory = 2;
        public const int FSTypeLocal = 1, FSTypeiOS = 2;
        public const int SpecialFolderNo = 0, SpecialFolderRoot = 1, SpecialFolderApps = 3, SpecialFolderApp = 4;
        public const int StatusStarted = 1, StatusEnded = 3;

        private static readonly StorageManager _LocalStorage = new StorageManager("StorageManager", null, NORSANEXToolKitPINVOKE.SCHEME_LOCAL_get() + ":///");

        public readonly iOSFSManager FS;
        public readonly string LocalPath;
        private Vector _Children = new Vector();
        private bool _Loading;

        public static string DeviceUrl(iOSDevice device, string user, string appBundleID, string path)
        {
            return NORSANEXToolKitPINVOKE.SCHEME_MOBILE_get() + "://" + user + (string.IsNullOrEmpty(appBundleID) ? "" : ":" + appBundleID)
                + "@" + device.udid().ToLowerInvariant() + "/" + (path ?? "").TrimStart('/');
        }

        public StorageItem() : this(NORSANEXToolKitPINVOKE.SCHEME_LOCAL_get() + ":///") { }

        public StorageItem(iOSDevice device) : this(DeviceUrl(device, NORSANEXToolKitPINVOKE.USERNAME_MEDIA_get(), null, "")) { }

        public StorageItem(iOSFSManager fs, string path) : this(DeviceUrl(fs.Device, fs.User, fs.AppBundleID, path)) { }

        public StorageItem(string url)
        {
            var uri = new Uri(url.StartsWith("unc:") ? "file://" + url.Substring("unc:///".Length) : url);
            string path = Uri.UnescapeDataString(uri.AbsolutePath);
            if (uri.Scheme == NORSANEXToolKitPINVOKE.SCHEME_MOBILE_get())
            {
                var device = DeviceManager.DeviceWithUDID(uri.Host);
                if (device == null)
                    throw new ArgumentException("No device of UDID " + uri.Host + " is attached");
                string[] user = Uri.UnescapeDataString(uri.UserInfo).Split(':');
                FS = device.FSManager(user[0] == "" ? NORSANEXToolKitPINVOKE.USERNAME_MEDIA_get() : user[0], user.Length > 1 ? user[1] : null);
                LocalPath = FS.Local(path);
                path = FS.DevicePath(LocalPath);
                Set("url", DeviceUrl(device, FS.User, FS.AppBundleID, path));
                Set("device", device);
                Set("fsType", FSTypeiOS);
                Set("appBundleID", FS.AppBundleID ?? "");
                Set("specialFolder", path != "/" ? SpecialFolderNo : FS.AppBundleID != null ? SpecialFolderApp : FS.User == NORSANEXToolKitPINVOKE.USERNAME_APPS_get() ? SpecialFolderApps : SpecialFolderRoot);
            }
            else if (uri.Scheme == NORSANEXToolKitPINVOKE.SCHEME_ICLOUD_get())
            {
                LocalPath = Path.Combine(iCloudManager.getInstance().Folder, path.TrimStart('/'));
                Set("url", uri.Scheme + "://" + path);
                Set("fsType", FSTypeLocal);
                Set("specialFolder", SpecialFolderNo);
            }
            else
            {
                LocalPath = uri.IsUnc ? uri.LocalPath : path;
                Set("url", NORSANEXToolKitPINVOKE.SCHEME_LOCAL_get() + "://" + (LocalPath.StartsWith("/") ? "" : "/") + LocalPath.Replace('\\', '/'));
                Set("fsType", FSTypeLocal);
                Set("specialFolder", SpecialFolderNo);
            }
            Set("path", path);
            Set("absolutePath", LocalPath);
            Set("realPath", LocalPath);
            Set("udid", Text("url"));
            Set("name", path.Trim('/') == "" && Get("device") != null ? ((iOSDevice)Get("device")).name() : Path.GetFileName(path.TrimEnd('/')));
            Set("extension", Path.GetExtension(path).TrimStart('.'));
            Set("level", (uint)path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Set("readable", true);
            Set("writable", true);
            Set("editable", path.Trim('/') != "");
            _ReadInfo();
        }

        private void _ReadInfo()
        {
            bool directory = Directory.Exists(LocalPath);
            Set("kind", directory ? KindDirectory : File.Exists(LocalPath) ? KindFile : 0);
            Set("size", directory ? 0UL : Files.Size(LocalPath));
            Set("modificationTime", Files.Exists(LocalPath) ? Files.UnixTime(File.GetLastWriteTimeUtc(LocalPath)) : 0L);
            Set("creationTime", Files.Exists(LocalPath) ? Files.UnixTime(File.GetCreationTimeUtc(LocalPath)) : 0L);
            Set("totalChildren", directory ? (ulong)Directory.EnumerateFileSystemEntries(LocalPath).Count() : 0UL);
        }

        public bool exists() { return Files.Exists(LocalPath); }
        public bool isDirectory() { return Directory.Exists(LocalPath); }
        public bool isRegularFile() { return File.Exists(LocalPath); }
        public bool isSymlink() { return false; }
        public ulong childrenSize() { return Files.Size(LocalPath); }
        public bool rootPathForApps() { return Config.getInstance().rootPathForiOSApps(); }

        /// <summary>
        /// The storage the item is shown in: the camera roll or the photo library for the items of
        /// their folders (as their storages name them), else the device's, iCloud's, an iPod's (in
        /// its mount folder) or the computer's.
        /// </summary>
        public StorageManager storageManager()
        {
            var device = Get("device") as iOSDevice;
            if (device == null)
                return Text("url").StartsWith(NORSANEXToolKitPINVOKE.SCHEME_ICLOUD_get() + ":") ? iCloudManager.getInstance().storageManager() : DeviceManager.iPodStorage(LocalPath) ?? _LocalStorage;
            string path = Text("path").TrimEnd('/') + "/";
            if (FS.User == NORSANEXToolKitPINVOKE.USERNAME_ROOT_get() && path.StartsWith(PhotoManager.CameraRollFolder + "/"))
                return device.storageCameraRollManager();
            if (FS.User == NORSANEXToolKitPINVOKE.USERNAME_ROOT_get() && path.StartsWith(PhotoManager.PhotoLibraryFolder + "/"))
                return device.storagePhotoLibraryManager();
            return device.storageManager();
        }

        public AutoPointer iOSFSManager() { return new AutoPointer(FS); }

        public StorageItem Child(string name)
        {
            string url = Text("url");
            return new StorageItem(url.TrimEnd('/') + "/" + Uri.EscapeDataString(name));
        }

        public StorageItem parentStorageItem()
        {
            string path = Text("path").TrimEnd('/');
            if (path == "")
                return null;
            string url = Text("url");
            return new StorageItem(url.Substring(0, url.TrimEnd('/').LastIndexOf('/') + 1));
        }

        public Vector parents()
        {
            var parents = new List<object>();
            for (var parent = parentStorageItem(); parent != null; parent = parent.parentStorageItem())
                parents.Insert(0, parent);
            return new Vector(parents);
        }

        public Vector children() { lock (this) return new Vector(_Children); }
        public bool loadingInProgress() { lock (this) return _Loading; }
        public void clearChildren() { lock (this) _Children = new Vector(); }
        public void clearData() { clearChildren(); }
        public void stopLoading() { }

        /// <summary>
        /// Reads the children now; an item that is not a folder gives none and fills the error.
        /// The camera roll's root (its view shows no folders) has its photos, from any depth.
        /// </summary>
        public Vector getChildrenSync(Error error = null)
        {
            _ReadInfo();
            Vector children;
            if (!isDirectory())
            {
                Error.Fill(error, new Error(NORSANEXToolKitPINVOKE.StorageManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), Files.Missing(Text("path"))));
                children = new Vector();
            }
            else if (FS != null && FS.User == NORSANEXToolKitPINVOKE.USERNAME_ROOT_get() && Text("path") == PhotoManager.CameraRollFolder)
                children = new Vector(Directory.GetFiles(LocalPath, "*", SearchOption.AllDirectories).Where(PhotoManager.IsPhoto).OrderBy(f => f, StringComparer.Ordinal)
                    .Select(f => (object)Child(f.Substring(LocalPath.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))));
            else
                children = new Vector(Directory.EnumerateFileSystemEntries(LocalPath).OrderBy(e => e, StringComparer.Ordinal).Select(e => (object)Child(Path.GetFileName(e))));
            lock (this)
                _Children = children;
            return new Vector(children);
        }

        /// <summary>
        /// Reads the children on a thread of its own, telling the start and the end by
        /// NotificationStorageItemUpdate.
        /// </summary>
        public void getChildrenASync()
        {
            lock (this)
                _Loading = true;
            new Thread(() =>
            {
                var error = new Error();
                _PostUpdate(StatusStarted, error);
                getChildrenSync(error);
                lock (this)
                    _Loading = false;
                _PostUpdate(StatusEnded, error);
            }) { IsBackground = true, Name = "StorageItem" }.Start();
        }

        /// <summary>
        /// Tells the item's observers, then those of its storage (the storage views), naming the
        /// item.
        /// </summary>
        private void _PostUpdate(int status, Error error)
        {
            NotificationCenter.Post(NORSANEXToolKitPINVOKE.StorageItem_NotificationStorageItemUpdate_get(), this,
                NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyStatus_get(), status,
                NORSANEXToolKitPINVOKE.ErrorObject_NotificationInfoKeyError_get(), new ErrorObject(error),
                NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyMessage_get(), Text("name"));
            NotificationCenter.Post(NORSANEXToolKitPINVOKE.StorageManager_NotificationStorageUpdate_get(), storageManager(),
                NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyStatus_get(), status,
                NORSANEXToolKitPINVOKE.ErrorObject_NotificationInfoKeyError_get(), new ErrorObject(error),
                NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyMessage_get(), Text("name"),
                NORSANEXToolKitPINVOKE.StorageManager_NotificationInfoKeyStorageItem_get(), this);
        }
    }

    /// <summary>
    /// What readFile and writeFile of a storage manager answer: the bytes read or written, and
    /// where.
    /// </summary>
    internal class StorageItemFileHandle : NObject
    {
        private IntPtr _Buffer;

        public StorageItemFileHandle(StorageItem item, byte[] data, ulong offset, Error error)
        {
            Set("item", item);
            Set("fileOffset", offset);
            Set("error", error);
            Set("bufferLength", (uint)data.Length);
            _Buffer = Marshal.AllocHGlobal(Math.Max(1, data.Length));
            Marshal.Copy(data, 0, _Buffer, data.Length);
        }

        ~StorageItemFileHandle()
        {
            Marshal.FreeHGlobal(_Buffer);
        }

        public IntPtr buffer() { return _Buffer; }
    }

    /// <summary>
    /// The storage of a device or of the computer: what the app's storage views do on items.
    /// </summary>
    internal partial class StorageManager : NObject
    {
        public readonly iOSDevice Device;
        private readonly string _RootUrl;
        private StorageItem _RootItem;

        public StorageManager(string className, iOSDevice device, string rootUrl) : base(className)
        {
            Device = device;
            _RootUrl = rootUrl;
        }

        public StorageItem rootItem() { return _RootItem ?? (_RootItem = new StorageItem(_RootUrl)); }
        public StorageItem createRootItem() { return new StorageItem(_RootUrl); }
        public iOSDevice iOSDevice() { return Device; }
        public bool loadingInProgress() { return false; }
        public void stopLoading() { }
        public void clearData() { }

        protected static IEnumerable<StorageItem> Items(object items)
        {
            var vector = items as Vector;
            var list = vector != null ? vector.Items : new List<object> { items };
            return list.Select(o => o as StorageItem ?? new StorageItem((string)o));
        }

        protected static StorageItem Item(object item) { return item as StorageItem ?? new StorageItem((string)item); }

        protected AutoPointer Run(string title, int type, int runType, Action<Operation> work, StorageItem item = null)
        {
            return Run("Operation", title, type, runType, work, item);
        }

        /// <summary>
        /// Runs the work as an operation, then tells its end (with its error) by
        /// NotificationStorageUpdate, naming the folder it changed (the root when not given).
        /// </summary>
        protected AutoPointer Run(string className, string title, int type, int runType, Action<Operation> work, StorageItem item = null)
        {
            var operation = new Operation(className, type, title, op =>
            {
                try
                {
                    work(op);
                }
                catch (Exception e)
                {
                    op.Fail(e);
                }
                NotificationCenter.Post(NORSANEXToolKitPINVOKE.StorageManager_NotificationStorageUpdate_get(), this,
                    NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyStatus_get(), StorageItem.StatusEnded,
                    NORSANEXToolKitPINVOKE.ErrorObject_NotificationInfoKeyError_get(), new ErrorObject(op.Error),
                    NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyMessage_get(), title,
                    NORSANEXToolKitPINVOKE.StorageManager_NotificationInfoKeyStorageItem_get(), item ?? rootItem());
            });
            return new AutoPointer(operation.Run(runType));
        }

        /// <summary>
        /// Copies the items into the destination folder, from the device or the computer to either.
        /// </summary>
        public virtual AutoPointer copy(object items, object destination, int runType = Operation.RunTypeASync)
        {
            var sources = Items(items).ToList();
            var target = Item(destination);
            return Run("Copy", Operation.TypeFileTransfer, runType, op =>
            {
                ulong total = (ulong)sources.Sum(s => (decimal)Files.Size(s.LocalPath)), done = 0;
                op.Set("totalItems", (ulong)sources.Count);
                op.Set("totalBytes", total);
                op.Set("destinationPath", target.LocalPath);
                op.Set("destinationFilenames", new Vector());
                foreach (var source in sources)
                {
                    string copy = Path.Combine(target.LocalPath, Path.GetFileName(source.LocalPath.TrimEnd(Path.DirectorySeparatorChar)));
                    Files.Copy(source.LocalPath, copy, true, file =>
                    {
                        done += Files.Size(file);
                        op.Set("processedBytes", done);
                        op.Progress(done, total, Path.GetFileName(file));
                    });
                    op.Set("currentItem", (ulong)op.Number("currentItem") + 1);
                    ((Vector)op.Get("destinationFilenames")).addObject(copy);
                }
            }, target);
        }

        public virtual AutoPointer move(object items, object destination, int runType = Operation.RunTypeASync)
        {
            var sources = Items(items).ToList();
            var target = Item(destination);
            return Run("Move", Operation.TypeFileTransfer, runType, op =>
            {
                foreach (var source in sources)
                    Files.Move(source.LocalPath, Path.Combine(target.LocalPath, Path.GetFileName(source.LocalPath.TrimEnd(Path.DirectorySeparatorChar))));
            }, target);
        }

        public virtual AutoPointer rename(object item, string newName, int runType = Operation.RunTypeASync)
        {
            var source = Item(item);
            return Run("Rename", Operation.TypeInternal, runType, op =>
            {
                Files.Move(source.LocalPath, Path.Combine(Path.GetDirectoryName(source.LocalPath.TrimEnd(Path.DirectorySeparatorChar)), newName));
            }, source.parentStorageItem());
        }

        public virtual AutoPointer remove(object items, int runType = Operation.RunTypeASync)
        {
            var sources = Items(items).ToList();
            return Run("Delete", Operation.TypeInternal, runType, op =>
            {
                foreach (var source in sources)
                    Files.Remove(source.LocalPath);
            }, sources.Count > 0 ? sources[0].parentStorageItem() : null);
        }

        /// <summary>
        /// Creates the folder the item names or, given a folder (the app's New Folder passes the
        /// folder it shows), a new folder in it: "New folder", else "New folder 2", 3...
        /// </summary>
        public virtual AutoPointer createDirectory(object destination, int runType = Operation.RunTypeASync)
        {
            var target = Item(destination);
            return Run("New folder", Operation.TypeInternal, runType, op =>
            {
                string path = target.LocalPath;
                for (int i = 1; Directory.Exists(target.LocalPath) && Files.Exists(path); i++)
                    path = Path.Combine(target.LocalPath, "New folder" + (i > 1 ? " " + i : ""));
                if (Files.Exists(path))
                    throw new OperationError(NORSANEXToolKitPINVOKE.StorageManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), "An item named so already exists: " + target.Text("path"));
                Directory.CreateDirectory(path);
            }, target);
        }

        /// <summary>
        /// Opening: the device's items are copied to a folder of the temporary folder, the
        /// computer's are opened where they are; the operation names the files to open.
        /// </summary>
        public AutoPointer open(object items, int runType = Operation.RunTypeASync)
        {
            var sources = Items(items).ToList();
            return Run("Open", Operation.TypeOpen, runType, op =>
            {
                foreach (var source in sources.Where(s => !s.exists()))
                    throw new OperationError(NORSANEXToolKitPINVOKE.StorageManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), Files.Missing(source.Text("path")));
                string folder = Path.Combine(Config.getInstance().Text("tempFolder"), "Open", Guid.NewGuid().ToString("N"));
                var files = sources.Select(s => s.FS == null ? s.LocalPath : Path.Combine(folder, Path.GetFileName(s.LocalPath))).ToList();
                for (int i = 0; i < sources.Count; i++)
                {
                    if (sources[i].FS == null)
                        continue;
                    Directory.CreateDirectory(folder);
                    Files.Copy(sources[i].LocalPath, files[i], true, file => { });
                }
                op.Set("destinationPath", files.Count == 1 ? files[0] : "");
                op.Set("destinationFilenames", new Vector(files));
            });
        }

        public AutoPointer saveLocalModification(StorageItem item, StorageItem targetItem, int runType = Operation.RunTypeASync)
        {
            return Run("Save", Operation.TypeFileTransfer, runType, op => File.Copy(item.LocalPath, targetItem.LocalPath, true));
        }

        public Vector getDirectoryChildrenSync(object item, Error error = null) { return Item(item).getChildrenSync(error); }
        public void getDirectoryChildrenASync(object item) { Item(item).getChildrenASync(); }

        public StorageItemFileHandle readFile(StorageItem item, uint length, ulong offset)
        {
            var error = new Error();
            var data = new byte[0];
            try
            {
                using (var stream = File.OpenRead(item.LocalPath))
                {
                    stream.Seek((long)offset, SeekOrigin.Begin);
                    data = new byte[Math.Min(length, Math.Max(0, stream.Length - (long)offset))];
                    stream.Read(data, 0, data.Length);
                }
            }
            catch (Exception e)
            {
                error.setInfo(NORSANEXToolKitPINVOKE.StorageManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), e.Message);
            }
            return new StorageItemFileHandle(item, data, offset, error);
        }

        public StorageItemFileHandle writeFile(StorageItem item, IntPtr buffer, uint length, ulong offset)
        {
            var error = new Error();
            var data = new byte[length];
            Marshal.Copy(buffer, data, 0, (int)length);
            try
            {
                using (var stream = new FileStream(item.LocalPath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    stream.Seek((long)offset, SeekOrigin.Begin);
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception e)
            {
                error.setInfo(NORSANEXToolKitPINVOKE.StorageManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), e.Message);
            }
            return new StorageItemFileHandle(item, data, offset, error);
        }

        public StorageItemFileHandle openFile(StorageItem item) { return readFile(item, uint.MaxValue, 0); }
        public void closeFile(StorageItem item) { }
        public bool isFileOpened(StorageItem item) { return false; }

        public bool setModificationTime(StorageItem item, long modificationTime)
        {
            if (!item.exists())
                return false;
            File.SetLastWriteTimeUtc(item.LocalPath, new System.DateTime(1970, 1, 1).AddSeconds(modificationTime));
            return true;
        }
    }
}
