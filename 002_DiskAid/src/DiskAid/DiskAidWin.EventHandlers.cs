/*
 * Handles the main window's user events for a browser of a device's files: the folder tree, the
 * item list, the places tree of shortcuts and datasets, menus, timers and data grids. Most
 * handlers turn a click, drop or selection into the shared selectedItems array of numeric ids,
 * parsed from node or item Name strings, and then call a startThread... method to do the work.
 * Copies to the device are aimed through CopyToDeviceDestinationFolderID and copies to the PC
 * through copyToPCDestinationFolder, so those fields are set before the matching start call. Files
 * and folders are looked up in the DeviceFileSystem table of daData and shortcuts in the
 * DeviceShortcuts table of daShortcuts. Each change to shortcuts is written out with
 * saveShortcuts.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Permissions;
using System.Security.Policy;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using DiskAid.My;
using DiskAid.My.Resources;
using RegistredFilesTypes;

namespace DiskAid
{
    public partial class DiskAidWin : Form
    {
        /// <summary>
        /// Runs when a folder node is selected. Unless a drag is in progress, it makes that folder
        /// the only selected item and the current folder, scrolls to it, expands it, and reloads
        /// the item list unless dontReload is set. In every case it then looks up the row for
        /// selectedItems[0] and saves that row's path as the lastSelectedFolder setting.
        /// </summary>
        private void treeFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
              DataRow[] foundRows = null;
              string selectedFolderPath;
              DataRow currentRow = null;

              selectedFolderPath = null;

              // While draginProgress is set, the selection state is left as it was, so the path
              // lookup below uses whatever selectedItems already holds.
              if (!draginProgress)
              {
                    selectedItems = null;
                    selectedItems = new double[1];
                    // The node's Name carries the numeric row id, and Convert.ToInt32 throws if
                    // the Name is not an integer string. The int is widened into the double array.
                    selectedItems[0] = Convert.ToInt32(e.Node.Name);
                    selectedFolderID = Convert.ToInt32(e.Node.Name);

                    e.Node.EnsureVisible();

                    if (!e.Node.IsExpanded)
                    {
                          e.Node.Expand();
                    }

                    // dontReload is a one-shot flag. A selection made while it is true skips the
                    // reload and clears the flag, so the next selection reloads as usual.
                    if (!dontReload)
                    {
                          startThreadUpdateItemsInFolderTree();
                    }
                    else
                    {
                          dontReload = false;
                    }
              }

              double id = selectedItems[0];
              // The id is pasted into a DataTable.Select filter; id 42 gives the filter "id = 42".
              // When no row matches, the saved setting keeps its old value.
              foundRows = daData.Tables["DeviceFileSystem"].Select("id = " + id);

              if (foundRows.Length > 0)
              {
                    currentRow = foundRows[0];
                    selectedFolderPath = currentRow["path"].ToString();
                    settings.setSetting("lastSelectedFolder", selectedFolderPath);
              }
        }

        private void treeFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// A right-click on a folder node makes that folder the only selected item and passes its
        /// id to expandFolder.
        /// </summary>
        private void treeFolders_MouseClick(object sender, MouseEventArgs e)
        {
              TreeNode selectedNodeRightButton = null;

              if (e.Button == MouseButtons.Right)
              {
                    Point ClickPoint;
                    // The node is found from the current cursor position, converted to the tree's
                    // client coordinates, not from e.Location. A click on empty space finds no
                    // node and does nothing.
                    Point ScreenPoint = Cursor.Position;
                    ClickPoint = treeFolders.PointToClient(ScreenPoint);
                    selectedNodeRightButton = treeFolders.GetNodeAt(ClickPoint);

                    if (selectedNodeRightButton != null)
                    {
                          selectedItems = null;
                          selectedItems = new double[1];
                          selectedItems[0] = Convert.ToInt32(selectedNodeRightButton.Name);
                          expandFolder(selectedItems[0]);
                    }
              }
        }

        /// <summary>
        /// Starting a drag on a folder node clears the list's selection and makes the dragged
        /// folder the only entry of selectedItems before doDrag runs, so the drag carries that
        /// folder and not earlier list items.
        /// </summary>
        private void treeFolders_ItemDrag(object sender, ItemDragEventArgs e)
        {
              TreeNode selectedNodeItemDrag = null;

              selectedNodeItemDrag = (TreeNode)e.Item;

              listViewItems.SelectedItems.Clear();

              selectedItems = null;
              selectedItems = new double[1];
              selectedItems[0] = Convert.ToInt32(selectedNodeItemDrag.Name);

              doDrag();
        }

        /// <summary>
        /// Only Windows file drops are accepted; any other data gets the no-drop effect. DragOver
        /// below repeats the same test on every move, so the effect stays correct while the cursor
        /// moves over the tree.
        /// </summary>
        private void treeFolders_DragEnter(object sender, DragEventArgs e)
        {
              if (!e.Data.GetDataPresent(DataFormats.FileDrop))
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
              if (!e.Data.GetDataPresent(DataFormats.FileDrop))
              {
                    e.Effect = DragDropEffects.None;
              }
              else
              {
                    e.Effect = DragDropEffects.Copy;
              }
        }

        private void treeFolders_DragDrop(object sender, DragEventArgs e)
        {
              TreeNode selectedNodeDrop = null;
              Point TargetPoint;

              // DragEventArgs.X and Y are screen coordinates, so they are converted to the tree's
              // client coordinates before GetNodeAt.
              Point ScreenPoint = new Point(e.X, e.Y);
              TargetPoint = treeFolders.PointToClient(ScreenPoint);

              selectedNodeDrop = treeFolders.GetNodeAt(TargetPoint);

              // GetNodeAt returns null when the drop lands on empty space below the last node.
              // Such a drop goes into the open folder.
              if (selectedNodeDrop != null)
                    CopyToDeviceDestinationFolderID = Convert.ToInt32(selectedNodeDrop.Name);
              else
                    CopyToDeviceDestinationFolderID = selectedFolderID;

              // The destination field is assigned above, before this call, so it holds this drop's
              // target when startThreadDoDragIn runs.
              startThreadDoDragIn(e);
        }

        /// <summary>
        /// The toolbar button, the context menu Copy entry and the menu entry
        /// copyToPCToolStripMenuItem all call the same startThreadCopyToPC.
        /// </summary>
        private void btnCopyToPC_Click(object sender, EventArgs e)
        {
              startThreadCopyToPC();
        }

        /// <summary>
        /// Gated by checkTrialMode: a false result stops here. The one folder chosen in the dialog
        /// becomes the only entry of selectedItemsToCopyToDevice, and the first selected id is the
        /// destination. With no selection, a cancelled dialog or an empty path, nothing is started.
        /// </summary>
        private void btnCopyFolderToDevice_Click(object sender, EventArgs e)
        {
              if (!checkTrialMode())
              {
                    return;
              }

              if (selectedItems != null && selectedItems.Length > 0)
              {
                    folderBrowserDialog.Description = "Select a folder to copy to device";

                    if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK && !folderBrowserDialog.SelectedPath.Equals(""))
                    {
                          selectedItemsToCopyToDevice = null;
                          selectedItemsToCopyToDevice = new string[1];
                          selectedItemsToCopyToDevice[0] = folderBrowserDialog.SelectedPath;
                          CopyToDeviceDestinationFolderID = selectedItems[0];

                          startThreadCopyToDevice();
                    }
              }
        }

        private void btnDeleteFromDevice_Click(object sender, EventArgs e)
        {
              startThreadDeleteFromDevice();
        }

        /// <summary>
        /// Uses the same trial check and destination rule as the folder copy, but the list to copy
        /// is the dialog's FileNames array, which can hold several paths. The conditions
        /// short-circuit, so the file dialog opens only when something is selected.
        /// </summary>
        private void btnCopyFileToDevice_Click(object sender, EventArgs e)
        {
              if (!checkTrialMode())
              {
                    return;
              }

              if (selectedItems != null && selectedItems.Length > 0 && openFileDialog.ShowDialog(this) == DialogResult.OK && openFileDialog.FileNames.Length > 0)
              {
                    selectedItemsToCopyToDevice = null;
                    selectedItemsToCopyToDevice = new string[openFileDialog.FileNames.Length];
                    selectedItemsToCopyToDevice = openFileDialog.FileNames;

                    CopyToDeviceDestinationFolderID = selectedItems[0];

                    startThreadCopyToDevice();
              }
        }

        private void toolStripMenu2ItemCopy_Click(object sender, EventArgs e)
        {
              startThreadCopyToPC();
        }

        private void toolStripMenu2ItemOpen_Click(object sender, EventArgs e)
        {
              startThreadOpen();
        }

        private void toolStripMenu2ItemDelete_Click(object sender, EventArgs e)
        {
              startThreadDeleteFromDevice();
        }

        /// <summary>
        /// itemNewName is cleared before a rename started from the context menu. The in-place label
        /// edit instead fills it with the typed text.
        /// </summary>
        private void toolStripMenu2ItemRename_Click(object sender, EventArgs e)
        {
              itemNewName = "";
              startThreadRename();
        }

        private void toolStripMenu2NewFolder_Click(object sender, EventArgs e)
        {
              startThreadNewFolder();
        }

        /// <summary>
        /// Timer tick that drives the progress display. While mdW.isProcessingTransfer is nonzero,
        /// the status strip bar and the status window, if one is open, show mdW.progress and the
        /// text built by Module1.mdW_toString. Otherwise the bar runs as a busy indicator that
        /// steps up and wraps around.
        /// </summary>
        private void timerProgressBar_Tick(object sender, System.EventArgs e)
        {
              DiskAidStatus diskaidStatusWin;
              string status = null;
              diskaidStatusWin = null;

              if (mdW.isProcessingTransfer != 0)
              {
                    status = Module1.tsS(Module1.mdW_toString(mdW));

                    // statusWin is optional; when it is null, only the status strip bar is
                    // updated. The cast requires statusWin to be a DiskAidStatus.
                    if (!(statusWin == null))
                    {
                          diskaidStatusWin = (DiskAidStatus)statusWin;
                          diskaidStatusWin.setProgressBar(mdW.progress);
                          diskaidStatusWin.setLabelStatus(status);
                    }

                    // ProgressBar.Value throws when set outside Minimum..Maximum, so mdW.progress
                    // has to stay within the bar's range.
                    toolStripProgressBar.Value = mdW.progress;
                    setStatus("");
              }
              else if (toolStripProgressBar.Value >= 100)
              {
                    toolStripProgressBar.Value = 1;
              }
              else
              {
                    // PerformStep adds Step on each tick. Once Value reaches 100 or more, the
                    // branch above sets it back to 1, so the bar sweeps over and over while idle.
                    toolStripProgressBar.PerformStep();
              }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
              Module1.Open_URL("http://www.vendor.example/products/diskaid/support", this);
        }

        /// <summary>
        /// The About and Preferences windows are modal. A form shown with ShowDialog is not
        /// disposed when it closes, so each one is disposed explicitly once ShowDialog returns.
        /// </summary>
        private void aboutDiskAidToolStripMenuItem_Click(object sender, EventArgs e)
        {
              DiskAidAbout AboutDAForm = null;

              AboutDAForm = new DiskAidAbout();
              AboutDAForm.ShowDialog(this);
              AboutDAForm.Dispose();
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
              DiskAidPreferences PreferencesWin = null;

              // The main form is passed into the preferences window's constructor and is also its
              // owner.
              PreferencesWin = new DiskAidPreferences(this);
              PreferencesWin.ShowDialog(this);
              PreferencesWin.Dispose();
        }

        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
              checkVersion(true);
        }

        private void quitDiskAidToolStripMenuItem_Click(object sender, EventArgs e)
        {
              // Application.Exit closes all forms and ends the message loop. Threads started with
              // IsBackground set, as in this file, do not keep the process alive.
              Application.Exit();
        }

        /// <summary>
        /// New folder is started the same way from the toolbar, the context menu and the menu entry
        /// createFolderToolStripMenuItem.
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
              startThreadNewFolder();
        }

        private void goToWwwprivazanetToolStripMenuItem_Click(object sender, EventArgs e)
        {
              Module1.Open_URL("http://www.vendor.example", this);
        }

        /// <summary>
        /// Reacts to a change whose last path segment is the marker name diskaid-drop. e.Name is
        /// relative to the watched folder, so it is split on backslashes with empty parts dropped,
        /// and the last segment is compared; "sub\diskaid-drop" gives "diskaid-drop". Any other
        /// file name is ignored.
        /// </summary>
        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
              string[] itemPath = null;
              ThreadStart daThreaad;
              DirectoryInfo currentDir;
              string fileName;
              string[] itemPath2;

              fileName = null;
              currentDir = null;
              daThreaad = null;

              itemPath = new string[1];
              itemPath[0] = "\\";
              itemPath2 = e.Name.Split(itemPath, StringSplitOptions.RemoveEmptyEntries);
              fileName = itemPath2[itemPath2.Length - 1];

              if (fileName.Equals("diskaid-drop"))
              {
                    // The folder that holds the marker becomes the copy destination; for
                    // C:\Temp\diskaid-drop the destination is C:\Temp. doCheckIfItemAlreadyExist
                    // is turned on for the copy that follows.
                    currentDir = new DirectoryInfo(e.FullPath);
                    copyToPCDestinationFolder = currentDir.Parent.FullName;
                    doCheckIfItemAlreadyExist = true;

                    // The marker is removed before copying. A failed delete is swallowed, and the
                    // copy still goes ahead.
                    try
                    {
                          File.Delete(e.FullPath);
                    }
                    catch (Exception)
                    {
                    }

                    // refresh icons
                    int wEventId = 0x08000000;
                    int uFlags = 0;
                    System.IntPtr dwItem1 = IntPtr.Zero;
                    System.IntPtr dwItem2 = IntPtr.Zero;
                    // Module1.SHChangeNotify is called with the event id above, zero flags and two
                    // zero pointers, so no item path is passed with the notification.
                    Module1.SHChangeNotify(wEventId, Convert.ToUInt32(uFlags), dwItem1, dwItem2);

                    // If the shared daTread is still running, nothing new is started, even though
                    // the destination fields above have already been overwritten. When it is idle,
                    // a dataset place copies through copyDataset on this thread, and any other
                    // place runs copyToPC on a new background thread stored in daTread.
                    if (daTread != null && daTread.IsAlive)
                    {
                    }
                    else
                    {

                          if (selectedPlaceIsDataset)
                          {
                                copyDataset(false, copyToPCDestinationFolder, false);
                          }
                          else
                          {
                                daThreaad = new ThreadStart(copyToPC);
                                daTread = new Thread(daThreaad);
                                daTread.IsBackground = true;
                                daTread.Start();
                          }
                    }
              }
        }

        private void toolStripStatusMemoryInfoLink_Click(object sender, EventArgs e)
        {
              Module1.Open_URL("http://www.vendor.example/products/diskaid/support/itunes-free-space", this);
        }

        private void buyLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
              // The menu item and the status label Buy entry call showDiskAidDialog with identical
              // arguments, so a change to one call belongs in both.
              showDiskAidDialog(640, 460, this.appFolder + "\\html\\promo-screen_pc.html", "http://www.vendor.example/special-pages/diskaid-promo-screen-pc", "Buy DiskAid", null, "Close this window", null, null, null, null, false, 1, null);
        }

        private void enterSerialKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
              // The menu item and the status label entry both open the same registration window.
              openRegistrationWin();
        }

        /// <summary>
        /// Shows the info window for the first selected id only; any further selected items are
        /// ignored. btnInfo_Click and getInfoToolStripMenuItem_Click forward here.
        /// </summary>
        private void toolStripMenu2ItemGetInfo_Click(object sender, EventArgs e)
        {
              DiskAidInfo DiskAidInfoWin = null;

              if (selectedItems != null && selectedItems.Length > 0)
              {
                    DiskAidInfoWin = new DiskAidInfo(this, selectedItems[0]);
                    DiskAidInfoWin.ShowDialog(this);
                    DiskAidInfoWin.Dispose();
              }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
              toolStripMenu2ItemGetInfo_Click(sender, e);
        }

        private void toolStripStatusLabelBuyDiskAid_Click(object sender, EventArgs e)
        {
              showDiskAidDialog(640, 460, this.appFolder + "\\html\\promo-screen_pc.html", "http://www.vendor.example/special-pages/diskaid-promo-screen-pc", "Buy DiskAid", null, "Close this window", null, null, null, null, false, 1, null);
        }

        private void toolStripStatusLabelEnterSerialKey_Click(object sender, EventArgs e)
        {
              openRegistrationWin();
        }

        /// <summary>
        /// Runs once: the timer is disabled first, so later ticks cannot start runAfterSarting
        /// again. The thread is held in a local variable named daTread that hides the form's field
        /// of the same name, so the IsAlive check in fileSystemWatcher_Changed does not see this
        /// thread.
        /// </summary>
        private void timerRunAfterStarting_Tick(object sender, EventArgs e)
        {
              Thread daTread;
              ThreadStart daRunAfterThread = null;

              daTread = null;

              timerRunAfterStarting.Enabled = false;
              daRunAfterThread = new ThreadStart(runAfterSarting);
              daTread = new Thread(daRunAfterThread);
              daTread.IsBackground = true;
              daTread.Start();
        }

        /// <summary>
        /// Renames a shortcut in the places tree. The current name is offered as the default.
        /// InputBox returns an empty string on Cancel, so cancelling, clearing the text or keeping
        /// the same name changes nothing. Otherwise the row's name is updated and saveShortcuts
        /// writes it out.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
              string placeName, selectedNodeName;
              DataRow foundRow;
              DataRow[] foundRows;
              string placeId;
              TreeNode selectedNode = null;

              placeId = null;
              foundRows = null;
              foundRow = null;
              selectedNodeName = null;
              placeName = null;

              selectedNode = treePlaces.SelectedNode;
              // SelectedNode can be null when no place is selected. The Name is pasted into the
              // Select filter, so only numeric place ids (shortcut rows) are renamed here.
              if (selectedNode == null)
              {
                    return;
              }

              placeId = selectedNode.Name;
              double parsedPlaceId;

              if (!double.TryParse(placeId, out parsedPlaceId))
              {
                    return;
              }

              // With placeId "7" the filter is "id = 7". A numeric id with no matching row does
              // nothing.
              foundRows = daShortcuts.Tables["DeviceShortcuts"].Select("id = " + placeId);

              if (foundRows.Length > 0)
              {
                    foundRow = foundRows[0];
                    selectedNodeName = foundRow["name"].ToString();
                    // The input box is placed from the main window's current location and size, so
                    // it follows the window on screen.
                    placeName = Interaction.InputBox("Please enter the new name", "Rename", selectedNodeName, Location.X + Width / 2 - 179, Location.Y + Height / 2 - 76);

                    if (!placeName.Equals("") && !placeName.Equals(selectedNodeName))
                    {
                          foundRow["name"] = placeName;
                          saveShortcuts();
                    }
              }
        }

        /// <summary>
        /// Deletes a shortcut row. A node whose Name is not numeric, such as a dataset place, makes
        /// double.Parse throw, and the method returns before the Name is put into the Select
        /// filter.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
              TreeNode selectedNode = null;
              string selectedNodeName;
              DataRow[] shortcutRow;
              DataRow currentRow = null;

              selectedNodeName = null;
              shortcutRow = null;

              selectedNode = treePlaces.SelectedNode;

              if (selectedNode == null)
              {
                    return;
              }
              else
              {
                    selectedNodeName = selectedNode.Name;

                    try
                    {
                          double.Parse(selectedNodeName);
                    }
                    catch (Exception)
                    {
                          return;
                    }

                    shortcutRow = daShortcuts.Tables["DeviceShortcuts"].Select("id = " + selectedNodeName);

                    if (shortcutRow.Length > 0)
                    {
                          currentRow = shortcutRow[0];
                          // DataRow.Delete marks a loaded row as Deleted and removes a row that
                          // was only added; saveShortcuts then writes out the table.
                          currentRow.Delete();

                          saveShortcuts();
                    }
              }
        }

        /// <summary>
        /// A right-click on a place selects it through selectPlaceNode, found from the cursor
        /// position in the same way as in the folder tree, so the context menu acts on that node.
        /// </summary>
        private void treePlaces_MouseClick(object sender, MouseEventArgs e)
        {
              TreeNode selectedNodeRightButton = null;

              if (e.Button == MouseButtons.Right)
              {
                    Point ClickPoint;
                    Point ScreenPoint = Cursor.Position;
                    ClickPoint = treePlaces.PointToClient(ScreenPoint);
                    selectedNodeRightButton = treePlaces.GetNodeAt(ClickPoint);

                    if (selectedNodeRightButton != null)
                    {
                          selectPlaceNode(selectedNodeRightButton);
                    }
              }
        }

        private void treePlaces_AfterSelect(object sender, TreeViewEventArgs e)
        {
              undoToolStripMenuItem.Enabled = false;
              // Changing the place disables Undo and passes the node's Name to selectPlace with
              // true. Dataset places carry text keys such as "messages" instead of numeric ids.
              selectPlace(e.Node.Name, true);
        }

        /// <summary>
        /// Places accept file drops only while the current place is not a dataset; DragOver repeats
        /// the test on every move.
        /// </summary>
        private void treePlaces_DragEnter(object sender, DragEventArgs e)
        {
              if (selectedPlaceIsDataset || !e.Data.GetDataPresent(DataFormats.FileDrop))
              {
                    e.Effect = DragDropEffects.None;
              }
              else
              {
                    e.Effect = DragDropEffects.Copy;
              }
        }

        private void treePlaces_DragOver(object sender, DragEventArgs e)
        {
              if (selectedPlaceIsDataset || !e.Data.GetDataPresent(DataFormats.FileDrop))
              {
                    e.Effect = DragDropEffects.None;
              }
              else
              {
                    e.Effect = DragDropEffects.Copy;
              }
        }

        /// <summary>
        /// For each selected item, adds a shortcut under placesSelectedNode, the currently selected
        /// place, not the node under the cursor. The dropped data itself is not read. A dataset
        /// place or an empty selection adds nothing.
        /// </summary>
        private void treePlaces_DragDrop(object sender, DragEventArgs e)
        {
              DataRow foundRow;
              int i;
              DataRow[] foundRows = null;

              foundRow = null;
              string placeId;
              string fileName;
              string filePath;
              string itemType;
              string fileExt;
              filePath = null;
              itemType = null;
              fileExt = null;
              fileName = null;
              placeId = null;

              if (!selectedPlaceIsDataset && selectedItems != null && selectedItems.Length > 0)
              {
                    i = 0;

                    while (i < selectedItems.Length)
                    {
                          double selected = selectedItems[i];
                          foundRows = daData.Tables["DeviceFileSystem"].Select("id = " + selected);

                          if (foundRows.Length > 0)
                          {
                                foundRow = foundRows[0];
                                placeId = placesSelectedNode.Name;
                                filePath = foundRow["path"].ToString();
                                fileName = foundRow["name"].ToString();
                                itemType = foundRow["type"].ToString();
                                fileExt = foundRow["ext"].ToString();

                                // The new shortcut row copies path, name, type and ext from the
                                // file system row and takes the place id from the selected place
                                // node.
                                foundRow = daShortcuts.Tables["DeviceShortcuts"].NewRow();
                                foundRow["place"] = placeId;
                                foundRow["name"] = fileName;
                                foundRow["path"] = filePath;
                                foundRow["type"] = itemType;
                                foundRow["ext"] = fileExt;

                                daShortcuts.Tables["DeviceShortcuts"].Rows.Add(foundRow);
                          }

                          // saveShortcuts runs on every pass of the loop, including passes where
                          // the id had no row, so three selected items cause three saves.
                          saveShortcuts();
                          i = i + 1;
                    }
              }
        }

        /// <summary>
        /// Works like the drop on a place but asks for a shortcut name for each selected item. An
        /// empty reply, including Cancel, skips that item, and the remaining items are still asked.
        /// addToShortcutsToolStripMenuItem_Click forwards here.
        /// </summary>
        private void toolStripMenuItemShortcuts_Click(object sender, EventArgs e)
        {
              DataRow foundRow, newRow;
              int i;
              DataRow[] foundRows = null;

              foundRow = null;
              string placeId;
              string fileName;
              string filePath;
              string fileType;
              string fileExt;
              string shortcutName;
              fileExt = null;
              fileType = null;
              filePath = null;
              fileName = null;
              placeId = null;

              if (selectedItems != null && selectedItems.Length > 0)
              {
                    i = 0;

                    while (i < selectedItems.Length)
                    {
                          double selected = selectedItems[i];
                          foundRows = daData.Tables["DeviceFileSystem"].Select("id = " + selected);

                          if (foundRows.Length > 0)
                          {
                                foundRow = foundRows[0];
                                placeId = placesSelectedNode.Name;
                                filePath = foundRow["path"].ToString();
                                fileName = foundRow["name"].ToString();
                                fileType = foundRow["type"].ToString();
                                fileExt = foundRow["ext"].ToString();
                                shortcutName = Interaction.InputBox("Please choose a Shortcut name :", "Add to Shortcuts", fileName, Location.X + Width / 2 - 179, Location.Y + Height / 2 - 76);

                                if (!shortcutName.Equals(""))
                                {
                                      newRow = daShortcuts.Tables["DeviceShortcuts"].NewRow();
                                      newRow["place"] = placeId;
                                      newRow["name"] = shortcutName;
                                      newRow["path"] = filePath;
                                      newRow["type"] = fileType;
                                      newRow["ext"] = fileExt;

                                      daShortcuts.Tables["DeviceShortcuts"].Rows.Add(newRow);
                                }
                          }

                          saveShortcuts();
                          i = i + 1;
                    }
              }
        }

        /// <summary>
        /// A double-click opens only the item under the cursor and replaces any multiple selection.
        /// A double-click on empty space does nothing.
        /// </summary>
        private void listViewItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
              ListViewItem daItem = null;

              daItem = listViewItems.GetItemAt(e.X, e.Y);

              if (daItem != null)
              {
                    selectedItems = null;
                    selectedItems = new double[1];
                    selectedItems[0] = Convert.ToInt32(daItem.Name);

                    startThreadOpen();
              }
        }

        /// <summary>
        /// Rebuilds selectedItems from the list's selected items. Items named 12, 15 and 20 give
        /// [12, 15, 20]. With nothing selected, the array falls back to the current folder's id, so
        /// later commands act on the open folder, and Open is disabled. The arguments are never
        /// read, so other handlers call it with nulls.
        /// </summary>
        private void listViewItems_MouseUp(object sender, MouseEventArgs e)
        {
              selectedItems = null;

              if (listViewItems.SelectedItems.Count > 0)
              {
                    selectedItems = new double[listViewItems.SelectedItems.Count];

                    int i = 0;

                    while (i < listViewItems.SelectedItems.Count)
                    {
                          selectedItems[i] = Convert.ToInt32(listViewItems.SelectedItems[i].Name);
                          i = i + 1;
                    }

                    openToolStripMenuItem.Enabled = true;
              }
              else
              {
                    selectedItems = new double[1];
                    selectedItems[0] = selectedFolderID;
                    openToolStripMenuItem.Enabled = false;
              }
        }

        private void listViewItems_ItemDrag(object sender, ItemDragEventArgs e)
        {
              // Brings selectedItems in line with the list's current selection before doDrag, so
              // the drag carries exactly the highlighted items.
              listViewItems_MouseUp(null, null);
              doDrag();
        }

        private void listViewItems_DragOver(object sender, DragEventArgs e)
        {
              // Only file drops from outside are accepted over the list.
              if (!e.Data.GetDataPresent(DataFormats.FileDrop))
              {
                    e.Effect = DragDropEffects.None;
              }
              else
              {
                    e.Effect = DragDropEffects.Copy;
              }
        }

        /// <summary>
        /// Drop of outside files onto the list. Only file data with the Copy effect goes on. A
        /// folder or symlink under the cursor receives the files; for a file, its parent folder
        /// does, so a file row with parentid 7 sends the drop to folder 7. Empty space uses the
        /// open folder, selectedFolderID.
        /// </summary>
        private void listViewItems_DragDrop(object sender, DragEventArgs e)
        {
              DataRow[] foundRows = null;
              ListViewItem daItem = null;
              string itemType;
              Point TargetPoint;
              itemType = null;

              if (!(e.Data.GetDataPresent(DataFormats.FileDrop) && e.Effect == DragDropEffects.Copy))
              {
                    return;
              }
              else
              {
                    Point TargetPoint2 = new Point(e.X, e.Y);
                    TargetPoint = listViewItems.PointToClient(TargetPoint2);
                    daItem = listViewItems.GetItemAt(TargetPoint.X, TargetPoint.Y);

                    if (daItem != null)
                    {
                          foundRows = daData.Tables["DeviceFileSystem"].Select("id = " + daItem.Name);

                          if (foundRows.Length > 0)
                          {
                                itemType = foundRows[0]["type"].ToString();

                                if (itemType.Equals("folder") || itemType.Equals("symlink"))
                                {
                                      CopyToDeviceDestinationFolderID = Convert.ToInt32(foundRows[0]["id"]);
                                }
                                else
                                {
                                      CopyToDeviceDestinationFolderID = Convert.ToInt32(foundRows[0]["parentid"]);
                                }
                          }
                    }
                    else
                    {
                          CopyToDeviceDestinationFolderID = selectedFolderID;
                    }

                    startThreadDoDragIn(e);
              }
        }

        /// <summary>
        /// Ends an in-place rename. The selection is cleared, and the edited item becomes the only
        /// entry of selectedItems. Label is null when the text was not changed, and then nothing
        /// happens. An empty label cancels the edit, so the item keeps its old text. Any other text
        /// becomes itemNewName for startThreadRename.
        /// </summary>
        private void listViewItems_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
              listViewItems.SelectedItems.Clear();
              selectedItems = null;
              selectedItems = new double[1];
              selectedItems[0] = Convert.ToInt32(listViewItems.Items[e.Item].Name);

              if (e.Label != null && !e.Label.Equals(""))
              {
                    itemNewName = e.Label;
                    startThreadRename();
              }
              else if (e.Label != null && e.Label.Equals(""))
              {
                    e.CancelEdit = true;
              }
        }

        private void itemsView_Changed(object sender, EventArgs e)
        {
              ToolStripMenuItem daMenu = null;

              // The sender has to be a ToolStripMenuItem. Its caption is passed as the view key,
              // so renaming a menu caption changes the value changeItemsView receives.
              daMenu = (ToolStripMenuItem)sender;
              changeItemsView(daMenu.Text);
        }

        private void timerGetLogicalDrives_Tick(object sender, EventArgs e)
        {
              // Re-reads the logical drives through getLogicalDrives on every tick.
              getLogicalDrives();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
              undoAction();
        }

        /// <summary>
        /// In a file place, selects every list item and then rebuilds selectedItems through
        /// listViewItems_MouseUp. In a dataset place, selects all rows of the grid that matches the
        /// place's key. Keys other than the six listed do nothing.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
              string currentDataset;
              currentDataset = null;

              if (!selectedPlaceIsDataset)
              {
                    int i = 0;

                    while (i < listViewItems.Items.Count)
                    {
                          listViewItems.Items[i].Selected = true;
                          i = i + 1;
                    }

                    listViewItems_MouseUp(null, null);
              }
              else
              {
                    currentDataset = placesSelectedNode.Name;

                    if (currentDataset.Equals("messages"))
                    {
                          dataGridViewMessages.SelectAll();
                    }
                    else if (currentDataset.Equals("contacts"))
                    {
                          dataGridViewContacts.SelectAll();
                    }
                    else if (currentDataset.Equals("call-history"))
                    {
                          dataGridViewCalls.SelectAll();
                    }
                    else if (currentDataset.Equals("notes"))
                    {
                          dataGridViewNotes.SelectAll();
                    }
                    else if (currentDataset.Equals("voicemail"))
                    {
                          dataGridViewVoiceMails.SelectAll();
                    }
                    else if (currentDataset.Equals("voice-memos"))
                    {
                          dataGridViewVoiceMemos.SelectAll();
                    }
              }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
              // Cut only starts the delete from the device, the same as the Delete entries.
              startThreadDeleteFromDevice();
        }

        private void createFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
              startThreadNewFolder();
        }

        private void renameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
              // This menu entry starts a rename with itemNewName as it stands, while the context
              // menu entry clears it first.
              startThreadRename();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
              startThreadOpen();
        }

        private void copyToPCToolStripMenuItem_Click(object sender, EventArgs e)
        {
              startThreadCopyToPC();
        }

        private void getInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
              toolStripMenu2ItemGetInfo_Click(sender, e);
        }

        private void addToShortcutsToolStripMenuItem_Click(object sender, EventArgs e)
        {
              toolStripMenuItemShortcuts_Click(sender, e);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
              btnRefresh_Click(sender, e);
        }


        private void showToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
              // Flips the menu check, stores it as showToolbar, then reads the setting back to
              // collapse or show the toolbar panel. The (bool) cast requires the stored value to
              // come back as a bool. The left pane handler below follows the same pattern.
              showToolbarToolStripMenuItem.Checked = !showToolbarToolStripMenuItem.Checked;
              settings.setSetting("showToolbar", showToolbarToolStripMenuItem.Checked);

              if (!(bool)settings.getSetting("showToolbar"))
              {
                    splitContainer2.Panel1Collapsed = true;
              }
              else
              {
                    splitContainer2.Panel1Collapsed = false;
              }
        }

        private void showLeftNavigationPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
              showLeftNavigationPaneToolStripMenuItem.Checked = !showLeftNavigationPaneToolStripMenuItem.Checked;
              settings.setSetting("showLeftPane", showLeftNavigationPaneToolStripMenuItem.Checked);

              if (!(bool)settings.getSetting("showLeftPane"))
              {
                    splitContainer4.Panel1Collapsed = true;
              }
              else
              {
                    splitContainer4.Panel1Collapsed = false;
              }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
              // refreshToolStripMenuItem_Click forwards here, so the toolbar and the menu both go
              // through refreshAll.
              refreshAll();
        }

        /// <summary>
        /// Runs on changes in the contacts grid. Outside the contacts place, when rows exist but
        /// none is selected, the first row is selected and nothing is loaded in that pass; for
        /// example, in call-history with 4 rows and no selection, row 0 is selected and loadCalls
        /// is skipped. Otherwise messages, calls and voicemail reload sorted by id descending, and
        /// contacts loads the selection's details.
        /// </summary>
        private void dataGridViewContacts_Changed(object sender, EventArgs e)
        {
              string currentDataset;
              currentDataset = null;

              currentDataset = placesSelectedNode.Name;

              if (!currentDataset.Equals("contacts") && dataGridViewContacts.SelectedRows.Count == 0 && dataGridViewContacts.Rows.Count > 0)
              {
                    dataGridViewContacts.Rows[0].Selected = true;
              }
              else if (currentDataset.Equals("messages"))
              {
                    loadMessages("id", "DESC", "messageContentCol");
              }
              else if (currentDataset.Equals("call-history"))
              {
                    loadCalls("id", "DESC", "callDateCol");
              }
              else if (currentDataset.Equals("voicemail"))
              {
                    loadVoicemail("id", "DESC", "voicemailDateCol");
              }
              else if (currentDataset.Equals("contacts"))
              {
                    loadContactDetails();
              }
        }

        private void dataGridViewNotes_Changed(object sender, EventArgs e)
        {
              // Any change in the notes grid reloads the shown note through loadNote.
              loadNote();
        }

        /// <summary>
        /// One handler for header clicks on all six grids, each told apart by its control Name.
        /// Each grid keeps its own direction field, which flips between ASC and DESC on every
        /// click. An empty field starts at ASC for calls, notes, voicemail and memos, but at DESC
        /// for contacts and messages. A click on a column not listed still flips the direction but
        /// reloads nothing.
        /// </summary>
        private void dataGridViews_HeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
              string dataGridViewColumn, dataGridViewColumnNoDirecton, dataGridViewColumnNoteDirecton, dataGridViewColumnVoiceMailDirecton, dataGridViewColumnVoiceMemoDirecton, dataGridViewColumnContactsDirecton, dataGridViewColumnMessageDirecton;
              DataGridView currentDataGridView = null;
              string clickedDateGrid;
              clickedDateGrid = null;
              dataGridViewColumn = null;
              dataGridViewColumnNoDirecton = null;
              dataGridViewColumnNoteDirecton = null;
              dataGridViewColumnVoiceMailDirecton = null;
              dataGridViewColumnVoiceMemoDirecton = null;
              dataGridViewColumnContactsDirecton = null;
              dataGridViewColumnMessageDirecton = null;

              currentDataGridView = (DataGridView)sender;

              clickedDateGrid = currentDataGridView.Name;

              if (clickedDateGrid.Equals("dataGridViewCalls"))
              {
                    if (dataGridViewCallSortDirection.Equals(""))
                    {
                          dataGridViewCallSortDirection = "ASC";
                    }
                    else if (dataGridViewCallSortDirection.Equals("ASC"))
                    {
                          dataGridViewCallSortDirection = "DESC";
                    }
                    else if (dataGridViewCallSortDirection.Equals("DESC"))
                    {
                          dataGridViewCallSortDirection = "ASC";
                    }

                    // The column name picks the sort field: the date column sorts by id, the
                    // status image by status, the duration text by duration, the contact by
                    // contactname and the number by address. Two clicks on callNumberCol from an
                    // empty state sort by address ASC, then DESC.
                    dataGridViewColumn = dataGridViewCalls.Columns[e.ColumnIndex].Name;

                    if (dataGridViewColumn.Equals("callStatusImageCol"))
                    {
                          loadCalls("status", dataGridViewCallSortDirection, dataGridViewColumn);
                    }
                    else if (dataGridViewColumn.Equals("callDateCol"))
                    {
                          loadCalls("id", dataGridViewCallSortDirection, dataGridViewColumn);
                    }
                    else if (dataGridViewColumn.Equals("callDurationTextCol"))
                    {
                          loadCalls("duration", dataGridViewCallSortDirection, dataGridViewColumn);
                    }
                    else if (dataGridViewColumn.Equals("callContactCol"))
                    {
                          loadCalls("contactname", dataGridViewCallSortDirection, dataGridViewColumn);
                    }
                    else if (dataGridViewColumn.Equals("callNumberCol"))
                    {
                          loadCalls("address", dataGridViewCallSortDirection, dataGridViewColumn);
                    }
              }
              else if (clickedDateGrid.Equals("dataGridViewNotes"))
              {
                    if (dataGridViewNoteSortDirection.Equals(""))
                    {
                          dataGridViewNoteSortDirection = "ASC";
                    }
                    else if (dataGridViewNoteSortDirection.Equals("ASC"))
                    {
                          dataGridViewNoteSortDirection = "DESC";
                    }
                    else if (dataGridViewNoteSortDirection.Equals("DESC"))
                    {
                          dataGridViewNoteSortDirection = "ASC";
                    }

                    // Only the title and modification date columns of the notes grid sort.
                    dataGridViewColumnNoDirecton = dataGridViewNotes.Columns[e.ColumnIndex].Name;

                    if (dataGridViewColumnNoDirecton.Equals("noteTitleCol"))
                    {
                          loadNotes("title", dataGridViewNoteSortDirection, dataGridViewColumnNoDirecton);
                    }
                    else if (dataGridViewColumnNoDirecton.Equals("noteModificationDateTextCol"))
                    {
                          loadNotes("modificationdate", dataGridViewNoteSortDirection, dataGridViewColumnNoDirecton);
                    }
              }
              else if (clickedDateGrid.Equals("dataGridViewVoiceMails"))
              {
                    if (dataGridViewVoiceMailsSortDirection.Equals(""))
                    {
                          dataGridViewVoiceMailsSortDirection = "ASC";
                    }
                    else if (dataGridViewVoiceMailsSortDirection.Equals("ASC"))
                    {
                          dataGridViewVoiceMailsSortDirection = "DESC";
                    }
                    else if (dataGridViewVoiceMailsSortDirection.Equals("DESC"))
                    {
                          dataGridViewVoiceMailsSortDirection = "ASC";
                    }

                    // As for calls, the voicemail date column sorts by id; duration, contact and
                    // number sort by their own fields.
                    dataGridViewColumnVoiceMailDirecton = dataGridViewVoiceMails.Columns[e.ColumnIndex].Name;

                    if (dataGridViewColumnVoiceMailDirecton.Equals("voicemailDateCol"))
                    {
                          loadVoicemail("id", dataGridViewVoiceMailsSortDirection, dataGridViewColumnVoiceMailDirecton);
                    }
                    else if (dataGridViewColumnVoiceMailDirecton.Equals("voicemailDurationTextCol"))
                    {
                          loadVoicemail("duration", dataGridViewVoiceMailsSortDirection, dataGridViewColumnVoiceMailDirecton);
                    }
                    else if (dataGridViewColumnVoiceMailDirecton.Equals("voicemailContactCol"))
                    {
                          loadVoicemail("contactname", dataGridViewVoiceMailsSortDirection, dataGridViewColumnVoiceMailDirecton);
                    }
                    else if (dataGridViewColumnVoiceMailDirecton.Equals("voicemailNumberCol"))
                    {
                          loadVoicemail("address", dataGridViewVoiceMailsSortDirection, dataGridViewColumnVoiceMailDirecton);
                    }
              }
              else if (clickedDateGrid.Equals("dataGridViewVoiceMemos"))
              {
                    if (dataGridViewVoiceMemosSortDirection.Equals(""))
                    {
                          dataGridViewVoiceMemosSortDirection = "ASC";
                    }
                    else if (dataGridViewVoiceMemosSortDirection.Equals("ASC"))
                    {
                          dataGridViewVoiceMemosSortDirection = "DESC";
                    }
                    else if (dataGridViewVoiceMemosSortDirection.Equals("DESC"))
                    {
                          dataGridViewVoiceMemosSortDirection = "ASC";
                    }

                    // Voice memos sort by id for the date column, otherwise by duration or label.
                    dataGridViewColumnVoiceMemoDirecton = dataGridViewVoiceMemos.Columns[e.ColumnIndex].Name;

                    if (dataGridViewColumnVoiceMemoDirecton.Equals("voicememoDateTextCol"))
                    {
                          loadVoiceMemos("id", dataGridViewVoiceMemosSortDirection, dataGridViewColumnVoiceMemoDirecton);
                    }
                    else if (dataGridViewColumnVoiceMemoDirecton.Equals("voicememoDurationTextCol"))
                    {
                          loadVoiceMemos("duration", dataGridViewVoiceMemosSortDirection, dataGridViewColumnVoiceMemoDirecton);
                    }
                    else if (dataGridViewColumnVoiceMemoDirecton.Equals("voicememoLabelCol"))
                    {
                          loadVoiceMemos("label", dataGridViewVoiceMemosSortDirection, dataGridViewColumnVoiceMemoDirecton);
                    }
              }
              else if (clickedDateGrid.Equals("dataGridViewContacts"))
              {
                    if (dataGridViewContactsSortDirection.Equals(""))
                    {
                          dataGridViewContactsSortDirection = "DESC";
                    }
                    else if (dataGridViewContactsSortDirection.Equals("ASC"))
                    {
                          dataGridViewContactsSortDirection = "DESC";
                    }
                    else if (dataGridViewContactsSortDirection.Equals("DESC"))
                    {
                          dataGridViewContactsSortDirection = "ASC";
                    }

                    // loadContacts also receives dataGridViewContactsTable and
                    // dataGridViewContactsIsBindToDeviceContacts unchanged. The name column sorts
                    // by contactname, and the image column sorts by kind.
                    dataGridViewColumnContactsDirecton = dataGridViewContacts.Columns[e.ColumnIndex].Name;

                    if (dataGridViewColumnContactsDirecton.Equals("contactNameCol"))
                    {
                          loadContacts(dataGridViewContactsTable, dataGridViewContactsIsBindToDeviceContacts, "contactname", dataGridViewContactsSortDirection, dataGridViewColumnContactsDirecton);
                    }
                    else if (dataGridViewColumnContactsDirecton.Equals("contactImageCol"))
                    {
                          loadContacts(dataGridViewContactsTable, dataGridViewContactsIsBindToDeviceContacts, "kind", dataGridViewContactsSortDirection, dataGridViewColumnContactsDirecton);
                    }
              }
              else if (clickedDateGrid.Equals("dataGridViewMessages"))
              {
                    if (dataGridViewMessagesSortDirection.Equals(""))
                    {
                          dataGridViewMessagesSortDirection = "DESC";
                    }
                    else if (dataGridViewMessagesSortDirection.Equals("ASC"))
                    {
                          dataGridViewMessagesSortDirection = "DESC";
                    }
                    else if (dataGridViewMessagesSortDirection.Equals("DESC"))
                    {
                          dataGridViewMessagesSortDirection = "ASC";
                    }

                    // In the messages grid only the content column sorts, and it sorts by id.
                    dataGridViewColumnMessageDirecton = dataGridViewMessages.Columns[e.ColumnIndex].Name;

                    if (dataGridViewColumnMessageDirecton.Equals("messageContentCol"))
                    {
                          loadMessages("id", dataGridViewMessagesSortDirection, dataGridViewColumnMessageDirecton);
                    }
              }
        }
    }
}
