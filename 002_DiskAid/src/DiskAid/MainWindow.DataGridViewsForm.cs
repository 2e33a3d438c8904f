/*
 * Routes mouse, keyboard and menu events from the main window's data grids and file list to the
 * loaders and copy helpers of the rest of the form. The grid handlers, apart from the mouse ones,
 * tell grids apart by their Name string, so a renamed grid matches no branch and is silently
 * skipped. Header clicks turn a grid column name into a sort key and flip a per-grid direction
 * string, then reload that grid; after each bind, hidden row values are turned into icon images.
 * The mouse handlers share the dataGridViewMouseClicked and dataGridViewMouseDoubleClicked flags
 * to decide when to start a drag, and dataset copies are gated by
 * dg.productChecker.checkTrialMode().
 */
using RegistredFilesTypes;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;

using LogicNP.FileViewControl;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Web.Security;

using System.Management;
using iTunesLib;
using mshtml;
using System.Security;

namespace DiskAid
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Shared header-click handler for the dataset grids. Each grid keeps one direction string
        /// that flips on every header click, whichever column is clicked, so clicking a new column
        /// right after an ascending sort gives a descending one. The clicked column's designer name
        /// is mapped to the key passed to that grid's loader, and columns without a mapping fall
        /// back to their DataPropertyName. The column name itself is passed as the last argument.
        /// </summary>
        private void dataGridViews_HeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string strcolumname, dataGridViewName, dataPropertyName;
            DataGridView dataGridView;

            dataGridViewName = null;
            dataPropertyName = null;

            dataGridView = (DataGridView)sender;
            dataGridViewName = dataGridView.Name;

            // Name drives the explicit mappings below; DataPropertyName is only the fallback key,
            // and it is an empty string on columns that have no bound property.
            strcolumname = dataGridView.Columns[e.ColumnIndex].Name;
            dataPropertyName = dataGridView.Columns[e.ColumnIndex].DataPropertyName;

            if (dataGridViewName.Equals("dataGridViewCalls"))
            {
                // The toggle starts from "" (never sorted) and gives ASC, then alternates DESC,
                // ASC, DESC on later clicks. A stored value other than "", ASC or DESC is left as
                // it is.
                if (dataGridViewCallSortDirection.Equals(""))
                    dataGridViewCallSortDirection = "ASC";
                else if (dataGridViewCallSortDirection.Equals("ASC"))
                    dataGridViewCallSortDirection = "DESC";
                else if (dataGridViewCallSortDirection.Equals("DESC"))
                    dataGridViewCallSortDirection = "ASC";

                // The icon, date and text columns are sorted on other keys: the status icon by
                // "status", the date column by "id", the contact column by "contactname" and the
                // number column by "address".
                if (strcolumname.Equals("callStatusImageCol"))
                    loadCalls(false, "status", dataGridViewCallSortDirection, strcolumname);
                else if (strcolumname.Equals("callDateCol"))
                    loadCalls(false, "id", dataGridViewCallSortDirection, strcolumname);
                else if (strcolumname.Equals("callDurationTextCol"))
                    loadCalls(false, "duration", dataGridViewCallSortDirection, strcolumname);
                else if (strcolumname.Equals("callContactCol"))
                    loadCalls(false, "contactname", dataGridViewCallSortDirection, strcolumname);
                else if (strcolumname.Equals("callNumberCol"))
                    loadCalls(false, "address", dataGridViewCallSortDirection, strcolumname);
                else
                    loadCalls(false, dataPropertyName, dataGridViewCallSortDirection, strcolumname);
            }
            // Notes follow the same toggle; only the title and modification-date columns get
            // explicit keys.
            if (dataGridViewName.Equals("dataGridViewNotes"))
            {
                if (dataGridViewNoteSortDirection.Equals(""))
                    dataGridViewNoteSortDirection = "ASC";
                else if (dataGridViewNoteSortDirection.Equals("ASC"))
                    dataGridViewNoteSortDirection = "DESC";
                else if (dataGridViewNoteSortDirection.Equals("DESC"))
                    dataGridViewNoteSortDirection = "ASC";

                if (strcolumname.Equals("noteTitleCol"))
                    loadNotes(false, "title", dataGridViewNoteSortDirection, strcolumname);
                else if (strcolumname.Equals("noteModificationDateTextCol"))
                    loadNotes(false, "modificationdate", dataGridViewNoteSortDirection, strcolumname);
                else
                    loadNotes(false, dataPropertyName, dataGridViewNoteSortDirection, strcolumname);
            }
            // Voicemail mirrors the calls mapping: the date sorts by "id", and the contact and
            // number columns use "contactname" and "address".
            if (dataGridViewName.Equals("dataGridViewVoiceMails"))
            {
                if (dataGridViewVoiceMailsSortDirection.Equals(""))
                    dataGridViewVoiceMailsSortDirection = "ASC";
                else if (dataGridViewVoiceMailsSortDirection.Equals("ASC"))
                    dataGridViewVoiceMailsSortDirection = "DESC";
                else if (dataGridViewVoiceMailsSortDirection.Equals("DESC"))
                    dataGridViewVoiceMailsSortDirection = "ASC";

                if (strcolumname.Equals("voicemailDateCol"))
                    loadVoicemail(false, "id", dataGridViewVoiceMailsSortDirection, strcolumname);
                else if (strcolumname.Equals("voicemailDurationTextCol"))
                    loadVoicemail(false, "duration", dataGridViewVoiceMailsSortDirection, strcolumname);
                else if (strcolumname.Equals("voicemailContactCol"))
                    loadVoicemail(false, "contactname", dataGridViewVoiceMailsSortDirection, strcolumname);
                else if (strcolumname.Equals("voicemailNumberCol"))
                    loadVoicemail(false, "address", dataGridViewVoiceMailsSortDirection, strcolumname);
                else
                    loadVoicemail(false, dataPropertyName, dataGridViewVoiceMailsSortDirection, strcolumname);
            }
            // Voice memos map the date column to "id" and the label column to "label".
            if (dataGridViewName.Equals("dataGridViewVoiceMemos"))
            {
                if (dataGridViewVoiceMemosSortDirection.Equals(""))
                    dataGridViewVoiceMemosSortDirection = "ASC";
                else if (dataGridViewVoiceMemosSortDirection.Equals("ASC"))
                    dataGridViewVoiceMemosSortDirection = "DESC";
                else if (dataGridViewVoiceMemosSortDirection.Equals("DESC"))
                    dataGridViewVoiceMemosSortDirection = "ASC";

                if (strcolumname.Equals("voicememoDateTextCol"))
                    loadVoiceMemos(false, "id", dataGridViewVoiceMemosSortDirection, strcolumname);
                else if (strcolumname.Equals("voicememoDurationTextCol"))
                    loadVoiceMemos(false, "duration", dataGridViewVoiceMemosSortDirection, strcolumname);
                else if (strcolumname.Equals("voicememoLabelCol"))
                    loadVoiceMemos(false, "label", dataGridViewVoiceMemosSortDirection, strcolumname);
                else
                    loadVoiceMemos(false, dataPropertyName, dataGridViewVoiceMemosSortDirection, strcolumname);
            }
            // Unlike calls, notes, voicemails and memos, the first click on the contacts grid
            // gives DESC rather than ASC; the messages and iPod item grids below do the same.
            if (dataGridViewName.Equals("dataGridViewContacts"))
            {
                if (dataGridViewContactsSortDirection.Equals(""))
                    dataGridViewContactsSortDirection = "DESC";
                else if (dataGridViewContactsSortDirection.Equals("ASC"))
                    dataGridViewContactsSortDirection = "DESC";
                else if (dataGridViewContactsSortDirection.Equals("DESC"))
                    dataGridViewContactsSortDirection = "ASC";

                // Every loadContacts call passes the stored table and bind flag as they are, so
                // only the sort key and direction change from the current view. The contact icon
                // column sorts by "kind".
                if (strcolumname.Equals("contactNameCol"))
                    loadContacts(false, dataGridViewContactsTable, dataGridViewContactsIsBindToDeviceContacts, "contactname", dataGridViewContactsSortDirection, strcolumname);
                else
                    if (strcolumname.Equals("contactImageCol"))
                        loadContacts(false, dataGridViewContactsTable, dataGridViewContactsIsBindToDeviceContacts, "kind", dataGridViewContactsSortDirection, strcolumname);
                    else
                        loadContacts(false, dataGridViewContactsTable, dataGridViewContactsIsBindToDeviceContacts, dataPropertyName, dataGridViewContactsSortDirection, strcolumname);
            }
            if (dataGridViewName.Equals("dataGridViewMessages"))
            {
                if (dataGridViewMessagesSortDirection.Equals(""))
                    dataGridViewMessagesSortDirection = "DESC";
                else if (dataGridViewMessagesSortDirection.Equals("ASC"))
                    dataGridViewMessagesSortDirection = "DESC";
                else if (dataGridViewMessagesSortDirection.Equals("DESC"))
                    dataGridViewMessagesSortDirection = "ASC";

                // The message content column sorts by "id"; every other message column uses its
                // DataPropertyName.
                if (strcolumname.Equals("messageContentCol"))
                    loadMessages(false, "id", dataGridViewMessagesSortDirection, strcolumname);
                else
                    loadMessages(false, dataPropertyName, dataGridViewMessagesSortDirection, strcolumname);
            }
            if (dataGridViewName.Equals("dataGridViewIPodItems"))
            {
                if (dataGridViewIPodItemsSortDirection.Equals(""))
                    dataGridViewIPodItemsSortDirection = "DESC";
                else if (dataGridViewIPodItemsSortDirection.Equals("ASC"))
                    dataGridViewIPodItemsSortDirection = "DESC";
                else if (dataGridViewIPodItemsSortDirection.Equals("DESC"))
                    dataGridViewIPodItemsSortDirection = "ASC";

                // sortParam holds the same column Name as strcolumname.
                string sortParam = dataGridView.Columns[e.ColumnIndex].Name;

                // All item-column reloads pass four false flags, unlike the true flags used by the
                // genre, artist and album branches below.
                if (sortParam.Equals("ipoditemMediaKindImgCol"))
                    loadIPodItems(false, false, false, false, "mediaKind", dataGridViewIPodItemsSortDirection, sortParam);
                else if (sortParam.Equals("ipoditemRatingImgCol"))
                    loadIPodItems(false, false, false, false, "rating", dataGridViewIPodItemsSortDirection, sortParam);
                else if (sortParam.Equals("ipoditemDateAddedTextCol"))
                    loadIPodItems(false, false, false, false, "dateAdded", dataGridViewIPodItemsSortDirection, sortParam);
                else if (sortParam.Equals("ipoditemSkippedDateColText"))
                    loadIPodItems(false, false, false, false, "dateSkipped", dataGridViewIPodItemsSortDirection, sortParam);
                else if (sortParam.Equals("ipoditemDateLastPlayedColText"))
                    loadIPodItems(false, false, false, false, "dateLastPlayed", dataGridViewIPodItemsSortDirection, sortParam);
                else if (sortParam.Equals("ipoditemTrackNumberTextCol"))
                    loadIPodItems(false, false, false, false, "trackNumber", dataGridViewIPodItemsSortDirection, sortParam);
                else if (sortParam.Equals("ipoditemDiscNumberTextCol"))
                    loadIPodItems(false, false, false, false, "discNumber", dataGridViewIPodItemsSortDirection, sortParam);
                else
                    loadIPodItems(false, false, false, false, dataPropertyName, dataGridViewIPodItemsSortDirection, sortParam);
            }

            // GENRES / ARTISTS / ALBUMS
            if (dataGridViewName.Equals("dataGridViewIPodGenres"))
            {
                // Header clicks on the genre, artist and album grids ignore the clicked column.
                // They reload the item list with its stored sort column, direction and grid
                // column, using the flag patterns (true,true,true,true), (true,false,true,true)
                // and (true,false,false,true). Their direction is not toggled.
                loadIPodItems(true, true, true, true, dataGridViewIPodItemsSortColumn, dataGridViewIPodItemsSortDirection, dataGridViewIPodItemsDGridSortColumn);
            }

            if (dataGridViewName.Equals("dataGridViewIPodArtists"))
            {
                loadIPodItems(true, false, true, true, dataGridViewIPodItemsSortColumn, dataGridViewIPodItemsSortDirection, dataGridViewIPodItemsDGridSortColumn);
            }

            if (dataGridViewName.Equals("dataGridViewIPodAlbums"))
            {
                loadIPodItems(true, false, false, true, dataGridViewIPodItemsSortColumn, dataGridViewIPodItemsSortDirection, dataGridViewIPodItemsDGridSortColumn);
            }

        }

        /// <summary>
        /// Runs after a grid finishes binding and fills the image columns from hidden value
        /// columns, row by row. The images are set here rather than taken from the bound data, so
        /// they are reapplied after every reload started by the handlers above.
        /// </summary>
        private void dataGridViews_BindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dataGridView = null;
            dataGridView = (DataGridView)sender;

            string dataGridViewName;
            dataGridViewName = dataGridView.Name;

            if (dataGridViewName.Equals("dataGridViewCalls"))
            {
                for (int intloopIndex = 0; intloopIndex < dataGridView.Rows.Count; intloopIndex++)
                {
                    DataGridViewImageCell currentCellImage = (DataGridViewImageCell)dataGridView.Rows[intloopIndex].Cells["callStatusImageCol"];

                    // A null or DBNull status becomes 0. That value hits the
                    // default case and leaves the cell's previous image in place.
                    int strstrStatusIDcritera = Convert.IsDBNull(dataGridView.Rows[intloopIndex].Cells["callStatusCol"].Value) ? 0 : Convert.ToInt16(dataGridView.Rows[intloopIndex].Cells["callStatusCol"].Value);

                    // A row whose callStatusCol holds 3 gets imgIconCallOutgoingOK16. Statuses 1
                    // and 2 get the incoming icons and 4 the outgoing missed icon.
                    switch (strstrStatusIDcritera)
                    {
                        case 1:
                            currentCellImage.Value = imgIconCallIncomingOK16;
                            break;
                        case 2:
                            currentCellImage.Value = imgIconCallIncomingMissed16;
                            break;
                        case 3:
                            currentCellImage.Value = imgIconCallOutgoingOK16;
                            break;
                        case 4:
                            currentCellImage.Value = imgIconCallOutgoingMissed16;
                            break;
                        default:
                            break;
                    }
                }
            }

            if (dataGridViewName.Equals("dataGridViewContacts"))
            {
                // Kind icons are set only when the grid is bound to device contacts. For any other
                // source the image column keeps whatever value it had.
                if (dataGridViewContactsIsBindToDeviceContacts)
                {
                    for (int intloopIndex = 0; intloopIndex < dataGridView.Rows.Count; intloopIndex++)
                    {
                        DataGridViewImageCell currentCellImage = (DataGridViewImageCell)dataGridView.Rows[intloopIndex].Cells["contactImageCol"];
                        int kindCritera = Convert.ToInt16(dataGridView.Rows[intloopIndex].Cells["contactKindCol"].Value);

                        // Kind -1 shows the empty image, 0 the person icon and 1 the company icon.
                        // Any other kind leaves the cell unchanged.
                        switch (kindCritera)
                        {
                            case -1:
                                currentCellImage.Value = imgEmpty;
                                break;
                            case 0:
                                currentCellImage.Value = imgIconContactPerson16;
                                break;
                            case 1:
                                currentCellImage.Value = imgIconContactCompany16;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            if (dataGridViewName.Equals("dataGridViewNotes"))
            {
                // Notes, voicemails and voice memos get one fixed icon per row, with no value
                // lookup.
                for (int intloopIndex = 0; intloopIndex < dataGridView.Rows.Count; intloopIndex++)
                {
                    DataGridViewImageCell currentCellImage = (DataGridViewImageCell)dataGridView.Rows[intloopIndex].Cells["noteImageCol"];
                    currentCellImage.Value = imgIconNotes16;
                }
            }

            if (dataGridViewName.Equals("dataGridViewVoiceMails"))
            {
                for (int intloopIndex = 0; intloopIndex < dataGridView.Rows.Count; intloopIndex++)
                {
                    DataGridViewImageCell currentCellImage = (DataGridViewImageCell)dataGridView.Rows[intloopIndex].Cells["voicemailImageCol"];
                    currentCellImage.Value = imgIconAudio16;
                }
            }

            if (dataGridViewName.Equals("dataGridViewVoiceMemos"))
            {
                for (int intloopIndex = 0; intloopIndex < dataGridView.Rows.Count; intloopIndex++)
                {
                    DataGridViewImageCell currentCellImage = (DataGridViewImageCell)dataGridView.Rows[intloopIndex].Cells["voicememoImageCol"];
                    currentCellImage.Value = imgIconAudio16;
                }
            }

            if (dataGridViewName.Equals("dataGridViewIPodItems"))
            {
                // Each iPod row gets two icons, a media-kind icon and a rating icon, each chosen
                // from its own hidden numeric column.
                for (int intloopIndex = 0; intloopIndex < dataGridView.Rows.Count; intloopIndex++)
                {
                    // Media Kind
                    DataGridViewImageCell currentCellMediaKind = (DataGridViewImageCell)dataGridView.Rows[intloopIndex].Cells["ipoditemMediaKindImgCol"];
                    int mediaKindCritera = Convert.ToInt16(dataGridView.Rows[intloopIndex].Cells["ipoditemMediaKindCol"].Value);
                    // Kinds 0 and 5 share the music icon and kinds 1 and 2 the movies icon. Any
                    // kind not listed, such as 7 or 8, falls back to the generic file icon, so
                    // every row gets an image.
                    if ((mediaKindCritera == 0) || (mediaKindCritera == 5))
                        currentCellMediaKind.Value = imgIconIPodMusic16;
                    else if ((mediaKindCritera == 2) || (mediaKindCritera == 1))
                        currentCellMediaKind.Value = imgIconIPodMovies16;
                    else if (mediaKindCritera == 3)
                        currentCellMediaKind.Value = imgIconIPodTVShows16;
                    else if (mediaKindCritera == 6)
                        currentCellMediaKind.Value = imgIconIPodPodcasts16;
                    else if (mediaKindCritera == 4)
                        currentCellMediaKind.Value = imgIconIPodRingtones16;
                    else if (mediaKindCritera == 10)
                        currentCellMediaKind.Value = imgIconIPodITunesU16;
                    else if (mediaKindCritera == 9)
                        currentCellMediaKind.Value = imgIconIPodBooks16;
                    else
                        currentCellMediaKind.Value = imgIconFile16;

                    // Rating
                    DataGridViewImageCell currentCellRating = (DataGridViewImageCell)dataGridView.Rows[intloopIndex].Cells["ipoditemRatingImgCol"];
                    int ratingCritera = Convert.ToInt16(dataGridView.Rows[intloopIndex].Cells["ipoditemRatingCol"].Value);
                    // Ratings 1 to 5 pick the matching rating image. Zero, negative values and
                    // anything above 5 show the empty image; for example, a rating of 3 gives
                    // imgIconIPodRating3.
                    if (ratingCritera == 1)
                        currentCellRating.Value = imgIconIPodRating1;
                    else if (ratingCritera == 2)
                        currentCellRating.Value = imgIconIPodRating2;
                    else if (ratingCritera == 3)
                        currentCellRating.Value = imgIconIPodRating3;
                    else if (ratingCritera == 4)
                        currentCellRating.Value = imgIconIPodRating4;
                    else if (ratingCritera == 5)
                        currentCellRating.Value = imgIconIPodRating5;
                    else
                        currentCellRating.Value = imgEmpty;
                }
            }
        }
        /// <summary>
        /// Marks that a left-button press began on a grid. dataGridViews_MouseMove reads this flag
        /// to decide whether to start a drag, and dataGridViews_MouseUp clears it.
        /// </summary>
        private void dataGridViews_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dataGridView = null;
            dataGridView = (DataGridView)sender;
            if (e.Button == MouseButtons.Left)
            {
                dataGridViewMouseClicked = true;
            }
        }
        /// <summary>
        /// Clearing the flag on release means later moves start no drag until the next left-button
        /// press on a grid.
        /// </summary>
        private void dataGridViews_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dataGridViewMouseClicked = false;
            }
        }
        /// <summary>
        /// Starts a drag only while the left button is held, the press began on a grid and
        /// dataGridViewMouseDoubleClicked is false. HitTest returns row index -1 over the column
        /// headers and over empty space, so a drag from there does nothing.
        /// </summary>
        private void dataGridViews_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit;
            hit = null;

            DataGridView dataGridView = null;
            if (e.Button == MouseButtons.Left)
            {
                if (dataGridViewMouseClicked && !dataGridViewMouseDoubleClicked)
                {
                    dataGridView = (DataGridView)sender;

                    hit = dataGridView.HitTest(e.X, e.Y);
                    if (hit.RowIndex >= 0)
                    {
                        doDrag();
                    }
                }
            }
        }
        /// <summary>
        /// Handles a cell double-click and ignores header double-clicks, which have RowIndex -1. On
        /// the iPod item grid it plays the item. Every other case that does not return early sets
        /// the double-click flag and calls dg.dataset.copyDataset with false as its last argument,
        /// where the copy menu passes true.
        /// </summary>
        private void dataGridViews_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = null;
            string selectedPlaceName = null;

            if (e.RowIndex > -1)
            {
                dataGridView = (DataGridView)sender;
                // The Name of placesSelectedNode decides how the contacts grid behaves inside each
                // place.
                selectedPlaceName = placesSelectedNode.Name;

                if (dataGridView.Name.Equals("dataGridViewIPodItems"))
                {
                    dg.media.playItem();
                }
                else
                {
                    // When the contacts grid is double-clicked while the voicemail place is
                    // selected, nothing happens, and the double-click flag is not set.
                    if (selectedPlaceName.Equals("voicemail") && dataGridView.Name.Equals("dataGridViewContacts"))
                        return;
                    // In call history and messages, the calls or messages grid selection is
                    // cleared before the copy is made from the contacts grid.
                    if (selectedPlaceName.Equals("call-history") && dataGridView.Name.Equals("dataGridViewContacts"))
                    {
                        dataGridViewCalls.ClearSelection();
                    }
                    else if (selectedPlaceName.Equals("messages") && dataGridView.Name.Equals("dataGridViewContacts"))
                    {
                        dataGridViewMessages.ClearSelection();
                    }

                    // While this flag is true, dataGridViews_MouseMove starts no drag.
                    dataGridViewMouseDoubleClicked = true;

                    dg.dataset.copyDataset(false, null, false);
                }
            }
        }
        /// <summary>
        /// Keyboard handler shared by the grids. Each grid gets a primary column, used for
        /// type-ahead, and a hideTrialMsg flag, which decides whether Ctrl+C copies or is
        /// swallowed.
        /// </summary>
        private void dataGridViews_KeyDown(object sender, KeyEventArgs e)
        {
            string primaryCol, keyString, dgName;
            bool hideTrialMsg;
            DataObject clipData = null;
            DataGridView dataGridView = null;
            dataGridView = (DataGridView)sender;
            dgName = dataGridView.Name;
            primaryCol = "";
            hideTrialMsg = false;
            bool toolStripAlreadySelectedHandle = false;

            if (dgName.Equals("dataGridViewNotes"))
            {
                primaryCol = "noteTitleCol";
                hideTrialMsg = true;
            }
            else if (dgName.Equals("dataGridViewCalls"))
            {
                primaryCol = "callContactCol";
                hideTrialMsg = true;
            }
            else if (dgName.Equals("dataGridViewVoiceMails"))
            {
                primaryCol = "voicemailContactCol";
                hideTrialMsg = false;
            }
            else if (dgName.Equals("dataGridViewVoiceMemos"))
            {
                primaryCol = "voicememoLabelCol";
                hideTrialMsg = false;
            }
            else if (dgName.Equals("dataGridViewContacts"))
            {
                primaryCol = "contactNameCol";
                hideTrialMsg = true;
            }
            else if (dgName.Equals("dataGridViewIPodItems"))
            {
                primaryCol = "ipoditemNameCol";
                hideTrialMsg = true;
            }
            else if (dgName.Equals("dataGridViewIPodGenres"))
            {
                primaryCol = "ipodgenreNameCol";
                hideTrialMsg = false;
                toolStripAlreadySelectedHandle = true;
            }
            else if (dgName.Equals("dataGridViewIPodArtists"))
            {
                primaryCol = "ipodartistNameCol";
                hideTrialMsg = false;
                toolStripAlreadySelectedHandle = true;
            }
            else if (dgName.Equals("dataGridViewIPodAlbums"))
            {
                primaryCol = "ipodalbumNameCol";
                hideTrialMsg = false;
                toolStripAlreadySelectedHandle = true;
            }
            else if (dgName.Equals("dataGridViewMessages"))
            {
                // The messages grid sets no primary column, so it gets Ctrl+C handling but no
                // type-ahead.
                hideTrialMsg = true;
            }

            // Turns the Keys name into one character. A one-letter name such as "A" gives 'A',
            // "D7" from the top number row gives '7' and "NumPad3" gives '3'. Names such as "F1",
            // "Up" or "Return" leave '\0', which turns type-ahead off for that key.
            keyString = Convert.ToString(e.KeyCode);
            char myChar = '\0';
            if (keyString.Length == 1)
            {
                myChar = keyString[0];
            }
            else if (keyString.Length == 2 && keyString.StartsWith("D"))
            {
                myChar = keyString[1];
            }
            else if (keyString.Length == 7 && keyString.StartsWith("NumPad"))
            {
                myChar = keyString[6];
            }


            // On grids with hideTrialMsg true, Ctrl+C copies the selected cells only when
            // dg.productChecker.checkTrialMode() returns true. On the other grids Ctrl+C is
            // swallowed without copying. e.Handled is set in both cases, so the key counts as
            // processed.
            if (hideTrialMsg == true && e.Control && e.KeyCode == Keys.C)
            {
                if (dg.productChecker.checkTrialMode())
                {
                    // The null check leaves the clipboard untouched when the grid returns no
                    // content.
                    clipData = dataGridView.GetClipboardContent();
                    if (clipData != null)
                        Clipboard.SetDataObject(clipData);
                }
                e.Handled = true;
            }
            else if (!hideTrialMsg && e.Control && e.KeyCode == Keys.C)
            {
                e.Handled = true;
            }
            else if (!primaryCol.Equals("") && myChar != '\0' && Char.IsLetterOrDigit(myChar))
            {
                dataGridView.ClearSelection();
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    DataGridViewRow row = dataGridView.Rows[i];
                    char m = myChar;
                    if (row.Cells[primaryCol].FormattedValue.ToString().StartsWith(
                        m.ToString(), true, System.Globalization.CultureInfo.InvariantCulture))
                    {
                        row.Selected = true;
                        dataGridView.FirstDisplayedScrollingRowIndex = i;
                        dataGridView.CurrentCell = row.Cells[primaryCol];
                        break;
                    }
                }
                e.Handled = true;
            }
        }
        private void dataGridViews_Click(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = null;
            string dgName = null;
            dataGridView = (DataGridView)sender;
            dgName = dataGridView.Name;
        }

        /// <summary>
        /// Reloads the data of the selected place and passes each loader that place's stored sort
        /// column, direction and grid column fields. Any node name containing "ipod" reloads the
        /// iPod items, camera-roll does nothing, and a name not listed rebuilds the folder listing
        /// for dg.iOS.selectedFolderID. Despite its name, this handler takes KeyEventArgs, so it is
        /// subscribed to a key event.
        /// </summary>
        private void toolStripTextBoxSearch_TextChanged(object sender, KeyEventArgs e)
        {
            string placeName = null;

            placeName = placesSelectedNode.Name;

            if (placeName.Equals("contacts"))
            {
                loadContacts(false, dataGridViewContactsTable, dataGridViewContactsIsBindToDeviceContacts, dataGridViewContactsSortColumn, dataGridViewContactsSortDirection, dataGridViewContactsDGridSortColumn);
            }
            else if (placeName.Equals("notes"))
            {
                loadNotes(false, dataGridViewNoteSortColumn, dataGridViewNoteSortDirection, dataGridViewNoteDGridSortColumn);
            }
            else if (placeName.Equals("messages"))
            {
                loadMessages(false, dataGridViewMessagesSortColumn, dataGridViewMessagesSortDirection, dataGridViewMessagesDGridSortColumn);
            }
            else if (placeName.Equals("call-history"))
            {
                loadCalls(false, dataGridViewCallSortColumn, dataGridViewCallSortDirection, dataGridViewCallDGridSortColumn);
            }
            else if (placeName.Equals("voicemail"))
            {
                loadVoicemail(false, dataGridViewVoiceMailsSortColumn, dataGridViewVoiceMailsSortDirection, dataGridViewVoiceMailsDGridSortColumn);
            }
            else if (placeName.Equals("voice-memos"))
            {
                loadVoiceMemos(false, dataGridViewVoiceMemosSortColumn, dataGridViewVoiceMemosSortDirection, dataGridViewVoiceMemosDGridSortColumn);
            }
            else if (placeName.Contains("ipod"))
            {
                // These flags are (false,true,true,true), unlike the patterns used by the
                // header-click reloads.
                loadIPodItems(false, true, true, true, dataGridViewIPodItemsSortColumn, dataGridViewIPodItemsSortDirection, dataGridViewIPodItemsDGridSortColumn);
            }
            else if (placeName.Equals("camera-roll"))
            {
                return;
            }
            else
            {
                buildFolderItemsList(false, dg.iOS.selectedFolderID);
            }
        }

        /// <summary>
        /// Sorts the file list by the clicked column through listViewSorter's ColumnToSort and
        /// OrderOfSort, both set before Sort() runs. For example, clicking column 2 twice sorts it
        /// ascending and then descending, and clicking column 0 next starts again at ascending.
        /// </summary>
        private void listViewItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if column has been selected are the same
            if (e.Column == listViewSorter.ColumnToSort)
            {
                // Sort direction --> ascending
                if (listViewSorter.OrderOfSort == SortOrder.Ascending)
                {
                    // Sort direction --> descending
                    listViewSorter.OrderOfSort = SortOrder.Descending;
                }
                else  // Sort direction --> ascending
                {
                    // Sort direction --> ascending
                    listViewSorter.OrderOfSort = SortOrder.Ascending;
                }
            }
            else  // Another column has been selected
            {
                // Sort by the chosen column, ascending
                listViewSorter.ColumnToSort = e.Column;
                listViewSorter.OrderOfSort = SortOrder.Ascending;
            }

            // Perform the ListView sort begin
            listViewItems.Sort();
        }

        /// <summary>
        /// Copy menu command. The camera roll passes the copy to the file view control's shell
        /// command for the selected items. Dataset places copy only when
        /// dg.productChecker.checkTrialMode() returns true; the source then depends on the place:
        /// selected note text, focused contact text, contact grid cells or dg.dataset.copyDataset.
        /// Other dataset places, such as voicemail or voice memos, copy nothing here.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectedPlaceIsCameraRoll == true)
            {
                cameraRollView.ExecuteCmdForAllSelected(LogicNP.FileViewControl.ShellCommands.CopySelectedItems);
            }
            else if (selectedPlaceIsDataset == true)
            {
                string selectedPlaceName;

                if (dg.productChecker.checkTrialMode() == false)
                    return;

                selectedPlaceName = placesSelectedNode.Name;

                if (selectedPlaceName.Equals("notes"))
                {
                    // Reads the note browser's current selection through the MSHTML interfaces.
                    // When the range has text, only that text is copied and the method returns;
                    // otherwise control falls through to dg.dataset.copyDataset.
                    IHTMLDocument2 doc2 = (IHTMLDocument2)webBrowserNoteContent.Document.DomDocument;
                    IHTMLSelectionObject selection = doc2.selection;

                    if (selection != null)
                    {
                        IHTMLTxtRange range = (IHTMLTxtRange)selection.createRange();

                        if (range != null && range.text != null)
                        {
                            dg.daWin.copyTextToClipboard(range.text);
                            return;
                        }
                    }

                    dg.dataset.copyDataset(false, null, true);
                }
                else if (selectedPlaceName.Equals("contacts"))
                {
                    // The name and organization boxes are checked first, then any other focused
                    // TextBox in splitContainerContact.Panel2 that has selected text. The selected
                    // contact grid cells are copied only when none of these has a selection.
                    if (textBoxContactName.Focused && textBoxContactName.SelectedText != null && !textBoxContactName.SelectedText.Equals(""))
                    {
                        dg.daWin.copyTextToClipboard(textBoxContactName.SelectedText);
                    }
                    else if (textBoxContactOrganization.Focused && textBoxContactOrganization.SelectedText != null && !textBoxContactOrganization.SelectedText.Equals(""))
                    {
                        dg.daWin.copyTextToClipboard(textBoxContactOrganization.SelectedText);
                    }
                    else
                    {
                        Control.ControlCollection conc = splitContainerContact.Panel2.Controls;
                        for (int i = 0; i < conc.Count; i++)
                        {
                            Control cc = conc[i];
                            string alfa = cc.GetType().ToString();
                            // The test compares the exact runtime type name and walks only the
                            // panel's direct children. Controls derived from TextBox, and text
                            // boxes nested inside child containers, are therefore not checked.
                            if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                TextBox ctb = (TextBox)cc;

                                if (ctb.Focused && ctb.SelectedText != null && !ctb.SelectedText.Equals(""))
                                {
                                    dg.daWin.copyTextToClipboard(ctb.SelectedText);
                                    return;
                                }
                            }
                        }

                        // Reached only when no text box in the panel had focused, selected text.
                        DataObject clipData = dataGridViewContacts.GetClipboardContent();
                        if (clipData != null)
                        {
                            Clipboard.SetDataObject(clipData);
                        }
                    }
                }
                else if (selectedPlaceName.Equals("call-history"))
                {
                    dg.dataset.copyDataset(false, null, true);
                }
                else if (selectedPlaceName.Equals("messages"))
                {
                    dg.dataset.copyDataset(false, null, true);
                }
            }
        }

        /// <summary>
        /// On window activation, gives focus back to focusedControl and makes it the active
        /// control. When focusedControl is null, focus is left as Windows Forms sets it.
        /// </summary>
        private void winActivated(object sender, EventArgs e)
        {
            if (focusedControl != null)
            {
                focusedControl.Focus();
                this.ActiveControl = focusedControl;
            }
        }

        /// <summary>
        /// Column toggle for the iPod item grid. It flips this menu item's check mark and copies it
        /// to the twin item ending in 1, so both menus agree. It then sets the column's visibility
        /// twice: once through a name lookup in dataGridViewIPodItems.Columns and once through the
        /// column field. The toggles below repeat the same steps.
        /// </summary>
        private void trackNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.trackNumberToolStripMenuItem.Checked = (this.trackNumberToolStripMenuItem.Checked == false);
            this.trackNumberToolStripMenuItem1.Checked = this.trackNumberToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemTrackNumberTextCol"].Visible = this.trackNumberToolStripMenuItem.Checked;
            this.ipoditemTrackNumberTextCol.Visible = this.trackNumberToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The header-click handler sorts this column by "discNumber".
        /// </summary>
        private void discNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.discNumberToolStripMenuItem.Checked = (this.discNumberToolStripMenuItem.Checked == false);
            this.discNumberToolStripMenuItem1.Checked = this.discNumberToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemDiscNumberTextCol"].Visible = this.discNumberToolStripMenuItem.Checked;
            this.ipoditemDiscNumberTextCol.Visible = this.discNumberToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The play count column has no explicit header-click mapping, so it sorts by its
        /// DataPropertyName.
        /// </summary>
        private void playCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.playCountToolStripMenuItem.Checked = (this.playCountToolStripMenuItem.Checked == false);
            this.playCountToolStripMenuItem1.Checked = this.playCountToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemPlaycountCol"].Visible = this.playCountToolStripMenuItem.Checked;
            this.ipoditemPlaycountCol.Visible = this.playCountToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The header-click handler sorts this column by "dateLastPlayed".
        /// </summary>
        private void lastPlayedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lastPlayedToolStripMenuItem.Checked = (this.lastPlayedToolStripMenuItem.Checked == false);
            this.lastPlayedToolStripMenuItem1.Checked = this.lastPlayedToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemDateLastPlayedColText"].Visible = this.lastPlayedToolStripMenuItem.Checked;
            this.ipoditemDateLastPlayedColText.Visible = this.lastPlayedToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The header-click handler sorts this column by "dateSkipped".
        /// </summary>
        private void lastSkippedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lastSkippedToolStripMenuItem.Checked = (this.lastSkippedToolStripMenuItem.Checked == false);
            this.lastSkippedToolStripMenuItem1.Checked = this.lastSkippedToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemSkippedDateColText"].Visible = this.lastSkippedToolStripMenuItem.Checked;
            this.ipoditemSkippedDateColText.Visible = this.lastSkippedToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The skip count column has no explicit header-click mapping, so it sorts by its
        /// DataPropertyName.
        /// </summary>
        private void skipCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.skipCountToolStripMenuItem.Checked = (this.skipCountToolStripMenuItem.Checked == false);
            this.skipCountToolStripMenuItem1.Checked = this.skipCountToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemSkipcountCol"].Visible = this.skipCountToolStripMenuItem.Checked;
            this.ipoditemSkipcountCol.Visible = this.skipCountToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The BPM column sorts by its DataPropertyName, since no header-click mapping names it.
        /// </summary>
        private void bPMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bPMToolStripMenuItem.Checked = (this.bPMToolStripMenuItem.Checked == false);
            this.bPMToolStripMenuItem1.Checked = this.bPMToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemBPMCol"].Visible = this.bPMToolStripMenuItem.Checked;
            this.ipoditemBPMCol.Visible = this.bPMToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The file type column sorts by its DataPropertyName, since no header-click mapping names
        /// it.
        /// </summary>
        private void fileTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTypeToolStripMenuItem.Checked = (this.fileTypeToolStripMenuItem.Checked == false);
            this.fileTypeToolStripMenuItem1.Checked = this.fileTypeToolStripMenuItem.Checked;

            this.dataGridViewIPodItems.Columns["ipoditemFileTypeCol"].Visible = this.fileTypeToolStripMenuItem.Checked;
            this.ipoditemFileTypeCol.Visible = this.fileTypeToolStripMenuItem.Checked;
        }
    }
}
