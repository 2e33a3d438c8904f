// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the device's
// apps, and the computer's iCloud documents.
//
// apps.tsv (a table as Datasets.cs tells): bundleID, name, bundleVersion, bundleShortVersionString,
// type (User or System), fileSharingEnabled, iconPath. An app's files are in the folder
// /Applications/(bundle ID) of the device: its bundle (Name.app) and its Documents folder.
// Installing an app adds it from an .ipa file (a zip holding Payload/Name.app, whose Info.plist, in
// XML, gives its bundle ID, name and version; else the file name is its bundle ID) or an .app
// folder; extracting writes it back as an .ipa. The Files apps (bundle IDs PASSWORD_FILEAPP and
// PASSWORD_FILEAPP_PRO) are installed when their folders are there.
// iCloud: the configuration's mobileDocumentFolder is the computer's iCloud documents folder (when
// not set, the folder /iCloud of the stand-in device's folder); each of its folders
// ("com~apple~Pages") holds the documents of an app (iCloudApp). Its items are named by icloud
// URLs, "icloud:///" being that folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace NORSANEX.Native
{
    internal class iOSAppManager : DatasetManager
    {
        // iOSAppManager.AppType and AppArchiveType
        public const int AppTypeUserFileSharing = 1, AppTypeUserAll = 2, AppTypeSystem = 3, AppTypeAll = 4;
        public const int AppArchiveTypeFull = 0, AppArchiveTypeAppOnly = 1, AppArchiveTypeDocumentsOnly = 2;
        private static readonly string[] _Columns = { "bundleID", "name", "bundleVersion", "bundleShortVersionString", "type", "fileSharingEnabled", "iconPath" };

        public iOSAppManager(iOSDevice device)
            : base(device, "apps.tsv", "iOSApp", NORSANEXToolKitPINVOKE.iOSAppManager_NotificationiOSAppsUpdate_get(), int.MaxValue)
        {
            Set("appType", AppTypeAll);
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            return kind == "iOSApp" ? new iOSApp(this, fields) : base.Make(kind, fields);
        }

        public string AppFolder(string bundleID)
        {
            return Device.FSManager(NORSANEXToolKitPINVOKE.USERNAME_APPS_get(), bundleID).Root;
        }

        private static bool _OfType(iOSApp app, int type)
        {
            switch (type)
            {
                case AppTypeUserFileSharing: return !app.IsSystem && app.Flag("fileSharingEnabled");
                case AppTypeUserAll: return !app.IsSystem;
                case AppTypeSystem: return app.IsSystem;
                default: return true;
            }
        }

        /// <summary>
        /// The apps of the type last asked for, by bundle ID.
        /// </summary>
        public Map apps()
        {
            var map = new Map();
            foreach (iOSApp app in Records().Where(a => _OfType((iOSApp)a, (int)Number("appType"))))
                map.Items[app.bundleID()] = app;
            return map;
        }

        public void getAppsASync(int appType)
        {
            Set("appType", appType);
            ReadASync();
        }

        public Map getAppsSync(int appType, bool getDiskUsage = false, Error error = null)
        {
            Set("appType", appType);
            Read(error);
            return apps();
        }

        private iOSApp _App(string bundleID) { return Records().Cast<iOSApp>().FirstOrDefault(a => a.bundleID() == bundleID); }

        private static OperationError _Error(string message)
        {
            return new OperationError(NORSANEXToolKitPINVOKE.iOSAppManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), message);
        }

        /// <summary>
        /// The keys and strings of an XML property list.
        /// </summary>
        private static Dictionary<string, string> _Plist(Stream stream)
        {
            var values = new Dictionary<string, string>();
            try
            {
                var dict = XDocument.Load(stream).Root.Element("dict");
                var elements = dict == null ? new List<XElement>() : dict.Elements().ToList();
                for (int i = 0; i + 1 < elements.Count; i++)
                    if (elements[i].Name == "key" && elements[i + 1].Name == "string")
                        values[elements[i].Value] = elements[i + 1].Value;
            }
            catch (System.Xml.XmlException)
            {
            }
            return values;
        }

        public AutoPointer installApplication(Vector appOrIPAPaths, int archiveType, int runType = Operation.RunTypeASync, bool ignoreInternalErrors = false)
        {
            var paths = appOrIPAPaths.Items.Cast<string>().ToList();
            return Run("Operation", Operation.TypeFileTransfer, "Install apps", runType, op =>
            {
                Read();
                op.Set("totalItems", (ulong)paths.Count);
                int done = 0;
                foreach (var path in paths)
                {
                    _Install(path);
                    op.Progress((ulong)++done, (ulong)paths.Count, Path.GetFileName(path));
                }
                Save();
            });
        }

        private void _Install(string path)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            Dictionary<string, string> info;
            string staging = Path.Combine(Path.GetTempPath(), "install-" + Guid.NewGuid().ToString("N"));
            try
            {
                if (Directory.Exists(path) && path.TrimEnd('/', '\\').EndsWith(".app"))
                {
                    Files.Copy(path, Path.Combine(staging, Path.GetFileName(path.TrimEnd('/', '\\'))), true, f => { });
                }
                else if (File.Exists(path))
                {
                    try
                    {
                        ZipFile.ExtractToDirectory(path, staging);
                    }
                    catch (InvalidDataException)
                    {
                        throw _Error("Not an app archive: " + path);
                    }
                    string payload = Path.Combine(staging, "Payload");
                    if (!Directory.Exists(payload))
                        throw _Error("Not an app archive (no Payload folder): " + path);
                    foreach (var entry in Directory.GetFileSystemEntries(payload))
                        Files.Move(entry, Path.Combine(staging, Path.GetFileName(entry)));
                    Directory.Delete(payload);
                }
                else
                    throw _Error(Files.Missing(path));

                string bundle = Directory.GetDirectories(staging, "*.app").FirstOrDefault();
                if (bundle == null)
                    throw _Error("No app bundle in " + path);
                string plist = Path.Combine(bundle, "Info.plist");
                using (var stream = File.Exists(plist) ? (Stream)File.OpenRead(plist) : new MemoryStream())
                    info = _Plist(stream);
                string id;
                // A binary Info.plist, the usual form in real .ipa files, yields no keys here, so
                // the file name becomes the bundle ID; iOS reads both binary and XML plists.
                if (!info.TryGetValue("CFBundleIdentifier", out id))
                    id = name;

                string folder = AppFolder(id);
                if (Directory.Exists(folder))
                    foreach (var old in Directory.GetDirectories(folder, "*.app"))
                        Directory.Delete(old, true);
                Directory.CreateDirectory(folder);
                string container = Path.Combine(staging, "Container");
                Files.Copy(bundle, Path.Combine(folder, Path.GetFileName(bundle)), true, f => { });
                if (Directory.Exists(Path.Combine(container, "Documents")))
                    Files.Copy(Path.Combine(container, "Documents"), Path.Combine(folder, "Documents"), true, f => { });
                Directory.CreateDirectory(Path.Combine(folder, "Documents"));

                RemoveRecords(r => r is iOSApp && ((iOSApp)r).bundleID() == id);
                string display;
                var fields = new Dictionary<string, string>
                {
                    { "bundleID", id }, { "name", info.TryGetValue("CFBundleDisplayName", out display) || info.TryGetValue("CFBundleName", out display) ? display : Path.GetFileNameWithoutExtension(bundle) },
                    { "bundleVersion", info.ContainsKey("CFBundleVersion") ? info["CFBundleVersion"] : "" },
                    { "bundleShortVersionString", info.ContainsKey("CFBundleShortVersionString") ? info["CFBundleShortVersionString"] : "" },
                    { "type", "User" }, { "fileSharingEnabled", info.ContainsKey("UIFileSharingEnabled") ? "true" : "false" }, { "iconPath", "" },
                };
                fields["uid"] = NewUid("iOSApp").ToString();
                AddRecord(new iOSApp(this, fields), _Columns);
            }
            finally
            {
                if (Directory.Exists(staging))
                    Directory.Delete(staging, true);
            }
        }

        public AutoPointer uninstallApplication(Vector bundleIDs, int runType = Operation.RunTypeASync)
        {
            var ids = bundleIDs.Items.Cast<string>().ToList();
            return Run("Operation", Operation.TypeInternal, "Uninstall apps", runType, op =>
            {
                Read();
                foreach (var id in ids)
                {
                    if (_App(id) == null && !Directory.Exists(AppFolder(id)))
                        throw _Error("No app " + id + " is installed");
                    if (Directory.Exists(AppFolder(id)))
                        Directory.Delete(AppFolder(id), true);
                    RemoveRecords(r => r is iOSApp && ((iOSApp)r).bundleID() == id);
                }
                Save();
            });
        }

        /// <summary>
        /// Writes each app into the folder: as "Name.ipa" (its bundle, and with AppArchiveTypeFull
        /// its documents too), or its documents alone as the folder "Name Documents".
        /// </summary>
        public AutoPointer extractApplication(Vector bundleIDs, string destinationPath, int archiveType, int runType = Operation.RunTypeASync)
        {
            var ids = bundleIDs.Items.Cast<string>().ToList();
            return Run("Operation", Operation.TypeFileTransfer, "Extract apps", runType, op =>
            {
                Read();
                var files = new List<string>();
                foreach (var id in ids)
                {
                    string folder = AppFolder(id);
                    if (!Directory.Exists(folder))
                        throw _Error("No app " + id + " is installed");
                    var app = _App(id);
                    string name = app != null && app.Text("name") != "" ? app.Text("name") : id;
                    string documents = Path.Combine(folder, "Documents");
                    if (archiveType == AppArchiveTypeDocumentsOnly)
                    {
                        string target = NewFile(destinationPath, name + " Documents", "");
                        Files.Copy(documents, target, true, f => { });
                        files.Add(target);
                        continue;
                    }
                    string ipa = NewFile(destinationPath, name, ".ipa");
                    using (var zip = ZipFile.Open(ipa, ZipArchiveMode.Create))
                    {
                        Action<string, string> add = (root, prefix) =>
                        {
                            foreach (var file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                                zip.CreateEntryFromFile(file, prefix + file.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'));
                        };
                        foreach (var bundle in Directory.GetDirectories(folder, "*.app"))
                            add(bundle, "Payload/" + Path.GetFileName(bundle) + "/");
                        if (archiveType == AppArchiveTypeFull && Directory.Exists(documents))
                            add(documents, "Container/Documents/");
                    }
                    files.Add(ipa);
                    op.Progress((ulong)files.Count, (ulong)ids.Count, name);
                }
                op.Set("destinationPath", destinationPath);
                op.Set("destinationFilenames", new Vector(files));
            });
        }
    }

    internal class iOSApp : Record
    {
        public iOSApp(iOSAppManager manager, IDictionary<string, string> fields) : base("iOSApp", manager, fields) { }

        public bool IsSystem { get { return Text("type").Equals("System", StringComparison.OrdinalIgnoreCase) || Text("type") == iOSAppManager.AppTypeSystem.ToString(); } }

        public string bundleID() { return Text("bundleID"); }
        public uint type() { return (uint)(IsSystem ? iOSAppManager.AppTypeSystem : iOSAppManager.AppTypeUserAll); }
        public bool fileSharingEnabled() { return Flag("fileSharingEnabled"); }
        public string containerPath() { return ((iOSAppManager)Manager).AppFolder(bundleID()); }
        public ulong staticDiskUsage() { return (ulong)Directory.GetDirectories(containerPath(), "*.app").Sum(b => (decimal)Files.Size(b)); }
        public ulong dynamicDiskUsage() { return Files.Size(Path.Combine(containerPath(), "Documents")); }
        public AutoPointer fsManager() { return new AutoPointer(Manager.Device.FSManager(NORSANEXToolKitPINVOKE.USERNAME_APPS_get(), bundleID())); }
    }

    /// <summary>
    /// The app storage's install, uninstall and extract: on the apps the items are (the folders of
    /// the apps partition) or hold (.ipa files and .app folders of the computer).
    /// </summary>
    internal partial class StorageManager
    {
        private static string _BundleID(StorageItem item)
        {
            return item.FS != null && !string.IsNullOrEmpty(item.FS.AppBundleID) ? item.FS.AppBundleID : item.Text("path").Trim('/').Split('/')[0];
        }

        public AutoPointer installApp(object items, int runType = Operation.RunTypeASync)
        {
            return Device.appManager().installApplication(new Vector(Items(items).Select(i => (object)i.LocalPath)), iOSAppManager.AppArchiveTypeFull, runType);
        }

        public AutoPointer uninstallApp(object items, int runType = Operation.RunTypeASync)
        {
            return Device.appManager().uninstallApplication(new Vector(Items(items).Select(i => (object)_BundleID(i))), runType);
        }

        public AutoPointer extractApp(object items, object destination, int runType = Operation.RunTypeASync)
        {
            return Device.appManager().extractApplication(new Vector(Items(items).Select(i => (object)_BundleID(i))), Item(destination).LocalPath, iOSAppManager.AppArchiveTypeFull, runType);
        }
    }

    // ==================================================================== iCloud

    internal class iCloudManager : NObject
    {
        private static readonly iCloudManager _Instance = new iCloudManager();
        private StorageManager _Storage;

        public static iCloudManager getInstance() { return _Instance; }

        /// <summary>
        /// The configuration's mobileDocumentFolder, else the folder "iCloud" of the stand-in
        /// device's folder.
        /// </summary>
        public string Folder
        {
            get
            {
                string folder = Config.getInstance().Text("mobileDocumentFolder");
                string device = Environment.GetEnvironmentVariable(DeviceManager.DeviceFolderVariable);
                return folder != "" || string.IsNullOrEmpty(device) ? folder : Path.Combine(device, "iCloud");
            }
        }

        public bool isiCloudAvailable() { return Folder != "" && Directory.Exists(Folder); }

        /// <summary>
        /// The iCloud storage, rooted at "icloud:///" (the app routes its roots by that scheme).
        /// </summary>
        public StorageManager storageManager()
        {
            lock (this)
            {
                if (_Storage == null || _Storage.rootItem().LocalPath != Folder)
                    _Storage = new StorageManager("StorageManager", null, NORSANEXToolKitPINVOKE.SCHEME_ICLOUD_get() + ":///");
                return _Storage;
            }
        }

        public Map apps()
        {
            var map = new Map();
            if (!isiCloudAvailable())
                return map;
            foreach (var folder in Directory.GetDirectories(Folder).OrderBy(f => f, StringComparer.Ordinal))
            {
                var app = new NObject("iCloudApp");
                string name = Path.GetFileName(folder);
                app.Set("bundleFolderName", name);
                app.Set("bundleID", name.Replace('~', '.'));
                app.Set("name", name.Split('~').Last());
                app.Set("iconPath", "");
                map.Items[app.Text("bundleID")] = app;
            }
            return map;
        }
    }
}
