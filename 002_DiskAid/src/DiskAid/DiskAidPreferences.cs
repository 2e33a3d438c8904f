/*
 * Shows a three-tab preferences form that mirrors the owning DiskAidWin's settings store. The
 * constructor copies each stored value into its control after InitializeComponent has built the
 * controls. btnSave_Click writes the values back and applies toolbar, pane, menu and view changes
 * to the parent window at once. When a device is connected and a browsing setting changed, it then
 * starts at most one refresh. Load and save pair up only by key string, so the keys in both
 * methods must stay identical.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace DiskAid
{
    public class DiskAidPreferences : Form
    {
        /// <summary>
        /// Owning main window whose settings store and UI members are read here and changed on
        /// save, so it must be non-null and fully built before this form is created.
        /// </summary>
        private DiskAidWin daWin;

        private CheckBox sendDebuggingInfosToPrivaZaInfo;

        private Label label12;

        private TabControl tabControl;

        private TabPage tabGeneral;

        private CheckBox checkAutomaticallyCheckForUpdates;

        private Button btnSave;

        private CheckBox checkSendDebuggingInfosToPrivaZa;

        private TabPage tabViewing;

        private ImageList imageList;

        private TabPage tabAdvanced;

        private CheckBox checkShowAllApps;

        private CheckBox checkBrowseAppsFromRoot;

        private SplitContainer splitContainer1;

        private CheckBox checkShowSyncInProgress;

        private CheckBox checkShowDeleteWarning;

        private CheckBox checkShowPartitionWarning;

        private CheckBox checkShowLeftPane;

        private CheckBox checkShowToolBar;

        private ComboBox comboBoxBrowserView;

        private Label label1;

        private CheckBox checkShowHiddenFilesAndFolders;

        private CheckBox checkShowBackupContentWarningMessage;

        private CheckBox checkShowWelcomeMessage;

        private CheckBox checkExportContactsInASingleVCard;

        /// <summary>
        /// Container that owns imageList, so disposing it also frees the tab images.
        /// </summary>
        private IContainer components;

        public DiskAidPreferences(DiskAidWin parent)
        {
            this.daWin = parent;
            // Controls must exist before the assignments below touch them.
            this.InitializeComponent();
            // The key is the text with the number appended, e.g. "showWelcomeMessage4.6" where the
            // decimal separator is a dot, and save builds it with the same expression. Each cast
            // here unboxes and throws InvalidCastException unless the stored value is a bool.
            this.checkShowWelcomeMessage.Checked = (bool)this.daWin.settings.getSetting(string.Concat("showWelcomeMessage", 4.6));
            this.checkShowSyncInProgress.Checked = (bool)this.daWin.settings.getSetting("showSyncInProgress");
            this.checkShowDeleteWarning.Checked = (bool)this.daWin.settings.getSetting("showDeleteWarningMessage");
            this.checkShowPartitionWarning.Checked = (bool)this.daWin.settings.getSetting("showSwitchPartitionWarningMessage");
            this.checkShowBackupContentWarningMessage.Checked = (bool)this.daWin.settings.getSetting("showBackupContentWarningMessage");
            this.checkAutomaticallyCheckForUpdates.Checked = (bool)this.daWin.settings.getSetting("automaticalyCheckForUpdates");
            this.checkSendDebuggingInfosToPrivaZa.Checked = (bool)this.daWin.settings.getSetting("sendDebuggingInfosToPrivaZa");
            this.checkShowToolBar.Checked = (bool)this.daWin.settings.getSetting("showToolbar");
            this.checkShowLeftPane.Checked = (bool)this.daWin.settings.getSetting("showLeftPane");
            // The combo is a DropDownList holding Details, List, Titles and Icons, so the stored
            // view name picks one of those entries.
            this.comboBoxBrowserView.Text = this.daWin.settings.getSetting("lastSelectedFolderViewType").ToString();
            this.checkShowAllApps.Checked = (bool)this.daWin.settings.getSetting("showAllApps");
            this.checkBrowseAppsFromRoot.Checked = (bool)this.daWin.settings.getSetting("browseAppsFromRoot");
            this.checkShowHiddenFilesAndFolders.Checked = (bool)this.daWin.settings.getSetting("showHiddenFilesAndFolders");
            this.checkExportContactsInASingleVCard.Checked = (bool)this.daWin.settings.getSetting("exportContactsInASingleVCard");
        }

        private void btnSendDebuggingInfosToPrivaZaInfo_Click(object sender, EventArgs e)
        {
            Module1.openUrl("http://www.privaza.example/general-support/sending-debugging-info-to-privaza", this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            TreeNode treeNodes = null;
            this.daWin.settings.setSetting(string.Concat("showWelcomeMessage", 4.6), this.checkShowWelcomeMessage.Checked);
            this.daWin.settings.setSetting("showSyncInProgress", this.checkShowSyncInProgress.Checked);
            // Besides storing the flag, this passes it to Module1 along with the parent's mdW.
            Module1.setShowSyncInProgress(this.daWin.mdW, this.checkShowSyncInProgress.Checked);
            this.daWin.settings.setSetting("showDeleteWarningMessage", this.checkShowDeleteWarning.Checked);
            this.daWin.settings.setSetting("showSwitchPartitionWarningMessage", this.checkShowPartitionWarning.Checked);
            this.daWin.settings.setSetting("showBackupContentWarningMessage", this.checkShowBackupContentWarningMessage.Checked);
            this.daWin.settings.setSetting("automaticalyCheckForUpdates", this.checkAutomaticallyCheckForUpdates.Checked);
            this.daWin.settings.setSetting("sendDebuggingInfosToPrivaZa", this.checkSendDebuggingInfosToPrivaZa.Checked);
            this.daWin.settings.setSetting("showToolbar", this.checkShowToolBar.Checked);
            this.daWin.settings.setSetting("showLeftPane", this.checkShowLeftPane.Checked);
            // A collapsed Panel1 hides that area, so an unchecked box means collapsed; the next
            // line does the same for the left pane.
            this.daWin.splitContainer2.Panel1Collapsed = (this.checkShowToolBar.Checked ? false : true);
            this.daWin.splitContainer4.Panel1Collapsed = (this.checkShowLeftPane.Checked ? false : true);
            // Keeps the main window's menu check marks in step with the panes just shown or
            // hidden.
            this.daWin.showToolbarToolStripMenuItem.Checked = this.checkShowToolBar.Checked;
            this.daWin.showLeftNavigationPaneToolStripMenuItem.Checked = this.checkShowLeftPane.Checked;
            this.daWin.changeItemsView(this.comboBoxBrowserView.Text);
            // Old values are captured before the writes below so changes can be detected; reading
            // them afterwards would always compare equal.
            bool flag = (bool)this.daWin.settings.getSetting("browseAppsFromRoot");
            bool flag1 = (bool)this.daWin.settings.getSetting("showAllApps");
            bool flag2 = (bool)this.daWin.settings.getSetting("showHiddenFilesAndFolders");
            this.daWin.settings.setSetting("browseAppsFromRoot", this.checkBrowseAppsFromRoot.Checked);
            this.daWin.settings.setSetting("showAllApps", this.checkShowAllApps.Checked);
            this.daWin.settings.setSetting("showHiddenFilesAndFolders", this.checkShowHiddenFilesAndFolders.Checked);
            this.daWin.settings.setSetting("exportContactsInASingleVCard", this.checkExportContactsInASingleVCard.Checked);
            // Without a connected device the new values are only stored and nothing is refreshed.
            if (Module1.isDeviceConnected(this.daWin.mdW))
            {
                // At most one refresh runs, tested in this order. A showAllApps change rebuilds
                // the whole places tree on a thread, which covers the other two cases, so the
                // method returns right after.
                if (flag1 != this.checkShowAllApps.Checked)
                {
                    this.daWin.startThreadRefreshPlacesTree();
                    base.Close();
                    return;
                }
                if (flag != this.checkBrowseAppsFromRoot.Checked)
                {
                    // The root-path setting only matters when the selected place's parent is the
                    // node named "app-store"; that app node is then reselected by its name with
                    // the flag true.
                    treeNodes = this.daWin.placesSelectedNode.Parent;
                    if (treeNodes != null && treeNodes.Name.Equals("app-store"))
                    {
                        treeNodes = this.daWin.placesSelectedNode;
                        this.daWin.placesSelectedNode = null;
                        this.daWin.selectPlace(treeNodes.Name, true);
                        base.Close();
                        return;
                    }
                }
                // A hidden-files change reloads the current folder, except when the selected place
                // is a dataset.
                if (flag2 != this.checkShowHiddenFilesAndFolders.Checked && !this.daWin.selectedPlaceIsDataset)
                {
                    this.daWin.refreshFolder();
                    base.Close();
                    return;
                }
            }
            // Reached when no refresh was needed or no device is connected; Save's DialogResult is
            // OK.
            base.Close();
        }

        /// <summary>
        /// When disposing, frees components first; the finally block makes sure base.Dispose still
        /// runs if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(disposing);
            }
            else
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
        }

        /// <summary>
        /// Builds the General, Viewing and Advanced tabs in a split container whose fixed bottom
        /// panel holds Save, the only click handler wired here. Each tab's ImageIndex 0 to 2 picks
        /// an image from the imageList, which is loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DiskAidPreferences));
            this.tabControl = new TabControl();
            this.tabGeneral = new TabPage();
            this.checkShowWelcomeMessage = new CheckBox();
            this.checkShowBackupContentWarningMessage = new CheckBox();
            this.checkShowPartitionWarning = new CheckBox();
            this.checkShowDeleteWarning = new CheckBox();
            this.checkShowSyncInProgress = new CheckBox();
            this.checkAutomaticallyCheckForUpdates = new CheckBox();
            this.checkSendDebuggingInfosToPrivaZa = new CheckBox();
            this.tabViewing = new TabPage();
            this.label1 = new Label();
            this.comboBoxBrowserView = new ComboBox();
            this.checkShowLeftPane = new CheckBox();
            this.checkShowToolBar = new CheckBox();
            this.tabAdvanced = new TabPage();
            this.checkExportContactsInASingleVCard = new CheckBox();
            this.checkShowHiddenFilesAndFolders = new CheckBox();
            this.checkShowAllApps = new CheckBox();
            this.checkBrowseAppsFromRoot = new CheckBox();
            this.imageList = new ImageList(this.components);
            this.btnSave = new Button();
            this.splitContainer1 = new SplitContainer();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabViewing.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            base.SuspendLayout();
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabViewing);
            this.tabControl.Controls.Add(this.tabAdvanced);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(447, 260);
            this.tabControl.TabIndex = 34;
            this.tabGeneral.Controls.Add(this.checkShowWelcomeMessage);
            this.tabGeneral.Controls.Add(this.checkShowBackupContentWarningMessage);
            this.tabGeneral.Controls.Add(this.checkShowPartitionWarning);
            this.tabGeneral.Controls.Add(this.checkShowDeleteWarning);
            this.tabGeneral.Controls.Add(this.checkShowSyncInProgress);
            this.tabGeneral.Controls.Add(this.checkAutomaticallyCheckForUpdates);
            this.tabGeneral.Controls.Add(this.checkSendDebuggingInfosToPrivaZa);
            this.tabGeneral.ImageIndex = 0;
            this.tabGeneral.Location = new Point(4, 39);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new Size(439, 223);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            this.checkShowWelcomeMessage.AutoSize = true;
            this.checkShowWelcomeMessage.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowWelcomeMessage.FlatStyle = FlatStyle.Flat;
            this.checkShowWelcomeMessage.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowWelcomeMessage.ForeColor = Color.Black;
            this.checkShowWelcomeMessage.Location = new Point(20, 22);
            this.checkShowWelcomeMessage.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowWelcomeMessage.Name = "checkShowWelcomeMessage";
            this.checkShowWelcomeMessage.Size = new Size(238, 17);
            this.checkShowWelcomeMessage.TabIndex = 37;
            this.checkShowWelcomeMessage.Text = "Display 'Welcome Message' at startup";
            this.checkShowWelcomeMessage.UseVisualStyleBackColor = true;
            this.checkShowBackupContentWarningMessage.AutoSize = true;
            this.checkShowBackupContentWarningMessage.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowBackupContentWarningMessage.FlatStyle = FlatStyle.Flat;
            this.checkShowBackupContentWarningMessage.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowBackupContentWarningMessage.ForeColor = Color.Black;
            this.checkShowBackupContentWarningMessage.Location = new Point(20, 129);
            this.checkShowBackupContentWarningMessage.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowBackupContentWarningMessage.Name = "checkShowBackupContentWarningMessage";
            this.checkShowBackupContentWarningMessage.Size = new Size(216, 17);
            this.checkShowBackupContentWarningMessage.TabIndex = 36;
            this.checkShowBackupContentWarningMessage.Text = "Display 'loading contents' warning";
            this.checkShowBackupContentWarningMessage.UseVisualStyleBackColor = true;
            this.checkShowPartitionWarning.AutoSize = true;
            this.checkShowPartitionWarning.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowPartitionWarning.FlatStyle = FlatStyle.Flat;
            this.checkShowPartitionWarning.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowPartitionWarning.ForeColor = Color.Black;
            this.checkShowPartitionWarning.Location = new Point(20, 108);
            this.checkShowPartitionWarning.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowPartitionWarning.Name = "checkShowPartitionWarning";
            this.checkShowPartitionWarning.Size = new Size(242, 17);
            this.checkShowPartitionWarning.TabIndex = 35;
            this.checkShowPartitionWarning.Text = "Display Media and Root folder warning";
            this.checkShowPartitionWarning.UseVisualStyleBackColor = true;
            this.checkShowDeleteWarning.AutoSize = true;
            this.checkShowDeleteWarning.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowDeleteWarning.FlatStyle = FlatStyle.Flat;
            this.checkShowDeleteWarning.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowDeleteWarning.ForeColor = Color.Black;
            this.checkShowDeleteWarning.Location = new Point(20, 87);
            this.checkShowDeleteWarning.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowDeleteWarning.Name = "checkShowDeleteWarning";
            this.checkShowDeleteWarning.Size = new Size(229, 17);
            this.checkShowDeleteWarning.TabIndex = 34;
            this.checkShowDeleteWarning.Text = "Display 'delete file or folder' warning";
            this.checkShowDeleteWarning.UseVisualStyleBackColor = true;
            this.checkShowSyncInProgress.AutoSize = true;
            this.checkShowSyncInProgress.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowSyncInProgress.FlatStyle = FlatStyle.Flat;
            this.checkShowSyncInProgress.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowSyncInProgress.ForeColor = Color.Black;
            this.checkShowSyncInProgress.Location = new Point(20, 54);
            this.checkShowSyncInProgress.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowSyncInProgress.Name = "checkShowSyncInProgress";
            this.checkShowSyncInProgress.Size = new Size(385, 17);
            this.checkShowSyncInProgress.TabIndex = 33;
            this.checkShowSyncInProgress.Text = "Display 'Sync in progress...' message on device during transfers";
            this.checkShowSyncInProgress.UseVisualStyleBackColor = true;
            this.checkAutomaticallyCheckForUpdates.AutoSize = true;
            this.checkAutomaticallyCheckForUpdates.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkAutomaticallyCheckForUpdates.FlatStyle = FlatStyle.Flat;
            this.checkAutomaticallyCheckForUpdates.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkAutomaticallyCheckForUpdates.ForeColor = Color.Black;
            this.checkAutomaticallyCheckForUpdates.Location = new Point(20, 162);
            this.checkAutomaticallyCheckForUpdates.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkAutomaticallyCheckForUpdates.Name = "checkAutomaticallyCheckForUpdates";
            this.checkAutomaticallyCheckForUpdates.Size = new Size(205, 17);
            this.checkAutomaticallyCheckForUpdates.TabIndex = 2;
            this.checkAutomaticallyCheckForUpdates.Text = "Automatically check for updates";
            this.checkAutomaticallyCheckForUpdates.UseVisualStyleBackColor = true;
            this.checkSendDebuggingInfosToPrivaZa.AutoSize = true;
            this.checkSendDebuggingInfosToPrivaZa.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkSendDebuggingInfosToPrivaZa.FlatStyle = FlatStyle.Flat;
            this.checkSendDebuggingInfosToPrivaZa.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkSendDebuggingInfosToPrivaZa.ForeColor = Color.Black;
            this.checkSendDebuggingInfosToPrivaZa.Location = new Point(20, 183);
            this.checkSendDebuggingInfosToPrivaZa.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkSendDebuggingInfosToPrivaZa.Name = "checkSendDebuggingInfosToPrivaZa";
            this.checkSendDebuggingInfosToPrivaZa.Size = new Size(213, 17);
            this.checkSendDebuggingInfosToPrivaZa.TabIndex = 31;
            this.checkSendDebuggingInfosToPrivaZa.Text = "Send debugging infos to PrivaZa";
            this.checkSendDebuggingInfosToPrivaZa.UseVisualStyleBackColor = true;
            this.tabViewing.Controls.Add(this.label1);
            this.tabViewing.Controls.Add(this.comboBoxBrowserView);
            this.tabViewing.Controls.Add(this.checkShowLeftPane);
            this.tabViewing.Controls.Add(this.checkShowToolBar);
            this.tabViewing.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tabViewing.ImageIndex = 1;
            this.tabViewing.Location = new Point(4, 39);
            this.tabViewing.Name = "tabViewing";
            this.tabViewing.Padding = new System.Windows.Forms.Padding(3);
            this.tabViewing.Size = new Size(439, 220);
            this.tabViewing.TabIndex = 1;
            this.tabViewing.Text = "Viewing";
            this.tabViewing.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(17, 77);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Browser View :";
            this.comboBoxBrowserView.DropDownHeight = 120;
            this.comboBoxBrowserView.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBrowserView.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.comboBoxBrowserView.FormattingEnabled = true;
            this.comboBoxBrowserView.IntegralHeight = false;
            this.comboBoxBrowserView.ItemHeight = 13;
            object[] str = new object[] { "Details", "List", "Titles", "Icons" };
            this.comboBoxBrowserView.Items.AddRange(str);
            this.comboBoxBrowserView.Location = new Point(20, 93);
            this.comboBoxBrowserView.Name = "comboBoxBrowserView";
            this.comboBoxBrowserView.Size = new Size(121, 21);
            this.comboBoxBrowserView.TabIndex = 38;
            this.checkShowLeftPane.AutoSize = true;
            this.checkShowLeftPane.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowLeftPane.FlatStyle = FlatStyle.Flat;
            this.checkShowLeftPane.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowLeftPane.ForeColor = Color.Black;
            this.checkShowLeftPane.Location = new Point(20, 43);
            this.checkShowLeftPane.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowLeftPane.Name = "checkShowLeftPane";
            this.checkShowLeftPane.Size = new Size(171, 17);
            this.checkShowLeftPane.TabIndex = 37;
            this.checkShowLeftPane.Text = "Show left navigation pane";
            this.checkShowLeftPane.UseVisualStyleBackColor = true;
            this.checkShowToolBar.AutoSize = true;
            this.checkShowToolBar.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowToolBar.FlatStyle = FlatStyle.Flat;
            this.checkShowToolBar.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowToolBar.ForeColor = Color.Black;
            this.checkShowToolBar.Location = new Point(20, 22);
            this.checkShowToolBar.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowToolBar.Name = "checkShowToolBar";
            this.checkShowToolBar.Size = new Size(97, 17);
            this.checkShowToolBar.TabIndex = 36;
            this.checkShowToolBar.Text = "Show toolbar";
            this.checkShowToolBar.UseVisualStyleBackColor = true;
            this.tabAdvanced.Controls.Add(this.checkExportContactsInASingleVCard);
            this.tabAdvanced.Controls.Add(this.checkShowHiddenFilesAndFolders);
            this.tabAdvanced.Controls.Add(this.checkShowAllApps);
            this.tabAdvanced.Controls.Add(this.checkBrowseAppsFromRoot);
            this.tabAdvanced.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tabAdvanced.ImageIndex = 2;
            this.tabAdvanced.Location = new Point(4, 39);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Size = new Size(439, 217);
            this.tabAdvanced.TabIndex = 2;
            this.tabAdvanced.Text = "Advanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            this.checkExportContactsInASingleVCard.AutoSize = true;
            this.checkExportContactsInASingleVCard.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkExportContactsInASingleVCard.FlatStyle = FlatStyle.Flat;
            this.checkExportContactsInASingleVCard.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkExportContactsInASingleVCard.ForeColor = Color.Black;
            this.checkExportContactsInASingleVCard.Location = new Point(20, 95);
            this.checkExportContactsInASingleVCard.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkExportContactsInASingleVCard.Name = "checkExportContactsInASingleVCard";
            this.checkExportContactsInASingleVCard.Size = new Size(211, 17);
            this.checkExportContactsInASingleVCard.TabIndex = 37;
            this.checkExportContactsInASingleVCard.Text = "Export contacts in a single vCard";
            this.checkExportContactsInASingleVCard.UseVisualStyleBackColor = true;
            this.checkShowHiddenFilesAndFolders.AutoSize = true;
            this.checkShowHiddenFilesAndFolders.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowHiddenFilesAndFolders.FlatStyle = FlatStyle.Flat;
            this.checkShowHiddenFilesAndFolders.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowHiddenFilesAndFolders.ForeColor = Color.Black;
            this.checkShowHiddenFilesAndFolders.Location = new Point(20, 64);
            this.checkShowHiddenFilesAndFolders.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowHiddenFilesAndFolders.Name = "checkShowHiddenFilesAndFolders";
            this.checkShowHiddenFilesAndFolders.Size = new Size(190, 17);
            this.checkShowHiddenFilesAndFolders.TabIndex = 36;
            this.checkShowHiddenFilesAndFolders.Text = "Show hidden files and folders";
            this.checkShowHiddenFilesAndFolders.UseVisualStyleBackColor = true;
            this.checkShowAllApps.AutoSize = true;
            this.checkShowAllApps.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkShowAllApps.FlatStyle = FlatStyle.Flat;
            this.checkShowAllApps.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkShowAllApps.ForeColor = Color.Black;
            this.checkShowAllApps.Location = new Point(20, 22);
            this.checkShowAllApps.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkShowAllApps.Name = "checkShowAllApps";
            this.checkShowAllApps.Size = new Size(403, 17);
            this.checkShowAllApps.TabIndex = 35;
            this.checkShowAllApps.Text = "Display all Apps even if they don't have their 'File Sharing' enabled";
            this.checkShowAllApps.UseVisualStyleBackColor = true;
            this.checkBrowseAppsFromRoot.AutoSize = true;
            this.checkBrowseAppsFromRoot.FlatAppearance.CheckedBackColor = Color.Black;
            this.checkBrowseAppsFromRoot.FlatStyle = FlatStyle.Flat;
            this.checkBrowseAppsFromRoot.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.checkBrowseAppsFromRoot.ForeColor = Color.Black;
            this.checkBrowseAppsFromRoot.Location = new Point(20, 43);
            this.checkBrowseAppsFromRoot.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkBrowseAppsFromRoot.Name = "checkBrowseAppsFromRoot";
            this.checkBrowseAppsFromRoot.Size = new Size(160, 17);
            this.checkBrowseAppsFromRoot.TabIndex = 34;
            this.checkBrowseAppsFromRoot.Text = "Show root path for Apps";
            this.checkBrowseAppsFromRoot.UseVisualStyleBackColor = true;
            this.imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "General.png");
            this.imageList.Images.SetKeyName(1, "Viewing.png");
            this.imageList.Images.SetKeyName(2, "Advanced.png");
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btnSave.ForeColor = Color.Black;
            this.btnSave.Location = new Point(379, 3);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(57, 24);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tabControl);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Size = new Size(447, 298);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 35;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(447, 298);
            base.Controls.Add(this.splitContainer1);
            this.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.ForeColor = Color.White;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Location = new Point(241, 313);
            base.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DiskAidPreferences";
            base.RightToLeft = RightToLeft.No;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DiskAid Preferences";
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabViewing.ResumeLayout(false);
            this.tabViewing.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.tabAdvanced.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
