/*
 * Keeps the main window's controls in step with device, loading and copy work that runs on both
 * the UI thread and background threads. Most methods that touch controls check InvokeRequired and,
 * when called from a worker, re-run themselves on the UI thread through Control.Invoke with the
 * same arguments, so the worker blocks until the change is applied. setStatus and showDataSet
 * switch whole groups of controls between connected, disconnected, busy, file-browser, loading and
 * dataset layouts, and the progress-bar helpers drive the status strip. Loading a dataset starts
 * in beginToGetDataset (confirmation, lazy parser creation, backup password) and continues on a
 * background thread. copyDataset stores the sort fields and the grid selection that
 * exportDataFilteredByContacts later reads to choose which rows to export.
 */
namespace DiskAid
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Versioning;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;

    public partial class DiskAidWin : Form
    {
        /// <summary>
        /// Selects the list-view row whose key is the text form of itemID, so 42.0 looks up the key
        /// "42". When no item has that key the indexer yields null and nothing is selected. Off the
        /// UI thread the call is re-run there through Invoke, and the caller waits for it to
        /// finish.
        /// </summary>
        private void selectItemOnListViewItem(double itemID)
        {
            object[] args;
            ListViewItem item;
            selectItemOnListViewItemCallBack callBack = null;
            args = null;
            item = null;
            if (this.InvokeRequired)
            {
                callBack = new selectItemOnListViewItemCallBack(this.selectItemOnListViewItem);
                args = new object[] { itemID };
                this.Invoke(callBack, args);
            }
            else
            {
                double itemKey = itemID;
                // The key comes from double.ToString, which follows the current culture, so only
                // whole-number IDs give a key that does not depend on culture.
                item = this.listViewItems.Items[itemKey.ToString()];
                if (item != null)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Shows the device's free space in the status strip. The label is built from free alone;
        /// total travels through the Invoke arguments but does not appear in the text.
        /// </summary>
        private void setDeviceMemorySpaceStatus(ulong total, ulong free)
        {
            object[] args;
            ulong freeSpace;
            setDeviceMemorySpaceStatusCallBack callBack = null;
            args = null;
            if (this.InvokeRequired)
            {
                callBack = new setDeviceMemorySpaceStatusCallBack(this.setDeviceMemorySpaceStatus);
                args = new object[] { total, free };
                this.Invoke(callBack, args);
            }
            else
            {
                freeSpace = 0UL;
                if (free > ((ulong) 0))
                {
                    freeSpace = free;
                }
                // The byte count passes through Module1.apq and then Module1.aln, and the result
                // is prefixed with "Free Space ".
                this.toolStripLabelMemoryStatus.Text = "Free Space " + Module1.aln(Module1.apq(freeSpace));
            }
        }

        /// <summary>
        /// Resets the status-strip bar to a continuous 0-to-100 scale with a step of 1 and switches
        /// timerProgressBar on. stopProgressBar is the matching call that switches the timer off
        /// again.
        /// </summary>
        private void startProgressBar()
        {
            startProgressBarCallBack callBack = null;
            if (this.InvokeRequired)
            {
                callBack = new startProgressBarCallBack(this.startProgressBar);
                this.Invoke(callBack);
            }
            else
            {
                this.toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                // The speed is set to 0 because the bar may still be in marquee mode after
                // startProgressBarAsMarquee.
                this.toolStripProgressBar.MarqueeAnimationSpeed = 0;
                this.timerProgressBar.Enabled = true;
                this.toolStripProgressBar.Maximum = 100;
                this.toolStripProgressBar.Step = 1;
                this.toolStripProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Turns the timer off and returns the bar to an empty continuous state. setStatus calls
        /// this for both the connected and the disconnected state.
        /// </summary>
        private void stopProgressBar()
        {
            stopProgressBarCallBack callBack = null;
            if (this.InvokeRequired)
            {
                callBack = new stopProgressBarCallBack(this.stopProgressBar);
                this.Invoke(callBack);
            }
            else
            {
                this.timerProgressBar.Enabled = false;
                this.toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                this.toolStripProgressBar.MarqueeAnimationSpeed = 0;
                this.toolStripProgressBar.Step = 1;
                this.toolStripProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Prepares the bar for a counted operation: continuous style, the given maximum and Value
        /// 0, so each later setProgressBarNextStep adds one. With max 5, five steps fill the bar,
        /// and further steps leave it full.
        /// </summary>
        private void setProgressBarMax(int max)
        {
            object[] args;
            setProgressBarMaxCallBack callBack = null;
            args = null;
            if (this.InvokeRequired)
            {
                callBack = new setProgressBarMaxCallBack(this.setProgressBarMax);
                args = new object[] { max };
                this.Invoke(callBack, args);
            }
            else
            {
                this.toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                this.toolStripProgressBar.MarqueeAnimationSpeed = 0;
                this.toolStripProgressBar.Maximum = max;
                this.toolStripProgressBar.Step = 1;
                this.toolStripProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Sets the bar directly. WinForms throws ArgumentOutOfRangeException when value lies
        /// outside Minimum..Maximum, so callers must stay within the maximum they last set.
        /// </summary>
        private void setProgressBarValue(int value)
        {
            object[] args;
            setProgressBarValueCallBack callBack = null;
            args = null;
            if (this.InvokeRequired)
            {
                callBack = new setProgressBarValueCallBack(this.setProgressBarValue);
                args = new object[] { value };
                this.Invoke(callBack, args);
            }
            else
            {
                this.toolStripProgressBar.Value = value;
            }
        }

        /// <summary>
        /// Advances by Step, which every helper here sets to 1; ProgressBar.PerformStep does not go
        /// past Maximum.
        /// </summary>
        private void setProgressBarNextStep()
        {
            setProgressBarNextStepCallBack callBack = null;
            if (this.InvokeRequired)
            {
                callBack = new setProgressBarNextStepCallBack(this.setProgressBarNextStep);
                this.Invoke(callBack);
            }
            else
            {
                this.toolStripProgressBar.PerformStep();
            }
        }

        /// <summary>
        /// Switches to an indeterminate marquee after setting Maximum to 100 and Value to 1.
        /// MarqueeAnimationSpeed is measured in milliseconds between animation updates.
        /// </summary>
        private void startProgressBarAsMarquee()
        {
            startProgressBarAsMarqueeCallBack callBack = null;
            if (this.InvokeRequired)
            {
                callBack = new startProgressBarAsMarqueeCallBack(this.startProgressBarAsMarquee);
                this.Invoke(callBack);
            }
            else
            {
                this.toolStripProgressBar.Maximum = 100;
                this.toolStripProgressBar.Value = 1;
                this.toolStripProgressBar.Style = ProgressBarStyle.Marquee;
                this.toolStripProgressBar.MarqueeAnimationSpeed = 50;
            }
        }

        /// <summary>
        /// Central switch for the window's state. It records text in currentStatus, hides the
        /// progress bar, picks one of three branches from text and isDeviceConnected, and then lets
        /// a few exact strings add further changes. text must not be null, because Equals is called
        /// on it.
        /// </summary>
        private void setStatus(string text)
        {
            object[] args;
            setStatusCallBack callBack = null;
            args = null;
            if (this.InvokeRequired)
            {
                callBack = new setStatusCallBack(this.setStatus);
                args = new object[] { text };
                this.Invoke(callBack, args);
            }
            else
            {
                this.currentStatus = text;
                this.toolStripProgressBar.Visible = false;
                // Connected branch: it runs only when the text is "Connected" and
                // isDeviceConnected agrees. It enables every command, stops the progress bar and
                // refreshes the device name and free space from mdW.
                if (text.Equals("Connected") && this.isDeviceConnected)
                {
                    this.Cursor = Cursors.Default;
                    this.editToolStripMenuItem.Enabled = true;
                    this.preferencesToolStripMenuItem.Enabled = true;
                    this.splitContainer2.Visible = true;
                    this.listViewItems.Enabled = true;
                    this.treeFolders.Enabled = true;
                    this.treePlaces.Enabled = true;
                    this.btnCopyToPC.Enabled = true;
                    this.btnCopyFileToDevice.Enabled = true;
                    this.btnCopyFolderToDevice.Enabled = true;
                    this.btnDeleteFromDevice.Enabled = true;
                    this.btnRefresh.Enabled = true;
                    this.btnNewFolder.Enabled = true;
                    this.dataGridViewCalls.Enabled = true;
                    this.dataGridViewContacts.Enabled = true;
                    this.dataGridViewMessages.Enabled = true;
                    this.dataGridViewNotes.Enabled = true;
                    this.dataGridViewVoiceMails.Enabled = true;
                    this.dataGridViewVoiceMemos.Enabled = true;
                    this.menuStrip.Enabled = true;
                    this.toolStripStatusMemoryInfoLink.Visible = true;
                    this.toolStripStatusLabelEnterSerialKey.Enabled = true;
                    this.enterSerialKeyToolStripMenuItem.Enabled = true;
                    this.stopProgressBar();
                    this.toolStripLabelStatus.Text = Module1.aln(Module1.anp(this.mdW)) + " Connected";
                    ulong freeSpace = Module1.anu(this.mdW);
                    // The 0 passed as total has no effect on the label, since
                    // setDeviceMemorySpaceStatus displays only free.
                    this.setDeviceMemorySpaceStatus(0UL, freeSpace);
                }
                else if (!this.isDeviceConnected)
                {
                    // Disconnected branch: any text, "Connected" included, lands here while no
                    // device is connected. Preferences and serial-key entry stay enabled, the
                    // browser area is hidden and the memory label is emptied.
                    this.Cursor = Cursors.Default;
                    this.editToolStripMenuItem.Enabled = false;
                    this.preferencesToolStripMenuItem.Enabled = true;
                    this.splitContainer2.Visible = false;
                    this.listViewItems.Enabled = false;
                    this.treeFolders.Enabled = false;
                    this.treePlaces.Enabled = false;
                    this.btnCopyToPC.Enabled = false;
                    this.btnCopyFileToDevice.Enabled = false;
                    this.btnCopyFolderToDevice.Enabled = false;
                    this.btnDeleteFromDevice.Enabled = false;
                    this.btnRefresh.Enabled = false;
                    this.btnNewFolder.Enabled = false;
                    this.toolStripStatusMemoryInfoLink.Visible = false;
                    this.toolStripStatusLabelEnterSerialKey.Enabled = true;
                    this.enterSerialKeyToolStripMenuItem.Enabled = true;
                    this.stopProgressBar();
                    this.toolStripLabelStatus.Text = "Looking for iPhone, iPod touch or iPad... Please plug it in !";
                    this.toolStripLabelMemoryStatus.Text = "";
                }
                else if (!text.Equals("Refreshing"))
                {
                    // Busy branch: a connected device with any other text sets a wait cursor,
                    // disables the commands and shows the text itself. The text "Refreshing"
                    // matches none of the three branches, so the controls stay as they were.
                    this.Cursor = Cursors.WaitCursor;
                    this.editToolStripMenuItem.Enabled = false;
                    this.preferencesToolStripMenuItem.Enabled = false;
                    this.enterSerialKeyToolStripMenuItem.Enabled = false;
                    this.listViewItems.Enabled = false;
                    this.treeFolders.Enabled = false;
                    this.treePlaces.Enabled = false;
                    this.btnCopyToPC.Enabled = false;
                    this.btnCopyFileToDevice.Enabled = false;
                    this.btnCopyFolderToDevice.Enabled = false;
                    this.btnDeleteFromDevice.Enabled = false;
                    this.btnRefresh.Enabled = false;
                    this.btnNewFolder.Enabled = false;
                    this.menuStrip.Enabled = false;
                    this.toolStripLabelStatus.Text = text;
                    this.toolStripStatusLabelEnterSerialKey.Enabled = false;
                }
                // "Loading" is applied after the branches. It blanks the status label and shows
                // the progress bar hidden at the start, and copyDataset follows
                // setStatus("Loading") with startProgressBarAsMarquee.
                if (text.Equals("Loading"))
                {
                    this.toolStripProgressBar.Visible = true;
                    this.toolStripLabelStatus.Text = "";
                    this.dataGridViewCalls.Enabled = false;
                    this.dataGridViewContacts.Enabled = false;
                    this.dataGridViewMessages.Enabled = false;
                    this.dataGridViewNotes.Enabled = false;
                    this.dataGridViewVoiceMails.Enabled = false;
                    this.dataGridViewVoiceMemos.Enabled = false;
                    this.enterSerialKeyToolStripMenuItem.Enabled = false;
                    this.toolStripStatusLabelEnterSerialKey.Enabled = false;
                }
                // Undo is switched on while a move runs and off while an undo runs; showDataSet
                // also changes it for the file and dataset layouts.
                if (text.Equals("Moving, Please Wait..."))
                {
                    this.undoToolStripMenuItem.Enabled = true;
                }
                if (text.Equals("Undo move, Please Wait..."))
                {
                    this.undoToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes the label without an InvokeRequired check, so unlike its neighbours it must be
        /// called on the UI thread.
        /// </summary>
        private void setDiskAidStatus(string status)
        {
            ToolStripStatusLabel toolStripStatusLabelDiskAidStatus = this.toolStripStatusLabelDiskAidStatus;
            toolStripStatusLabelDiskAidStatus.Text = status;
        }

        /// <summary>
        /// Opens a non-modal status window owned by this form and keeps it in statusWin. A second
        /// call replaces the field, so a later closeStatusWin closes only the newest window.
        /// </summary>
        private void openStatusWin(string title, string status, bool cancelButtonVisible)
        {
            object[] args;
            openStatusWinCallBack callBack = null;
            args = null;
            if (this.InvokeRequired)
            {
                callBack = new openStatusWinCallBack(this.openStatusWin);
                args = new object[] { title, status, cancelButtonVisible };
                this.Invoke(callBack, args);
            }
            else
            {
                this.statusWin = new DiskAidStatus(this, title, status, cancelButtonVisible);
                this.statusWin.Show(this);
            }
        }

        /// <summary>
        /// Closes the window held in statusWin. openStatusWin must have run first, or statusWin is
        /// null and Close throws.
        /// </summary>
        private void closeStatusWin()
        {
            closeStatusWinCallBack callBack = null;
            if (this.InvokeRequired)
            {
                callBack = new closeStatusWinCallBack(this.closeStatusWin);
                this.Invoke(callBack);
            }
            else
            {
                this.statusWin.Close();
            }
        }

        /// <summary>
        /// Stores the backup password under the "backupPassword" setting after passing it through
        /// Module1.alv. Null and empty input both store an empty string, which getBackupPassword
        /// reads back as no password.
        /// </summary>
        private void saveBackupPassword(string password)
        {
            if ((password != null) && !password.Equals(""))
            {
                this.settings.setSetting("backupPassword", Module1.alv(password));
            }
            else
            {
                this.settings.setSetting("backupPassword", "");
            }
        }

        /// <summary>
        /// Reverse of saveBackupPassword: a missing or empty setting gives "", and any other stored
        /// text goes through Module1.alw. Callers compare the result with "" to decide whether to
        /// prompt.
        /// </summary>
        private string getBackupPassword()
        {
            string password;
            if ((this.settings.getSetting("backupPassword") != null) && !this.settings.getSetting("backupPassword").ToString().Equals(""))
            {
                password = Module1.alw(this.settings.getSetting("backupPassword").ToString());
            }
            else
            {
                password = "";
            }
            return password;
        }

        /// <summary>
        /// Switches the right-hand area between three layouts: 0 is the file browser (folder tree
        /// and item list), 1 hides everything behind labelLoadingData showing loadingMessage, and 2
        /// shows a dataset grid, with the contacts pane when showDataGridViewContacts is true. Any
        /// other value changes nothing. Each case also sets the edit-menu items to suit its layout.
        /// </summary>
        private void showDataSet(int displayStatus, string loadingMessage, bool showDataGridViewContacts)
        {
            string placeName;
            object[] args;
            showDataSetCallBack callBack = null;
            args = null;
            placeName = null;
            if (this.InvokeRequired)
            {
                callBack = new showDataSetCallBack(this.showDataSet);
                args = new object[] { displayStatus, loadingMessage, showDataGridViewContacts };
                this.Invoke(callBack, args);
            }
            else
            {
                switch (displayStatus)
                {
                    case 0:
                        this.btnCopyFileToDevice.Visible = true;
                        this.btnCopyFolderToDevice.Visible = true;
                        this.btnDeleteFromDevice.Visible = true;
                        this.btnNewFolder.Visible = true;
                        this.treeFolders.Visible = true;
                        this.listViewItems.Visible = true;
                        this.dataGridViewContacts.Visible = false;
                        this.dataGridViewMessages.Visible = false;
                        this.dataGridViewCalls.Visible = false;
                        this.dataGridViewNotes.Visible = false;
                        this.dataGridViewVoiceMails.Visible = false;
                        this.dataGridViewVoiceMemos.Visible = false;
                        this.splitContainerContact.Visible = false;
                        this.splitContainerNotes.Visible = false;
                        // The left panel is reopened here. Case 1 leaves it as it was, and case 2
                        // collapses it whenever the contacts pane is hidden.
                        this.splitContainer1.Panel1Collapsed = false;
                        this.labelLoadingData.Visible = false;
                        this.undoToolStripMenuItem.Enabled = true;
                        this.getInfoToolStripMenuItem.Enabled = true;
                        this.createFolderToolStripMenuItem.Enabled = true;
                        this.addToShortcutsToolStripMenuItem.Enabled = true;
                        this.renameToolStripMenuItem1.Enabled = true;
                        this.cutToolStripMenuItem.Enabled = true;
                        this.selectAllToolStripMenuItem.Enabled = true;
                        this.copyToolStripMenuItem.Enabled = false;
                        this.browserViewsToolStripMenuItem.Enabled = true;
                        this.openToolStripMenuItem.Enabled = false;
                        return;

                    case 1:
                        this.btnCopyFileToDevice.Visible = false;
                        this.btnCopyFolderToDevice.Visible = false;
                        this.btnDeleteFromDevice.Visible = false;
                        this.btnNewFolder.Visible = false;
                        this.labelLoadingData.Text = loadingMessage;
                        this.labelLoadingData.Visible = true;
                        this.treeFolders.Visible = false;
                        this.listViewItems.Visible = false;
                        this.dataGridViewContacts.Visible = false;
                        this.dataGridViewMessages.Visible = false;
                        this.dataGridViewCalls.Visible = false;
                        this.dataGridViewNotes.Visible = false;
                        this.dataGridViewVoiceMails.Visible = false;
                        this.dataGridViewVoiceMemos.Visible = false;
                        this.splitContainerContact.Visible = false;
                        this.splitContainerNotes.Visible = false;
                        this.undoToolStripMenuItem.Enabled = false;
                        this.getInfoToolStripMenuItem.Enabled = false;
                        this.createFolderToolStripMenuItem.Enabled = false;
                        this.addToShortcutsToolStripMenuItem.Enabled = false;
                        this.renameToolStripMenuItem1.Enabled = false;
                        this.cutToolStripMenuItem.Enabled = false;
                        this.selectAllToolStripMenuItem.Enabled = false;
                        this.copyToolStripMenuItem.Enabled = false;
                        this.browserViewsToolStripMenuItem.Enabled = false;
                        this.openToolStripMenuItem.Enabled = false;
                        return;

                    case 2:
                    {
                        // placesSelectedNode must be set before case 2 runs, because its name
                        // decides which edit commands apply.
                        placeName = this.placesSelectedNode.Name;
                        this.btnCopyFileToDevice.Visible = false;
                        this.btnCopyFolderToDevice.Visible = false;
                        this.btnDeleteFromDevice.Visible = false;
                        this.btnNewFolder.Visible = false;
                        this.treeFolders.Visible = false;
                        this.listViewItems.Visible = false;
                        this.dataGridViewContacts.Visible = showDataGridViewContacts;
                        this.splitContainer1.Panel1Collapsed = !showDataGridViewContacts;
                        this.labelLoadingData.Visible = false;
                        this.undoToolStripMenuItem.Enabled = false;
                        this.getInfoToolStripMenuItem.Enabled = false;
                        this.createFolderToolStripMenuItem.Enabled = false;
                        this.addToShortcutsToolStripMenuItem.Enabled = false;
                        this.renameToolStripMenuItem1.Enabled = false;
                        this.cutToolStripMenuItem.Enabled = false;
                        this.selectAllToolStripMenuItem.Enabled = true;
                        // Copy is offered only for these four places; voicemail and voice-memos
                        // keep it disabled in this layout.
                        this.copyToolStripMenuItem.Enabled = placeName.Equals("notes") || placeName.Equals("contacts") || placeName.Equals("messages") || placeName.Equals("call-history");
                        this.browserViewsToolStripMenuItem.Enabled = false;
                        this.openToolStripMenuItem.Enabled = true;
                        // The promo dialog appears at most once per run, tracked by
                        // promoMessageAlreadyShown. It also needs the product not activated, no
                        // welcome message showing and a true showPromoMessage setting, which must
                        // hold a bool or the cast throws.
                        if (!this.daActivated && ((!this.welcomeMessageCurrentlyDisplayed && !this.promoMessageAlreadyShown) && (bool) this.settings.getSetting("showPromoMessage")))
                        {
                            this.showDiskAidDialog(640, 460, this.appFolder + @"\html\promo-screen_pc.html", "http://www.vendor.example/special-pages/diskaid-promo-screen-pc", "Buy DiskAid", null, "Close this window", null, null, null, "Do not show again", false, 1, null);
                            this.promoMessageAlreadyShown = true;
                            // dialogDoNotShowAgain is read right after showDiskAidDialog returns;
                            // a true value turns the promo off in the settings for later runs.
                            if (this.dialogDoNotShowAgain)
                            {
                                this.settings.setSetting("showPromoMessage", false);
                            }
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// UI-side first step of loading a dataset. It returns false when the user declines the
        /// warning or dismisses the password prompt, and true when the caller may go on to fetch
        /// the data. With dataType "notes" the base message is "Loading notes, please wait...".
        /// </summary>
        private bool beginToGetDataset(string dataType, bool datasetIsInBackup)
        {
            string message;
            message = null;
            message = "Loading " + dataType + ", please wait...";
            // The long-load warning applies only to data held in a backup, and only when
            // Module1.ams(mdW) is false.
            if (datasetIsInBackup && !Module1.ams(this.mdW))
            {
                message = message + "\nIf it's the first time you are loading " + dataType + ", it may take a while.";
                // dialogResponse is preset to 1, so when the setting suppresses the confirmation,
                // the check below treats the load as accepted.
                this.dialogResponse = 1;
                if ((bool) this.settings.getSetting("showBackupContentWarningMessage"))
                {
                    this.showDiskAidDialog(400, 150, null, null, "Please confirm", "Loading " + dataType + " could take some time and this operation cannot be cancelled, do you want to proceed now ?", "Yes", "No", null, null, "Do not show this message again", false, 2, this.imgIconQuestion48);
                    if (this.dialogDoNotShowAgain)
                    {
                        this.settings.setSetting("showBackupContentWarningMessage", false);
                    }
                }
                // Response 2 is the "No" button. The selection goes back to the previous place, or
                // to the default folder place when there is none, before the method returns false.
                if (this.dialogResponse == 2)
                {
                    if (this.previousSelectedPlaceNode == null)
                    {
                        this.selectPlace("diskaid-folder", true);
                    }
                    else
                    {
                        this.selectPlace(this.previousSelectedPlaceNode.Name, true);
                    }
                    return false;
                }
            }
            // The loading placeholder is shown before mdDBP is lazily created below.
            this.showDataSet(1, message, false);
            // mdDBP is created once, on the first dataset load, and is reused by later loads.
            if (this.mdDBP == null)
            {
                this.loadMDDatabasesParser();
            }
            // When Module1.amu(mdW, 0, 0) is true, the stored password is handed to mdDBP through
            // Module1.alp and Module1.aqz. Only an empty stored value leads to the prompt.
            if (datasetIsInBackup && Module1.amu(this.mdW, 0, 0))
            {
                this.backupPassword = this.getBackupPassword();
                Module1.aqz(this.mdDBP, Module1.alp(this.backupPassword));
                if (this.backupPassword.Equals(""))
                {
                    return this.askForBackupPassword(false);
                }
            }
            return true;
        }

        /// <summary>
        /// Prompts for the backup password; displayWrongPassText puts "Wrong password !" in front
        /// of the prompt. A dialogResponse of 1 means the prompt was dismissed: the view is reset,
        /// the previous place reselected, the status set back to "Connected" and false returned.
        /// Otherwise the value in backupPassword is saved when dialogRememberPassword is set,
        /// handed to mdDBP, and true is returned; this method does not check the password.
        /// </summary>
        private bool askForBackupPassword(bool displayWrongPassText)
        {
            if (displayWrongPassText)
            {
                this.showPasswordBox("Wrong password !\nDiskAid now requires access to your device backup, please enter the password you have set in iTunes for backup encryption:");
            }
            else
            {
                this.showPasswordBox("DiskAid now requires access to your device backup, please enter the password you have set in iTunes for backup encryption:");
            }
            if (this.dialogResponse == 1)
            {
                this.showDataSet(1, "", false);
                this.selectPlaceNode(this.previousSelectedPlaceNode);
                this.setStatus("Connected");
                return false;
            }
            if (this.dialogRememberPassword)
            {
                this.saveBackupPassword(this.backupPassword);
            }
            Module1.aqz(this.mdDBP, Module1.alp(this.backupPassword));
            return true;
        }

        /// <summary>
        /// Runs the loader for a dataset place on a background thread. selectedPlaceIsDataset is
        /// set before the name is matched, so it becomes true even for a name that matches none of
        /// the six, and in that case no thread starts.
        /// </summary>
        private void startThreadGetDataset(string datasetName)
        {
            ThreadStart threadStart;
            Thread datasetThread;
            threadStart = null;
            datasetThread = null;
            this.selectedPlaceIsDataset = true;
            if (datasetName.Equals("messages"))
            {
                threadStart = new ThreadStart(this.getMessages);
            }
            else if (datasetName.Equals("contacts"))
            {
                threadStart = new ThreadStart(this.getContacts);
            }
            else if (datasetName.Equals("call-history"))
            {
                threadStart = new ThreadStart(this.getCallHistory);
            }
            else if (datasetName.Equals("notes"))
            {
                threadStart = new ThreadStart(this.getNotes);
            }
            else if (datasetName.Equals("voicemail"))
            {
                threadStart = new ThreadStart(this.getVoicemail);
            }
            else if (datasetName.Equals("voice-memos"))
            {
                threadStart = new ThreadStart(this.getVoiceMemos);
            }
            if (threadStart != null)
            {
                datasetThread = new Thread(threadStart);
                // A background thread does not keep the process running once the form's foreground
                // threads end.
                datasetThread.IsBackground = true;
                datasetThread.Start();
            }
        }

        /// <summary>
        /// Performs the clipboard write on the UI thread. Clipboard needs a single-threaded
        /// apartment, and a new Thread is multithreaded by default.
        /// </summary>
        private void copyTextToClipboard(string text)
        {
            object[] args;
            copyTextToClipboardCallBack callBack = null;
            args = null;
            if (this.InvokeRequired)
            {
                callBack = new copyTextToClipboardCallBack(this.copyTextToClipboard);
                args = new object[] { text };
                this.Invoke(callBack, args);
            }
            else
            {
                Clipboard.SetText(text);
            }
        }

        /// <summary>
        /// Binds the contacts grid to a distinct-row copy of tableName in daData and stores the
        /// arguments in fields; copyDataset reads the sort column and direction back from them.
        /// sortColumn and sortDirection use DataTable terms, so "contactname" with "ASC" gives the
        /// sort "contactname ASC". dGridSortColumn names the grid column that gets the sort glyph.
        /// </summary>
        private void loadContacts(string tableName, bool isDatasetContact, string sortColumn, string sortDirection, string dGridSortColumn)
        {
            object[] args;
            DataTable contactsTable;
            DataRow allRow;
            string[] nameColumns;
            string[] deviceContactColumns;
            loadContactsCallBack callBack = null;
            args = null;
            nameColumns = null;
            contactsTable = null;
            deviceContactColumns = null;
            allRow = null;
            if (this.InvokeRequired)
            {
                callBack = new loadContactsCallBack(this.loadContacts);
                args = new object[] { tableName, isDatasetContact, sortColumn, sortDirection, dGridSortColumn };
                this.Invoke(callBack, args);
            }
            else
            {
                this.dataGridViewContactsTable = tableName;
                this.dataGridViewContactsIsBindToDeviceContacts = isDatasetContact;
                this.dataGridViewContactsSortColumn = sortColumn;
                this.dataGridViewContactsSortDirection = sortDirection;
                DataView sortedView = this.daData.Tables[tableName].DefaultView;
                sortedView.Sort = sortColumn + " " + sortDirection;
                // DefaultView returns the same view object each time, so this clears any old row
                // filter on the view that was just sorted. ToTable below copies rows in that
                // sorted order.
                DataView filteredView = this.daData.Tables[tableName].DefaultView;
                filteredView.RowFilter = "";
                if (isDatasetContact)
                {
                    deviceContactColumns = new string[] { "id", "kind", "contactname" };
                    // Device contacts keep id, kind and name, and ToTable(true, ...) drops rows
                    // that repeat all three.
                    contactsTable = this.daData.Tables[tableName].DefaultView.ToTable(true, deviceContactColumns);
                }
                else
                {
                    // Other tables yield only distinct names. The id (Int64) and kind (Int16)
                    // columns are then added empty, giving the same three columns as the
                    // device-contact table.
                    nameColumns = new string[] { "contactname" };
                    contactsTable = this.daData.Tables[tableName].DefaultView.ToTable(true, nameColumns);
                    contactsTable.Columns.Add("id", Type.GetType("System.Int64"));
                    contactsTable.Columns.Add("kind", Type.GetType("System.Int16"));
                }
                // The "All" row goes in at index 0, and exportDataFilteredByContacts reads a
                // selected row at index 0 as no contact filter. It is added only when the source
                // table has rows.
                if (!isDatasetContact && (this.daData.Tables[tableName].Rows.Count > 0))
                {
                    allRow = contactsTable.NewRow();
                    allRow["contactname"] = "All";
                    contactsTable.Rows.InsertAt(allRow, 0);
                }
                this.dataGridViewContacts.AutoGenerateColumns = false;
                this.dataGridViewContacts.DataSource = contactsTable;
                // Any direction other than "ASC" shows a descending glyph.
                if (sortDirection.Equals("ASC"))
                {
                    this.dataGridViewContacts.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else
                {
                    this.dataGridViewContacts.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                // 0x15 is 21 pixels.
                this.dataGridViewContacts.ColumnHeadersHeight = 0x15;
                if (isDatasetContact)
                {
                    this.dataGridViewContacts.MultiSelect = true;
                    this.dataGridViewContacts.Columns["contactNameCol"].HeaderText = "Name";
                    this.dataGridViewContacts.Columns["contactImageCol"].Visible = true;
                }
                else
                {
                    this.dataGridViewContacts.MultiSelect = false;
                    this.dataGridViewContacts.Columns["contactNameCol"].HeaderText = "";
                    this.dataGridViewContacts.Columns["contactImageCol"].Visible = false;
                }
                this.dataGridViewContacts.Columns["contactIDCol"].Visible = false;
                this.dataGridViewContacts.Columns["contactKindCol"].Visible = false;
                // The grid scrolls to the top and selects its first row, which in the non-device
                // mode is the "All" row.
                if (this.dataGridViewContacts.Rows.Count > 0)
                {
                    this.dataGridViewContacts.FirstDisplayedScrollingRowIndex = 0;
                    this.dataGridViewContacts.ClearSelection();
                    this.dataGridViewContacts.Rows[0].Selected = true;
                }
                this.focusedControl = this.dataGridViewContacts;
                this.dataGridViewContacts.Focus();
            }
        }

        /// <summary>
        /// Copies the current dataset place to a folder or the clipboard on a background thread
        /// kept in daTread. When checkTrialMode is false, or an earlier copy thread is still alive,
        /// it only clears dataGridViewMouseDoubleClicked. placesSelectedNode must name one of the
        /// six dataset places, because for any other name dataGrid stays null and the row-count
        /// check throws.
        /// </summary>
        private void copyDataset(bool askForTargetFolder, string targetFolder, bool copyToClipboard)
        {
            string placeName;
            DataGridView dataGrid;
            string itemName;
            ThreadStart copyThreadStart;
            dataGrid = null;
            itemName = null;
            placeName = null;
            copyThreadStart = null;
            string allItemsName;
            string selectedItemsName;
            allItemsName = null;
            selectedItemsName = null;
            if (!this.checkTrialMode())
            {
                this.dataGridViewMouseDoubleClicked = false;
            }
            else
            {
                this.setStatus("Loading");
                this.startProgressBarAsMarquee();
                if ((this.daTread != null) && this.daTread.IsAlive)
                {
                    this.dataGridViewMouseDoubleClicked = false;
                }
                else
                {
                    // The target, the clipboard flag and the place's sort column and direction are
                    // stored in fields rather than passed along. exportDataFilteredByContacts
                    // builds its sort string from dGridSortColumn and dGridSortDirection.
                    this.copyToPCDestinationFolder = targetFolder;
                    this.copyToClipboard = copyToClipboard;
                    placeName = this.placesSelectedNode.Name;
                    if (placeName.Equals("messages"))
                    {
                        copyThreadStart = new ThreadStart(this.copyMessages);
                        dataGrid = this.dataGridViewMessages;
                        itemName = "message";
                        this.dGridSortDirection = this.dataGridViewMessagesSortDirection;
                        this.dGridSortColumn = this.dataGridViewMessagesSortColumn;
                    }
                    else if (placeName.Equals("contacts"))
                    {
                        copyThreadStart = new ThreadStart(this.copyContacts);
                        dataGrid = this.dataGridViewContacts;
                        itemName = "contact";
                        this.dGridSortDirection = this.dataGridViewContactsSortDirection;
                        this.dGridSortColumn = this.dataGridViewContactsSortColumn;
                    }
                    else if (placeName.Equals("call-history"))
                    {
                        copyThreadStart = new ThreadStart(this.copyCalls);
                        dataGrid = this.dataGridViewCalls;
                        itemName = "call";
                        this.dGridSortDirection = this.dataGridViewCallSortDirection;
                        this.dGridSortColumn = this.dataGridViewCallSortColumn;
                    }
                    else if (placeName.Equals("notes"))
                    {
                        copyThreadStart = new ThreadStart(this.copyNotes);
                        dataGrid = this.dataGridViewNotes;
                        itemName = "note";
                        this.dGridSortDirection = this.dataGridViewNoteSortDirection;
                        this.dGridSortColumn = this.dataGridViewNoteSortColumn;
                    }
                    else if (placeName.Equals("voicemail"))
                    {
                        copyThreadStart = new ThreadStart(this.copyVoicemailMessages);
                        dataGrid = this.dataGridViewVoiceMails;
                        itemName = "voicemail";
                        this.dGridSortDirection = this.dataGridViewVoiceMailsSortDirection;
                        this.dGridSortColumn = this.dataGridViewVoiceMailsSortColumn;
                    }
                    else if (placeName.Equals("voice-memos"))
                    {
                        copyThreadStart = new ThreadStart(this.copyVoiceMemos);
                        dataGrid = this.dataGridViewVoiceMemos;
                        itemName = "voice memo";
                        this.dGridSortDirection = this.dataGridViewVoiceMemosSortDirection;
                        this.dGridSortColumn = this.dataGridViewVoiceMemosSortColumn;
                    }
                    // An empty grid ends the copy with a message and sets the status back to
                    // "Connected".
                    if (dataGrid.Rows.Count == 0)
                    {
                        this.showMsgBox("Sorry, there is no data.", "Copy to PC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.setStatus("Connected");
                    }
                    else
                    {
                        // The all-or-selected question is asked only for messages, contacts and
                        // call-history when rows are selected; voicemail, notes and voice-memos
                        // keep their selection without asking. With itemName "call" and three rows
                        // selected, the buttons read "All displayed calls" and "Only selected
                        // calls"; with one row selected, the second reads "Only selected call".
                        if (askForTargetFolder && ((dataGrid.SelectedRows.Count > 0) && ((!placeName.Equals("voicemail") && !placeName.Equals("notes")) && !placeName.Equals("voice-memos"))))
                        {
                            allItemsName = itemName + "s";
                            selectedItemsName = itemName;
                            if (dataGrid.SelectedRows.Count > 1)
                            {
                                selectedItemsName = selectedItemsName + "s";
                            }
                            this.showDiskAidDialog(400, 130, null, null, "Copy to PC", "What would you like to copy ?", "All displayed " + allItemsName, "Only selected " + selectedItemsName, "Cancel", null, null, false, 3, this.imgIconQuestion48);
                            // Button 1 (all) clears the selection, so exportDataFilteredByContacts
                            // falls through to the contact filter or the whole table. Button 2
                            // keeps the selection, and button 3 cancels.
                            if (this.dialogResponse == 1)
                            {
                                dataGrid.ClearSelection();
                            }
                            else if (this.dialogResponse == 3)
                            {
                                this.setStatus("Connected");
                                return;
                            }
                        }
                        else if (askForTargetFolder && (dataGrid.SelectedRows.Count == 0))
                        {
                            // With nothing selected, contacts, notes, voice-memos and voicemail
                            // ask before copying everything. Messages and call-history go ahead
                            // without asking, and exportDataFilteredByContacts then filters them
                            // by the contact chosen in the contacts pane.
                            if (((placeName.Equals("contacts") || placeName.Equals("notes")) || placeName.Equals("voice-memos")) || placeName.Equals("voicemail"))
                            {
                                this.showDiskAidDialog(400, 130, null, null, "Copy to PC", "No " + itemName + " selected. Would you like to copy all ?", "Yes", "Cancel", null, null, null, false, 2, this.imgIconQuestion48);
                                if (this.dialogResponse == 2)
                                {
                                    this.setStatus("Connected");
                                    return;
                                }
                            }
                        }
                        // When askForTargetFolder is false, the targetFolder argument stored
                        // earlier is used as it is. Otherwise a cancelled dialog or an empty path
                        // ends the copy.
                        if (askForTargetFolder)
                        {
                            this.folderBrowserDialog.Description = "Select a destination folder.";
                            if ((this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) && !this.folderBrowserDialog.SelectedPath.Equals(""))
                            {
                                this.copyToPCDestinationFolder = this.folderBrowserDialog.SelectedPath;
                            }
                            else
                            {
                                this.setStatus("Connected");
                                return;
                            }
                        }
                        // copyThreadStart is set wherever dataGrid is set, so for the six places
                        // this check always passes.
                        if (copyThreadStart != null)
                        {
                            this.daTread = new Thread(copyThreadStart);
                            this.daTread.IsBackground = true;
                            this.daTread.Start();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses which rows of tableName to export, ordered by the dGridSortColumn and
        /// dGridSortDirection fields that copyDataset set. Rows selected in dGrid come first in
        /// priority; failing that, the contact picked in the contacts pane filters by name; failing
        /// both, every row is returned.
        /// </summary>
        private DataRow[] exportDataFilteredByContacts(DataGridView dGrid, string dGridColumnIDName, string tableName)
        {
            string filter;
            DataRow[] rows;
            string contactName;
            DataGridViewSelectedRowCollection selectedRows;
            contactName = null;
            filter = null;
            rows = null;
            selectedRows = null;
            if (dGrid.SelectedRows.Count > 0)
            {
                selectedRows = dGrid.SelectedRows;
                // The selected IDs, read from the dGridColumnIDName cell, become an IN list, so
                // IDs 3, 7 and 12 give "id IN (3, 7, 12)". The order of SelectedRows does not
                // matter, because Select sorts the result.
                filter = "id IN (";
                for (int index = 0; index < selectedRows.Count; index++)
                {
                    if (index > 0)
                    {
                        filter = filter + ", ";
                    }
                    long id = Convert.ToInt64(dGrid.SelectedRows[index].Cells[dGridColumnIDName].Value);
                    filter = filter + id.ToString();
                }
                filter = filter + ")";
                rows = this.daData.Tables[tableName].Select(filter, this.dGridSortColumn + " " + this.dGridSortDirection);
            }
            else if (this.dataGridViewContacts.SelectedRows.Count > 0)
            {
                // Index 0 is the "All" row that loadContacts inserts, so only a later row limits
                // the export by contact name.
                if (this.dataGridViewContacts.SelectedRows[0].Index > 0)
                {
                    contactName = this.dataGridViewContacts.SelectedRows[0].Cells["contactNameCol"].Value.ToString();
                    // Single quotes in the name are doubled for the DataTable expression, so
                    // O'Neil becomes 'O''Neil'.
                    rows = this.daData.Tables[tableName].Select("contactname = '" + contactName.Replace("'", "''") + "'", this.dGridSortColumn + " " + this.dGridSortDirection);
                }
                else
                {
                    // A null filter makes Select return every row, still sorted.
                    rows = this.daData.Tables[tableName].Select(null, this.dGridSortColumn + " " + this.dGridSortDirection);
                }
            }
            else
            {
                rows = this.daData.Tables[tableName].Select(null, this.dGridSortColumn + " " + this.dGridSortDirection);
            }
            return rows;
        }
    }
}
