/*
 * Shows the application's settings as check boxes on three tabs and writes them back on Save. The
 * constructor copies each boolean from dg.daSettings into its box, then backOffCheck reads the
 * iTunes preferences file to set the iTunes backup box and the two flags that record which
 * disabling key the file holds. btnSave_Click writes every box back and applies toolbar and
 * left-pane visibility to the main window at once. When that box disagrees with the file it calls
 * changeiTunesAutoBackup, and with a device connected it refreshes the places tree, the Apps node
 * or the current folder, depending on which old values changed. backOffCheck must run before any
 * save, because prefFile and both flags come from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace DiskAid
{
    /// <summary>
    /// Modal-style settings dialog; a Save click is the only path that writes the check box values.
    /// </summary>
    public class PreferencesWindow : Form
    {
        /// <summary>
        /// Shared object from DAHandler.getInstance(); this form reads and writes daSettings
        /// through it and drives the main window (daWin), the device state and the iOS object.
        /// </summary>
        private DAHandler dg;
        private bool isiTunesInstalled;
        /// <summary>
        /// Full path of the iTunes preferences file, built in backOffCheck; both iTunes helpers
        /// read it, so it is null until backOffCheck has run.
        /// </summary>
        private string prefFile;
        /// <summary>
        /// True when the preferences file holds an AutomaticDeviceBackupsDisabled key;
        /// changeiTunesAutoBackup updates it after each rewrite instead of rereading the file.
        /// </summary>
        private bool isAutoBackupDisabled;
        /// <summary>
        /// True when the file holds a DeviceBackupsDisabled key; changeiTunesAutoBackup renames
        /// that key, after which this is false.
        /// </summary>
        private bool isDeviceBackupDisabled;
        private System.Windows.Forms.CheckBox sendDebuggingInfosToPrivaZaInfo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.CheckBox checkAutomaticallyCheckForUpdates;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox checkSendDebuggingInfosToPrivaZa;
        private System.Windows.Forms.TabPage tabViewing;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.CheckBox checkShowAllApps;
        private System.Windows.Forms.CheckBox checkBrowseAppsFromRoot;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.CheckBox checkShowLeftPane;
        private System.Windows.Forms.CheckBox checkShowToolBar;
        private System.Windows.Forms.CheckBox checkShowHiddenFilesAndFolders;
        private System.Windows.Forms.CheckBox checkExportContactsInASingleVCard;
        private System.Windows.Forms.CheckBox checkiTunesAutoBackupOff;
        private System.Windows.Forms.CheckBox checkAutoBackup;
        private System.Windows.Forms.Button buttonResetMessages;
        private System.Windows.Forms.Label labelResetWarnings;
        private System.Windows.Forms.Label lable1;
        private System.Windows.Forms.CheckBox checkShowUSBKeyOnLeftPane;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkShowFileSystemOnLeftPane;
        private System.Windows.Forms.CheckBox checkShowAppsOnLeftPane;
        private System.Windows.Forms.CheckBox checkShowDataOnLeftPane;
        private System.Windows.Forms.CheckBox checkShowPhotosOnLeftPane;
        private System.Windows.Forms.CheckBox checkShowMusicAndVideosOnLeftPane;
        private System.Windows.Forms.CheckBox checkShowShortcutsOnLeftPane;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkCameraRollFileViewOnly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonResetToFactorySettings;
        /// <summary>
        /// Container that owns imageList; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must come first, because every check box is null until it runs. Each
        /// getSetting result is unboxed with a (bool) cast, so a null or non-boolean setting throws
        /// here and the window is not built.
        /// </summary>
        public PreferencesWindow()
        {
            InitializeComponent();
            dg = DAHandler.getInstance();
            checkAutomaticallyCheckForUpdates.Checked = (bool) dg.daSettings.getSetting("automaticalyCheckForUpdates");
            checkSendDebuggingInfosToPrivaZa.Checked = (bool) dg.daSettings.getSetting("sendDebuggingInfosToPrivaZa");
            checkShowToolBar.Checked = (bool) dg.daSettings.getSetting("showToolbar");
            checkShowLeftPane.Checked = (bool) dg.daSettings.getSetting("showLeftPane");
            checkShowUSBKeyOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showUSBKeyOnLeftPane");
            checkShowMusicAndVideosOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showMusicAndVideosOnLeftPane");
            checkShowPhotosOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showPhotosOnLeftPane");
            checkShowDataOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showDataOnLeftPane");
            checkShowAppsOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showAppsOnLeftPane");
            checkShowFileSystemOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showFileSystemOnLeftPane");
            checkShowShortcutsOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showShortcutsOnLeftPane");
            checkCameraRollFileViewOnly.Checked = (bool) dg.daSettings.getSetting("cameraRollFileViewOnly");
            checkShowFileSystemOnLeftPane.Checked = (bool) dg.daSettings.getSetting("showFileSystemOnLeftPane");
            checkShowAllApps.Checked = (bool) dg.daSettings.getSetting("showAllApps");
            checkBrowseAppsFromRoot.Checked = (bool) dg.daSettings.getSetting("browseAppsFromRoot");
            checkShowHiddenFilesAndFolders.Checked = (bool) dg.daSettings.getSetting("showHiddenFilesAndFolders");
            checkExportContactsInASingleVCard.Checked = (bool) dg.daSettings.getSetting("exportContactsInASingleVCard");
            checkAutoBackup.Checked = (bool) dg.daSettings.getSetting("autoBackup");
            // Runs last because it sets prefFile and both backup flags, and it may show message
            // boxes while the form is still being constructed.
            backOffCheck();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal SplitContainer with the tab control in Panel1 and Save/Cancel in the
        /// fixed Panel2, and takes tab icons by index from imageList. Save, Cancel and both reset
        /// buttons have DialogResult.OK, so when the form is shown with ShowDialog each click also
        /// closes it with OK after its Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesWindow));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonResetToFactorySettings = new System.Windows.Forms.Button();
            this.labelResetWarnings = new System.Windows.Forms.Label();
            this.buttonResetMessages = new System.Windows.Forms.Button();
            this.checkAutomaticallyCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.checkSendDebuggingInfosToPrivaZa = new System.Windows.Forms.CheckBox();
            this.tabViewing = new System.Windows.Forms.TabPage();
            this.checkCameraRollFileViewOnly = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkShowShortcutsOnLeftPane = new System.Windows.Forms.CheckBox();
            this.checkShowFileSystemOnLeftPane = new System.Windows.Forms.CheckBox();
            this.checkShowAppsOnLeftPane = new System.Windows.Forms.CheckBox();
            this.checkShowDataOnLeftPane = new System.Windows.Forms.CheckBox();
            this.checkShowPhotosOnLeftPane = new System.Windows.Forms.CheckBox();
            this.checkShowMusicAndVideosOnLeftPane = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lable1 = new System.Windows.Forms.Label();
            this.checkShowUSBKeyOnLeftPane = new System.Windows.Forms.CheckBox();
            this.checkShowLeftPane = new System.Windows.Forms.CheckBox();
            this.checkShowToolBar = new System.Windows.Forms.CheckBox();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.checkiTunesAutoBackupOff = new System.Windows.Forms.CheckBox();
            this.checkAutoBackup = new System.Windows.Forms.CheckBox();
            this.checkExportContactsInASingleVCard = new System.Windows.Forms.CheckBox();
            this.checkShowHiddenFilesAndFolders = new System.Windows.Forms.CheckBox();
            this.checkShowAllApps = new System.Windows.Forms.CheckBox();
            this.checkBrowseAppsFromRoot = new System.Windows.Forms.CheckBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabViewing.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabViewing);
            this.tabControl.Controls.Add(this.tabAdvanced);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(458, 305);
            this.tabControl.TabIndex = 34;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.buttonResetToFactorySettings);
            this.tabGeneral.Controls.Add(this.labelResetWarnings);
            this.tabGeneral.Controls.Add(this.buttonResetMessages);
            this.tabGeneral.Controls.Add(this.checkAutomaticallyCheckForUpdates);
            this.tabGeneral.Controls.Add(this.checkSendDebuggingInfosToPrivaZa);
            this.tabGeneral.ImageIndex = 0;
            this.tabGeneral.Location = new System.Drawing.Point(4, 39);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(450, 262);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(17, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(426, 15);
            this.label3.TabIndex = 35;
            this.label3.Text = "Completely reset DiskAid (registration, preferences, warnings etc)";
            // 
            // buttonResetToFactorySettings
            // 
            this.buttonResetToFactorySettings.BackColor = System.Drawing.Color.Transparent;
            this.buttonResetToFactorySettings.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonResetToFactorySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonResetToFactorySettings.ForeColor = System.Drawing.Color.Black;
            this.buttonResetToFactorySettings.Location = new System.Drawing.Point(20, 175);
            this.buttonResetToFactorySettings.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.buttonResetToFactorySettings.Name = "buttonResetToFactorySettings";
            this.buttonResetToFactorySettings.Size = new System.Drawing.Size(124, 24);
            this.buttonResetToFactorySettings.TabIndex = 34;
            this.buttonResetToFactorySettings.Text = "Completely reset";
            this.buttonResetToFactorySettings.UseVisualStyleBackColor = false;
            this.buttonResetToFactorySettings.Click += new System.EventHandler(this.buttonResetToFactorySettings_Click);
            // 
            // labelResetWarnings
            // 
            this.labelResetWarnings.AutoSize = true;
            this.labelResetWarnings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResetWarnings.ForeColor = System.Drawing.Color.Black;
            this.labelResetWarnings.Location = new System.Drawing.Point(17, 78);
            this.labelResetWarnings.Name = "labelResetWarnings";
            this.labelResetWarnings.Size = new System.Drawing.Size(275, 15);
            this.labelResetWarnings.TabIndex = 33;
            this.labelResetWarnings.Text = "Reset all dialog messages and warnings :";
            // 
            // buttonResetMessages
            // 
            this.buttonResetMessages.BackColor = System.Drawing.Color.Transparent;
            this.buttonResetMessages.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonResetMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonResetMessages.ForeColor = System.Drawing.Color.Black;
            this.buttonResetMessages.Location = new System.Drawing.Point(20, 104);
            this.buttonResetMessages.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.buttonResetMessages.Name = "buttonResetMessages";
            this.buttonResetMessages.Size = new System.Drawing.Size(205, 24);
            this.buttonResetMessages.TabIndex = 32;
            this.buttonResetMessages.Text = "Reset messages and warnings";
            this.buttonResetMessages.UseVisualStyleBackColor = false;
            this.buttonResetMessages.Click += new System.EventHandler(this.buttonResetMessages_Click);
            // 
            // checkAutomaticallyCheckForUpdates
            // 
            this.checkAutomaticallyCheckForUpdates.AutoSize = true;
            this.checkAutomaticallyCheckForUpdates.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkAutomaticallyCheckForUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkAutomaticallyCheckForUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkAutomaticallyCheckForUpdates.ForeColor = System.Drawing.Color.Black;
            this.checkAutomaticallyCheckForUpdates.Location = new System.Drawing.Point(20, 22);
            this.checkAutomaticallyCheckForUpdates.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkAutomaticallyCheckForUpdates.Name = "checkAutomaticallyCheckForUpdates";
            this.checkAutomaticallyCheckForUpdates.Size = new System.Drawing.Size(205, 17);
            this.checkAutomaticallyCheckForUpdates.TabIndex = 2;
            this.checkAutomaticallyCheckForUpdates.Text = "Automatically check for updates";
            this.checkAutomaticallyCheckForUpdates.UseVisualStyleBackColor = true;
            // 
            // checkSendDebuggingInfosToPrivaZa
            // 
            this.checkSendDebuggingInfosToPrivaZa.AutoSize = true;
            this.checkSendDebuggingInfosToPrivaZa.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkSendDebuggingInfosToPrivaZa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkSendDebuggingInfosToPrivaZa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkSendDebuggingInfosToPrivaZa.ForeColor = System.Drawing.Color.Black;
            this.checkSendDebuggingInfosToPrivaZa.Location = new System.Drawing.Point(20, 43);
            this.checkSendDebuggingInfosToPrivaZa.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkSendDebuggingInfosToPrivaZa.Name = "checkSendDebuggingInfosToPrivaZa";
            this.checkSendDebuggingInfosToPrivaZa.Size = new System.Drawing.Size(213, 17);
            this.checkSendDebuggingInfosToPrivaZa.TabIndex = 31;
            this.checkSendDebuggingInfosToPrivaZa.Text = "Send debugging infos to PrivaZa";
            this.checkSendDebuggingInfosToPrivaZa.UseVisualStyleBackColor = true;
            // 
            // tabViewing
            // 
            this.tabViewing.Controls.Add(this.checkCameraRollFileViewOnly);
            this.tabViewing.Controls.Add(this.label2);
            this.tabViewing.Controls.Add(this.checkShowShortcutsOnLeftPane);
            this.tabViewing.Controls.Add(this.checkShowFileSystemOnLeftPane);
            this.tabViewing.Controls.Add(this.checkShowAppsOnLeftPane);
            this.tabViewing.Controls.Add(this.checkShowDataOnLeftPane);
            this.tabViewing.Controls.Add(this.checkShowPhotosOnLeftPane);
            this.tabViewing.Controls.Add(this.checkShowMusicAndVideosOnLeftPane);
            this.tabViewing.Controls.Add(this.label1);
            this.tabViewing.Controls.Add(this.lable1);
            this.tabViewing.Controls.Add(this.checkShowUSBKeyOnLeftPane);
            this.tabViewing.Controls.Add(this.checkShowLeftPane);
            this.tabViewing.Controls.Add(this.checkShowToolBar);
            this.tabViewing.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabViewing.ImageIndex = 1;
            this.tabViewing.Location = new System.Drawing.Point(4, 39);
            this.tabViewing.Name = "tabViewing";
            this.tabViewing.Padding = new System.Windows.Forms.Padding(3);
            this.tabViewing.Size = new System.Drawing.Size(450, 265);
            this.tabViewing.TabIndex = 1;
            this.tabViewing.Text = "Viewing";
            this.tabViewing.UseVisualStyleBackColor = true;
            // 
            // checkCameraRollFileViewOnly
            // 
            this.checkCameraRollFileViewOnly.AutoSize = true;
            this.checkCameraRollFileViewOnly.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkCameraRollFileViewOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkCameraRollFileViewOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkCameraRollFileViewOnly.ForeColor = System.Drawing.Color.Black;
            this.checkCameraRollFileViewOnly.Location = new System.Drawing.Point(223, 37);
            this.checkCameraRollFileViewOnly.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkCameraRollFileViewOnly.Name = "checkCameraRollFileViewOnly";
            this.checkCameraRollFileViewOnly.Size = new System.Drawing.Size(190, 17);
            this.checkCameraRollFileViewOnly.TabIndex = 51;
            this.checkCameraRollFileViewOnly.Text = "File view only (no thumbnails)";
            this.checkCameraRollFileViewOnly.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(215, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 16);
            this.label2.TabIndex = 50;
            this.label2.Text = "Camera Roll";
            // 
            // checkShowShortcutsOnLeftPane
            // 
            this.checkShowShortcutsOnLeftPane.AutoSize = true;
            this.checkShowShortcutsOnLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowShortcutsOnLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowShortcutsOnLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowShortcutsOnLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowShortcutsOnLeftPane.Location = new System.Drawing.Point(20, 233);
            this.checkShowShortcutsOnLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowShortcutsOnLeftPane.Name = "checkShowShortcutsOnLeftPane";
            this.checkShowShortcutsOnLeftPane.Size = new System.Drawing.Size(118, 17);
            this.checkShowShortcutsOnLeftPane.TabIndex = 49;
            this.checkShowShortcutsOnLeftPane.Text = "Show 'Shortcuts'";
            this.checkShowShortcutsOnLeftPane.UseVisualStyleBackColor = true;
            // 
            // checkShowFileSystemOnLeftPane
            // 
            this.checkShowFileSystemOnLeftPane.AutoSize = true;
            this.checkShowFileSystemOnLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowFileSystemOnLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowFileSystemOnLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowFileSystemOnLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowFileSystemOnLeftPane.Location = new System.Drawing.Point(20, 212);
            this.checkShowFileSystemOnLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowFileSystemOnLeftPane.Name = "checkShowFileSystemOnLeftPane";
            this.checkShowFileSystemOnLeftPane.Size = new System.Drawing.Size(128, 17);
            this.checkShowFileSystemOnLeftPane.TabIndex = 48;
            this.checkShowFileSystemOnLeftPane.Text = "Show 'File System'";
            this.checkShowFileSystemOnLeftPane.UseVisualStyleBackColor = true;
            // 
            // checkShowAppsOnLeftPane
            // 
            this.checkShowAppsOnLeftPane.AutoSize = true;
            this.checkShowAppsOnLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowAppsOnLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowAppsOnLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowAppsOnLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowAppsOnLeftPane.Location = new System.Drawing.Point(20, 191);
            this.checkShowAppsOnLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowAppsOnLeftPane.Name = "checkShowAppsOnLeftPane";
            this.checkShowAppsOnLeftPane.Size = new System.Drawing.Size(92, 17);
            this.checkShowAppsOnLeftPane.TabIndex = 47;
            this.checkShowAppsOnLeftPane.Text = "Show 'Apps'";
            this.checkShowAppsOnLeftPane.UseVisualStyleBackColor = true;
            // 
            // checkShowDataOnLeftPane
            // 
            this.checkShowDataOnLeftPane.AutoSize = true;
            this.checkShowDataOnLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowDataOnLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowDataOnLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowDataOnLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowDataOnLeftPane.Location = new System.Drawing.Point(20, 170);
            this.checkShowDataOnLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowDataOnLeftPane.Name = "checkShowDataOnLeftPane";
            this.checkShowDataOnLeftPane.Size = new System.Drawing.Size(91, 17);
            this.checkShowDataOnLeftPane.TabIndex = 46;
            this.checkShowDataOnLeftPane.Text = "Show 'Data'";
            this.checkShowDataOnLeftPane.UseVisualStyleBackColor = true;
            // 
            // checkShowPhotosOnLeftPane
            // 
            this.checkShowPhotosOnLeftPane.AutoSize = true;
            this.checkShowPhotosOnLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowPhotosOnLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowPhotosOnLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowPhotosOnLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowPhotosOnLeftPane.Location = new System.Drawing.Point(20, 149);
            this.checkShowPhotosOnLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowPhotosOnLeftPane.Name = "checkShowPhotosOnLeftPane";
            this.checkShowPhotosOnLeftPane.Size = new System.Drawing.Size(103, 17);
            this.checkShowPhotosOnLeftPane.TabIndex = 45;
            this.checkShowPhotosOnLeftPane.Text = "Show 'Photos'";
            this.checkShowPhotosOnLeftPane.UseVisualStyleBackColor = true;
            // 
            // checkShowMusicAndVideosOnLeftPane
            // 
            this.checkShowMusicAndVideosOnLeftPane.AutoSize = true;
            this.checkShowMusicAndVideosOnLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowMusicAndVideosOnLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowMusicAndVideosOnLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowMusicAndVideosOnLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowMusicAndVideosOnLeftPane.Location = new System.Drawing.Point(20, 128);
            this.checkShowMusicAndVideosOnLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowMusicAndVideosOnLeftPane.Name = "checkShowMusicAndVideosOnLeftPane";
            this.checkShowMusicAndVideosOnLeftPane.Size = new System.Drawing.Size(164, 17);
            this.checkShowMusicAndVideosOnLeftPane.TabIndex = 44;
            this.checkShowMusicAndVideosOnLeftPane.Text = "Show 'Music and Videos'";
            this.checkShowMusicAndVideosOnLeftPane.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(14, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 43;
            this.label1.Text = "Left pane";
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lable1.ForeColor = System.Drawing.Color.Black;
            this.lable1.Location = new System.Drawing.Point(14, 19);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(65, 16);
            this.lable1.TabIndex = 42;
            this.lable1.Text = "Controls";
            // 
            // checkShowUSBKeyOnLeftPane
            // 
            this.checkShowUSBKeyOnLeftPane.AutoSize = true;
            this.checkShowUSBKeyOnLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowUSBKeyOnLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowUSBKeyOnLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowUSBKeyOnLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowUSBKeyOnLeftPane.Location = new System.Drawing.Point(20, 107);
            this.checkShowUSBKeyOnLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowUSBKeyOnLeftPane.Name = "checkShowUSBKeyOnLeftPane";
            this.checkShowUSBKeyOnLeftPane.Size = new System.Drawing.Size(114, 17);
            this.checkShowUSBKeyOnLeftPane.TabIndex = 41;
            this.checkShowUSBKeyOnLeftPane.Text = "Show 'USB Key'";
            this.checkShowUSBKeyOnLeftPane.UseVisualStyleBackColor = true;
            // 
            // checkShowLeftPane
            // 
            this.checkShowLeftPane.AutoSize = true;
            this.checkShowLeftPane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowLeftPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowLeftPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowLeftPane.ForeColor = System.Drawing.Color.Black;
            this.checkShowLeftPane.Location = new System.Drawing.Point(20, 58);
            this.checkShowLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowLeftPane.Name = "checkShowLeftPane";
            this.checkShowLeftPane.Size = new System.Drawing.Size(171, 17);
            this.checkShowLeftPane.TabIndex = 37;
            this.checkShowLeftPane.Text = "Show left navigation pane";
            this.checkShowLeftPane.UseVisualStyleBackColor = true;
            // 
            // checkShowToolBar
            // 
            this.checkShowToolBar.AutoSize = true;
            this.checkShowToolBar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowToolBar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowToolBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowToolBar.ForeColor = System.Drawing.Color.Black;
            this.checkShowToolBar.Location = new System.Drawing.Point(20, 37);
            this.checkShowToolBar.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowToolBar.Name = "checkShowToolBar";
            this.checkShowToolBar.Size = new System.Drawing.Size(97, 17);
            this.checkShowToolBar.TabIndex = 36;
            this.checkShowToolBar.Text = "Show toolbar";
            this.checkShowToolBar.UseVisualStyleBackColor = true;
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.checkiTunesAutoBackupOff);
            this.tabAdvanced.Controls.Add(this.checkAutoBackup);
            this.tabAdvanced.Controls.Add(this.checkExportContactsInASingleVCard);
            this.tabAdvanced.Controls.Add(this.checkShowHiddenFilesAndFolders);
            this.tabAdvanced.Controls.Add(this.checkShowAllApps);
            this.tabAdvanced.Controls.Add(this.checkBrowseAppsFromRoot);
            this.tabAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabAdvanced.ImageIndex = 2;
            this.tabAdvanced.Location = new System.Drawing.Point(4, 39);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Size = new System.Drawing.Size(450, 265);
            this.tabAdvanced.TabIndex = 2;
            this.tabAdvanced.Text = "Advanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // checkiTunesAutoBackupOff
            // 
            this.checkiTunesAutoBackupOff.AutoSize = true;
            this.checkiTunesAutoBackupOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkiTunesAutoBackupOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkiTunesAutoBackupOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkiTunesAutoBackupOff.ForeColor = System.Drawing.Color.Black;
            this.checkiTunesAutoBackupOff.Location = new System.Drawing.Point(20, 149);
            this.checkiTunesAutoBackupOff.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkiTunesAutoBackupOff.Name = "checkiTunesAutoBackupOff";
            this.checkiTunesAutoBackupOff.Size = new System.Drawing.Size(219, 17);
            this.checkiTunesAutoBackupOff.TabIndex = 39;
            this.checkiTunesAutoBackupOff.Text = "Turn Off iTunes Automatic Backup";
            this.checkiTunesAutoBackupOff.UseVisualStyleBackColor = true;
            // 
            // checkAutoBackup
            // 
            this.checkAutoBackup.AutoSize = true;
            this.checkAutoBackup.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkAutoBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkAutoBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkAutoBackup.ForeColor = System.Drawing.Color.Black;
            this.checkAutoBackup.Location = new System.Drawing.Point(20, 128);
            this.checkAutoBackup.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkAutoBackup.Name = "checkAutoBackup";
            this.checkAutoBackup.Size = new System.Drawing.Size(280, 17);
            this.checkAutoBackup.TabIndex = 38;
            this.checkAutoBackup.Text = "Automatic Backup when a device is detected";
            this.checkAutoBackup.UseVisualStyleBackColor = true;
            // 
            // checkExportContactsInASingleVCard
            // 
            this.checkExportContactsInASingleVCard.AutoSize = true;
            this.checkExportContactsInASingleVCard.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkExportContactsInASingleVCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkExportContactsInASingleVCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkExportContactsInASingleVCard.ForeColor = System.Drawing.Color.Black;
            this.checkExportContactsInASingleVCard.Location = new System.Drawing.Point(20, 95);
            this.checkExportContactsInASingleVCard.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkExportContactsInASingleVCard.Name = "checkExportContactsInASingleVCard";
            this.checkExportContactsInASingleVCard.Size = new System.Drawing.Size(211, 17);
            this.checkExportContactsInASingleVCard.TabIndex = 37;
            this.checkExportContactsInASingleVCard.Text = "Export contacts in a single vCard";
            this.checkExportContactsInASingleVCard.UseVisualStyleBackColor = true;
            // 
            // checkShowHiddenFilesAndFolders
            // 
            this.checkShowHiddenFilesAndFolders.AutoSize = true;
            this.checkShowHiddenFilesAndFolders.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowHiddenFilesAndFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowHiddenFilesAndFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowHiddenFilesAndFolders.ForeColor = System.Drawing.Color.Black;
            this.checkShowHiddenFilesAndFolders.Location = new System.Drawing.Point(20, 64);
            this.checkShowHiddenFilesAndFolders.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowHiddenFilesAndFolders.Name = "checkShowHiddenFilesAndFolders";
            this.checkShowHiddenFilesAndFolders.Size = new System.Drawing.Size(190, 17);
            this.checkShowHiddenFilesAndFolders.TabIndex = 36;
            this.checkShowHiddenFilesAndFolders.Text = "Show hidden files and folders";
            this.checkShowHiddenFilesAndFolders.UseVisualStyleBackColor = true;
            // 
            // checkShowAllApps
            // 
            this.checkShowAllApps.AutoSize = true;
            this.checkShowAllApps.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkShowAllApps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkShowAllApps.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkShowAllApps.ForeColor = System.Drawing.Color.Black;
            this.checkShowAllApps.Location = new System.Drawing.Point(20, 22);
            this.checkShowAllApps.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowAllApps.Name = "checkShowAllApps";
            this.checkShowAllApps.Size = new System.Drawing.Size(403, 17);
            this.checkShowAllApps.TabIndex = 35;
            this.checkShowAllApps.Text = "Display all Apps even if they don't have their 'File Sharing' enabled";
            this.checkShowAllApps.UseVisualStyleBackColor = true;
            // 
            // checkBrowseAppsFromRoot
            // 
            this.checkBrowseAppsFromRoot.AutoSize = true;
            this.checkBrowseAppsFromRoot.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkBrowseAppsFromRoot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBrowseAppsFromRoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkBrowseAppsFromRoot.ForeColor = System.Drawing.Color.Black;
            this.checkBrowseAppsFromRoot.Location = new System.Drawing.Point(20, 43);
            this.checkBrowseAppsFromRoot.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkBrowseAppsFromRoot.Name = "checkBrowseAppsFromRoot";
            this.checkBrowseAppsFromRoot.Size = new System.Drawing.Size(160, 17);
            this.checkBrowseAppsFromRoot.TabIndex = 34;
            this.checkBrowseAppsFromRoot.Text = "Show root path for Apps";
            this.checkBrowseAppsFromRoot.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "General.png");
            this.imageList.Images.SetKeyName(1, "Viewing.png");
            this.imageList.Images.SetKeyName(2, "Advanced.png");
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(391, 6);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(57, 24);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.tabControl);
            this.splitContainer.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainer.Panel2.Controls.Add(this.btnSave);
            this.splitContainer.Size = new System.Drawing.Size(458, 349);
            this.splitContainer.SplitterDistance = 305;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 35;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(326, 6);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(63, 24);
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PreferencesWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 349);
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(241, 313);
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesWindow";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DiskAid Preferences";
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabViewing.ResumeLayout(false);
            this.tabViewing.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.tabAdvanced.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens the help page on debugging reports through Module1.OpenUrl, with this window as
        /// owner.
        /// </summary>
        private void btnSendDebuggingInfosToPrivaZaInfo_Click(System.Object sender, System.EventArgs e)
        {
            Module1.OpenUrl("http://www.vendor-help.example/help/sending-debugging-info", this);
        }

        /// <summary>
        /// Writes every setting, then acts on the differences between the old stored values and the
        /// boxes. Toolbar and left-pane visibility apply straight away. The iTunes file changes
        /// only when its state disagrees with its box, and a connected device gets at most one
        /// refresh before the window closes.
        /// </summary>
        private void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            TreeNode selPlace = null;

            // general
            dg.daSettings.setSetting("automaticalyCheckForUpdates", checkAutomaticallyCheckForUpdates.Checked);
            dg.daSettings.setSetting("sendDebuggingInfosToPrivaZa", checkSendDebuggingInfosToPrivaZa.Checked);
            // window
            dg.daSettings.setSetting("showToolbar", checkShowToolBar.Checked);
            dg.daSettings.setSetting("showLeftPane", checkShowLeftPane.Checked);
            // Collapse is the inverse of each box, so an unchecked toolbar box hides Panel1; the
            // matching menu items are set too, so the menu stays in step with the panes.
            dg.daWin.splitContainerControls.Panel1Collapsed = !checkShowToolBar.Checked;
            dg.daWin.splitContainerLeftAndRightPane.Panel1Collapsed = !checkShowLeftPane.Checked;
            dg.daWin.showToolbarToolStripMenuItem.Checked = checkShowToolBar.Checked;
            dg.daWin.showLeftNavigationPaneToolStripMenuItem.Checked = checkShowLeftPane.Checked;
            // left pane
            var showUSBKeyOnLeftPane = (bool) dg.daSettings.getSetting("showUSBKeyOnLeftPane");
            // These values, and the USB key one read just above, are taken before the writes below
            // overwrite them; the device branch compares them with the boxes to decide whether the
            // places tree must be rebuilt.
            var showMusicAndVideosOnLeftPane = (bool) dg.daSettings.getSetting("showMusicAndVideosOnLeftPane");
            var showPhotosOnLeftPane = (bool) dg.daSettings.getSetting("showPhotosOnLeftPane");
            var showDataOnLeftPane = (bool) dg.daSettings.getSetting("showDataOnLeftPane");
            var showAppsOnLeftPane = (bool) dg.daSettings.getSetting("showAppsOnLeftPane");
            var showFileSystemOnLeftPane = (bool) dg.daSettings.getSetting("showFileSystemOnLeftPane");
            var showShortcutsOnLeftPane = (bool) dg.daSettings.getSetting("showShortcutsOnLeftPane");

            dg.daSettings.setSetting("showUSBKeyOnLeftPane", checkShowUSBKeyOnLeftPane.Checked);
            dg.daSettings.setSetting("showMusicAndVideosOnLeftPane", checkShowMusicAndVideosOnLeftPane.Checked);
            dg.daSettings.setSetting("showPhotosOnLeftPane", checkShowPhotosOnLeftPane.Checked);
            dg.daSettings.setSetting("showDataOnLeftPane", checkShowDataOnLeftPane.Checked);
            dg.daSettings.setSetting("showAppsOnLeftPane", checkShowAppsOnLeftPane.Checked);
            dg.daSettings.setSetting("showFileSystemOnLeftPane", checkShowFileSystemOnLeftPane.Checked);
            dg.daSettings.setSetting("showShortcutsOnLeftPane", checkShowShortcutsOnLeftPane.Checked);
            dg.daSettings.setSetting("cameraRollFileViewOnly", checkCameraRollFileViewOnly.Checked);
            // advanced
            bool browseAppsFromRoot = (bool) dg.daSettings.getSetting("browseAppsFromRoot");
            // Old values captured the same way for the Apps root, hidden files and all-apps checks
            // further down.
            bool showHiddenFilesAndFolders = (bool) dg.daSettings.getSetting("showHiddenFilesAndFolders");
            bool showAllApps = (bool) dg.daSettings.getSetting("showAllApps");

            dg.daSettings.setSetting("browseAppsFromRoot", checkBrowseAppsFromRoot.Checked);
            dg.daSettings.setSetting("showAllApps", checkShowAllApps.Checked);
            dg.daSettings.setSetting("showHiddenFilesAndFolders", checkShowHiddenFilesAndFolders.Checked);
            // Contact export and automatic backup are written without a snapshot, because neither
            // takes part in any refresh decision.
            dg.daSettings.setSetting("exportContactsInASingleVCard", checkExportContactsInASingleVCard.Checked);
            dg.daSettings.setSetting("autoBackup", checkAutoBackup.Checked);

            // The file counts as disabled when either key is present, and changeiTunesAutoBackup
            // runs only when the box disagrees with that. Example: the file has only
            // DeviceBackupsDisabled and the box is unchecked. The call renames the key to
            // AutomaticDeviceBackupsDisabled, sets the flags to true/false, then removes that key
            // and leaves the box unchecked.
            if (isAutoBackupDisabled || isDeviceBackupDisabled)
            {
                // The 1/0 comparison is the same as testing !checkiTunesAutoBackupOff.Checked; the
                // else branch below is the same as testing Checked.
                if ((checkiTunesAutoBackupOff.Checked ? 1 : 0) != 1)
                    changeiTunesAutoBackup();
            }
            else if ((checkiTunesAutoBackupOff.Checked ? 1 : 0) != 0)
                changeiTunesAutoBackup();

            // The checks run in order of precedence: a left-pane or all-apps change rebuilds the
            // whole tree, otherwise an Apps root change reselects the Apps node, otherwise a
            // hidden-files change refreshes the folder. Each branch closes and returns, so only
            // the first match acts.
            if (dg.isDeviceConnected)
            {

                // check if the left pane has changed
                if (showUSBKeyOnLeftPane != checkShowUSBKeyOnLeftPane.Checked
                    || showMusicAndVideosOnLeftPane != checkShowMusicAndVideosOnLeftPane.Checked
                    || showPhotosOnLeftPane != checkShowPhotosOnLeftPane.Checked
                    || showDataOnLeftPane != checkShowDataOnLeftPane.Checked
                    || showAppsOnLeftPane != checkShowAppsOnLeftPane.Checked
                    || showFileSystemOnLeftPane != checkShowFileSystemOnLeftPane.Checked
                    || showShortcutsOnLeftPane != checkShowShortcutsOnLeftPane.Checked
                    || showAllApps != checkShowAllApps.Checked)
                {
                    // reset previous saved place
                    dg.daSettings.setSetting("lastSelectedPlace", "");
                    // Both saved selections are blanked before the rebuild thread starts.
                    dg.daSettings.setSetting("lastSelectedFolder", "");

                    // The tree is refreshed on another thread and the window closes without
                    // waiting for it.
                    dg.daWin.startThreadRefreshPlacesTree();
                    Close();
                    return;
                }
                    // check if Apps view need to be refresh
                else if (dg.iOS != null)
                {
                    if (browseAppsFromRoot != checkBrowseAppsFromRoot.Checked)
                    {
                        // The Apps view is reselected only when the selected node sits directly
                        // under the node named app-store.
                        var mainNode = dg.daWin.placesSelectedNode.Parent;

                        // if node corresponding to Apps
                        if (mainNode != null && mainNode.Name.Equals("app-store"))
                        {
                            selPlace = dg.daWin.placesSelectedNode;
                            // The selection field is cleared, then selectPlace is called with the
                            // saved node's name and true, so the same Apps entry is selected again
                            // under the new root setting.
                            dg.daWin.placesSelectedNode = null;
                            dg.daWin.selectPlace(selPlace.Name, true);

                            Close();
                            return;
                        }
                    }

                    // check if root path need to be refresh because hidden files visibility changed
                    if (showHiddenFilesAndFolders != checkShowHiddenFilesAndFolders.Checked &&
                             !dg.daWin.selectedPlaceIsDataset)
                    {
                        // A hidden-files change reloads the current folder only when the selected
                        // place is not a dataset.
                        dg.iOS.refreshFolder();

                        Close();
                        return;
                    }
                }
            }

            // No refresh was needed; all settings were already written above.
            Close();
        }

        /// <summary>
        /// Hands the work entirely to dg.removeTrackingData.
        /// </summary>
        private void btnRemoveTrackingInfos_Click(System.Object sender, System.EventArgs e)
        {
            dg.removeTrackingData();
        }

        // iTunes

        private void backOffCheck()
        {
            // The preferences path sits under the roaming application data folder. Each of the two
            // isParamDisabledInItunes calls can show its own notice, so a missing file produces
            // the same message twice.
            isiTunesInstalled = false;

            prefFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                       "\\Apple Computer\\iTunes\\iTunesPrefs.xml";

            isAutoBackupDisabled = isParamDisabledInItunes("AutomaticDeviceBackupsDisabled");
            isDeviceBackupDisabled = isParamDisabledInItunes("DeviceBackupsDisabled");
            if (isAutoBackupDisabled || isDeviceBackupDisabled)
                checkiTunesAutoBackupOff.Checked = true;
            else
                checkiTunesAutoBackupOff.Checked = false;
        }

        /// <summary>
        /// Reads the whole file, applies Regex.Replace with searchText as a pattern and replaceText
        /// as a replacement pattern, and writes the whole file back. With no match the content is
        /// rewritten unchanged. The StreamWriter path constructor writes UTF-8 without a byte order
        /// mark.
        /// </summary>
        private void ReplaceInFile(string filePath, string searchText, string replaceText)
        {
            StreamReader reader = null;
            string content = null;
            StreamWriter writer = null;
            // read file
            reader = new StreamReader(filePath);
            content = reader.ReadToEnd();
            reader.Close();
            // replace
            content = Regex.Replace(content, searchText, replaceText);
            // write to file
            writer = new StreamWriter(filePath);
            writer.Write(content);
            writer.Close();
        }

        /// <summary>
        /// GetProcessesByName takes the name without ".exe"; any one running instance counts.
        /// </summary>
        private bool isITunesStarted()
        {
            Process[] processes = null;
            processes = Process.GetProcessesByName("iTunes");
            return processes.Length > 0;
        }

        /// <summary>
        /// Returns true only when the file exists, loads, and has a key element with this exact
        /// text inside a dict nested in another dict; the key's value is never read. A missing
        /// file, a declined retry or any other failure all return false, with a notice shown in the
        /// first and last cases.
        /// </summary>
        private bool isParamDisabledInItunes(string param)
        {
            XmlDocument xmlPrefsFile = null;
            try
            {
                xmlPrefsFile = new XmlDocument();
                // With the resolver set to null, external references such as the file's DOCTYPE
                // definition are not fetched during Load.
                xmlPrefsFile.XmlResolver = null;
                if (File.Exists(prefFile))
                {
                    var success = false;
                    // Retries the load while it throws IOException and the user chooses to retry.
                    // Any other exception leaves the loop and reaches the outer
                    // catch.
                    while (!success)
                    {
                        try
                        {
                            xmlPrefsFile.Load(prefFile);
                            success = true;
                        }
                        catch (IOException)
                        {
                            // wait until the file is not anymore used
                            if (MessageBox.Show(
                                this,
                                "The iTunes preferences file is in use by another program. Close it and try again.",
                                "iTunes Preferences",
                                MessageBoxButtons.RetryCancel,
                                MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Retry)
                                return false;
                            success = false;
                        }
                    }
                    // Any key with this text under a nested dict counts, wherever it sits in the
                    // document.
                    var param1 = xmlPrefsFile.SelectSingleNode("//dict/dict/key[text()='" + param + "']");


                    // if the param is not disabled (absent)
                    if (param1 == null)
                        return false;

                    // the param is disabled (present)
                    return true;
                }

                // it seems iTunes has never been open
                isiTunesInstalled = false;
                // Without the file both flags end up false, so the backup box shows unchecked.
                MessageBox.Show(
                    this,
                    "An error occured while DiskAid was reading iTunes preferences. It seems iTunes has never been open. Please open iTunes at least ones.",
                    "iTunes Preferences",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }
            catch (Exception)
            {
                // Covers parse errors and every other load or query failure; control then falls to
                // the return false below.
                isiTunesInstalled = false;
                MessageBox.Show(
                    this,
                    "An error occured while DiskAid was reading iTunes preferences. It seems iTunes has never been open. Please open iTunes at least ones.",
                    "iTunes Preferences",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            return false;
        }

        /// <summary>
        /// Adds or removes the AutomaticDeviceBackupsDisabled entry by text replacement on the raw
        /// file, so it matches only the exact newline-and-tab layout written in these patterns.
        /// Callers run it only when the box disagrees with the flags; afterwards the flags and the
        /// box describe the new state.
        /// </summary>
        private void changeiTunesAutoBackup()
        {
            XmlDocument xmlPrefsFile = null;
            // ask user to quit iTunes to avoid failing enabling/disabling autobackup feature
            if (isITunesStarted())
            {
                MessageBox.Show(
                    this,
                    "Please quit iTunes before enabling or disabling the autobackup feature.",
                    "iTunes is running",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                // Flips the box back, so it again matches the state the file still has.
                checkiTunesAutoBackupOff.Checked = checkiTunesAutoBackupOff.Checked ? false : true;
            }
            else
            {
                try
                {
                    xmlPrefsFile = new XmlDocument();
                    xmlPrefsFile.XmlResolver = null;
                    if (File.Exists(prefFile))
                    {
                        // change devicebackupsdisabled value to automaticdevicebackupsdisabled
                        if (isDeviceBackupDisabled)
                        {
                            // A DeviceBackupsDisabled entry is renamed to the automatic key and
                            // the flags are updated to match, so the next block treats the file as
                            // automatically disabled and removes that entry.
                            ReplaceInFile(prefFile,
                                "\n\t\t<key>DeviceBackupsDisabled</key>\n\t\t<data>\n\t\tdHJ1ZQ==\n\t\t</data>",
                                "\n\t\t<key>AutomaticDeviceBackupsDisabled</key>\n\t\t<data>\n\t\tdHJ1ZQ==\n\t\t</data>");
                            // the param has been changed
                            isAutoBackupDisabled = true;
                            isDeviceBackupDisabled = false;
                        }

                        // if iTunes are not autobackup disable
                        if (!isAutoBackupDisabled)
                        {
                            // Before the entry is inserted, the file is copied beside itself with
                            // a .backoff suffix, overwriting any earlier copy. The new entry goes
                            // right after the opening dict of the User Preferences section.
                            File.Copy(prefFile, prefFile + ".backoff", true);
                            // disable
                            ReplaceInFile(prefFile, "<key>User Preferences</key>\n\t<dict>",
                                          "<key>User Preferences</key>\n\t<dict>\n\t\t" +
                                          "<key>AutomaticDeviceBackupsDisabled</key>\n\t\t<data>\n\t\tdHJ1ZQ==\n\t\t</data>");
                            // itunes is disabled
                            isAutoBackupDisabled = true;
                        }
                        else
                        {
                            // enable autobackup
                            ReplaceInFile(prefFile,
                                          "\n\t\t<key>AutomaticDeviceBackupsDisabled</key>\n\t\t<data>\n\t\tdHJ1ZQ==\n\t\t</data>",
                                          "");
                            // itunes is enabled
                            isAutoBackupDisabled = false;
                        }
                        // The flags come from the branch taken, not from rereading the file, and
                        // the box is resynced from them.
                        if (isAutoBackupDisabled || isDeviceBackupDisabled)
                            checkiTunesAutoBackupOff.Checked = true;
                        else
                            checkiTunesAutoBackupOff.Checked = false;
                    }
                    else
                    {
                        // it seems iTunes has never been open
                        MessageBox.Show(
                            this,
                            "An error occured while DiskAid was reading iTunes preferences. It seems iTunes has never been open. Please open iTunes at least ones.",
                            "iTunes Preferences",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    // A failure from the copy, the read or the write shows the same notice; flags
                    // changed before the failure keep their new values.
                    MessageBox.Show(
                        this,
                        "An error occured while DiskAid was reading iTunes preferences. It seems iTunes has never been open. Please open iTunes at least ones.",
                        "iTunes Preferences",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Writes straight to the settings store, so the reset holds even if the dialog is then
        /// closed with Cancel.
        /// </summary>
        private void buttonResetMessages_Click(object sender, EventArgs e)
        {
            // reset messages
            dg.daSettings.setSetting("showSwitchPartitionWarningMessage", true);
            dg.daSettings.setSetting("showDeleteWarningMessage", true);
            dg.daSettings.setSetting("showBackupContentWarningMessage", true);
            // The key is built by concatenating a double, which formats with the current culture's
            // decimal separator; under a period-separator culture it becomes
            // showWelcomeMessage5.43.
            dg.daSettings.setSetting("showWelcomeMessage" + 5.43, true);
            dg.daSettings.setSetting("showDiskAidMessage", true);

            MessageBox.Show(
                this,
                "All dialog messages and warnings have been reset !",
                "Reset Confirmed",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Closes without writing the check boxes; only btnSave_Click saves them.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After a Yes, it deletes the settings file, empties the in-memory settings and reloads
        /// them. Any exception is swallowed, so a failure only skips the confirmation message.
        /// </summary>
        private void buttonResetToFactorySettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(
                    this,
                    "Are you sure you want to reset DiskAid to its factory state ? Your registration and all your personal preferences will be lost.",
                    "Reset All",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // remove preferences file
                    File.Delete(dg.daSettings.settingsFilePath);
                    // Rows and then column definitions are cleared, leaving nothing from the old
                    // settings when loadSettings runs.
                    dg.daSettings.settings.Clear();
                    dg.daSettings.settings.Columns.Clear();
                    // reload settings
                    dg.daSettings.loadSettings();
                    // end
                    MessageBox.Show(
                    this,
                    "DiskAid has now been reset to a factory default state.",
                    "Reset All",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
