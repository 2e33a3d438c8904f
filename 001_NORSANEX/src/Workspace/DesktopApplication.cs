/*
 * Builds a launchable application from a registry application name, such as an executable file
 * name. The constructor collects an executable path, a display name and an icon location from
 * shell association queries and from several registry keys, with earlier sources taking priority.
 * It records a registry class for shell launching when an open command exists. If no executable
 * path is found it throws, and the lookups in Application catch this and leave the name out.
 */
using System;
using System.IO;

using SHLWAPI = NORSANEX.Interop.SHLWAPI;
using Shell32 = NORSANEX.Interop.Shell32;
using User32 = NORSANEX.Interop.User32;

namespace NORSANEX.Workspace {
    public class DesktopApplication: Application {
        /// <summary>
        /// Name and Path are set to the raw name first because _GetInfo queries by Name.
        /// DisplayName starts as the file name without its extension, so "notepad.exe" shows as
        /// "notepad" unless a friendly name is found.
        /// </summary>
        internal DesktopApplication(string name): base() {
            string path = null;
            string display = null;
            string icon = null;

            if(name == null || name.Length == 0) {
                throw new Exception("Empty application name");
            }

            Name = name;
            Path = name;
            DisplayName = System.IO.Path.GetFileNameWithoutExtension(name);

            // Each query returns null when the association gives nothing, which leaves the
            // registry fallbacks below to fill in.
            path = _GetInfo(SHLWAPI.ASSOCSTR.EXECUTABLE);
            display = _GetInfo(SHLWAPI.ASSOCSTR.FRIENDLYAPPNAME);
            icon = _GetInfo(SHLWAPI.ASSOCSTR.DEFAULTICON);

            using(var key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Applications\" + Name + @"\shell\open\command")) {
                if(key != null) {
                    RegistryPath = @"Applications\" + Name;
                    RegistryVerb = "open";
                }
            }

            // This check runs after the Applications one, so when both keys have an open command,
            // the class key named directly by Name wins and OpenFile launches through it.
            using(var key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Name + @"\shell\open\command")) {
                if(key != null) {
                    RegistryPath = Name;
                    RegistryVerb = "open";
                }
            }

            // Found in Windows 7 registry
            using(var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\" + Name)) {
                if(key != null) {
                    // Display name and icon are filled only while still null, so sources rank in
                    // order: association queries, then this HKCU key, then the HKCR keys below.
                    // The icon always comes from Applications\Name\DefaultIcon, whichever key
                    // matched.
                    if(display == null && key.GetValue(null) != null && key.GetValue(null).ToString().Length > 0) {
                        display = key.GetValue(null).ToString();
                    }

                    if(icon == null) {
                        using(var sub = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Applications\" + Name + @"\DefaultIcon")) {
                            if(sub != null) {
                                icon = sub.GetValue(null).ToString();
                            }
                        }
                    }
                }
            }

            // Found in Windows 8, in HKCR root
            using(var key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(name)) {
                if(key != null) {
                    if(display == null && key.GetValue(null) != null && key.GetValue(null).ToString().Length > 0) {
                        display = key.GetValue(null).ToString();
                    }

                    if(icon == null) {
                        using(var sub = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Applications\" + Name + @"\DefaultIcon")) {
                            if(sub != null) {
                                icon = sub.GetValue(null).ToString();
                            }
                        }
                    }
                }
            }

            // Found in Windows 8, in HKCR\applications
            using(var key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Applications\" + name)) {
                if(key != null) {
                    if(display == null && key.GetValue(null) != null && key.GetValue(null).ToString().Length > 0) {
                        display = key.GetValue(null).ToString();
                    }

                    if(icon == null) {
                        using(var sub = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Applications\" + Name + @"\DefaultIcon")) {
                            if(sub != null) {
                                icon = sub.GetValue(null).ToString();
                            }
                        }
                    }
                }
            }

            // Perform 2nd attempt to pull path from registry if 1st attempt failed
            if(path == null) {
                // Takes the default value of the App Paths key as the executable path.
                using(var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + name)) {
                    if(key != null) {
                        path = key.GetValue(null).ToString();
                    }
                }
            }

            // Perform 3rd systemdirectory attempt to construct a valid executable path if all other attempts failed
            if(path == null) {
                // As a last resort, the name is joined to the system directory, for example
                // notepad.exe under that folder, and kept only if the file exists.
                path = System.IO.Path.Combine(Environment.SystemDirectory, name);
                
                if(!File.Exists(path)) {
                    path = null;
                }
            }

            // Throw an exception if a valid path couldn't be found somehow
            if(path == null) {
                // Throwing here is how a name with no resolvable path drops out of Application's
                // lookups.
                throw new Exception("Cannot find a valid path for '" + name + "'");
            }

            // Strip off quotes when path is surrounding with quotes
            if(path.StartsWith("\"") && path.EndsWith("\"") && path.Length > 2) {
                // Requiring a length above 2 keeps at least one character: a quoted C:\x.exe
                // becomes C:\x.exe, while a bare pair of quotes is left unchanged.
                path = path.Substring(1, path.Length - 2);
            }
            
            // Store discovered path as class member if valid
            Path = path;

            // Store discovered display as class member if valid
            if(display != null) {
                DisplayName = display;
            }

            // Discover application icons
            if(icon != null) {
                // A DefaultIcon location is preferred; otherwise icons come from the executable at
                // index 0. Path is already final here, so any fallback in the icon callbacks uses
                // the resolved executable.
                SmallIcon = _IconFromString(icon, Application._IconSize.Small);
                LargeIcon = _IconFromString(icon, Application._IconSize.Large);
            } else {
                SmallIcon = _IconFromString(Path, Application._IconSize.Small);
                LargeIcon = _IconFromString(Path, Application._IconSize.Large);
            }
        }
    }

    public class MetroApplication: Application {
        internal MetroApplication(string name): base() {
            if(name == null || name.Length == 0) {
                throw new Exception("Empty application name");
            }

            throw new Exception("Empty application name");
        }
    }
}
