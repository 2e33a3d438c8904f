/*
 * Holds the application-wide controller that the main window drives. It creates the folders,
 * settings, helper handlers and error log, and then checks the iTunes handler before the device
 * handlers are created. It reacts to device connect and disconnect events and routes toolbar
 * actions such as refresh and copy to the handler for the place selected in the window. It also
 * collects environment details into the error log. A single instance is shared. beginInit must run
 * before endInit, because endInit uses the window and the iTunes handler that beginInit stores.
 * The dontDisconnectDevice flag makes connect and disconnect events do nothing while a long device
 * operation runs.
 */
namespace DiskAid
{
    #region "Using directives"

    using NORSANEX;
    using Microsoft.VisualBasic;
    using Microsoft.Win32;
    using RegisteredFilesTypes;
    using System;
    using System.Data;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using Microsoft.VisualBasic.CompilerServices;

    #endregion


    public partial class DAHandler : IDisposable
    {

        #region "Singleton Pattern"

        /// <summary>
        /// Returns the one shared instance. It is created eagerly when the class is first used, but
        /// none of its fields are set until beginInit runs.
        /// </summary>
        public static DAHandler getInstance()
        {
            return instance;
        }

        /// <summary>
        /// The object is built by a static initializer, so every caller of getInstance gets this
        /// same object. The private constructor below prevents any other instance.
        /// </summary>
        private static DAHandler instance = new DAHandler();

        private DAHandler()
        {
        }

        #endregion


        #region "iOSHandler"

