/*
 * Describes a program that can open files, as a WPF DependencyObject whose properties only
 * subclasses set. The extension lookup reads two registry sources, turns each entry into a
 * DesktopApplication (or a MetroApplication for ProgIDs), merges duplicates with
 * ApplicationEqualityComparer and caches the result per extension. The menu helpers wrap those
 * results as menu items whose clicks hand the application to a caller's delegate. OpenFile
 * launches either through the shell with the application's registry class or by starting its
 * executable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using Image = System.Windows.Controls.Image;

using SHLWAPI = NORSANEX.Interop.SHLWAPI;
using Shell32 = NORSANEX.Interop.Shell32;
using User32 = NORSANEX.Interop.User32;

namespace NORSANEX.Workspace {
    public class Application: DependencyObject {
        /// <summary>
        /// Static cache shared by every lookup, keyed by the dot-prefixed extension exactly as
        /// given, so ".TXT" and ".txt" are separate entries. A null entry records that nothing was
        /// found, and because ContainsKey still finds it, the registry is not read again.
        /// </summary>
        private static Dictionary<string, Application[]> _Extensions = new Dictionary<string, Application[]>();

        public static DependencyProperty NameProperty = DependencyProperty.Register(
            "Name",
            typeof(string),
            typeof(Application),
            new PropertyMetadata(String.Empty));

        public static DependencyProperty DisplayNameProperty = DependencyProperty.Register(
            "DisplayName",
            typeof(string),
            typeof(Application),
            new PropertyMetadata(String.Empty));

        public static DependencyProperty PathProperty = DependencyProperty.Register(
            "Path",
            typeof(string),
            typeof(Application),
            new PropertyMetadata(String.Empty));

        public static DependencyProperty RegistryPathProperty = DependencyProperty.Register(
            "RegistryPath",
            typeof(string),
            typeof(Application),
            new PropertyMetadata(String.Empty));

        public static DependencyProperty RegistryVerbProperty = DependencyProperty.Register(
            "RegistryVerb",
            typeof(string),
            typeof(Application),
            new PropertyMetadata(String.Empty));

        /// <summary>
        /// Each change of LargeIcon rebuilds LargeImage. A non-null icon is converted to an Image
        /// control. If that gives null while Path is non-empty, the icon associated with Path is
        /// used instead. A null icon clears LargeImage. Exceptions are swallowed, so LargeImage may
        /// keep its earlier value.
        /// </summary>
        public static DependencyProperty LargeIconProperty = DependencyProperty.Register(
            "LargeIcon",
            typeof(Icon),
            typeof(Application),
            new PropertyMetadata(
                null,
                new PropertyChangedCallback((DependencyObject o, DependencyPropertyChangedEventArgs e) => {
                    try {
                        var app = o as Application;

                        if(app != null && e.NewValue != null) {
                            app.LargeImage = app.LargeIcon.ConvertToImageControl();

                            if(app.LargeImage == null && app.Path != null && app.Path.Length > 0) {
                                app.LargeImage = Icon.ExtractAssociatedIcon(app.Path).ConvertToImageControl();
                            }
                        } else if(app != null) {
                            app.LargeImage = null;
                        }
                    } catch {}
                })));

        /// <summary>
        /// Follows the same rules as LargeIcon but feeds SmallImage, which the menu items show as
        /// their icon.
        /// </summary>
        public static DependencyProperty SmallIconProperty = DependencyProperty.Register(
            "SmallIcon",
            typeof(Icon),
            typeof(Application),
            new PropertyMetadata(
                null,
                new PropertyChangedCallback((DependencyObject o, DependencyPropertyChangedEventArgs e) => {
                    try {
                        var app = o as Application;
                        
                        if(app != null && e.NewValue != null) {
                            app.SmallImage = app.SmallIcon.ConvertToImageControl();

                            if(app.SmallImage == null && app.Path != null && app.Path.Length > 0) {
                                app.SmallImage = Icon.ExtractAssociatedIcon(app.Path).ConvertToImageControl();
                            }
                        } else if(app != null) {
                            app.SmallImage = null;
                        }
                    } catch {}
                })));

        public static DependencyProperty LargeImageProperty = DependencyProperty.Register(
            "LargeImage",
            typeof(Image),
            typeof(Application),
            new PropertyMetadata(null));

        public static DependencyProperty SmallImageProperty = DependencyProperty.Register(
            "SmallImage",
            typeof(Image),
            typeof(Application),
            new PropertyMetadata(null));

        /// <summary>
        /// Returns null for a null or empty name, or when the DesktopApplication constructor
        /// throws, for example because no executable path was found.
        /// </summary>
        private static Application _ApplicationWithName(string name) {
            if(name == null || name.Length == 0) {
                return null;
            }
            
            try {
                return new DesktopApplication(name);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Tries the ProgID as a DesktopApplication first and then as a MetroApplication. It
        /// returns null for an empty ProgID or when both constructors throw.
        /// </summary>
        private static Application _ApplicationWithProgID(string progID) {
            if(progID == null || progID.Length == 0) {
                return null;
            }

            try {
                return new DesktopApplication(progID);
            } catch {
                try {
                    return new MetroApplication(progID);
                } catch {
                    return null;
                }
            }
        }

        /// <summary>
        /// Uses the two-call pattern on the association named by Name. With a null buffer,
        /// AssocQueryString puts the needed length in pcchOut and returns S_FALSE (1). A buffer of
        /// that size is then filled, and S_OK (0) is expected. Any other result gives null.
        /// </summary>
        protected string _GetInfo(SHLWAPI.ASSOCSTR info) {
            uint pcchOut = 0;

            if(SHLWAPI.AssocQueryString(SHLWAPI.ASSOCF.VERIFY, info, Name, null, null, ref pcchOut) != 1)
                return null;

            StringBuilder pOut = new StringBuilder((int)pcchOut);

            if(SHLWAPI.AssocQueryString(SHLWAPI.ASSOCF.VERIFY, info, Name, null, pOut, ref pcchOut) != 0)
                return null;

            return pOut.ToString();
        }
        
        protected enum _IconSize {
            Large = 0,
            Small = 1
        }

        /// <summary>
        /// Parses an icon location of the form "file" or "file,index". For "app.dll,3" the
        /// executable is app.dll and the index is 3. For "app.exe" the index is 0. Any parts after
        /// the second are ignored, and a non-numeric index makes Convert.ToInt32 throw to the
        /// caller.
        /// </summary>
        protected Icon _IconFromString(string str, _IconSize size) {
            if(str == null || str.Length == 0) {
                return null;
            }

            var components = str.Split(',');
            
            if(components.Length == 0) {
                return null;
            }

            string executable;
            int index;

            if(components.Length == 1) {
                executable = components[0];
                index = 0;
            } else {
                executable = components[0];
                index = Convert.ToInt32(components[1]);
            }

            int count;

            var smallIcons = new IntPtr[1];
            var largeIcons = new IntPtr[1];

            // Asks for one large and one small icon at that index. A returned count of zero leads
            // to null.
            count = Shell32.ExtractIconEx(executable, index, largeIcons, smallIcons, 1);
            
            if(count > 0) {
                var icon = (size == _IconSize.Small) ? Icon.FromHandle(smallIcons[0]) : Icon.FromHandle(largeIcons[0]);
                
                // Icon.FromHandle does not take ownership of the native handle, so the icon is
                // cloned before both handles are destroyed below. The caller receives the clone.
                icon = icon.Clone() as Icon;

                if(smallIcons.Length > 0) {
                    User32.DestroyIcon(smallIcons[0]);
                }

                if(largeIcons.Length > 0) {
                    User32.DestroyIcon(largeIcons[0]);
                }

                return icon;
            }

            return null;
        }

        /// <summary>
        /// Only the path's extension is used. A path without an extension gives an empty string and
        /// so returns null.
        /// </summary>
        public static Application[] ApplicationsForFile(string path) {
            return ApplicationsForFileExtension(System.IO.Path.GetExtension(path));
        }

        /// <summary>
        /// A missing leading dot is added first, so "txt" and ".txt" share one cache entry. The
        /// registry is read only on the first call for each key, and null is returned when nothing
        /// is registered.
        /// </summary>
        public static Application[] ApplicationsForFileExtension(string ext) {
            if(ext == null || ext.Length == 0) {
                return null;
            }

            if(ext.Substring(0, 1) != ".") {
                ext = "." + ext;
            }

            if(_Extensions.ContainsKey(ext)) {
                return _Extensions[ext];
            }

            // The comparer merges applications that have the same executable path (or the same
            // Name for MetroApplication), so a program listed by both sources appears once; the
            // first one added is kept.
            var apps = new HashSet<Application>(new ApplicationEqualityComparer());
            Application app;

            // Discover OpenWithList subkeys from HKCR\systemfileassociations subkeys
            // Used with Microsoft Metro Apps
            string perceivedType = null;

            // The PerceivedType value on the extension's class key names a SystemFileAssociations
            // group. The subkey names under that group's OpenWithList are treated as application
            // names.
            using(var key = Registry.ClassesRoot.OpenSubKey(ext)) {
                if(key != null) {
                    perceivedType = key.GetValue("PerceivedType") as string;
                }
            }

            if(perceivedType != null) {
                using(var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + perceivedType + @"\OpenWithList")) {
                    if(key != null) {
                        foreach(var name in key.GetSubKeyNames()) {
                            app = _ApplicationWithName(name);

                            if(app != null) {
                                apps.Add(app);
                            }
                        }
                    }
                }
            }

            // Discover OpenWithProgIds key values from HKCR file extension
            // Used with resource handler
            // Used with file extension mapping
            using(var key = Registry.ClassesRoot.OpenSubKey(ext + @"\OpenWithProgids")) {
                if(key != null) {
                    // Only the value names are used, as ProgIDs; the value data is ignored.
                    foreach(var progID in key.GetValueNames()) {
                        app = _ApplicationWithProgID(progID);

                        if(app != null) {
                            apps.Add(app);
                        }
                    }
                }
            }

            // An empty result is stored and returned as null, never as an empty array, so callers
            // must check for null.
            if(apps.Count == 0) {
                _Extensions[ext] = null;
            } else {
                _Extensions[ext] = new Application[apps.Count];
                apps.CopyTo(_Extensions[ext]);
            }

            return _Extensions[ext];
        }

        public static MenuItem[] MenuItemsForFile(string path, Action<Application> itemDelegate = null) {
            return MenuItemsForFileExtension(System.IO.Path.GetExtension(path), itemDelegate);
        }

        /// <summary>
        /// Makes one item per application, with DisplayName as the header and SmallImage as the
        /// icon. Each click handler captures its own loop variable, so it passes that item's
        /// application to itemDelegate. Without a delegate, clicks do nothing.
        /// </summary>
        public static MenuItem[] MenuItemsForFileExtension(string ext, Action<Application> itemDelegate = null) {
            var apps = ApplicationsForFileExtension(ext);

            if(apps == null || apps.Length == 0) {
                return null;
            }

            var items = new List<MenuItem>();
            MenuItem item;

            foreach(var app in apps) {
                item = new MenuItem();
                item.Header = app.DisplayName;
                item.Icon = app.SmallImage;

                if(itemDelegate != null) {
                    item.Click += (sender, args) => {
                        itemDelegate(app);
                    };
                }

                items.Add(item);
            }

            return items.ToArray();
        }

        protected Application() {}

        public void Open() {
            OpenFile(null);
        }

        /// <summary>
        /// Picks the launch route by which properties the subclass filled. A non-empty RegistryPath
        /// goes through ShellExecuteEx with that registry class. Otherwise a non-empty Path is
        /// started with the file as its argument. Otherwise the file itself is started.
        /// </summary>
        public void OpenFile(string path) {
            if(RegistryPath != null && RegistryPath.Length > 0) {
                // Microsoft implementation
                // Best for software that associates behaviors with data (?), such as https, ftp, steam, eclipse RCP products, etc.
                var info = new Shell32.SHELLEXECUTEINFO();

                info.cbSize = Marshal.SizeOf(info);
                // A null or empty RegistryVerb falls back to "open", and a null path becomes an
                // empty string.
                info.lpVerb = (RegistryVerb != null && RegistryVerb.Length > 0) ? RegistryVerb : "open";
                info.lpFile = (path != null) ? path : String.Empty;
                // CLASSNAME makes ShellExecuteEx run the verb from the lpClass association instead
                // of from the association of the file's own type.
                info.fMask = Shell32.SEE_MASK.CLASSNAME | Shell32.SEE_MASK.INVOKEIDLIST;

                info.lpClass = RegistryPath;

                Shell32.ShellExecuteEx(ref info);
            } else {
                // Replacement implementation
                // Best for program switchers that handle filetypes on the command-line, i.e. chrome, jedit, notepad++, aptana, etc.
                if(Path != null && Path.Length > 0) {
                    var process = new System.Diagnostics.Process();

                    process.StartInfo.FileName = Path;
                    process.StartInfo.Arguments = "\"" + path + "\"";

                    process.Start();
                } else {
                    var process = new System.Diagnostics.Process();

                    // When called from Open, path is null here, and Process.Start throws because
                    // no file name is set.
                    process.StartInfo.FileName = path;
                    
                    process.Start();
                }
            }
        }

        /// <summary>
        /// Lists the type name and every property except RegistryVerb, one per line.
        /// </summary>
        public override string ToString() {
            var str = this.GetType().ToString() +
                "\n    Name:          " + Name +
                "\n    Display Name:  " + DisplayName +
                "\n    Path:          " + Path +
                "\n    Registry Path: " + RegistryPath +
                "\n    Large Icon:    " + LargeIcon +
                "\n    Small Icon:    " + SmallIcon +
                "\n    Large Image:   " + LargeImage +
                "\n    Small Image:   " + SmallImage;

            return str;
        }

        public String Name {
            get {
                return (String)GetValue(NameProperty);
            }

            protected set {
                SetValue(NameProperty, value);
            }
        }

        public String DisplayName {
            get {
                return (String)GetValue(DisplayNameProperty);
            }
            protected set {
                SetValue(DisplayNameProperty, value);
            }
        }

        public String Path {
            get {
                return (String)GetValue(PathProperty);
            }
            protected set {
                SetValue(PathProperty, value);
            }
        }

        public String RegistryPath {
            get {
                return (String)GetValue(RegistryPathProperty);
            }
            protected set {
                SetValue(RegistryPathProperty, value);
            }
        }

        public String RegistryVerb {
            get {
                return (String)GetValue(RegistryVerbProperty);
            }
            protected set {
                SetValue(RegistryVerbProperty, value);
            }
        }

        public Icon LargeIcon {
            get {
                return (Icon)GetValue(LargeIconProperty);
            }
            protected set {
                SetValue(LargeIconProperty, value);
            }
        }

        public Icon SmallIcon {
            get {
                return (Icon)GetValue(SmallIconProperty);
            }
            protected set {
                SetValue(SmallIconProperty, value);
            }
        }

        public Image LargeImage {
            get {
                return (Image)GetValue(LargeImageProperty);
            }
            protected set {
                SetValue(LargeImageProperty, value);
            }
        }

        public Image SmallImage {
            get {
                return (Image)GetValue(SmallImageProperty);
            }
            protected set {
                SetValue(SmallImageProperty, value);
            }
        }
    }

    public class ApplicationEqualityComparer: IEqualityComparer<Application> {
        /// <summary>
        /// Null never equals anything, not even another null, and different runtime types never
        /// match. Two MetroApplication objects match by Name. Any other pair matches by Path using
        /// a case-sensitive ordinal comparison, so C:\A.exe and c:\a.exe differ.
        /// </summary>
        public bool Equals(Application x, Application y) {
            if(x == null || y == null) {
                return false;
            }

            if(!x.GetType().Equals(y.GetType())) {
                return false;
            }

            if(x.GetType().Equals(typeof(MetroApplication)) && y.GetType().Equals(typeof(MetroApplication))) {
                return x.Name == y.Name;
            }

            return x.Path == y.Path;
        }

        /// <summary>
        /// Hashes the same field that Equals compares, so HashSet lookups agree with Equals. A null
        /// field makes this throw.
        /// </summary>
        public int GetHashCode(Application obj) {
            if(obj.GetType().Equals(typeof(MetroApplication))) {
                return obj.Name.GetHashCode();
            }

            return obj.Path.GetHashCode();
        }
    }
}
