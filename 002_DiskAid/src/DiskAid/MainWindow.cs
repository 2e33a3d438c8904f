/*
 * Builds the main window's controls (menus, toolbar, place tree, stacked fill-docked data views,
 * status strip and timers) and wires their events to this form's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using iTunesLib;
using IpodServiceLib;
using Microsoft.Win32;
using System.Security.Cryptography;

using System.Management;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.VisualBasic.FileIO;

namespace DiskAid
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Layout is suspended before any property is set and resumed only at the end, so the many
        /// nested split containers lay out once instead of after every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenu2ItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu2ItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu2ItemGetInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenu2NewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShortcuts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu2ItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu2ItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerControls = new System.Windows.Forms.SplitContainer();
            this.toolStripToolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopyToPC = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopyToDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonViews = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemThumbnailsView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIconsView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemListView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDetailsView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTitlesView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelSearch = new System.Windows.Forms.ToolStripLabel();
            this.splitContainerLeftAndRightPane = new System.Windows.Forms.SplitContainer();
            this.treePlaces = new System.Windows.Forms.TreeView();
            this.itemsIcons = new System.Windows.Forms.ImageList(this.components);
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.labelLoadingData = new System.Windows.Forms.Label();
            this.cameraRollView = new LogicNP.FileViewControl.FileView(this.components);
            this.splitContainerIPod = new System.Windows.Forms.SplitContainer();
            this.splitContainerIPodFilters1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewIPodGenres = new System.Windows.Forms.DataGridView();
            this.ipodgenreNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainerIPodFilters2 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewIPodArtists = new System.Windows.Forms.DataGridView();
            this.ipodartistNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewIPodAlbums = new System.Windows.Forms.DataGridView();
            this.ipodalbumNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewIPodItems = new System.Windows.Forms.DataGridView();
            this.contextMenuDataGridViewIPodItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.artistToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.albumToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.genreToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ratingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.commentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.composerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dateAddedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileTypeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bPMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.skipCountToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lastSkippedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lastPlayedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.playCountToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.trackNumberToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.discNumberToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerContactsFilterAndDataView = new System.Windows.Forms.SplitContainer();
            this.dataGridViewContacts = new System.Windows.Forms.DataGridView();
            this.contactIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactKindCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactImageCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.contactNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.treeFolders = new System.Windows.Forms.TreeView();
            this.dataGridViewVoiceMemos = new System.Windows.Forms.DataGridView();
            this.voicememoIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicememoImageCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.voicememoDateTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicememoDurationCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicememoDurationTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicememoLabelCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainerContact = new System.Windows.Forms.SplitContainer();
            this.textBoxContactOrganization = new System.Windows.Forms.TextBox();
            this.textBoxContactName = new System.Windows.Forms.TextBox();
            this.pictureContact = new System.Windows.Forms.PictureBox();
            this.splitContainerNotes = new System.Windows.Forms.SplitContainer();
            this.dataGridViewNotes = new System.Windows.Forms.DataGridView();
            this.noteIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteImageCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.noteTitleCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteModificationDateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteModificationDateTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.webBrowserNoteContent = new System.Windows.Forms.WebBrowser();
            this.dataGridViewVoiceMails = new System.Windows.Forms.DataGridView();
            this.voicemailIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicemailImageCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.voicemailDateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicemailContactCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicemailDurationCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicemailDurationTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voicemailNumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCalls = new System.Windows.Forms.DataGridView();
            this.callIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callStatusCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callStatusImageCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.callDateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callContactCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callDurationCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callDurationTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callNumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewMessages = new System.Windows.Forms.DataGridView();
            this.listViewItems = new System.Windows.Forms.ListView();
            this.listViewColName = new System.Windows.Forms.ColumnHeader();
            this.listViewColModified = new System.Windows.Forms.ColumnHeader();
            this.listViewColType = new System.Windows.Forms.ColumnHeader();
            this.listViewColSize = new System.Windows.Forms.ColumnHeader();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.diskAidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutDiskAidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.enterSerialKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.quitDiskAidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToPCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.createFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToShortcutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLeftNavigationPaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iPodColumnBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showColumnBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artistsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.albumsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.albumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.composerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateAddedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bPMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skipCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastSkippedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastPlayedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trackNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatusDialog = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelBuyDiskAid = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelEnterSerialKey = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripLabelMemoryStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusMemoryInfoLink = new System.Windows.Forms.ToolStripStatusLabel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerProgressBar = new System.Windows.Forms.Timer(this.components);
            this.timerRunAfterStarting = new System.Windows.Forms.Timer(this.components);
            this.contextMenuShortcuts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectPicture = new System.Windows.Forms.PictureBox();
            this.splitContainerGlobal = new System.Windows.Forms.SplitContainer();
            this.timerGetLogicalDrives = new System.Windows.Forms.Timer(this.components);
            this.ipoditemIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemPlayOrderCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemMediaKindCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemMediaKindImgCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.ipoditemNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemArtistCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemAlbumCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemGenreCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemRatingCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemRatingImgCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.ipoditemCommentCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemLocationCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemComposerCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemDateAddedCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemDateAddedTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemFileTypeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemBPMCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemSkipcountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemSkippedDateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemSkippedDateColText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemDateLastPlayedCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemDateLastPlayedColText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemPlaycountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemLengthCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemSizeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemStartTimeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemStopTimeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemTrackNumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemTrackNumberTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemDiscNumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipoditemDiscNumberTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuItem.SuspendLayout();
            this.splitContainerControls.Panel1.SuspendLayout();
            this.splitContainerControls.Panel2.SuspendLayout();
            this.splitContainerControls.SuspendLayout();
            this.toolStripToolBar.SuspendLayout();
            this.splitContainerLeftAndRightPane.Panel1.SuspendLayout();
            this.splitContainerLeftAndRightPane.Panel2.SuspendLayout();
            this.splitContainerLeftAndRightPane.SuspendLayout();
            this.splitContainerIPod.Panel1.SuspendLayout();
            this.splitContainerIPod.Panel2.SuspendLayout();
            this.splitContainerIPod.SuspendLayout();
            this.splitContainerIPodFilters1.Panel1.SuspendLayout();
            this.splitContainerIPodFilters1.Panel2.SuspendLayout();
            this.splitContainerIPodFilters1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodGenres)).BeginInit();
            this.splitContainerIPodFilters2.Panel1.SuspendLayout();
            this.splitContainerIPodFilters2.Panel2.SuspendLayout();
            this.splitContainerIPodFilters2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodArtists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodAlbums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodItems)).BeginInit();
            this.contextMenuDataGridViewIPodItems.SuspendLayout();
            this.splitContainerContactsFilterAndDataView.Panel1.SuspendLayout();
            this.splitContainerContactsFilterAndDataView.Panel2.SuspendLayout();
            this.splitContainerContactsFilterAndDataView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVoiceMemos)).BeginInit();
            this.splitContainerContact.Panel1.SuspendLayout();
            this.splitContainerContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureContact)).BeginInit();
            this.splitContainerNotes.Panel1.SuspendLayout();
            this.splitContainerNotes.Panel2.SuspendLayout();
            this.splitContainerNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVoiceMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessages)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectPicture)).BeginInit();
            this.splitContainerGlobal.Panel1.SuspendLayout();
            this.splitContainerGlobal.Panel2.SuspendLayout();
            this.splitContainerGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenu2ItemOpen,
            this.toolStripMenu2ItemCopy,
            this.toolStripMenu2ItemGetInfo,
            this.toolStripSeparator6,
            this.toolStripMenu2NewFolder,
            this.toolStripMenuItemShortcuts,
            this.toolStripMenu2ItemRename,
            this.toolStripMenu2ItemDelete});
            this.contextMenuItem.Name = "contextMenu2";
            this.contextMenuItem.Size = new System.Drawing.Size(164, 164);
            // 
            // toolStripMenu2ItemOpen
            // 
            this.toolStripMenu2ItemOpen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenu2ItemOpen.Name = "toolStripMenu2ItemOpen";
            this.toolStripMenu2ItemOpen.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenu2ItemOpen.Text = "Open";
            this.toolStripMenu2ItemOpen.Click += new System.EventHandler(this.toolStripMenu2ItemOpen_Click);
            // 
            // toolStripMenu2ItemCopy
            // 
            this.toolStripMenu2ItemCopy.Name = "toolStripMenu2ItemCopy";
            this.toolStripMenu2ItemCopy.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenu2ItemCopy.Text = "Copy to PC";
            this.toolStripMenu2ItemCopy.Click += new System.EventHandler(this.toolStripMenu2ItemCopy_Click);
            // 
            // toolStripMenu2ItemGetInfo
            // 
            this.toolStripMenu2ItemGetInfo.Name = "toolStripMenu2ItemGetInfo";
            this.toolStripMenu2ItemGetInfo.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenu2ItemGetInfo.Text = "Get Info";
            this.toolStripMenu2ItemGetInfo.Click += new System.EventHandler(this.toolStripMenu2ItemGetInfo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(160, 6);
            // 
            // toolStripMenu2NewFolder
            // 
            this.toolStripMenu2NewFolder.Name = "toolStripMenu2NewFolder";
            this.toolStripMenu2NewFolder.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenu2NewFolder.Text = "New Folder";
            this.toolStripMenu2NewFolder.Click += new System.EventHandler(this.toolStripMenu2NewFolder_Click);
            // 
            // toolStripMenuItemShortcuts
            // 
            this.toolStripMenuItemShortcuts.Name = "toolStripMenuItemShortcuts";
            this.toolStripMenuItemShortcuts.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItemShortcuts.Text = "Add to Shortcuts";
            this.toolStripMenuItemShortcuts.Click += new System.EventHandler(this.toolStripMenuItemShortcuts_Click);
            // 
            // toolStripMenu2ItemRename
            // 
            this.toolStripMenu2ItemRename.Name = "toolStripMenu2ItemRename";
            this.toolStripMenu2ItemRename.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenu2ItemRename.Text = "Rename";
            this.toolStripMenu2ItemRename.Click += new System.EventHandler(this.toolStripMenu2ItemRename_Click);
            // 
            // toolStripMenu2ItemDelete
            // 
            this.toolStripMenu2ItemDelete.Name = "toolStripMenu2ItemDelete";
            this.toolStripMenu2ItemDelete.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenu2ItemDelete.Text = "Delete";
            this.toolStripMenu2ItemDelete.Click += new System.EventHandler(this.toolStripMenu2ItemDelete_Click);
            // 
            // splitContainerControls
            // 
            this.splitContainerControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControls.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerControls.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControls.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerControls.Name = "splitContainerControls";
            this.splitContainerControls.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerControls.Panel1.Controls.Add(this.toolStripToolBar);
            this.splitContainerControls.Panel2.Controls.Add(this.splitContainerLeftAndRightPane);
            this.splitContainerControls.Size = new System.Drawing.Size(822, 462);
            this.splitContainerControls.SplitterWidth = 1;
            this.splitContainerControls.TabIndex = 1;
            // 
            // toolStripToolBar
            // 
            this.toolStripToolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripToolBar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripToolBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripButtonCopyToPC,
            this.toolStripButtonCopyToDevice,
            this.toolStripButtonCreateFolder,
            this.toolStripButtonDelete,
            this.toolStripButtonHelp,
            this.toolStripSplitButtonViews,
            this.toolStripTextBoxSearch,
            this.toolStripLabelSearch});
            this.toolStripToolBar.Location = new System.Drawing.Point(0, 0);
            this.toolStripToolBar.Name = "toolStripToolBar";
            this.toolStripToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripToolBar.Size = new System.Drawing.Size(822, 50);
            this.toolStripToolBar.TabIndex = 7;
            this.toolStripToolBar.Text = "ToolBar";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(50, 47);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripButtonCopyToPC
            // 
            this.toolStripButtonCopyToPC.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopyToPC.Image")));
            this.toolStripButtonCopyToPC.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonCopyToPC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCopyToPC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopyToPC.Name = "toolStripButtonCopyToPC";
            this.toolStripButtonCopyToPC.Size = new System.Drawing.Size(110, 47);
            this.toolStripButtonCopyToPC.Text = "Copy to Computer";
            this.toolStripButtonCopyToPC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonCopyToPC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonCopyToPC.ToolTipText = "Copy to Computer";
            this.toolStripButtonCopyToPC.Click += new System.EventHandler(this.toolStripButtonCopyToPC_Click);
            // 
            // toolStripButtonCopyToDevice
            // 
            this.toolStripButtonCopyToDevice.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopyToDevice.Image")));
            this.toolStripButtonCopyToDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonCopyToDevice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCopyToDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopyToDevice.Name = "toolStripButtonCopyToDevice";
            this.toolStripButtonCopyToDevice.Size = new System.Drawing.Size(91, 47);
            this.toolStripButtonCopyToDevice.Text = "Copy to Device";
            this.toolStripButtonCopyToDevice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonCopyToDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonCopyToDevice.ToolTipText = "Copy to Device";
            this.toolStripButtonCopyToDevice.Click += new System.EventHandler(this.toolStripButtonCopyToDevice_Click);
            // 
            // toolStripButtonCreateFolder
            // 
            this.toolStripButtonCreateFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCreateFolder.Image")));
            this.toolStripButtonCreateFolder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonCreateFolder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCreateFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateFolder.Name = "toolStripButtonCreateFolder";
            this.toolStripButtonCreateFolder.Size = new System.Drawing.Size(81, 47);
            this.toolStripButtonCreateFolder.Text = "Create Folder";
            this.toolStripButtonCreateFolder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonCreateFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonCreateFolder.ToolTipText = "Create Folder";
            this.toolStripButtonCreateFolder.Click += new System.EventHandler(this.toolStripButtonCreateFolder_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(44, 47);
            this.toolStripButtonDelete.Text = "Delete";
            this.toolStripButtonDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDelete.ToolTipText = "Delete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHelp.Image")));
            this.toolStripButtonHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonHelp.Text = "Help";
            this.toolStripButtonHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonHelp.ToolTipText = "Get Help";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripSplitButtonViews
            // 
            this.toolStripSplitButtonViews.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSplitButtonViews.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemThumbnailsView,
            this.toolStripMenuItemIconsView,
            this.toolStripMenuItemListView,
            this.toolStripMenuItemDetailsView,
            this.toolStripMenuItemTitlesView});
            this.toolStripSplitButtonViews.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonViews.Image")));
            this.toolStripSplitButtonViews.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripSplitButtonViews.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButtonViews.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonViews.Name = "toolStripSplitButtonViews";
            this.toolStripSplitButtonViews.Size = new System.Drawing.Size(48, 47);
            this.toolStripSplitButtonViews.Text = "View";
            this.toolStripSplitButtonViews.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripSplitButtonViews.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripMenuItemThumbnailsView
            // 
            this.toolStripMenuItemThumbnailsView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemThumbnailsView.Image")));
            this.toolStripMenuItemThumbnailsView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemThumbnailsView.Name = "toolStripMenuItemThumbnailsView";
            this.toolStripMenuItemThumbnailsView.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemThumbnailsView.Text = "Thumbnails";
            this.toolStripMenuItemThumbnailsView.Click += new System.EventHandler(this.toolStripMenuItemViews_Click);
            // 
            // toolStripMenuItemIconsView
            // 
            this.toolStripMenuItemIconsView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemIconsView.Image")));
            this.toolStripMenuItemIconsView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemIconsView.Name = "toolStripMenuItemIconsView";
            this.toolStripMenuItemIconsView.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemIconsView.Text = "Icons";
            this.toolStripMenuItemIconsView.Click += new System.EventHandler(this.toolStripMenuItemViews_Click);
            // 
            // toolStripMenuItemListView
            // 
            this.toolStripMenuItemListView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemListView.Image")));
            this.toolStripMenuItemListView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemListView.Name = "toolStripMenuItemListView";
            this.toolStripMenuItemListView.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemListView.Text = "List";
            this.toolStripMenuItemListView.Click += new System.EventHandler(this.toolStripMenuItemViews_Click);
            // 
            // toolStripMenuItemDetailsView
            // 
            this.toolStripMenuItemDetailsView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDetailsView.Image")));
            this.toolStripMenuItemDetailsView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemDetailsView.Name = "toolStripMenuItemDetailsView";
            this.toolStripMenuItemDetailsView.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemDetailsView.Text = "Details";
            this.toolStripMenuItemDetailsView.Click += new System.EventHandler(this.toolStripMenuItemViews_Click);
            // 
            // toolStripMenuItemTitlesView
            // 
            this.toolStripMenuItemTitlesView.Checked = true;
            this.toolStripMenuItemTitlesView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemTitlesView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemTitlesView.Image")));
            this.toolStripMenuItemTitlesView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemTitlesView.Name = "toolStripMenuItemTitlesView";
            this.toolStripMenuItemTitlesView.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemTitlesView.Text = "Titles";
            this.toolStripMenuItemTitlesView.Click += new System.EventHandler(this.toolStripMenuItemViews_Click);
            // 
            // toolStripTextBoxSearch
            // 
            this.toolStripTextBoxSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxSearch.AutoSize = false;
            this.toolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearch.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.toolStripTextBoxSearch.Margin = new System.Windows.Forms.Padding(1, 0, 6, 0);
            this.toolStripTextBoxSearch.Name = "toolStripTextBoxSearch";
            this.toolStripTextBoxSearch.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripTextBoxSearch.Size = new System.Drawing.Size(120, 24);
            // 
            // toolStripLabelSearch
            // 
            this.toolStripLabelSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabelSearch.Image")));
            this.toolStripLabelSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabelSearch.Name = "toolStripLabelSearch";
            this.toolStripLabelSearch.Size = new System.Drawing.Size(12, 47);
            // 
            // splitContainerLeftAndRightPane
            // 
            this.splitContainerLeftAndRightPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeftAndRightPane.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLeftAndRightPane.Name = "splitContainerLeftAndRightPane";
            this.splitContainerLeftAndRightPane.Panel1.Controls.Add(this.treePlaces);
            this.splitContainerLeftAndRightPane.Panel1MinSize = 120;
            this.splitContainerLeftAndRightPane.Panel2.Controls.Add(this.webBrowser);
            this.splitContainerLeftAndRightPane.Panel2.Controls.Add(this.labelLoadingData);
            this.splitContainerLeftAndRightPane.Panel2.Controls.Add(this.cameraRollView);
            this.splitContainerLeftAndRightPane.Panel2.Controls.Add(this.splitContainerIPod);
            this.splitContainerLeftAndRightPane.Panel2.Controls.Add(this.splitContainerContactsFilterAndDataView);
            this.splitContainerLeftAndRightPane.Size = new System.Drawing.Size(822, 411);
            this.splitContainerLeftAndRightPane.SplitterDistance = 182;
            this.splitContainerLeftAndRightPane.TabIndex = 10;
            // 
            // treePlaces
            // 
            this.treePlaces.AllowDrop = true;
            this.treePlaces.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(223)))), ((int)(((byte)(229)))));
            this.treePlaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePlaces.FullRowSelect = true;
            this.treePlaces.HideSelection = false;
            this.treePlaces.ImageIndex = 0;
            this.treePlaces.ImageList = this.itemsIcons;
            this.treePlaces.Indent = 20;
            this.treePlaces.ItemHeight = 20;
            this.treePlaces.Location = new System.Drawing.Point(0, 0);
            this.treePlaces.Name = "treePlaces";
            this.treePlaces.SelectedImageIndex = 0;
            this.treePlaces.ShowLines = false;
            this.treePlaces.Size = new System.Drawing.Size(182, 411);
            this.treePlaces.TabIndex = 0;
            this.treePlaces.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treePlaces_MouseClick);
            this.treePlaces.DragDrop += new System.Windows.Forms.DragEventHandler(this.treePlaces_DragDrop);
            this.treePlaces.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePlaces_AfterSelect);
            this.treePlaces.DragEnter += new System.Windows.Forms.DragEventHandler(this.treePlaces_DragEnter);
            this.treePlaces.DragOver += new System.Windows.Forms.DragEventHandler(this.treePlaces_DragOver);
            // 
            // itemsIcons
            // 
            this.itemsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.itemsIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.itemsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(636, 411);
            this.webBrowser.TabIndex = 3;
            this.webBrowser.Visible = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // labelLoadingData
            // 
            this.labelLoadingData.BackColor = System.Drawing.Color.Black;
            this.labelLoadingData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLoadingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLoadingData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoadingData.ForeColor = System.Drawing.Color.White;
            this.labelLoadingData.Image = ((System.Drawing.Image)(resources.GetObject("labelLoadingData.Image")));
            this.labelLoadingData.Location = new System.Drawing.Point(0, 0);
            this.labelLoadingData.Name = "labelLoadingData";
            this.labelLoadingData.Size = new System.Drawing.Size(636, 411);
            this.labelLoadingData.TabIndex = 3;
            this.labelLoadingData.Text = "Loading...";
            this.labelLoadingData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cameraRollView
            // 
            this.cameraRollView.AllowDragDropItemOrdering = false;
            this.cameraRollView.AllowItemRenaming = false;
            this.cameraRollView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cameraRollView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraRollView.Location = new System.Drawing.Point(0, 0);
            this.cameraRollView.Name = "cameraRollView";
            this.cameraRollView.Size = new System.Drawing.Size(636, 411);
            this.cameraRollView.TabIndex = 6;
            this.cameraRollView.Text = "fileView1";
            this.cameraRollView.ViewStyle = LogicNP.FileViewControl.ViewStyles.Thumbnails;
            this.cameraRollView.Visible = false;
            // 
            // splitContainerIPod
            // 
            this.splitContainerIPod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerIPod.Location = new System.Drawing.Point(0, 0);
            this.splitContainerIPod.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainerIPod.Name = "splitContainerIPod";
            this.splitContainerIPod.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerIPod.Panel1.Controls.Add(this.splitContainerIPodFilters1);
            this.splitContainerIPod.Panel2.Controls.Add(this.dataGridViewIPodItems);
            this.splitContainerIPod.Size = new System.Drawing.Size(636, 411);
            this.splitContainerIPod.SplitterDistance = 94;
            this.splitContainerIPod.TabIndex = 5;
            this.splitContainerIPod.Visible = false;
            // 
            // splitContainerIPodFilters1
            // 
            this.splitContainerIPodFilters1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerIPodFilters1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerIPodFilters1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainerIPodFilters1.Name = "splitContainerIPodFilters1";
            this.splitContainerIPodFilters1.Panel1.Controls.Add(this.dataGridViewIPodGenres);
            this.splitContainerIPodFilters1.Panel2.Controls.Add(this.splitContainerIPodFilters2);
            this.splitContainerIPodFilters1.Size = new System.Drawing.Size(636, 94);
            this.splitContainerIPodFilters1.SplitterDistance = 204;
            this.splitContainerIPodFilters1.TabIndex = 4;
            // 
            // dataGridViewIPodGenres
            // 
            this.dataGridViewIPodGenres.AllowUserToAddRows = false;
            this.dataGridViewIPodGenres.AllowUserToDeleteRows = false;
            this.dataGridViewIPodGenres.AllowUserToResizeColumns = false;
            this.dataGridViewIPodGenres.AllowUserToResizeRows = false;
            this.dataGridViewIPodGenres.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewIPodGenres.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewIPodGenres.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewIPodGenres.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewIPodGenres.ColumnHeadersHeight = 21;
            this.dataGridViewIPodGenres.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewIPodGenres.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ipodgenreNameCol});
            this.dataGridViewIPodGenres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIPodGenres.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIPodGenres.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dataGridViewIPodGenres.MultiSelect = false;
            this.dataGridViewIPodGenres.Name = "dataGridViewIPodGenres";
            this.dataGridViewIPodGenres.ReadOnly = true;
            this.dataGridViewIPodGenres.RowHeadersVisible = false;
            this.dataGridViewIPodGenres.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewIPodGenres.RowTemplate.Height = 18;
            this.dataGridViewIPodGenres.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIPodGenres.Size = new System.Drawing.Size(204, 94);
            this.dataGridViewIPodGenres.TabIndex = 3;
            // 
            // ipodgenreNameCol
            // 
            this.ipodgenreNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipodgenreNameCol.DataPropertyName = "genre";
            this.ipodgenreNameCol.HeaderText = "Genre";
            this.ipodgenreNameCol.Name = "ipodgenreNameCol";
            this.ipodgenreNameCol.ReadOnly = true;
            this.ipodgenreNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // splitContainerIPodFilters2
            // 
            this.splitContainerIPodFilters2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerIPodFilters2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerIPodFilters2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainerIPodFilters2.Name = "splitContainerIPodFilters2";
            this.splitContainerIPodFilters2.Panel1.Controls.Add(this.dataGridViewIPodArtists);
            this.splitContainerIPodFilters2.Panel2.Controls.Add(this.dataGridViewIPodAlbums);
            this.splitContainerIPodFilters2.Size = new System.Drawing.Size(428, 94);
            this.splitContainerIPodFilters2.SplitterDistance = 211;
            this.splitContainerIPodFilters2.TabIndex = 0;
            // 
            // dataGridViewIPodArtists
            // 
            this.dataGridViewIPodArtists.AllowUserToAddRows = false;
            this.dataGridViewIPodArtists.AllowUserToDeleteRows = false;
            this.dataGridViewIPodArtists.AllowUserToResizeColumns = false;
            this.dataGridViewIPodArtists.AllowUserToResizeRows = false;
            this.dataGridViewIPodArtists.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewIPodArtists.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewIPodArtists.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewIPodArtists.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewIPodArtists.ColumnHeadersHeight = 21;
            this.dataGridViewIPodArtists.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewIPodArtists.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ipodartistNameCol});
            this.dataGridViewIPodArtists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIPodArtists.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIPodArtists.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dataGridViewIPodArtists.MultiSelect = false;
            this.dataGridViewIPodArtists.Name = "dataGridViewIPodArtists";
            this.dataGridViewIPodArtists.ReadOnly = true;
            this.dataGridViewIPodArtists.RowHeadersVisible = false;
            this.dataGridViewIPodArtists.RowTemplate.Height = 18;
            this.dataGridViewIPodArtists.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIPodArtists.Size = new System.Drawing.Size(211, 94);
            this.dataGridViewIPodArtists.TabIndex = 0;
            // 
            // ipodartistNameCol
            // 
            this.ipodartistNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipodartistNameCol.DataPropertyName = "artist";
            this.ipodartistNameCol.HeaderText = "Artist";
            this.ipodartistNameCol.Name = "ipodartistNameCol";
            this.ipodartistNameCol.ReadOnly = true;
            this.ipodartistNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewIPodAlbums
            // 
            this.dataGridViewIPodAlbums.AllowUserToAddRows = false;
            this.dataGridViewIPodAlbums.AllowUserToDeleteRows = false;
            this.dataGridViewIPodAlbums.AllowUserToResizeColumns = false;
            this.dataGridViewIPodAlbums.AllowUserToResizeRows = false;
            this.dataGridViewIPodAlbums.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewIPodAlbums.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewIPodAlbums.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewIPodAlbums.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewIPodAlbums.ColumnHeadersHeight = 21;
            this.dataGridViewIPodAlbums.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewIPodAlbums.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ipodalbumNameCol});
            this.dataGridViewIPodAlbums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIPodAlbums.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIPodAlbums.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dataGridViewIPodAlbums.MultiSelect = false;
            this.dataGridViewIPodAlbums.Name = "dataGridViewIPodAlbums";
            this.dataGridViewIPodAlbums.ReadOnly = true;
            this.dataGridViewIPodAlbums.RowHeadersVisible = false;
            this.dataGridViewIPodAlbums.RowTemplate.Height = 18;
            this.dataGridViewIPodAlbums.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIPodAlbums.Size = new System.Drawing.Size(213, 94);
            this.dataGridViewIPodAlbums.TabIndex = 0;
            // 
            // ipodalbumNameCol
            // 
            this.ipodalbumNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipodalbumNameCol.DataPropertyName = "album";
            this.ipodalbumNameCol.HeaderText = "Album";
            this.ipodalbumNameCol.Name = "ipodalbumNameCol";
            this.ipodalbumNameCol.ReadOnly = true;
            this.ipodalbumNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewIPodItems
            // 
            this.dataGridViewIPodItems.AllowUserToAddRows = false;
            this.dataGridViewIPodItems.AllowUserToDeleteRows = false;
            this.dataGridViewIPodItems.AllowUserToOrderColumns = true;
            this.dataGridViewIPodItems.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridViewIPodItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewIPodItems.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewIPodItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewIPodItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewIPodItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewIPodItems.ColumnHeadersHeight = 21;
            this.dataGridViewIPodItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewIPodItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ipoditemIDCol,
            this.ipoditemPlayOrderCol,
            this.ipoditemMediaKindCol,
            this.ipoditemMediaKindImgCol,
            this.ipoditemNameCol,
            this.ipoditemArtistCol,
            this.ipoditemAlbumCol,
            this.ipoditemGenreCol,
            this.ipoditemRatingCol,
            this.ipoditemRatingImgCol,
            this.ipoditemCommentCol,
            this.ipoditemLocationCol,
            this.ipoditemComposerCol,
            this.ipoditemDateAddedCol,
            this.ipoditemDateAddedTextCol,
            this.ipoditemFileTypeCol,
            this.ipoditemBPMCol,
            this.ipoditemSkipcountCol,
            this.ipoditemSkippedDateCol,
            this.ipoditemSkippedDateColText,
            this.ipoditemDateLastPlayedCol,
            this.ipoditemDateLastPlayedColText,
            this.ipoditemPlaycountCol,
            this.ipoditemLengthCol,
            this.ipoditemSizeCol,
            this.ipoditemStartTimeCol,
            this.ipoditemStopTimeCol,
            this.ipoditemTrackNumberCol,
            this.ipoditemTrackNumberTextCol,
            this.ipoditemDiscNumberCol,
            this.ipoditemDiscNumberTextCol});
            this.dataGridViewIPodItems.ContextMenuStrip = this.contextMenuDataGridViewIPodItems;
            this.dataGridViewIPodItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIPodItems.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIPodItems.Name = "dataGridViewIPodItems";
            this.dataGridViewIPodItems.ReadOnly = true;
            this.dataGridViewIPodItems.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.dataGridViewIPodItems.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewIPodItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewIPodItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIPodItems.Size = new System.Drawing.Size(636, 313);
            this.dataGridViewIPodItems.TabIndex = 2;
            // 
            // contextMenuDataGridViewIPodItems
            // 
            this.contextMenuDataGridViewIPodItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.albumToolStripMenuItem1,
            this.artistToolStripMenuItem1,
            this.bPMToolStripMenuItem1,
            this.commentToolStripMenuItem1,
            this.composerToolStripMenuItem1,
            this.dateAddedToolStripMenuItem1,
            this.discNumberToolStripMenuItem1,
            this.fileTypeToolStripMenuItem1,
            this.genreToolStripMenuItem1,
            this.lastSkippedToolStripMenuItem1,
            this.lastPlayedToolStripMenuItem1,
            this.titleToolStripMenuItem1,
            this.playCountToolStripMenuItem1,
            this.ratingToolStripMenuItem1,
            this.skipCountToolStripMenuItem1,
            this.trackNumberToolStripMenuItem1});
            this.contextMenuDataGridViewIPodItems.Name = "contextMenuTracksGrid";
            this.contextMenuDataGridViewIPodItems.Size = new System.Drawing.Size(164, 356);
            // 
            // titleToolStripMenuItem1
            // 
            this.titleToolStripMenuItem1.Checked = true;
            this.titleToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.titleToolStripMenuItem1.Name = "titleToolStripMenuItem1";
            this.titleToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.titleToolStripMenuItem1.Text = "Name";
            // 
            // artistToolStripMenuItem1
            // 
            this.artistToolStripMenuItem1.Checked = true;
            this.artistToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.artistToolStripMenuItem1.Name = "artistToolStripMenuItem1";
            this.artistToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.artistToolStripMenuItem1.Text = "Artist";
            // 
            // albumToolStripMenuItem1
            // 
            this.albumToolStripMenuItem1.Checked = true;
            this.albumToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.albumToolStripMenuItem1.Name = "albumToolStripMenuItem1";
            this.albumToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.albumToolStripMenuItem1.Text = "Album";
            // 
            // genreToolStripMenuItem1
            // 
            this.genreToolStripMenuItem1.Checked = true;
            this.genreToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.genreToolStripMenuItem1.Name = "genreToolStripMenuItem1";
            this.genreToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.genreToolStripMenuItem1.Text = "Genre";
            // 
            // ratingToolStripMenuItem1
            // 
            this.ratingToolStripMenuItem1.Checked = true;
            this.ratingToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ratingToolStripMenuItem1.Name = "ratingToolStripMenuItem1";
            this.ratingToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.ratingToolStripMenuItem1.Text = "Rating";
            // 
            // commentToolStripMenuItem1
            // 
            this.commentToolStripMenuItem1.Name = "commentToolStripMenuItem1";
            this.commentToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.commentToolStripMenuItem1.Text = "Comment";
            // 
            // composerToolStripMenuItem1
            // 
            this.composerToolStripMenuItem1.Name = "composerToolStripMenuItem1";
            this.composerToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.composerToolStripMenuItem1.Text = "Composer";
            // 
            // dateAddedToolStripMenuItem1
            // 
            this.dateAddedToolStripMenuItem1.Checked = true;
            this.dateAddedToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dateAddedToolStripMenuItem1.Name = "dateAddedToolStripMenuItem1";
            this.dateAddedToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.dateAddedToolStripMenuItem1.Text = "Date Added";
            // 
            // fileTypeToolStripMenuItem1
            // 
            this.fileTypeToolStripMenuItem1.Name = "fileTypeToolStripMenuItem1";
            this.fileTypeToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.fileTypeToolStripMenuItem1.Text = "File Type";
            // 
            // bPMToolStripMenuItem1
            // 
            this.bPMToolStripMenuItem1.Name = "bPMToolStripMenuItem1";
            this.bPMToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.bPMToolStripMenuItem1.Text = "Beats Per Minute";
            // 
            // skipCountToolStripMenuItem1
            // 
            this.skipCountToolStripMenuItem1.Name = "skipCountToolStripMenuItem1";
            this.skipCountToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.skipCountToolStripMenuItem1.Text = "Skips";
            // 
            // lastSkippedToolStripMenuItem1
            // 
            this.lastSkippedToolStripMenuItem1.Name = "lastSkippedToolStripMenuItem1";
            this.lastSkippedToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.lastSkippedToolStripMenuItem1.Text = "Last Skipped";
            // 
            // lastPlayedToolStripMenuItem1
            // 
            this.lastPlayedToolStripMenuItem1.Name = "lastPlayedToolStripMenuItem1";
            this.lastPlayedToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.lastPlayedToolStripMenuItem1.Text = "Last Played";
            // 
            // playCountToolStripMenuItem1
            // 
            this.playCountToolStripMenuItem1.Name = "playCountToolStripMenuItem1";
            this.playCountToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.playCountToolStripMenuItem1.Text = "Plays";
            // 
            // trackNumberToolStripMenuItem1
            // 
            this.trackNumberToolStripMenuItem1.Name = "trackNumberToolStripMenuItem1";
            this.trackNumberToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.trackNumberToolStripMenuItem1.Text = "Track Number";
            this.trackNumberToolStripMenuItem1.Click += new System.EventHandler(this.trackNumberToolStripMenuItem_Click);
            // 
            // discNumberToolStripMenuItem1
            // 
            this.discNumberToolStripMenuItem1.Name = "discNumberToolStripMenuItem1";
            this.discNumberToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.discNumberToolStripMenuItem1.Text = "Disc Number";
            this.discNumberToolStripMenuItem1.Click += new System.EventHandler(this.discNumberToolStripMenuItem_Click);
            // 
            // splitContainerContactsFilterAndDataView
            // 
            this.splitContainerContactsFilterAndDataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerContactsFilterAndDataView.Location = new System.Drawing.Point(0, 0);
            this.splitContainerContactsFilterAndDataView.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerContactsFilterAndDataView.Name = "splitContainerContactsFilterAndDataView";
            this.splitContainerContactsFilterAndDataView.Panel1.Controls.Add(this.dataGridViewContacts);
            this.splitContainerContactsFilterAndDataView.Panel1.Controls.Add(this.treeFolders);
            this.splitContainerContactsFilterAndDataView.Panel2.Controls.Add(this.dataGridViewVoiceMemos);
            this.splitContainerContactsFilterAndDataView.Panel2.Controls.Add(this.splitContainerContact);
            this.splitContainerContactsFilterAndDataView.Panel2.Controls.Add(this.splitContainerNotes);
            this.splitContainerContactsFilterAndDataView.Panel2.Controls.Add(this.dataGridViewVoiceMails);
            this.splitContainerContactsFilterAndDataView.Panel2.Controls.Add(this.dataGridViewCalls);
            this.splitContainerContactsFilterAndDataView.Panel2.Controls.Add(this.dataGridViewMessages);
            this.splitContainerContactsFilterAndDataView.Panel2.Controls.Add(this.listViewItems);
            this.splitContainerContactsFilterAndDataView.Size = new System.Drawing.Size(636, 411);
            this.splitContainerContactsFilterAndDataView.SplitterDistance = 184;
            this.splitContainerContactsFilterAndDataView.TabIndex = 0;
            // 
            // dataGridViewContacts
            // 
            this.dataGridViewContacts.AllowUserToAddRows = false;
            this.dataGridViewContacts.AllowUserToDeleteRows = false;
            this.dataGridViewContacts.AllowUserToResizeColumns = false;
            this.dataGridViewContacts.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.dataGridViewContacts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewContacts.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewContacts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewContacts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewContacts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewContacts.ColumnHeadersHeight = 21;
            this.dataGridViewContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.contactIDCol,
            this.contactKindCol,
            this.contactImageCol,
            this.contactNameCol});
            this.dataGridViewContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewContacts.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewContacts.Name = "dataGridViewContacts";
            this.dataGridViewContacts.ReadOnly = true;
            this.dataGridViewContacts.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.dataGridViewContacts.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewContacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewContacts.Size = new System.Drawing.Size(184, 411);
            this.dataGridViewContacts.TabIndex = 0;
            // 
            // contactIDCol
            // 
            this.contactIDCol.DataPropertyName = "id";
            this.contactIDCol.HeaderText = "Contact ID Hidden";
            this.contactIDCol.Name = "contactIDCol";
            this.contactIDCol.ReadOnly = true;
            this.contactIDCol.Visible = false;
            // 
            // contactKindCol
            // 
            this.contactKindCol.DataPropertyName = "kind";
            this.contactKindCol.HeaderText = "Contact Kind Hidden";
            this.contactKindCol.Name = "contactKindCol";
            this.contactKindCol.ReadOnly = true;
            // 
            // contactImageCol
            // 
            this.contactImageCol.HeaderText = "";
            this.contactImageCol.Name = "contactImageCol";
            this.contactImageCol.ReadOnly = true;
            this.contactImageCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.contactImageCol.Width = 20;
            // 
            // contactNameCol
            // 
            this.contactNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.contactNameCol.DataPropertyName = "contactname";
            this.contactNameCol.HeaderText = "Contacts";
            this.contactNameCol.Name = "contactNameCol";
            this.contactNameCol.ReadOnly = true;
            this.contactNameCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.contactNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // treeFolders
            // 
            this.treeFolders.AllowDrop = true;
            this.treeFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFolders.Enabled = false;
            this.treeFolders.FullRowSelect = true;
            this.treeFolders.HideSelection = false;
            this.treeFolders.ImageIndex = 0;
            this.treeFolders.ImageList = this.itemsIcons;
            this.treeFolders.Indent = 10;
            this.treeFolders.ItemHeight = 20;
            this.treeFolders.Location = new System.Drawing.Point(0, 0);
            this.treeFolders.Margin = new System.Windows.Forms.Padding(4);
            this.treeFolders.Name = "treeFolders";
            this.treeFolders.SelectedImageIndex = 0;
            this.treeFolders.ShowLines = false;
            this.treeFolders.Size = new System.Drawing.Size(184, 411);
            this.treeFolders.TabIndex = 0;
            this.treeFolders.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeFolders_MouseClick);
            this.treeFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeFolders_DragDrop);
            this.treeFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFolders_AfterSelect);
            this.treeFolders.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeFolders_DragEnter);
            this.treeFolders.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeFolders_AfterExpand);
            this.treeFolders.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeFolders_ItemDrag);
            this.treeFolders.DragOver += new System.Windows.Forms.DragEventHandler(this.treeFolders_DragOver);
            // 
            // dataGridViewVoiceMemos
            // 
            this.dataGridViewVoiceMemos.AllowUserToAddRows = false;
            this.dataGridViewVoiceMemos.AllowUserToDeleteRows = false;
            this.dataGridViewVoiceMemos.AllowUserToOrderColumns = true;
            this.dataGridViewVoiceMemos.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.dataGridViewVoiceMemos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewVoiceMemos.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewVoiceMemos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewVoiceMemos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewVoiceMemos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewVoiceMemos.ColumnHeadersHeight = 21;
            this.dataGridViewVoiceMemos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewVoiceMemos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.voicememoIDCol,
            this.voicememoImageCol,
            this.voicememoDateTextCol,
            this.voicememoDurationCol,
            this.voicememoDurationTextCol,
            this.voicememoLabelCol});
            this.dataGridViewVoiceMemos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewVoiceMemos.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewVoiceMemos.Name = "dataGridViewVoiceMemos";
            this.dataGridViewVoiceMemos.ReadOnly = true;
            this.dataGridViewVoiceMemos.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.dataGridViewVoiceMemos.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewVoiceMemos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewVoiceMemos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVoiceMemos.Size = new System.Drawing.Size(448, 411);
            this.dataGridViewVoiceMemos.TabIndex = 0;
            this.dataGridViewVoiceMemos.Visible = false;
            // 
            // voicememoIDCol
            // 
            this.voicememoIDCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.voicememoIDCol.DataPropertyName = "id";
            this.voicememoIDCol.HeaderText = "ID Hidden";
            this.voicememoIDCol.Name = "voicememoIDCol";
            this.voicememoIDCol.ReadOnly = true;
            this.voicememoIDCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.voicememoIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.voicememoIDCol.Visible = false;
            // 
            // voicememoImageCol
            // 
            this.voicememoImageCol.HeaderText = "";
            this.voicememoImageCol.Name = "voicememoImageCol";
            this.voicememoImageCol.ReadOnly = true;
            this.voicememoImageCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.voicememoImageCol.Width = 20;
            // 
            // voicememoDateTextCol
            // 
            this.voicememoDateTextCol.DataPropertyName = "datetext";
            this.voicememoDateTextCol.HeaderText = "Date";
            this.voicememoDateTextCol.Name = "voicememoDateTextCol";
            this.voicememoDateTextCol.ReadOnly = true;
            this.voicememoDateTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.voicememoDateTextCol.Width = 120;
            // 
            // voicememoDurationCol
            // 
            this.voicememoDurationCol.DataPropertyName = "duration";
            this.voicememoDurationCol.HeaderText = "Duration Hidden";
            this.voicememoDurationCol.Name = "voicememoDurationCol";
            this.voicememoDurationCol.ReadOnly = true;
            this.voicememoDurationCol.Visible = false;
            // 
            // voicememoDurationTextCol
            // 
            this.voicememoDurationTextCol.DataPropertyName = "durationtext";
            this.voicememoDurationTextCol.HeaderText = "Duration";
            this.voicememoDurationTextCol.Name = "voicememoDurationTextCol";
            this.voicememoDurationTextCol.ReadOnly = true;
            this.voicememoDurationTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // voicememoLabelCol
            // 
            this.voicememoLabelCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.voicememoLabelCol.DataPropertyName = "label";
            this.voicememoLabelCol.HeaderText = "Label";
            this.voicememoLabelCol.Name = "voicememoLabelCol";
            this.voicememoLabelCol.ReadOnly = true;
            this.voicememoLabelCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // splitContainerContact
            // 
            this.splitContainerContact.BackColor = System.Drawing.Color.White;
            this.splitContainerContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerContact.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerContact.IsSplitterFixed = true;
            this.splitContainerContact.Location = new System.Drawing.Point(0, 0);
            this.splitContainerContact.Name = "splitContainerContact";
            this.splitContainerContact.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerContact.Panel1.Controls.Add(this.textBoxContactOrganization);
            this.splitContainerContact.Panel1.Controls.Add(this.textBoxContactName);
            this.splitContainerContact.Panel1.Controls.Add(this.pictureContact);
            this.splitContainerContact.Panel2.AutoScroll = true;
            this.splitContainerContact.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerContact.Size = new System.Drawing.Size(448, 411);
            this.splitContainerContact.SplitterDistance = 81;
            this.splitContainerContact.SplitterWidth = 1;
            this.splitContainerContact.TabIndex = 7;
            // 
            // textBoxContactOrganization
            // 
            this.textBoxContactOrganization.BackColor = System.Drawing.Color.White;
            this.textBoxContactOrganization.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxContactOrganization.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxContactOrganization.Location = new System.Drawing.Point(120, 50);
            this.textBoxContactOrganization.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxContactOrganization.Name = "textBoxContactOrganization";
            this.textBoxContactOrganization.ReadOnly = true;
            this.textBoxContactOrganization.Size = new System.Drawing.Size(70, 15);
            this.textBoxContactOrganization.TabIndex = 4;
            this.textBoxContactOrganization.TabStop = false;
            this.textBoxContactOrganization.Text = "textBoxContactOrganization";
            this.textBoxContactOrganization.WordWrap = false;
            // 
            // textBoxContactName
            // 
            this.textBoxContactName.BackColor = System.Drawing.Color.White;
            this.textBoxContactName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxContactName.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxContactName.Location = new System.Drawing.Point(120, 17);
            this.textBoxContactName.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxContactName.Name = "textBoxContactName";
            this.textBoxContactName.ReadOnly = true;
            this.textBoxContactName.Size = new System.Drawing.Size(70, 25);
            this.textBoxContactName.TabIndex = 3;
            this.textBoxContactName.TabStop = false;
            this.textBoxContactName.Text = "textBoxContactName";
            this.textBoxContactName.WordWrap = false;
            // 
            // pictureContact
            // 
            this.pictureContact.Location = new System.Drawing.Point(64, 17);
            this.pictureContact.Name = "pictureContact";
            this.pictureContact.Size = new System.Drawing.Size(48, 48);
            this.pictureContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureContact.TabIndex = 0;
            this.pictureContact.TabStop = false;
            // 
            // splitContainerNotes
            // 
            this.splitContainerNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerNotes.Location = new System.Drawing.Point(0, 0);
            this.splitContainerNotes.Name = "splitContainerNotes";
            this.splitContainerNotes.Panel1.Controls.Add(this.dataGridViewNotes);
            this.splitContainerNotes.Panel2.Controls.Add(this.webBrowserNoteContent);
            this.splitContainerNotes.Size = new System.Drawing.Size(448, 411);
            this.splitContainerNotes.SplitterDistance = 216;
            this.splitContainerNotes.TabIndex = 5;
            // 
            // dataGridViewNotes
            // 
            this.dataGridViewNotes.AllowUserToAddRows = false;
            this.dataGridViewNotes.AllowUserToDeleteRows = false;
            this.dataGridViewNotes.AllowUserToOrderColumns = true;
            this.dataGridViewNotes.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            this.dataGridViewNotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewNotes.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewNotes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewNotes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewNotes.ColumnHeadersHeight = 21;
            this.dataGridViewNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.noteIDCol,
            this.noteImageCol,
            this.noteTitleCol,
            this.noteModificationDateCol,
            this.noteModificationDateTextCol});
            this.dataGridViewNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNotes.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewNotes.Name = "dataGridViewNotes";
            this.dataGridViewNotes.ReadOnly = true;
            this.dataGridViewNotes.RowHeadersVisible = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.dataGridViewNotes.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewNotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNotes.Size = new System.Drawing.Size(216, 411);
            this.dataGridViewNotes.TabIndex = 3;
            this.dataGridViewNotes.Visible = false;
            // 
            // noteIDCol
            // 
            this.noteIDCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteIDCol.DataPropertyName = "id";
            this.noteIDCol.HeaderText = "ID Hidden";
            this.noteIDCol.Name = "noteIDCol";
            this.noteIDCol.ReadOnly = true;
            this.noteIDCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.noteIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.noteIDCol.Visible = false;
            // 
            // noteImageCol
            // 
            this.noteImageCol.HeaderText = "";
            this.noteImageCol.MinimumWidth = 20;
            this.noteImageCol.Name = "noteImageCol";
            this.noteImageCol.ReadOnly = true;
            this.noteImageCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.noteImageCol.Width = 20;
            // 
            // noteTitleCol
            // 
            this.noteTitleCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteTitleCol.DataPropertyName = "title";
            this.noteTitleCol.FillWeight = 109.6045F;
            this.noteTitleCol.HeaderText = "Note";
            this.noteTitleCol.MinimumWidth = 50;
            this.noteTitleCol.Name = "noteTitleCol";
            this.noteTitleCol.ReadOnly = true;
            this.noteTitleCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // noteModificationDateCol
            // 
            this.noteModificationDateCol.DataPropertyName = "modificationdate";
            this.noteModificationDateCol.HeaderText = "Modification Date Hidden";
            this.noteModificationDateCol.Name = "noteModificationDateCol";
            this.noteModificationDateCol.ReadOnly = true;
            this.noteModificationDateCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.noteModificationDateCol.Visible = false;
            // 
            // noteModificationDateTextCol
            // 
            this.noteModificationDateTextCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteModificationDateTextCol.DataPropertyName = "modificationdatetext";
            this.noteModificationDateTextCol.FillWeight = 90.39547F;
            this.noteModificationDateTextCol.HeaderText = "Date";
            this.noteModificationDateTextCol.MinimumWidth = 50;
            this.noteModificationDateTextCol.Name = "noteModificationDateTextCol";
            this.noteModificationDateTextCol.ReadOnly = true;
            this.noteModificationDateTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // webBrowserNoteContent
            // 
            this.webBrowserNoteContent.AllowNavigation = false;
            this.webBrowserNoteContent.AllowWebBrowserDrop = false;
            this.webBrowserNoteContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserNoteContent.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserNoteContent.Location = new System.Drawing.Point(0, 0);
            this.webBrowserNoteContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserNoteContent.Name = "webBrowserNoteContent";
            this.webBrowserNoteContent.ScriptErrorsSuppressed = true;
            this.webBrowserNoteContent.Size = new System.Drawing.Size(228, 411);
            this.webBrowserNoteContent.TabIndex = 0;
            this.webBrowserNoteContent.TabStop = false;
            // 
            // dataGridViewVoiceMails
            // 
            this.dataGridViewVoiceMails.AllowUserToAddRows = false;
            this.dataGridViewVoiceMails.AllowUserToDeleteRows = false;
            this.dataGridViewVoiceMails.AllowUserToOrderColumns = true;
            this.dataGridViewVoiceMails.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.dataGridViewVoiceMails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewVoiceMails.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewVoiceMails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewVoiceMails.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewVoiceMails.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewVoiceMails.ColumnHeadersHeight = 21;
            this.dataGridViewVoiceMails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewVoiceMails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.voicemailIDCol,
            this.voicemailImageCol,
            this.voicemailDateCol,
            this.voicemailContactCol,
            this.voicemailDurationCol,
            this.voicemailDurationTextCol,
            this.voicemailNumberCol});
            this.dataGridViewVoiceMails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewVoiceMails.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewVoiceMails.Name = "dataGridViewVoiceMails";
            this.dataGridViewVoiceMails.ReadOnly = true;
            this.dataGridViewVoiceMails.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.dataGridViewVoiceMails.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewVoiceMails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewVoiceMails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVoiceMails.Size = new System.Drawing.Size(448, 411);
            this.dataGridViewVoiceMails.TabIndex = 4;
            this.dataGridViewVoiceMails.Visible = false;
            // 
            // voicemailIDCol
            // 
            this.voicemailIDCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.voicemailIDCol.DataPropertyName = "id";
            this.voicemailIDCol.HeaderText = "ID Hidden";
            this.voicemailIDCol.Name = "voicemailIDCol";
            this.voicemailIDCol.ReadOnly = true;
            this.voicemailIDCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.voicemailIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.voicemailIDCol.Visible = false;
            // 
            // voicemailImageCol
            // 
            this.voicemailImageCol.HeaderText = "";
            this.voicemailImageCol.Name = "voicemailImageCol";
            this.voicemailImageCol.ReadOnly = true;
            this.voicemailImageCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.voicemailImageCol.Width = 20;
            // 
            // voicemailDateCol
            // 
            this.voicemailDateCol.DataPropertyName = "datetext";
            this.voicemailDateCol.HeaderText = "Date";
            this.voicemailDateCol.Name = "voicemailDateCol";
            this.voicemailDateCol.ReadOnly = true;
            this.voicemailDateCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // voicemailContactCol
            // 
            this.voicemailContactCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.voicemailContactCol.DataPropertyName = "contactname";
            this.voicemailContactCol.HeaderText = "Contact";
            this.voicemailContactCol.Name = "voicemailContactCol";
            this.voicemailContactCol.ReadOnly = true;
            this.voicemailContactCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // voicemailDurationCol
            // 
            this.voicemailDurationCol.DataPropertyName = "duration";
            this.voicemailDurationCol.HeaderText = "Duration Hidden";
            this.voicemailDurationCol.Name = "voicemailDurationCol";
            this.voicemailDurationCol.ReadOnly = true;
            this.voicemailDurationCol.Visible = false;
            // 
            // voicemailDurationTextCol
            // 
            this.voicemailDurationTextCol.DataPropertyName = "durationtext";
            this.voicemailDurationTextCol.HeaderText = "Duration";
            this.voicemailDurationTextCol.Name = "voicemailDurationTextCol";
            this.voicemailDurationTextCol.ReadOnly = true;
            this.voicemailDurationTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // voicemailNumberCol
            // 
            this.voicemailNumberCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.voicemailNumberCol.DataPropertyName = "address";
            this.voicemailNumberCol.HeaderText = "Number";
            this.voicemailNumberCol.Name = "voicemailNumberCol";
            this.voicemailNumberCol.ReadOnly = true;
            this.voicemailNumberCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewCalls
            // 
            this.dataGridViewCalls.AllowUserToAddRows = false;
            this.dataGridViewCalls.AllowUserToDeleteRows = false;
            this.dataGridViewCalls.AllowUserToOrderColumns = true;
            this.dataGridViewCalls.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            this.dataGridViewCalls.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewCalls.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewCalls.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewCalls.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewCalls.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewCalls.ColumnHeadersHeight = 21;
            this.dataGridViewCalls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewCalls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.callIDCol,
            this.callStatusCol,
            this.callStatusImageCol,
            this.callDateCol,
            this.callContactCol,
            this.callDurationCol,
            this.callDurationTextCol,
            this.callNumberCol});
            this.dataGridViewCalls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCalls.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCalls.Name = "dataGridViewCalls";
            this.dataGridViewCalls.ReadOnly = true;
            this.dataGridViewCalls.RowHeadersVisible = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.dataGridViewCalls.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewCalls.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewCalls.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCalls.Size = new System.Drawing.Size(448, 411);
            this.dataGridViewCalls.TabIndex = 2;
            this.dataGridViewCalls.Visible = false;
            // 
            // callIDCol
            // 
            this.callIDCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.callIDCol.DataPropertyName = "id";
            this.callIDCol.HeaderText = "ID Hidden";
            this.callIDCol.Name = "callIDCol";
            this.callIDCol.ReadOnly = true;
            this.callIDCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.callIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.callIDCol.Visible = false;
            // 
            // callStatusCol
            // 
            this.callStatusCol.DataPropertyName = "status";
            this.callStatusCol.HeaderText = "Status Hidden";
            this.callStatusCol.Name = "callStatusCol";
            this.callStatusCol.ReadOnly = true;
            this.callStatusCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.callStatusCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.callStatusCol.Visible = false;
            // 
            // callStatusImageCol
            // 
            this.callStatusImageCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.callStatusImageCol.HeaderText = "";
            this.callStatusImageCol.Name = "callStatusImageCol";
            this.callStatusImageCol.ReadOnly = true;
            this.callStatusImageCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.callStatusImageCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.callStatusImageCol.Width = 20;
            // 
            // callDateCol
            // 
            this.callDateCol.DataPropertyName = "datetext";
            this.callDateCol.HeaderText = "Date";
            this.callDateCol.Name = "callDateCol";
            this.callDateCol.ReadOnly = true;
            this.callDateCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // callContactCol
            // 
            this.callContactCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.callContactCol.DataPropertyName = "contactname";
            this.callContactCol.HeaderText = "Contact";
            this.callContactCol.Name = "callContactCol";
            this.callContactCol.ReadOnly = true;
            this.callContactCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // callDurationCol
            // 
            this.callDurationCol.DataPropertyName = "duration";
            this.callDurationCol.HeaderText = "Duration Hidden";
            this.callDurationCol.Name = "callDurationCol";
            this.callDurationCol.ReadOnly = true;
            this.callDurationCol.Visible = false;
            // 
            // callDurationTextCol
            // 
            this.callDurationTextCol.DataPropertyName = "durationtext";
            this.callDurationTextCol.HeaderText = "Duration";
            this.callDurationTextCol.Name = "callDurationTextCol";
            this.callDurationTextCol.ReadOnly = true;
            this.callDurationTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // callNumberCol
            // 
            this.callNumberCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.callNumberCol.DataPropertyName = "address";
            this.callNumberCol.HeaderText = "Number";
            this.callNumberCol.Name = "callNumberCol";
            this.callNumberCol.ReadOnly = true;
            this.callNumberCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewMessages
            // 
            this.dataGridViewMessages.AllowUserToAddRows = false;
            this.dataGridViewMessages.AllowUserToDeleteRows = false;
            this.dataGridViewMessages.AllowUserToResizeColumns = false;
            this.dataGridViewMessages.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            this.dataGridViewMessages.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewMessages.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewMessages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewMessages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewMessages.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewMessages.ColumnHeadersHeight = 21;
            this.dataGridViewMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMessages.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMessages.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewMessages.Name = "dataGridViewMessages";
            this.dataGridViewMessages.ReadOnly = true;
            this.dataGridViewMessages.RowHeadersVisible = false;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.dataGridViewMessages.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewMessages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMessages.ShowCellToolTips = false;
            this.dataGridViewMessages.Size = new System.Drawing.Size(448, 411);
            this.dataGridViewMessages.TabIndex = 2;
            // 
            // listViewItems
            // 
            this.listViewItems.AllowDrop = true;
            this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listViewColName,
            this.listViewColModified,
            this.listViewColType,
            this.listViewColSize});
            this.listViewItems.ContextMenuStrip = this.contextMenuItem;
            this.listViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewItems.Enabled = false;
            this.listViewItems.HideSelection = false;
            this.listViewItems.LabelEdit = true;
            this.listViewItems.Location = new System.Drawing.Point(0, 0);
            this.listViewItems.Name = "listViewItems";
            this.listViewItems.Size = new System.Drawing.Size(448, 411);
            this.listViewItems.TabIndex = 1;
            this.listViewItems.UseCompatibleStateImageBehavior = false;
            this.listViewItems.View = System.Windows.Forms.View.Details;
            this.listViewItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewItems_MouseDoubleClick);
            this.listViewItems.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewItems_AfterLabelEdit);
            this.listViewItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewItems_MouseUp);
            this.listViewItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewItems_DragDrop);
            this.listViewItems.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewItems_ItemDrag);
            this.listViewItems.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewItems_DragOver);
            // 
            // listViewColName
            // 
            this.listViewColName.Text = "Name";
            this.listViewColName.Width = 140;
            // 
            // listViewColModified
            // 
            this.listViewColModified.Text = "Date modified";
            this.listViewColModified.Width = 110;
            // 
            // listViewColType
            // 
            this.listViewColType.Text = "Type";
            // 
            // listViewColSize
            // 
            this.listViewColSize.Text = "Size";
            this.listViewColSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diskAidToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolStripMenuView,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip.Size = new System.Drawing.Size(822, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // diskAidToolStripMenuItem
            // 
            this.diskAidToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutDiskAidToolStripMenuItem,
            this.toolStripSeparator1,
            this.checkForUpdateToolStripMenuItem,
            this.toolStripSeparator2,
            this.enterSerialKeyToolStripMenuItem,
            this.buyLicenseToolStripMenuItem,
            this.toolStripSeparator7,
            this.preferencesToolStripMenuItem,
            this.toolStripSeparator5,
            this.quitDiskAidToolStripMenuItem});
            this.diskAidToolStripMenuItem.Name = "diskAidToolStripMenuItem";
            this.diskAidToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.diskAidToolStripMenuItem.Text = "DiskAid";
            // 
            // aboutDiskAidToolStripMenuItem
            // 
            this.aboutDiskAidToolStripMenuItem.Name = "aboutDiskAidToolStripMenuItem";
            this.aboutDiskAidToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.aboutDiskAidToolStripMenuItem.Text = "About DiskAid";
            this.aboutDiskAidToolStripMenuItem.Click += new System.EventHandler(this.aboutDiskAidToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // checkForUpdateToolStripMenuItem
            // 
            this.checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
            this.checkForUpdateToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.checkForUpdateToolStripMenuItem.Text = "Check for update";
            this.checkForUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(168, 6);
            // 
            // enterSerialKeyToolStripMenuItem
            // 
            this.enterSerialKeyToolStripMenuItem.Name = "enterSerialKeyToolStripMenuItem";
            this.enterSerialKeyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.enterSerialKeyToolStripMenuItem.Text = "Register";
            this.enterSerialKeyToolStripMenuItem.Click += new System.EventHandler(this.enterSerialKeyToolStripMenuItem_Click);
            // 
            // buyLicenseToolStripMenuItem
            // 
            this.buyLicenseToolStripMenuItem.Name = "buyLicenseToolStripMenuItem";
            this.buyLicenseToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.buyLicenseToolStripMenuItem.Text = "Buy DiskAid";
            this.buyLicenseToolStripMenuItem.Click += new System.EventHandler(this.buyLicenseToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(168, 6);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences...";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(168, 6);
            // 
            // quitDiskAidToolStripMenuItem
            // 
            this.quitDiskAidToolStripMenuItem.Name = "quitDiskAidToolStripMenuItem";
            this.quitDiskAidToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.quitDiskAidToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.quitDiskAidToolStripMenuItem.Text = "Quit DiskAid";
            this.quitDiskAidToolStripMenuItem.Click += new System.EventHandler(this.quitDiskAidToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripSeparator4,
            this.openToolStripMenuItem,
            this.copyToPCToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.getInfoToolStripMenuItem,
            this.toolStripSeparator8,
            this.createFolderToolStripMenuItem,
            this.addToShortcutsToolStripMenuItem,
            this.renameToolStripMenuItem1,
            this.cutToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshToolStripMenuItem,
            this.selectAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Enabled = false;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.undoToolStripMenuItem.Text = "Undo Move";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(194, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Enabled = false;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // copyToPCToolStripMenuItem
            // 
            this.copyToPCToolStripMenuItem.Name = "copyToPCToolStripMenuItem";
            this.copyToPCToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
            this.copyToPCToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.copyToPCToolStripMenuItem.Text = "Copy to PC";
            this.copyToPCToolStripMenuItem.Click += new System.EventHandler(this.copyToPCToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // getInfoToolStripMenuItem
            // 
            this.getInfoToolStripMenuItem.Name = "getInfoToolStripMenuItem";
            this.getInfoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.getInfoToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.getInfoToolStripMenuItem.Text = "Get Info";
            this.getInfoToolStripMenuItem.Click += new System.EventHandler(this.getInfoToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(194, 6);
            // 
            // createFolderToolStripMenuItem
            // 
            this.createFolderToolStripMenuItem.Name = "createFolderToolStripMenuItem";
            this.createFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.N)));
            this.createFolderToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.createFolderToolStripMenuItem.Text = "New Folder";
            this.createFolderToolStripMenuItem.Click += new System.EventHandler(this.createFolderToolStripMenuItem_Click);
            // 
            // addToShortcutsToolStripMenuItem
            // 
            this.addToShortcutsToolStripMenuItem.Name = "addToShortcutsToolStripMenuItem";
            this.addToShortcutsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.addToShortcutsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.addToShortcutsToolStripMenuItem.Text = "Add to Shortcuts";
            this.addToShortcutsToolStripMenuItem.Click += new System.EventHandler(this.addToShortcutsToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem1
            // 
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.renameToolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.renameToolStripMenuItem1.Text = "Rename";
            this.renameToolStripMenuItem1.Click += new System.EventHandler(this.renameToolStripMenuItem1_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.cutToolStripMenuItem.Text = "Delete";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(194, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripMenuView
            // 
            this.toolStripMenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolbarToolStripMenuItem,
            this.showLeftNavigationPaneToolStripMenuItem,
            this.iPodColumnBrowserToolStripMenuItem});
            this.toolStripMenuView.Name = "toolStripMenuView";
            this.toolStripMenuView.Size = new System.Drawing.Size(41, 20);
            this.toolStripMenuView.Text = "View";
            // 
            // showToolbarToolStripMenuItem
            // 
            this.showToolbarToolStripMenuItem.Checked = true;
            this.showToolbarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolbarToolStripMenuItem.Name = "showToolbarToolStripMenuItem";
            this.showToolbarToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.showToolbarToolStripMenuItem.Text = "Show toolbar";
            this.showToolbarToolStripMenuItem.Click += new System.EventHandler(this.showToolbarToolStripMenuItem_Click);
            // 
            // showLeftNavigationPaneToolStripMenuItem
            // 
            this.showLeftNavigationPaneToolStripMenuItem.Checked = true;
            this.showLeftNavigationPaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLeftNavigationPaneToolStripMenuItem.Name = "showLeftNavigationPaneToolStripMenuItem";
            this.showLeftNavigationPaneToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.showLeftNavigationPaneToolStripMenuItem.Text = "Show left navigation pane";
            this.showLeftNavigationPaneToolStripMenuItem.Click += new System.EventHandler(this.showLeftNavigationPaneToolStripMenuItem_Click);
            // 
            // iPodColumnBrowserToolStripMenuItem
            // 
            this.iPodColumnBrowserToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showColumnBrowserToolStripMenuItem,
            this.fieldsToolStripMenuItem});
            this.iPodColumnBrowserToolStripMenuItem.Name = "iPodColumnBrowserToolStripMenuItem";
            this.iPodColumnBrowserToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.iPodColumnBrowserToolStripMenuItem.Text = "Music and Videos";
            // 
            // showColumnBrowserToolStripMenuItem
            // 
            this.showColumnBrowserToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.genresToolStripMenuItem,
            this.artistsToolStripMenuItem,
            this.albumsToolStripMenuItem});
            this.showColumnBrowserToolStripMenuItem.Name = "showColumnBrowserToolStripMenuItem";
            this.showColumnBrowserToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showColumnBrowserToolStripMenuItem.Text = "Column Browser";
            // 
            // genresToolStripMenuItem
            // 
            this.genresToolStripMenuItem.Checked = true;
            this.genresToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.genresToolStripMenuItem.Name = "genresToolStripMenuItem";
            this.genresToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.genresToolStripMenuItem.Text = "Genres";
            // 
            // artistsToolStripMenuItem
            // 
            this.artistsToolStripMenuItem.Checked = true;
            this.artistsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.artistsToolStripMenuItem.Name = "artistsToolStripMenuItem";
            this.artistsToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.artistsToolStripMenuItem.Text = "Artists";
            // 
            // albumsToolStripMenuItem
            // 
            this.albumsToolStripMenuItem.Checked = true;
            this.albumsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.albumsToolStripMenuItem.Name = "albumsToolStripMenuItem";
            this.albumsToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.albumsToolStripMenuItem.Text = "Albums";
            // 
            // fieldsToolStripMenuItem
            // 
            this.fieldsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.albumToolStripMenuItem,
            this.artistToolStripMenuItem,
            this.bPMToolStripMenuItem,
            this.commentToolStripMenuItem,
            this.composerToolStripMenuItem,
            this.dateAddedToolStripMenuItem,
            this.discNumberToolStripMenuItem,
            this.fileTypeToolStripMenuItem,
            this.genreToolStripMenuItem,
            this.lastSkippedToolStripMenuItem,
            this.lastPlayedToolStripMenuItem,
            this.titleToolStripMenuItem,
            this.playCountToolStripMenuItem,
            this.ratingToolStripMenuItem,
            this.skipCountToolStripMenuItem,
            this.trackNumberToolStripMenuItem});
            this.fieldsToolStripMenuItem.Name = "fieldsToolStripMenuItem";
            this.fieldsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fieldsToolStripMenuItem.Text = "Show Columns";
            // 
            // titleToolStripMenuItem
            // 
            this.titleToolStripMenuItem.Checked = true;
            this.titleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
            this.titleToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.titleToolStripMenuItem.Text = "Name";
            // 
            // artistToolStripMenuItem
            // 
            this.artistToolStripMenuItem.Checked = true;
            this.artistToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.artistToolStripMenuItem.Name = "artistToolStripMenuItem";
            this.artistToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.artistToolStripMenuItem.Text = "Artist";
            // 
            // albumToolStripMenuItem
            // 
            this.albumToolStripMenuItem.Checked = true;
            this.albumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.albumToolStripMenuItem.Name = "albumToolStripMenuItem";
            this.albumToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.albumToolStripMenuItem.Text = "Album";
            // 
            // genreToolStripMenuItem
            // 
            this.genreToolStripMenuItem.Checked = true;
            this.genreToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.genreToolStripMenuItem.Name = "genreToolStripMenuItem";
            this.genreToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.genreToolStripMenuItem.Text = "Genre";
            // 
            // ratingToolStripMenuItem
            // 
            this.ratingToolStripMenuItem.Checked = true;
            this.ratingToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ratingToolStripMenuItem.Name = "ratingToolStripMenuItem";
            this.ratingToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.ratingToolStripMenuItem.Text = "Rating";
            // 
            // commentToolStripMenuItem
            // 
            this.commentToolStripMenuItem.Name = "commentToolStripMenuItem";
            this.commentToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.commentToolStripMenuItem.Text = "Comment";
            // 
            // composerToolStripMenuItem
            // 
            this.composerToolStripMenuItem.Name = "composerToolStripMenuItem";
            this.composerToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.composerToolStripMenuItem.Text = "Composer";
            // 
            // dateAddedToolStripMenuItem
            // 
            this.dateAddedToolStripMenuItem.Checked = true;
            this.dateAddedToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dateAddedToolStripMenuItem.Name = "dateAddedToolStripMenuItem";
            this.dateAddedToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.dateAddedToolStripMenuItem.Text = "Date Added";
            // 
            // fileTypeToolStripMenuItem
            // 
            this.fileTypeToolStripMenuItem.Name = "fileTypeToolStripMenuItem";
            this.fileTypeToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.fileTypeToolStripMenuItem.Text = "File Type";
            // 
            // bPMToolStripMenuItem
            // 
            this.bPMToolStripMenuItem.Name = "bPMToolStripMenuItem";
            this.bPMToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.bPMToolStripMenuItem.Text = "Beats Per Minute";
            // 
            // skipCountToolStripMenuItem
            // 
            this.skipCountToolStripMenuItem.Name = "skipCountToolStripMenuItem";
            this.skipCountToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.skipCountToolStripMenuItem.Text = "Skips";
            this.skipCountToolStripMenuItem.Visible = false;
            // 
            // lastSkippedToolStripMenuItem
            // 
            this.lastSkippedToolStripMenuItem.Name = "lastSkippedToolStripMenuItem";
            this.lastSkippedToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.lastSkippedToolStripMenuItem.Text = "Last Skipped";
            this.lastSkippedToolStripMenuItem.Visible = false;
            // 
            // lastPlayedToolStripMenuItem
            // 
            this.lastPlayedToolStripMenuItem.Name = "lastPlayedToolStripMenuItem";
            this.lastPlayedToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.lastPlayedToolStripMenuItem.Text = "Last Played";
            // 
            // playCountToolStripMenuItem
            // 
            this.playCountToolStripMenuItem.Name = "playCountToolStripMenuItem";
            this.playCountToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.playCountToolStripMenuItem.Text = "Plays";
            // 
            // trackNumberToolStripMenuItem
            // 
            this.trackNumberToolStripMenuItem.Name = "trackNumberToolStripMenuItem";
            this.trackNumberToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.trackNumberToolStripMenuItem.Text = "Track Number";
            this.trackNumberToolStripMenuItem.Click += new System.EventHandler(this.trackNumberToolStripMenuItem_Click);
            // 
            // discNumberToolStripMenuItem
            // 
            this.discNumberToolStripMenuItem.Name = "discNumberToolStripMenuItem";
            this.discNumberToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.discNumberToolStripMenuItem.Text = "Disc Number";
            this.discNumberToolStripMenuItem.Click += new System.EventHandler(this.discNumberToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatusDialog,
            this.toolStripStatusLabelBuyDiskAid,
            this.toolStripStatusLabelEnterSerialKey,
            this.toolStripLabelStatus,
            this.toolStripProgressBar,
            this.toolStripLabelMemoryStatus,
            this.toolStripStatusMemoryInfoLink});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.statusStrip.Size = new System.Drawing.Size(822, 25);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "Status Bar";
            // 
            // toolStripStatusLabelStatusDialog
            // 
            this.toolStripStatusLabelStatusDialog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelStatusDialog.Name = "toolStripStatusLabelStatusDialog";
            this.toolStripStatusLabelStatusDialog.Size = new System.Drawing.Size(0, 20);
            // 
            // toolStripStatusLabelBuyDiskAid
            // 
            this.toolStripStatusLabelBuyDiskAid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelBuyDiskAid.IsLink = true;
            this.toolStripStatusLabelBuyDiskAid.LinkColor = System.Drawing.Color.RoyalBlue;
            this.toolStripStatusLabelBuyDiskAid.Name = "toolStripStatusLabelBuyDiskAid";
            this.toolStripStatusLabelBuyDiskAid.Size = new System.Drawing.Size(73, 20);
            this.toolStripStatusLabelBuyDiskAid.Text = "Buy DiskAid";
            this.toolStripStatusLabelBuyDiskAid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelBuyDiskAid.Click += new System.EventHandler(this.toolStripStatusLabelBuyDiskAid_Click);
            // 
            // toolStripStatusLabelEnterSerialKey
            // 
            this.toolStripStatusLabelEnterSerialKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelEnterSerialKey.IsLink = true;
            this.toolStripStatusLabelEnterSerialKey.LinkColor = System.Drawing.Color.RoyalBlue;
            this.toolStripStatusLabelEnterSerialKey.Name = "toolStripStatusLabelEnterSerialKey";
            this.toolStripStatusLabelEnterSerialKey.Size = new System.Drawing.Size(55, 20);
            this.toolStripStatusLabelEnterSerialKey.Text = "Register";
            this.toolStripStatusLabelEnterSerialKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelEnterSerialKey.Click += new System.EventHandler(this.toolStripStatusLabelEnterSerialKey_Click);
            // 
            // toolStripLabelStatus
            // 
            this.toolStripLabelStatus.Name = "toolStripLabelStatus";
            this.toolStripLabelStatus.Size = new System.Drawing.Size(661, 20);
            this.toolStripLabelStatus.Spring = true;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(200, 19);
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBar.Visible = false;
            // 
            // toolStripLabelMemoryStatus
            // 
            this.toolStripLabelMemoryStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabelMemoryStatus.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
            this.toolStripLabelMemoryStatus.Name = "toolStripLabelMemoryStatus";
            this.toolStripLabelMemoryStatus.Size = new System.Drawing.Size(0, 20);
            this.toolStripLabelMemoryStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusMemoryInfoLink
            // 
            this.toolStripStatusMemoryInfoLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusMemoryInfoLink.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusMemoryInfoLink.Image")));
            this.toolStripStatusMemoryInfoLink.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusMemoryInfoLink.IsLink = true;
            this.toolStripStatusMemoryInfoLink.Name = "toolStripStatusMemoryInfoLink";
            this.toolStripStatusMemoryInfoLink.Size = new System.Drawing.Size(16, 20);
            this.toolStripStatusMemoryInfoLink.ToolTipText = "More informations about free space";
            this.toolStripStatusMemoryInfoLink.Click += new System.EventHandler(this.toolStripStatusMemoryInfoLink_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select a destination folder";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "\\r";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "Select files you want to copy to device";
            // 
            // timerProgressBar
            // 
            this.timerProgressBar.Interval = 500;
            this.timerProgressBar.Tick += new System.EventHandler(this.timerProgressBar_Tick);
            // 
            // timerRunAfterStarting
            // 
            this.timerRunAfterStarting.Enabled = true;
            this.timerRunAfterStarting.Interval = 10000;
            this.timerRunAfterStarting.Tick += new System.EventHandler(this.timerRunAfterStarting_Tick);
            // 
            // contextMenuShortcuts
            // 
            this.contextMenuShortcuts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuShortcuts.Name = "contextMenuShortcuts";
            this.contextMenuShortcuts.Size = new System.Drawing.Size(118, 48);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // connectPicture
            // 
            this.connectPicture.BackColor = System.Drawing.Color.Black;
            this.connectPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.connectPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectPicture.Image = ((System.Drawing.Image)(resources.GetObject("connectPicture.Image")));
            this.connectPicture.Location = new System.Drawing.Point(0, 0);
            this.connectPicture.Name = "connectPicture";
            this.connectPicture.Size = new System.Drawing.Size(822, 462);
            this.connectPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.connectPicture.TabIndex = 1;
            this.connectPicture.TabStop = false;
            // 
            // splitContainerGlobal
            // 
            this.splitContainerGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerGlobal.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerGlobal.IsSplitterFixed = true;
            this.splitContainerGlobal.Location = new System.Drawing.Point(0, 24);
            this.splitContainerGlobal.Name = "splitContainerGlobal";
            this.splitContainerGlobal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerGlobal.Panel1.Controls.Add(this.splitContainerControls);
            this.splitContainerGlobal.Panel1.Controls.Add(this.connectPicture);
            this.splitContainerGlobal.Panel2.Controls.Add(this.statusStrip);
            this.splitContainerGlobal.Size = new System.Drawing.Size(822, 488);
            this.splitContainerGlobal.SplitterDistance = 462;
            this.splitContainerGlobal.SplitterWidth = 1;
            this.splitContainerGlobal.TabIndex = 1;
            // 
            // timerGetLogicalDrives
            // 
            this.timerGetLogicalDrives.Enabled = true;
            this.timerGetLogicalDrives.Interval = 10000;
            this.timerGetLogicalDrives.Tick += new System.EventHandler(this.timerGetLogicalDrives_Tick);
            // 
            // ipoditemIDCol
            // 
            this.ipoditemIDCol.DataPropertyName = "id";
            this.ipoditemIDCol.HeaderText = "ID";
            this.ipoditemIDCol.MinimumWidth = 25;
            this.ipoditemIDCol.Name = "ipoditemIDCol";
            this.ipoditemIDCol.ReadOnly = true;
            this.ipoditemIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemIDCol.Visible = false;
            // 
            // ipoditemPlayOrderCol
            // 
            this.ipoditemPlayOrderCol.DataPropertyName = "playOrder";
            this.ipoditemPlayOrderCol.HeaderText = "";
            this.ipoditemPlayOrderCol.MinimumWidth = 30;
            this.ipoditemPlayOrderCol.Name = "ipoditemPlayOrderCol";
            this.ipoditemPlayOrderCol.ReadOnly = true;
            this.ipoditemPlayOrderCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemPlayOrderCol.Visible = false;
            this.ipoditemPlayOrderCol.Width = 30;
            // 
            // ipoditemMediaKindCol
            // 
            this.ipoditemMediaKindCol.DataPropertyName = "mediaKind";
            this.ipoditemMediaKindCol.HeaderText = "";
            this.ipoditemMediaKindCol.Name = "ipoditemMediaKindCol";
            this.ipoditemMediaKindCol.ReadOnly = true;
            this.ipoditemMediaKindCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemMediaKindCol.Visible = false;
            // 
            // ipoditemMediaKindImgCol
            // 
            this.ipoditemMediaKindImgCol.HeaderText = "";
            this.ipoditemMediaKindImgCol.MinimumWidth = 30;
            this.ipoditemMediaKindImgCol.Name = "ipoditemMediaKindImgCol";
            this.ipoditemMediaKindImgCol.ReadOnly = true;
            this.ipoditemMediaKindImgCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ipoditemMediaKindImgCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemMediaKindImgCol.Width = 30;
            // 
            // ipoditemNameCol
            // 
            this.ipoditemNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemNameCol.DataPropertyName = "name";
            this.ipoditemNameCol.FillWeight = 89.82036F;
            this.ipoditemNameCol.HeaderText = "Name";
            this.ipoditemNameCol.MinimumWidth = 25;
            this.ipoditemNameCol.Name = "ipoditemNameCol";
            this.ipoditemNameCol.ReadOnly = true;
            this.ipoditemNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipoditemArtistCol
            // 
            this.ipoditemArtistCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemArtistCol.DataPropertyName = "artist";
            this.ipoditemArtistCol.FillWeight = 89.82036F;
            this.ipoditemArtistCol.HeaderText = "Artist";
            this.ipoditemArtistCol.MinimumWidth = 25;
            this.ipoditemArtistCol.Name = "ipoditemArtistCol";
            this.ipoditemArtistCol.ReadOnly = true;
            this.ipoditemArtistCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipoditemAlbumCol
            // 
            this.ipoditemAlbumCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemAlbumCol.DataPropertyName = "album";
            this.ipoditemAlbumCol.FillWeight = 89.82036F;
            this.ipoditemAlbumCol.HeaderText = "Album";
            this.ipoditemAlbumCol.MinimumWidth = 25;
            this.ipoditemAlbumCol.Name = "ipoditemAlbumCol";
            this.ipoditemAlbumCol.ReadOnly = true;
            this.ipoditemAlbumCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipoditemGenreCol
            // 
            this.ipoditemGenreCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemGenreCol.DataPropertyName = "genre";
            this.ipoditemGenreCol.FillWeight = 89.82036F;
            this.ipoditemGenreCol.HeaderText = "Genre";
            this.ipoditemGenreCol.MinimumWidth = 25;
            this.ipoditemGenreCol.Name = "ipoditemGenreCol";
            this.ipoditemGenreCol.ReadOnly = true;
            this.ipoditemGenreCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipoditemRatingCol
            // 
            this.ipoditemRatingCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemRatingCol.DataPropertyName = "rating";
            this.ipoditemRatingCol.HeaderText = "";
            this.ipoditemRatingCol.MinimumWidth = 25;
            this.ipoditemRatingCol.Name = "ipoditemRatingCol";
            this.ipoditemRatingCol.ReadOnly = true;
            this.ipoditemRatingCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemRatingCol.Visible = false;
            // 
            // ipoditemRatingImgCol
            // 
            this.ipoditemRatingImgCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.NullValue = null;
            this.ipoditemRatingImgCol.DefaultCellStyle = dataGridViewCellStyle16;
            this.ipoditemRatingImgCol.FillWeight = 89.82036F;
            this.ipoditemRatingImgCol.HeaderText = "Rating";
            this.ipoditemRatingImgCol.MinimumWidth = 25;
            this.ipoditemRatingImgCol.Name = "ipoditemRatingImgCol";
            this.ipoditemRatingImgCol.ReadOnly = true;
            this.ipoditemRatingImgCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ipoditemRatingImgCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipoditemCommentCol
            // 
            this.ipoditemCommentCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemCommentCol.DataPropertyName = "comment";
            this.ipoditemCommentCol.HeaderText = "Comment";
            this.ipoditemCommentCol.MinimumWidth = 25;
            this.ipoditemCommentCol.Name = "ipoditemCommentCol";
            this.ipoditemCommentCol.ReadOnly = true;
            this.ipoditemCommentCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemCommentCol.Visible = false;
            // 
            // ipoditemLocationCol
            // 
            this.ipoditemLocationCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemLocationCol.DataPropertyName = "path";
            this.ipoditemLocationCol.HeaderText = "Location";
            this.ipoditemLocationCol.MinimumWidth = 25;
            this.ipoditemLocationCol.Name = "ipoditemLocationCol";
            this.ipoditemLocationCol.ReadOnly = true;
            this.ipoditemLocationCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemLocationCol.Visible = false;
            // 
            // ipoditemComposerCol
            // 
            this.ipoditemComposerCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemComposerCol.DataPropertyName = "composer";
            this.ipoditemComposerCol.HeaderText = "Composer";
            this.ipoditemComposerCol.MinimumWidth = 25;
            this.ipoditemComposerCol.Name = "ipoditemComposerCol";
            this.ipoditemComposerCol.ReadOnly = true;
            this.ipoditemComposerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemComposerCol.Visible = false;
            // 
            // ipoditemDateAddedCol
            // 
            this.ipoditemDateAddedCol.DataPropertyName = "dateAdded";
            this.ipoditemDateAddedCol.HeaderText = "";
            this.ipoditemDateAddedCol.Name = "ipoditemDateAddedCol";
            this.ipoditemDateAddedCol.ReadOnly = true;
            this.ipoditemDateAddedCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemDateAddedCol.Visible = false;
            // 
            // ipoditemDateAddedTextCol
            // 
            this.ipoditemDateAddedTextCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemDateAddedTextCol.DataPropertyName = "dateAddedText";
            this.ipoditemDateAddedTextCol.FillWeight = 150.8982F;
            this.ipoditemDateAddedTextCol.HeaderText = "Date Added";
            this.ipoditemDateAddedTextCol.MinimumWidth = 25;
            this.ipoditemDateAddedTextCol.Name = "ipoditemDateAddedTextCol";
            this.ipoditemDateAddedTextCol.ReadOnly = true;
            this.ipoditemDateAddedTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipoditemFileTypeCol
            // 
            this.ipoditemFileTypeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemFileTypeCol.DataPropertyName = "fileType";
            this.ipoditemFileTypeCol.HeaderText = "File Type";
            this.ipoditemFileTypeCol.MinimumWidth = 25;
            this.ipoditemFileTypeCol.Name = "ipoditemFileTypeCol";
            this.ipoditemFileTypeCol.ReadOnly = true;
            this.ipoditemFileTypeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemFileTypeCol.Visible = false;
            // 
            // ipoditemBPMCol
            // 
            this.ipoditemBPMCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemBPMCol.DataPropertyName = "bpm";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ipoditemBPMCol.DefaultCellStyle = dataGridViewCellStyle17;
            this.ipoditemBPMCol.HeaderText = "BPM";
            this.ipoditemBPMCol.MinimumWidth = 25;
            this.ipoditemBPMCol.Name = "ipoditemBPMCol";
            this.ipoditemBPMCol.ReadOnly = true;
            this.ipoditemBPMCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemBPMCol.Visible = false;
            // 
            // ipoditemSkipcountCol
            // 
            this.ipoditemSkipcountCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemSkipcountCol.DataPropertyName = "skipcount";
            this.ipoditemSkipcountCol.HeaderText = "Skips";
            this.ipoditemSkipcountCol.MinimumWidth = 25;
            this.ipoditemSkipcountCol.Name = "ipoditemSkipcountCol";
            this.ipoditemSkipcountCol.ReadOnly = true;
            this.ipoditemSkipcountCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemSkipcountCol.Visible = false;
            // 
            // ipoditemSkippedDateCol
            // 
            this.ipoditemSkippedDateCol.DataPropertyName = "dateSkipped";
            this.ipoditemSkippedDateCol.HeaderText = "";
            this.ipoditemSkippedDateCol.Name = "ipoditemSkippedDateCol";
            this.ipoditemSkippedDateCol.ReadOnly = true;
            this.ipoditemSkippedDateCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemSkippedDateCol.Visible = false;
            // 
            // ipoditemSkippedDateColText
            // 
            this.ipoditemSkippedDateColText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemSkippedDateColText.DataPropertyName = "dateSkippedText";
            this.ipoditemSkippedDateColText.HeaderText = "Last Skipped";
            this.ipoditemSkippedDateColText.MinimumWidth = 25;
            this.ipoditemSkippedDateColText.Name = "ipoditemSkippedDateColText";
            this.ipoditemSkippedDateColText.ReadOnly = true;
            this.ipoditemSkippedDateColText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemSkippedDateColText.Visible = false;
            // 
            // ipoditemDateLastPlayedCol
            // 
            this.ipoditemDateLastPlayedCol.DataPropertyName = "dateLastPlayed";
            this.ipoditemDateLastPlayedCol.HeaderText = "";
            this.ipoditemDateLastPlayedCol.Name = "ipoditemDateLastPlayedCol";
            this.ipoditemDateLastPlayedCol.ReadOnly = true;
            this.ipoditemDateLastPlayedCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemDateLastPlayedCol.Visible = false;
            // 
            // ipoditemDateLastPlayedColText
            // 
            this.ipoditemDateLastPlayedColText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemDateLastPlayedColText.DataPropertyName = "dateLastPlayedText";
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ipoditemDateLastPlayedColText.DefaultCellStyle = dataGridViewCellStyle18;
            this.ipoditemDateLastPlayedColText.HeaderText = "Last Played";
            this.ipoditemDateLastPlayedColText.MinimumWidth = 25;
            this.ipoditemDateLastPlayedColText.Name = "ipoditemDateLastPlayedColText";
            this.ipoditemDateLastPlayedColText.ReadOnly = true;
            this.ipoditemDateLastPlayedColText.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ipoditemDateLastPlayedColText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemDateLastPlayedColText.Visible = false;
            // 
            // ipoditemPlaycountCol
            // 
            this.ipoditemPlaycountCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemPlaycountCol.DataPropertyName = "playcount";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ipoditemPlaycountCol.DefaultCellStyle = dataGridViewCellStyle19;
            this.ipoditemPlaycountCol.HeaderText = "Plays";
            this.ipoditemPlaycountCol.MinimumWidth = 25;
            this.ipoditemPlaycountCol.Name = "ipoditemPlaycountCol";
            this.ipoditemPlaycountCol.ReadOnly = true;
            this.ipoditemPlaycountCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemPlaycountCol.Visible = false;
            // 
            // ipoditemLengthCol
            // 
            this.ipoditemLengthCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemLengthCol.DataPropertyName = "length";
            this.ipoditemLengthCol.HeaderText = "Time";
            this.ipoditemLengthCol.MinimumWidth = 25;
            this.ipoditemLengthCol.Name = "ipoditemLengthCol";
            this.ipoditemLengthCol.ReadOnly = true;
            this.ipoditemLengthCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemLengthCol.Visible = false;
            // 
            // ipoditemSizeCol
            // 
            this.ipoditemSizeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemSizeCol.DataPropertyName = "size";
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ipoditemSizeCol.DefaultCellStyle = dataGridViewCellStyle20;
            this.ipoditemSizeCol.HeaderText = "Size";
            this.ipoditemSizeCol.MinimumWidth = 25;
            this.ipoditemSizeCol.Name = "ipoditemSizeCol";
            this.ipoditemSizeCol.ReadOnly = true;
            this.ipoditemSizeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemSizeCol.Visible = false;
            // 
            // ipoditemStartTimeCol
            // 
            this.ipoditemStartTimeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemStartTimeCol.DataPropertyName = "startTime";
            this.ipoditemStartTimeCol.HeaderText = "Start";
            this.ipoditemStartTimeCol.MinimumWidth = 25;
            this.ipoditemStartTimeCol.Name = "ipoditemStartTimeCol";
            this.ipoditemStartTimeCol.ReadOnly = true;
            this.ipoditemStartTimeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemStartTimeCol.Visible = false;
            // 
            // ipoditemStopTimeCol
            // 
            this.ipoditemStopTimeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemStopTimeCol.DataPropertyName = "stopTime";
            this.ipoditemStopTimeCol.HeaderText = "Stop";
            this.ipoditemStopTimeCol.MinimumWidth = 25;
            this.ipoditemStopTimeCol.Name = "ipoditemStopTimeCol";
            this.ipoditemStopTimeCol.ReadOnly = true;
            this.ipoditemStopTimeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemStopTimeCol.Visible = false;
            // 
            // ipoditemTrackNumberCol
            // 
            this.ipoditemTrackNumberCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemTrackNumberCol.DataPropertyName = "trackNumber";
            this.ipoditemTrackNumberCol.HeaderText = "";
            this.ipoditemTrackNumberCol.MinimumWidth = 25;
            this.ipoditemTrackNumberCol.Name = "ipoditemTrackNumberCol";
            this.ipoditemTrackNumberCol.ReadOnly = true;
            this.ipoditemTrackNumberCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemTrackNumberCol.Visible = false;
            // 
            // ipoditemTrackNumberTextCol
            // 
            this.ipoditemTrackNumberTextCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemTrackNumberTextCol.DataPropertyName = "trackNumberText";
            this.ipoditemTrackNumberTextCol.HeaderText = "Track #";
            this.ipoditemTrackNumberTextCol.Name = "ipoditemTrackNumberTextCol";
            this.ipoditemTrackNumberTextCol.ReadOnly = true;
            this.ipoditemTrackNumberTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemTrackNumberTextCol.Visible = false;
            // 
            // ipoditemDiscNumberCol
            // 
            this.ipoditemDiscNumberCol.DataPropertyName = "discNumber";
            this.ipoditemDiscNumberCol.HeaderText = "";
            this.ipoditemDiscNumberCol.Name = "ipoditemDiscNumberCol";
            this.ipoditemDiscNumberCol.ReadOnly = true;
            this.ipoditemDiscNumberCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemDiscNumberCol.Visible = false;
            // 
            // ipoditemDiscNumberTextCol
            // 
            this.ipoditemDiscNumberTextCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipoditemDiscNumberTextCol.DataPropertyName = "discNumberText";
            this.ipoditemDiscNumberTextCol.HeaderText = "Disc #";
            this.ipoditemDiscNumberTextCol.Name = "ipoditemDiscNumberTextCol";
            this.ipoditemDiscNumberTextCol.ReadOnly = true;
            this.ipoditemDiscNumberTextCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ipoditemDiscNumberTextCol.Visible = false;
            // 
            // MainWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(822, 512);
            this.Controls.Add(this.splitContainerGlobal);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(710, 550);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DiskAid";
            this.Activated += new System.EventHandler(this.winActivated);
            this.contextMenuItem.ResumeLayout(false);
            this.splitContainerControls.Panel1.ResumeLayout(false);
            this.splitContainerControls.Panel1.PerformLayout();
            this.splitContainerControls.Panel2.ResumeLayout(false);
            this.splitContainerControls.ResumeLayout(false);
            this.toolStripToolBar.ResumeLayout(false);
            this.toolStripToolBar.PerformLayout();
            this.splitContainerLeftAndRightPane.Panel1.ResumeLayout(false);
            this.splitContainerLeftAndRightPane.Panel2.ResumeLayout(false);
            this.splitContainerLeftAndRightPane.ResumeLayout(false);
            this.splitContainerIPod.Panel1.ResumeLayout(false);
            this.splitContainerIPod.Panel2.ResumeLayout(false);
            this.splitContainerIPod.ResumeLayout(false);
            this.splitContainerIPodFilters1.Panel1.ResumeLayout(false);
            this.splitContainerIPodFilters1.Panel2.ResumeLayout(false);
            this.splitContainerIPodFilters1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodGenres)).EndInit();
            this.splitContainerIPodFilters2.Panel1.ResumeLayout(false);
            this.splitContainerIPodFilters2.Panel2.ResumeLayout(false);
            this.splitContainerIPodFilters2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodArtists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodAlbums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPodItems)).EndInit();
            this.contextMenuDataGridViewIPodItems.ResumeLayout(false);
            this.splitContainerContactsFilterAndDataView.Panel1.ResumeLayout(false);
            this.splitContainerContactsFilterAndDataView.Panel2.ResumeLayout(false);
            this.splitContainerContactsFilterAndDataView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVoiceMemos)).EndInit();
            this.splitContainerContact.Panel1.ResumeLayout(false);
            this.splitContainerContact.Panel1.PerformLayout();
            this.splitContainerContact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureContact)).EndInit();
            this.splitContainerNotes.Panel1.ResumeLayout(false);
            this.splitContainerNotes.Panel2.ResumeLayout(false);
            this.splitContainerNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVoiceMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessages)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuShortcuts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.connectPicture)).EndInit();
            this.splitContainerGlobal.Panel1.ResumeLayout(false);
            this.splitContainerGlobal.Panel2.ResumeLayout(false);
            this.splitContainerGlobal.Panel2.PerformLayout();
            this.splitContainerGlobal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