        /// <summary>
        /// First stage of startup: records the window, sets up the per-user data folders and
        /// settings, and creates the helper handlers. daLoading stays true until endInit clears it.
        /// </summary>
        public void beginInit(MainWindow mainWin)
        {
            this.daLoading = true;
            this.daWin = mainWin;

            // appFolder is the program's own folder. appDataFolder is a DiskAid folder under the
            // roaming application data folder.
            this.appFolder = Application.StartupPath;
            string s = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DiskAid";
            this.appDataFolder = s;
            // The folder's existence is read before the temp and cache subfolders are created.
            // Creating a subfolder also creates its parent, so checking later would make
            // firstStart false even on a true first run.
            bool flag = Directory.Exists(s);
            this.firstStart = !flag;

            #region "Error Log Init"

            this.errorLog = new ErrorLog();

            #endregion


            #region "Init Folders"

            // Each subfolder is created only when missing, so repeated starts keep any existing
            // contents. cleanUp deletes the temp folder on dispose.
            this.tmpFolder = s + @"\temp";

            if (!Directory.Exists(this.tmpFolder))
                Directory.CreateDirectory(this.tmpFolder);

            this.cacheFolder = s + @"\cache";

            if (!Directory.Exists(this.cacheFolder))
                Directory.CreateDirectory(this.cacheFolder);

            this.shortcutsFilePath = s + @"\shortcuts.conf";

            #endregion


            #region "Init Settings"

            // Every column must be added to the defaults table before its default is set, and both
            // must exist before loadSettings runs.
            this.daSettings = new AppSettings();
            this.daSettings.defaultSettings.Columns.Add("activationEmail", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("activationKey", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("registrationKey", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("beginDate4", Type.GetType("System.DateTime"));
            this.daSettings.defaultSettings.Columns.Add("automaticalyCheckForUpdates", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("sendDebuggingInfosToPrivaZa", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("browseAppsFromRoot", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showAllApps", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showToolbar", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showMediaBrowserFilterGenres", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showMediaBrowserFilterArtists", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showMediaBrowserFilterAlbums", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showSyncInProgress", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("diskaidFolderCreated", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("lastSelectedPlace", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("lastSelectedFolder", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("lastSelectedFolderViewType", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("cameraRollViewType", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("showSwitchPartitionWarningMessage", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showDeleteWarningMessage", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showBackupContentWarningMessage", Type.GetType("System.Boolean"));
            // The key name has the version number appended as text. The default below builds the
            // key with the same expression, so the column and its default match.
            this.daSettings.defaultSettings.Columns.Add("showWelcomeMessage" + Conversions.ToString(5.43), Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showDiskAidMessage2", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("showHiddenFilesAndFolders", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showUSBKeyOnLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showMusicAndVideosOnLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showPhotosOnLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showDataOnLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showAppsOnLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showFileSystemOnLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("showShortcutsOnLeftPane", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("cameraRollFileViewOnly", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("exportContactsInASingleVCard", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("autoBackup", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("windowPositionX", Type.GetType("System.Int32"));
            this.daSettings.defaultSettings.Columns.Add("windowPositionY", Type.GetType("System.Int32"));
            this.daSettings.defaultSettings.Columns.Add("windowSizeWidth", Type.GetType("System.Int32"));
            this.daSettings.defaultSettings.Columns.Add("windowSizeHeight", Type.GetType("System.Int32"));
            this.daSettings.defaultSettings.Columns.Add("backupPassword", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyToiTunes", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyLibrary", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyMusic", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyMovies", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyTVShows", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyPodcasts", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyiTunesU", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyAudioBooks", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCopyDestination", Type.GetType("System.String"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCreateFolderArtist", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaCreateFolderAlbum", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaImportPlaylists", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaImportRatings", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaImportPlays", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaImportSkips", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaImportLastPlayed", Type.GetType("System.Boolean"));
            this.daSettings.defaultSettings.Columns.Add("copyMediaImportLastSkipped", Type.GetType("System.Boolean"));
            this.daSettings.setDefaultSetting("activationEmail", "");
            this.daSettings.setDefaultSetting("registrationKey", "");
            this.daSettings.setDefaultSetting("activationKey", "");
            // beginDate4 defaults to the moment this run initialises.
            DateTime now = DateTime.Now;
            this.daSettings.setDefaultSetting("beginDate4", now);
            this.daSettings.setDefaultSetting("automaticalyCheckForUpdates", true);
            this.daSettings.setDefaultSetting("sendDebuggingInfosToPrivaZa", true);
            this.daSettings.setDefaultSetting("browseAppsFromRoot", false);
            this.daSettings.setDefaultSetting("showAllApps", false);
            this.daSettings.setDefaultSetting("showToolbar", true);
            this.daSettings.setDefaultSetting("showLeftPane", true);
            this.daSettings.setDefaultSetting("showMediaBrowserFilterGenres", true);
            this.daSettings.setDefaultSetting("showMediaBrowserFilterArtists", true);
            this.daSettings.setDefaultSetting("showMediaBrowserFilterAlbums", true);
            this.daSettings.setDefaultSetting("showSyncInProgress", false);
            this.daSettings.setDefaultSetting("diskaidFolderCreated", false);
            this.daSettings.setDefaultSetting("lastSelectedPlace", "");
            this.daSettings.setDefaultSetting("lastSelectedFolder", "");
            this.daSettings.setDefaultSetting("lastSelectedFolderViewType", "Icons");
            this.daSettings.setDefaultSetting("cameraRollViewType", "Thumbnails");
            this.daSettings.setDefaultSetting("showSwitchPartitionWarningMessage", true);
            this.daSettings.setDefaultSetting("showDeleteWarningMessage", true);
            this.daSettings.setDefaultSetting("showBackupContentWarningMessage", true);
            this.daSettings.setDefaultSetting("showWelcomeMessage" + Conversions.ToString(5.43), true);
            this.daSettings.setDefaultSetting("showDiskAidMessage2", "");
            this.daSettings.setDefaultSetting("showHiddenFilesAndFolders", false);
            this.daSettings.setDefaultSetting("showUSBKeyOnLeftPane", true);
            this.daSettings.setDefaultSetting("showMusicAndVideosOnLeftPane", true);
            this.daSettings.setDefaultSetting("showPhotosOnLeftPane", true);
            this.daSettings.setDefaultSetting("showDataOnLeftPane", true);
            this.daSettings.setDefaultSetting("showAppsOnLeftPane", true);
            this.daSettings.setDefaultSetting("showFileSystemOnLeftPane", true);
            this.daSettings.setDefaultSetting("showShortcutsOnLeftPane", true);
            this.daSettings.setDefaultSetting("cameraRollFileViewOnly", false);
            this.daSettings.setDefaultSetting("exportContactsInASingleVCard", true);
            this.daSettings.setDefaultSetting("autoBackup", false);
            this.daSettings.setDefaultSetting("windowPositionX", 0.0);
            this.daSettings.setDefaultSetting("windowPositionY", 0.0);
            this.daSettings.setDefaultSetting("windowSizeWidth", 0.0);
            this.daSettings.setDefaultSetting("windowSizeHeight", 0.0);
            this.daSettings.setDefaultSetting("backupPassword", "");
            this.daSettings.setDefaultSetting("copyMediaCopyToiTunes", true);
            this.daSettings.setDefaultSetting("copyMediaCopyLibrary", true);
            this.daSettings.setDefaultSetting("copyMediaCopyMusic", true);
            this.daSettings.setDefaultSetting("copyMediaCopyMovies", true);
            this.daSettings.setDefaultSetting("copyMediaCopyTVShows", true);
            this.daSettings.setDefaultSetting("copyMediaCopyPodcasts", true);
            this.daSettings.setDefaultSetting("copyMediaCopyiTunesU", true);
            this.daSettings.setDefaultSetting("copyMediaCopyAudioBooks", true);
            this.daSettings.setDefaultSetting("copyMediaCopyDestination", "");
            this.daSettings.setDefaultSetting("copyMediaCreateFolderArtist", true);
            this.daSettings.setDefaultSetting("copyMediaCreateFolderAlbum", true);
            this.daSettings.setDefaultSetting("copyMediaImportPlaylists", true);
            this.daSettings.setDefaultSetting("copyMediaImportRatings", true);
            this.daSettings.setDefaultSetting("copyMediaImportPlays", true);
            this.daSettings.setDefaultSetting("copyMediaImportSkips", true);
            this.daSettings.setDefaultSetting("copyMediaImportLastPlayed", true);
            this.daSettings.setDefaultSetting("copyMediaImportPlaylists", true);
            this.daSettings.setDefaultSetting("copyMediaImportLastSkipped", true);
            // The settings path is assigned only after every column and default exists, and
            // loadSettings is called last.
            this.daSettings.settingsFilePath = s + @"\settings.conf";
            this.daSettings.loadSettings();

            #endregion


            #region "Class Init"

            // These handlers are created on every start, before endInit decides whether the iOS
            // and iPod handlers can be created.
            this.iOSBackup = new iOSBackupHandler();
            this.iTunes = new iTunesHandler();
            this.dataset = new DatasetHandler();
            this.media = new MediaHandler();
            this.productChecker = new ProductCheckerHandler();
            this.daData = new DADataset();
            this.daShortcuts = new DAShortcuts();
            this.filesTypes = new FilesTypes();
            // Connect and disconnect events are handled normally until a long operation sets this
            // flag.
            this.dontDisconnectDevice = false;

            #endregion


            #region "Check RW rights"

            // Opens a file named diskaid-drop in the temp folder for writing and closes it at
            // once. Any exception is caught, so beginInit finishes whether or not the open
            // succeeds.
            var readWriteAccess = this.tmpFolder + "\\diskaid-drop";

            try
            {
                var readWriteAccessStream = File.OpenWrite(readWriteAccess);
                readWriteAccessStream.Close();
            }
            catch (Exception ex)
            {
            }

            #endregion
        }

        /// <summary>
        /// Second stage of startup, run after beginInit. It checks the iTunes handler, creates the
        /// iOS handler, and creates the iPod handler only when iTunes is reported installed.
        /// </summary>
        public void endInit()
        {

            // The code treats dialog response 1 as the first button, Download iTunes. Choosing it
            // opens the download page, closes the window and returns early, so iOS is never
            // created. Choosing OK continues the startup.
            if(!this.iTunes.isiTunesVersionSupported())
            {
                this.daWin.showCommonDialog(400, 160, null, null, "iTunes Installation", "DiskAid needs the latest iTunes version.\n\nPlease install or upgrade iTunes if applicable.\n(http://www.apple.com/itunes/download)", "Download iTunes", "OK", null, null, null, false, 2, this.daWin.imgIconWarning48);
                if (this.daWin.dialogResponse == 1)
                {
                    Module1.bta("http://www.apple.com/itunes/download", this.daWin);
                    this.daWin.Close();
                    return;
                }
            }
            // The iOS handler is created on every path that gets past the version prompt, even
            // when the install check below then fails.
            this.iOS = new iOSHandler();

            if (!this.iTunes.isiTunesInstalled)
            {
                // Here declining leaves iPod null but still ends loading. cleanUp and
                // deviceDisconnected test iPod for null because of this case.
                this.daWin.showCommonDialog(400, 160, null, null, "iTunes Installation", "DiskAid needs the latest iTunes version.\n\nPlease install or upgrade iTunes if applicable.\n(http://www.apple.com/itunes/download)", "Download iTunes", "OK", null, null, null, false, 2, this.daWin.imgIconWarning48);
                if (this.daWin.dialogResponse == 1)
                {
                    Module1.bta("http://www.apple.com/itunes/download", this.daWin);
                    this.daWin.Close();
                }
                else
                {
                    this.daLoading = false;
                }
            }
            else
            {
                // daLoading becomes false only after iPod exists on this path, so code that waits
                // on daLoading sees a complete set of handlers.
                this.iPod = new iPodHandler();
                this.daLoading = false;
            }
        }

        #endregion


        #region "Connected/Disconnected Device"

        /// <summary>
        /// Handles a device-arrival event. Repeat events while a device is already connected are
        /// ignored, as are all events while dontDisconnectDevice is set. The work runs on a
        /// background thread so the caller returns at once, and that thread does not keep the
        /// process alive at exit.
        /// </summary>
        public void deviceConnected()
        {
            Thread deviceConnectedThread = null;
            if (this.isDeviceConnected || this.dontDisconnectDevice)
                return;

            ThreadStart ts = new ThreadStart(deviceConnectedThreaded); //create the thread
            deviceConnectedThread = new Thread(ts);
            deviceConnectedThread.IsBackground = true;
            deviceConnectedThread.Start();
        }

        public unsafe void deviceDisconnected()
        {
            // Does nothing unless a device is connected. It also does nothing while
            // dontDisconnectDevice is set, so a device that restarts during a long operation is
            // not torn down.
            if (!this.isDeviceConnected || this.dontDisconnectDevice)
                return;

            *(sbyte*)((byte*)iOS.mdW + 43) = 0;
            // Unloads both parsers, clears the shared tables and resets every loaded flag, so each
            // dataset is read again from the next connected device rather than served from stale
            // data.
            this.isIOS = false;
            this.dataset.unloadiOSDBParser();
            this.dataset.unloadiPodDBParser();
            this.daData.ClearTables();
            this.dataset.datasetContactsLoaded = false;
            this.dataset.datasetNotesLoaded = false;
            this.dataset.datasetCallsLoaded = false;
            this.dataset.datasetMessagesLoaded = false;
            this.dataset.datasetVoicemailLoaded = false;
            this.dataset.datasetVoiceMemosLoaded = false;
            this.dataset.datasetIPodLoaded = false;
            // iPod can be null when endInit skipped creating it.
            if (this.iPod != null)
                this.iPod.driveLetter = null;
            // State is cleared before the window is told, so anything the window runs in
            // disconnectDevice sees a disconnected handler.
            this.isDeviceConnected = false;

            daWin.disconnectDevice();
        }

        #endregion

        /// <summary>
        /// Turns a file extension such as ".txt" into a readable type name using the registry. The
        /// extension key's default value gives a class name, such as txtfile, and that class key's
        /// default value gives the description. If any step finds nothing or an empty value, the
        /// code falls back to the extension in upper case without its first character, so ".txt"
        /// becomes "TXT". A null or empty extension returns an empty string.
        /// </summary>
        public string getFileInfo(string ext)
        {
            RegistryKey registryKey1 = null;
            object obj1 = null;
            string str;

            if (ext != null && !ext.Equals(""))
            {
                registryKey1 = Registry.ClassesRoot.OpenSubKey(ext);
                if (registryKey1 != null)
                {
                    object obj2 = registryKey1.GetValue("");
                    if (obj2 != null)
                    {
                        registryKey1 = Registry.ClassesRoot.OpenSubKey(obj2.ToString());
                        if (registryKey1 != null)
                        {
                            obj1 = registryKey1.GetValue("");
                            if (obj1 != null && !obj1.ToString().Equals(""))
                            {
                                str = obj1.ToString();
                                return str;
                            }
                        }
                    }
                }
                // Substring(1) assumes the first character is the dot. A one-character input
                // therefore yields an empty string.
                str = ext.ToUpper().Substring(1);
            }
            else
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// Refreshes whatever the window shows, checked in this order: dataset views, then the
        /// camera roll thumbnails, and the device file browser for anything else.
        /// </summary>
        public void refreshAll()
        {
            if (daWin.selectedPlaceIsDataset)
                dataset.refreshContent();
            else if (daWin.selectedPlaceIsCameraRoll)
                daWin.loadCameraRollThumbnails();
            else
                iOS.refreshFolder();
        }

        /// <summary>
        /// Routes Copy to PC by the selected place. Media opens the copy-media dialog. Camera roll
        /// copies through the media handler only when thumbnails are shown. Datasets are exported.
        /// Everything else, including a camera roll shown without thumbnails, goes to the iOS file
        /// copy thread.
        /// </summary>
        public void copyToPC()
        {
            if (daWin.selectedPlaceIsMedia)
                daWin.openCopyMediaDialog(1);
            else if (daWin.selectedPlaceIsCameraRoll && (!daWin.cameraRollWithoutThumbnails))
                media.copyCameraRollItems();
            else if (daWin.selectedPlaceIsDataset)
                dataset.copyDataset(true, null, false);
            else
                iOS.startThreadCopyToPC();
        }

        /// <summary>
        /// Asks whether to copy a file or a folder. Responses 1 to 3 match the File, Folder and
        /// Cancel buttons in that order, and Cancel returns without copying.
        /// </summary>
        public void copyToDevice()
        {
            daWin.showCommonDialog(260, 140, null, null, "Copy to Device", "What would you like to copy ?", "File", "Folder", "Cancel", null, null, false, 3, daWin.imgIconQuestion48);
            if (daWin.dialogResponse == 3)
                return;
            if (daWin.dialogResponse == 1)
                copyFileToDevice();
            else if (daWin.dialogResponse == 2)
                copyFolderToDevice();
        }

        /// <summary>
        /// Needs at least one selected item in the device browser, because the first selected item
        /// becomes the destination. With no selection the method returns silently before any dialog
        /// opens.
        /// </summary>
        public void copyFileToDevice()
        {
            if (iOS.selectedItems != null && iOS.selectedItems.Length > 0)
            {
                if (daWin.openFileDialog.ShowDialog(daWin) == DialogResult.OK && daWin.openFileDialog.FileNames.Length > 0)
                {
                    iOS.selectedItemsToCopyToDevice = null;
                    iOS.selectedItemsToCopyToDevice = new string[this.daWin.openFileDialog.FileNames.Length];
                    iOS.selectedItemsToCopyToDevice = daWin.openFileDialog.FileNames;
                    // Only the first selected item is used as the target folder. The copy then
                    // runs on the iOS handler's own thread.
                    iOS.CopyToDeviceDestinationFolderID = iOS.selectedItems[0];
                    iOS.startThreadCopyToDevice();
                }
            }
        }

        /// <summary>
        /// Same rules as copyFileToDevice, but a single chosen folder path is passed to the copy
        /// thread. An empty path is treated as no choice.
        /// </summary>
        public void copyFolderToDevice()
        {
            if (iOS.selectedItems != null && iOS.selectedItems.Length > 0)
            {
                daWin.folderBrowserDialog.Description = "Select a folder to copy to device";
                if (daWin.folderBrowserDialog.ShowDialog(daWin) == DialogResult.OK && !daWin.folderBrowserDialog.SelectedPath.Equals(""))
                {
                    iOS.selectedItemsToCopyToDevice = null;
                    iOS.selectedItemsToCopyToDevice = new string[1];
                    iOS.selectedItemsToCopyToDevice[0] = daWin.folderBrowserDialog.SelectedPath;
                    iOS.CopyToDeviceDestinationFolderID = iOS.selectedItems[0];
                    iOS.startThreadCopyToDevice();
                }
            }
        }

        #region "Remove Tracking Data from thread"

        /// <summary>
        /// Starts the tracking-data removal on a background thread so the window stays responsive
        /// during the long operation.
        /// </summary>
        public void removeTrackingData()
        {
            Thread removeTrackingDataThread = null;
            ThreadStart ts = new ThreadStart(removeTrackingDataThreaded); //create the thread
            removeTrackingDataThread = new Thread(ts);
            removeTrackingDataThread.IsBackground = true;
            removeTrackingDataThread.Start();
        }

        /// <summary>
        /// Runs only if the user confirms with OK. While it works, dontDisconnectDevice is set so
        /// the device restart does not trigger the disconnect handling. Both the success and the
        /// failure branch reset that flag and the controls before showing their message.
        /// </summary>
        private unsafe void removeTrackingDataThreaded()
        {
            string strPath = null;

            if (this.daWin.showMsgDialog("This is an experimental feature: DiskAid processes the device's backup, use this feature only if you know what you are doing and don't even think about complaining afterwards.\r\n\r\nDiskAid will wipe all geo-localisation data tracking from this device and also from the backup stored on this computer.\r\n\r\nYour device will restart. Please wait until the end of the process (do not disconnect).", "Remove Tracking Data", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                this.dontDisconnectDevice = true;
                this.daWin.setStatus("Loading");
                this.daWin.startProgressBarAsMarquee();
                this.daWin.setControls(1, "Removing Tracking Data from device.\r\n\r\nThis will take few minutes and your device will restart, do not disconnect before this message disappears...", false);
                // The backup folder is taken from appFolder, not from appDataFolder.
                strPath = appFolder + @"\backup";

                if (Module1.blt(this.iOS.mdW, Module1.btq(strPath)))
                {
                    this.daWin.setControls(0, null, false);
                    this.dontDisconnectDevice = false;
                    this.daWin.setStatus("Connected");
                    this.daWin.showMsgDialog("Tracking Data Successfully Removed !", "Remove Tracking Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.daWin.setControls(0, null, false);
                    this.dontDisconnectDevice = false;
                    this.daWin.setStatus("Connected");
                    // On failure, the text shown is taken from the iOS handler's mdW via the
                    // Module1 calls.
                    this.daWin.showMsgDialog(Module1.bto(Module1.bou(this.iOS.mdW)), "Remove Tracking Data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        #endregion

        #region "IDisposable Support"

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // Cleanup runs only for an explicit Dispose call. No finalizer is shown, so a false
            // argument does nothing here.
            if (disposing)
            {
                this.cleanUp();
            }
        }

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since Dispose has already
            // released its resources.
            GC.SuppressFinalize(this);
        }

        #endregion


        #region "Delegates"

        /// <summary>
        /// Callback signatures for connect and disconnect notifications, with no parameters.
        /// </summary>
        public delegate void deviceConnectedCallBack();
        public delegate void deviceDisconnectedCallBack();

        #endregion


        /// <summary>
        /// Central error reporter. It writes a log entry with an environment summary, optionally
        /// sends the log, stops the progress bar, and optionally shows the message. The bool
        /// parameters are marshalled as one-byte values.
        /// </summary>
        public unsafe void errorOccured(string title, string message, string errorContext, string errorDescription, [MarshalAs(UnmanagedType.U1)] bool hideMsg, [MarshalAs(UnmanagedType.U1)] bool sendLog)
        {
            string str7 = null;
            string str = null;
            string str2 = null;
            // Device type and version stay "Unknown" unless iOS and its mdW exist and Module1.bll
            // accepts mdW. This makes the method usable before a device is attached.
            str7 = "Unknown";
            str = "Unknown";

            if (this.iOS != null && this.iOS.mdW != null && Module1.bll(this.iOS.mdW))
            {
                str7 = Module1.bto(Module1.bmq(this.iOS.mdW));
                str = Module1.bto(Module1.bmt(this.iOS.mdW));
            }
            bool flag = this.iTunes.isiTunesInstalled;
            // Builds a summary with one "Key:value" line per item, each ended by CRLF, covering
            // OS, runtime version, device type, device OS version and whether iTunes is installed.
            str2 = "OS:" + Environment.OSVersion.ToString() + "\r\n" + "Version:" + Environment.Version.ToString() + "\r\n" + "DeviceType:" + str + "\r\n" + "DeviceiOSVersion:" + str7 + "\r\n" + "iTunesInstalled:" + flag.ToString() + "\r\n";


            errorLog.writeLog(title, message, errorContext + " : " + errorDescription, str2);
            // Sending needs both the caller's sendLog and the debugging-info setting to be true.
            // The log is always written locally first, whatever either value is.
            if (sendLog && (Convert.ToBoolean(this.daSettings.getSetting("sendDebuggingInfosToPrivaZa"))))
            {
                double appVersion = 5.43;
                errorLog.sendLog("DiskAid", appVersion.ToString(), this.daSettings.getSetting("activationEmail").ToString());
            }
            // The progress bar is stopped in every case, even when hideMsg suppresses the dialog.
            this.daWin.stopProgressBar();

            if (!hideMsg)
            {
                this.daWin.showMsgDialog(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region "Public Vars and Objects"

        /// <summary>
        /// References to the window and the shared data objects. beginInit and endInit set most of
        /// them; driveDetector is never assigned in the code shown.
        /// </summary>
        public MainWindow daWin;
        public DADataset daData;
        public DAShortcuts daShortcuts;
        public AppSettings daSettings;
        public DriveDetector driveDetector;
        public ErrorLog errorLog;

        /// <summary>
        /// daThread is aborted by cleanUp if it is still alive at dispose.
        /// </summary>
        public Thread daThread;
        public Thread daCameraRollThread;

        /// <summary>
        /// iOS and iPod are created in endInit and can be null before it runs. iPod also stays null
        /// when iTunes is not installed.
        /// </summary>
        public iOSHandler iOS;
        public iOSBackupHandler iOSBackup;
        public iPodHandler iPod;
        public iTunesHandler iTunes;
        public DatasetHandler dataset;
        public MediaHandler media;
        public ProductCheckerHandler productChecker;
        public FilesTypes filesTypes;

        /// <summary>
        /// daLoading is true from the start of beginInit until endInit finishes, unless endInit
        /// closes the window first.
        /// </summary>
        public bool daLoading;
        /// <summary>
        /// isDeviceConnected gates deviceConnected and deviceDisconnected. dontDisconnectDevice
        /// overrides both while a long operation runs.
        /// </summary>
        public bool isDeviceConnected;
        public bool isIOS;
        public bool dontDisconnectDevice;
        public bool refreshNeeded;
        public bool copyToClipboard;
        public bool dontReload;
        /// <summary>
        /// firstStart is true when the per-user DiskAid folder did not exist before this run.
        /// </summary>
        public bool firstStart;

        public string appFolder;
        public string appDataFolder;
        /// <summary>
        /// tmpFolder, cacheFolder and shortcutsFilePath all live under appDataFolder.
        /// </summary>
        public string tmpFolder;
        public string cacheFolder;
        public string shortcutsFilePath;
        public string currentStatus;
        public string settingsFilePath;
        public string copyToPCDestinationFolder;
        public string[] logicalDrives;
        #endregion

        #region "Private Functions"

        /// <summary>
        /// Releases resources at dispose: it disconnects the iPod service, aborts daThread if it is
        /// alive, and deletes the temp folder with everything in it. All of this shares one try
        /// block, so an exception in an earlier step skips the later ones and is then discarded.
        /// </summary>
        private void cleanUp()
        {
            try
            {
                if (this.iPod != null)
                    this.iPod.disconnectFromIPodService();

                if (this.daThread != null)
                {
                    if (this.daThread.IsAlive)
                        this.daThread.Abort();
                }

                if (Directory.Exists(this.tmpFolder))
                    Directory.Delete(this.tmpFolder, true);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
