/*
 * Wraps a locally installed iTunes and the support components it needs. The constructor finds the
 * executable from a registry value, and the Is and Has methods check presence and minimum versions
 * from the file version and the registry. InstallAppleComponents shows a progress dialog and hands
 * the work to a BackgroundWorker, which downloads installer packages to the temp folder and runs
 * an elevated script. IsRunning finds the process and caches its main window handle, which Launch
 * and the window methods depend on, so each of them calls it first. CurrentLibraryXMLFilePath
 * reads the library location from the preferences file on its own.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using System.Xml;
using NORSANEX.Helpers;
using System.IO;
using iTunesLib;
using System.Threading;
using System.Windows;
using System.ComponentModel;
using DiskAid.ProcessInfo;
using DiskAid.DialogBox;
using System.Net;

namespace DiskAid.Helpers
{
    public class iTunes
    {
        private static iTunes _Instance;
        /// <summary>
        /// Lazily creates the shared instance on the first call and returns that same object
        /// afterwards.
        /// </summary>
        public static iTunes GetInstance()
        {
            if (_Instance == null)
                _Instance = new iTunes();
            return _Instance;
        }

        /// <summary>
        /// Stays empty when the registry key or its ProgramFolder value is missing; IsInstalled
        /// treats empty as not installed.
        /// </summary>
        private string _iTunesPath = "";
        private Process _Process;
        private IntPtr _MainWindow;
        private ProcessInfoView _ProcessInfoView;
        private bool _reinstallAppleComponents;

        /// <summary>
        /// Show-command values passed to the window calls below.
        /// </summary>
        private static int _SW_HIDE = 0;
        private static int _SW_SHOWNORMAL = 1;
        private static int _SW_SHOWMINIMIZED = 2;
        private static int _SW_SHOW = 5;

        /// <summary>
        /// Minimums are compared as System.Version, where missing trailing parts sort lower: 11.1.2
        /// sorts before 11.1.2.0.
        /// </summary>
        public static readonly string MiniTunesVersion = "11.1.2";
        public static readonly string MinAppleApplicationSupportVersion = "2.3.6";
        public static readonly string MinAppleMobileDeviceSupportVersion = "7.0.0.117";
        public static readonly string MinAppleBonjourVersion = "3.0.0.10";

        private iTunes()
        {
            RegistryKey iTunesKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Computer, Inc.\iTunes");

            if (iTunesKey == null)
                return;

            string progDir = iTunesKey.GetValue("ProgramFolder") as string;
            if (progDir == null)
                return;

            // ProgramFolder is joined to the exe name with no separator, so it has to end in a
            // backslash. A relative value lands under Program Files, while Path.Combine uses an
            // absolute value as it is. If nothing is there, the x86 Program Files folder is tried.
            _iTunesPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), progDir+"iTunes.exe");
            // 64 bit environment?
            if(!System.IO.File.Exists(_iTunesPath))
                _iTunesPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), progDir + "iTunes.exe");
        }

        private iTunesApp _iTApp;
        /// <summary>
        /// Lazily creates the iTunes COM object. Each of up to 10 attempts sleeps one second first,
        /// so a first call can block for about 10 seconds and still return null. A later call then
        /// runs the whole sequence again, and the setter lets callers replace or clear the cached
        /// object.
        /// </summary>
        public iTunesApp iTApp
        {
            get
            {
                int tryAttempt = 0;
                if (_iTApp == null)
                {
                    _iTApp = null;
                    while (_iTApp == null && tryAttempt < 10)
                    {
                        tryAttempt++;
                        try
                        {
                            Thread.Sleep(1000);
                            _iTApp = new iTunesApp();
                        }
                        catch { }
                    }
                    
                }
                return _iTApp;
            }
            set
            {
                _iTApp = value;
            }
        }

        public bool IsInstalled()
        {
            return _iTunesPath.Length > 0 && System.IO.File.Exists(_iTunesPath);
        }

        public bool IsQuickTimeInstalled()
        {
            RegistryKey qtKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Computer, Inc.\QuickTime");
            return !(qtKey == null);
        }

        public bool IsVersionSupported()
        {
            if (!this.IsInstalled())
                return false;

            FileVersionInfo verInfo;
            try
            {
                verInfo = FileVersionInfo.GetVersionInfo(_iTunesPath);
                if (verInfo == null)
                    return false;
            }
            catch
            {
                return false;
            }

            Version min = new Version(iTunes.MiniTunesVersion);
            Version iTunesVersion = new Version(verInfo.FileVersion);
            if (iTunesVersion.CompareTo(min) < 0)
                return false;

            return true;
        }

        /// <summary>
        /// Checks only that the application support key exists and holds a string Version; the
        /// value itself is not compared.
        /// </summary>
        public bool HasMinimumComponentsToRunDiskAidInstalled()
        {
            // Apple application support
            RegistryKey appleAppSupport = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Application Support");
            if (appleAppSupport == null)
                return false;

            // Installed version
            string appleAppSupportVersion = appleAppSupport.GetValue("Version") as string;
            if (appleAppSupportVersion == null)
                return false;

            return true;
        }

        /// <summary>
        /// Requires all three component keys with string Version values. A value stored as a
        /// non-string type reads as null through the as-string cast and counts as missing. No
        /// versions are compared here.
        /// </summary>
        public bool HasAllRequiredAppleComponentsInstalled()
        {
            // Apple application support
            RegistryKey appleAppSupport = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Application Support");
            if (appleAppSupport == null)
                return false;

            // Installed version
            string appleAppSupportVersion = appleAppSupport.GetValue("Version") as string;
            if (appleAppSupportVersion == null)
                return false;

            // Apple mobile device
            RegistryKey appleMobileDevice = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Mobile Device Support");
            if (appleMobileDevice == null)
                return false;

            // Installed version
            string appleMobileDeviceVersion = appleMobileDevice.GetValue("Version") as string;
            if (appleMobileDeviceVersion == null)
                return false;

            // Apple bonjour
            RegistryKey appleBonjour = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Bonjour");
            if (appleBonjour == null)
                return false;

            // Installed version
            string appleBonjourVersion = appleBonjour.GetValue("Version") as string;
            if (appleBonjourVersion == null)
                return false;

            return true;
        }

        public bool IsAppleComponentsVersionsSupported()
        {
            Version appleAppSupportVersion;
            Version appleMobileDeviceVersion;
            Version appleBonjourVersion;

            // Apple application support
            RegistryKey appleAppSupport = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Application Support");
            if (appleAppSupport == null)
                return false;

            // Installed version
            string appleAppSupportVersionInstalled = appleAppSupport.GetValue("Version") as string;
            if (appleAppSupportVersionInstalled == null)
                return false;

            appleAppSupportVersion = new Version(appleAppSupportVersionInstalled);
            
            // Minimum required version
            Version appleAppSupportVersionMin = new Version(MinAppleApplicationSupportVersion);

            if (appleAppSupportVersion.CompareTo(appleAppSupportVersionMin) < 0)
                return false;


            // Apple mobile device
            RegistryKey appleMobileDevice = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Apple Mobile Device Support");
            if (appleMobileDevice == null)
                return false;

            // Installed version
            string appleMobileDeviceVersionInstalled = appleMobileDevice.GetValue("Version") as string;
            if (appleMobileDeviceVersionInstalled == null)
                return false;

            appleMobileDeviceVersion = new Version(appleMobileDeviceVersionInstalled);

            // Minimum required version
            Version appleMobileDeviceVersionMin = new Version(MinAppleMobileDeviceSupportVersion);

            if (appleMobileDeviceVersion.CompareTo(appleMobileDeviceVersionMin) < 0)
                return false;


            // Apple bonjour
            RegistryKey appleBonjour = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Apple Inc.\Bonjour");
            if (appleBonjour == null)
                return false;

            // Installed version
            string appleBonjourVersionInstalled = appleBonjour.GetValue("Version") as string;
            if (appleBonjourVersionInstalled == null)
                return false;

            appleBonjourVersion = new Version(appleBonjourVersionInstalled);

            // Minimum required version
            Version appleBonjourVersionMin = new Version(MinAppleBonjourVersion);

            if (appleBonjourVersion.CompareTo(appleBonjourVersionMin) < 0)
                return false;

            return true;
        }

        /// <summary>
        /// Stores the mode flag that the worker reads, then builds a non-modal progress dialog
        /// whose OK button stays disabled until the worker ends, and starts the worker. OK closes
        /// the dialog and restarts the application.
        /// </summary>
        public void InstallAppleComponents(bool uninstallBefore = false)
        {
            _reinstallAppleComponents = uninstallBefore;
            BackgroundWorker installWorker = new BackgroundWorker();
            installWorker.DoWork += InstallAppleComponents_DoWork;
            installWorker.RunWorkerCompleted += InstallAppleComponents_RunWorkerCompleted;

            _ProcessInfoView = new ProcessInfoView();
            ProcessInfoDialogWindow dialogWindow = new ProcessInfoDialogWindow(_ProcessInfoView);
            dialogWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            dialogWindow.Title = L10N.Localize("AppleDriversInstallerTitle");
            _ProcessInfoView.TitleVisibility = System.Windows.Visibility.Collapsed;
            _ProcessInfoView.DescriptionText = "";
            // One step for each progress value the worker sets, 1 through 5.
            _ProcessInfoView.ProgressBarMax = 5;
            _ProcessInfoView.ProgressBarValue = 0;
            _ProcessInfoView.ButtonText = L10N.Localize("ButtonOK");
            _ProcessInfoView.ButtonEnabled = false;
            _ProcessInfoView.ButtonAction = new Action(() =>
            {
                dialogWindow.Close();
                App.RestartApp();
            });
            dialogWindow.Show();
            installWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. A fresh install downloads all three packages; a reinstall
        /// downloads only mobile device support and starts the bar at 2. After that, the chosen
        /// script from the resources folder does the actual installing.
        /// </summary>
        private void InstallAppleComponents_DoWork(object sender, DoWorkEventArgs e)
        {
            string componentsUrl = "https://cdn.example/downloads/windows/apple/11.1.4/";
            string componentsTmpFolder = System.IO.Path.GetTempPath();
            string appleAppSupportPath = System.IO.Path.Combine(componentsTmpFolder, "AppleApplicationSupport.msi");
            string appleBonjourPath = System.IO.Path.Combine(componentsTmpFolder, "Bonjour.msi");
            string appleMobilDevicePath = System.IO.Path.Combine(componentsTmpFolder, "AppleMobileDeviceSupport.msi");

            string installScriptPath;

            // Any failure in downloading, starting or waiting goes to the catch, which shows the
            // message and enables OK, so the dialog can still be dismissed.
            try
            {
                using (WebClient downloadClient = new WebClient())
                {
                    if (!_reinstallAppleComponents)
                    {
                        // The script path starts with a backslash and is appended straight to the
                        // resources folder path.
                        installScriptPath = "\\Scripts\\InstallAppleComponents.bat";

                        _ProcessInfoView.SetProgressBarValue(1);
                        _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Application Support (33 MB)"));
                        downloadClient.DownloadFile(componentsUrl + "AppleApplicationSupport.msi", appleAppSupportPath);

                        _ProcessInfoView.SetProgressBarValue(2);
                        _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Bonjour (2.5 MB)"));

                        // On a 64-bit OS the 64-bit packages are fetched but saved under the same
                        // local file names, so the script can rely on fixed names either way.
                        if (Environment.Is64BitOperatingSystem)
                        {
                            downloadClient.DownloadFile(componentsUrl + "Bonjour64.msi", appleBonjourPath);

                            _ProcessInfoView.SetProgressBarValue(3);
                            _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Mobile Device Support (12 MB)"));
                            downloadClient.DownloadFile(componentsUrl + "AppleMobileDeviceSupport64.msi", appleMobilDevicePath);
                        }
                        else
                        {
                            downloadClient.DownloadFile(componentsUrl + "Bonjour.msi", appleBonjourPath);

                            _ProcessInfoView.SetProgressBarValue(3);
                            _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Mobile Device Support (12 MB)"));
                            downloadClient.DownloadFile(componentsUrl + "AppleMobileDeviceSupport.msi", appleMobilDevicePath);
                        }
                    }
                    else
                    {
                        installScriptPath = "\\Scripts\\ReinstallAppleComponents.bat";

                        _ProcessInfoView.SetProgressBarValue(2);

                        if (Environment.Is64BitOperatingSystem)
                        {
                            _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Mobile Device Support (12 MB)"));
                            downloadClient.DownloadFile(componentsUrl + "AppleMobileDeviceSupport64.msi", appleMobilDevicePath);
                        }
                        else
                        {
                            _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversDownloading", "componentname", "Apple Mobile Device Support (12 MB)"));
                            downloadClient.DownloadFile(componentsUrl + "AppleMobileDeviceSupport.msi", appleMobilDevicePath);
                        }
                    }
                }

                _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversInstalling"));
                _ProcessInfoView.SetProgressBarValue(4);

                ProcessStartInfo procAppleComponentsInstallation = new ProcessStartInfo();
                procAppleComponentsInstallation.FileName = Environment.SystemDirectory + "\\cmd.exe";
                // cmd /c runs the script and then exits; the quotes keep a folder path with spaces
                // together as one argument.
                procAppleComponentsInstallation.Arguments = "/c \"" + NORSANEX.Config.getInstance().resourcesFolder() + installScriptPath + "\"";
                procAppleComponentsInstallation.WindowStyle = ProcessWindowStyle.Hidden;
                // The runas verb asks for elevation; declining it makes Process.Start throw, and
                // the catch below reports that.
                procAppleComponentsInstallation.Verb = "runas";
                Process exeProcess = Process.Start(procAppleComponentsInstallation);
                // Blocks the worker until the script ends, so step 5 appears only after
                // installation has finished.
                exeProcess.WaitForExit();

                _ProcessInfoView.SetProgressBarValue(5);
                _ProcessInfoView.SetText(L10N.Localize("AppleDriversInstallAppleDriversInstalled"));
                _ProcessInfoView.SetButtonEnabled(true);
            }
            catch (Exception err)
            {
                DialogBoxWindow.ShowDialogBoxError(L10N.Localize("OperationFailedTitle"), err.Message, null);
                _ProcessInfoView.SetText(L10N.Localize("OperationAborted"));
                _ProcessInfoView.SetButtonEnabled(true);
            }
        }

        private void InstallAppleComponents_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Starts iTunes when no process of that name exists; if one is already running, the start
        /// is skipped. Either way the COM object is required. Returns false if the exe is missing
        /// (after an error dialog), if the start throws, or if the COM object can't be created,
        /// which can take about 10 seconds.
        /// </summary>
        public bool Launch()
        {
            if (!IsRunning())
            {
                if (System.IO.File.Exists(_iTunesPath))
                {
                    try
                    {
                        Process.Start(new ProcessStartInfo(this._iTunesPath) { WindowStyle = ProcessWindowStyle.Normal });
                    }
                    catch { return false; }
                }
                else
                {
                    DialogBoxWindow.ShowDialogBoxError(L10N.Localize("MessageiTunesVersionTitle"), L10N.Localize("MessageiTunesVersionMessage"), null);
                    return false;
                }
            }

            if (this.iTApp == null)
                return false;

            return true;
        }

        // This just check if iTunes is running or not
        public bool IsRunning()
        {
            // Also caches the first matching process and its main window handle for the window
            // methods. The handle is zero when the process has no main window, and both fields
            // keep their old values when no process is found.
            Process[] processes = Process.GetProcessesByName("iTunes");
            if (processes.Length > 0)
            {
                _Process = processes[0];
                _MainWindow = _Process.MainWindowHandle;
                return true;
            }
            return false;
        }

        public void ShowWindow() //bring it to front
        {
            if (!IsRunning())
                return;

            // Restores, shows, and restores again, all on the cached handle.
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, iTunes._SW_SHOWNORMAL);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, iTunes._SW_SHOW);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, iTunes._SW_SHOWNORMAL);
        }

        public void HideWindow(bool show)
        {
            if (!IsRunning())
                return;

            // Minimizes, then hides the cached window.
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOWMINIMIZED);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, iTunes._SW_HIDE);
        }

        public void ShowWindowMinimized()
        {
            if (!IsRunning())
                return;


            // Minimizes, then shows the window in its minimized state.
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, _SW_SHOWMINIMIZED);
            NORSANEX.Interop.User32._ShowWindow(_MainWindow, iTunes._SW_SHOW);
        }

        /// <summary>
        /// Static and independent of any instance. Returns an empty string for every failure: no
        /// prefs file, unreadable XML, no location key, or a resulting path that does not exist.
        /// </summary>
        public static string CurrentLibraryXMLFilePath()
        {
            string prefsPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Apple Computer\iTunes\iTunesPrefs.xml");
            if (!System.IO.File.Exists(prefsPath))
                return "";

            XmlDocument prefsTree = new XmlDocument();
            // With no resolver, loading fetches no external DTD or entities.
            prefsTree.XmlResolver = null;
            bool loadedPrefs = false;
            int loadAttempt = 0;
            // Up to 10 load attempts with a one-second sleep between them (nine sleeps), which
            // covers the file being briefly unreadable. The tenth failure returns empty.
            while (!loadedPrefs)
            {
                try
                {
                    prefsTree.Load(prefsPath);
                    loadedPrefs = true;
                }
                catch
                {
                    loadedPrefs = false;
                    if (++loadAttempt >= 10)
                        return "";
                    Thread.Sleep(1000);
                }
            }

            bool isOldiTunesLibString = false;
            // The newer key is tried first. The older key holds a folder rather than the file
            // itself, which isOldiTunesLibString records.
            XmlNode libfileKeyNode = prefsTree.SelectSingleNode("//dict/dict/key[text()='iTunes Library XML Location:1']");
            if (libfileKeyNode == null)
            {
                isOldiTunesLibString = true;
                libfileKeyNode = prefsTree.SelectSingleNode("//dict/dict/key[text()='iTunes Library Location:1']");
                if (libfileKeyNode == null)
                    return "";
            }

            // The value is the element right after the key, holding Base64 text that is decoded
            // into the path.
            XmlNode libfileDataNode = libfileKeyNode.NextSibling;
            if (libfileDataNode == null)
                return "";

            String libfilePath = StringUtils.FromBase64(libfileDataNode.InnerText);
            
            //Ok now we need to know if iTunes Library.xml file is there...
            if (libfilePath != null && isOldiTunesLibString)
            {
                if (System.IO.File.Exists(libfilePath + "\\iTunes Library.xml"))
                    libfilePath += "\\iTunes Library.xml";
                else
                    libfilePath += "\\iTunes Music Library.xml";
            }

            if (libfilePath == null || !System.IO.File.Exists(libfilePath))
                return "";
            return libfilePath;
        }
    }
}
