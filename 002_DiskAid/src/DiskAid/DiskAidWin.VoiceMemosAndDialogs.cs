/*
 * Lists and copies voice memos for the main form, and holds the modal dialogs, message boxes,
 * error logging, trial-mode check and update check that the rest of the form calls. Most UI entry
 * points test InvokeRequired and re-enter themselves through Invoke, with their arguments packed
 * in an object array, so worker threads can call them while the work still runs on the UI thread.
 * showDiskAidDialog returns nothing, so callers such as copyVoiceMemos and checkTrialMode read the
 * shared dialogResponse field straight after the call. copyVoiceMemos finds each memo through a
 * native pointer stored in the DeviceVoiceMemos table, copies the retrieved file and reports
 * failures through showMsgBox or errorOccured.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Web;
using System.Diagnostics;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using Microsoft.Win32;

using Microsoft.VisualC;

using RegistredFilesTypes;

using PrivaZa;

namespace DiskAid
{
	public partial class DiskAidWin : Form
	{
		/// <summary>
		/// Shows the voice memo grid sorted by sortColumn and sortDirection. sortDirection is used
		/// as sort text and compared with "ASC", and any other value gives a descending glyph.
		/// dGridSortColumn names a grid column and is used only for the header glyph.
		/// </summary>
		private unsafe void loadVoiceMemos(string sortColumn, string sortDirection, string dGridSortColumn)
		{
			if (this.InvokeRequired)
			{
				loadVoiceMemosCallBack d = new loadVoiceMemosCallBack(loadVoiceMemos);
				object[] arg = new object[3]{sortColumn, sortDirection, dGridSortColumn};
				this.Invoke(d, arg);
			}
			else
			{
				// Stored in fields so the current sort outlives this call.
				dataGridViewVoiceMemosSortColumn = sortColumn;
				dataGridViewVoiceMemosSortDirection = sortDirection;
				daData.Tables["DeviceVoiceMemos"].DefaultView.Sort = sortColumn + " " + sortDirection;
				string[] cols = {"id", "datetext", "duration", "durationtext", "label"};
				// ToTable(false, cols) copies the sorted view in view order and keeps only these
				// five columns, so the voicememoobj pointer column never reaches the grid.
				DataTable filteredDT = daData.Tables["DeviceVoiceMemos"].DefaultView.ToTable(false, cols);
				
				// With auto generation off, only the grid's existing columns are shown, bound to
				// the table by their DataPropertyName.
				dataGridViewVoiceMemos.AutoGenerateColumns = false;
				dataGridViewVoiceMemos.DataSource = filteredDT;
				
				if (sortDirection.Equals("ASC"))
					dataGridViewVoiceMemos.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
				else
					dataGridViewVoiceMemos.Columns[dGridSortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
				// Scrolling to row 0 needs at least one row, so an empty list skips this step.
				if (dataGridViewVoiceMemos.Rows.Count > 0)
				{
					dataGridViewVoiceMemos.FirstDisplayedScrollingRowIndex = 0;
					dataGridViewVoiceMemos.ClearSelection();
				}
				focusedControl = dataGridViewVoiceMemos;
				dataGridViewVoiceMemos.Focus();
				
				// Hides every other list view so that only the memo grid shows.
				dataGridViewMessages.Visible = false;
				dataGridViewCalls.Visible = false;
				dataGridViewNotes.Visible = false;
				dataGridViewVoiceMails.Visible = false;
				dataGridViewVoiceMemos.Visible = true;
				splitContainerNotes.Visible = false;
				splitContainerContact.Visible = false;
			}
		}
		
		/// <summary>
		/// Copies the selected memos, or every memo if none is selected, to
		/// copyToPCDestinationFolder. When that folder is null it copies to tmpFolder instead and
		/// then opens each copied file.
		/// </summary>
		private unsafe void copyVoiceMemos()
		{
			string destPath;
			Exception ex;
			string errStr;
			string[] splitter;
			string filename;
			string sourceFile;
			string stackTrace;
			string appleIdEnc = null;
			DataRow[] foundDatarow = null;
			string sqlFilter = null;
			string destinationFolder;
			string label;
			DataGridViewSelectedRowCollection selectedRows = null;
			string actionApplyToAll, actionCancel;
			IntPtr vm;
			DataRow selectedVoiceMemo;
			sbyte* raw_values_0;
			VoiceMemoObj* voiceMemoObj;
			
			try
			{
				if (copyToPCDestinationFolder != null)
					destinationFolder = copyToPCDestinationFolder;
				else
					destinationFolder = tmpFolder;
				actionApplyToAll = "";
				if (dataGridViewVoiceMemos.SelectedRows.Count > 0)
				{
					selectedRows = dataGridViewVoiceMemos.SelectedRows;
					// Builds a DataTable filter from the voicememoIDCol of each selected row. For
					// example, ids 12 and 40 give "id IN (12, 40)". Rows come back ordered by the
					// dGridSortColumn and dGridSortDirection fields.
					sqlFilter = "id IN (";
					for (int j = 0; j < selectedRows.Count; j++)
					{
						if (j > 0) sqlFilter += ", ";
						long idSelected = System.Convert.ToInt64(dataGridViewVoiceMemos.SelectedRows[j].Cells["voicememoIDCol"].Value);
						sqlFilter += idSelected.ToString();
					}
					sqlFilter += ")";
					foundDatarow = daData.Tables["DeviceVoiceMemos"].Select(sqlFilter, dGridSortColumn + " " + dGridSortDirection);
				}
				else
					foundDatarow = daData.Tables["DeviceVoiceMemos"].Select(null, dGridSortColumn + " " + dGridSortDirection);

				// Reset on each call so that an 'apply to all' choice from an earlier batch is not
				// reused.
				dialogDoNotShowAgain = false;
				actionApplyToAll = null;
				actionCancel = null;
				// Cancel and 'Apply to all' are offered only when there is more than one memo.
				// With one memo their texts stay null.
				if (foundDatarow.Length > 1)
				{
					actionApplyToAll = "Apply to all";
					actionCancel = "Cancel";
				}
				for (int i = 0; i < foundDatarow.Length; i ++)
				{
					if (foundDatarow[i] != null)
					{
						selectedVoiceMemo = foundDatarow[i];
						// voicememoobj holds a native pointer boxed as an IntPtr. It is cast back
						// to VoiceMemoObj* for the native calls.
						vm = ((IntPtr)selectedVoiceMemo["voicememoobj"]);
						label = selectedVoiceMemo["label"].ToString();
						
						voiceMemoObj = (VoiceMemoObj*) vm.ToPointer();
						// When this returns null, or when attachment_id is 0, the memo is skipped
						// without any message.
						raw_values_0 = prepareRetrieveVoiceMemo(mdDBP, voiceMemoObj);
						if (raw_values_0 != null)
						{
							if (voiceMemoObj ->attachment_id != 0)
							{
								sourceFile = rdiDecodeString(raw_values_0);
								// The target name is 'Voice Memo - <label> - <decoded key>.m4a',
								// or the same without the label part when the label is empty. Both
								// parts pass through cleanFilenameForWindows.
								appleIdEnc = rdiDecodeString(rdiDecodeKeyAppleId(voiceMemoObj ->attachment_id, false, 0));
								if (label != null && !label.Equals(""))
									destPath = destinationFolder + "\\Voice Memo - " + cleanFilenameForWindows(label) + " - " + cleanFilenameForWindows(appleIdEnc) + ".m4a";
								else
									destPath = destinationFolder + "\\Voice Memo - " + cleanFilenameForWindows(appleIdEnc) + ".m4a";
									
								bool doCopy = true;
								// The replace prompt appears only when copying to a chosen folder.
								// Copies to tmpFolder overwrite without asking.
								if (copyToPCDestinationFolder != null && File.Exists(destPath))
								{
									// Once dialogDoNotShowAgain is set by the dialog, later
									// existing files get the answer given with it without
									// asking.
									if (!dialogDoNotShowAgain)
									{
										splitter = new string[1] {"\\"};
										string[] pathComponents;
										pathComponents = destPath.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
										// The last path component is shown, so the prompt names
										// only the file.
										filename = pathComponents[pathComponents.Length-1];
										showDiskAidDialog(400, 150, null, null, "Confirm File Replace", "A file with the same name '" + filename + "' already exists at this location.\r\nWould you like to replace it ?", "Yes", "No", actionCancel, null, actionApplyToAll, false, 2, imgIconFileOverwrite48);
										// Cancel stops all remaining memos, restores the status
										// and the double-click flag, and returns at once.
										if(dialogResponse == 3)	// Cancel
										{
											setStatus("Connected");
											dataGridViewMouseDoubleClicked = false;
											return;
										}
									}
									if (dialogResponse == 2)	// No button
										doCopy = false;
								}
								if(doCopy)
								{
									try
									{
										// The source file is deleted only after File.Copy
										// succeeds, because a throwing Copy skips the Delete.
										// File.Copy overwrites an existing destPath, so a "Yes"
										// answer to the replace prompt replaces the old file. A
										// copy failure is reported, and the loop moves on to the
										// next memo.
										File.Copy(sourceFile, destPath, true);
										File.Delete(sourceFile);
									} catch (Exception ex0)
									{
										showMsgBox("DiskAid cannot copy the voice memo:\r\n" + ex0.Message, "Copy Voice Memo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
										free(raw_values_0);
										continue;
									}

									free(raw_values_0);
									// Only temporary copies are opened. The audio player is tried
									// first, and the shell's default program is used if that
									// launch throws.
									if (copyToPCDestinationFolder == null)
										if(!openAudioFile(destPath))
											openFile(destPath);
								}
							}
						}
					}
				}
			}
			catch (Exception e) 
			{
				// Any other failure ends the whole loop and is logged with its stack trace.
				// Because sendLog is true, the log is also uploaded when the setting allows it.
				ex = e;
				errStr = ex.Message;
				stackTrace = ex.StackTrace;
				errorOccured("DiskAid cannot copy voice memos", errStr, "copyVoiceMemos: ", errStr + ", StackTrace : " +  stackTrace, false, true);
			}
			// Runs after both normal completion and a caught error, and resets the status and the
			// double-click flag.
			setStatus("Connected");
			dataGridViewMouseDoubleClicked = false;
		}

		/// <summary>
		/// StreamWriter(string) replaces any existing file at filename and writes with its default
		/// UTF-8 encoding.
		/// </summary>
		private void saveAsTextFile(string content, string filename)
		{
			StreamWriter textFile = null;
			textFile = new StreamWriter(filename);
			textFile.Write(content);
			textFile.Close();
		}
		
		/// <summary>
		/// Launches filename through the shell's associated program. Launch errors are swallowed,
		/// so callers get no failure signal.
		/// </summary>
		private void openFile(string filename)
		{
			try
			{
				Process.Start(filename);
			} catch (Exception e)
			{}
		}
		
		/// <summary>
		/// Returns true once the spreadsheet executable starts and false if Process.Start throws.
		/// The quotes keep a path with spaces as one argument.
		/// </summary>
		private bool openExcelFile(string filename)
		{
			try
			{
				Process.Start("EXCEL.EXE", "\"" + filename + "\"");
				return true;
			} catch (Exception e)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Returns true once the player executable starts and false if Process.Start throws, which
		/// lets copyVoiceMemos fall back to openFile.
		/// </summary>
		private bool openAudioFile(string filename)
		{
			try
			{
				Process.Start("QuickTimePlayer.exe", "\"" + filename + "\"");
				return true;
			} catch (Exception e)
			{
				return false;
			}
		}

		/// <summary>
		/// Shows the custom modal dialog with up to four buttons and an optional do-not-show-again
		/// option, and passes this form to it. The method returns nothing, so callers read
		/// dialogResponse after it returns.
		/// </summary>
		private void showDiskAidDialog(int width, int height, string urlLocal, string urlRemote, string title, string message, string button1Text, string button2Text, string button3Text, string button4Text, string doNotShowAgainText, bool doNotShowAgainIsChecked, int defaultDialogResponse, Bitmap iconImage)
		{
			if (this.InvokeRequired)
			{
				showDiskAidDialogCallBack d = new showDiskAidDialogCallBack(showDiskAidDialog);
				object[] arg = new object[14]{width, height, urlLocal, urlRemote, title, message, button1Text, button2Text, button3Text, button4Text, doNotShowAgainText, doNotShowAgainIsChecked, defaultDialogResponse, iconImage};
				// Invoke blocks the calling thread until the dialog closes, so the caller resumes
				// only after the user has answered.
				this.Invoke(d, arg);
			}
			else
			{
				DiskAidDialog msgBox = new DiskAidDialog(this, width, height, urlLocal, urlRemote, title, message, button1Text, button2Text, button3Text, button4Text, doNotShowAgainText, doNotShowAgainIsChecked, defaultDialogResponse, iconImage);
				msgBox.ShowDialog(this);
				msgBox.Dispose();
			}
		}

		/// <summary>
		/// Unlike the dialog helpers, this returns the user's choice. On a worker thread the value
		/// comes back from Invoke as an object and is cast back.
		/// </summary>
		private DialogResult showMsgBox(string message,string title,MessageBoxButtons buttons,MessageBoxIcon icon)
		{
			if (this.InvokeRequired)
			{
				showMsgBoxCallBack d = new showMsgBoxCallBack(showMsgBox);
				object[] arg = new object[4]{message, title, buttons, icon};
				return((DialogResult)this.Invoke(d, arg));
			}
			else
			{
				this.BringToFront();
				// Plays a matching system sound before showing the box. Asterisk maps to the
				// Exclamation sound, and other icons play no sound.
				if (icon == MessageBoxIcon.Hand)
				{
					System.Media.SystemSounds.Hand.Play();
				}
				else if (icon == MessageBoxIcon.Question)
				{
					System.Media.SystemSounds.Question.Play();
				}
				else if (icon == MessageBoxIcon.Asterisk)
				{
					System.Media.SystemSounds.Exclamation.Play();
				}
				return MessageBox.Show(this, message, title, buttons, icon);
			}
		}

		private void showPasswordBox(string message)
		{
			DiskAidPasswordDialog msgBox;
			if (this.InvokeRequired)
			{
				showPasswordBoxCallBack d = new showPasswordBoxCallBack(showPasswordBox);
				object[] arg = new object[1]{message};
				this.Invoke(d, arg);
			}
			else
			{
				// Shows a modal dialog titled Backup Password. Nothing entered there is returned
				// by this method.
				msgBox = new DiskAidPasswordDialog(this, "Backup Password", message);
				msgBox.ShowDialog(this);
				msgBox.Dispose();
			}
		}
		
		/// <summary>
		/// Logs an error together with environment data, uploads the log when both sendLog and the
		/// stored setting allow it, stops the progress bar, and shows message unless hideMsg is
		/// true.
		/// </summary>
		private unsafe void errorOccured(string title, string message, string errorContext, string errorDescription, bool hideMsg, bool sendLog)
		{
			string deviceOSVersion;
			string deviceType = null;
			string metadataStr = null;
			
			// These stay "Unknown" when there is no device wrapper or the device is not connected.
			deviceOSVersion = "Unknown";
			deviceType = "Unknown";
			if (mdW != null)
				if (isDeviceConnected(mdW))
				{
					deviceOSVersion = rdiDecodeString(deviceiOSVersion(mdW));
					deviceType = rdiDecodeString(device_type(mdW));
				}
			
			Double deviceID = 4.6;
			bool itunesInstalled = isiTunesInstalled;
			// The metadata is newline-separated key:value lines, such as "DeviceType:Unknown".
			// Version is the .NET runtime version from Environment.Version.
			metadataStr = "OS:" + Environment.OSVersion.ToString() + "\r\n"+"Version:" + Environment.Version.ToString() + "\r\n"+"DeviceType:" + deviceType + "\r\n" + "DeviceiOSVersion:" + deviceOSVersion + "\r\n" + "iTunesInstalled:" + itunesInstalled.ToString() + "\r\n";
			errorLog.writeLog(title, message, errorContext + " : " + errorDescription, metadataStr);
			
			if (sendLog && System.Convert.ToBoolean(settings.getSetting("sendDebuggingInfosToPrivaZa")))
				errorLog.sendLog("DiskAid", deviceID.ToString(), settings.getSetting("activationEmail").ToString());
			
			stopProgressBar();
			if (hideMsg == false)
				showMsgBox(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Returns true when the product is activated, or when it is still inside the 14-day trial
		/// and the selected place is not a dataset. Otherwise it shows the trial dialog and returns
		/// false.
		/// </summary>
		bool checkTrialMode()
		{
			try
			{
				if (daActivated == false)
				{
					bool needsToBuy = false;
					DateTime beginDatetime = (DateTime)settings.getSetting("beginDate4");
					// A start date later than now also locks. For example, with a start on day 0,
					// the check passes until day 14 and needsToBuy becomes true right after that.
					if (beginDatetime.CompareTo(DateTime.Now) > 0)
						needsToBuy = true;
					if (needsToBuy == false)
					{
						if (DateTime.Compare(beginDatetime.AddDays(14), DateTime.Now) < 0)
							needsToBuy = true;
					}
					// selectedPlaceIsDataset locks even inside the trial and gets its own message.
					if ((needsToBuy) || (selectedPlaceIsDataset))
					{
						string message;
						if (selectedPlaceIsDataset)
							message = "DiskAid is running in Trial Mode and you need to unlock it to copy your data. If you wish to unlock DiskAid to a fully functional state and benefit from personalized email support click on \"Buy DiskAid\".";
						else
							message = "DiskAid has been running unregistered for 14 days and is now locked in viewing mode only. If you wish to unlock DiskAid to a fully functional state and benefit from personalized email support click on \"Buy DiskAid\".";
						
						showDiskAidDialog(400, 170, null, null, "Running in Trial Mode", message, "Buy DiskAid", "OK", null, null, null, false, 2, imgIconInfo48);
						// Response 1 opens a second dialog with the local promo HTML file and a
						// remote page.
						if (dialogResponse == 1)
							showDiskAidDialog(640, 460, appFolder + "\\html\\promo-screen_pc.html", "http://www.vendor.example/special-pages/diskaid-promo-screen-pc", "Buy DiskAid", null, "Close this window", null, null, null, null, false, 1, null);
						
						return false;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				// Any failure, such as a beginDate4 value that is not a DateTime, counts as locked
				// and is logged.
				errorOccured("Trial Mode Checking", "Sorry, DiskAid can't check trial mode begin date.", "Check trial mode", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
				return false;
			}
		}
		
		/// <summary>
		/// Asks the server about updates and opens the update window when serverResponseStatus
		/// reads "update_available" or when displayMessage is true.
		/// </summary>
		private void checkVersion(bool displayMessage)
		{
			try
			{
				if (checkIfConnected())
				{
					sendRequestToServer("check_for_update", settings.getSetting("activationEmail").ToString());
					if (serverResponseStatus.Equals("update_available") ||  displayMessage)
						openCheckForUpdateWin();
				}
				else
					throw new Exception("Connexion to www.vendor.example unavailable !");
			} catch
			{
				// Every error, including the one thrown when offline, stays silent unless
				// displayMessage is true. The message then depends on whether any Internet
				// connection is available.
				if (displayMessage)
				{
					if (!isInternetAvailable())
						showMsgBox("DiskAid" + " must be connected to the internet to check for updates.\nPlease make sure you have a working Internet Connection and your firewall doesn't block " + "DiskAid" + ".", "Check for Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
						showMsgBox("DiskAid" + " cannot connect to PrivaZa, please try again later or contact us at support@vendor.example.", "Check for Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
		
		private void openCheckForUpdateWin()
		{
			if (this.InvokeRequired)
			{
				openCheckForUpdateWinCallBack d = new openCheckForUpdateWinCallBack(openCheckForUpdateWin);
				this.Invoke(d);
			}
			else
			{
				CheckForUpdateWin checkForUpdateWin;
				checkForUpdateWin = new CheckForUpdateWin(this);
				checkForUpdateWin.ShowDialog(this);
				checkForUpdateWin.Dispose();
			}
		}
		
		private void openRegistrationDialog()
		{
			if (this.InvokeRequired)
			{
				openRegistrationDialogCallBack d = new openRegistrationDialogCallBack(openRegistrationDialog);
				this.Invoke(d);
			}
			else
			{
				// Modal registration dialog, disposed once it closes.
				RegistrationDialogWin checkForUpdateWin;
				checkForUpdateWin = new RegistrationDialogWin(this);
				checkForUpdateWin.ShowDialog(this);
				checkForUpdateWin.Dispose();
			}
		}
		
		private void openRegistrationWin()
		{
			if (this.InvokeRequired)
			{
				openRegistrationWinCallBack d = new openRegistrationWinCallBack(openRegistrationWin);
				this.Invoke(d);
			}
			else
			{
				// Unlike the other windows, this one is kept in the registrationWin field and is
				// not disposed after it closes.
				registrationWin = new RegistrationWin(this);
				registrationWin.ShowDialog(this);
			}
		}
	}
}
