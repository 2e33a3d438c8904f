// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the device
// manager and the one stand-in device. The device is attached when the environment variable
// NORSANEX_DEVICE_DIR names a folder: that folder is its file system, its file "device.txt"
// (lines "name=value", names as the device's getters: name, udid, model, productType,
// productVersion, serialNumber, totalDiskSpace, autoBackupOn, wirelessConnectionOn...) gives its
// information, and its free space is the free space of the disk that holds the folder. Its
// elementSet and featureSet are all bits unless device.txt names them (a number, or the flags'
// names without their prefix: "Storage, Music, Contacts"); the Files app bits are set only while
// the Files app is installed. The device's settings (name, auto backup, Wi-Fi) are kept in
// device.txt; what the computer keeps of it is its cache folder (the configuration's cacheFolder,
// a folder per udid). The iPods the app's iPod service client registers are announced too, each
// with the folder it is mounted at as its file system.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace NORSANEX.Native
{
    internal class DeviceManager : NObject
    {
        public const string DeviceFolderVariable = "NORSANEX_DEVICE_DIR";

        private static readonly DeviceManager _Instance = new DeviceManager();
        private readonly Dictionary<string, iOSDevice> _Devices = new Dictionary<string, iOSDevice>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, iPodDevice> _iPods = new Dictionary<string, iPodDevice>();
        private readonly NObject _OperationManager = new NObject("OperationManager");

        public static DeviceManager getInstance() { return _Instance; }

        /// <summary>
        /// The attached device of that UDID, whatever the case of its letters.
        /// </summary>
        public static iOSDevice DeviceWithUDID(string udid)
        {
            lock (_Instance._Devices)
            {
                iOSDevice device;
                return udid != null && _Instance._Devices.TryGetValue(udid, out device) ? device : null;
            }
        }

        public Map devices()
        {
            var map = new Map();
            lock (_Devices)
            {
                foreach (var device in _Devices.Values)
                    map.Items[device.udid()] = device;
                foreach (var iPod in _iPods.Values)
                    map.Items[iPod.Text("udid")] = iPod;
            }
            return map;
        }

        /// <summary>
        /// Announces an iPod the app found mounted; its serial number is its udid.
        /// </summary>
        public void registeriPodDevice(string serialNumber, string name, string mountPoint)
        {
            var iPod = new iPodDevice(serialNumber, name, mountPoint);
            lock (_Devices)
                _iPods[serialNumber] = iPod;
            sendNotificationDeviceAvailable(iPod);
        }

        public void registeriPodDeviceASync(string serialNumber, string name, string mountPoint)
        {
            new Thread(() => registeriPodDevice(serialNumber, name, mountPoint)) { IsBackground = true }.Start();
        }

        public void unregisteriPodDevice(string serialNumber)
        {
            iPodDevice iPod;
            lock (_Devices)
            {
                if (!_iPods.TryGetValue(serialNumber, out iPod))
                    return;
                _iPods.Remove(serialNumber);
            }
            sendNotificationDeviceRemoved(iPod);
        }

        /// <summary>
        /// The storage of the iPod mounted at a folder holding the path, or null.
        /// </summary>
        public static StorageManager iPodStorage(string path)
        {
            lock (_Instance._Devices)
            {
                var iPod = _Instance._iPods.Values.FirstOrDefault(i => (path + Path.DirectorySeparatorChar).StartsWith(i.MountPoint.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal));
                return iPod == null ? null : iPod.storageManager();
            }
        }

        /// <summary>
        /// Attaches the device of the folder NORSANEX_DEVICE_DIR names, if not yet, and announces
        /// it to the observers of NotificationDeviceAvailable.
        /// </summary>
        public void startNotifications()
        {
            string folder = Environment.GetEnvironmentVariable(DeviceFolderVariable);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return;

            iOSDevice device;
            lock (_Devices)
            {
                device = _Devices.Values.FirstOrDefault(d => d.Folder == Path.GetFullPath(folder));
                if (device == null)
                {
                    device = new iOSDevice(folder);
                    _Devices[device.udid()] = device;
                }
            }
            sendNotificationDeviceAvailable(device);
        }

        public void startNotificationsASync()
        {
            new Thread(startNotifications) { IsBackground = true, Name = "DeviceManager" }.Start();
        }

        public void restartNotifications() { startNotifications(); }
        public void restartNotificationsASync() { startNotificationsASync(); }
        public void stopNotifications() { }
        public void stopNotificationsASync() { }

        public void removeDevice(string udid)
        {
            iOSDevice device = DeviceWithUDID(udid);
            if (device == null)
                return;
            lock (_Devices)
                _Devices.Remove(udid);
            sendNotificationDeviceRemoved(device);
        }

        public NObject operationManager() { return _OperationManager; }

        public void sendNotificationDeviceAvailable(object device) { _Send(NORSANEXToolKitPINVOKE.DeviceManager_NotificationDeviceAvailable_get(), device); }
        public void sendNotificationDeviceStatusChanged(object device) { _Send(NORSANEXToolKitPINVOKE.DeviceManager_NotificationDeviceStatusChanged_get(), device); }
        public void sendNotificationDeviceRemoved(object device) { _Send(NORSANEXToolKitPINVOKE.DeviceManager_NotificationDeviceRemoved_get(), device); }
        public void sendNotificationSelectDevice(object device) { _Send(NORSANEXToolKitPINVOKE.DeviceManager_NotificationSelectDevice_get(), device); }

        private void _Send(string name, object device)
        {
            NotificationCenter.Post(name, this, NORSANEXToolKitPINVOKE.DeviceManager_NotificationInfoKeyDevice_get(), device);
        }
    }

    internal partial class iOSDevice : NObject
    {
        // NORSANEX.Device's enums
        public const int TypeiOS = 2;
        public const int StatusDisconnected = 1, StatusConnected = 2;
        public const int InterfaceTypeUSB = 1, ReachabilityStatusUSB = 2;

        public readonly string Folder;
        private readonly Dictionary<string, iOSFSManager> _FSManagers = new Dictionary<string, iOSFSManager>();
        private readonly Dictionary<string, object> _Managers = new Dictionary<string, object>();
        private readonly List<string> _InfoNames = new List<string>();

        public iOSDevice(string folder)
        {
            Folder = Path.GetFullPath(folder);
            _ReadInfo();
            if (Text("udid") == "")
                Set("udid", NORSANEXToolKit.sha1(Folder));
            if (Text("name") == "")
                Set("name", Path.GetFileName(Folder));
            Set("status", StatusDisconnected);
            Set("type", TypeiOS);
            Set("interfaceType", InterfaceTypeUSB);
            Set("reachabilityStatus", ReachabilityStatusUSB);
            Set("reachable", true);
            Set("timeLastConnection", DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        }

        private string _InfoFile { get { return Path.Combine(Folder, "device.txt"); } }

        /// <summary>
        /// Reads device.txt: each line's value answers the getter of its name.
        /// </summary>
        private void _ReadInfo()
        {
            if (!File.Exists(_InfoFile))
                return;
            lock (_InfoNames)
            {
                _InfoNames.Clear();
                foreach (var line in File.ReadAllLines(_InfoFile))
                {
                    int equal = line.IndexOf('=');
                    if (equal > 0)
                    {
                        _InfoNames.Add(line.Substring(0, equal).Trim());
                        Set(line.Substring(0, equal).Trim(), line.Substring(equal + 1).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Sets a piece of the device's information and keeps it in device.txt.
        /// </summary>
        private void _Save(string name, object value)
        {
            Set(name, value);
            lock (_InfoNames)
            {
                var lines = File.Exists(_InfoFile) ? File.ReadAllLines(_InfoFile).Where(l => !l.StartsWith(name + "=")).ToList() : new List<string>();
                File.WriteAllLines(_InfoFile, lines.Concat(new[] { name + "=" + Text(name) }));
                if (!_InfoNames.Contains(name))
                    _InfoNames.Add(name);
            }
        }

        /// <summary>
        /// The device's datasets: those device.txt names, else all; the Files app bits only while
        /// the Files app is installed.
        /// </summary>
        public uint elementSet()
        {
            uint set = _Flags("elementSet", typeof(NORSANEX.Device.ElementSet));
            if (!fileAppInstalled())
                set &= ~(uint)NORSANEX.Device.ElementSet.ElementSetFileApp;
            if (!fileAppProInstalled())
                set &= ~(uint)NORSANEX.Device.ElementSet.ElementSetFileAppPro;
            return set;
        }

        public uint featureSet() { return _Flags("featureSet", typeof(NORSANEX.Device.FeatureSet)); }

        /// <summary>
        /// The flags device.txt gives under that name, as a number or as names of the flags
        /// without their prefix (names it doesn't know are left out); all bits when it gives none.
        /// </summary>
        private uint _Flags(string name, Type flags)
        {
            string text = Text(name);
            uint number;
            if (text == "")
                return uint.MaxValue;
            if (uint.TryParse(text, out number))
                return number;
            string prefix = char.ToUpperInvariant(name[0]) + name.Substring(1);
            return text.Split(',').Select(n => prefix + n.Trim()).Where(n => Enum.IsDefined(flags, n)).Aggregate(0u, (set, n) => set | Convert.ToUInt32(Enum.Parse(flags, n)));
        }

        public string udid() { return Text("udid"); }
        public string name() { return Text("name"); }

        /// <summary>
        /// The device's main information (name, model, system, serial number, udid) as pairs
        /// of name and value; the advanced information is every line of device.txt.
        /// </summary>
        public Vector deviceInfos() { return InfoPairs(this, new[] { "name", "productType", "productVersion", "serialNumber", "udid" }); }
        public Vector deviceAdvancedInfos() { lock (_InfoNames) return InfoPairs(this, _InfoNames.ToList()); }

        /// <summary>
        /// Asks the app for the new name through a dialog box request; the name is kept in
        /// device.txt and the device's status change and information refresh are posted.
        /// </summary>
        public void changeNameASync()
        {
            new Thread(() =>
            {
                var dialog = new DialogBoxData(NORSANEX.DialogBoxData.Kind.TextBox, "Device name", "Type the new name of " + name() + ".");
                dialog.Set("promptTextValue", name());
                string newName = dialog.Ask() ? dialog.Text("promptTextValue").Trim() : "";
                if (newName == "" || newName == name())
                    return;
                _Save("name", newName);
                DeviceManager.getInstance().sendNotificationDeviceStatusChanged(this);
                _PostInfosRefresh();
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads device.txt again, then tells the device's views (NotificationDeviceInfosRefresh).
        /// </summary>
        public void refreshDeviceInfosASync()
        {
            new Thread(() =>
            {
                _ReadInfo();
                _PostInfosRefresh();
            }) { IsBackground = true }.Start();
        }

        private void _PostInfosRefresh() { NotificationCenter.Post(NORSANEXToolKitPINVOKE.Device_NotificationDeviceInfosRefresh_get(), this); }

        public void setAutoBackup(bool enabled) { _Save("autoBackupOn", enabled ? "true" : "false"); }

        public void activateWiFiASync() { _SetWiFiASync(true); }
        public void disableWiFiASync() { _SetWiFiASync(false); }

        private void _SetWiFiASync(bool on)
        {
            new Thread(() =>
            {
                _Save("wirelessConnectionOn", on ? "true" : "false");
                _PostInfosRefresh();
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Asks the app to show the screen that tells how to connect the device by Wi-Fi; its
        /// button turns the Wi-Fi connection on.
        /// </summary>
        public void showEnableWiFiScreenASync()
        {
            new Thread(() =>
            {
                var buttons = new Map();
                buttons.Items["http://com.privaza.diskaid/activate_wifi"] = new ButtonData(this, activateWiFiASync);
                new ScreenData(Path.Combine(Config.getInstance().Text("toolKitResourceFolder"), "screen_activate_wifi.html"), buttons).sendNotificationUserInteraction(this);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The folder where the computer keeps what it knows of the device.
        /// </summary>
        public string cacheFolder() { return Path.Combine(Config.getInstance().Text("cacheFolder"), udid()); }

        /// <summary>
        /// Once the Files app is installed, asks the app (once per device, as the cache folder
        /// remembers) to show the Files app's welcome bubble.
        /// </summary>
        public void checkFileAppWelcomeBubbleASync()
        {
            new Thread(() =>
            {
                string shown = Path.Combine(cacheFolder(), "FileAppWelcomeBubbleShown");
                if (!(fileAppInstalled() || fileAppProInstalled()) || File.Exists(shown))
                    return;
                Directory.CreateDirectory(cacheFolder());
                File.WriteAllText(shown, "");
                NotificationCenter.Post(NORSANEXToolKitPINVOKE.FileAppManager_NotificationDisplayFileAppWelcomeBubble_get(), this,
                    NORSANEXToolKitPINVOKE.FileAppManager_NotificationInfoKeyDevice_get(), this);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The computer forgets what it keeps of the device (its cache folder, its information
        /// and loaded datasets): the device manager removes it and posts its removal; while its
        /// folder is still named, the next start of notifications announces it anew.
        /// </summary>
        public void removeFromCacheASync()
        {
            new Thread(() =>
            {
                if (Directory.Exists(cacheFolder()))
                    Directory.Delete(cacheFolder(), true);
                DeviceManager.getInstance().removeDevice(udid());
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Deletes the device's backups in the backups folder, then lists the backups again.
        /// </summary>
        public void deleteiTunesBackupASync()
        {
            new Thread(() =>
            {
                var manager = BackupManager.getInstance();
                foreach (var backup in manager.getBackupsSync().Items.Values.Cast<Backup>().Where(b => b.deviceUDID() == udid()).ToList())
                    manager.removeBackup(backup);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The device manager forgets the device and posts its removal.
        /// </summary>
        public void forgetASync() { DeviceManager.getInstance().removeDevice(udid()); }

        /// <summary>
        /// Writes the advanced information, one "name: value" line each, or a CSV table of names
        /// and values when the file is a .csv.
        /// </summary>
        public void exportDeviceInfos(string filePath)
        {
            if (Path.GetExtension(filePath).Equals(".csv", StringComparison.OrdinalIgnoreCase))
                File.WriteAllText(filePath, DatasetManager.Csv(_InfoNames.Select(n => new[] { n, Text(n) })));
            else
                File.WriteAllLines(filePath, _InfoNames.Select(n => n + ": " + Text(n)));
        }

        public static Vector InfoPairs(NObject device, IEnumerable<string> names)
        {
            return new Vector(names.Select(n =>
            {
                var pair = new NObject("String_String_Pair");
                pair.Set("first", n);
                pair.Set("second", device.Text(n));
                return (object)pair;
            }));
        }

        public ulong totalDiskSpace()
        {
            ulong total = Runtime.To<ulong>(Get("totalDiskSpace"));
            return total != 0 ? total : (ulong)_Drive().TotalSize;
        }

        public ulong availableDiskSpace() { return (ulong)_Drive().AvailableFreeSpace; }

        private DriveInfo _Drive() { return Drive(Folder); }

        /// <summary>
        /// The disk that holds the folder.
        /// </summary>
        public static DriveInfo Drive(string folder)
        {
            return DriveInfo.GetDrives().Where(d => folder.StartsWith(d.Name, StringComparison.Ordinal)).OrderByDescending(d => d.Name.Length).First();
        }

        public bool connect(Error error = null)
        {
            Set("status", StatusConnected);
            Set("timeLastConnection", DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            return true;
        }

        public bool disconnect(Error error = null)
        {
            Set("status", StatusDisconnected);
            return true;
        }

        public bool checkConnection(Error error = null) { return true; }
        public bool checkIfConnected() { return Number("status") == StatusConnected; }
        public bool checkIfReachable() { return true; }

        /// <summary>
        /// The file system of a partition: "root" and "media" are the device folder, an app's is
        /// its folder under Applications.
        /// </summary>
        public iOSFSManager FSManager(string user, string appBundleID = null)
        {
            string key = user + ":" + appBundleID;
            lock (_FSManagers)
            {
                iOSFSManager manager;
                if (!_FSManagers.TryGetValue(key, out manager))
                    _FSManagers[key] = manager = new iOSFSManager(this, user, appBundleID);
                return manager;
            }
        }

        public AutoPointer fsManagerRoot(string userName = null) { return new AutoPointer(FSManager(NORSANEXToolKitPINVOKE.USERNAME_ROOT_get())); }
        public AutoPointer fsManagerMedia(string userName = null) { return new AutoPointer(FSManager(NORSANEXToolKitPINVOKE.USERNAME_MEDIA_get())); }
        public AutoPointer fsManagerApp(string appBundleID, string userName = null) { return new AutoPointer(FSManager(NORSANEXToolKitPINVOKE.USERNAME_APPS_get(), appBundleID)); }

        /// <summary>
        /// The device's manager of that name, made on first use.
        /// </summary>
        public T Manager<T>(string name, Func<T> create)
        {
            lock (_Managers)
            {
                object manager;
                if (!_Managers.TryGetValue(name, out manager))
                    _Managers[name] = manager = create();
                return (T)manager;
            }
        }

        public StorageManager storageManager()
        {
            return Manager("storageManager", () => new StorageManager("StorageiOSManager", this, StorageItem.DeviceUrl(this, NORSANEXToolKitPINVOKE.USERNAME_MEDIA_get(), null, "")));
        }
    }

    /// <summary>
    /// An iPod mounted as a disk: its file system (its storage, Storage being its one element) is
    /// the folder it is mounted at.
    /// </summary>
    internal class iPodDevice : NObject
    {
        public const int TypeiPod = 1;

        public readonly string MountPoint;
        private readonly StorageManager _Storage;

        public iPodDevice(string serialNumber, string name, string mountPoint)
        {
            MountPoint = Path.GetFullPath(mountPoint);
            Set("udid", serialNumber);
            Set("serialNumber", serialNumber);
            Set("name", name);
            Set("type", TypeiPod);
            Set("status", iOSDevice.StatusConnected);
            Set("interfaceType", iOSDevice.InterfaceTypeUSB);
            Set("reachable", true);
            Set("elementSet", (uint)NORSANEX.Device.ElementSet.ElementSetStorage);
            Set("featureSet", 0u);
            Set("timeLastConnection", DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            _Storage = new StorageManager("StorageiPodManager", null, new Uri(MountPoint).AbsoluteUri);
        }

        public string udid() { return Text("udid"); }
        public string name() { return Text("name"); }
        public string mountPoint() { return MountPoint; }
        public StorageManager storageManager() { return _Storage; }
        public Vector deviceInfos() { return iOSDevice.InfoPairs(this, new[] { "name", "serialNumber" }); }
        public Vector deviceAdvancedInfos() { return deviceInfos(); }
        public ulong totalDiskSpace() { return (ulong)iOSDevice.Drive(MountPoint).TotalSize; }
        public ulong availableDiskSpace() { return (ulong)iOSDevice.Drive(MountPoint).AvailableFreeSpace; }
    }
}
