/*
 * Loads device data tables (messages, calls, notes, voicemail) into the form's grids and exports
 * chosen rows to the clipboard or to text, vCard or audio files. Each load method reruns itself on
 * the UI thread when needed, sets the filter and sort on its daData table's shared DefaultView,
 * binds a copy holding only some columns to its grid, and shows that grid while hiding the others.
 * Each copy method picks rows, follows IntPtr values stored in the rows to native objects, and
 * turns native text into strings with stringFromSessionText. Output goes to
 * copyToPCDestinationFolder, or to tmpFolder when that is null, where the result is also opened.
 * Existing files in a chosen destination are only replaced after a confirmation dialog. Every copy
 * path ends by setting the status back to "Connected".
 */
using System;
using System.IO;
using System.Drawing.Text;
using System.Diagnostics;
using System.Web;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Security.Cryptography;
using System.Reflection;
using PrivaZa;
using static NativeModule;

namespace DiskAid
{
    public partial class DiskAidWin : Form
	{
        // Filename for data filtered by contacts
        private string getFilenameForDataFilteredByContacts(DataGridView dGrid, string targetFolder, string dataName, bool displayDataNameWhenSingle, string contactName, bool multiContacts)
        {
            // Builds a path without an extension from the target folder (tmpFolder when
            // targetFolder is null), the selection count of dGrid and the contact name; callers
            // append ".txt" or ".vcf". Example with targetFolder "C:\Out", dataName "Message" and
            // the display flag true: one selected row for Ann gives "C:\Out\Message - Ann",
            // several rows with multiContacts gives "C:\Out\Messages - Ann and others", and no
            // selected rows with no contact or contact row 0 selected gives "C:\Out\All Messages",
            // whatever the flag or contact name.
            string exportedFilename = null;
            if ( targetFolder != null )
            {
                exportedFilename = targetFolder + "\\";
            }
            else
            {
                exportedFilename = tmpFolder + "\\";
            }

            // Exactly one selected row: an optional singular data label, then the contact name
            // after sanitizeFilename.
            if ( dGrid.SelectedRows.Count == 1 )
            {
                // If one data to copy
                if ( displayDataNameWhenSingle ) // Update filename only
                {
                    exportedFilename = exportedFilename + dataName + " - ";
                }
                exportedFilename = exportedFilename + sanitizeFilename(contactName);
            }
            else if ( dGrid.SelectedRows.Count > 0 )
            {
                // If multiple data to copy
                if ( displayDataNameWhenSingle ) // Update filename only
                {
                    // Several selected rows use the plural label, so "Message" becomes "Messages -
                    // ".
                    exportedFilename = exportedFilename + dataName + "s - ";
                }
                exportedFilename = exportedFilename + sanitizeFilename(contactName);
                if ( multiContacts )
                {
                    // The " and others" suffix depends only on the caller's multiContacts flag,
                    // not on how many rows are selected.
                    exportedFilename = exportedFilename + " and others";
                }
            }
            else if ( dataGridViewContacts.SelectedRows.Count == 0 || ( dataGridViewContacts.SelectedRows.Count > 0 && dataGridViewContacts.SelectedRows[0].Index == 0 ) )
            {
                // If no data to copy
                exportedFilename = exportedFilename + "All " + dataName + "s";
            }
            else if ( dataGridViewContacts.SelectedRows.Count > 0 )
            {
                // Reached when dGrid has no selection but a contact above row 0 is selected in
                // dataGridViewContacts. When dGrid is dataGridViewContacts itself this branch
                // cannot be reached, because both selection counts are then the same.
                if ( displayDataNameWhenSingle ) // Update filename only
                {
                    exportedFilename = exportedFilename + dataName + "s - ";
                }
                exportedFilename = exportedFilename + sanitizeFilename(contactName);
            }

            return exportedFilename;
        }

