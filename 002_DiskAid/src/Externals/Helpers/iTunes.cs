/*
 * Detects, launches and controls the desktop media player and its support components, and reports
 * on their versions. The constructor finds the player's executable from the registry, and
 * `IsInstalled`, `iTunesVersion` and `Launch` all depend on that path. `IsRunning` caches the
 * running process and its main window handle, and the window methods use that handle.
 * `InstallAppleComponents` opens a progress dialog on the calling thread and then downloads and
 * installs the components on a background worker, updating the same dialog view. When the user
 * presses the dialog's button, the app calls `ApplicationRestarter`, which must be set before the
 * singleton is first used.
 */
using System;
using NORSANEX;

namespace Externals.Helpers
{
    /// <summary>
    /// Only the Singleton base creates the single instance, through the protected constructor, so
    /// construction happens on first access.
    /// </summary>
    public class iTunes : Singleton<iTunes>
    {
        protected iTunes()
        {
            // Checked first, because the install dialog's button later calls
            // `ApplicationRestarter` unconditionally; the error is logged and then thrown, so the
            // first access fails outright.
            if (ApplicationRestarter == null)
            {
                String message = "iTunes.ApplicationRestarter action must be set before the first access to iTunes...";
                NORSANEX.Debugging.Obbevik.Error(message);
                throw new System.InvalidOperationException(message);
            }

            // With no registry key, `_iTunesPath` stays empty, and `IsInstalled` then reports
            // false.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Computer, Inc.\iTunes");
            if (key != null)
            {
                // The value is joined directly to "iTunes.exe", so it is used as a folder ending
                // in a backslash; the default "iTunes\\" follows that form.
                String pf = key.GetValue("ProgramFolder") as string;
                if (pf == null)
                    pf = "iTunes\\";
                
                _iTunesPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), pf + "iTunes.exe");
                // The 64-bit Program Files location is tried first and the x86 one only when the
                // file is missing; the x86 path is kept even if it does not exist either.
                if (!System.IO.File.Exists(_iTunesPath))
                    _iTunesPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), pf + "iTunes.exe");
            }
        }

        /// <summary>
        /// Called after the install dialog closes, whether installation succeeded or failed.
        /// </summary>
        public static System.Action ApplicationRestarter;

        public iTunesLib.iTunesApp iTApp
        {
            get
            {
                // The attempt counter is local, so every get of a still-null object starts a fresh
                // series of up to 10 attempts.
                int ItAppCreatedChanceQty = 0;
                if (_iTApp == null)
                {
                    _iTApp = null;
                    // Each attempt sleeps one second before trying, so an unavailable COM server
                    // blocks the caller for about 10 seconds and then returns null.
                    while (_iTApp == null && ItAppCreatedChanceQty < 10)
                    {
                        ItAppCreatedChanceQty++;

                        try 
                        {
                            System.Threading.Thread.Sleep(1000);
                            // The COM class is found by its CLSID, and any failure in lookup,
                            // creation or the cast is swallowed so that the loop tries again.
                            Type type = Type.GetTypeFromCLSID(new Guid("DC0C2640-1415-4644-875C-6F4D769839BA"));
                            _iTApp = (iTunesLib.iTunesApp)Activator.CreateInstance(type);
                        }
                        catch
                        {
                        }
                    }
                }

                return _iTApp;
            }
            // Setting null clears the cached COM object, so the next get runs the creation loop
            // again.
            set
            {
                _iTApp = value;
            }
        }
        private iTunesLib.iTunesApp _iTApp;

        /// <summary>
        /// `_Process` and `_MainWindow` are set only by `IsRunning` and hold the first process it
        /// found with the name "iTunes".
        /// </summary>
        private System.Diagnostics.Process _Process;
        private IntPtr _MainWindow;
        /// <summary>
        /// An empty string means the executable was not located; `IsInstalled` checks the length
        /// before touching the file system.
        /// </summary>
        private String _iTunesPath = "";

        /// <summary>
        /// This view is created on the calling thread in `InstallAppleComponents` and then updated
        /// from the worker through its Set methods.
        /// </summary>
        private Externals.UICustom.ProgressInfo.ProgressInfoView _ProcessInfoView;

        /// <summary>
        /// Returns true only when a path was found in the constructor and the file still exists
        /// now.
        /// </summary>
        public bool IsInstalled()
        {
            return (_iTunesPath.Length > 0 && System.IO.File.Exists(_iTunesPath)) ? true : false;
        }

        public bool IsQuickTimeInstalled()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Computer, Inc.\QuickTime");
            if (key == null)
                if (System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"\QuickTime")))
                    return true;
                else if (System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"\QuickTime")))
                    return true;
            return true;
        }

        /// <summary>
        /// Reads the version from the executable's file version resource; returns null when the
        /// player is not installed or the version information cannot be read.
        /// </summary>
        public System.Version iTunesVersion()
        {
            if (!IsInstalled())
                return null;

            System.Diagnostics.FileVersionInfo info;
            try
            {
                info = System.Diagnostics.FileVersionInfo.GetVersionInfo(_iTunesPath);
                if (info == null)
                    return null;
            }
            catch
            {
                return null;
            }

            return new System.Version(info.FileVersion);
        }

        /// <summary>
        /// The comparison works part by part, so an installed 11.1.4 against the minimum 11.1.2
        /// gives a positive result and true, while 11.0.5 gives a negative result and false; a null
        /// version also returns false.
        /// </summary>
        public bool IsVersionSupported()
        {
            System.Version vitunes = iTunesVersion();
            System.Version vdiskaid = new System.Version(MiniTunesVersion);

            if (vitunes == null || vitunes.CompareTo(vdiskaid) < 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns false only when the registry key is missing and the Common Files folder is
        /// absent under both Program Files locations; any one of the three is enough.
        /// </summary>
        public bool HasMinimumComponentsToRunDiskAidInstalled()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Application Support");
            if (key == null)
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Common Files\Apple\Apple Application Support")))
                    if (!System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"Common Files\Apple\Apple Application Support")))
                        return false;

            return true;
        }

        /// <summary>
        /// Builds on the minimum check, then requires Mobile Device Support in the same way: by the
        /// registry key or the Common Files folder under either Program Files location.
        /// </summary>
        public bool HasAllRequiredAppleComponentsInstalled()
        {
            if (!HasMinimumComponentsToRunDiskAidInstalled())
                return false;

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Mobile Device Support");
            if (key == null)
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Common Files\Apple\Mobile Device Support")))
                    if (!System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"Common Files\Apple\Mobile Device Support")))
                        return false;

            // Bonjour passes with its registry key or a Bonjour folder under Program Files; the
            // x86 location is not checked here.
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Bonjour");
            if (key == null)
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Bonjour")))
                    return false;

            return true;
        }

        /// <summary>
        /// Lenient by design: a missing registry key or a missing Version value counts as
        /// supported, so only a version that is present and lower than its minimum returns false.
        /// </summary>
        public bool IsAppleComponentsVersionsSupported()
        {
            String v1str = null;
            String v2str = null;
            String v3str = null;
            Microsoft.Win32.RegistryKey key;

            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Application Support");
            if (key != null)
            {
                v1str = key.GetValue("Version") as string;
                if (v1str != null)
                {
                    // The `System.Version` constructor throws on a malformed string, and nothing
                    // here catches that, so a bad registry value reaches the caller as an
                    // exception.
                    System.Version v1 = new System.Version(v1str);
                    System.Version v1min = new System.Version(MinAppleApplicationSupportVersion);
                    if (v1.CompareTo(v1min) < 0)
                        return false;
                }
            }

            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Mobile Device Support");
            if (key != null)
            {
                v2str = key.GetValue("Version") as string;
                if (v2str != null)
                {
                    System.Version v2 = new System.Version(v2str);
                    System.Version v2min = new System.Version(MinAppleMobileDeviceSupportVersion);
                    if (v2.CompareTo(v2min) < 0)
                        return false;
                }
            }

            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Bonjour");
            if (key != null)
            {
                v3str = key.GetValue("Version") as string;
                if (v3str != null)
                {
                    System.Version v3 = new System.Version(v3str);
                    System.Version v3min = new System.Version(MinAppleBonjourVersion);
                    if (v3.CompareTo(v3min) < 0)
                        return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Passes the caller's choice to the worker; it must be set before `RunWorkerAsync` because
        /// `DoWork` reads it on the background thread.
        /// </summary>
        private bool _reinstallAppleComponents = false;
        /// <summary>
        /// Returns right after showing the dialog and starting the worker, so callers do not wait
        /// for the installation to finish.
        /// </summary>
        public void InstallAppleComponents(bool uninstallBefore = false)
        {
            _reinstallAppleComponents = uninstallBefore;

            System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
            bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(InstallAppleComponents_DoWork);
            bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(InstallAppleComponents_RunWorkerCompleted);

            _ProcessInfoView = new Externals.UICustom.ProgressInfo.ProgressInfoView();
           
            Externals.UICustom.ProgressInfo.ProgressInfoWindowController dialogWindow = new Externals.UICustom.ProgressInfo.ProgressInfoWindowController(_ProcessInfoView);

            dialogWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            dialogWindow.Title = NORSANEX.Helpers.L10N.Localize("AppleDriversInstallerTitle");
            
            _ProcessInfoView.TitleVisibility = System.Windows.Visibility.Collapsed;
            _ProcessInfoView.DescriptionText = "";
            // The maximum of 5 matches the steps in `DoWork`: three downloads at 1 to 3, running
            // the script at 4 and done at 5; a reinstall jumps from 0 to 2.
            _ProcessInfoView.ProgressBarMax = 5;
            _ProcessInfoView.ProgressBarValue = 0;
            _ProcessInfoView.ButtonText = NORSANEX.Helpers.L10N.Localize("ButtonOK");
            // The button is disabled until the worker enables it, on both success and failure, so
            // the dialog cannot be closed from here while work is under way.
            _ProcessInfoView.ButtonEnabled = false;
            // Captures `dialogWindow`, so pressing the button closes this dialog and then runs the
            // restarter.
            _ProcessInfoView.ButtonAction = () =>
            {
                dialogWindow.Close();
                ApplicationRestarter();
            };
            
            dialogWindow.Show();
           
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread: it downloads the installers into the temp folder, runs a
        /// resource batch script with elevation, and reports each stage to the shared progress
        /// view.
        /// </summary>
        private void InstallAppleComponents_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {            
            String downloadFilesURL = "https://cdn.vendor.example/downloads/windows/apple/11.1.4/";
            // The files get fixed names in the temp folder, so `WebClient.DownloadFile` overwrites
            // any copies left by an earlier run.
            String path = System.IO.Path.GetTempPath();
            String applegular_application_support_path = System.IO.Path.Combine(path, "AppleApplicationSupport.msi");
            String bonjour_path = System.IO.Path.Combine(path, "Bonjour.msi");
            String app_apple_mobile_path = System.IO.Path.Combine(path, "AppleMobileDeviceSupport.msi");
            String batchFile = null;
            try
            {
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    // A fresh install downloads all three packages and runs the install script; a
                    // reinstall downloads only Mobile Device Support and runs the reinstall
                    // script.
                    if (!_reinstallAppleComponents)
                    {
                        batchFile = @"\Scripts\InstallAppleComponents.bat";

                        _ProcessInfoView.SetProgressBarValue(1);
                        _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Application Support (33 MB)"));
                        client.DownloadFile(downloadFilesURL + "AppleApplicationSupport.msi", applegular_application_support_path);

                        _ProcessInfoView.SetProgressBarValue(2);
                        _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Bonjour (2.5 MB)"));
                        // On 64-bit systems the 64-bit package is saved under the same local name,
                        // so the script finds one file name whatever the OS bitness.
                        if (Environment.Is64BitOperatingSystem)
                            client.DownloadFile(downloadFilesURL + "Bonjour64.msi", bonjour_path);
                        else
                            client.DownloadFile(downloadFilesURL + "Bonjour.msi", bonjour_path);

                        _ProcessInfoView.SetProgressBarValue(3);
                        _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Mobile Device Support (12 MB)"));
                        if (Environment.Is64BitOperatingSystem)
                            client.DownloadFile(downloadFilesURL + "AppleMobileDeviceSupport64.msi", app_apple_mobile_path);
                        else
                            client.DownloadFile(downloadFilesURL + "AppleMobileDeviceSupport.msi", app_apple_mobile_path);
                    }
                    else
                    {
                        // Only one package is downloaded, so progress starts at 2 to keep the bar
                        // consistent with the fresh-install steps.
                        batchFile = @"\Scripts\ReinstallAppleComponents.bat";

                        _ProcessInfoView.SetProgressBarValue(2);
                        if (Environment.Is64BitOperatingSystem)
                        {
                            _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Mobile Device Support (12 MB)"));
                            client.DownloadFile(downloadFilesURL + "AppleMobileDeviceSupport64.msi", app_apple_mobile_path);
                        }
                        else
                        {
                            _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Mobile Device Support (12 MB)"));
                            client.DownloadFile(downloadFilesURL + "AppleMobileDeviceSupport.msi", app_apple_mobile_path);
                        }
                    }
                }

                _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("AppleDriversInstallAppleDriversInstalling"));
                _ProcessInfoView.SetProgressBarValue(4);

                // `cmd /c` runs the batch file from the resources folder, with the path quoted so
                // that spaces survive.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.FileName = Environment.SystemDirectory + "\\cmd.exe";
                startInfo.Arguments = "/c \"" + NORSANEX.Config.getInstance().resourcesFolder() + batchFile + "\"";
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                // The runas verb requests elevation for the script.
                startInfo.Verb = "runas";

                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                // Blocks the worker until the script ends; its exit code is not read, so
                // completion is reported as success regardless.
                process.WaitForExit();

                _ProcessInfoView.SetProgressBarValue(5);
                _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("AppleDriversInstallAppleDriversInstalled"));
                _ProcessInfoView.SetButtonEnabled(true);
            }
            catch (Exception ex)
            {
                // Any failure, whether in download, start or wait, shows the exception message and
                // enables the button, which then closes the dialog and calls the restarter.
                Externals.UICustom.DialogBox.DialogBoxWindow.ShowDialogBoxError(NORSANEX.Helpers.L10N.Localize("OperationFailedTitle"), ex.Message, null);
                _ProcessInfoView.SetText(NORSANEX.Helpers.L10N.Localize("OperationAborted"));
                _ProcessInfoView.SetButtonEnabled(true);
            }
        }

        private void InstallAppleComponents_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Starts the executable when no matching process is running, or reports a missing
        /// executable with a dialog and returns false. In either running case it then touches
        /// `iTApp`, which may block for up to about 10 seconds while the COM object is created.
        /// </summary>
        public bool Launch()
        {
            if (!IsRunning())
            {
                if (System.IO.File.Exists(_iTunesPath))
                {
                    try
                    {
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(_iTunesPath);
                        startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        System.Diagnostics.Process.Start(startInfo);
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {                   
                    Externals.UICustom.DialogBox.DialogBoxWindow.ShowDialogBoxError(NORSANEX.Helpers.L10N.Localize("MessageiTunesVersionTitle"),
                                                                      NORSANEX.Helpers.L10N.Localize("MessageiTunesVersionMessage"),
                                                                      null);
                    return false;
                }
            }

            // initialize iTunes...
            iTunesLib.iTunesApp iTAppTemp = iTApp;

            // A null result means the COM object could not be created within the getter's retry
            // loop.
            if (iTAppTemp == null)
                return false;

            return true;
        }

        /// <summary>
        /// Besides answering the question, this refreshes `_Process` and `_MainWindow`, which is
        /// why each window method calls it before using the handle.
        /// </summary>
        public bool IsRunning()
        {
            System.Diagnostics.Process[] pname = System.Diagnostics.Process.GetProcessesByName("iTunes");
            if (pname.Length > 0)
            {
                _Process = pname[0];
                _MainWindow = _Process.MainWindowHandle;
                return true;
            }
            return false;
        }

        /// <summary>
        /// These values match the Win32 ShowWindow commands SW_HIDE, SW_SHOWNORMAL,
        /// SW_SHOWMINIMIZED and SW_SHOW.
        /// </summary>
        private static int _SW_HIDE = 0;
        private static int _SW_SHOWNORMAL = 1;
        private static int _SW_SHOWMINIMIZED = 2;
        private static int _SW_SHOW = 5;

        /// <summary>
        /// Does nothing when the player is not running; otherwise it sends show-normal, show and
        /// show-normal again to the cached main window handle.
        /// </summary>
        public void ShowWindow()
        {
            if (!IsRunning())
                return;

            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOWNORMAL);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOW);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOWNORMAL);
        }

        /// <summary>
        /// Minimizes the window first and then hides it; both calls use the handle cached by
        /// `IsRunning`.
        /// </summary>
        public void HideWindow(bool show)
        {
            if (!IsRunning())
                return;

            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOWMINIMIZED);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_HIDE);
        }

        /// <summary>
        /// Minimizes the window and then issues a plain show, leaving it minimized but visible.
        /// </summary>
        public void ShowWindowMinimized()
        {
            if (!IsRunning())
                return;

            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOWMINIMIZED);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOW);
        }

        /// <summary>
        /// Finds the library XML file through the player's preferences file under the roaming
        /// application data folder; returns an empty string whenever any step fails rather than
        /// null.
        /// </summary>
        public static String CurrentLibraryXMLFilePath()
        {
            String prefPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Apple Computer\\iTunes\\iTunesPrefs.xml");
            if (!System.IO.File.Exists(prefPath))
                return "";

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs referenced
            // by the document.
            doc.XmlResolver = null;

            bool loaded = false;
            int loadAttempt = 0;
            // A malformed file or denied access ends the loop at once; any other exception is
            // retried after a one-second sleep, up to 10 attempts in all.
            while (!loaded)
            {
                try
                {
                    doc.Load(prefPath);
                    loaded = true;
                }
                catch (System.Xml.XmlException)
                {
                    return "";
                }
                catch (UnauthorizedAccessException)
                {
                    return "";
                }
                catch
                {
                    loaded = false;
                    if (++loadAttempt >= 10)
                        return "";
                    System.Threading.Thread.Sleep(1000);
                }
            }

            bool useNewEntry = false;
            // The preferences use key/value pairs: the newer entry names the XML file itself, and
            // the fallback entry names the library folder, which `useNewEntry` records.
            System.Xml.XmlNode entryNode = doc.SelectSingleNode("//dict/dict/key[text()='iTunes Library XML Location:1']");
            if (entryNode == null)
            {
                useNewEntry = true;
                entryNode = doc.SelectSingleNode("//dict/dict/key[text()='iTunes Library Location:1']");
                if (entryNode == null)
                    return "";
            }

            // The value belongs to the element right after the key element, so a key with nothing
            // after it yields an empty result.
            System.Xml.XmlNode dataNode = entryNode.NextSibling;
            if (dataNode == null)
                return "";

            // The stored location is Base64 text; a null result from `StringUtils.FromBase64`
            // falls through to the empty return below.
            String result = NORSANEX.Helpers.StringUtils.FromBase64(dataNode.InnerText);

            if (result != null)
            {
                // The fallback entry is a folder, so a file name is appended: "iTunes Library.xml"
                // when it exists, otherwise "iTunes Music Library.xml".
                if (useNewEntry)
                {
                    if (System.IO.File.Exists(result + "\\iTunes Library.xml"))
                        result += "\\iTunes Library.xml";
                    else
                        result += "\\iTunes Music Library.xml";
                }
            }

            // Whatever path was built, it is returned only if the file exists right now.
            if (result == null || !System.IO.File.Exists(result))
                return "";

            return result;
        }
        
        /// <summary>
        /// Version strings parsed with `System.Version` by `IsVersionSupported` and
        /// `IsAppleComponentsVersionsSupported`; each must stay in dotted numeric form or those
        /// methods throw.
        /// </summary>
        public static readonly String MiniTunesVersion = "11.1.2";
        public static readonly String MinAppleApplicationSupportVersion = "2.3.6";
        public static readonly String MinAppleMobileDeviceSupportVersion = "7.0.0.117";
        public static readonly String MinAppleBonjourVersion = "3.0.0.10";
    }
}
