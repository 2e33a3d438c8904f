/*
 * Handles the main window's UI events for browsing a device: folder tree, places tree, item list,
 * data grids, menus and timers. Most handlers turn a UI action into the shared selection array
 * dg.iOS.selectedItems, which holds DeviceFileSystem row ids as doubles. They then call a dg or
 * dg.iOS method. Those methods take no selection argument, so this shared state must be set before
 * each call. Shortcut handlers add, rename or delete rows in the DeviceShortcuts table and persist
 * them through saveShortcuts. Two timers poll state: one drives the status dialog and progress
 * bar, the other runs one-time startup work.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace DiskAid
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Records the clicked folder as both the selection and the current folder, then saves its
        /// device path as the lastSelectedFolder setting. While draginProgress is set, the
        /// selection and reload steps are skipped, and the saved path comes from whatever
        /// selectedItems already holds.
        /// </summary>
        private void treeFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DataRow[] array3 = null;
            string text = null;
            DataRow dataRow = null;
            if (!this.draginProgress)
            {
                // Node names hold numeric row ids, and a non-numeric name makes Convert.ToInt32
                // throw FormatException. The array is replaced rather than reused, so any
                // multi-item selection from the list view is dropped.
                this.dg.iOS.selectedItems = null;
                this.dg.iOS.selectedItems = new double[1];
                this.dg.iOS.selectedItems[0] = (double)Convert.ToInt32(e.Node.Name);
                this.dg.iOS.selectedFolderID = this.dg.iOS.selectedItems[0];
                e.Node.EnsureVisible();
                if (!e.Node.IsExpanded)
                {
                    e.Node.Expand();
                }
                // dontReload is a one-shot flag. When it is set, this selection skips the item
                // reload and clears the flag, so the next selection reloads normally.
                if (!this.dg.dontReload)
                {
                    this.startThreadUpdateItemsInFolderTree();
                }
                else
                {
                    this.dg.dontReload = false;
                }
            }
            double id = this.dg.iOS.selectedItems[0];
            // Select takes a filter expression with the id appended as a number, e.g. "id = 42".
            // An id with no matching row leaves the setting unchanged.
            array3 = this.dg.daData.Tables["DeviceFileSystem"].Select("id = " + id.ToString(), "");
            bool flag = array3.Length > 0;
            if (flag)
            {
                dataRow = array3[0];
                text = dataRow["path"].ToString();
                this.dg.daSettings.setSetting("lastSelectedFolder", text);
            }
        }

        private void treeFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Right-click only: finds the node under the mouse and expands it through expandFolder.
        /// selectedItems becomes that node's id, but the tree's selected node does not change.
        /// </summary>
        private void treeFolders_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode treeNode = null;
            bool flag = e.Button == MouseButtons.Right;
            if (flag)
            {
                // Cursor.Position is in screen coordinates, so it is converted to the tree's
                // client space before hit-testing. GetNodeAt returns null over empty space, and
                // then nothing happens.
                Point point = Cursor.Position;
                Point pt = this.treeFolders.PointToClient(point);
                treeNode = this.treeFolders.GetNodeAt(pt);
                bool flag2 = treeNode != null;
                if (flag2)
                {
                    this.dg.iOS.selectedItems = null;
                    this.dg.iOS.selectedItems = new double[1];
                    this.dg.iOS.selectedItems[0] = (double)Convert.ToInt32(treeNode.Name);
                    this.expandFolder(this.dg.iOS.selectedItems[0]);
                }
            }
        }

        /// <summary>
        /// Clears the list view selection first, so the drag carries only the dragged folder. That
        /// folder's id becomes the single selected item before doDrag runs.
        /// </summary>
        private void treeFolders_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode treeNode = null;
            treeNode = (TreeNode)e.Item;
            this.listViewItems.SelectedItems.Clear();
            this.dg.iOS.selectedItems = null;
            this.dg.iOS.selectedItems = new double[1];
            this.dg.iOS.selectedItems[0] = (double)Convert.ToInt32(treeNode.Name);
            this.doDrag();
        }

        /// <summary>
        /// Only FileDrop data is accepted, and it is accepted as a copy; any other data gets no
        /// drop effect. DragOver repeats the check because the effect is evaluated again as the
        /// mouse moves.
        /// </summary>
        private void treeFolders_DragEnter(object sender, DragEventArgs e)
        {
            bool flag = !e.Data.GetDataPresent(DataFormats.FileDrop);
            if (flag)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void treeFolders_DragOver(object sender, DragEventArgs e)
        {
            bool flag = !e.Data.GetDataPresent(DataFormats.FileDrop);
            if (flag)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Picks the device destination folder for dropped files: the node under the drop point, or
        /// the current folder when the drop lands on empty tree space. The destination must be set
        /// before startThreadDoDragIn, which receives only the event args.
        /// </summary>
        private void treeFolders_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode treeNode = null;
            // DragEventArgs X and Y are screen coordinates, hence the PointToClient conversion
            // before GetNodeAt.
            Point pt = new Point(e.X, e.Y);
            Point pt2 = this.treeFolders.PointToClient(pt);
            treeNode = this.treeFolders.GetNodeAt(pt2);
            if (treeNode != null)
            {
                this.dg.iOS.CopyToDeviceDestinationFolderID = (double)Convert.ToInt32(treeNode.Name);
            }
            else
            {
                this.dg.iOS.CopyToDeviceDestinationFolderID = this.dg.iOS.selectedFolderID;
            }
            this.startThreadDoDragIn(e);
        }

        private void btnCopyToPC_Click(object sender, EventArgs e)
        {
            this.dg.copyToPC();
        }

        private void btnCopyFolderToDevice_Click(object sender, EventArgs e)
        {
            this.dg.copyFolderToDevice();
        }

        private void btnDeleteFromDevice_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadDeleteFromDevice();
        }

        private void btnCopyFileToDevice_Click(object sender, EventArgs e)
        {
            this.dg.copyFileToDevice();
        }

        private void toolStripMenu2ItemCopy_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadCopyToPC();
        }

        private void toolStripMenu2ItemOpen_Click(object sender, EventArgs e)
        {
            // A camera roll view with thumbnails lets the file view control run its shell command
            // on its own selection. Every other view opens selectedItems through dg.iOS.
            bool flag = this.selectedPlaceIsCameraRoll && !this.cameraRollWithoutThumbnails;
            if (flag)
            {
                this.cameraRollView.ExecuteCmdForAllSelected(LogicNP.FileViewControl.ShellCommands.ShellExecute);
            }
            else
            {
                this.dg.iOS.startThreadOpen();
            }
        }

        private void toolStripMenu2ItemDelete_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadDeleteFromDevice();
        }

        private void toolStripMenu2ItemRename_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadRename();
        }

        private void toolStripMenu2NewFolder_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadNewFolder();
        }

        /// <summary>
        /// Polls progress on each tick. During a media copy it derives a percentage from the
        /// remaining item count. Otherwise it reads progress from the memory at dg.iOS.mdW. When
        /// that memory shows nothing active, it cycles the status bar so the bar keeps moving.
        /// </summary>
        private unsafe void timerProgressBar_Tick(object sender, EventArgs e)
        {
            StatusDialog statusDialog = null;
            StatusDialog statusDialog2 = null;
            int value;
            string text2 = null;
            string text = null;
            if (this.dg.media.copyInProgess)
            {
                bool flag2 = this.statusWin != null;
                if (flag2)
                {
                    // Example: 100 items in total with 25 remaining gives 75 copied and a label
                    // ending "- 75 of 100 items".
                    long copiedCount = this.dg.media.itemsTotalToCopy - this.dg.media.itemsRemainingsCount;
                    text = this.dg.media.currentStatus + " - " + copiedCount.ToString() + " of " + this.dg.media.itemsTotalToCopy + " items";
                    // A zero total would divide by zero below, so it is caught here. A zero
                    // remaining count also shows 0.
                    bool flag3 = this.dg.media.itemsTotalToCopy == 0L || this.dg.media.itemsRemainingsCount == 0L;
                    if (flag3)
                    {
                        value = 0;
                    }
                    else
                    {
                        // Percent done is 100 minus the remaining count as a percent of the total.
                        // With total 100 and remaining 25: 100 / 100 = 1, 25 / 1 = 25, and 100 -
                        // 25 = 75.
                        value = (int)(100.0 - (float)((float)this.dg.media.itemsRemainingsCount / (float)((float)this.dg.media.itemsTotalToCopy / 100.0)));
                    }
                    statusDialog2 = (StatusDialog)this.statusWin;
                    statusDialog2.setProgressBar(value);
                    statusDialog2.setLabelStatus(text);
                    // The status bar range is shifted up by one. Total 100 with 25 remaining gives
                    // maximum 101 and value 76. The value stays between 1 and the maximum as long
                    // as the remaining count is between 0 and the total.
                    this.setProgressBarMax((int)(this.dg.media.itemsTotalToCopy + 1L));
                    this.setProgressBarValue((int)(this.dg.media.itemsTotalToCopy - this.dg.media.itemsRemainingsCount + 1L));
                }
            }
            else
            {
                // Raw pointer read. A nonzero byte at offset 8 of the block at mdW selects the
                // branch that shows status text and uses the int at offset 36 as the progress
                // value. mdW must point to readable memory of at least 40 bytes on every tick
                // outside a media copy.
                bool flag4 = *((byte*)this.dg.iOS.mdW + 8) != 0;
                if (flag4)
                {
                    text2 = Module1.bto(Module1.bot(this.dg.iOS.mdW));
                    bool flag5 = this.statusWin != null;
                    if (flag5)
                    {
                        statusDialog = (StatusDialog)this.statusWin;
                        statusDialog.setProgressBar(*(int*)((byte*)this.dg.iOS.mdW + 36));
                        statusDialog.setLabelStatus(text2);
                    }
                    this.toolStripProgressBar.Value = *(int*)((byte*)this.dg.iOS.mdW + 36);
                }
                else
                {
                    // With no progress data, the bar steps upward and wraps back to 1 once it
                    // reaches 100, giving continuous motion.
                    bool flag6 = this.toolStripProgressBar.Value >= 100;
                    if (flag6)
                    {
                        this.toolStripProgressBar.Value = 1;
                    }
                    else
                    {
                        this.toolStripProgressBar.PerformStep();
                    }
                }
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.bta("http://www.vendor.example/help/diskaid", this);
        }

        private void aboutDiskAidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the window closes. A form shown modally is not disposed when
            // it closes, so it is disposed explicitly afterwards.
            AboutWindow aboutWindow = null;
            aboutWindow = new AboutWindow();
            aboutWindow.ShowDialog(this);
            IDisposable disposable = aboutWindow;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreferencesWindow preferencesWindow = null;
            preferencesWindow = new PreferencesWindow();
            preferencesWindow.ShowDialog(this);
            IDisposable disposable = preferencesWindow;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dg.productChecker.checkVersion(true);
        }

        private void quitDiskAidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadNewFolder();
        }

        private void goToWwwprivazanetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.bta("http://www.vendor.example", this);
        }

        /// <summary>
        /// Reacts to a watched file whose last path segment is "diskaid-drop". The folder holding
        /// that file becomes the PC copy destination, and the file is deleted. A copy of the
        /// current selection then starts, unless a worker thread is already running.
        /// </summary>
        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            string[] array = null;
            ThreadStart start = null;
            DirectoryInfo directoryInfo = null;
            string[] array2 = null;
            string text = null;
            array = new string[]
            {
                "\\"
            };
            // e.Name is relative to the watched folder and may include subfolders, so only the
            // last backslash-separated segment is compared.
            array2 = e.Name.Split(array, StringSplitOptions.RemoveEmptyEntries);
            text = array2[array2.Length - 1];
            bool flag = text.Equals("diskaid-drop");
            if (flag)
            {
                directoryInfo = new DirectoryInfo(e.FullPath);
                this.dg.copyToPCDestinationFolder = directoryInfo.Parent.FullName;
                this.dg.iOS.doCheckIfItemAlreadyExist = true;
                // Deletion failures are swallowed, so a locked or already removed file does not
                // stop the copy.
                try
                {
                    File.Delete(e.FullPath);
                }
                catch (Exception)
                {
                }
                int wEventId = 134217728;
                int dwItem = 0;
                IntPtr dwItem2 = IntPtr.Zero;
                Module1.SHChangeNotify(wEventId, (uint)dwItem, dwItem2, dwItem2);
                // Only one daThread worker runs at a time. If it is still alive, this event sets
                // the destination but starts no copy.
                bool flag2 = this.dg.daThread != null && this.dg.daThread.IsAlive;
                if (!flag2)
                {
                    // The copy route follows the selected place. Media items go through dg.media,
                    // with its iTunes, library and artist/album folder options cleared and the
                    // destination set. Datasets go through copyDataset. Anything else copies
                    // selectedItems on a new thread.
                    bool flag3 = this.selectedPlaceIsMedia;
                    if (flag3)
                    {
                        this.dg.media.copyToiTunes = false;
                        this.dg.media.copyLibrary = false;
                        this.dg.media.optionCreateFolderArtist = false;
                        this.dg.media.optionCreateFolderAlbum = false;
                        this.dg.media.destinationFolder = this.dg.copyToPCDestinationFolder;
                        this.dg.media.standardCopyStatusDialog = true;
                        this.setStatus("Copying to PC, Please Wait...");
                        this.dg.media.startThreadCopyMediaItems();
                    }
                    else
                    {
                        bool flag4 = this.selectedPlaceIsDataset;
                        if (flag4)
                        {
                            this.dg.dataset.copyDataset(false, this.dg.copyToPCDestinationFolder, false);
                        }
                        else
                        {
                            start = new ThreadStart(this.dg.iOS.copyToPC);
                            this.dg.daThread = new Thread(start);
                            // A background thread does not keep the process alive once the main
                            // window exits.
                            this.dg.daThread.IsBackground = true;
                            this.dg.daThread.Start();
                        }
                    }
                }
            }
        }

        private void toolStripStatusMemoryInfoLink_Click(object sender, EventArgs e)
        {
            Module1.bta("http://www.vendor.example/help/itunes-guides/itunes-free-space", this);
        }

        private void buyLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dg.productChecker.openBuyScreen();
        }

        private void enterSerialKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openRegistrationWindow();
        }

        private void toolStripMenu2ItemGetInfo_Click(object sender, EventArgs e)
        {
            FileInfoWindow fileInfoWindow = null;
            bool flag = this.selectedPlaceIsCameraRoll && !this.cameraRollWithoutThumbnails;
            if (flag)
            {
                this.cameraRollView.ExecuteCmdForAllSelected(LogicNP.FileViewControl.ShellCommands.Properties);
            }
            else
            {
                // The info window opens only when something is selected, and it shows only the
                // first selected id.
                bool flag2 = this.dg.iOS.selectedItems != null && this.dg.iOS.selectedItems.Length > 0;
                if (flag2)
                {
                    fileInfoWindow = new FileInfoWindow(this.dg.iOS.selectedItems[0]);
                    fileInfoWindow.ShowDialog(this);
                    IDisposable disposable = fileInfoWindow;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            this.toolStripMenu2ItemGetInfo_Click(sender, e);
        }

        private void toolStripStatusLabelBuyDiskAid_Click(object sender, EventArgs e)
        {
            this.dg.productChecker.openBuyScreen();
        }

        private void toolStripStatusLabelEnterSerialKey_Click(object sender, EventArgs e)
        {
            this.openRegistrationWindow();
        }

        /// <summary>
        /// Disabling the timer first makes this run once. runAfterSarting then runs on a background
        /// thread, leaving the UI thread free.
        /// </summary>
        private void timerRunAfterStarting_Tick(object sender, EventArgs e)
        {
            ThreadStart start = null;
            Thread thread = null;
            this.timerRunAfterStarting.Enabled = false;
            start = new ThreadStart(this.runAfterSarting);
            thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Renames a place shortcut. It finds the DeviceShortcuts row by the node's numeric name
        /// and prompts with the current name. It saves only when the new name is non-empty and
        /// different.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string text = null;
            string text2 = null;
            DataRow dataRow = null;
            DataRow[] array = null;
            string text3 = null;
            TreeNode treeNode = null;
            treeNode = this.treePlaces.SelectedNode;
            if (treeNode == null)
            {
                return;
            }
            text3 = treeNode.Name;
            double shortcutId;
            // Only numeric node names stand for stored shortcuts. Other place nodes, which
            // have text keys, are never renamed here.
            if (!double.TryParse(text3, out shortcutId))
            {
                return;
            }
            array = this.dg.daShortcuts.Tables["DeviceShortcuts"].Select("id = " + text3, "");
            bool flag = array.Length > 0;
            if (flag)
            {
                dataRow = array[0];
                text = dataRow["name"].ToString();
                // The prompt is placed relative to the window centre: a window at X 100 with width
                // 800 gives 100 + 400 - 179 = 321. Interaction.InputBox returns an empty string
                // when cancelled, and the next check treats that as no change.
                text2 = Interaction.InputBox("Please enter the new name", "Rename", text, this.Location.X + this.Width / 2 - 179, this.Location.Y + this.Height / 2 - 76);
                bool flag2 = !text2.Equals("");
                if (flag2)
                {
                    bool flag3 = !text2.Equals(text);
                    if (flag3)
                    {
                        dataRow["name"] = text2;
                        this.saveShortcuts();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected place's shortcut row and persists the table. The numeric check
        /// keeps the Select filter a valid number comparison. Place nodes with text keys are left
        /// alone.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow[] array = null;
            string text2 = null;
            TreeNode treeNode = null;
            DataRow dataRow = null;
            treeNode = this.treePlaces.SelectedNode;
            bool flag = treeNode == null;
            if (!flag)
            {
                text2 = treeNode.Name;
                double shortcutId;
                if (double.TryParse(text2, out shortcutId))
                {
                    array = this.dg.daShortcuts.Tables["DeviceShortcuts"].Select("id = " + text2, "");
                    bool flag2 = array.Length > 0;
                    if (flag2)
                    {
                        dataRow = array[0];
                        dataRow.Delete();
                        this.saveShortcuts();
                    }
                }
            }
        }

        /// <summary>
        /// Right-click selects the place under the mouse through selectPlaceNode. A click over
        /// empty space does nothing.
        /// </summary>
        private void treePlaces_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode treeNode = null;
            bool flag = e.Button == MouseButtons.Right;
            if (flag)
            {
                Point point = Cursor.Position;
                Point pt = this.treePlaces.PointToClient(point);
                treeNode = this.treePlaces.GetNodeAt(pt);
                bool flag2 = treeNode != null;
                if (flag2)
                {
                    this.selectPlaceNode(treeNode);
                }
            }
        }

        /// <summary>
        /// Resets view state for any place before selectPlace switches the content: hides the web
        /// browser, enables the toolbar and the edit and preferences menus, and disables undo.
        /// </summary>
        private void treePlaces_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.undoToolStripMenuItem.Enabled = false;
            this.webBrowser.Visible = false;
            this.toolStripToolBar.Enabled = true;
            this.editToolStripMenuItem.Enabled = true;
            this.preferencesToolStripMenuItem.Enabled = true;
            this.selectPlace(e.Node.Name, true);
        }

        private void treePlaces_DragEnter(object sender, DragEventArgs e)
        {
            // Dataset places never accept drops. Other places accept FileDrop data as a copy.
            bool flag = !this.selectedPlaceIsDataset && e.Data.GetDataPresent(DataFormats.FileDrop);
            if (flag)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void treePlaces_DragOver(object sender, DragEventArgs e)
        {
            bool flag = !this.selectedPlaceIsDataset && e.Data.GetDataPresent(DataFormats.FileDrop);
            if (flag)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Dropping on the places tree turns each selected device item into a new DeviceShortcuts
        /// row under the currently selected place. Each row copies the item's path, name, type and
        /// ext. The dropped data is not read; the rows come from selectedItems. Ids with no
        /// DeviceFileSystem row are skipped.
        /// </summary>
        private void treePlaces_DragDrop(object sender, DragEventArgs e)
        {
            DataRow dataRow;
            int i;
            DataRow[] array = null;
            dataRow = null;
            string text;
            string text2;
            string text3;
            string text4;
            string text5 = null;
            text4 = null;
            text3 = null;
            text2 = null;
            text = null;
            bool flag = !this.selectedPlaceIsDataset;
            if (flag)
            {
                bool flag2 = this.dg.iOS.selectedItems != null && this.dg.iOS.selectedItems.Length > 0;
                if (flag2)
                {
                    for (i = 0; i < this.dg.iOS.selectedItems.Length; i++)
                    {
                        double id = this.dg.iOS.selectedItems[i];
                        array = this.dg.daData.Tables["DeviceFileSystem"].Select("id = " + id.ToString(), "");
                        bool flag3 = array.Length > 0;
                        if (flag3)
                        {
                            dataRow = array[0];
                            text5 = this.placesSelectedNode.Name;
                            text = dataRow["path"].ToString();
                            text2 = dataRow["name"].ToString();
                            text3 = dataRow["type"].ToString();
                            text4 = dataRow["ext"].ToString();
                            dataRow = this.dg.daShortcuts.Tables["DeviceShortcuts"].NewRow();
                            dataRow["place"] = text5;
                            dataRow["name"] = text2;
                            dataRow["path"] = text;
                            dataRow["type"] = text3;
                            dataRow["ext"] = text4;
                            this.dg.daShortcuts.Tables["DeviceShortcuts"].Rows.Add(dataRow);
                        }
                        // saveShortcuts runs once per selected id, after that id's row is added or
                        // skipped.
                        this.saveShortcuts();
                    }
                }
            }
        }

        /// <summary>
        /// For each selected item, prompts for a shortcut name, defaulting to the item's name, and
        /// adds a shortcut row under the current place. An empty or cancelled answer skips that
        /// item. With three items selected, three prompts appear in order.
        /// </summary>
        private void toolStripMenuItemShortcuts_Click(object sender, EventArgs e)
        {
            DataRow dataRow;
            int i;
            string text3;
            DataRow[] array2 = null;
            dataRow = null;
            string text;
            string text4 = null;
            string text5, text6, text7;
            text7 = null;
            text6 = null;
            text5 = null;
            text4 = null;
            text3 = null;
            dataRow = null;
            bool flag = this.dg.iOS.selectedItems != null && this.dg.iOS.selectedItems.Length > 0;
            if (flag)
            {
                for (i = 0; i < this.dg.iOS.selectedItems.Length; i++)
                {
                    double id = this.dg.iOS.selectedItems[i];
                    array2 = this.dg.daData.Tables["DeviceFileSystem"].Select("id = " + id.ToString(), "");
                    bool flag2 = array2.Length > 0;
                    if (flag2)
                    {
                        dataRow = array2[0];
                        text7 = this.placesSelectedNode.Name;
                        text6 = dataRow["path"].ToString();
                        text5 = dataRow["name"].ToString();
                        text4 = dataRow["type"].ToString();
                        text3 = dataRow["ext"].ToString();
                        text = Interaction.InputBox("Please choose a Shortcut name :", "Add to Shortcuts", text5, this.Location.X + this.Width / 2 - 179, this.Location.Y + this.Height / 2 - 76);
                        bool flag3 = !text.Equals("");
                        if (flag3)
                        {
                            dataRow = this.dg.daShortcuts.Tables["DeviceShortcuts"].NewRow();
                            dataRow["place"] = text7;
                            dataRow["name"] = text;
                            dataRow["path"] = text6;
                            dataRow["type"] = text4;
                            dataRow["ext"] = text3;
                            this.dg.daShortcuts.Tables["DeviceShortcuts"].Rows.Add(dataRow);
                        }
                    }
                    this.saveShortcuts();
                }
            }
        }

        /// <summary>
        /// Double-clicking an item makes it the only selection and opens it. A double-click on
        /// empty space, where GetItemAt returns null, does nothing.
        /// </summary>
        private void listViewItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem listViewItem = null;
            listViewItem = this.listViewItems.GetItemAt(e.X, e.Y);
            bool flag = listViewItem != null;
            if (flag)
            {
                this.dg.iOS.selectedItems = null;
                this.dg.iOS.selectedItems = new double[1];
                this.dg.iOS.selectedItems[0] = (double)Convert.ToInt32(listViewItem.Name);
                this.dg.iOS.startThreadOpen();
            }
        }

        /// <summary>
        /// Rebuilds selectedItems from the list view's selection. With items selected it holds
        /// their ids and enables Open. With none selected it falls back to the current folder id,
        /// so later commands act on that folder, and Open is disabled. Neither argument is read, so
        /// other handlers call this with nulls.
        /// </summary>
        private void listViewItems_MouseUp(object sender, MouseEventArgs e)
        {
            this.dg.iOS.selectedItems = null;
            bool flag = this.listViewItems.SelectedItems.Count > 0;
            if (flag)
            {
                this.dg.iOS.selectedItems = new double[this.listViewItems.SelectedItems.Count];
                for (int num = 0; num < this.listViewItems.SelectedItems.Count; num++)
                {
                    this.dg.iOS.selectedItems[num] = (double)Convert.ToInt32(this.listViewItems.SelectedItems[num].Name);
                }
                this.openToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.dg.iOS.selectedItems = new double[1];
                this.dg.iOS.selectedItems[0] = this.dg.iOS.selectedFolderID;
                this.openToolStripMenuItem.Enabled = false;
            }
        }

        private void listViewItems_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Copies the list selection into selectedItems before doDrag, so the drag uses what is
            // selected now.
            this.listViewItems_MouseUp(null, null);
            this.doDrag();
        }

        private void listViewItems_DragOver(object sender, DragEventArgs e)
        {
            bool flag = !e.Data.GetDataPresent(DataFormats.FileDrop);
            if (flag)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// The target folder depends on what lies under the cursor. A folder or symlink item
        /// receives the files itself. A file item sends them to its parent folder. Empty space uses
        /// the current folder. Drops that are not FileDrop data with a Copy effect are ignored.
        /// </summary>
        private void listViewItems_DragDrop(object sender, DragEventArgs e)
        {
            bool flag = !e.Data.GetDataPresent(DataFormats.FileDrop) || e.Effect != DragDropEffects.Copy;
            if (!flag)
            {
                Point pt = new Point(e.X, e.Y);
                Point pt2 = this.listViewItems.PointToClient(pt);
                ListViewItem expression = this.listViewItems.GetItemAt(pt2.X, pt2.Y);
                bool flag2 = expression != null;
                if (flag2)
                {
                    // The item's Name is its row id and goes into the filter unquoted. If no row
                    // matches, the destination keeps its previous value but the drag-in still
                    // starts.
                    DataRow[] array = this.dg.daData.Tables["DeviceFileSystem"].Select("id = " + expression.Name, "");
                    bool flag3 = array.Length > 0;
                    if (flag3)
                    {
                        string text = array[0]["type"].ToString();
                        bool flag4 = text.Equals("folder") || text.Equals("symlink");
                        if (flag4)
                        {
                            this.dg.iOS.CopyToDeviceDestinationFolderID = (double)Convert.ToInt32(array[0]["id"]);
                        }
                        else
                        {
                            this.dg.iOS.CopyToDeviceDestinationFolderID = (double)Convert.ToInt32(array[0]["parentid"]);
                        }
                    }
                }
                else
                {
                    this.dg.iOS.CopyToDeviceDestinationFolderID = this.dg.iOS.selectedFolderID;
                }
                this.startThreadDoDragIn(e);
            }
        }

        /// <summary>
        /// ListView passes a null Label when editing ends without a change, so nothing is renamed.
        /// An empty label cancels the edit and keeps the old text. Only a non-empty label starts
        /// the rename.
        /// </summary>
        private void listViewItems_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // The edited item becomes the only selection, because startThreadRename takes no item
            // argument.
            this.listViewItems.SelectedItems.Clear();
            this.dg.iOS.selectedItems = null;
            this.dg.iOS.selectedItems = new double[1];
            this.dg.iOS.selectedItems[0] = (double)Convert.ToInt32(this.listViewItems.Items[e.Item].Name);
            bool flag = e.Label != null && !e.Label.Equals("");
            if (flag)
            {
                this.dg.iOS.itemNewName = e.Label;
                this.dg.iOS.startThreadRename();
            }
            else
            {
                bool flag2 = e.Label != null && e.Label.Equals("");
                if (flag2)
                {
                    e.CancelEdit = true;
                }
            }
        }

        private void timerGetLogicalDrives_Tick(object sender, EventArgs e)
        {
            this.getLogicalDrives();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dg.iOS.undoAction();
        }

        /// <summary>
        /// Select All acts on the view for the current place: the camera roll, the media grid, the
        /// dataset grid matching the place node's name, or otherwise every list item. Dataset names
        /// not listed here select nothing.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string text = null;
            bool flag = this.selectedPlaceIsCameraRoll;
            if (flag)
            {
                this.cameraRollView.SelectItems(LogicNP.FileViewControl.SelectTypes.All);
            }
            else
            {
                bool flag2 = this.selectedPlaceIsMedia;
                if (flag2)
                {
                    this.dataGridViewIPodItems.SelectAll();
                }
                else
                {
                    bool flag3 = this.selectedPlaceIsDataset;
                    if (flag3)
                    {
                        text = this.placesSelectedNode.Name;
                        if (text.Equals("messages"))
                        {
                            this.dataGridViewMessages.SelectAll();
                        }
                        else
                        {
                            if (text.Equals("contacts"))
                            {
                                this.dataGridViewContacts.SelectAll();
                            }
                            else
                            {
                                if (text.Equals("call-history"))
                                {
                                    this.dataGridViewCalls.SelectAll();
                                }
                                else
                                {
                                    if (text.Equals("notes"))
                                    {
                                        this.dataGridViewNotes.SelectAll();
                                    }
                                    else
                                    {
                                        if (text.Equals("voicemail"))
                                        {
                                            this.dataGridViewVoiceMails.SelectAll();
                                        }
                                        else
                                        {
                                            bool flag4 = text.Equals("voice-memos");
                                            if (flag4)
                                            {
                                                this.dataGridViewVoiceMemos.SelectAll();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.listViewItems.Items.Count; i++)
                        {
                            this.listViewItems.Items[i].Selected = true;
                        }
                        // Selecting items in code raises no mouse event, so MouseUp is called
                        // directly to copy the new selection into selectedItems.
                        this.listViewItems_MouseUp(null, null);
                    }
                }
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadDeleteFromDevice();
        }

        private void createFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadNewFolder();
        }

        private void renameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.dg.iOS.startThreadRename();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripMenu2ItemOpen_Click(sender, e);
        }

        private void copyToPCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dg.copyToPC();
        }

        private void getInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripMenu2ItemGetInfo_Click(sender, e);
        }

        private void addToShortcutsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripMenuItemShortcuts_Click(sender, e);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dg.refreshAll();
        }

        /// <summary>
        /// Flips the menu check and stores it as showToolbar. It then reads the stored value back
        /// to decide the layout: false collapses the toolbar panel, true shows it.
        /// </summary>
        private void showToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // b is 1 when the item was unchecked, so it holds the new checked state.
            byte b = (byte)((!this.showToolbarToolStripMenuItem.Checked) ? 1 : 0);
            this.showToolbarToolStripMenuItem.Checked = (b != 0);
            this.dg.daSettings.setSetting("showToolbar", this.showToolbarToolStripMenuItem.Checked);
            bool flag = (bool)this.dg.daSettings.getSetting("showToolbar");
            b = (byte)((!flag) ? 1 : 0);
            this.splitContainerControls.Panel1Collapsed = (b != 0);
        }

        private void showLeftNavigationPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte b = (byte)((!this.showLeftNavigationPaneToolStripMenuItem.Checked) ? 1 : 0);
            this.showLeftNavigationPaneToolStripMenuItem.Checked = (b != 0);
            this.dg.daSettings.setSetting("showLeftPane", this.showLeftNavigationPaneToolStripMenuItem.Checked);
            bool flag = (bool)this.dg.daSettings.getSetting("showLeftPane");
            b = (byte)((!flag) ? 1 : 0);
            this.splitContainerLeftAndRightPane.Panel1Collapsed = (b != 0);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.dg.refreshAll();
        }

        /// <summary>
        /// One handler serves several grids and dispatches on the sender's Name. The notes grid
        /// reloads the note. The three iPod browse grids reload items with differing flags. The
        /// contacts grid reloads data that depends on the current place.
        /// </summary>
        private void dataGridViews_SelectionChanged(object sender, EventArgs e)
        {
            string text2;
            DataGridView dataGridView = null;
            text2 = null;
            string text = text2 = null;
            dataGridView = (DataGridView)sender;
            text = dataGridView.Name;
            bool flag = text.Equals("dataGridViewContacts");
            if (!flag)
            {
                bool flag2 = text.Equals("dataGridViewNotes");
                if (flag2)
                {
                    this.loadNote();
                }
                else
                {
                    bool flag3 = text.Equals("dataGridViewIPodGenres");
                    if (flag3)
                    {
                        this.loadIPodItems(false, false, true, true, this.dataGridViewIPodItemsSortColumn, this.dataGridViewIPodItemsSortDirection, this.dataGridViewIPodItemsDGridSortColumn);
                    }
                    else
                    {
                        bool flag4 = text.Equals("dataGridViewIPodArtists");
                        if (flag4)
                        {
                            this.loadIPodItems(false, false, false, true, this.dataGridViewIPodItemsSortColumn, this.dataGridViewIPodItemsSortDirection, this.dataGridViewIPodItemsDGridSortColumn);
                        }
                        else
                        {
                            bool flag5 = text.Equals("dataGridViewIPodAlbums");
                            if (flag5)
                            {
                                this.loadIPodItems(false, false, false, false, this.dataGridViewIPodItemsSortColumn, this.dataGridViewIPodItemsSortDirection, this.dataGridViewIPodItemsDGridSortColumn);
                            }
                        }
                    }
                }
            }
            else
            {
                text2 = this.placesSelectedNode.Name;
                // Outside the contacts place, an empty selection in a non-empty contacts grid gets
                // its first row selected. Setting Selected raises SelectionChanged again, and that
                // second pass, now with a selected row, reaches the loads below.
                bool flag6 = !text2.Equals("contacts") && this.dataGridViewContacts.SelectedRows.Count == 0 && this.dataGridViewContacts.Rows.Count > 0;
                if (flag6)
                {
                    this.dataGridViewContacts.Rows[0].Selected = true;
                }
                else
                {
                    bool flag7 = text2.Equals("messages");
                    if (flag7)
                    {
                        this.loadMessages(true, "id", "DESC", "messageContentCol");
                    }
                    else
                    {
                        bool flag8 = text2.Equals("call-history");
                        if (flag8)
                        {
                            this.loadCalls(true, "id", "DESC", "callDateCol");
                        }
                        else
                        {
                            bool flag9 = text2.Equals("voicemail");
                            if (flag9)
                            {
                                this.loadVoicemail(true, "id", "DESC", "voicemailDateCol");
                            }
                            else
                            {
                                bool flag10 = text2.Equals("contacts");
                                if (flag10)
                                {
                                    this.loadContactDetails();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