        // Load Message data from the device tables
        private void loadMessages(string sortColumn, string sortDirection, string dGridSortColumn)
        {
            // The delegate and argument array are only used off the UI thread; Invoke then runs
            // this same method synchronously on the UI thread with the same three arguments, and
            // the else branch does the work.
            loadMessagesCallBack cb = null;
            object[] args = null;

            if ( InvokeRequired )
            {
                cb = loadMessages;
                args = new object[]{sortColumn, sortDirection, dGridSortColumn};
                Invoke( cb, args );
            }
            else
            {
                // Stores the sort in form fields so it persists after this call. sortColumn names
                // a DeviceMessages data column, while dGridSortColumn names the grid column that
                // shows the sort glyph.
                dataGridViewMessagesSortColumn = sortColumn;
                dataGridViewMessagesSortDirection = sortDirection;
                // Columns are created only on the first load, when the grid has none; later loads
                // find them again by name.
                if ( dataGridViewMessages.ColumnCount == 0 )
                {
                    DataGridViewTextBoxColumn messageIDCol = new DataGridViewTextBoxColumn();
                    messageIDCol.Name = "messageIDCol";
                    messageIDCol.DataPropertyName = "id";
                    messageIDCol.Visible = false;
                    dataGridViewMessages.Columns.Add(messageIDCol);

                    DataGridViewColumnMessage messageContentCol = new DataGridViewColumnMessage(false);
                    messageContentCol.Name = "messageContentCol";
                    // The custom message column is bound to the "xml" field through
                    // DataPropertyName.
                    messageContentCol.DataPropertyName = "xml";
                    dataGridViewMessages.Columns.Add(messageContentCol);
                }

                string rowFilter = "";
                // A selected contact above row 0 filters the messages to that contact and turns
                // showFrom off on the content column; row 0 or no selection applies no filter and
                // turns showFrom on.
                if ( dataGridViewContacts.SelectedRows.Count > 0 && dataGridViewContacts.SelectedRows[0].Index > 0 )
                {
                    // If one contact is selected (but not "All Contacts")
                    string contactName = dataGridViewContacts.SelectedRows[0].Cells["contactNameCol"].Value.ToString();
                    // DataView filter expression with single quotes doubled, so a contact named
                    // O'Brien gives contactname = 'O''Brien'.
                    rowFilter = "contactname = '" + contactName.Replace("'", "''") + "'";
                    DataGridViewColumnMessage c = (DataGridViewColumnMessage)dataGridViewMessages.Columns["messageContentCol"];
                    c.showFrom = false;
                }
                else
                {
                    DataGridViewColumnMessage c = (DataGridViewColumnMessage)dataGridViewMessages.Columns["messageContentCol"];
                    c.showFrom = true;
                }

                // Filter and sort are set on the table's DefaultView, which belongs to the table,
                // so they stay in effect for anything else reading that view until changed.
                daData.Tables["DeviceMessages"].DefaultView.RowFilter = rowFilter;
                // The sort string joins column and direction with a space, the DataView sort
                // syntax, for example "<column> DESC".
                daData.Tables["DeviceMessages"].DefaultView.Sort = sortColumn +" "+ sortDirection;
                string[] colsToHide = {"id", "xml"};
                // ToTable(false, names) copies the filtered, sorted view into a new table that
                // holds only the listed columns, here id and xml; false keeps duplicate rows. The
                // grid is bound to this copy, not to the live view.
                DataTable D = daData.Tables["DeviceMessages"].DefaultView.ToTable(false, colsToHide);

                // With auto-generation off, only the columns created above appear, matched to the
                // copy through their DataPropertyName.
                dataGridViewMessages.AutoGenerateColumns = false;
                dataGridViewMessages.DataSource = D;

                // Any direction other than exactly "ASC" shows the descending glyph.
                if ( sortDirection.Equals("ASC") )
                {
                    dataGridViewMessages.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    
                }
                else
                {
                    dataGridViewMessages.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }


                dataGridViewMessages.Columns["messageIDCol"].Visible = false;

                // Scroll index 0 only exists when at least one row exists, hence the guard; the
                // selection is then cleared so no message starts highlighted.
                if ( dataGridViewMessages.Rows.Count > 0 )
                {
                    dataGridViewMessages.FirstDisplayedScrollingRowIndex = 0;
                    dataGridViewMessages.ClearSelection();
                }

                // Keyboard focus goes back to the contacts grid, whose selection drives the filter
                // above.
                focusedControl = dataGridViewContacts;
                dataGridViewContacts.Focus();

                // Only the messages grid stays visible; the other grids and both split containers
                // are hidden.
                dataGridViewMessages.Visible = true;
                dataGridViewCalls.Visible = false;
                dataGridViewNotes.Visible = false;
                dataGridViewVoiceMails.Visible = false;
                dataGridViewVoiceMemos.Visible = false;
                splitContainerNotes.Visible = false;
                splitContainerContact.Visible = false;
            }
        }

