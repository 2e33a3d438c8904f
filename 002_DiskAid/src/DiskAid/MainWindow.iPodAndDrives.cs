namespace DiskAid {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    public partial class MainWindow : System.Windows.Forms.Form {
        
        /// <summary>
        /// Rebuilds the genre, artist and album lists and the item grid for placesSelectedNode. Off
        /// the UI thread it re-enters itself through Invoke, which blocks the caller until the UI
        /// thread finishes. The three side-list handlers stay detached for the whole rebuild, so
        /// that selecting row 0 and rebinding DataSource below do not raise
        /// dataGridViews_SelectionChanged while the filter is only half built.
        /// </summary>
        public void loadIPodItems([MarshalAs(UnmanagedType.U1)] bool clearSearchFilter, [MarshalAs(UnmanagedType.U1)] bool clearGenreFilter, [MarshalAs(UnmanagedType.U1)] bool clearArtistFilter, [MarshalAs(UnmanagedType.U1)] bool clearAlbumFilter, string sortColumn, string sortDirection, string dGridSortColumn) {
            object[] args = null;
            string filter = null;
            string selectedGenre = null;
            string selectedAlbum = null;
            string selectedArtist = null;
            string requestedTable = null;
            DataTable dTable = null;
            string newText = null;
            string itemsSortFilter = null;
            DataRow row = null;
            string[] allFields = null;
            DataRow newRow = null;
            int totalRows = 0;
            string[] allFields2 = null;
            string text = null;
            DataRow row2 = null;
            string[] allFields3 = null;
            loadIPodItemsCallBack d = null;
            if (this.InvokeRequired) {
                d = new loadIPodItemsCallBack(this.loadIPodItems);
                args = new object[] {
                        clearSearchFilter,
                        clearGenreFilter,
                        clearArtistFilter,
                        clearAlbumFilter,
                        sortColumn,
                        sortDirection,
                        dGridSortColumn};
                this.Invoke(d, args);
            }
            else {
                // Unregister SelectionChanged event on the genre, artist and album grids and enable it at the end again
                this.dataGridViewIPodGenres.SelectionChanged -= new System.EventHandler(this.dataGridViews_SelectionChanged);
                this.dataGridViewIPodArtists.SelectionChanged -= new System.EventHandler(this.dataGridViews_SelectionChanged);
                this.dataGridViewIPodAlbums.SelectionChanged -= new System.EventHandler(this.dataGridViews_SelectionChanged);

                // Store last sorted columns and directions
                this.dataGridViewIPodItemsSortColumn = sortColumn;
                this.dataGridViewIPodItemsSortDirection = sortDirection;
                this.dataGridViewIPodItemsDGridSortColumn = dGridSortColumn;

                // Set filter
                filter = "";

                // If selected node = playlist then load playlist items else device items
                if (this.placesSelectedNode.Name.Contains("ipod-playlist"))
                {
                    // Playlist node names have the form ipod-playlist_<id>. The rest after
                    // removing the prefix must parse as a long, or Convert.ToInt64 throws.
                    this.dg.media.selectedPlaylist = Convert.ToInt64(this.placesSelectedNode.Name.Replace("ipod-playlist_", ""));
                    requestedTable = "DevicePaylistsMediaItems";
                    this.dataGridViewIPodItems.Columns["ipoditemPlayOrderCol"].Visible = true;
					long num = this.dg.media.selectedPlaylist;
                    filter = "playlistID = " + num.ToString();
                }
                else
                {
                    requestedTable = "DeviceMediaItems";
                    this.dataGridViewIPodItems.Columns["ipoditemPlayOrderCol"].Visible = false;
                    // If the node name matches none of the branches below, filter stays empty and
                    // every row of DeviceMediaItems is shown.
                    if (this.placesSelectedNode.Name.Equals("ipod-music"))
                    {
                        filter = "(mediaKind = " + Convert.ToInt16(0).ToString() + " OR mediaKind = " + Convert.ToInt16(1).ToString() + " OR mediaKind = " + Convert.ToInt16(5).ToString() + ")";
                    }
                    else if (this.placesSelectedNode.Name.Equals("ipod-movies"))
                    {
                        filter = "mediaKind = " + Convert.ToInt16(2).ToString();
                    }
                    else if (this.placesSelectedNode.Name.Equals("ipod-tvshows"))
                    {
                        filter = "mediaKind = " + Convert.ToInt16(3).ToString();
                    }
                    else if (this.placesSelectedNode.Name.Equals("ipod-podcasts"))
                    {
                        filter = "mediaKind = " + Convert.ToInt16(6).ToString();
                    }
                    else if (this.placesSelectedNode.Name.Equals("ipod-ringtones"))
                    {
                        filter = "mediaKind = " + Convert.ToInt16(4).ToString();
                    }
                    else if (this.placesSelectedNode.Name.Equals("ipod-itunes-u"))
                    {
                        filter = "mediaKind = " + Convert.ToInt16(10).ToString();
                    }
                    else if (this.placesSelectedNode.Name.Equals("ipod-audiobooks"))
                    {
                        filter = "mediaKind = " + Convert.ToInt16(9).ToString();
                    }
                }

                // Get genres
                selectedGenre = "";
                if (this.dataGridViewIPodGenres.Rows.Count > 0 && this.dataGridViewIPodGenres.SelectedRows.Count > 0) {
                    selectedGenre = this.dataGridViewIPodGenres.SelectedRows[0].Cells["ipodgenreNameCol"].Value.ToString();
                }

                // Get artists
                selectedArtist = "";
                if (this.dataGridViewIPodArtists.Rows.Count > 0 && this.dataGridViewIPodArtists.SelectedRows.Count > 0) {
                    selectedArtist = this.dataGridViewIPodArtists.SelectedRows[0].Cells["ipodartistNameCol"].Value.ToString();
                }
                
                // Get albums
                selectedAlbum = "";
                if (this.dataGridViewIPodAlbums.Rows.Count > 0 && this.dataGridViewIPodAlbums.SelectedRows.Count > 0) {
                    selectedAlbum = this.dataGridViewIPodAlbums.SelectedRows[0].Cells["ipodalbumNameCol"].Value.ToString();
                }
                
                // Check search filter
                string toolStripTextBoxSearch1 = this.toolStripTextBoxSearch.Text;
                // Emptying the text here means the search part below is skipped for this call.
                if (clearSearchFilter) {
                    this.toolStripTextBoxSearch.Clear();
                    toolStripTextBoxSearch1 = "";
                }

                // Selecting row 0 only changes the grid. selectedGenre is also emptied so that the
                // check below rebuilds the genre list instead of filtering by the old value.
                if (clearGenreFilter) {
                    if (dataGridViewIPodGenres.Rows.Count > 0) {
                        this.dataGridViewIPodGenres.FirstDisplayedScrollingRowIndex = 0;
                        this.dataGridViewIPodGenres.Rows[0].Selected = true;
                    }
                    selectedGenre = "";
                }

                if (clearArtistFilter) {
                    if (dataGridViewIPodArtists.Rows.Count > 0) {
                        this.dataGridViewIPodArtists.FirstDisplayedScrollingRowIndex = 0;
                        this.dataGridViewIPodArtists.Rows[0].Selected = true;
                    }
                    selectedArtist = "";
                }

                if (clearAlbumFilter) {
                    if (dataGridViewIPodAlbums.Rows.Count > 0) {
                        this.dataGridViewIPodAlbums.FirstDisplayedScrollingRowIndex = 0;
                        this.dataGridViewIPodAlbums.Rows[0].Selected = true;
                    }
                    selectedAlbum = "";
                }

                // Set search
                if (!toolStripTextBoxSearch1.Equals(""))
                {
                    // Each added condition is joined with AND, so the search narrows the
                    // media-kind or playlist filter rather than widening it. The term is matched
                    // against name, artist, album and genre.
                    if (!filter.Equals("")) {
                        filter = filter + " AND ";
                    }
                    filter = filter + "(name LIKE '" + Module1.bub("%" + toolStripTextBoxSearch1 + "%") + "' OR artist LIKE '" + Module1.bub("%" + toolStripTextBoxSearch1 + "%") + "' OR album LIKE '" + Module1.bub("%" + toolStripTextBoxSearch1 + "%") + "' OR genre LIKE '" + Module1.bub("%" + toolStripTextBoxSearch1 + "%") + "')";
                }

                // Filter by selected items in grids
                // Genre
                if (!selectedGenre.Equals("") && (this.dataGridViewIPodGenres.SelectedRows.Count > 0 && this.dataGridViewIPodGenres.SelectedRows[0].Index != 0))
                {
                    // Row 0 of each side list is the "All (...)" row, so a selection at index 0
                    // means no restriction. Genre joins the filter before the artist list is
                    // rebuilt, so artists are narrowed to the chosen genre and albums to both
                    // genre and artist.
                    if (!filter.Equals(""))
                    {
                        filter = filter + " AND ";
                    }
                    // Single quotes are doubled so the name stays one string literal in the
                    // DataView expression. For example, O'Neil becomes 'O''Neil'.
                    filter = filter + "genre = '" + selectedGenre.Replace("'", "''") + "'";
                }
                else
                {
                    // Set genre list filter
                    itemsSortFilter = filter;
                    if (!itemsSortFilter.Equals(""))
                    {
                        itemsSortFilter = itemsSortFilter + " AND ";
                    }
                    // LEN(genre) > 0 keeps rows with an empty genre out of the list.
                    itemsSortFilter = itemsSortFilter + "LEN(genre) > 0";

                    // Reload genres
                    dg.daData.Tables[requestedTable].DefaultView.RowFilter = itemsSortFilter;
                    // The side lists reuse the shared DefaultView of the items table. Its
                    // RowFilter and Sort are overwritten here and only set to the item filter
                    // after all three lists are built, so the item view must be set up last.
                    dg.daData.Tables[requestedTable].DefaultView.Sort = "genre";
                    allFields2 = new string[] { "genre" };
                    // ToTable(true, ...) keeps one row per distinct genre, already sorted by the
                    // view.
                    dTable = dg.daData.Tables[requestedTable].DefaultView.ToTable(true, allFields2);

                    // Count items
                    totalRows = dTable.Rows.Count;

                    // Add first row with total count
                    text = "All (" + totalRows;
                    // Worked example: 3 distinct genres give "All (3 genres)" and 1 gives "All (1
                    // genre)". The count is taken before the "All" row is inserted, so that row
                    // never counts itself.
                    if (totalRows > 1) {
                        text = text + " genres";
                    }
                    else {
						text = text + " genre";
                    }
                    text = text + ")";
                    row2 = dTable.NewRow();
                    row2["genre"] = text;
                    dTable.Rows.InsertAt(row2, 0);

                    // Bind again
                    this.dataGridViewIPodGenres.DataSource = dTable;

                    // Rebinding resets the selection. Row 0 is reselected so the list shows "All",
                    // and the next call treats this list as unfiltered.
                    if (this.dataGridViewIPodGenres.Rows.Count > 0) {
                        this.dataGridViewIPodGenres.FirstDisplayedScrollingRowIndex = 0;
                        this.dataGridViewIPodGenres.Rows[0].Selected = true;
                    }
                }

                // Artist
                if (!selectedArtist.Equals("") && (this.dataGridViewIPodArtists.SelectedRows.Count > 0 && this.dataGridViewIPodArtists.SelectedRows[0].Index != 0))
                {
                    if (!filter.Equals(""))
                    {
                        filter = filter + " AND ";
                    }
                    filter = filter + "artist = '" + selectedArtist.Replace("'", "''") + "'";
                }
                else
                {
                    // Set artist list filter
                    itemsSortFilter = filter;
                    if (!itemsSortFilter.Equals(""))
                    {
                        itemsSortFilter = itemsSortFilter + " AND ";
                    }
                    itemsSortFilter = itemsSortFilter + "LEN(artist) > 0";

                    // Reload artists
                    dg.daData.Tables[requestedTable].DefaultView.RowFilter = itemsSortFilter;
                    dg.daData.Tables[requestedTable].DefaultView.Sort = "artist";
                    allFields = new string[] { "artist" };
                    dTable = dg.daData.Tables[requestedTable].DefaultView.ToTable(true, allFields);

                    // Count items
                    totalRows = dTable.Rows.Count;

                    // Add first row with total count
                    newText = "All (" + totalRows;
                    if (totalRows > 1) {
                        newText = newText + " artists";
                    }
                    else {
                        newText = newText + " artist";
                    }
                    newText = newText + ")";
                    newRow = dTable.NewRow();
                    newRow["artist"] = newText;
                    dTable.Rows.InsertAt(newRow, 0);

                    // Bind again
                    this.dataGridViewIPodArtists.DataSource = dTable;

                    if (this.dataGridViewIPodArtists.Rows.Count > 0) {
                        this.dataGridViewIPodArtists.FirstDisplayedScrollingRowIndex = 0;
                        this.dataGridViewIPodArtists.Rows[0].Selected = true;
                    }
                }

                // Album
                if (!selectedAlbum.Equals("") && (this.dataGridViewIPodAlbums.SelectedRows.Count > 0 && this.dataGridViewIPodAlbums.SelectedRows[0].Index != 0))
                {
                    if (!filter.Equals(""))
                    {
                        filter = filter + " AND ";
                    }
                    filter = filter + "album = '" + selectedAlbum.Replace("'", "''") + "'";
                }
                else
                {
                    itemsSortFilter = filter;
                    if (!itemsSortFilter.Equals(""))
                    {
                        itemsSortFilter = itemsSortFilter + " AND ";
                    }
                    itemsSortFilter = itemsSortFilter + "LEN(album) > 0";

                    // Reload album
                    dg.daData.Tables[requestedTable].DefaultView.RowFilter = itemsSortFilter;
                    dg.daData.Tables[requestedTable].DefaultView.Sort = "album";
                    allFields3 = new string[] { "album" };
                    dTable = dg.daData.Tables[requestedTable].DefaultView.ToTable(true, allFields3);

                    // Count items
                    totalRows = dTable.Rows.Count;

                    // Add first row with total count
                    newText = "All (" + totalRows;
                    if (totalRows > 1) {
                        newText = newText + " albums";
                    }
                    else {
                        newText = newText + " album";
                    }
                    newText = newText + ")";
                    row = dTable.NewRow();
                    row["album"] = newText;
                    dTable.Rows.InsertAt(row, 0);

                    // Bind again
                    this.dataGridViewIPodAlbums.DataSource = dTable;

                    if (this.dataGridViewIPodAlbums.Rows.Count > 0) {
                        this.dataGridViewIPodAlbums.FirstDisplayedScrollingRowIndex = 0;
                        this.dataGridViewIPodAlbums.Rows[0].Selected = true;
                    }
                }

                // Set filter
                this.dg.daData.Tables[requestedTable].DefaultView.RowFilter = filter;

                // Set sort
                this.dg.daData.Tables[requestedTable].DefaultView.Sort = sortColumn + " " + sortDirection;

                // Get table
                dTable = dg.daData.Tables[requestedTable].DefaultView.ToTable();

                // Couple with DataGridView
                this.dataGridViewIPodItems.AutoGenerateColumns = false;
                // ToTable copies the filtered, sorted view into a new DataTable, so the grid shows
                // a snapshot that later changes to the DefaultView do not alter.
                // AutoGenerateColumns is off so only the grid's own columns appear.
                this.dataGridViewIPodItems.DataSource = dTable;

                // sortColumn and sortDirection go straight into DataView.Sort, for example "name
                // DESC". dGridSortColumn must name a column of dataGridViewIPodItems. Any
                // direction other than "ASC" shows the descending glyph.
                if (sortDirection.Equals("ASC")) {
                    this.dataGridViewIPodItems.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else {
                    this.dataGridViewIPodItems.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }

                // Make everythiong visible/invisible
                this.dataGridViewMessages.Visible = false;
                this.dataGridViewCalls.Visible = false;
                this.dataGridViewNotes.Visible = false;
                this.dataGridViewVoiceMails.Visible = false;
                this.dataGridViewVoiceMemos.Visible = false;
                this.splitContainerNotes.Visible = false;
                this.splitContainerContact.Visible = false;
                this.splitContainerIPod.Visible = true;
                this.iPodColumnBrowserToolStripMenuItem.Enabled = true;

                // Clear selection
                if (this.dataGridViewIPodItems.Rows.Count > 0) {
                    // Leaves no item selected after each reload; skipped for an empty grid.
                    this.dataGridViewIPodItems.FirstDisplayedScrollingRowIndex = 0;
                    this.dataGridViewIPodItems.ClearSelection();
                }

                // Enable SelectionChanged event on the genre, artist and album grids
                this.dataGridViewIPodGenres.SelectionChanged += new System.EventHandler(this.dataGridViews_SelectionChanged);
                this.dataGridViewIPodArtists.SelectionChanged += new System.EventHandler(this.dataGridViews_SelectionChanged);
                this.dataGridViewIPodAlbums.SelectionChanged += new System.EventHandler(this.dataGridViews_SelectionChanged);
            }
        }

        public void display() {
            displayCallBack d = null;
            if (this.InvokeRequired) {
                d = new displayCallBack(this.display);
                this.Invoke(d);
            }
            else {
                // Make window active
                if (this.WindowState == FormWindowState.Minimized) {
                    // Activate alone does not restore a minimized form, so the state is set back
                    // to Normal first.
                    this.WindowState = FormWindowState.Normal;
                }
                this.Activate();
                this.Focus();
            }
        }

        public void setInterfaceForRegistration([MarshalAs(UnmanagedType.U1)] bool isRegistered) {
            object[] args = null;
            setInterfaceForRegistrationCallBack d = null;
            if (this.InvokeRequired) {
                d = new setInterfaceForRegistrationCallBack(this.setInterfaceForRegistration);
                args = new object[] {
                        isRegistered};
                this.Invoke(d, args);
            }
            else {
                // Both branches empty and hide the status label. They differ in its colour and
                // alignment and in whether the buy and serial-key labels are shown.
                if (isRegistered) {
                    this.setStatusDialog("");
                    System.Drawing.Color statusDialogForeColor = System.Drawing.Color.Black;
                    this.toolStripStatusLabelStatusDialog.ForeColor = statusDialogForeColor;
                    this.toolStripStatusLabelStatusDialog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    this.toolStripStatusLabelBuyDiskAid.Visible = false;
                    this.toolStripStatusLabelEnterSerialKey.Visible = false;
                    this.toolStripStatusLabelStatusDialog.Visible = false;
                }
                else {
                    this.setStatusDialog("");
                    System.Drawing.Color statusDialogForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabelStatusDialog.ForeColor = statusDialogForeColor;
                    this.toolStripStatusLabelStatusDialog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.toolStripStatusLabelBuyDiskAid.Visible = true;
                    this.toolStripStatusLabelEnterSerialKey.Visible = true;
                    this.toolStripStatusLabelStatusDialog.Visible = false;
                }
            }
        }
        
        /// <summary>
        /// Scans drives on a background thread so the UI thread is not held up. IsBackground keeps
        /// this thread from holding the process open on exit.
        /// </summary>
        public void getLogicalDrives() {
            System.Threading.Thread myThread = null;
            System.Threading.ThreadStart myThreadJob = null;
            myThreadJob = new System.Threading.ThreadStart(this.getLogicalDrivesThreaded);
            myThread = new System.Threading.Thread(myThreadJob);
            myThread.IsBackground = true;
            myThread.Start();
        }
        
        /// <summary>
        /// Keeps dg.logicalDrives and fileSystemWatchers in step. Both are indexed by drive letter,
        /// A at 0 through Z at 25, out of 100 slots. A drive is tracked only if it is fixed or
        /// removable, exists, and is not A: or B:. Any other drive clears its slot.
        /// </summary>
        public void getLogicalDrivesThreaded() {
            int i = 0;
            System.IO.FileSystemWatcher watcher = null;
            string ld = null;
            System.Exception exc = null;
            string[] drives = null;
            System.IO.DriveInfo dsk = null;
            int slot = 0;
            if ((this.dg.logicalDrives == null)) {
                this.dg.logicalDrives = new string[100];
            }
            
            if ((this.fileSystemWatchers == null)) {
                this.fileSystemWatchers = new System.IO.FileSystemWatcher[100];
            }
            
            drives = System.Environment.GetLogicalDrives();
            for (i = 0; (i < drives.Length); i = (i + 1)) {
                ld = drives[i];
                dsk = new System.IO.DriveInfo(ld);
                // For example, "C:\" gives slot 2.
                slot = (char.ToUpperInvariant(ld[0]) - 'A');
                if (!ld.Equals("A:\\") && !ld.Equals("B:\\")
                    && ((dsk.DriveType == System.IO.DriveType.Fixed) || (dsk.DriveType == System.IO.DriveType.Removable))
                    && System.IO.Directory.Exists(ld)) {
                    // A drive that is already tracked keeps its watcher, so repeated scans do not
                    // stack watchers on one drive.
                    if ((System.Array.IndexOf<string>(this.dg.logicalDrives, ld) == -1)) {
                        this.dg.logicalDrives[slot] = ld;
                        try {
                            // Watches the whole drive, subdirectories included, for file-name
                            // changes on entries named diskaid-drop.
                            watcher = new System.IO.FileSystemWatcher(ld, "diskaid-drop");
                            watcher.NotifyFilter = System.IO.NotifyFilters.FileName;
                            watcher.IncludeSubdirectories = true;
                            // The watcher raises its events on another thread; SynchronizingObject
                            // makes them arrive on this form's UI thread.
                            watcher.SynchronizingObject = this;
                            watcher.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
                            watcher.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
                            watcher.EnableRaisingEvents = true;
                            this.fileSystemWatchers[slot] = watcher;
                        }
                        catch (System.Exception __exception) {
                            exc = __exception;
                            // On failure the slot is cleared, so the drive is not treated as
                            // tracked and the next scan tries again.
                            this.dg.logicalDrives[slot] = null;
                            this.dg.errorOccured("Create File System Watchers failed.", "", "getLogicalDrivesThreaded", ((exc.Message + ", StackTrace : ") 
                                            + exc.StackTrace), true, false);
                        }
                    }
                }
                else {
                    if ((this.dg.logicalDrives[slot] != null)) {
                        this.dg.logicalDrives[slot] = null;
                    }
                    
                    if ((this.fileSystemWatchers[slot] != null)) {
                        this.fileSystemWatchers[slot].Dispose();
                        this.fileSystemWatchers[slot] = null;
                    }
                }
            }
            
            // Second pass: drives that were tracked but no longer appear in GetLogicalDrives are
            // dropped and their watchers disposed.
            for (i = 0; (i < this.dg.logicalDrives.Length); i = (i + 1)) {
                if ((this.dg.logicalDrives[i] != null) && (System.Array.IndexOf<string>(drives, this.dg.logicalDrives[i]) == -1)) {
                    this.dg.logicalDrives[i] = null;
                    if ((this.fileSystemWatchers[i] != null)) {
                        this.fileSystemWatchers[i].Dispose();
                        this.fileSystemWatchers[i] = null;
                    }
                }
            }
        }
        
        public void copyTextToClipboard(string text) {
            object[] args = null;
            copyTextToClipboardCallBack d = null;
            if (this.InvokeRequired) {
                d = new copyTextToClipboardCallBack(this.copyTextToClipboard);
                args = new object[] {
                        text};
                this.Invoke(d, args);
            }
            else {
                // Clipboard.SetText must run on the UI thread, which the Invoke above provides. It
                // throws on a null or empty string.
                System.Windows.Forms.Clipboard.SetText(text);
            }
        }
        
        private void saveWindowSettingsAndDispose() {
            System.Exception exc = null;
            try {
                // DesktopBounds holds the real window geometry only in the Normal state. For a
                // maximized or minimized window, zeros are stored instead.
                if ((this.WindowState == System.Windows.Forms.FormWindowState.Normal)) {
                    this.dg.daSettings.setSetting("windowPositionX", this.DesktopBounds.X);
                    this.dg.daSettings.setSetting("windowPositionY", this.DesktopBounds.Y);
                    this.dg.daSettings.setSetting("windowSizeWidth", this.DesktopBounds.Width);
                    this.dg.daSettings.setSetting("windowSizeHeight", this.DesktopBounds.Height);
                }
                else {
                    this.dg.daSettings.setSetting("windowPositionX", 0d);
                    this.dg.daSettings.setSetting("windowPositionY", 0d);
                    this.dg.daSettings.setSetting("windowSizeWidth", 0d);
                    this.dg.daSettings.setSetting("windowSizeHeight", 0d);
                }
                
                // The settings are written before dg is disposed because they are reached through
                // dg.
                if ((this.dg != null)) {
                    ((System.IDisposable)(this.dg)).Dispose();
                }
            }
            catch (System.Exception __exception) {
                exc = __exception;
                this.dg.errorOccured("DiskAid Close", "", "DiskAid Close", exc.Message, true, false);
            }
            
            // components is disposed outside the try, so this runs even when saving settings or
            // disposing dg throws.
            if ((this.components != null)) {
                this.components.Dispose();
            }
        }
        
        private void runAfterSarting() {
            System.Exception exc = null;
            try {
                // The update check and the online registration check both run only when
                // registrationWin is null.
                if (((bool)this.dg.daSettings.getSetting("automaticalyCheckForUpdates")) 
                    && (this.registrationWin == null)) {
                    this.dg.productChecker.checkVersion(false);
                }
                
                if ((this.registrationWin == null)) {
                    this.dg.productChecker.checkRegistrationOnline(false, this.dg.daSettings.getSetting("activationEmail").ToString(), this.dg.daSettings.getSetting("registrationKey").ToString());
                }
                
                this.dg.iPod.connectToIPodService();
                // The news screen shows at most once per run. It needs a URL from the server that
                // differs from the one stored under showDiskAidMessage2. Conditions are checked
                // left to right, so Module1.bte() is called only when the earlier ones hold.
                if (!this.welcomeMessageAlreadyShown && !this.dg.productChecker.serverResponseMessageScreenURL.Equals("") && !this.dg.daSettings.getSetting("showDiskAidMessage2").ToString().Equals(this.dg.productChecker.serverResponseMessageScreenURL) && Module1.bte()) {
                    // welcomeMessageCurrentlyDisplayed is true only while showCommonDialog runs.
                    this.welcomeMessageCurrentlyDisplayed = true;
                    if (this.dg.productChecker.daActivated) {
                        this.showCommonDialog(0x280, 0x1d5, "", this.dg.productChecker.serverResponseMessageScreenURL, "DiskAid News", null, "Close this window", null, null, null, "Show this at startup", true, MainWindow.MessageBoxAboutScreenType.REMOTE_SCREEN, null);
                        // Storing the URL keeps this same news from showing on later startups; a
                        // different URL from the server shows again.
                        if (!this.dialogDoNotShowAgain) {
                            this.dg.daSettings.setSetting("showDiskAidMessage2", this.dg.productChecker.serverResponseMessageScreenURL);
                        }
                    }
                    else {
                        // Without activation no checkbox is offered and the URL is not stored, so
                        // the same news reappears at each startup.
                        this.showCommonDialog(0x280, 0x1d5, "", this.dg.productChecker.serverResponseMessageScreenURL, "DiskAid News", null, "Close this window", null, null, null, null, false, MainWindow.MessageBoxAboutScreenType.REMOTE_SCREEN, null);
                    }
                    
                    this.welcomeMessageCurrentlyDisplayed = false;
                    this.welcomeMessageAlreadyShown = true;
                }
                else if (!this.welcomeMessageAlreadyShown && ((bool)this.dg.daSettings.getSetting(("showWelcomeMessage" + 5.43)))) {
                    // Reached only when the news screen was not shown. The setting key is built by
                    // formatting 5.43 as text. The write below builds the key the same way, so
                    // both name the same setting.
                    this.welcomeMessageCurrentlyDisplayed = true;
                    this.showCommonDialog(0x280, 0x1d5, (this.dg.appFolder + "\\html\\welcome-screen_pc.html"), "http://www.vendor.example/special-pages/diskaid-welcome-screen-pc", "Welcome to DiskAid", null, "Close this window", null, null, null, "Show this at startup", true, MainWindow.MessageBoxAboutScreenType.REMOTE_SCREEN, null);
                    this.welcomeMessageCurrentlyDisplayed = false;
                    this.welcomeMessageAlreadyShown = true;
                    // Once this setting is stored as false, the welcome screen is skipped on later
                    // startups.
                    if (!this.dialogDoNotShowAgain) {
                        this.dg.daSettings.setSetting(("showWelcomeMessage" + 5.43), false);
                    }
                }
            }
            catch (System.Exception __exception) {
                exc = __exception;
                this.dg.errorOccured("Run After Starting", "An error occured during DiskAid startup.", "Run after starting", ((exc.Message + ", StackTrace : ") + exc.StackTrace), true, true);
            }
        }
    }
}
