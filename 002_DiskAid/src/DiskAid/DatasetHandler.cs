/*
 * Loads two native database parsers for a connected device, starts background fetches of a chosen
 * dataset, and exports the rows shown in the main window's grids to text, vCard or audio files or
 * to the clipboard. All state is shared through the singleton from DAHandler.getInstance. The copy
 * methods run on a parameterless thread, so they read the window, the DataSet tables, the temp
 * folder, the destination folder and the clipboard flag that copyDataset stored there. copyDataset
 * picks one copy method from the selected place node's name, asks the user what to copy and where,
 * and starts it on dg.daThread. Each copy method turns the selected grid rows and the current sort
 * into DataRows, reads the native object pointer stored in each row, and writes files before
 * resetting the status to Connected. The parser pointers come from the load methods, which always
 * unload any previous instance first; beginToGetDataset loads the first parser on demand.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Security;
using System.Security.Permissions;

namespace DiskAid
{
    public partial class DatasetHandler : IDisposable
    {
        /// <summary>
        /// Native parser handle used by beginToGetDataset and by the voicemail and voice memo
        /// copies (Module1.bpv, bqz, bre); null means no parser is loaded. Only loadiOSDBParser
        /// assigns it and only unloadiOSDBParser releases it.
        /// </summary>
        public unsafe iOSDBParser* mdDBP;
        /// <summary>
        /// Second native parser handle, built by loadiPodDBParser from the same device handle and
        /// temp folder plus an optional drive root; null when unloaded.
        /// </summary>
        public unsafe iPodDBParser* iPDBP;

        /// <summary>
        /// One loaded flag per dataset; the constructor sets all seven to false.
        /// </summary>
        public bool datasetContactsLoaded;
        public bool datasetNotesLoaded;
        public bool datasetCallsLoaded;
        public bool datasetMessagesLoaded;
        public bool datasetVoicemailLoaded;
        public bool datasetVoiceMemosLoaded;
        public bool datasetIPodLoaded;

        /// <summary>
        /// Shared application handler; nearly every member reads the window, data tables, settings
        /// and folders through it.
        /// </summary>
        private DAHandler dg;

        #region --- Events ---

        /// <summary>
        /// Constructor
        /// </summary>
        public DatasetHandler()
        {
            // Taking the singleton means every DatasetHandler instance reads and writes the same
            // window and data state.
            dg = DAHandler.getInstance();

            // init bool
            datasetContactsLoaded = false;
            datasetNotesLoaded = false;
            datasetCallsLoaded = false;
            datasetMessagesLoaded = false;
            datasetVoicemailLoaded = false;
            datasetVoiceMemosLoaded = false;
            datasetIPodLoaded = false;
        }
        #endregion

        #region --- Functions ---

        #region - Initialization

        /// <summary>
        /// Load iOSDBParser
        /// </summary>
        public unsafe void loadiOSDBParser()
        {
            // Unloading first hands any existing parser to Module1.bkt before the field is
            // overwritten, so reloading never just drops the old pointer.
            unloadiOSDBParser();
            
            // A backup password is converted with Module1.btq and passed only when one is known;
            // otherwise null goes in its place. Both branches pass the same device handle and temp
            // folder.
            if (dg.iOSBackup.backupPassword != null)
            {
                mdDBP = Module1.bpt(dg.iOS.mdW, Module1.btq(dg.tmpFolder), Module1.btq(dg.iOSBackup.backupPassword));
            }
            else
            {
                mdDBP = Module1.bpt(dg.iOS.mdW, Module1.btq(dg.tmpFolder), null);
            }
        }

        /// <summary>
        /// UnLoad iOSDBParser
        /// </summary>
        public unsafe void unloadiOSDBParser()
        {
            // Only a non-null parser is passed to Module1.bkt with argument 1. The field is set to
            // null in every case, so a second call passes nothing to Module1.bkt.
            if (mdDBP != null)
            {
                iOSDBParser* pParser = mdDBP;

                if (pParser != null) Module1.bkt(pParser, 1);
            }

            mdDBP = null;
        }

        /// <summary>
        /// Load iPodDBParser
        /// </summary>
        public unsafe void loadiPodDBParser()
        {
            // Same release-before-create order as loadiOSDBParser, so a second load releases the
            // earlier parser through Module1.bku.
            unloadiPodDBParser();

            // Stays null unless both dg.iPod and its drive letter are known, in which case a drive
            // root path is passed instead.
            sbyte* ipodDriveLetter = null;
            if (dg.iPod != null && dg.iPod.driveLetter != null)
            {
                // Builds a root path from the letter, for example "F" becomes "F:\" before
                // conversion with Module1.btq.
                ipodDriveLetter = Module1.btq(dg.iPod.driveLetter + ":\\");
            }

            // Uses the same device handle and temp folder as the other parser; the third argument
            // is the drive root or null.
            iPDBP = Module1.brz(dg.iOS.mdW,
                                Module1.btq(dg.tmpFolder),
                                ipodDriveLetter);
        }

        /// <summary>
        /// UnLoad iPodDBParser
        /// </summary>
        public unsafe void unloadiPodDBParser()
        {
            // Releases through Module1.bku with argument 1 only when a parser exists, then clears
            // the field unconditionally.
            if (iPDBP != null)
            {
                iPodDBParser* pParser = iPDBP;

                if (pParser != null) Module1.bku(pParser, 1);
            }

            iPDBP = null;
        }

        #endregion

        #region - Thread Functions

        /// <summary>
        /// Start a thread to query a dataset from mobile device
        /// </summary>
        /// <param name="datasetName"></param>
        public void startThreadGetDataset(string datasetName)
        {
            ThreadStart myThreadDelegate = null;
            Thread myThread = null;

            // Set before the name is matched, so the window marks the place as a dataset even when
            // no fetch thread ends up starting.
            dg.daWin.selectedPlaceIsDataset = true;

            // Names are compared exactly except for the last branch, where any name containing
            // "ipod" (for example "ipod-music") goes to getIPodItems. A name matching nothing
            // leaves the delegate null and no thread starts.
            if (datasetName.Equals("messages"))
            {
                myThreadDelegate = new ThreadStart(getMessages);
            }
            else if (datasetName.Equals("contacts"))
            {
                myThreadDelegate = new ThreadStart(getContacts);
            }
            else if (datasetName.Equals("call-history"))
            {
                myThreadDelegate = new ThreadStart(getCallHistory);
            }
            else if (datasetName.Equals("notes"))
            {
                myThreadDelegate = new ThreadStart(getNotes);
            }
            else if (datasetName.Equals("voicemail"))
            {
                myThreadDelegate = new ThreadStart(getVoicemail);
            }
            else if (datasetName.Equals("voice-memos"))
            {
                myThreadDelegate = new ThreadStart(getVoiceMemos);
            }
            else if (datasetName.Contains("ipod"))
            {
                myThreadDelegate = new ThreadStart(getIPodItems);
            }

            if (myThreadDelegate != null)
            {
                // A background thread does not keep the process alive on exit. No reference is
                // kept, so nothing here waits for or cancels the fetch.
                myThread = new Thread(myThreadDelegate);
                myThread.IsBackground = true;
                myThread.Start();
            }
        }

        /// <summary>
        /// Refresh the content of datagridview
        /// </summary>
        public void refreshContent()
        {
            // Raised before the fetch restarts so the thread started next can tell this is a
            // refresh rather than a first load.
            dg.refreshNeeded = true;

            // Re-fetches whatever place is currently selected in the tree, using the same name
            // mapping as startThreadGetDataset.
            startThreadGetDataset(dg.daWin.placesSelectedNode.Name);            
        }

        #endregion
        
        #region - Copy datasets

        /// <summary>
        /// Copy datasets
        /// </summary>
        /// <param name="askForTargetFolder"></param>
        /// <param name="targetFolder"></param>
        public void copyDataset(bool askForTargetFolder, string targetFolder, bool copyToClipboard)
        {
            ThreadStart myThreadDelegate = null;
            DataGridView dGrid = null;
            string dataType = null;

            string datasetName = null;
            string dataTypePlurial = null;

            // When the trial check fails, the pending double-click is cancelled and the method
            // returns before the status or progress bar changes.
            if (!dg.productChecker.checkTrialMode())
            { 
                // Cancel the doubleclick event
                dg.daWin.dataGridViewMouseDoubleClicked = false; 
                 
                return; 
            } 

            dg.daWin.setStatus("Loading");
            dg.daWin.startProgressBarAsMarquee();

            // Only one copy thread runs at a time: while the previous dg.daThread is alive, this
            // request is dropped after clearing the double-click flag.
            if ((dg.daThread != null) && (dg.daThread.IsAlive))
            {
                // Cancel the doubleclick event
                dg.daWin.dataGridViewMouseDoubleClicked = false; 
                
                return;
            }

            // Stored on the shared handler because ThreadStart delegates take no arguments and the
            // copy methods read these fields from their own thread. A null folder means the copy
            // methods write to dg.tmpFolder and open the result; a folder chosen in the dialog
            // below replaces it.
            dg.copyToPCDestinationFolder = targetFolder;
            dg.copyToClipboard = copyToClipboard;

            // The selected place name chooses four things together: the copy method, the grid
            // whose selection drives the export, the noun used in dialogs, and the sort column and
            // direction.
            datasetName = dg.daWin.placesSelectedNode.Name;

            if (datasetName.Equals("messages"))
            {
                myThreadDelegate = new ThreadStart(copyMessages);
                dGrid = dg.daWin.dataGridViewMessages;
                dataType = "message";
                // The grid's own sort is copied into the shared dGridSortDirection/dGridSortColumn
                // fields, which every DataTable.Select in the copy methods uses, so exported rows
                // follow the order on screen.
                dg.daWin.dGridSortDirection = dg.daWin.dataGridViewMessagesSortDirection;
                dg.daWin.dGridSortColumn = dg.daWin.dataGridViewMessagesSortColumn;
            }
            else if (datasetName.Equals("contacts"))
            {
                myThreadDelegate = new ThreadStart(copyContacts);
                dGrid = dg.daWin.dataGridViewContacts;
                dataType = "contact";
                dg.daWin.dGridSortDirection = dg.daWin.dataGridViewContactsSortDirection;
                dg.daWin.dGridSortColumn = dg.daWin.dataGridViewContactsSortColumn;
            }
            else if (datasetName.Equals("call-history"))
            {
                myThreadDelegate = new ThreadStart(copyCalls);
                dGrid = dg.daWin.dataGridViewCalls;
                dataType = "call";
                dg.daWin.dGridSortDirection = dg.daWin.dataGridViewCallSortDirection;
                dg.daWin.dGridSortColumn = dg.daWin.dataGridViewCallSortColumn;
            }
            else if (datasetName.Equals("notes"))
            {
                myThreadDelegate = new ThreadStart(copyNotes);
                dGrid = dg.daWin.dataGridViewNotes;
                dataType = "note";
                dg.daWin.dGridSortDirection = dg.daWin.dataGridViewNoteSortDirection;
                dg.daWin.dGridSortColumn = dg.daWin.dataGridViewNoteSortColumn;
            }
            else if (datasetName.Equals("voicemail"))
            {
                myThreadDelegate = new ThreadStart(copyVoicemailMessages);
                dGrid = dg.daWin.dataGridViewVoiceMails;
                dataType = "voicemail";
                dg.daWin.dGridSortDirection = dg.daWin.dataGridViewVoiceMailsSortDirection;
                dg.daWin.dGridSortColumn = dg.daWin.dataGridViewVoiceMailsSortColumn;
            }
            else if (datasetName.Equals("voice-memos"))
            {
                myThreadDelegate = new ThreadStart(copyVoiceMemos);
                dGrid = dg.daWin.dataGridViewVoiceMemos;
                dataType = "voice memo";
                dg.daWin.dGridSortDirection = dg.daWin.dataGridViewVoiceMemosSortDirection;
                dg.daWin.dGridSortColumn = dg.daWin.dataGridViewVoiceMemosSortColumn;
            }
            else if (datasetName.Contains("ipod"))
            {
                // Media items are copied by dg.media.copyMediaItems rather than a method of this
                // class, but the same dialogs and thread handling apply.
                myThreadDelegate = new ThreadStart(dg.media.copyMediaItems);
                dGrid = dg.daWin.dataGridViewIPodItems;
                dataType = "media";
                dg.daWin.dGridSortDirection = dg.daWin.dataGridViewIPodItemsSortDirection;
                dg.daWin.dGridSortColumn = dg.daWin.dataGridViewIPodItemsSortColumn;
            }

            // An empty grid ends the request with an information box and status Connected, so no
            // thread starts.
            if (dGrid.Rows.Count == 0)
            {
                dg.daWin.showMsgDialog("Sorry, there is no data.", "Copy to PC",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                dg.daWin.setStatus("Connected");
                
                return;
            }
            
            // The prompts below run only when the caller asks for a target folder. Without that,
            // the caller's targetFolder (possibly null) is used and no dialog appears.
            if (askForTargetFolder)
            {
                // With a selection, only messages, contacts, call history and media get the choice
                // between all and selected rows. Voicemail, notes and voice memos with a selection
                // go straight to the folder chooser and export only the selection.
                if ((dGrid.SelectedRows.Count > 0) &&
                    (!datasetName.Equals("voicemail")) &&
                    (!datasetName.Equals("notes")) &&
                    (!datasetName.Equals("voice-memos")))
                {
                    dataTypePlurial = dataType + "s";
                    
                    string dataTypeRepresentant = dataType;
                    // Chooses singular or plural for the second button: dataType "call" with two
                    // selected rows gives "Only selected calls", and with one row gives "Only
                    // selected call".
                    if (dGrid.SelectedRows.Count > 1) dataTypeRepresentant += "s";
                    
                    dg.daWin.showCommonDialog(400, 140, null, null,
                                           "Copy to PC", "What would you like to copy ?",
                                           "All displayed " + dataTypePlurial, "Only selected " + dataTypeRepresentant,
                                           "Cancel",
                                           null,
                                           null, false, 3, dg.daWin.imgIconQuestion48);
                    
                    // Button 1 ("All displayed") clears the grid selection, so the copy method
                    // sees no selected rows and exports the whole table. Button 2 keeps the
                    // selection and button 3 cancels.
                    if (dg.daWin.dialogResponse == 1)
                    {
                        dGrid.ClearSelection();
                    }
                    else if (dg.daWin.dialogResponse == 3)
                    {
                        dg.daWin.setStatus("Connected");

                        return;
                    }
                }
                else if (dGrid.SelectedRows.Count == 0)
                {
                    // With nothing selected, contacts, notes, voice memos and voicemail confirm
                    // that everything will be copied; messages, call history and media proceed
                    // without asking.
                    if ((datasetName.Equals("contacts")) ||
                        (datasetName.Equals("notes")) ||
                        (datasetName.Equals("voice-memos")) ||
                        (datasetName.Equals("voicemail")))
                    {
                        dg.daWin.showCommonDialog(400, 140, null, null,
                                               "Copy to PC", "No " + dataType + " selected. Would you like to copy all ?",
                                               "Yes", "Cancel",
                                               null,
                                               null,
                                               null,
                                               false, 2, dg.daWin.imgIconQuestion48);
                        
                        // Button 2 is Cancel in this two-button dialog; any other response
                        // continues to the folder chooser.
                        if (dg.daWin.dialogResponse == 2)
                        {
                            dg.daWin.setStatus("Connected");

                            return;
                        }
                    }
                }

                dg.daWin.folderBrowserDialog.Description = "Select a destination folder.";

                // Both cancelling the dialog and returning an empty path abort the copy with
                // status Connected; only a non-empty path replaces the destination folder.
                if ((dg.daWin.folderBrowserDialog.ShowDialog(dg.daWin) == System.Windows.Forms.DialogResult.OK) && (!dg.daWin.folderBrowserDialog.SelectedPath.Equals("")))
                {
                    dg.copyToPCDestinationFolder = dg.daWin.folderBrowserDialog.SelectedPath;
                }
                else
                {
                    dg.daWin.setStatus("Connected");
                    
                    return;
                }
            }

            if (myThreadDelegate != null)
            {
                // Kept in dg.daThread so the busy check above can see it on the next request;
                // IsBackground stops it from holding the process open.
                dg.daThread = new Thread(myThreadDelegate);
                dg.daThread.IsBackground = true;
                dg.daThread.Start();
            }
        }

        /// <summary>
        /// Save as text file
        /// </summary>
        /// <param name="content"></param>
        /// <param name="filename"></param>
        public void saveAsTextFile(string content, string filename)
        {
            StreamWriter outfile = null;

            // StreamWriter(string) creates or overwrites the file and writes UTF-8 without a byte
            // order mark; the content is written exactly as given, so callers convert line endings
            // first.
            outfile = new StreamWriter(filename);
            outfile.Write(content);
            outfile.Close();
        }

        /// <summary>
        /// Open file in default windows app
        /// </summary>
        /// <param name="filename"></param>
        public void openFile(string filename)
        {
            try
            {
                // Opens the file with the shell's default association. Any exception is swallowed,
                // so a missing file or missing association fails silently.
                Process.Start(filename);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Open an .xls file in EXCEL.EXE
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool openExcelFile(string filename)
        {
            try
            {
                // The path is wrapped in quotes so a path with spaces reaches the named executable
                // as one argument. The result is false only when Process.Start throws, for example
                // when the executable cannot be found.
                Process.Start("EXCEL.EXE", "\"" + filename + "\"");

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Open an Audio File in the Quicktime player
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool openAudioFile(string filename)
        {
            try
            {
                // Same quoting and true/false rule as openExcelFile, but with the audio player
                // executable. The copy methods fall back to openFile when this returns false.
                Process.Start("QuickTimePlayer.exe", "\"" + filename + "\"");

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        #endregion

        #endregion

        #region --- Private Functions ---

        /// <summary>
        /// Release resources
        /// </summary>
        private void releaseResources()
        {
        }

        /// <summary>
        /// Check if loading dataset is possible, else send msg on error window, or reset request
        /// </summary>
        /// <param name="datasetIsInBackup"></param>
        /// <returns></returns>
        private unsafe bool beginToGetDataset(string dataType, bool datasetIsInBackup)
        {
            String msgContent = null;
            // For example, dataType "contacts" gives "Loading contacts please wait...". The backup
            // note below is appended when Module1.blv returns false.
            msgContent = "Loading " + dataType + " please wait...";
           
            // First Time loading
            if (!Module1.blv(dg.iOS.mdW, 0, 0))
            {
                // Backup Message
                msgContent += "\nIt's the first time you are loading your data.\nDiskAid needs to backup your device, it may take a while.";
            }

            // Set the controls
            dg.daWin.setControls(1, msgContent, false); // false for no disable sceen

            // The parser is loaded through dg.dataset only when this instance's handle is still
            // null, so an existing parser is reused across datasets.
            if (mdDBP == null)
            {
                dg.dataset.loadiOSDBParser();
            }

            // For datasets read from a backup, Module1.blu decides whether a password must be
            // fetched and handed to the parser with Module1.bpv before anything is read.
            if (datasetIsInBackup)
            {
                if (Module1.blu(dg.iOS.mdW, 0, 0))
                {
                    // The fetched password is stored back on dg.iOSBackup, so a later
                    // loadiOSDBParser passes it when creating the parser.
                    dg.iOSBackup.backupPassword = dg.iOSBackup.getBackupPassword();
                    Module1.bpv(mdDBP, Module1.btq(dg.iOSBackup.backupPassword));
               
                    // An empty password makes the result depend on askForBackupPassword(false); in
                    // every other case the method returns true and loading can go on.
                    if (dg.iOSBackup.backupPassword.Equals(""))
                    {
                        return dg.iOSBackup.askForBackupPassword(false);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Export data filtered by contacts
        /// </summary>
        /// <param name="dGrid"></param>
        /// <param name="dGridColumnIDName"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private System.Data.DataRow[] exportDataFilteredByContacts(DataGridView dGrid, string dGridColumnIDName, string tableName)
        {
            // Chooses the rows to export in three cases, each sorted like the grid. If the given
            // grid has a selection, rows are picked by the selected IDs. Otherwise, if the
            // contacts grid has a selection, rows are filtered by that contact's name. Otherwise
            // every row of the table is returned.
            string whereClause = null;
            DataRow[] dRow = null;
            string selectedContact = null;

            if (dGrid.SelectedRows.Count > 0)
            {
                DataGridViewSelectedRowCollection sRows = dGrid.SelectedRows;

                // Builds a DataTable filter from the selected IDs; for example IDs 12 and 40 give
                // "id IN (12, 40)". The sort string is column name, a space and direction.
                whereClause = "id IN (";
                for (int i = 0; i < sRows.Count; i++)
                {
                    if (i > 0) whereClause += ", ";
                    
                    // The ID cell value is converted to long, so the filter holds bare numbers
                    // with no quotes.
                    long contactID = System.Convert.ToInt64(dGrid.SelectedRows[i].Cells[dGridColumnIDName].Value);
                    whereClause += contactID;
                }
                whereClause += ")";

                dRow = dg.daData.Tables[tableName].Select(whereClause,
                                                          dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
            }
            else if (dg.daWin.dataGridViewContacts.SelectedRows.Count > 0)
            {
                // Row 0 of the contacts grid is treated as "all contacts": only a selected row
                // with index above 0 filters by name, and row 0 falls to the unfiltered select
                // below.
                if (dg.daWin.dataGridViewContacts.SelectedRows[0].Index > 0)
                {
                    selectedContact = dg.daWin.dataGridViewContacts.SelectedRows[0].Cells["contactNameCol"].Value.ToString();

                    // Single quotes are doubled to escape them in the filter literal; for example
                    // O'Neil becomes contactname = 'O''Neil'.
                    dRow = dg.daData.Tables[tableName].Select("contactname = '" + selectedContact.Replace("'", "''") + "'",
                                                              dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                }
                else
                {
                    // A null filter expression selects every row, ordered by the shared sort
                    // column and direction.
                    dRow = dg.daData.Tables[tableName].Select(null,
                                                              dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                }
            }
            else
            {
                dRow = dg.daData.Tables[tableName].Select(null,
                                                          dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
            }

            return dRow;
        }
        
        /// <summary>
        /// Get filename for exported data filtered by contacts
        /// </summary>
        /// <param name="dGrid"></param>
        /// <param name="dataName"></param>
        /// <param name="contactName"></param>
        /// <param name="multiContacts"></param>
        /// <returns></returns>
        private string getFilenameForDataFilteredByContacts(DataGridView dGrid, string targetFolder, string dataName,
                                                            bool displayDataNameWhenSingle, string contactName, bool multiContacts)
        {
            string filename = null;

            if (targetFolder != null)
            {
                // Base folder is the chosen destination, or dg.tmpFolder when the copy writes into
                // the temp folder; the extension is added by the caller.
                filename = targetFolder + "\\";
            }
            else
            {
                filename = dg.tmpFolder + "\\";
            }

            // One selected row with the data name shown gives, for example, "<folder>\Message - "
            // followed by Module1.btk("Ann").
            if (dGrid.SelectedRows.Count == 1)
            {
                if (displayDataNameWhenSingle) filename += dataName + " - ";

                filename += Module1.btk(contactName);
            }
            else if (dGrid.SelectedRows.Count > 0)
            {
                // Several selected rows use the plural data name, and " and others" is appended
                // when the rows span more than one contact, for example "Messages - Ann and
                // others".
                if (displayDataNameWhenSingle) filename += dataName + "s - ";

                filename += Module1.btk(contactName);
                if (multiContacts) filename += " and others";
            }
            else if ((dg.daWin.dataGridViewContacts.SelectedRows.Count == 0) || 
                     (dg.daWin.dataGridViewContacts.SelectedRows.Count > 0 && dg.daWin.dataGridViewContacts.SelectedRows[0].Index == 0))
            {
                // No selection in the grid, with no contact selected or contact row 0 selected,
                // gives "All Messages"; this name uses the data name whatever
                // displayDataNameWhenSingle says.
                filename += "All " + dataName + "s";
            }
            else if (dg.daWin.dataGridViewContacts.SelectedRows.Count > 0)
            {
                // A specific contact selected in the contacts grid names the file after that
                // contact, matching the name filter in exportDataFilteredByContacts.
                if (displayDataNameWhenSingle) filename += dataName + "s - ";

                filename += Module1.btk(contactName);
            }

            return filename;
        }

        /// <summary>
        /// Copy messages to pc
        /// </summary>
        private unsafe void copyMessages()
        {
            string dataName = "Message";

            DataRow[] displayedMsgs = null;
            DataRow drTmp = null;
            string contactName = null;
            string filename = null;
            string oneMessage = null;

            bool multiContacts = false;
            
            try
            {
                oneMessage = "";
                multiContacts = false;

                // Rows come from the messages grid selection or the selected contact, in the
                // grid's current sort order.
                displayedMsgs = exportDataFilteredByContacts(dg.daWin.dataGridViewMessages, "messageIDCol", "DeviceMessages");
                
                for (int i = 0; i < displayedMsgs.Length; i++)
                {
                    if (displayedMsgs[i] != null)
                    {
                        drTmp = displayedMsgs[i];

                        // Each row's messageobj column holds a native MessageObj pointer boxed as
                        // IntPtr; it is only cast here, not copied.
                        IntPtr lpData = (System.IntPtr)drTmp["messageobj"];
                        MessageObj* pMsg = (MessageObj*)lpData.ToPointer();

                        // The first row's contact name is kept for the filename; multiContacts is
                        // set as soon as a later row's contact name differs.
                        if (contactName == null)
                        {
                            contactName = drTmp["contactname"].ToString();
                        }

                        // Read Message
                        sbyte* content = Module1.brl(pMsg, true);
                        // Each message text is converted to a managed string and followed by a
                        // separator, then passed to Module1.free; a null result adds nothing for
                        // that row.
                        if (content != null)
                        {
                            oneMessage += Module1.bto(content) + "\n\n-----\n\n";
                            Module1.free(content);
                        }

                        if (!contactName.Equals(drTmp["contactname"]))
                        {
                            multiContacts = true;
                        }
                    }
                }

                // In clipboard mode the joined text gets CRLF line endings and the method returns
                // at once with status Connected, so no file is written.
                if (dg.copyToClipboard)
                {
                    dg.daWin.copyTextToClipboard(oneMessage.Replace("\n", "\r\n"));
                    dg.daWin.setStatus("Connected");

                    return;
                }

                filename = getFilenameForDataFilteredByContacts(dg.daWin.dataGridViewMessages, dg.copyToPCDestinationFolder,
                                                                dataName, true,
                                                                contactName, multiContacts);
                // With one selected message from "Ann", the file becomes "<folder>\Message - " +
                // Module1.btk("Ann") + ".txt".
                filename += ".txt";

                // Overwrite is confirmed only in a folder the user chose; files in the temp folder
                // are replaced without asking.
                if ((dg.copyToPCDestinationFolder != null) && (File.Exists(filename)))
                {
                    // More than one file are going to be replaced, confirm replacement
                    string[] filenameTab = filename.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                    // Takes the last path part for the dialog; for example "C:\out\Messages -
                    // Ann.txt" shows "Messages - Ann.txt".
                    string baseName = filenameTab[filenameTab.Length - 1];

                    dg.daWin.showCommonDialog(400, 150, null, null,
                                           "Confirm File Replace",
                                           "A file with the same name '" + baseName + "' already exists at this location.\r\n" +
                                                "Would you like to replace it ?",
                                           "Yes", "No",
                                           null,
                                           null,
                                           null,
                                           false, 2,
                                           dg.daWin.imgIconFileOverwrite48);

                    // "No" (button 2) aborts the whole export, since messages go into a single
                    // file.
                    if (dg.daWin.dialogResponse == 2)
                    {
                        dg.daWin.setStatus("Connected");

                        // Show the non shown loading controls, and reload data
                        dg.daWin.dataGridViewMouseDoubleClicked = false;

                        return;
                    }
                }

                // Line endings are converted to CRLF only for the saved copy; the file is opened
                // only when it went to the temp folder.
                saveAsTextFile(oneMessage.Replace("\n", "\r\n"), filename);
                
                if (dg.copyToPCDestinationFolder == null) 
                    openFile(filename);
            }
            catch (System.Exception ex)
            {
                // Any failure while building or saving the export is reported through
                // dg.errorOccured, then execution falls through to the status reset below.
                string errorMessage = ex.Message;
                string stackTrace = ex.StackTrace;

                dg.errorOccured("DiskAid cannot copy messages",
                                errorMessage, "copyMessages: ",
                                errorMessage + ", StackTrace : " + stackTrace,
                                false, true);
            }

            // Reached after success or a reported error; the early returns above set the status
            // themselves.
            dg.daWin.setStatus("Connected");

            // Revert the shown loading controls, and reload data
            dg.daWin.dataGridViewMouseDoubleClicked = false;
        }

        /// <summary>
        /// Copy contacts to pc
        /// </summary>
        private unsafe void copyContacts()
        {
            string basePath;
            string content;
            string filename;
            sbyte* lpContent;
            DataRow[] displayedRows;
            string whereClause;
            int i;
            string dataName = "Contact";

            content = null;
            bool multiContacts = false;
            string contactName = null;
            // 'Apply to all' info for Confirm File Replace Dialog
            string dialogPlus = null, dialogPlusCancel = null;

            try
            {
                // Set basePath
                if (dg.copyToPCDestinationFolder != null) { basePath = dg.copyToPCDestinationFolder; }
                else { basePath = dg.tmpFolder; }

                // multiContacts and contactName are used only in single-vCard mode; per-contact
                // mode overwrites contactName on every row.
                content = "";
                multiContacts = false;

                // The contacts grid is its own filter, so selected contact IDs form an "id IN
                // (...)" clause directly instead of going through exportDataFilteredByContacts.
                if (dg.daWin.dataGridViewContacts.SelectedRows.Count > 0)
                {
                    DataGridViewSelectedRowCollection sRows = dg.daWin.dataGridViewContacts.SelectedRows;
                    
                    whereClause = "id IN (";
                    for (i = 0; i < sRows.Count; i++)
                    {
                        if (i > 0) whereClause += ", ";
                        long contactID = System.Convert.ToInt64(dg.daWin.dataGridViewContacts.SelectedRows[i].Cells["contactIDCol"].Value);

                        whereClause += contactID;
                    }
                    whereClause += ")";

                    displayedRows = dg.daData.Tables["DeviceContacts"].Select(whereClause,
                                                                              dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                    
                }
                else
                {
                    displayedRows = dg.daData.Tables["DeviceContacts"].Select(null,
                                                                              dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                }

                // The apply-to-all state is reset for every run. "Apply to all" and "Cancel" are
                // offered only when more than one row will be written, because with a single file
                // they would change nothing.
                dg.daWin.dialogDoNotShowAgain = false;
                dialogPlus = null;
                dialogPlusCancel = null;
                if (displayedRows.Length > 1)
                {
                    // More than one file are going to be replaced, add 'Apply to all' and 'Cancel' to the dialog
                    dialogPlus = "Apply to all";
                    dialogPlusCancel = "Cancel";
                }

                for (i = 0; i < displayedRows.Length; i++)
                {
                    if (displayedRows[i] != null)
                    {
                        DataRow drContact = displayedRows[i];

                        // Each row's contactobj column holds a native ContactObj pointer;
                        // Module1.bpj turns it into the text written to the .vcf file.
                        IntPtr contactObjValue = (System.IntPtr)drContact["contactobj"];
                        ContactObj* pContactObj = (ContactObj*)contactObjValue.ToPointer();

                        lpContent = Module1.bpj(pContactObj);

                        // The setting is read for every row and again after the loop. When true,
                        // all contacts are joined into one file; when false, each contact is
                        // written to its own file inside this loop.
                        if ((bool)dg.daSettings.getSetting("exportContactsInASingleVCard"))
                        {// Multi-contacts, write all to the same file

                            //  Contact Name
                            if (contactName == null)
                            {
                                contactName = drContact["contactname"].ToString();
                            }

                            //  Content
                            if (lpContent != null)
                            {
                                content += Module1.bto(lpContent);
                                Module1.free(lpContent);
                            }

                            // Any row whose name differs from the first contact's turns on the "
                            // and others" suffix for the combined file.
                            if (!contactName.Equals(drContact["contactname"]))
                            {
                                multiContacts = true;
                            }
                        }
                        else
                        {// One vCard per Contact, write and save one file for each contact

                            //  Contact Name
                            contactName = drContact["contactname"].ToString();

                            //  Content
                            if (lpContent != null)
                            {
                                // The native text is converted and passed to Module1.free; a null
                                // result becomes an empty string so that contact is skipped below.
                                content = Module1.bto(lpContent);
                                Module1.free(lpContent);
                            }
                            else
                            {
                                content = "";
                            }

                            if (!content.Equals(""))
                            {
                                // Named only after the contact, so two contacts with the same name
                                // map to one path: the second asks to overwrite in a chosen
                                // folder, or silently replaces the first in the temp folder.
                                filename = basePath + "\\" + Module1.btk(contactName) + ".vcf";

                                //  Filename
                                bool saveFile = true;

                                // Asks only in a chosen folder and only while dialogDoNotShowAgain
                                // is false; once it is true, every later collision is overwritten
                                // without a prompt.
                                if ((dg.copyToPCDestinationFolder != null) && 
                                    (File.Exists(filename)) && 
                                    (!dg.daWin.dialogDoNotShowAgain))
                                {
                                    // More than one file are going to be replaced, confirm replacement
                                    string[] filenameTab = filename.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                                    string baseName = filenameTab[filenameTab.Length - 1];

                                    dg.daWin.showCommonDialog(400, 150, null, null,
                                                           "Confirm File Replace",
                                                           "A file with the same name '" + baseName + "' already exists at this location.\r\n" +
                                                                "Would you like to replace it ?",
                                                           "Yes", "No",
                                                           dialogPlusCancel,
                                                           null,
                                                           dialogPlus,
                                                           false, 2,
                                                           dg.daWin.imgIconFileOverwrite48);

                                    // Cancel (button 3) stops the whole export, leaving files
                                    // already written in place. "No" (button 2) skips only this
                                    // contact.
                                    if (dg.daWin.dialogResponse == 3)
                                    {// Cancel
                                        dg.daWin.setStatus("Connected");

                                        // Show the non shown loading controls, and reload data
                                        dg.daWin.dataGridViewMouseDoubleClicked = false;

                                        return;
                                    }
                                    else if (dg.daWin.dialogResponse == 2)
                                    {// No, Skip this contact
                                        saveFile = false;
                                    }
                                }

                                if (saveFile)
                                {
                                    //  Write & Save file
                                    saveAsTextFile(content, filename);
                                    // In the temp folder each saved vCard is opened right away, so
                                    // exporting several contacts opens several files.
                                    if (dg.copyToPCDestinationFolder == null) openFile(filename);
                                }
                            }
                        }
                    }
                }

                if ((bool)dg.daSettings.getSetting("exportContactsInASingleVCard"))
                {// Multi-contacts, write all to the same file

                    //  Filename
                    filename = getFilenameForDataFilteredByContacts(dg.daWin.dataGridViewContacts, dg.copyToPCDestinationFolder,
                                                                    dataName, false,
                                                                    contactName, multiContacts);
                    filename += ".vcf";

                    if ((dg.copyToPCDestinationFolder != null) && (File.Exists(filename)))
                    {
                        // More than one file are going to be replaced, confirm replacement
                        string[] filenameTab = filename.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                        string baseName = filenameTab[filenameTab.Length - 1];

                        dg.daWin.showCommonDialog(400, 150, null, null,
                                               "Confirm File Replace",
                                               "A file with the same name '" + baseName + "' already exists at this location.\r\n" +
                                                    "Would you like to replace it ?",
                                               "Yes", "No",
                                               null,
                                               null,
                                               null,
                                               false, 2,
                                               dg.daWin.imgIconFileOverwrite48);

                        // "No" here aborts, since there is only one combined file to write.
                        if (dg.daWin.dialogResponse == 2)
                        {
                            dg.daWin.setStatus("Connected");

                            // Show the non shown loading controls, and reload data
                            dg.daWin.dataGridViewMouseDoubleClicked = false;

                            return;
                        }
                    }

                    //  Write & Save file
                    saveAsTextFile(content, filename);
                    // The combined vCard is written unchanged; unlike the text exports, its line
                    // endings are not converted.
                    if (dg.copyToPCDestinationFolder == null) openFile(filename);
                }
            }
            catch (System.Exception ex)
            {
                string errorMessage = ex.Message;
                string stackTrace = ex.StackTrace;

                dg.errorOccured("DiskAid cannot copy contacts",
                                errorMessage, "copyContacts: ",
                                errorMessage + ", StackTrace : " + stackTrace,
                                false, true);
            }

            dg.daWin.setStatus("Connected");

            // Revert the shown loading controls, and reload data
            dg.daWin.dataGridViewMouseDoubleClicked = false;
        }

        /// <summary>
        /// Copy notes to pc
        /// </summary>
        private unsafe void copyNotes()
        {
            string basePath;
            string filename;
            DataRow[] displayedRows = null;
            string whereClause = null;
            DataRow drTmp = null;
            string noteTitle = null;
            string noteContent = null;
            sbyte* lpNoteTitle;
            sbyte* lpNoteContent;
            int i;

            // 'Apply to all' info for Confirm File Replace Dialog
            string dialogPlus = null, dialogPlusCancel = null;

            try
            {
                // Set basePath
                if (dg.copyToPCDestinationFolder != null) { basePath = dg.copyToPCDestinationFolder; }
                else { basePath = dg.tmpFolder; }

                if (dg.daWin.dataGridViewNotes.SelectedRows.Count > 0)
                {
                    DataGridViewSelectedRowCollection sRows = dg.daWin.dataGridViewNotes.SelectedRows;
                    whereClause = "id IN (";
                    // In clipboard mode only the first selected note goes into the filter, since
                    // at most one note is placed on the clipboard.
                    if (dg.copyToClipboard)
                    {
                        long noteID = System.Convert.ToInt64(dg.daWin.dataGridViewNotes.SelectedRows[0].Cells["noteIDCol"].Value);
                        whereClause += noteID;
                    }
                    else
                    {
                        for (i = 0; i < sRows.Count; i++)
                        {
                            if (i > 0) whereClause += ", ";
                            long noteID = System.Convert.ToInt64(dg.daWin.dataGridViewNotes.SelectedRows[i].Cells["noteIDCol"].Value);
                            whereClause += noteID;
                        }
                    }
                    whereClause += ")";
                
                    displayedRows = dg.daData.Tables["DeviceNotes"].Select(whereClause,
                                                                        dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                }
                else
                {
                    displayedRows = dg.daData.Tables["DeviceNotes"].Select(null,
                                                                        dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                }

                dg.daWin.dialogDoNotShowAgain = false;
                dialogPlus = null;
                dialogPlusCancel = null;
                // Adds the apply-to-all and cancel buttons only when more than one note may
                // collide.
                if (displayedRows.Length > 1)
                {
                    // More than one file are going to be replaced, add 'Apply to all' and 'Cancel' to the dialog
                    dialogPlus = "Apply to all";
                    dialogPlusCancel = "Cancel";
                }

                for (i = 0; i < displayedRows.Length; i++)
                {
                    if (displayedRows[i] != null)
                    {
                        drTmp = displayedRows[i];

                        IntPtr noteObjValue = (System.IntPtr)drTmp["noteobj"];
                        NoteObj* pNoteObj = (NoteObj*)noteObjValue.ToPointer();

                        // The title is read straight from the native NoteObj field; the body comes
                        // from Module1.brs.
                        lpNoteTitle = (sbyte*)pNoteObj->noteTitle;
                        lpNoteContent = Module1.brs(pNoteObj);

                        // Notes missing either a title or a body are skipped without any message.
                        if ((lpNoteTitle != null) && (lpNoteContent != null))
                        {
                            noteTitle = Module1.bto(lpNoteTitle);

                            // Long titles are cut for the filename; a 26-character title such as
                            // "Shopping list for the week" becomes "Shopping list for th...".
                            if (noteTitle.Length > 20) noteTitle = noteTitle.Substring(0, 20) + "...";

                            // The path looks like "<folder>\Note - 'Shopping list for th...'.txt",
                            // with the title passed through Module1.btk first.
                            filename = basePath + "\\Note - '" + Module1.btk(noteTitle) + "'.txt";

                            //Trim unwanted header
                            noteContent = Module1.btz(Module1.bto(lpNoteContent));

                            // The clipboard path returns after the first usable note, so later
                            // rows are never read.
                            if (dg.copyToClipboard)
                            {
                                dg.daWin.copyTextToClipboard(noteContent.Replace("\n", "\r\n"));
                                dg.daWin.setStatus("Connected");

                                return;
                            }

                            bool saveFile = true;
                            if ((dg.copyToPCDestinationFolder != null) && 
                                (File.Exists(filename)) && 
                                (!dg.daWin.dialogDoNotShowAgain))
                            {
                                // More than one file are going to be replaced, confirm replacement
                                string[] filenameTab = filename.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                                string baseName = filenameTab[filenameTab.Length - 1];

                                dg.daWin.showCommonDialog(400, 150, null, null,
                                                       "Confirm File Replace",
                                                       "A file with the same name '" + baseName + "' already exists at this location.\r\n" +
                                                            "Would you like to replace it ?",
                                                       "Yes", "No",
                                                       dialogPlusCancel,
                                                       null,
                                                       dialogPlus,
                                                       false, 2,
                                                       dg.daWin.imgIconFileOverwrite48);

                                // Cancel stops the remaining notes; "No" skips only this one.
                                if (dg.daWin.dialogResponse == 3)
                                {// Cancel
                                    dg.daWin.setStatus("Connected");

                                    // Revert the shown loading controls, and reload data
                                    dg.daWin.dataGridViewMouseDoubleClicked = false;

                                    return;
                                }
                                else if (dg.daWin.dialogResponse == 2)
                                {// No
                                    saveFile = false;
                                }
                            }

                            if (saveFile)
                            {
                                // Saved with CRLF endings and opened only when written to the temp
                                // folder.
                                saveAsTextFile(noteContent.Replace("\n", "\r\n"), filename);
                                if (dg.copyToPCDestinationFolder == null)
                                    openFile(filename);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                string errorMessage = ex.Message;
                string stackTrace = ex.StackTrace;

                dg.errorOccured("DiskAid cannot copy notes",
                                errorMessage, "copyNotes: ",
                                errorMessage + ", StackTrace : " + stackTrace,
                                false, true);
            }

            dg.daWin.setStatus("Connected");

            // Revert the shown loading controls, and reload data
            dg.daWin.dataGridViewMouseDoubleClicked = false;
        }

        /// <summary>
        /// Copy Voicemail Messages
        /// </summary>
        private unsafe void copyVoicemailMessages()
        {
            string basePath;
            string content;
            string filename;
            sbyte* lpVMName;
            DataRow[] displayedRows = null;
            DataRow drTmp = null;
            string contactName = null;
            int i;
            bool saveFile;

            // 'Apply to all' info for Confirm File Replace Dialog
            string dialogPlus = null, dialogPlusCancel = null;
            
            try
            {
                // Set basePath
                if (dg.copyToPCDestinationFolder != null) { basePath = dg.copyToPCDestinationFolder; }
                else { basePath = dg.tmpFolder; }

                content = "";

                // Voicemail rows are picked by the voicemail grid selection or, failing that, by
                // the selected contact, using the id column "voicemailIDCol".
                displayedRows = exportDataFilteredByContacts(dg.daWin.dataGridViewVoiceMails, "voicemailIDCol", "DeviceVoicemailMessages");

                dg.daWin.dialogDoNotShowAgain = false;
                dialogPlus = null;
                dialogPlusCancel = null;
                if (displayedRows.Length > 1)
                {
                    // More than one file are going to be replaced, add 'Apply to all' and 'Cancel' to the dialog
                    dialogPlus = "Apply to all";
                    dialogPlusCancel = "Cancel";
                }

                for (i = 0; i < displayedRows.Length; i++)
                {
                    if (displayedRows[i] != null)
                    {
                        drTmp = displayedRows[i];

                        IntPtr voicemailObjValue = (System.IntPtr)drTmp["voicemailobj"];
                        contactName = drTmp["contactname"].ToString();
                        VoiceMailObj* pVM = (VoiceMailObj*)voicemailObjValue.ToPointer();

                        // Module1.bqz uses the parser and the voicemail object to produce a source
                        // file path; rows with no path or a zero date are skipped.
                        lpVMName = Module1.bqz(mdDBP, pVM);
                        if ((lpVMName != null) && (pVM->date != 0))
                        {
                            string sourceFilename = Module1.bto(lpVMName);
                            // The date text from Module1.bow becomes part of the name, giving
                            // "Voicemail - <contact> on <date>.amr" after both parts pass through
                            // Module1.btk.
                            string date = Module1.bto(Module1.bow(pVM->date, true, 0));

                            filename = basePath + "\\Voicemail - " + Module1.btk(contactName) + " on " + Module1.btk(date) + ".amr";

                            // The overwrite prompt follows the same rules as for contacts and
                            // notes: Cancel stops everything, "No" skips this message.
                            saveFile = true;
                            if ((dg.copyToPCDestinationFolder != null) && 
                                (File.Exists(filename)) && 
                                (!dg.daWin.dialogDoNotShowAgain))
                            {
                                // More than one file are going to be replaced, confirm replacement
                                string[] filenameTab = filename.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                                string baseName = filenameTab[filenameTab.Length - 1];

                                dg.daWin.showCommonDialog(400, 150, null, null,
                                                       "Confirm File Replace",
                                                       "A file with the same name '" + baseName + "' already exists at this location.\r\n" +
                                                            "Would you like to replace it ?",
                                                       "Yes", "No",
                                                       dialogPlusCancel,
                                                       null,
                                                       dialogPlus,
                                                       false, 2,
                                                       dg.daWin.imgIconFileOverwrite48);

                                if (dg.daWin.dialogResponse == 3)
                                {// Cancel
                                    dg.daWin.setStatus("Connected");

                                    // Revert the shown loading controls, and reload data
                                    dg.daWin.dataGridViewMouseDoubleClicked = false;

                                    return;
                                }
                                else if (dg.daWin.dialogResponse == 2)
                                {// No
                                    saveFile = false;
                                }
                            }

                            if (saveFile)
                            {
                                try
                                {
                                    // The source file is copied over any existing target and then
                                    // deleted. Any exception in either step is swallowed, so the
                                    // method still goes on to open the target.
                                    System.IO.File.Copy(sourceFilename, filename, true);
                                    System.IO.File.Delete(sourceFilename);
                                }
                                catch (System.Exception)
                                {
                                }

                                // The path buffer is passed to Module1.free after the copy
                                // attempt; the managed sourceFilename string keeps the path.
                                Module1.free(lpVMName);

                                if (dg.copyToPCDestinationFolder == null)
                                {
                                    // When exporting to the temp folder without the audio player
                                    // installed, a message box is shown instead of opening the
                                    // file; otherwise the player is tried first and the shell
                                    // association is the fallback.
                                    if (!dg.iTunes.isQuicktimeInstalled)
                                    {
                                        dg.daWin.showMsgDialog("DiskAid needs Quicktime installed to play your voicemail messages. You can download and install it from the following address : http://www.apple.com/quicktime/download",
                                                               "Quicktime Installation",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                    else if (!openAudioFile(filename))
                                        openFile(filename);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                string errorMessage = ex.Message;
                string stackTrace = ex.StackTrace;
                
                dg.errorOccured("DiskAid cannot copy voicemail",
                                errorMessage, "copyVoicemailMessages: ",
                                errorMessage + ", StackTrace : " + stackTrace,
                                false, true);
            }

            dg.daWin.setStatus("Connected");

            // Revert the shown loading controls, and reload data
            dg.daWin.dataGridViewMouseDoubleClicked = false;
        }

        /// <summary>
        /// Copy voice memos
        /// </summary>
        private unsafe void copyVoiceMemos()
        {
            string basePath;
            string filename;
            sbyte* lpVM;
            DataRow[] displayedRows = null;
            DataRow drTmp = null;
            string label = null;
            int i;
            string whereClause;

            // 'Apply to all' info for Confirm File Replace Dialog
            string dialogPlus = null, dialogPlusCancel = null;
            
            try
            {
                // Set basePath
                if (dg.copyToPCDestinationFolder != null) { basePath = dg.copyToPCDestinationFolder; }
                else { basePath = dg.tmpFolder; }

                // Selected memo IDs become an "id IN (...)" filter; with no selection the whole
                // DeviceVoiceMemos table is exported in grid order.
                if (dg.daWin.dataGridViewVoiceMemos.SelectedRows.Count > 0)
                {
                    DataGridViewSelectedRowCollection sRows = dg.daWin.dataGridViewVoiceMemos.SelectedRows;
                    whereClause = "id IN (";
                    for (i = 0; i < sRows.Count; i++)
                    {
                        if (i > 0) whereClause += ", ";
                        long voicememoID = System.Convert.ToInt64(dg.daWin.dataGridViewVoiceMemos.SelectedRows[i].Cells["voicememoIDCol"].Value);
                        whereClause += voicememoID;
                    }
                    whereClause += ")";
                    
                    displayedRows = dg.daData.Tables["DeviceVoiceMemos"].Select(whereClause,
                                                                            dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                }
                else
                {
                    displayedRows = dg.daData.Tables["DeviceVoiceMemos"].Select(null,
                                                                            dg.daWin.dGridSortColumn + " " + dg.daWin.dGridSortDirection);
                }

                dg.daWin.dialogDoNotShowAgain = false;
                dialogPlus = null;
                dialogPlusCancel = null;
                if (displayedRows.Length > 1)
                {
                    // More than one file are going to be replaced, add 'Apply to all' and 'Cancel' to the dialog
                    dialogPlus = "Apply to all";
                    dialogPlusCancel = "Cancel";
                }

                for (i = 0; i < displayedRows.Length; i++)
                {
                    if (displayedRows[i] != null)
                    {
                        drTmp = displayedRows[i];

                        IntPtr voicememoObjValue = (System.IntPtr)drTmp["voicememoobj"];
                        label = drTmp["label"].ToString();
                        VoiceMemoObj* pVM = (VoiceMemoObj*)voicememoObjValue.ToPointer();

                        // Module1.bre produces the source path; memos with no path or zero seconds
                        // are skipped, and the same seconds value is formatted as the date in the
                        // filename.
                        lpVM = Module1.bre(mdDBP, pVM);
                        if ((lpVM != null) && (pVM->seconds != 0))
                        {
                            string sourceFilename = Module1.bto(lpVM);
                            string date = Module1.bto(Module1.bow(pVM->seconds, true, 0));

                            // A non-empty label is included: "Lecture" gives "Voice Memo - Lecture
                            // - <date>.m4a"; with no label the name is "Voice Memo - <date>.m4a".
                            if (label != null && (!label.Equals("")))
                            {
                                filename = basePath + "\\Voice Memo - " + Module1.btk(label) + " - " + Module1.btk(date) + ".m4a";
                            }
                            else
                            {
                               filename = basePath + "\\Voice Memo - " + Module1.btk(date) + ".m4a";
                            }

                            bool saveFile = true;
                            if ((dg.copyToPCDestinationFolder != null) && 
                                (File.Exists(filename)) && 
                                (!dg.daWin.dialogDoNotShowAgain))
                            {
                                // More than one file are going to be replaced, confirm replacement
                                string[] filenameTab = filename.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                                string baseName = filenameTab[filenameTab.Length - 1];

                                dg.daWin.showCommonDialog(400, 150, null, null,
                                                       "Confirm File Replace",
                                                       "A file with the same name '" + baseName + "' already exists at this location.\r\n" +
                                                            "Would you like to replace it ?",
                                                       "Yes", "No",
                                                       dialogPlusCancel,
                                                       null,
                                                       dialogPlus,
                                                       false, 2,
                                                       dg.daWin.imgIconFileOverwrite48);

                                // Cancel ends the export; "No" leaves the existing file and moves
                                // on to the next memo.
                                if (dg.daWin.dialogResponse == 3)
                                {// Cancel
                                    dg.daWin.setStatus("Connected");

                                    // Revert the shown loading controls, and reload data
                                    dg.daWin.dataGridViewMouseDoubleClicked = false;

                                    return;
                                }
                                else if (dg.daWin.dialogResponse == 2)
                                {// No
                                    saveFile = false;
                                }
                            }

                            if (saveFile)
                            {
                                try
                                {
                                    // Like voicemail, the source is copied with overwrite and then
                                    // deleted; failures are ignored.
                                    System.IO.File.Copy(sourceFilename, filename, true);
                                    System.IO.File.Delete(sourceFilename);
                                }
                                catch (System.Exception)
                                {
                                }

                                Module1.free(lpVM);

                                // Opened only from the temp folder: the audio player is tried
                                // first, with no check that it is installed, and the shell
                                // association is the fallback.
                                if ((dg.copyToPCDestinationFolder == null) && (!openAudioFile(filename)))
                                    openFile(filename);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                string errorMessage = ex.Message;
                string stackTrace = ex.StackTrace;

                dg.errorOccured("DiskAid cannot copy voice memos",
                                errorMessage, "copyVoiceMemos: ",
                                errorMessage + ", StackTrace : " + stackTrace,
                                false, true);
            }

            dg.daWin.setStatus("Connected");

            // Revert the shown loading controls, and reload data
            dg.daWin.dataGridViewMouseDoubleClicked = false;
        }

        #endregion

        #region - IDisposable Members

        /// <summary>
        /// IDisposable Members
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true only when called from Dispose(). releaseResources has an empty
            // body, so the parser handles are not released here; unloadiOSDBParser and
            // unloadiPodDBParser release them.
            if (disposing)
            {
                releaseResources();
            }
        }

        /// <summary>
        /// IDisposable Members
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object once it has been disposed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