        /// <summary>
        /// Exports the rows returned by exportDataFilteredByContacts as one text block, either to
        /// the clipboard or to a .txt file. It is unsafe because each row holds a pointer to a
        /// native MessageObj that is dereferenced here.
        /// </summary>
        unsafe private void copyMessages()
        {
            string filename;
            try
            {
                string contents = "";
                bool multiContacts = false;
                // Null entries in the returned array are skipped by the loop below.
                System.Data.DataRow[] messages = exportDataFilteredByContacts(dataGridViewMessages, "messageIDCol", "DeviceMessages");
                string firstContactName = null;
                System.Data.DataRow dRow = null;
                for ( int i = 0; i < messages.Length; i++ )
                {
                    if ( messages[i] != null )
                    {
                        MessageObj *MO;
                        dRow = messages[i];
                        // The contact of the first non-null row names the output file.
                        if ( firstContactName == null )
                        {
                            firstContactName = dRow["contactname"].ToString();
                        }

                        // The "messageobj" column stores an IntPtr; it is cast back to a typed
                        // pointer for the native calls.
                        MO = (MessageObj *)((IntPtr)dRow["messageobj"]).ToPointer();
                        // beginSession returns a native text buffer or null. Its text is appended
                        // with a "-----" separator line and the buffer is freed right after
                        // conversion; a null result leaves that message out.
                        sbyte* session = beginSession( MO, true );
                        if ( session != null )
                        {
                            contents = contents + stringFromSessionText( session ) + "\n\n-----\n\n";
                            free( session );
                        }

                        // As soon as any row's contact differs from the first one, the file name
                        // gets " and others".
                        if ( !firstContactName.Equals( dRow["contactname"] ) )
                        {
                            multiContacts = true;
                        }
                    }
                }

                // Clipboard mode converts \n to \r\n and returns here, resetting only the status
                // and leaving dataGridViewMouseDoubleClicked as it is.
                if ( copyToClipboard )
                {
                    copyTextToClipboard(contents.Replace("\n", "\r\n"));
                    setStatus("Connected");
                    return;
                }
                else
                {
                    // Example: one selected message for Ann exported to C:\Out gives
                    // "C:\Out\Message - Ann.txt". With a null destination the same name is built
                    // under tmpFolder.
                    filename = getFilenameForDataFilteredByContacts( dataGridViewMessages, copyToPCDestinationFolder, "Message", true, firstContactName, multiContacts );
                    filename = filename + ".txt";
                    
                    // Check if file with same title already exists in destination folder. If yes, ask for replacing confirmation
                    if ( copyToPCDestinationFolder != null && File.Exists( filename ) )
                    {
                        // Display modal for Yes/No confirmation
                        string [] splittedParentFolder = filename.Split( new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries );
                        // The prompt only appears for a chosen destination folder. Splitting on
                        // backslashes and taking the last part leaves just the file name for the
                        // dialog text.
                        string contactsFilename = splittedParentFolder[ splittedParentFolder.Length - 1 ]; // Get Filename only

                        showDiskAidDialog(400, 150, null, null, "Confirm File Replace",
                               "A file with the same name '"+contactsFilename+"' already exists at this location.\r\n"+
                               "Would you like to replace it ?",
                               "Yes", "No", null, null,
                               null, false, 2, imgIconFileOverwrite48);
                        // This dialog offers only Yes and No, and the code treats response 2 as
                        // No, which abandons the whole export. The early return has to reset the
                        // status and double-click flag itself.
                        if ( dialogResponse == 2 )
                         {
                            setStatus("Connected");
                            dataGridViewMouseDoubleClicked = false;
                            return;
                         }
                    }
                }

                // The file gets the same \r\n line endings as the clipboard text.
                saveAsTextFile(contents.Replace("\n", "\r\n"), filename);

                // With no destination folder the file was written to tmpFolder and is opened at
                // once.
                if ( copyToPCDestinationFolder == null )
                {
                    openFile(filename);
                }
            }
            catch (Exception exc) 
            {
                string message = exc.Message;
                string stackTrace = exc.StackTrace;
                // Any exception, whether a failed cast, a native error or an I/O error, is
                // reported through errorOccured, and execution falls through to the final reset.
                errorOccured("DiskAid cannot copy messages", message, "copyMessages: ", message+", StackTrace : "+stackTrace, false, true);
            }

            setStatus("Connected");
            dataGridViewMouseDoubleClicked = false;
        }

