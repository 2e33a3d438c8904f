/*
 * Wires the form's event handlers and fills the places tree and the folder tree from the DataSet
 * tables held by dg. Shortcuts are kept as XML at dg.shortcutsFilePath: saveShortcuts writes the
 * table, then reloadShortcuts clears the tree branch and addShortcutsToTree reads the file back
 * and rebuilds it. Dragging out hands the shell a single placeholder path in dg.tmpFolder.
 * Dragging in runs doDragIn on a background thread held in dg.daThread, which copies or moves the
 * items and then rebuilds the destination branch of the folder tree. The image list helpers
 * re-enter themselves on the UI thread through Invoke when called from another thread.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace DiskAid
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Subscribes every handler; run it once, because each call adds another subscription and
		/// each handler would then fire once per call. The grids do not all get the same events:
		/// only contacts, notes and the three media filter grids get SelectionChanged, only the
		/// three filter grids skip double click, mouse and binding events, and the messages grid
		/// gets no BindingComplete.
		/// </summary>
		private void buildControls ()
		{
			// The sorter is stored in a field as well as set on the list view, so the same
			// instance stays reachable after this method returns.
			listViewSorter = new ListViewColumnSorter ();
			this.listViewItems.ListViewItemSorter = listViewSorter;
			
			this.listViewItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler (listViewItems_ColumnClick);
			
			this.dataGridViewContacts.SelectionChanged += new System.EventHandler (this.dataGridViews_SelectionChanged);
			this.dataGridViewNotes.SelectionChanged += new System.EventHandler (this.dataGridViews_SelectionChanged);
			this.dataGridViewIPodGenres.SelectionChanged += new System.EventHandler (this.dataGridViews_SelectionChanged);
			this.dataGridViewIPodArtists.SelectionChanged += new System.EventHandler (this.dataGridViews_SelectionChanged);
			this.dataGridViewIPodAlbums.SelectionChanged += new System.EventHandler (this.dataGridViews_SelectionChanged);
			
			this.dataGridViewContacts.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewCalls.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewNotes.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewVoiceMails.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewVoiceMemos.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewMessages.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewIPodItems.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewIPodGenres.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewIPodArtists.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			this.dataGridViewIPodAlbums.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler (this.dataGridViews_HeaderClick);
			
			this.dataGridViewContacts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dataGridViews_DoubleClick);
			this.dataGridViewCalls.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dataGridViews_DoubleClick);
			this.dataGridViewNotes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dataGridViews_DoubleClick);
			this.dataGridViewVoiceMails.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dataGridViews_DoubleClick);
			this.dataGridViewVoiceMemos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dataGridViews_DoubleClick);
			this.dataGridViewMessages.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dataGridViews_DoubleClick);
			this.dataGridViewIPodItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dataGridViews_DoubleClick);
			
			this.dataGridViewContacts.DataBindingComplete += new DataGridViewBindingCompleteEventHandler (this.dataGridViews_BindingComplete);
			this.dataGridViewCalls.DataBindingComplete += new DataGridViewBindingCompleteEventHandler (this.dataGridViews_BindingComplete);
			this.dataGridViewNotes.DataBindingComplete += new DataGridViewBindingCompleteEventHandler (this.dataGridViews_BindingComplete);
			this.dataGridViewVoiceMails.DataBindingComplete += new DataGridViewBindingCompleteEventHandler (this.dataGridViews_BindingComplete);
			this.dataGridViewVoiceMemos.DataBindingComplete += new DataGridViewBindingCompleteEventHandler (this.dataGridViews_BindingComplete);
			this.dataGridViewIPodItems.DataBindingComplete += new DataGridViewBindingCompleteEventHandler (this.dataGridViews_BindingComplete);
			
			this.dataGridViewContacts.MouseDown += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseDown);
			this.dataGridViewCalls.MouseDown += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseDown);
			this.dataGridViewNotes.MouseDown += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseDown);
			this.dataGridViewVoiceMails.MouseDown += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseDown);
			this.dataGridViewVoiceMemos.MouseDown += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseDown);
			this.dataGridViewMessages.MouseDown += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseDown);
			this.dataGridViewIPodItems.MouseDown += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseDown);
			
			this.dataGridViewContacts.MouseUp += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseUp);
			this.dataGridViewCalls.MouseUp += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseUp);
			this.dataGridViewNotes.MouseUp += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseUp);
			this.dataGridViewVoiceMails.MouseUp += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseUp);
			this.dataGridViewVoiceMemos.MouseUp += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseUp);
			this.dataGridViewMessages.MouseUp += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseUp);
			this.dataGridViewIPodItems.MouseUp += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseUp);
			
			this.dataGridViewContacts.MouseMove += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseMove);
			this.dataGridViewCalls.MouseMove += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseMove);
			this.dataGridViewNotes.MouseMove += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseMove);
			this.dataGridViewVoiceMails.MouseMove += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseMove);
			this.dataGridViewVoiceMemos.MouseMove += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseMove);
			this.dataGridViewMessages.MouseMove += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseMove);
			this.dataGridViewIPodItems.MouseMove += new System.Windows.Forms.MouseEventHandler (this.dataGridViews_MouseMove);
			
			this.dataGridViewContacts.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewCalls.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewNotes.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewVoiceMails.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewVoiceMemos.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewMessages.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewIPodItems.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewIPodGenres.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewIPodArtists.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			this.dataGridViewIPodAlbums.KeyDown += new System.Windows.Forms.KeyEventHandler (this.dataGridViews_KeyDown);
			
			// Hooked to KeyUp rather than TextChanged, so the search handler runs on every key
			// release, including keys such as arrows that do not change the text.
			this.toolStripTextBoxSearch.KeyUp += new System.Windows.Forms.KeyEventHandler (this.toolStripTextBoxSearch_TextChanged);
			
			// Each column handler is shared by a pair of menu items (the plain one and the one
			// ending in 1), so both menus act identically.
			this.titleToolStripMenuItem.Click += new System.EventHandler (this.titleToolStripMenuItem_Click);
			this.titleToolStripMenuItem1.Click += new System.EventHandler (this.titleToolStripMenuItem_Click);
			this.artistToolStripMenuItem.Click += new System.EventHandler (this.artistToolStripMenuItem_Click);
			this.artistToolStripMenuItem1.Click += new System.EventHandler (this.artistToolStripMenuItem_Click);
			this.albumToolStripMenuItem.Click += new System.EventHandler (this.albumToolStripMenuItem_Click);
			this.albumToolStripMenuItem1.Click += new System.EventHandler (this.albumToolStripMenuItem_Click);
			this.genreToolStripMenuItem.Click += new System.EventHandler (this.genreToolStripMenuItem_Click);
			this.genreToolStripMenuItem1.Click += new System.EventHandler (this.genreToolStripMenuItem_Click);
			this.ratingToolStripMenuItem.Click += new System.EventHandler (this.ratingToolStripMenuItem_Click);
			this.ratingToolStripMenuItem1.Click += new System.EventHandler (this.ratingToolStripMenuItem_Click);
			this.commentToolStripMenuItem.Click += new System.EventHandler (this.commentToolStripMenuItem_Click);
			this.commentToolStripMenuItem1.Click += new System.EventHandler (this.commentToolStripMenuItem_Click);
			this.composerToolStripMenuItem.Click += new System.EventHandler (this.composerToolStripMenuItem_Click);
			this.composerToolStripMenuItem1.Click += new System.EventHandler (this.composerToolStripMenuItem_Click);
			this.dateAddedToolStripMenuItem.Click += new System.EventHandler (this.dateAddedToolStripMenuItem_Click);
			this.dateAddedToolStripMenuItem1.Click += new System.EventHandler (this.dateAddedToolStripMenuItem_Click);
			this.fileTypeToolStripMenuItem.Click += new System.EventHandler (this.fileTypeToolStripMenuItem_Click);
			this.fileTypeToolStripMenuItem1.Click += new System.EventHandler (this.fileTypeToolStripMenuItem_Click);
			this.bPMToolStripMenuItem.Click += new System.EventHandler (this.bPMToolStripMenuItem_Click);
			this.bPMToolStripMenuItem1.Click += new System.EventHandler (this.bPMToolStripMenuItem_Click);
			this.skipCountToolStripMenuItem.Click += new System.EventHandler (this.skipCountToolStripMenuItem_Click);
			this.skipCountToolStripMenuItem1.Click += new System.EventHandler (this.skipCountToolStripMenuItem_Click);
			this.lastSkippedToolStripMenuItem.Click += new System.EventHandler (this.lastSkippedToolStripMenuItem_Click);
			this.lastSkippedToolStripMenuItem1.Click += new System.EventHandler (this.lastSkippedToolStripMenuItem_Click);
			this.lastPlayedToolStripMenuItem.Click += new System.EventHandler (this.lastPlayedToolStripMenuItem_Click);
			this.lastPlayedToolStripMenuItem1.Click += new System.EventHandler (this.lastPlayedToolStripMenuItem_Click);
			this.playCountToolStripMenuItem.Click += new System.EventHandler (this.playCountToolStripMenuItem_Click);
			this.playCountToolStripMenuItem1.Click += new System.EventHandler (this.playCountToolStripMenuItem_Click);
			
			
			// These three check items drive which filter panes refreshMediaFiltersControls shows.
			this.genresToolStripMenuItem.Click += new System.EventHandler (this.genresToolStripMenuItem_Click);
			this.artistsToolStripMenuItem.Click += new System.EventHandler (this.artistsToolStripMenuItem_Click);
			this.albumsToolStripMenuItem.Click += new System.EventHandler (this.albumsToolStripMenuItem_Click);
		}
		
		/// <summary>
		/// Maps the three check states to collapse flags. Example: genres and albums checked,
		/// artists not gives filters1 Panel1 shown, filters1 Panel2 shown (albums is checked),
		/// filters2 Panel1 collapsed, filters2 Panel2 shown, and the outer filter panel shown. With
		/// all three unchecked the whole filter area of splitContainerIPod collapses.
		/// </summary>
		private void refreshMediaFiltersControls ()
		{
			this.splitContainerIPodFilters1.Panel1Collapsed = !genresToolStripMenuItem.Checked;
			this.splitContainerIPodFilters1.Panel2Collapsed = !artistsToolStripMenuItem.Checked && !albumsToolStripMenuItem.Checked;
			this.splitContainerIPodFilters2.Panel1Collapsed = !artistsToolStripMenuItem.Checked;
			this.splitContainerIPodFilters2.Panel2Collapsed = !albumsToolStripMenuItem.Checked;
			this.splitContainerIPod.Panel1Collapsed = !genresToolStripMenuItem.Checked && !artistsToolStripMenuItem.Checked && !albumsToolStripMenuItem.Checked;
			
			// Reloads only once a sort column has been recorded, and passes the stored column and
			// direction back in so the reload keeps the current order.
			if (this.dataGridViewIPodItemsSortColumn != null) {
				this.loadIPodItems (true, true, true, true, this.dataGridViewIPodItemsSortColumn, this.dataGridViewIPodItemsSortDirection, this.dataGridViewIPodItemsDGridSortColumn);
			}			
		}
		
		private void saveShortcuts ()
		{
			// IgnoreSchema writes only row data, so the DeviceShortcuts table must already have
			// its columns defined when addShortcutsToTree reads the file back.
			dg.daShortcuts.WriteXml (dg.shortcutsFilePath, System.Data.XmlWriteMode.IgnoreSchema);
			reloadShortcuts ();
		}
		
		private void reloadShortcuts ()
		{
			// BeginUpdate and EndUpdate suppress redraws while the branch is emptied and refilled;
			// the node is expanded and scrolled into view after painting resumes.
			treePlaces.BeginUpdate ();
			shortcutsNode.Nodes.Clear ();
			addShortcutsToTree ();
			treePlaces.EndUpdate ();
			shortcutsNode.Expand ();
			shortcutsNode.EnsureVisible ();
		}
		
		/// <summary>
		/// Builds one node per installed app under appsNode. The node key and image key are the
		/// bundle id, and the text is the bundle name.
		/// </summary>
		private void addAppsToTree ()
		{		
			string appId = null;
			string appName = null;
			DataRow oDataRow = null;
			DataTable dtApps = null;
			
			// sort by name
			DataView viewApps = dg.daData.Tables["DeviceApps"].DefaultView;
			// Setting Sort on DefaultView also changes the default view that every other user of
			// the table sees; ToTable then copies the rows in sorted order, so the loop walks
			// names alphabetically.
			viewApps.Sort = "bundlename ASC";
			dtApps = viewApps.ToTable ();
			
			int iApps = dtApps.Rows.Count;
			if (iApps > 0) {
				for (int i = 0; i < iApps; i++) {
					oDataRow = dtApps.Rows[i];
					appId = oDataRow["bundleid"].ToString ();
					appName = oDataRow["bundlename"].ToString ();

					// An app icon is used only if a PNG named after the bundle id exists in
					// dg.cacheFolder. It is scaled with bicubic interpolation into a new 16x16
					// bitmap and stored in itemsIcons under the bundle id. Without the file, the
					// node falls back to the folder image.
					if (System.IO.File.Exists (dg.cacheFolder + "\\" + appId + ".png")) {
						System.Drawing.Image imgApp = System.Drawing.Image.FromFile (dg.cacheFolder + "\\" + appId + ".png");
						System.Drawing.Bitmap icoApp = new System.Drawing.Bitmap (16, 16);
						System.Drawing.Graphics iconGraphic = System.Drawing.Graphics.FromImage (icoApp);
						iconGraphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
						iconGraphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						iconGraphic.DrawImage (imgApp, 0, 0, icoApp.Width, icoApp.Height);
						iconGraphic.Dispose ();
						imgApp.Dispose ();
						itemsIcons.Images.Add (appId, icoApp);
						appsNode.Nodes.Add (appId, appName, appId, appId);
					} else {
						appsNode.Nodes.Add (appId, appName, "folder", "folder");
					}
				}
			}
			
			// IndexOfKey returns -1 when no node has that key, so the install entry keyed
			// install-fileapp is added only when neither of these two bundle ids is among the app
			// nodes.
			if (appsNode.Nodes.IndexOfKey ("com.PrivaZa.FileAid") == -1 && appsNode.Nodes.IndexOfKey ("com.PrivaZa.FileAppPro") == -1) {
				appsNode.Nodes.Add ("install-fileapp", "FileApp", "fileapp", "fileapp");
			}
			
		}
		
		/// <summary>
		/// only called on connect / disconnect event
		/// </summary>
		private void refreshPlacesTree ()
		{
			// Does nothing while no device is connected. The selected place's name is captured
			// before buildPlacesTree runs, and placesSelectedNode is then cleared, because the
			// rebuilt tree holds new node objects. Both steps need placesSelectedNode to be
			// non-null on entry.
			if (dg.isDeviceConnected) {
				setStatus ("Loading");
				startProgressBarAsMarquee ();
			
				// The app list is refreshed from the device before the tree is rebuilt.
				if (dg.iOS != null) {
					dg.iOS.getApps ();
				}

				string placeSelectedName = placesSelectedNode.Name;
				buildPlacesTree ();
				placesSelectedNode = null;

				// try to select the place
				if (!selectPlace (placeSelectedName, true)) {
					// If the previous place no longer exists after the rebuild, for example an app
					// that was removed, the first root node is selected instead.
					selectPlace (treePlaces.Nodes[0].Name, true);
				}
			} 
		}
		
		private void addShortcutsToTree ()
		{	
			// delete all lines in the dataset
			dg.daShortcuts.Tables["DeviceShortcuts"].Clear ();
			// ReadXml adds rows to what the table already holds, so the table is cleared first to
			// avoid duplicated shortcuts on every reload. If the file cannot be parsed it is
			// deleted, so later loads start with no shortcuts.
			try {
				if (System.IO.File.Exists (dg.shortcutsFilePath)) {
					dg.daShortcuts.ReadXml (dg.shortcutsFilePath, System.Data.XmlReadMode.IgnoreSchema);
				}
			} catch (Exception) {
				System.IO.File.Delete (dg.shortcutsFilePath);
			}
			
			string shortcutID, shortcutName, shortcutType, shortcutExt;
			DataRow oDataRow = null;

			DataTable dtShortcuts = null;
			
			// sort by name ASC
			DataView viewShortcuts = dg.daShortcuts.Tables["DeviceShortcuts"].DefaultView;
			// Same DefaultView sorting as for apps: the shortcuts are copied out ordered by name,
			// ascending.
			viewShortcuts.Sort = "name ASC";
			dtShortcuts = viewShortcuts.ToTable ();
			

			
			int iShortcuts = dtShortcuts.Rows.Count;
			if (iShortcuts > 0) {
				for (int i = 0; i < iShortcuts; i++) {
					oDataRow = dtShortcuts.Rows[i];
					shortcutID = oDataRow["id"].ToString ();
					shortcutName = oDataRow["name"].ToString ();
					shortcutType = oDataRow["type"].ToString ();
					shortcutExt = oDataRow["ext"].ToString ();
					
					TreeNode shortcutNode = null;
					// The type is compared case-insensitively. A file node uses its extension as
					// image key, and the shell icon for that extension is added to itemsIcons once
					// per extension. If the lookup throws, the node refers to a key with no image.
					// Any type other than file or folder is shown with the symlink image.
					if (shortcutType.ToLower ().Equals ("file")) {
						if (!itemsIcons.Images.ContainsKey (shortcutExt)) {
							try {
								System.Drawing.Icon icon = dg.filesTypes.GetIcon (shortcutExt, RegisteredFilesTypes.ShellIconSize.SmallIcon);
								itemsIcons.Images.Add (shortcutExt, icon);
							} catch (Exception) {
							}
						}
						shortcutNode = shortcutsNode.Nodes.Add (shortcutID, shortcutName, shortcutExt, shortcutExt);
					} else if (shortcutType.ToLower ().Equals ("folder")) {
						shortcutNode = shortcutsNode.Nodes.Add (shortcutID, shortcutName, "folder", "folder");
					} else {		
						shortcutNode = shortcutsNode.Nodes.Add (shortcutID, shortcutName, "symlink", "symlink");
					}
					// Every shortcut node gets the shortcuts context menu, unlike app nodes.
					shortcutNode.ContextMenuStrip = contextMenuShortcuts;
				}
			}
		}		
		
		/// <summary>
		/// draginProgress is true for as long as DoDragDrop blocks, which is until the drop ends. A
		/// drag starts only with selected items or a dataset place; because &amp;&amp; binds
		/// tighter than ||, a dataset place alone is enough. The data handed over is always the one
		/// placeholder path tmpFolder\diskaid-drop, not the selected items themselves.
		/// </summary>
		private void doDrag ()
		{
			try {
				draginProgress = true;
				if (dg.iOS.selectedItems != null && dg.iOS.selectedItems.Length > 0 || selectedPlaceIsDataset == true) {
					string[] files = null;
					DataObject dataobject = null;
					Enum effect = null;
					files = new string[1]{dg.tmpFolder + "\\diskaid-drop"};
					if (files.Length > 0) {
						dataobject = new DataObject (DataFormats.FileDrop, files);
						effect = DoDragDrop (dataobject, DragDropEffects.Copy);
					}
				}
			} catch (Exception e) {
				// Failures are reported through dg.errorOccured. The flag is reset after the
				// catch, so it is cleared on failure as well.
				dg.errorOccured ("Copy to PC", e.Message, "Copy to PC", e.Message + ", StackTrace : " + e.StackTrace, false, false);
			}
			draginProgress = false;
		}
		
		/// <summary>
		/// If a background job in dg.daThread is still alive, the drop is ignored without notice.
		/// The event args go into a field because ThreadStart takes no argument; doDragIn reads
		/// them from there. The thread is a background thread, so it does not keep the process
		/// alive on exit.
		/// </summary>
		private void startThreadDoDragIn (System.Windows.Forms.DragEventArgs e)
		{
			if (dg.daThread != null && dg.daThread.IsAlive) {
				return;
			}
			dragEventArgs = e;
			
			ThreadStart threadJob = new ThreadStart (doDragIn);
			dg.daThread = new Thread (threadJob);
			dg.daThread.IsBackground = true;

			dg.daThread.Start ();
		}

		/// <summary>
		/// Runs on the worker thread. GetData returns null when the drop holds no FileDrop data,
		/// and then nothing happens. When the first dropped path contains dg.tmpFolder, the drop is
		/// taken to be the placeholder from doDrag, so the selection is moved on the device instead
		/// of copied. For example, dropping tmpFolder\diskaid-drop calls moveOnDevice, while
		/// C:\photo.jpg calls copyToDevice.
		/// </summary>
		private void doDragIn ()
		{
			dg.iOS.selectedItemsToCopyToDevice = null;
			dg.iOS.selectedItemsToCopyToDevice = (string[])dragEventArgs.Data.GetData (DataFormats.FileDrop);
			if (dg.iOS.selectedItemsToCopyToDevice != null) {
				if (dg.iOS.selectedItemsToCopyToDevice [0].Contains (dg.tmpFolder)) {
					dg.iOS.moveOnDevice ();
				} else {
					dg.iOS.copyToDevice ();
				}	

				// The destination folder id becomes the single selected item because
				// updateItemsInFolderTree reads selectedItems[0] to find the branch to rebuild.
				dg.iOS.selectedItems = null;
				dg.iOS.selectedItems = new double[1];	   			 
				dg.iOS.selectedItems [0] = dg.iOS.CopyToDeviceDestinationFolderID;

				startThreadUpdateItemsInFolderTree ();
			}
		}
		
		/// <summary>
		/// Recursively adds every folder and symlink whose parentid matches, sorted by name, as a
		/// child of node. Each node is keyed by the row id's string form, which is what Nodes.Find
		/// in updateItemsInFolderTree searches on. The filter string embeds
		/// parentFolderID.ToString(), so a whole-number id such as 42.0 becomes parentid = 42.
		/// </summary>
		private void addItemsToFolderTree (double parentFolderID, TreeNode node)
		{	
			// add subfolders if any
			string folderName;
			DataRow oDataRow = null;
			TreeNode newNode;

			DataRow[] folders = dg.daData.Tables["DeviceFileSystem"].Select ("(type = 'Folder' OR type = 'SymLink') AND parentid = " + parentFolderID.ToString (), "name ASC");
			int iFolders = folders.Length;
			if (iFolders > 0) {
				for (int f = 0; f < iFolders; f++) {
					oDataRow = folders[f];
					int folderID = System.Convert.ToInt32  (oDataRow["id"]);
					folderName = oDataRow["name"].ToString ();
					string folderType = oDataRow["type"].ToString ();
					
					newNode = node.Nodes.Add (folderID.ToString (), folderName, folderType, folderType);
					// Each folder node gets the item context menu, and the recursion goes one
					// level deeper with the new node as parent.
					newNode.ContextMenuStrip = contextMenuItem;
					
					addItemsToFolderTree (folderID, newNode);
				}
			}
		}
		
		/// <summary>
		/// Requires dg.iOS.selectedItems to hold at least one entry, whose first value is taken as
		/// the folder id and also stored as selectedFolderID. Find searches all levels by node key.
		/// The node's children are cleared and rebuilt from the DeviceFileSystem table, and if no
		/// node has that key the tree is left unchanged.
		/// </summary>
		private void updateItemsInFolderTree ()
		{
			TreeNode currentNode = null;
			TreeNode[] nodeGroup = null;
		

			dg.iOS.selectedFolderID = dg.iOS.selectedItems[0];
			// find the new folder object
			nodeGroup = treeFolders.Nodes.Find (dg.iOS.selectedItems[0].ToString (), true);
						
			if (nodeGroup.Length > 0) {
				currentNode = nodeGroup[0];
				treeFolders.BeginUpdate ();
				currentNode.Nodes.Clear ();
				addItemsToFolderTree (dg.iOS.selectedItems[0], currentNode);
				treeFolders.EndUpdate ();

				currentNode.EnsureVisible ();
				if (!currentNode.IsExpanded) {
					currentNode.Expand ();
				}
			}
		}
		
		/// <summary>
		/// Invoke runs the same method on the UI thread and waits for it to finish. The first call
		/// creates 16x16 and 48x48 32-bit lists; later calls only clear them, which requires
		/// LargeImageList to exist whenever SmallImageList does.
		/// </summary>
		private void cleanOrCreateImageLists ()
		{
			if (this.InvokeRequired) {
		        cleanOrCreateImageListsCallBack d = new cleanOrCreateImageListsCallBack (cleanOrCreateImageLists);
		        this.Invoke (d);
		    } else {
				if (listViewItems.SmallImageList != null) {
					listViewItems.SmallImageList.Images.Clear ();
					listViewItems.LargeImageList.Images.Clear ();
				} else {
					// small image list in listview //
					listViewItems.SmallImageList = new ImageList ();
					System.Drawing.Size s = new System.Drawing.Size (16, 16);
					listViewItems.SmallImageList.ImageSize = s;
					listViewItems.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
					
					// large image list in listview //
					listViewItems.LargeImageList = new ImageList ();
					System.Drawing.Size l = new System.Drawing.Size (48, 48);
					listViewItems.LargeImageList.ImageSize = l;
					listViewItems.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;  
				}

				// folder, symlink, file
				listViewItems.SmallImageList.Images.Add (this.imgIconFolder16);
				listViewItems.SmallImageList.Images.Add (this.imgIconSymLink16);
				listViewItems.SmallImageList.Images.Add (this.imgIconFile16);

				listViewItems.LargeImageList.Images.Add (this.imgIconFolder48);
				listViewItems.LargeImageList.Images.Add (this.imgIconSymLink48);
				listViewItems.LargeImageList.Images.Add (this.imgIconFile48);

		    }
		}
		
		/// <summary>
		/// Adds the shell icons for one extension to both list view image lists, keyed by the
		/// extension. Only the small list is checked for the key, so both lists are filled together
		/// or not at all. When called off the UI thread it goes through Invoke, which passes any
		/// exception back to the calling thread.
		/// </summary>
		private void addToImageLists (string ext)
		{
			
			if (this.InvokeRequired) {
		        addToImageListsCallBack d = new addToImageListsCallBack (addToImageLists);
		        this.Invoke (d, new object[] { ext });
		    } else {
				try {
					if (!listViewItems.SmallImageList.Images.ContainsKey (ext)) {
						// small icon
						System.Drawing.Icon iconSmall = dg.filesTypes.GetIcon (ext, RegisteredFilesTypes.ShellIconSize.SmallIcon);
						listViewItems.SmallImageList.Images.Add (ext, iconSmall);

						// max icon
						System.Drawing.Icon iconBig = dg.filesTypes.GetIcon (ext, RegisteredFilesTypes.ShellIconSize.LargeIcon);
						listViewItems.LargeImageList.Images.Add (ext, iconBig);
					}
				} catch (Exception) {
					// A failure in either icon lookup is rethrown as an exception with this fixed
					// message. If the small icon was already added when the large lookup fails,
					// the key exists in the small list only, and later calls skip that extension.
					throw new Exception ("GetIcon failed.");
				}
		    }
		}
	}
}
