/*
 * Carries out file operations on a connected device for the DiskAid window: copying to and from
 * the PC, deleting, renaming, moving with a one-step undo, creating folders, opening files locally
 * and jumping to a path. The UI sets public fields before calling a startThread method. The main
 * ones are selectedItems, which holds ids of rows in the DeviceFileSystem table of dg.daData,
 * along with destination ids and paths. Most startThread methods run their worker on a background
 * thread kept in dg.daThread and do nothing while that thread is alive. Each worker looks up rows,
 * copies device and local paths into native string arrays built with Module1.malloc and strcpy,
 * and passes them with mdW to one Module1 call. On success it usually resets selectedItems to a
 * single folder id and refreshes the tree. listFoldersRecursively and goToFileSystemItem rebuild
 * the table under a root row with id 0, which deleteFromDevice refuses to delete.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace DiskAid
{
    public unsafe partial class iOSHandler : IDisposable
    {
        /// <summary>
        /// Every method reaches the window (daWin), the DeviceFileSystem table (daData), the shared
        /// worker thread slot (daThread), settings and error reporting through this field.
        /// </summary>
        private DAHandler dg;
        /// <summary>
        /// Passed as the first argument to every Module1 device call in this class;
        /// releaseMobileDevice hands it to Module1.bkv and then sets it to null.
        /// </summary>
        public MobileDeviceWrapper* mdW;
        /// <summary>
        /// Library handle that releaseMobileDevice passes to Module1.FreeLibrary when it is not
        /// null.
        /// </summary>
        private HINSTANCE__* mobileDeviceDLL;
        public MDWrapperCallbackDelegate mdWDelegate;

        /// <summary>
        /// Row id counter for DeviceFileSystem; both table rebuilds reset it to 0 and give that id
        /// to the root row, so after either rebuild the root is id 0.
        /// </summary>
        private double itemLastID ;
        public bool deviceJailBreaked;
        /// <summary>
        /// When true, goToFileSystemItem skips the invalid-shortcut message but still falls back to
        /// rebuilding the table from "/".
        /// </summary>
        public bool gotoFileSystemHideErrorMessage;

        //properties for actions to send from the UI to the thread manager
        public string[] selectedItemsToCopyToDevice;
        /// <summary>
        /// Only copyToPC reads this, and startThreadCopyToPC sets it to true; when false, no
        /// existing-item checks happen and every selected folder is passed to
        /// Directory.CreateDirectory.
        /// </summary>
        public bool doCheckIfItemAlreadyExist;
        /// <summary>
        /// Destination row id for copyToDevice and moveOnDevice; copyToDevice overwrites it with a
        /// folder id (the row itself or its parent), and both use it as the selection after
        /// success.
        /// </summary>
        public double CopyToDeviceDestinationFolderID;
        public double selectedFolderID;
        /// <summary>
        /// Ids of the selected DeviceFileSystem rows, formatted into Select filters; workers
        /// replace it with a one-element array holding the folder to show once they succeed.
        /// </summary>
        public double[] selectedItems;
        /// <summary>
        /// Place node name that goToFileSystemItem passes to dg.daWin.selectPlace; moveOnDevice and
        /// undoAction fill it from the currently selected place node.
        /// </summary>
        public string gotoFileSystemPlace;
        /// <summary>
        /// Device path that goToFileSystemItem navigates to and selects.
        /// </summary>
        public string gotoFileSystemPath;
        public string deviceMediaPath;
        /// <summary>
        /// Path written into the root row when the table is rebuilt; goToFileSystemItem treats null
        /// or "/" as the device root and otherwise strips this prefix from the target path.
        /// </summary>
        public string selectedRootPath;
        public string itemNewName;

        //undo move
        private string[] movedItemsPaths;
        /// <summary>
        /// Folder path that undoAction moves items back into; moveOnDevice sets it only after a
        /// successful move, from the parent of the last item it looked up.
        /// </summary>
        private string previousItemParentPath;

        private double filesCount;
        private string mdWError;

        /// <summary>
        /// Handles notification types. Type 1 marks the connection as iOS and calls
        /// dg.deviceConnected on the calling thread. Type 2 runs dg.deviceDisconnected through
        /// dg.daWin.Invoke, so it executes on the window's UI thread and the caller waits. Type 3
        /// reports the converted msg as a connection error with code text "3". Other types are
        /// ignored, though msg is still converted.
        /// </summary>
        public void mobileDeviceNotifications(int type, sbyte* msg)
        {
            string strMsg = "";
            DAHandler.deviceDisconnectedCallBack callBack = null;

            strMsg = Module1.bto(msg);

            if (type == 1)
            {
                dg.isIOS = true;
                dg.deviceConnected();
            }
            else if (type == 2)
            {
                callBack = new DAHandler.deviceDisconnectedCallBack(dg.deviceDisconnected);
                dg.daWin.Invoke(callBack);
            }
            else if (type == 3)
            {
                int errorCode = type;
                dg.errorOccured("Connection Error", strMsg, errorCode.ToString(), strMsg, false, false);
            }
        }

        /// <summary>
        /// Runs listFoldersRecursively on a new background thread that is not stored in
        /// dg.daThread, so it neither waits for nor blocks the operations that check that slot.
        /// </summary>
        public void startThreadListFoldersRecursively()
        {
            Thread chargingThread = null;
            ThreadStart chargingThreadStart = null;

            chargingThread = null;
            chargingThreadStart = new ThreadStart(listFoldersRecursively);
            chargingThread = new Thread(chargingThreadStart);
            chargingThread.IsBackground = true;
            chargingThread.Start();
        }

        /// <summary>
        /// Removes every descendant row of folderID from the table, depth first, and leaves the row
        /// of folderID itself; no device call is made. Example: with row 7 (parent 5) and row 9
        /// (parent 7), calling with 5 selects row 7, recurses with 7 to remove row 9, then removes
        /// row 7.
        /// </summary>
        public void deleteItemsRecursively(double folderID)
        {
            int i = 0;
            DataRow dr = null;
            DataRow[] drs = null;

            string strFilePath = null;
            double dfolderID = folderID;

            drs = dg.daData.Tables["DeviceFileSystem"].Select("parentid = " + dfolderID.ToString());

            for (i = 0; i < drs.Length; i++)
            {
                dr = drs[i];

                strFilePath = dr["path"].ToString();

                deleteItemsRecursively(Convert.ToInt32(dr["id"]));

                dg.daData.Tables["DeviceFileSystem"].Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Refreshes the folder holding the first selected item. When that row is a file,
        /// selectedItems is replaced by its parent id, so the tree update started afterwards works
        /// on a folder. An empty selection or an id with no row does nothing.
        /// </summary>
        public void refreshFolder()
        {
            DataRow[] drs = null;
            string strType = null;
            double doubleSelectedFolderID;

            if (selectedItems != null && selectedItems.Length > 0)
            {
                doubleSelectedFolderID = selectedItems[0];
                drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleSelectedFolderID.ToString());
                if (drs.Length > 0)
                {
                    strType = drs[0]["type"].ToString();

                    if (strType.Equals("file"))
                    {
                        selectedItems = null;
                        selectedItems = new double[1];
                        selectedItems[0] = Convert.ToInt32(drs[0]["parentid"]);
                    }
                    dg.daWin.startThreadUpdateItemsInFolderTree();
                }
            }
        }
        /// <summary>
        /// Asks for a local destination folder, stores it in dg.copyToPCDestinationFolder and
        /// starts copyToPC on the shared worker thread. Nothing starts on an empty selection, on a
        /// cancelled or empty dialog result, or while a worker is alive. In that last case the
        /// chosen folder is still stored.
        /// </summary>
        public void startThreadCopyToPC()
        {
            ThreadStart thrStart = null;

            if (selectedItems != null && selectedItems.Length > 0)
            {
                dg.daWin.folderBrowserDialog.Description = "Select a destination folder."; 

                if (dg.daWin.folderBrowserDialog.ShowDialog(dg.daWin) == DialogResult.OK && !dg.daWin.folderBrowserDialog.SelectedPath.Equals(""))
                {
                    dg.copyToPCDestinationFolder = dg.daWin.folderBrowserDialog.SelectedPath;

                    doCheckIfItemAlreadyExist = true;

                    if (dg.daThread == null || (dg.daThread != null && !dg.daThread.IsAlive))
                    {
                        thrStart = new ThreadStart(copyToPC);
                        dg.daThread = new Thread(thrStart);
                        dg.daThread.IsBackground = true;
                        dg.daThread.Start();
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread. For each selected row it builds a local target path under
        /// dg.copyToPCDestinationFolder, settles name clashes with the user, and queues the device
        /// path and target as a pair. One Module1.bno call then copies all queued pairs, so an
        /// early return from a clash dialog copies nothing.
        /// </summary>
        public  void copyToPC()
        {
            int i = 0, j = 0;
            string strDestinationPath = null;
            
            string strDialogResult = null, strDialogResultAll = null;

            Exception ex = null;
            string strFilesList = null;
            string strSourceParentPath = null;
            string strItemName, strItemNamePath;
            string strConvertPathToC = null;


            dg.daWin.setStatus("Copying to PC, Please Wait...");

            try
            {
                bool skip = false;

                i = 0;

                sbyte** srcItems; sbyte** destItems;

                // Both arrays get one slot per selected item, but only the first i are filled,
                // because skipped items and ids with no row add nothing; i is the count given to
                // Module1.bno.
                destItems = (sbyte**)Module1.malloc((uint)(selectedItems.Length * 4));
                srcItems = (sbyte**)Module1.malloc((uint)(selectedItems.Length * 4));

                // Cleared for each run so the first clash shows its dialog; once
                // dialogDoNotShowAgain is set, later clashes skip the dialog and reuse the
                // previous dialogResponse.
                dg.daWin.dialogDoNotShowAgain = false;

                strDialogResultAll = null;
                strDialogResult = null;

                // The extra two button labels are only passed for a multi-item selection; with a
                // single item both stay null.
                if (selectedItems.Length > 1)
                {
                    strDialogResultAll = "Apply to all";
                    strDialogResult = "Cancel";
                }

                for (j = 0; j < selectedItems.Length; j++)
                {
                    double dItemID = selectedItems[j];
                    DataRow[] drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + dItemID.ToString());
                    if (drs.Length > 0)
                    {
                        DataRow drItem = drs[0];

                        strItemName = drItem["name"].ToString();

                        strSourceParentPath = drItem["path"].ToString();

                        // The target is the chosen folder plus the name converted by Module1.btk,
                        // joined with a backslash; the row's path column is the device source.
                        strConvertPathToC = dg.copyToPCDestinationFolder + "\\" + Module1.btk(strItemName);

                        skip = false;

                        // A target that resolves outside the chosen folder is skipped. Example:
                        // folder C:\Out and converted name ..\x give C:\x, which does not start
                        // with C:\Out\.
                        if (!isPathInsideFolder(strConvertPathToC, dg.copyToPCDestinationFolder))
                            skip = true;
                        else if (isFolder(selectedItems[j]))
                        {
                            // An absent local folder is created right away, before the copy runs,
                            // so the target exists for Module1.bno; an existing folder is kept and
                            // copied into if the response allows.
                            if (doCheckIfItemAlreadyExist && Directory.Exists(strConvertPathToC))
                            {
                                if (!dg.daWin.dialogDoNotShowAgain)
                                    dg.daWin.showCommonDialog(400, 150, null, null,
                                                              "Confirm Folder Replace", "A folder with the same name '" + strItemName + "' already exists at this location.\r\n" +
                                                              "Would you like to replace it ?", "Yes", "No", strDialogResult, null, strDialogResultAll, false, 2, dg.daWin.imgIconFolderOverwrite48);

                                // Response 3 ends the whole copy before Module1.bno is called, 2
                                // skips only this item, and any other value lets the item be
                                // copied over the existing one.
                                if (dg.daWin.dialogResponse == 3)
                                {
                                    dg.daWin.setStatus("Connected");
                                    return;
                                }
                                else if (dg.daWin.dialogResponse == 2)
                                    skip = true;
                            }
                            else
                                Directory.CreateDirectory(strConvertPathToC);
                        }
                        else
                        {
                            // Files get the same clash handling, but nothing is created in
                            // advance.
                            if (doCheckIfItemAlreadyExist && File.Exists(strConvertPathToC))
                            {
                                if (!dg.daWin.dialogDoNotShowAgain)
                                    dg.daWin.showCommonDialog(400, 150, null, null,
                                                              "Confirm File Replace", "A file with the same name '" + strItemName + "' already exists at this location.\r\n" +
                                                              "Would you like to replace it ?", "Yes", "No", strDialogResult, null, strDialogResultAll, false, 2, dg.daWin.imgIconFileOverwrite48);

                                if (dg.daWin.dialogResponse == 3)
                                {
                                    dg.daWin.setStatus("Connected");
                                    return;
                                }
                                else if (dg.daWin.dialogResponse == 2)
                                    skip = true;
                            }
                        }
                        if (!skip)
                        {
                            // Each path goes through Module1.btq and is copied into its own
                            // malloc'd buffer of strlen + 1 bytes, which keeps the terminating
                            // zero.
                            sbyte* itemSourcePathSByte = Module1.btq(strSourceParentPath);
                            srcItems[i] = (sbyte*)Module1.malloc((uint)(Module1.strlen(itemSourcePathSByte) + 1));
                            Module1.strcpy(srcItems[i], itemSourcePathSByte);

                            sbyte* itemDestinationPathSByte = Module1.btq(strConvertPathToC);
                            destItems[i] = (sbyte*)Module1.malloc((uint)(Module1.strlen(itemDestinationPathSByte) + 1));
                            Module1.strcpy(destItems[i], itemDestinationPathSByte);

                            i++;
                        }
                    }
                }

                dg.daWin.openStatusWin("Copying to PC", "Copying to PC, Please Wait...", true);
                dg.daWin.startProgressBar();

                // Module1.bno takes both arrays and the queued count. On true a system sound
                // plays; otherwise the text from Module1.bou, converted by Module1.bto, is
                // reported unless it is empty.
                if (Module1.bno(dg.iOS.mdW, srcItems, destItems, i))
                    System.Media.SystemSounds.Asterisk.Play();
                else
                {
                    string s = Module1.bto(Module1.bou(dg.iOS.mdW));
                    if (!s.Equals(""))
                        dg.errorOccured("Copy to PC", s, "", "", false, false);
                }

                dg.daWin.closeStatusWin();
            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("Copy to PC", ex.Message, "Copy to PC", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
            }

            // Reached after success, failure or a caught exception; a clash-dialog cancel sets the
            // status itself before returning.
            dg.daWin.setStatus("Connected");

        }

        /// <summary>
        /// Starts copyToDevice on the shared worker thread unless that thread is alive. No
        /// selection is checked here, so selectedItemsToCopyToDevice and
        /// CopyToDeviceDestinationFolderID must be set first.
        /// </summary>
        public void startThreadCopyToDevice()
        {
            ThreadStart thrStart = null;

            if (dg.daThread != null && dg.daThread.IsAlive)
                return;

            thrStart = new ThreadStart(copyToDevice);
            dg.daThread = new Thread(thrStart);
            dg.daThread.IsBackground = true;
            dg.daThread.Start();
        }
        /// <summary>
        /// Copies the local paths in selectedItemsToCopyToDevice into a device folder. It first
        /// resolves the destination to a folder row. For each source it builds the device path,
        /// settles clashes and creates device folders when needed, then queues the pair for one
        /// Module1.bns call. On success the destination becomes the selection and the tree is
        /// refreshed.
        /// </summary>
        public unsafe void copyToDevice()
        {
            int i = 0, j = 0;

            DataRow[] drs = null;
            DataRow drItem = null;

            string buf;
            double doubleItemID;
            string strType = null;

            Exception ex = null;

            bool skip = false;

            sbyte** srcItems; sbyte** destItems;

            string strDialogResult = null, strDialogResultAll = null;

            string strConvertPathToC;
            string strItemName; string strItemNamePath; string[] pathList;

            string strDestinationParentPath; double doubleDestinationItemID;

            DataRow drDestinationItem;

            string strFilesList = null; string strSourcePath;

            dg.daWin.setStatus("Copying to Device, Please Wait...");


            try
            {
                // A destination that is a file row is replaced by its parent. Example: id 12 with
                // type file and parentid 4 makes the destination 4. A folder or symlink row keeps
                // its own id, and an id with no row is left unchanged.
                doubleDestinationItemID = CopyToDeviceDestinationFolderID;
                drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleDestinationItemID.ToString());
                if (drs.Length > 0)
                {
                    drDestinationItem = drs[0];
                    strType = drDestinationItem["type"].ToString();
                    if (strType.Equals("folder") || strType.Equals("symlink"))
                        CopyToDeviceDestinationFolderID = Convert.ToInt32(drDestinationItem["id"]);
                    else
                        CopyToDeviceDestinationFolderID = Convert.ToInt32(drDestinationItem["parentid"]);
                }
                doubleDestinationItemID = CopyToDeviceDestinationFolderID;
                // The resolved id is looked up again; when no row matches, nothing is copied and
                // no message is shown.
                drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleDestinationItemID.ToString());
                if (drs.Length > 0)
                {
                    i = 0;
                    srcItems = (sbyte**)Module1.malloc((uint)(selectedItemsToCopyToDevice.Length * 4));
                    destItems = (sbyte**)Module1.malloc((uint)(selectedItemsToCopyToDevice.Length * 4));

                    dg.daWin.dialogDoNotShowAgain = false;

                    strDialogResultAll = null;
                    strDialogResult = null;

                    if (selectedItemsToCopyToDevice.Length > 1)
                    {
                        strDialogResultAll = "Apply to all";
                        strDialogResult = "Cancel";
                    }

                    for (j = 0; j < selectedItemsToCopyToDevice.Length; j++)
                    {
                        drDestinationItem = drs[0];
                        strSourcePath = selectedItemsToCopyToDevice[j];

                        // The item name is the last backslash-separated part of the local path;
                        // empty parts are dropped, so C:\Pics\ still yields Pics.
                        pathList = strSourcePath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                        strItemName = pathList[pathList.Length - 1];

                        //build the device items path
                        strDestinationParentPath = drDestinationItem["path"].ToString();
                        // Device paths are joined to the destination row's path with a forward
                        // slash.
                        strConvertPathToC = strDestinationParentPath + "/" + strItemName;

                        skip = false;

                        // For a local folder, a true result from Module1.bny on the device path
                        // brings up the folder replace dialog; responses 3 and 2 act as in
                        // copyToPC.
                        if (Directory.Exists(strSourcePath))
                        {
                            if (Module1.bny(dg.iOS.mdW, Module1.btq(strConvertPathToC)))
                            {
                                if (!dg.daWin.dialogDoNotShowAgain)
                                    dg.daWin.showCommonDialog(400, 150, null, null,
                                                              "Confirm Folder Replace", "A folder with the same name '" + strItemName + "' already exists at this location.\r\n" +
                                                              "Would you like to replace it ?", "Yes", "No", strDialogResult, null, strDialogResultAll, false, 2, dg.daWin.imgIconFolderOverwrite48);

                                if (dg.daWin.dialogResponse == 3)
                                {
                                    dg.daWin.setStatus("Connected");
                                    return;
                                }
                                else if (dg.daWin.dialogResponse == 2)
                                    skip = true;
                            }

                            // Evaluated for every folder source, whether or not it was skipped:
                            // when Module1.bny is false and Module1.boa also returns false, the
                            // whole copy ends with an error before Module1.bns runs.
                            if (!Module1.bny(dg.iOS.mdW, Module1.btq(strConvertPathToC)) && !Module1.boa(dg.iOS.mdW, Module1.btq(strConvertPathToC)))
                            {
                                dg.errorOccured("Creating Directory", "DiskAid can't create directory on the device", "Create Directory on device : failed !", "", false, false);
                                dg.daWin.setStatus("Connected");
                                return;
                            }
                        }
                        else
                        {

                            // For a file source, the clash test is Module1.bnw on the device path.
                            if (Module1.bnw(dg.iOS.mdW, Module1.btq(strConvertPathToC)))
                            {
                                if (!dg.daWin.dialogDoNotShowAgain)
                                    dg.daWin.showCommonDialog(400, 150, null, null,
                                                              "Confirm File Replace", "A file with the same name '" + strItemName + "' already exists at this location.\r\n" +
                                                              "Would you like to replace it ?", "Yes", "No", strDialogResult, null, strDialogResultAll, false, 2, dg.daWin.imgIconFileOverwrite48);

                                if (dg.daWin.dialogResponse == 3)
                                {
                                    dg.daWin.setStatus("Connected");
                                    return;
                                }
                                else if (dg.daWin.dialogResponse == 2)
                                    skip = true;
                            }
                        }
                        if (!skip)
                        {
                            sbyte* itemSourcePathSByte = Module1.btq(strSourcePath);
                            srcItems[i] = (sbyte*)Module1.malloc((uint)(Module1.strlen(itemSourcePathSByte) + 1));
                            Module1.strcpy(srcItems[i], itemSourcePathSByte);

                            sbyte* itemDestinationPathSByte = Module1.btq(strConvertPathToC);
                            destItems[i] = (sbyte*)Module1.malloc((uint)(Module1.strlen(itemDestinationPathSByte) + 1));
                            Module1.strcpy(destItems[i], itemDestinationPathSByte);

                            i++;
                        }
                    }
                    dg.daWin.openStatusWin("Copying to Device", "Copying to Device, Please Wait...", true);
                    dg.daWin.startProgressBar();

                    // Module1.bns copies the i queued pairs. On success the destination folder
                    // becomes the only selection before the tree refresh; on failure the
                    // Module1.bou text is reported unless empty.
                    if (Module1.bns(dg.iOS.mdW, srcItems, destItems, i))
                    {
                        selectedItems = null;
                        selectedItems = new double[1];
                        selectedItems[0] = CopyToDeviceDestinationFolderID;

                        dg.daWin.closeStatusWin();
                        dg.daWin.updateItemsInFolderTreeInvoked();
                        System.Media.SystemSounds.Asterisk.Play();
                    }
                    else
                    {
                        string s = Module1.bto(Module1.bou(dg.iOS.mdW));
                        if (!s.Equals(""))
                            dg.errorOccured("Copy to Device", s, "", "", false, false);
                        dg.daWin.closeStatusWin();
                    }
                }




            }
            catch (Exception e)
            {
                ex = e;
                buf = ex.StackTrace;
                dg.errorOccured("Copy to Device", ex.Message, "Copy to Device", ex.Message + ", StackTrace : " + buf, false, true);
            }

            dg.daWin.setStatus("Connected");
        }

        /// <summary>
        /// Confirms and starts deleteFromDevice. dialogResponse is preset to 1 so that the delete
        /// goes ahead without asking when the showDeleteWarningMessage setting is off. Ticking the
        /// dialog's do-not-show box turns that setting off. Only response 1 starts the worker, and
        /// only while the shared thread is idle.
        /// </summary>
        public void startThreadDeleteFromDevice()
        {
            ThreadStart thrStart = null;

            if (selectedItems != null && selectedItems.Length > 0)
            {
                dg.daWin.dialogResponse = 1;
                if ((bool)dg.daSettings.getSetting("showDeleteWarningMessage"))
                {
                    dg.daWin.showCommonDialog(400, 150, null, null,
                                     "Confirm Delete", "Are you sure you want to delete selected items ?", "Yes", "No", 
                                     null, null, "Do not show this message again", false, 2, dg.daWin.imgIconFileDelete48);

                    if (dg.daWin.dialogDoNotShowAgain)
                        dg.daSettings.setSetting("showDeleteWarningMessage", false);
                }

                if (dg.daWin.dialogResponse == 1)
                {
                    if (dg.daThread == null || (dg.daThread != null && !dg.daThread.IsAlive))
                    {
                        thrStart = new ThreadStart(deleteFromDevice);
                        dg.daThread = new Thread(thrStart);
                        dg.daThread.IsBackground = true;
                        dg.daThread.Start();
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the device paths of the selected rows in one Module1.boc call, passing the
        /// number of paths found; ids with no row are left out. On success the parent of the last
        /// found item becomes the selection and the tree is refreshed; on failure a fixed
        /// permission message is shown.
        /// </summary>
        public unsafe void deleteFromDevice()
        {
            int i = 0;
            Exception ex = null;

            double doubleItemID;
            int itemParentID = 0;

            sbyte** srcItems;

            string strItemPath = null;

            DataRow dr = null;
            DataRow[] drs = null;

            dg.daWin.startProgressBar();
            dg.daWin.setStatus("Deleting, Please Wait...");

            try
            {
                if (selectedItems != null && selectedItems.Length > 0)
                {
                    itemParentID = 0;
                    int count = 0;
                    srcItems = (sbyte**)Module1.malloc((uint)(selectedItems.Length * 4));
                    for (i = 0; i < selectedItems.Length; i++)
                    {
                        // Id 0 is the root row made by the table rebuilds. If it appears anywhere
                        // in the selection, the whole delete is refused, and because deletion
                        // waits until after the loop, nothing has been removed yet.
                        if (selectedItems[i] == 0)
                        {
                            dg.errorOccured("Delete from Device", "Sorry: root folder cannot be deleted.", "", "", false, false);
                            dg.daWin.setStatus("Connected");
                            return;
                        }

                        doubleItemID = selectedItems[i];
                        drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleItemID.ToString());

                        if (drs.Length > 0)
                        {
                            dr = drs[0];
                            // Overwritten for each found item, so the last one decides the folder
                            // shown afterwards. Example: ids 7 (parent 3) then 9 (parent 5) leave
                            // 5.
                            itemParentID = Convert.ToInt32(dr["parentid"]);
                            strItemPath = dr["path"].ToString();
                            sbyte* itemPathSByte = Module1.btq(strItemPath);

                            srcItems[count] = (sbyte*)Module1.malloc((uint)(Module1.strlen(itemPathSByte) + 1));
                            Module1.strcpy(srcItems[count], itemPathSByte);
                            count++;
                        }
                    }
                    if (Module1.boc(dg.iOS.mdW, srcItems, count))
                    {
                        selectedItems = null;
                        selectedItems = new double[1];
                        selectedItems[0] = (double)itemParentID;

                        dg.daWin.updateItemsInFolderTreeInvoked();
                    }
                    else
                        dg.errorOccured("Delete from Device", "Permission denied !", "", "", false, false);

                }
            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("Delete from Device", ex.Message, "Delete from Device", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
            }

            dg.daWin.setStatus("Connected");
        }
        /// <summary>
        /// Starts rename on the shared worker thread when something is selected and that thread is
        /// idle.
        /// </summary>
        public void startThreadRename()
        {
            ThreadStart thrStart = null;

            if (selectedItems != null && selectedItems.Length > 0)
            {
                if (dg.daThread == null || (dg.daThread != null && !dg.daThread.IsAlive))
                {
                    thrStart = new ThreadStart(rename);
                    dg.daThread = new Thread(thrStart);
                    dg.daThread.IsBackground = true;
                    dg.daThread.Start();
                }
            }
        }
        /// <summary>
        /// Renames the first selected item on the device. The new name comes from an input box
        /// prefilled with the current name. An empty answer, which Interaction.InputBox also
        /// returns on Cancel, or an unchanged name does nothing. Module1.bod runs only when both
        /// Module1.bny and Module1.bnw return false for the target.
        /// </summary>
        public unsafe void rename()
        {
            Exception ex = null;
            string strNewName = null;
            
            double doubleItemID;
            int itemParentID;

            string strDeviceItemName, strDeviceItemNamePath;

            DataRow dr = null;
            DataRow[] drs = null;

            string strTargetPath = null;

            strDeviceItemName = null;
            strDeviceItemNamePath = null;

            dg.daWin.setStatus("Renaming, Please Wait...");
            try
            {
                if (selectedItems != null && selectedItems.Length > 0)
                {
                    itemNewName = "";

                    doubleItemID = selectedItems[0];
                    drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleItemID.ToString());
                    if (drs.Length > 0)
                    {
                        dr = drs[0];

                        strDeviceItemName = dr["name"].ToString();
                        strDeviceItemNamePath = dr["path"].ToString();
                        itemParentID = Convert.ToInt32(dr["parentid"]);

                        if (itemNewName != null && !itemNewName.Equals(""))
                            strNewName = itemNewName;
                        else
                            strNewName = Microsoft.VisualBasic.Interaction.InputBox("Please enter the new name", "Rename", strDeviceItemName, dg.daWin.Location.X + dg.daWin.Width / 2 - 179, dg.daWin.Location.Y + dg.daWin.Height / 2 - 76);

                        if (!strNewName.Equals("") && !strNewName.Equals(strDeviceItemName))
                        {
                            // The target keeps everything up to the last slash and replaces the
                            // final segment. Example: /A/notes.txt renamed to b.txt gives
                            // /A/b.txt.
                            strTargetPath = strDeviceItemNamePath.Substring(0, strDeviceItemNamePath.LastIndexOf("/")) + "/" + strNewName;
                            if (!Module1.bny(dg.iOS.mdW, Module1.btq(strTargetPath)) && !Module1.bnw(dg.iOS.mdW, Module1.btq(strTargetPath)))
                            {
                                if (Module1.bod(dg.iOS.mdW, Module1.btq(strDeviceItemNamePath), Module1.btq(strTargetPath)))
                                {
                                    // Only this row's name and path are changed here; the parent
                                    // then becomes the selection before the tree refresh.
                                    dr["name"] = strNewName;
                                    dr["path"] = strTargetPath;

                                    selectedItems = null;
                                    selectedItems = new double[1];
                                    selectedItems[0] = (double)itemParentID;

                                    dg.daWin.updateItemsInFolderTreeInvoked();
                                }
                                else
                                    dg.errorOccured("Rename File or Folder", "Permission denied !", "", "", false, false);
                            }
                            else
                                dg.daWin.showMsgDialog("Cannot rename " + strDeviceItemName + " : A file or folder with the name you specified aleady exists. Specify a different name.", "Error Renaming File or Folder", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("Rename File or Folder", ex.Message, "Rename File or Folder", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
            }
            dg.daWin.setStatus("Connected");
            
        }
        /// <summary>
        /// Moves the selected items into the row named by CopyToDeviceDestinationFolderID with one
        /// Module1.boe call, after the same clash handling as the copies. Callers set selectedItems
        /// and that id first. On success it records the new paths and the old parent path for
        /// undoAction. It then selects the destination and calls goToFileSystemItem to rebuild the
        /// view at the destination path.
        /// </summary>
        public unsafe void moveOnDevice()
        {
            double destinationParentPathID = 0;
            double destinationPathID = 0;

            DataRow drDestination;
            DataRow[] drsDestination = null;

            int i = 0;

            Exception ex = null;

            string strDialogResult = null, strDialogResultAll = null;

            bool skip = false;

            string strDestinationParentPath = null;

            sbyte** srcItems; sbyte** destItems;

            string strSourcePath = null;

            string destinationPath = null;

            double doubleItemID;

            DataRow drItem = null;
            DataRow[] drs = null;

            string strConvertPathToC;
            string strItemName; string strItemNamePath;
            DataRow[] drsParent = null;

            DataRow drDestinationItem;


            dg.daWin.setStatus("Moving, Please Wait...");


            try
            {
                if (selectedItems != null && selectedItems.Length > 0)
                {
                    double doubleDestinationItemID = CopyToDeviceDestinationFolderID;
                    drsDestination = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleDestinationItemID.ToString());
                    if (drsDestination.Length > 0)
                    {
                        drDestination = drsDestination[0];
                        // The destination row is used as given; there is no file-to-parent step
                        // like the one in copyToDevice.
                        destinationPathID = Convert.ToDouble(drDestination["id"]);
                        destinationPath = drDestination["path"].ToString();


                        i = 0;

                        destItems = (sbyte**)Module1.malloc((uint)(selectedItems.Length * 4));
                        srcItems = (sbyte**)Module1.malloc((uint)(selectedItems.Length * 4));

                        // Slots are filled in queue order; entries past the number of queued items
                        // stay null. They become the undo record only once the move succeeds.
                        movedItemsPaths = null;
                        string[] movedPaths = new string[selectedItems.Length];

                        dg.daWin.dialogDoNotShowAgain = false;

                        strDialogResultAll = null;
                        strDialogResult = null;

                        if (selectedItems.Length > 1)
                        {
                            strDialogResultAll = "Apply to all";
                            strDialogResult = "Cancel";
                        }

                        for (int j = 0; j < selectedItems.Length; j++)
                        {
                            double dItemID = selectedItems[j];
                            drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + dItemID.ToString());
                            if (drs.Length > 0)
                            {
                                drItem = drs[0];

                                doubleItemID = Convert.ToDouble(drItem["id"]);
                                destinationParentPathID = Convert.ToDouble(drItem["parentid"]);

                                // A move into the folder an item already sits in, or into the item
                                // itself, ends the whole move at that item. Module1.boe runs only
                                // after the loop, so nothing is moved. Example: destination 4 and
                                // an item whose parentid is 4.
                                if (destinationPathID == destinationParentPathID || destinationPathID == doubleItemID)
                                {
                                    dg.daWin.setStatus("Connected");
                                    return;
                                }

                                strItemName = drItem["name"].ToString();

                                strSourcePath = drItem["path"].ToString();

                                strDestinationParentPath = destinationPath;

                                double destDoubleItemID = CopyToDeviceDestinationFolderID;
                                // The destination row is looked up again for each item; when
                                // found, the target path is the destination path, a slash and the
                                // item name.
                                drsDestination = dg.daData.Tables["DeviceFileSystem"].Select("id = " + destDoubleItemID.ToString());
                                if (drsDestination.Length > 0)
                                {
                                    drDestinationItem = drsDestination[0];

                                    strConvertPathToC = strDestinationParentPath + "/" + strItemName;

                                    skip = false;


                                    // Module1.bny is tested first and leads to the folder dialog;
                                    // only when it is false does a true Module1.bnw lead to the
                                    // file dialog. Responses 3 and 2 act as in the copies.
                                    if (Module1.bny(dg.iOS.mdW, Module1.btq(strConvertPathToC)))
                                    {
                                        if (!dg.daWin.dialogDoNotShowAgain)
                                            dg.daWin.showCommonDialog(400, 150, null, null,
                                                                      "Confirm Folder Replace", "A folder with the same name '" + strItemName + "' already exists at this location.\r\n" +
                                                                      "Would you like to replace it ?", "Yes", "No", strDialogResult, null, strDialogResultAll, false, 2, dg.daWin.imgIconFolderOverwrite48);

                                        if (dg.daWin.dialogResponse == 3)
                                        {
                                            dg.daWin.setStatus("Connected");
                                            return;
                                        }
                                        else if (dg.daWin.dialogResponse == 2)
                                            skip = true;
                                    }
                                    else if (Module1.bnw(dg.iOS.mdW, Module1.btq(strConvertPathToC)))
                                    {
                                        if (!dg.daWin.dialogDoNotShowAgain)
                                            dg.daWin.showCommonDialog(400, 150, null, null,
                                                                      "Confirm File Replace", "A file with the same name '" + strItemName + "' already exists at this location.\r\n" +
                                                                      "Would you like to replace it ?", "Yes", "No", strDialogResult, null, strDialogResultAll, false, 2, dg.daWin.imgIconFileOverwrite48);

                                        if (dg.daWin.dialogResponse == 3)
                                        {
                                            dg.daWin.setStatus("Connected");
                                            return;
                                        }
                                        else if (dg.daWin.dialogResponse == 2)
                                            skip = true;
                                    }
                                    if (!skip)
                                    {
                                        // The new path goes into the same index as the queued
                                        // pair, so movedPaths fills from slot 0 without gaps.
                                        movedPaths[i] = strConvertPathToC;

                                        sbyte* itemSourcePathSByte = Module1.btq(strSourcePath);
                                        srcItems[i] = (sbyte*)Module1.malloc((uint)(Module1.strlen(itemSourcePathSByte) + 1));
                                        Module1.strcpy(srcItems[i], itemSourcePathSByte);

                                        sbyte* itemDestinationPathSByte = Module1.btq(strConvertPathToC);
                                        destItems[i] = (sbyte*)Module1.malloc((uint)(Module1.strlen(itemDestinationPathSByte) + 1));
                                        Module1.strcpy(destItems[i], itemDestinationPathSByte);

                                        i++;
                                    }
                                }
                            }
                        }

                        dg.daWin.startProgressBar();
                        if (Module1.boe(dg.iOS.mdW, srcItems, destItems, i))
                        {
                            // The undo record is kept only after success. previousItemParentPath
                            // comes from destinationParentPathID, the parent of the last item
                            // looked up in the loop, and undoAction returns every recorded item to
                            // that one folder.
                            movedItemsPaths = movedPaths;
                            string strParentPath = "";

                            double destItemID = destinationParentPathID;
                            drsDestination = dg.daData.Tables["DeviceFileSystem"].Select("id = " + destItemID.ToString());
                            if (drsDestination.Length > 0)
                                previousItemParentPath = drsDestination[0]["path"].ToString();

                            selectedItems = null;
                            selectedItems = new double[1];
                            selectedItems[0] = CopyToDeviceDestinationFolderID;

                            gotoFileSystemPath = destinationPath;
                            gotoFileSystemPlace = dg.daWin.placesSelectedNode.Name;

                            // Called directly rather than through a new thread, so it runs on the
                            // thread that called moveOnDevice.
                            goToFileSystemItem();
                        }
                        else
                            dg.errorOccured("Move on Device", Module1.bto(Module1.bou(dg.iOS.mdW)), "", "", false, false);
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("Move on Device", ex.Message, "Move on Device", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
            }
            dg.daWin.setStatus("Connected");
        }

        /// <summary>
        /// Starts newFolder on the shared worker thread unless that thread is alive; newFolder
        /// checks the selection itself.
        /// </summary>
        public void startThreadNewFolder()
        {
            ThreadStart thrStart = null;

            if (dg.daThread != null && dg.daThread.IsAlive)
                return;

            thrStart = new ThreadStart(newFolder);
            dg.daThread = new Thread(thrStart);
            dg.daThread.IsBackground = true;
            dg.daThread.Start();

        }
        /// <summary>
        /// Creates a folder, named through an input box, inside the first selected folder or inside
        /// the parent of a selected file. An empty name does nothing, and a path for which
        /// Module1.bny returns true gives a message. A false result from Module1.boa gives a
        /// permission error; on success the tree is refreshed.
        /// </summary>
        public unsafe void newFolder()
        {
            string strFolderNewName, strFolderPath;

            Exception ex = null;
            double doubleItemID;

            string strParentPath;

            DataRow dr, drParent = null;
            DataRow[] drs, drsParent = null;

            string strItemPath = null;

            dg.daWin.setStatus("Creating New Folder, Please Wait...");


            try
            {
                if (selectedItems != null && selectedItems.Length > 0)
                {
                    // When the first selected row is not a folder or symlink, selectedItems[0] is
                    // overwritten with its parent id and stays changed afterwards. Example: a file
                    // row 12 with parentid 4 puts the new folder in row 4.
                    if (!isFolder(selectedItems[0]))
                    {
                        double doubleSelectedItemID = selectedItems[0];
                        drsParent = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleSelectedItemID.ToString());
                        if (drsParent.Length > 0)
                            selectedItems[0] = Convert.ToInt32(drsParent[0]["parentid"]);
                    }
                    doubleItemID = selectedItems[0];
                    drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleItemID.ToString());
                    if (drs.Length > 0)
                    {
                        dr = drs[0];

                        strParentPath = dr["path"].ToString();

                        strFolderNewName = Microsoft.VisualBasic.Interaction.InputBox("Please enter the new folder name", "Create New Folder", "", dg.daWin.Location.X + dg.daWin.Width / 2 - 179, dg.daWin.Location.Y + dg.daWin.Height / 2 - 76);

                        if (!strFolderNewName.Equals(""))
                        {
                            // The new path is the parent row's path, a slash and the name exactly
                            // as typed.
                            strFolderPath = strParentPath + "/" + strFolderNewName;
                            if (!Module1.bny(dg.iOS.mdW, Module1.btq(strFolderPath)))
                            {
                                if (Module1.boa(dg.iOS.mdW, Module1.btq(strFolderPath)))
                                    dg.daWin.updateItemsInFolderTreeInvoked();
                                else
                                    dg.errorOccured("New Folder", "Permission denied !", "", "", false, false);
                            }
                            else
                                dg.daWin.showMsgDialog("Cannot create " + strFolderNewName + " : A folder with the name you specified already exists. Specify a different name.", "Error Creating New Folder", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("New Folder", ex.Message, "New Folder", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
            }
            dg.daWin.setStatus("Connected");
        }

        /// <summary>
        /// Reverses the last successful move by moving each path in movedItemsPaths back under
        /// previousItemParentPath in one Module1.boe call, then navigating there. Nothing happens
        /// when there is no record.
        /// </summary>
        public unsafe void undoAction()
        {
            Exception ex = null;

            string strSrcItemPath, strDestItemPath;
            string strItemName, strParentPath = null;

            string[] parts;

            strItemName = null;
            parts = null;

            dg.daWin.setStatus("Undo move, Please Wait...");
            try
            {
                if (movedItemsPaths != null && movedItemsPaths.Length > 0)
                {
                    strParentPath = previousItemParentPath;
                    int cpt = 0;
                    sbyte** destItems; sbyte** srcItems;

                    srcItems = (sbyte**)Module1.malloc((uint)(movedItemsPaths.Length * 4));
                    destItems = (sbyte**)Module1.malloc((uint)(movedItemsPaths.Length * 4));

                    for (int i = 0; i < movedItemsPaths.Length; i++)
                    {
                        strSrcItemPath = movedItemsPaths[i];

                        // The record is filled from slot 0 upward, so the first null slot marks
                        // its end and the loop stops there.
                        if (strSrcItemPath != null)
                        {
                            parts = strSrcItemPath.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts != null && parts.Length > 0)
                            {
                                strItemName = parts[parts.Length - 1];
                                // The item name is the last slash-separated part of the moved
                                // path. Example: /B/x.txt with previousItemParentPath /A is moved
                                // back to /A/x.txt.
                                strDestItemPath = strParentPath + "/" + strItemName;

                                sbyte* srcItemsSByte = Module1.btq(strSrcItemPath);
                                srcItems[cpt] = (sbyte*)Module1.malloc((uint)(Module1.strlen(srcItemsSByte) + 1));
                                Module1.strcpy(srcItems[cpt], srcItemsSByte);

                                sbyte* destItemsSByte = Module1.btq(strDestItemPath);
                                destItems[cpt] = (sbyte*)Module1.malloc((uint)(Module1.strlen(destItemsSByte) + 1));
                                Module1.strcpy(destItems[cpt], destItemsSByte);

                                cpt++;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    dg.daWin.startProgressBar();
                    // Navigation happens only on a true result; a false one shows no message, and
                    // the status is still reset below.
                    if (Module1.boe(dg.iOS.mdW, srcItems, destItems, cpt))
                    {
                        gotoFileSystemPath = strParentPath;
                        gotoFileSystemPlace = dg.daWin.placesSelectedNode.Name;
                        goToFileSystemItem();
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("Undo Move on Device", ex.Message, "Undo Move on Device", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
            }
            dg.daWin.setStatus("Connected");
        }

        /// <summary>
        /// Both paths are made absolute, and the folder gets exactly one trailing separator before
        /// an ordinal, case-insensitive prefix test, so a sibling whose name merely starts the same
        /// is rejected. Example: folder C:\Out gives C:\Out\, which C:\Out2\a does not start with;
        /// C:\Out\..\a normalises to C:\a and fails too.
        /// </summary>
        private static bool isPathInsideFolder(string path, string folder)
        {
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Treats folder and symlink rows as folders; a file row or an id with no row gives false.
        /// </summary>
        public bool isFolder(double id)
        {
            string type = null;
            DataRow[] drs;
            double doubleItemID = id;

            drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleItemID.ToString());
            if (drs.Length > 0)
            {
                type = drs[0]["type"].ToString();
                if (type.Equals("folder") || type.Equals("symlink"))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// When the selected place is a dataset, dg.dataset.copyDataset runs directly on the
        /// calling thread; otherwise open starts on the shared worker thread unless that thread is
        /// alive.
        /// </summary>
        public void startThreadOpen()
        {
            ThreadStart thrStart = null;

            if (dg.daWin.selectedPlaceIsDataset)
                dg.dataset.copyDataset(false, null, false);
            else
            {
                if (dg.daThread != null && dg.daThread.IsAlive)
                    return;

                thrStart = new ThreadStart(open);
                dg.daThread = new Thread(thrStart);
                dg.daThread.IsBackground = true;
                dg.daThread.Start();
            }
        }
        /// <summary>
        /// A selected folder is only refreshed. A selected file is fetched with Module1.bnn into an
        /// opened subfolder of dg.tmpFolder and, on a true result, passed to Process.Start. Errors
        /// are reported with their message only, without a stack trace.
        /// </summary>
        public unsafe void open()
        {
            string tmpFilePath = null;
            Exception ex = null;

            double doubleItemID;
            string strName;

            DataRow dr = null;
            DataRow[] drs = null;

            string strItemPath = null, strName2 = null;

            strItemPath = null;
            strName2 = null;
            tmpFilePath = null;
            ex = null;
            try
            {
                if (selectedItems != null && selectedItems.Length > 0)
                {
                    if (isFolder(selectedItems[0]))
                    {
                        dg.daWin.setStatus("Refreshing");
                        dg.daWin.updateItemsInFolderTreeInvoked();
                    }
                    else
                    {
                        dg.daWin.setStatus("Loading");
                        doubleItemID = selectedItems[0];
                        drs = dg.daData.Tables["DeviceFileSystem"].Select("id = " + doubleItemID.ToString());
                        if (drs.Length > 0)
                        {
                            dr = drs[0];
                            strName2 = dr["name"].ToString();
                            strItemPath = dr["path"].ToString();

                            if (!Directory.Exists(dg.tmpFolder + "\\opened"))
                                Directory.CreateDirectory(dg.tmpFolder + "\\opened");

                            tmpFilePath = dg.tmpFolder + "\\opened\\" + strName2;
                            // The row's name becomes the local file name; a name that resolves
                            // outside the opened folder throws, and the catch below reports it.
                            if (!isPathInsideFolder(tmpFilePath, dg.tmpFolder + "\\opened"))
                                throw new IOException("Invalid file name: " + strName2);
                            // An existing local copy is removed and the file is fetched again from
                            // the device; a copy still open in its program can't be removed and is
                            // shown again. Process.Start on a document path launches its associated
                            // program.
                            if (File.Exists(tmpFilePath))
                            {
                                try { File.Delete(tmpFilePath); }
                                catch (IOException) { Process.Start(tmpFilePath); dg.daWin.setStatus("Connected"); return; }
                            }
                            {
                                dg.daWin.startProgressBar();

                                sbyte* tmpFilePathSByte = Module1.btq(tmpFilePath);
                                sbyte* filePath = Module1.btq(strItemPath);

                                // Only a true result opens the file; a false one gives no message
                                // before the status reset.
                                if (Module1.bnn(dg.iOS.mdW, filePath, tmpFilePathSByte, 0))
                                    Process.Start(tmpFilePath);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("Open File", ex.Message, "Open File", ex.Message, false, false);
            }
            dg.daWin.setStatus("Connected");
        }

        /// <summary>
        /// Starts goToFileSystemItem on the shared worker thread unless that thread is alive.
        /// </summary>
        public void startThreadGoToFileSystemItem()
        {
            ThreadStart thrStart = null;

            if (dg.daThread != null && dg.daThread.IsAlive)
                return;

            thrStart = new ThreadStart(goToFileSystemItem);
            dg.daThread = new Thread(thrStart);
            dg.daThread.IsBackground = true;
            dg.daThread.Start();
        }
        /// <summary>
        /// Shows gotoFileSystemPath inside the place gotoFileSystemPlace. If the place can't be
        /// selected, the first place node is selected and the view is rebuilt at root 0. If both
        /// Module1.bnw and Module1.bny are false for the path, the table is rebuilt from "/".
        /// Otherwise each folder from the root to the target is listed so its rows exist, then the
        /// target is selected.
        /// </summary>
        public unsafe void goToFileSystemItem()
        {
            DataRow dr;
            string cPathItem, strCurrentPath;
            string[] tabCPath = null;
            DataRow[] drs, drsParent;

            string[] tabCurrentPath;

            string strParentPath = "";

            dr = null;
            cPathItem = null;
            strCurrentPath = null;
            tabCurrentPath = null;

            string cPath; double doubleItemID;

            int i;
            DataRow drItem;
            DataRow[] drsItem;
            DataRow drParent;
            string[] cPathTab = null;
            int cItemID;

            double doubleItemParentID;
            DataRow[] drsItemRetreive;

            DataRow drItemRetreive;
            string strItemType;

            string strTmpCurPath;

            tabCPath = null;
            drsParent = null;
            drsItem = null;
            cPathTab = null;
            drItem = null;
            drParent = null;
            cItemID = 0;
            drsItemRetreive = null;
            drItemRetreive = null;
            strItemType = null;
            strTmpCurPath = null;

            dg.daWin.setStatus("Refreshing");

            cPath = gotoFileSystemPath;
            if (!dg.daWin.selectPlace(gotoFileSystemPlace, false))
            {
                dg.daWin.selectPlace(dg.daWin.treePlaces.Nodes[0].Name, true);
                dg.daWin.buildFolderTree();
                dg.daWin.buildFolderItemsList(true, 0);
                dg.daWin.setStatus("Connected");
            }
            else
            {
                if (!Module1.bnw(dg.iOS.mdW, Module1.btq(cPath)) && !Module1.bny(dg.iOS.mdW, Module1.btq(cPath)))
                {
                    if (!gotoFileSystemHideErrorMessage)
                        dg.daWin.showMsgDialog("This Shortcut is invalid, it's path doesn't exist.", "Shortcut", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // selectedRootPath is reset before listFoldersRecursively, which rebuilds the
                    // table on this thread.
                    selectedRootPath = "/";
                    listFoldersRecursively();
                }
                else
                {
                    // The same rebuild as listFoldersRecursively: the table is cleared and a root
                    // row with id 0, parentid -1 and the place node's text as name is added before
                    // its children are listed.
                    dg.daData.Tables["DeviceFileSystem"].Clear();

                    itemLastID = 0;

                    dr = dg.daData.Tables["DeviceFileSystem"].NewRow();
                    dr["id"] = itemLastID;
                    dr["parentid"] = -1;
                    dr["name"] = dg.daWin.placesSelectedNode.Text;
                    dr["path"] = selectedRootPath;
                    dr["type"] = "folder";
                    dr["size"] = "";
                    dr["ext"] = "";
                    dr["creationdate"] = 0;
                    dr["modificationdate"] = 0;
                    dg.daData.Tables["DeviceFileSystem"].Rows.Add(dr);

                    listItemsInFolder(selectedRootPath, this.itemLastID, 0);

                    // strCurrentPath becomes the target relative to selectedRootPath. Example:
                    // root /A/B and target /A/B/C/D split into 3 and 5 parts, so parts 3 and 4
                    // give /C/D. With root / the whole target is kept and strParentPath starts
                    // empty.
                    if (selectedRootPath == null || selectedRootPath.Equals("/"))
                    {
                        strParentPath = "";
                        strCurrentPath = cPath;
                    }
                    else
                    {
                        strParentPath = selectedRootPath;
                        cPathTab = cPath.Split(new char[] { '/' });

                        for (i = selectedRootPath.Split(new char[] { '/' }).Length; i < cPathTab.Length; i++)
                            strCurrentPath = strCurrentPath + "/" + cPathTab[i];

                        // A target equal to the root leaves strCurrentPath null, so it is set to
                        // /.
                        if (strCurrentPath == null)
                            strCurrentPath = "/";
                    }

                    tabCurrentPath = strCurrentPath.Split(new char[] { '/' });

                    // Walks the relative path one segment at a time, appending to strParentPath
                    // and listing each folder whose row already exists, so rows for the next level
                    // are present when they are looked up. Example: root /A/B and /C/D list
                    // /A/B/C, then /A/B/C/D.
                    for (i = 1; i < tabCurrentPath.Length; i++)
                    {
                        strParentPath = strParentPath + "/" + tabCurrentPath[i];

                        // Single quotes are doubled so a path containing ' stays a valid DataTable
                        // filter literal.
                        drsItemRetreive = dg.daData.Tables["DeviceFileSystem"].Select("path = '" + strParentPath.Replace("'", "''") + "'");
                        if (drsItemRetreive.Length > 0)
                        {
                            drItemRetreive = drsItemRetreive[0];
                            double retreivedItemID = Convert.ToInt32(drItemRetreive["id"]);
                            this.listItemsInFolder(strParentPath, retreivedItemID, 0);
                        }
                    }

                    dg.daWin.buildFolderTree();


                    // The target row is found by its full path; when no row matches, nothing is
                    // selected and only the status is reset.
                    drsItem = dg.daData.Tables["DeviceFileSystem"].Select("path = '" + cPath.Replace("'", "''") + "'");

                    if (drsItem.Length > 0)
                    {
                        drItem = drsItem[0];
                        doubleItemID = Convert.ToInt32(drItem["id"]);
                        selectedItems = null;
                        selectedItems = new double[1];
                        selectedItems[0] = doubleItemID;

                        doubleItemParentID = Convert.ToInt32(drItem["parentid"]);
                        strItemType = drItem["type"].ToString();
                        // A file is shown by expanding and listing its parent and selecting it in
                        // the item list; a folder is expanded and listed itself. In both cases
                        // dg.dontReload is set first unless the relative path is /.
                        if (strItemType.Equals("file"))
                        {
                            if (!strCurrentPath.Equals("/"))
                                dg.dontReload = true;
                            dg.daWin.expandFolder(Convert.ToInt32(doubleItemParentID));
                            dg.daWin.buildFolderItemsList(true, Convert.ToInt32(doubleItemParentID));
                            dg.daWin.selectItemOnListViewItem(doubleItemID);
                        }
                        else
                        {
                            if (!strCurrentPath.Equals("/"))
                                dg.dontReload = true;
                            dg.daWin.expandFolder(doubleItemID);
                            dg.daWin.buildFolderItemsList(true, doubleItemID);
                        }
                    }
                    dg.daWin.setStatus("Connected");
                }
            }

        }
        /// <summary>
        /// Frees the library handle when it is set, passes mdW with 1u to Module1.bkv when it is
        /// set, then clears mdW.
        /// </summary>
        private unsafe void releaseMobileDevice()
        {
            if (mobileDeviceDLL != null)
                Module1.FreeLibrary(mobileDeviceDLL);

            if (mdW != null)
                Module1.bkv(mdW, 1u);

            mdW = null;
        }

        /// <summary>
        /// Rebuilds the DeviceFileSystem table from selectedRootPath. It clears all rows, resets
        /// itemLastID to 0, adds the root row with id 0 and parentid -1, and lists that folder's
        /// items. It then rebuilds the tree, makes root 0 the only selection and lists it. The
        /// progress bar maximum is reset to 0 last.
        /// </summary>
        private void listFoldersRecursively()
        {
            DataRow dr = null;

            dg.daWin.setStatus("Refreshing");

            dg.daData.Tables["DeviceFileSystem"].Clear();

            itemLastID = 0;

            dr = dg.daData.Tables["DeviceFileSystem"].NewRow();
            dr["id"] = itemLastID;
            dr["parentid"] = -1;
            dr["name"] = dg.daWin.placesSelectedNode.Text;
            dr["path"] = selectedRootPath;
            dr["type"] = "folder";
            dr["size"] = "";
            dr["ext"] = "";
            dr["creationdate"] = 0;
            dr["modificationdate"] = 0;
            dg.daData.Tables["DeviceFileSystem"].Rows.Add(dr);

            listItemsInFolder(selectedRootPath, itemLastID, 0);

            dg.daWin.buildFolderTree();

            if (this.selectedItems != null)
                this.selectedItems = null;

            selectedItems = new double[1];
            selectedItems[0] = 0;
            dg.daWin.buildFolderItemsList(true, this.selectedItems[0]);
            dg.daWin.setStatus("Connected");
            dg.daWin.setProgressBarMax(0);
        }
            
        /// <summary>
        /// Releases the device only when disposing is true; with false it does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                releaseMobileDevice();
            }
        }

        /// <summary>
        /// Releases the device, then tells the garbage collector not to call a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