        /// <summary>
        /// Exports contacts as vCards, either all in one .vcf file or one .vcf file per contact,
        /// depending on the "exportContactsInASingleVCard" setting. Rows come from the contacts
        /// grid selection or, when nothing is selected, from the whole DeviceContacts table.
        /// </summary>
        unsafe private void copyContacts()
        {
            try
            {
                string targetParentFolder = null;
                if ( copyToPCDestinationFolder != null )
                {
                    targetParentFolder = copyToPCDestinationFolder;
                }
                else
                {
                    targetParentFolder = tmpFolder;
                }

                string contents = "";
                bool multiContacts = false;

                System.Data.DataRow[] contacts;
                // Builds an IN filter from the selected contact ids. For example, ids 12 and 57
                // give "id IN (12, 57)"; Convert.ToInt64 puts only numbers into the expression.
                if ( dataGridViewContacts.SelectedRows.Count > 0 )
                {
                    DataGridViewSelectedRowCollection selectedRowsCollection = dataGridViewContacts.SelectedRows;
                    string rowFilter = "id IN (";

                    for ( int r = 0; r < selectedRowsCollection.Count; r++ )
                    {
                         if ( r > 0 )
                         {
                              rowFilter = rowFilter + ", ";
                         }
                         rowFilter = rowFilter + Convert.ToInt64( dataGridViewContacts.SelectedRows[r].Cells["contactIDCol"].Value );
                    }
                    rowFilter = rowFilter + ")";
                    // Select applies the filter and sorts by the form fields dGridSortColumn and
                    // dGridSortDirection, returning the matching rows as an array.
                    contacts = daData.Tables["DeviceContacts"].Select( rowFilter, dGridSortColumn + " " + dGridSortDirection );
                }
                else
                {
                    // Select all rows
                     contacts = daData.Tables["DeviceContacts"].Select( null, dGridSortColumn + " " + dGridSortDirection );
                }

                // dialogDoNotShowAgain is cleared so each export starts with prompting on. The
                // Cancel and Apply to all titles are only set when more than one contact is
                // exported; with a single contact they stay null.
                dialogDoNotShowAgain = false;
                string applyToAllOptionTitle = null;
                string cancelOptionTitle = null;
                if ( contacts.Length > 1 )
                {
                    applyToAllOptionTitle = "Apply to all";
                    cancelOptionTitle = "Cancel";
                }

                string firstContactName = null;
                for ( int i = 0; i < contacts.Length; i++ )
                {
                    if ( contacts[i] != null )
                    {
                        System.Data.DataRow dRow = contacts[i];

                        // The "contactobj" column holds an IntPtr to a native ContactObj.
                        // contactVCard returns that contact's vCard as a native buffer, or null.
                        ContactObj* CO = ( ContactObj *)((IntPtr)dRow["contactobj"]).ToPointer();
                        sbyte* vCard = contactVCard( CO );

                        // The setting is read for each row and again after the loop; the
                        // single-file branch only collects text, and the write happens after the
                        // loop.
                        if ( (bool)settings.getSetting("exportContactsInASingleVCard") )
                        {
                            if ( firstContactName == null )
                            {
                                firstContactName = dRow["contactname"].ToString();
                            }
                            if ( vCard != null )
                            {
                                // vCards are appended back to back; no separator is added between
                                // them here.
                                contents = contents + stringFromSessionText( vCard );
                                free( vCard );
                            }

                            if ( !firstContactName.Equals( dRow["contactname"] ) )
                            {
                                multiContacts = true;
                            }
                        }
                        else // Each contact in a separate .vcf file
                        {
                            // In separate-file mode contents is replaced for each contact, and a
                            // null or empty vCard writes no file. Example: Ann gives
                            // "<folder>\Ann.vcf" after sanitizeFilename.
                            firstContactName = dRow["contactname"].ToString();

                            if ( vCard != null )
                            {
                                contents = stringFromSessionText( vCard );
                                free( vCard );
                            }
                            else
                            {
                                contents = "";
                            }

                            if ( !contents.Equals( "" ) )
                            {
                                string vcfFilename = targetParentFolder + "\\" + sanitizeFilename( firstContactName ) + ".vcf";
                                bool createFile = true;
                                // Check if file with same title already exists in destination folder. If yes, ask for replacing confirmation
                                if ( copyToPCDestinationFolder != null && File.Exists( vcfFilename ) && !dialogDoNotShowAgain )
                                {
                                    // Display modal for Yes/No confirmation
                                    string [] splittedParentFolder = vcfFilename.Split( new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries );
                                    // Same file-name extraction for the dialog text as in the
                                    // other exports.
                                    string contactsFilename = splittedParentFolder[ splittedParentFolder.Length - 1 ]; // Get Filename only

                                    showDiskAidDialog(400, 150, null, null, "Confirm File Replace",
                                           "A file with the same name '"+contactsFilename+"' already exists at this location.\r\n"+
                                           "Would you like to replace it ?",
                                           "Yes", "No", cancelOptionTitle, null,
                                           applyToAllOptionTitle, false, 2, imgIconFileOverwrite48);
                                    // Response 3 stops the whole export, response 2 skips only
                                    // this file, and any other answer leaves createFile true so
                                    // the file is overwritten. While dialogDoNotShowAgain is true
                                    // the existence check is skipped entirely, so every later file
                                    // is written.
                                    if ( dialogResponse == 3 )
                                    {
                                         // Cancel
                                         setStatus("Connected");
                                         dataGridViewMouseDoubleClicked = false;
                                         return;
                                    }
                                    else if ( dialogResponse == 2 )
                                    {
                                         // Do not overwrite
                                         createFile = false;
                                    }
                                }

                                // Save file
                                if ( createFile )
                                {
                                    // The vCard text is written as it is, without the \n to \r\n
                                    // conversion used for messages and notes.
                                    saveAsTextFile( contents, vcfFilename );

                                    // Open file if target is Clipboard or Disk Aid Tmp Folder
                                    if ( copyToPCDestinationFolder == null )
                                    {
                                        openFile(vcfFilename);
                                    }
                                }
                            }
                        }
                    }
                }

                // If all Contacts in a single .vcf file
                if ( (bool)settings.getSetting("exportContactsInASingleVCard") )
                {
                    // The display flag is false here, so one selected contact Ann gives
                    // "<folder>\Ann.vcf", several selected rows from different contacts give
                    // "<folder>\Ann and others.vcf", and no selection gives "<folder>\All
                    // Contacts.vcf".
                    string vcfFilename = getFilenameForDataFilteredByContacts(dataGridViewContacts, copyToPCDestinationFolder, "Contact", false, firstContactName, multiContacts);

                    vcfFilename = vcfFilename + ".vcf";

                    // Check if file with same title already exists in destination folder. If yes, ask for replacing confirmation
                    if ( copyToPCDestinationFolder != null && File.Exists( vcfFilename ) )
                    {
                        // Display modal for Yes/No confirmation
                        string [] splittedParentFolder = vcfFilename.Split( new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries );
                        string contactsFilename = splittedParentFolder[ splittedParentFolder.Length - 1 ]; // Get Filename only

                        showDiskAidDialog(400, 150, null, null, "Confirm File Replace",
                               "A file with the same name '"+contactsFilename+"' already exists at this location.\r\n"+
                               "Would you like to replace it ?",
                               "Yes", "No", null, null,
                               null, false, 2, imgIconFileOverwrite48);
                         // For the single file, a No answer cancels the write and returns; this
                         // dialog offers no Cancel or Apply to all.
                         if ( dialogResponse == 2 )
                         {
                            setStatus("Connected");
                            dataGridViewMouseDoubleClicked = false;
                            return;
                         }
                    }
            
                    saveAsTextFile( contents, vcfFilename );

                    // Open file if target is Clipboard or Disk Aid Tmp Folder
                    if ( copyToPCDestinationFolder == null )
                    {
                        openFile(vcfFilename);
                    }
                }
            }
            catch (Exception exc) 
            {
                string message = exc.Message;
                string stackTrace = exc.StackTrace;
                // Errors from any contact end the whole export; files already written stay on
                // disk.
                errorOccured("DiskAid cannot copy contacts", message, "copyContacts: ", message+", StackTrace : "+stackTrace, false, true);
            }

            setStatus("Connected");
            dataGridViewMouseDoubleClicked = false;
        }


