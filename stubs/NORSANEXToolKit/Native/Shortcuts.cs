// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the
// shortcuts the app's sidebar lists, to folders of the device or of the computer.
//
// shortcuts.tsv (a table as Datasets.cs tells), in the stand-in device's folder (the folder
// NORSANEX_DEVICE_DIR names), else in the configuration's preferences folder: url (the folder's
// URL, "mobile://root@(udid)/DCIM" or "file:///C:/Users"), name, iconPath. A shortcut without a
// name is named as the last folder of its URL (the device's name for a device's root). Adding and
// removing shortcuts write the file back; one URL has one shortcut.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NORSANEX.Native
{
    internal class ShortcutManager : DatasetManager
    {
        private static readonly string[] _Columns = { "url", "name", "iconPath" };

        public ShortcutManager()
            : base(null, "shortcuts.tsv", "Shortcut", NORSANEXToolKitPINVOKE.ShortcutManager_NotificationShortcutsUpdate_get(), int.MaxValue)
        {
        }

        public override string FilePath
        {
            get
            {
                string device = Environment.GetEnvironmentVariable(DeviceManager.DeviceFolderVariable);
                return Path.Combine(string.IsNullOrEmpty(device) ? Config.getInstance().Text("prefFolder") : device, FileName);
            }
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            return kind == "Shortcut" ? new Shortcut(this, fields) : base.Make(kind, fields);
        }

        public void getShortcutsASync() { ReadASync(); }
        public Map getShortcutsSync(Error error = null) { Read(error); return shortcuts(); }

        public Map shortcuts()
        {
            var map = new Map();
            foreach (Shortcut shortcut in Records())
                map.Items[shortcut.url()] = shortcut;
            return map;
        }

        public void addShortcut(string url, string iconPath)
        {
            Read();
            RemoveRecords(r => ((Shortcut)r).url() == url);
            var fields = new Dictionary<string, string> { { "url", url }, { "name", "" }, { "iconPath", iconPath ?? "" } };
            AddRecord(new Shortcut(this, fields), _Columns);
            Save();
        }

        public void removeShortcut(string url)
        {
            Read();
            RemoveRecords(r => ((Shortcut)r).url() == url);
            Save();
        }
    }

    internal class Shortcut : Record
    {
        public Shortcut(string url) : this(null, new Dictionary<string, string> { { "url", url } }) { }

        public Shortcut(DatasetManager manager, IDictionary<string, string> fields) : base("Shortcut", manager, fields) { }

        public string url() { return Text("url"); }
        public string iconPath() { return Text("iconPath"); }
        public void iconPath(string value) { Set("iconPath", value ?? ""); }

        public string name()
        {
            if (Text("name") != "")
                return Text("name");
            Uri uri;
            if (!Uri.TryCreate(url(), UriKind.Absolute, out uri))
                return url();
            string folder = Uri.UnescapeDataString(uri.AbsolutePath).Split('/').LastOrDefault(s => s != "");
            if (folder != null)
                return folder;
            var device = DeviceManager.DeviceWithUDID(uri.Host);
            return device != null ? device.name() : uri.Host;
        }
    }
}