        // Load Call Log data from the device tables
        private void loadCalls(string sortColumn, string sortDirection, string dGridSortColumn)
        {
            // Same UI-thread marshalling as loadMessages; the else branch does the work.
            loadCallsCallBack cb = null;
            object[] args = null;

            if ( InvokeRequired )
            {
                cb = loadCalls;
                args = new object[]{sortColumn, sortDirection, dGridSortColumn};
                Invoke( cb, args );
            }
            else
            {
                string rowFilter = "";

                dataGridViewCallSortColumn = sortColumn;
                dataGridViewCallSortDirection = sortDirection;

                // A contact above row 0 filters the calls by its name and hides the contact
                // column, since every row then has the same contact; otherwise the filter is
                // cleared and the column shown.
                if ( dataGridViewContacts.SelectedRows.Count > 0 && dataGridViewContacts.SelectedRows[0].Index > 0 )
                {
                    string contactName = dataGridViewContacts.SelectedRows[0].Cells["contactNameCol"].Value.ToString();
                    rowFilter = "contactname = '" + contactName.Replace("'", "''") + "'";
                    dataGridViewCalls.Columns["callContactCol"].Visible = false;
                }
                else
                {
                    dataGridViewCalls.Columns["callContactCol"].Visible = true;
                }

                daData.Tables["DeviceCalls"].DefaultView.RowFilter = rowFilter;
                daData.Tables["DeviceCalls"].DefaultView.Sort = sortColumn +" "+ sortDirection;
                // The bound copy keeps only these seven columns. Grid columns such as
                // callContactCol are not created here, so they must already exist under these
                // names.
                string[] colsToHide = {"id", "status", "datetext", "duration", "durationtext", "contactname", "address"};
                DataTable D = daData.Tables["DeviceCalls"].DefaultView.ToTable(false, colsToHide);

                dataGridViewCalls.AutoGenerateColumns = false;
                dataGridViewCalls.DataSource = D;

                if ( sortDirection.Equals("ASC") )
                {
                    dataGridViewCalls.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    
                }
                else
                {
                    dataGridViewCalls.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }

                // Duration and status columns are hidden again after each bind.
                dataGridViewCalls.Columns["callDurationCol"].Visible = false;
                dataGridViewCalls.Columns["callStatusCol"].Visible = false;

                // The guard keeps scroll index 0 valid; the selection is cleared so no call starts
                // highlighted.
                if ( dataGridViewCalls.Rows.Count > 0 )
                {
                    dataGridViewCalls.FirstDisplayedScrollingRowIndex = 0;
                    dataGridViewCalls.ClearSelection();
                }

                focusedControl = dataGridViewContacts;
                dataGridViewContacts.Focus();

                // Only the calls grid stays visible.
                dataGridViewMessages.Visible = false;
                dataGridViewCalls.Visible = true;
                dataGridViewNotes.Visible = false;
                dataGridViewVoiceMails.Visible = false;
                dataGridViewVoiceMemos.Visible = false;
                splitContainerNotes.Visible = false;
                splitContainerContact.Visible = false;
            }
        }

        // Load Note data from the device tables
        private void loadNotes(string sortColumn, string sortDirection, string dGridSortColumn)
        {
            // Same UI-thread marshalling as the other loaders.
            loadNotesCallBack cb = null;
            object[] args = null;

            if ( InvokeRequired )
            {
                cb = loadNotes;
                args = new object[]{sortColumn, sortDirection, dGridSortColumn};
                Invoke( cb, args );
            }
            else
            {
                dataGridViewNoteSortColumn = sortColumn;
                dataGridViewNoteSortDirection = sortDirection;

                // Notes get a sort but no contact filter; any RowFilter already on the DeviceNotes
                // view is left unchanged.
                daData.Tables["DeviceNotes"].DefaultView.Sort = sortColumn +" "+ sortDirection;
                // The bound copy keeps id, title and the two modification date fields.
                string[] noteCols = {"id", "title", "modificationdate", "modificationdatetext"};
                DataTable D = daData.Tables["DeviceNotes"].DefaultView.ToTable(false, noteCols);

                dataGridViewNotes.AutoGenerateColumns = false;
                dataGridViewNotes.DataSource = D;

                dataGridViewNotes.Columns["noteModificationDateCol"].Visible = false;

                if ( sortDirection.Equals("ASC") )
                {
                    dataGridViewNotes.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else
                {
                    dataGridViewNotes.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }

                // Unlike the other grids, the first note is selected after the selection is
                // cleared, and focus stays on the notes grid.
                if ( dataGridViewNotes.Rows.Count > 0 )
                {
                    dataGridViewNotes.FirstDisplayedScrollingRowIndex = 0;
                    dataGridViewNotes.ClearSelection();
                    dataGridViewNotes.Rows[0].Selected = true;
                }

                focusedControl = dataGridViewNotes;
                dataGridViewNotes.Focus();

                // The notes grid and splitContainerNotes are shown together; everything else is
                // hidden.
                dataGridViewMessages.Visible = false;
                dataGridViewCalls.Visible = false;
                dataGridViewNotes.Visible = true;
                dataGridViewVoiceMails.Visible = false;
                dataGridViewVoiceMemos.Visible = false;
                splitContainerNotes.Visible = true;
                splitContainerContact.Visible = false;
            }
        }

        /// <summary>
        /// Writes each chosen note to a text file named after its title, or copies a single note's
        /// text to the clipboard.
        /// </summary>
        unsafe private void copyNotes()
        {
            // The folder is set here and then chosen again inside the try from
            // copyToPCDestinationFolder.
            string targetParentFolder = this.tmpFolder;
            string filenameNoteTitle;
            System.Data.DataRow[] notes = null;
            System.Data.DataRow dRow = null;
            string filename = null;
            try
            {
                if ( copyToPCDestinationFolder != null )
                {
                    targetParentFolder = copyToPCDestinationFolder;
                }
                else
                {
                    targetParentFolder = tmpFolder;
                }

                if ( dataGridViewNotes.SelectedRows.Count > 0 )
                {
                    string rowFilter;

                    DataGridViewSelectedRowCollection selectedRowsCollection = dataGridViewNotes.SelectedRows;
                    rowFilter = "id IN (";
                    // In clipboard mode only the first selected row enters the filter, giving for
                    // example "id IN (12)"; file mode lists every selected id.
                    if ( copyToClipboard )
                    {
                         rowFilter = rowFilter + Convert.ToInt64( dataGridViewNotes.SelectedRows[0].Cells["noteIDCol"].Value );
                    }
                    else
                    {
                         for ( int r = 0; r < selectedRowsCollection.Count; r++ )
                         {
                              if ( r > 0 )
                              {
                                   rowFilter = rowFilter + ", ";
                              }
                              rowFilter = rowFilter + Convert.ToInt64( dataGridViewNotes.SelectedRows[r].Cells["noteIDCol"].Value );
                         }
                    }

                    rowFilter = rowFilter + ")";
                    // Sorting uses the form's dGridSortColumn and dGridSortDirection fields, as in
                    // copyContacts.
                    notes = daData.Tables["DeviceNotes"].Select( rowFilter, dGridSortColumn + " " + dGridSortDirection );
                }
                else
                {
                    // Select all rows
                    notes = daData.Tables["DeviceNotes"].Select( null, dGridSortColumn + " " + dGridSortDirection );
                }

                // Prompt state is reset for each export; Cancel and Apply to all are offered only
                // for more than one note.
                dialogDoNotShowAgain = false;
                string applyToAllOptionTitle = null;
                string cancelOptionTitle = null;
                if ( notes.Length > 1 )
                {
                    applyToAllOptionTitle = "Apply to all";
                    cancelOptionTitle = "Cancel";
                }

                for ( int i = 0; i < notes.Length; i++ )
                {
                    if ( notes[i] != null )
                    {
                        dRow = notes[i];
                        // The "noteobj" column holds an IntPtr to a native NoteObj. The title
                        // pointer is read from a fixed offset inside that object and
                        // beginNoteSessionText supplies the body; a note missing either one is
                        // skipped.
                        NoteObj* NO = (NoteObj *)((IntPtr)dRow["noteobj"]).ToPointer();
                        sbyte* title = (sbyte *)*(int *)( (long)NO + 8 );
                        sbyte* message = beginNoteSessionText( NO );

                        if ( title != null && message != null )
                        {
                            filenameNoteTitle = stringFromSessionText( title );
                            // Titles longer than 20 characters are cut. For example, "Shopping
                            // list for the weekend" becomes "Shopping list for th...", so before
                            // sanitizing the file is "Note - 'Shopping list for th...'.txt".
                            if ( filenameNoteTitle.Length > 20 )
                            {
                                filenameNoteTitle = filenameNoteTitle.Substring(0, 20)+"...";
                            }
                            filename = targetParentFolder + "\\Note - '" + sanitizeFilename( filenameNoteTitle ) + "'.txt";
                            // The body passes through normalizeText before any newline conversion.
                            string contents = normalizeText( stringFromSessionText( message ) );

                            // Copy to Clipboard
                            if ( copyToClipboard )
                            {
                                // The clipboard path returns after the first note that has both a
                                // title and a body; with no selection, that is the first such note
                                // in the sorted table.
                                copyTextToClipboard(contents.Replace("\n", "\r\n"));
                                setStatus("Connected");
                                return;
                            }
                            else
                            {
                                bool createFile = true;
                                // Check if file with same title already exists in destination folder. If yes, ask for replacing confirmation
                                if ( copyToPCDestinationFolder != null && File.Exists( filename ) && !dialogDoNotShowAgain )
                                {
                                    // Display modal for Yes/No confirmation
                                    string [] splittedParentFolder = filename.Split( new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries );
                                    string noteFilename = splittedParentFolder[ splittedParentFolder.Length - 1 ]; // Get Filename only

                                    showDiskAidDialog(400, 150, null, null, "Confirm File Replace",
                                           "A file with the same name '"+noteFilename+"' already exists at this location.\r\n"+
                                           "Would you like to replace it ?",
                                           "Yes", "No", cancelOptionTitle, null,
                                           applyToAllOptionTitle, false, 2, imgIconFileOverwrite48);
                                    // Response 3 cancels the remaining notes, response 2 skips
                                    // this file, and anything else overwrites it. With
                                    // dialogDoNotShowAgain set, the check is bypassed and the file
                                    // is written.
                                    if ( dialogResponse == 3 )
                                    {
                                         // Cancel
                                         setStatus("Connected");
                                         dataGridViewMouseDoubleClicked = false;
                                         return;
                                    }
                                    else if ( dialogResponse == 2 )
                                    {
                                         // Do not overwrite
                                         createFile = false;
                                    }
                                }

                                if ( createFile )
                                {
                                    // Written with \r\n line endings and opened afterwards only
                                    // when it went to tmpFolder.
                                    saveAsTextFile(contents.Replace("\n", "\r\n"), filename);

                                    // Open file if target is Clipboard or Disk Aid Tmp Folder
                                    if ( copyToPCDestinationFolder == null )
                                    {
                                        openFile(filename);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc) 
            {
                string message = exc.Message;
                string stackTrace = exc.StackTrace;
                // Any failure stops the loop; notes written before it remain.
                errorOccured("DiskAid cannot copy notes", message, "copyNotes: ", message+", StackTrace : "+stackTrace, false, true);
            }

            setStatus("Connected");
            dataGridViewMouseDoubleClicked = false;
        }


        // Load voicemail data from the device tables
        private void loadVoicemail(string sortColumn, string sortDirection, string dGridSortColumn)
        {
            // Same UI-thread marshalling as the other loaders.
            loadVoicemailCallBack cb = null;
            object[] args = null;

            if ( InvokeRequired )
            {
                cb = loadVoicemail;
                args = new object[]{sortColumn, sortDirection, dGridSortColumn};
                Invoke( cb, args );
            }
            else
            {
                dataGridViewVoiceMailsSortColumn = sortColumn;
                dataGridViewVoiceMailsSortDirection = sortDirection;

                string rowFilter = "";

                // Filtering by a contact above row 0 hides voicemailContactCol; the all-contacts
                // view shows it.
                if ( dataGridViewContacts.SelectedRows.Count > 0 && dataGridViewContacts.SelectedRows[0].Index > 0 )
                {
                    string contactName = dataGridViewContacts.SelectedRows[0].Cells["contactNameCol"].Value.ToString();
                    rowFilter = "contactname = '" + contactName.Replace("'", "''") + "'";
                    dataGridViewVoiceMails.Columns["voicemailContactCol"].Visible = false;
                }
                else
                {
                    dataGridViewVoiceMails.Columns["voicemailContactCol"].Visible = true;
                }

                daData.Tables["DeviceVoicemailMessages"].DefaultView.RowFilter = rowFilter;
                daData.Tables["DeviceVoicemailMessages"].DefaultView.Sort = sortColumn +" "+ sortDirection;
                // The bound copy keeps only these six columns; the grid's named columns must
                // already exist.
                string[] colsToHide = {"id", "datetext", "duration", "durationtext", "contactname", "address"};
                DataTable D = daData.Tables["DeviceVoicemailMessages"].DefaultView.ToTable(false, colsToHide);

                dataGridViewVoiceMails.AutoGenerateColumns = false;
                dataGridViewVoiceMails.DataSource = D;

                if ( sortDirection.Equals("ASC") )
                {
                    dataGridViewVoiceMails.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    
                }
                else
                {
                    dataGridViewVoiceMails.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }

                // The guard keeps scroll index 0 valid; the selection is cleared afterwards.
                if ( dataGridViewVoiceMails.Rows.Count > 0 )
                {
                    dataGridViewVoiceMails.FirstDisplayedScrollingRowIndex = 0;
                    dataGridViewVoiceMails.ClearSelection();
                }

                focusedControl = dataGridViewContacts;
                dataGridViewContacts.Focus();

                // Only the voicemail grid stays visible.
                dataGridViewMessages.Visible = false;
                dataGridViewCalls.Visible = false;
                dataGridViewNotes.Visible = false;
                dataGridViewVoiceMails.Visible = true;
                dataGridViewVoiceMemos.Visible = false;
                splitContainerNotes.Visible = false;
                splitContainerContact.Visible = false;
            }
        }

        /// <summary>
        /// Moves voicemail audio files from the paths given by the native objects into .amr files
        /// named by contact and date, prompting before replacing files in a chosen destination.
        /// </summary>
        unsafe private void copyVoicemailMessages()
        {
            try
            {
                string targetParentFolder = null;
                if ( copyToPCDestinationFolder != null )
                {
                    targetParentFolder = copyToPCDestinationFolder;
                }
                else
                {
                    targetParentFolder = tmpFolder;
                }

                // Rows come from exportDataFilteredByContacts, and null entries are skipped in the
                // loop.
                System.Data.DataRow[] voicemails = exportDataFilteredByContacts(dataGridViewVoiceMails, "voicemailIDCol", "DeviceVoicemailMessages");
                dialogDoNotShowAgain = false;

                string applyToAllOptionTitle = null;
                string cancelOptionTitle = null;
                if ( voicemails.Length > 1 )
                {
                    applyToAllOptionTitle = "Apply to all";
                    cancelOptionTitle = "Cancel";
                }

                for ( int i = 0; i < voicemails.Length; i++ )
                {
                    if ( voicemails[i] != null )
                    {
                        System.Data.DataRow dRow = voicemails[i];

                        VoiceMailObj *VMO = (VoiceMailObj *)((IntPtr)dRow["voicemailobj"]).ToPointer();
                        string contactName = dRow["contactname"].ToString();
                        // getVoicemailFilename uses mdDBP and the native VoiceMailObj to return
                        // the source path as native text, or null.
                        sbyte* voicemailFileName = getVoicemailFilename( mdDBP, VMO );

                        // The 64-bit value at a fixed offset of the object is passed to
                        // stringFromEpoch for the file name. An item with a null path or a zero
                        // value there is skipped entirely.
                        if ( voicemailFileName != null && *(long*)( (long)VMO + 40)  != 0)
                        {
                            string voicemailFileNameAsString = stringFromSessionText( voicemailFileName );
                            string voicemailDateString = stringFromSessionText( stringFromEpoch( *(long*)( (long)VMO + 40 ), false, 0 ) );

                            // Example: contact Ann with formatted date D in C:\Out gives
                            // "C:\Out\Voicemail - Ann on D.amr", with both parts passed through
                            // sanitizeFilename.
                            string exportedFilename = targetParentFolder + "\\" +
                                                     "Voicemail - " + sanitizeFilename( contactName ) +
                                                     " on " + sanitizeFilename( voicemailDateString ) +
                                                     ".amr";

                            bool createFile = true;
							
							// Check if file with same title already exists in destination folder. If yes, ask for replacing confirmation
							if (copyToPCDestinationFolder != null && File.Exists(exportedFilename))
							{
							  // Only the dialog is skipped while dialogDoNotShowAgain is true;
							  // response 3 from it cancels the whole export.
							  if (!dialogDoNotShowAgain)
							  {
							    // Display modal for Yes/No confirmation
							    string [] splittedParentFolder = exportedFilename.Split( new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries );
							    string voicemailFilename = splittedParentFolder[splittedParentFolder.Length-1]; // Get Filename only

							    showDiskAidDialog(400, 150, null, null, "Confirm File Replace",
							           "A file with the same name '"+voicemailFilename+"' already exists at this location.\r\n"+
							           "Would you like to replace it ?",
							    	   "Yes", "No", cancelOptionTitle, null,
							    	   applyToAllOptionTitle, false, 2, imgIconFileOverwrite48);
								if ( dialogResponse == 3 )
								{
							         setStatus("Connected");
							         dataGridViewMouseDoubleClicked = false;
							         return;
								}
							  }
							   	// This check sits outside the prompt block, so once prompting is
							   	// suppressed the dialogResponse stored by the last dialog still
							   	// applies. A remembered 2 then skips every later file that already
							   	// exists.
							   	if ( dialogResponse == 2 )
								{
							         // Do not overwrite
							         createFile = false;
								}
							}
							
							if ( createFile )
							{
							    try // Missing file error
							    {
							        // File.Copy replaces an existing target, which was confirmed
							        // above. Inside this try any exception is swallowed, and the
							        // source is then not deleted.
							        File.Copy(voicemailFileNameAsString, exportedFilename, true);
							        File.Delete(voicemailFileNameAsString);
							    }
							    catch (Exception)
							    {
						
							    }

							    // The native path buffer is freed only on this path, after the
							    // copy attempt.
							    free(voicemailFileName);

							    // For tmpFolder exports openAudioFile is tried first; openFile is
							    // used only when it returns false.
							    if ( copyToPCDestinationFolder == null && !openAudioFile(exportedFilename) )
							    {
							        openFile(exportedFilename); // Open with default player
							    }
							}
                        }
                    }
                }
            }
            catch (Exception exc) 
            {
                string message = exc.Message;
                string stackTrace = exc.StackTrace;
                // Failures outside the inner copy stop the loop; items already moved stay moved.
                errorOccured("DiskAid cannot copy voicemail", message, "copyVoicemailMessages: ", message+", StackTrace : "+stackTrace, false, true);
            }

            setStatus("Connected");
            dataGridViewMouseDoubleClicked = false;
        }
    }
}
