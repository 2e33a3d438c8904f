using System;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Data.Common;
using Microsoft.Win32;
using mshtml;

namespace DiskAid
{
	public partial class DiskAidWin : System.Windows.Forms.Form
	{

		#region UI form methods and event handler methods

		
		// UI event handlers groupped by device Place / UI Control 
		#region


			#region form controls' event handlers
		
			// handler for the bind complete event
			private void dataGridViews_BindingComplete(System.Object sender, DataGridViewBindingCompleteEventArgs e)
			{
				DataGridView dataGridView = null;
				string dataGridViewName = null;
				
				
				dataGridView = (DataGridView)sender;
				dataGridViewName = dataGridView.Name;
				
				
				// for calls history replace call type enum value by an icon
				if (dataGridViewName.Equals("dataGridViewCalls"))
				{
					// Runs after every bind, so icons are refilled whenever the grid's data source
					// is rebound or reloaded.
					for (int i = 0; i < dataGridView.Rows.Count; i++)
					{
						DataGridViewImageCell cell = (DataGridViewImageCell)dataGridView.Rows[i].Cells["callStatusImageCol"];
						
						// Values other than 1 to 4 match no case and leave the icon cell as it
						// was; the status cell must hold a numeric text, since a null or
						// non-numeric value throws here.
						int callStatusValue = (Convert.ToInt16(dataGridView.Rows[i].Cells["callStatusCol"].Value.ToString()));
						switch (callStatusValue)
						{
							case 1:
								// incoming
								cell.Value = imgIconCallIncomingOK16;
								break;
							case 2:
								// incoming
								cell.Value = imgIconCallIncomingMissed16;
								break;
							case 3:
								// outgoing
								cell.Value = imgIconCallOutgoingOK16;
								break;
							case 4:
								// outgoing
								cell.Value = imgIconCallOutgoingMissed16;
								break;
						}
						
					}
				}
				
				
				// for contacts list replace icon type enum val by an icon
				else if (dataGridViewName.Equals("dataGridViewContacts"))
				{
					// Icons are set only while the grid shows device contacts; bound to any other
					// source, the image cells are left untouched.
					if (dataGridViewContactsIsBindToDeviceContacts == true)
					{
						// loop through rows
						for (int i = 0; i < dataGridView.Rows.Count; i++)
						{
							DataGridViewImageCell imgCell = (DataGridViewImageCell)dataGridView.Rows[i].Cells["contactImageCol"];

							// Kind -1 gets an empty image; any kind other than -1, 0 or 1 keeps
							// the cell's current value.
							switch (Convert.ToInt16(dataGridView.Rows[i].Cells["contactKindCol"].Value.ToString()))
							{
								case -1:
									// no-first-or-last-name
									imgCell.Value = imgEmpty;
									break;
								case 0:
									// person
									imgCell.Value = imgIconContactPerson16;
									break;
								case 1:
									// company
									imgCell.Value = imgIconContactCompany16;
									break;
								}

						} // loop end
					}
				}
				
				
				// for notes list
				else if (dataGridViewName.Equals("dataGridViewNotes"))
				{
					// loop through rows
					for (int i = 0; i < dataGridView.Rows.Count; i++)
					{
						// Every note row gets the same icon; the voicemail and voice memo grids
						// below follow the same rule.
						DataGridViewImageCell cell = (DataGridViewImageCell)dataGridView.Rows[i].Cells["noteImageCol"];
						cell.Value = imgIconNotes16;
					}
				}
				
				
				// for voicemails list
				else if (dataGridViewName.Equals("dataGridViewVoiceMails"))
				{
					//loop through rows
					for (int i = 0; i < dataGridView.Rows.Count; i++)
					{
						DataGridViewImageCell cell = (DataGridViewImageCell)dataGridView.Rows[i].Cells["voicemailImageCol"];
						cell.Value = imgIconAudio16;
					}
				}
				
				
				// for voice memo list
				else if (dataGridViewName.Equals("dataGridViewVoiceMemos"))
				{
					//loop through rows
					for (int i = 0; i < dataGridView.Rows.Count; i++)
					{
						DataGridViewImageCell cell = (DataGridViewImageCell)dataGridView.Rows[i].Cells["voicememoImageCol"];
						cell.Value = imgIconAudio16;
					}
				}
				
				
			} // end of function dataGridViews_BindingComplete
			
			
			// handler for the mouse down event  
			private void dataGridViews_MouseDown(System.Object sender, MouseEventArgs e)
			{
				DataGridView dataGridView = null;
				
				
				dataGridView = (DataGridView)sender;
				// only react to left-clicks
				if (e.Button == MouseButtons.Left)
				{
					// The flag stays set until the matching left button release, and MouseMove
					// starts a drag only while it is set.
					dataGridViewMouseClicked = true;
				}
			}
			
			
			// handler for the mouse up event
			private void dataGridViews_MouseUp(System.Object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{					
					dataGridViewMouseClicked = false;
				}
			}
			
			
			// handler for the mouse move event
			private void dataGridViews_MouseMove(System.Object sender, MouseEventArgs e)
			{
				DataGridView.HitTestInfo hitResult = null;
				DataGridView dataGridView = null;
				
				
				// only react to left-click-and-drag
				if ((e.Button == MouseButtons.Left) && (dataGridViewMouseClicked == true) && (dataGridViewMouseDoubleClicked == false))
				{
					dataGridView = (DataGridView)sender;
					// HitTest gives RowIndex -1 over headers and the blank area below the last
					// row, so only a move over a data row starts a drag.
					hitResult = dataGridView.HitTest(e.X, e.Y);
					
					// check bottom headers not getting a hit on the left-clicked-and-moved event
					if (hitResult.RowIndex >= 0)
					{
						doDrag();
					}
					
				}
				
			} // end of function dataGridViews_MouseMove
			
			
			// handler for the double-click event
			private void dataGridViews_DoubleClick(object sender, DataGridViewCellEventArgs e)
			{
				string selectedPlaceName = null;
				DataGridView dataGridView = null;
				
				
				// RowIndex -1 is a double-click on a column header, which copies nothing.
				if (e.RowIndex > -1)
				{
					dataGridView = (DataGridView)sender;
					// placesSelectedNode must be set before any grid can be double-clicked.
					selectedPlaceName = placesSelectedNode.Name;
					
					if ((selectedPlaceName.Equals("voicemail")) && (dataGridView.Name.Equals("dataGridViewContacts")))
					{
						// ignore double click on contacts while the voicemail place is selected
						return;
					}
					else if ((selectedPlaceName.Equals("call-history")) && (dataGridView.Name.Equals("dataGridViewContacts")))
					{
						// clear the calls selection before copying
						dataGridViewCalls.ClearSelection();
					}
					else if ((selectedPlaceName.Equals("messages")) && (dataGridView.Name.Equals("dataGridViewContacts")))
					{
						// clear the messages selection before copying
						dataGridViewMessages.ClearSelection();
					}
					
					
					// Set before copying so that mouse moves after a double-click, checked in
					// dataGridViews_MouseMove, do not start a drag.
					dataGridViewMouseDoubleClicked = true;
					// The menu copy handler passes true as the third argument for the same places;
					// this path passes false.
					copyDataset(false, null, false);
				}
				
			} // end function dataGridViews_DoubleClick
			
			
			// handler for the key-down event
			private void dataGridViews_KeyDown(object sender, KeyEventArgs e)
			{
				string indexField;
				bool indexOnFirstChar;
				String pressedKeyString;
				char pressedKeyChar;
				Int32 foundAtRowIndex;
				DataGridViewRow row;
				
				
				DataGridView dataGridView = null;
				string dataGridViewName = null;
				indexField = "";
				indexOnFirstChar = false;				
				pressedKeyString = null;
				pressedKeyChar = '\0';
				foundAtRowIndex = 0;
				row = null;

				
				dataGridView = (DataGridView)sender;
				dataGridViewName = dataGridView.Name;
				
				// key-down handler to rows-search, act on keyboard stroke
				if (dataGridViewName.Equals("dataGridViewNotes"))
				{
					// indexOnFirstChar also controls Ctrl+C. Grids set to false here, and grids
					// not listed, swallow Ctrl+C without copying. The column names must match the
					// grid's column Name values.
					indexField = "noteTitleCol";
					indexOnFirstChar = true;
				}
				else if (dataGridViewName.Equals("dataGridViewCalls"))
				{
					indexField = "callContactCol";
					indexOnFirstChar = true;
				}
				else if (dataGridViewName.Equals("dataGridViewVoiceMails"))
				{
					indexField = "voicemailContactCol";
					indexOnFirstChar = false;
				}
				else if (dataGridViewName.Equals("dataGridViewVoiceMemos"))
				{
					indexField = "voicememoLabelCol";
					indexOnFirstChar = false;
				}
				else if (dataGridViewName.Equals("dataGridViewContacts"))
				{
					indexField = "contactNameCol";
					indexOnFirstChar = true;
				}
				else if (dataGridViewName.Equals("dataGridViewMessages"))
				{
					// No index column is set, so letter search is skipped for messages, but Ctrl+C
					// still copies.
					indexOnFirstChar = true;
				}
				

				// The enum name gives the character. For example, Keys.B gives "B" and 'B',
				// Keys.D7 gives "D7" and '7', and Keys.NumPad3 gives "NumPad3" and '3'. Names such
				// as "F1" or "Down" leave the character at '\0'.
				pressedKeyString = Convert.ToString(e.KeyCode);
				pressedKeyChar = '\0';
				// digit keys are prefixed with the letter D, and numpad keys are prefixed with NumPad
				if (pressedKeyString.Length == 1)
				{
					pressedKeyChar = pressedKeyString[0];
				}
				else if ((pressedKeyString.Length == 2) && (pressedKeyString.StartsWith("D")))
				{
					pressedKeyChar = pressedKeyString[1];
				}
				else if ((pressedKeyString.Length == 7) && (pressedKeyString.StartsWith("NumPad")))
				{
					pressedKeyChar = pressedKeyString[6];
				}
				
				// if action is CTRL + C
				if ((indexOnFirstChar == true) && (e.Control && e.KeyCode == Keys.C))
				{
					// check trial mode
					if (checkTrialMode() == true)
					{
						
						// get copy of currently selected rows
						DataObject clipObject1 = dataGridView.GetClipboardContent();
						// set built clipboard content
						if (clipObject1 != null)
						{
							Clipboard.SetDataObject(clipObject1);
						}
					}
					
					// we manage the event
					e.Handled = true;
				}
				// disable all actions when event is CTRL + C
				else if ((indexOnFirstChar == false) && (e.Control && e.KeyCode == Keys.C))
				{
					// just catch the event
					e.Handled = true;
				}
				// let native actions go 
				else if ((e.Control && e.KeyCode == Keys.C) == false)
				{
					// else proceed with rows search/select algorithm

					// check index fild was given
					// check selected key box some alphanumeric char
					if (!(indexField.Equals("")) && pressedKeyChar!='\0' && Char.IsLetterOrDigit(pressedKeyChar))
					{
						// Only the first matching row is selected, so pressing B always jumps to
						// the first B entry instead of cycling. When nothing matches, the
						// selection stays cleared.
						dataGridView.ClearSelection();
						for (foundAtRowIndex = 0; (foundAtRowIndex < dataGridView.Rows.Count); foundAtRowIndex++)
						{
							row = dataGridView.Rows[foundAtRowIndex];
							
							// Compares against the displayed text, ignoring case and using
							// invariant culture, so "b" matches "Bob".
							if (row.Cells[indexField].FormattedValue.ToString().StartsWith(pressedKeyChar.ToString(), true, System.Globalization.CultureInfo.InvariantCulture))
							{
								row.Selected = true;
								// The found row is scrolled to the top of the visible area.
								dataGridView.FirstDisplayedScrollingRowIndex = foundAtRowIndex;
								dataGridView.CurrentCell = row.Cells[indexField];
								break;
							}							
						}
						
						// this event is not propagated
						e.Handled = true;
						return;
					}
				}

			} // end of function dataGridViews_KeyDown
			
			
			// handler for the on-Click event
			private void listViewItems_ColumnClick(System.Object sender, ColumnClickEventArgs e)
			{
				// are we clicking on the same column for a second consecutive time? re-order desc
				if (e.Column == listViewSorter.ColumnToSort)
				{
					// A repeated click on the sorted column only flips the direction.
					if (listViewSorter.OrderOfSort == SortOrder.Ascending)
					{
						listViewSorter.OrderOfSort = SortOrder.Descending;
					}
					else
					{
						listViewSorter.OrderOfSort = SortOrder.Ascending;
					}
				}
				// first time clicking on this column, update varibles
				else
				{
					// A newly clicked column always starts ascending.
					listViewSorter.ColumnToSort = e.Column;
					listViewSorter.OrderOfSort = SortOrder.Ascending;
				}
				
				// order sorted files again
				listViewItems.Sort();

			} // end of function listViewItems_ColumnClick
			
			
			// handler for copy clipboard
			private void copyToolStripMenuItem_Click(object sender, EventArgs e)
			{
				string selectedPlaceName = null;
				IHTMLDocument2 document;
				IHTMLSelectionObject currentSelection;
				IHTMLTxtRange range;
				Control.ControlCollection panel2Controls;
				int controlIndex;
				Control currentControl;
				string controlTypeName;
				TextBox textBox;
				DataObject dataObject;
				
				
				#region specific copy fields behaviour
				
				// check trial mode
				if (checkTrialMode() == true)
				{

					// Places that are not datasets copy nothing, even when text is selected.
					if (selectedPlaceIsDataset == false)
					{
						return;
					}

					selectedPlaceName = placesSelectedNode.Name;

					// check note browser text fragment selected, to copy this
					if (selectedPlaceName == "notes")
					{
						// get html
						document = (IHTMLDocument2)webBrowserNoteContent.Document.DomDocument;
						// get selection
						currentSelection = document.selection;
						// check not null
						if (currentSelection != null)
						{
							// create a range
							range = (IHTMLTxtRange)currentSelection.createRange();
							// check not null
							if (range != null)
							{
								// get text
								// and copy it
								if (range.text != null)
								{
									// Returns so the note rows are not copied as well. With no
									// selection, range or text, the code falls through to copying
									// the note rows.
									copyTextToClipboard(range.text);
									return;
								}
							}
						}

						// ok, nothing was coppied from the not content text box;
						// just copy as normal rows of a dataset
						copyDataset(false, null, true);

					}

					// handler specific behaviour for copy note textfield, case: the window content area is a contact
					else if (selectedPlaceName == "contacts")
					{
						// specific if, case some textfield of the contact detail panel was given copy focus 
						// check textBoxContactName, textBoxContactOrganization and rest of textBoxes/textPBoxes of the contact details pane
						if ((textBoxContactName.Focused == true) && (textBoxContactName.SelectedText != null) && (!(textBoxContactName.SelectedText.Equals(""))))
						{
							// Priority order: the name box, then the organization box, then the
							// other text boxes. A box counts only when it has focus and a
							// non-empty selection.
							copyTextToClipboard(textBoxContactName.SelectedText);
						}

						// now check textBoxContactOrganization 
						else if ((textBoxContactOrganization.Focused == true) && (textBoxContactOrganization.SelectedText != null) && (!(textBoxContactOrganization.SelectedText.Equals(""))))
						{
							copyTextToClipboard(textBoxContactOrganization.SelectedText);
						}
						else
						{
							// set pointer to panel2 controls
							panel2Controls = splitContainerContact.Panel2.Controls;

							// loop thru controls on panel2 to find TextBoxes
							for (controlIndex = 0; controlIndex < (panel2Controls.Count); controlIndex++)
							{
								// Only direct children of Panel2 are scanned, and the exact
								// type-name check skips TextBox subclasses and nested controls.
								currentControl = panel2Controls[controlIndex];
								controlTypeName = currentControl.GetType().ToString();

								// process controls of type TextBox
								if (currentControl.GetType().ToString() == "System.Windows.Forms.TextBox")
								{
									// get TextBox and process only if focused with selected text
									textBox = (TextBox)currentControl;
									if ((textBox.Focused == true) && (textBox.SelectedText != null) && !(textBox.SelectedText.Equals("")))
									{
										// copy TextBox text
										copyTextToClipboard(textBox.SelectedText);
										// Returns so the grid rows are not copied over the text
										// just placed on the clipboard.
										return;
									}
								}
							}

							// default copy behaviour , case there is no specific behaviour set to the focused control
							dataObject = dataGridViewContacts.GetClipboardContent();
							// set built clipboard content
							// Note to self, if the rows selected > 0 , dataObject isnt null
							if (dataObject != null)
							{
								Clipboard.SetDataObject(dataObject);
							} // else nothing was selected, otherwise an non-handled exception would happen
						}
					}
					else if (selectedPlaceName == "call-history")
					{
						// copy dataset with field names and datatype
						copyDataset(false, null, true);
					}
					else if (selectedPlaceName == "messages")
					{
						// copy dataset with field names and datatype
						copyDataset(false, null, true);
					}
				}

				#endregion
				
			} // end function copyToolStripMenuItem_Click
			
			
			// handler for window-activated 
			private void winActivated(System.Object sender, System.EventArgs e)
			{
				// focusedControl is null when there is nothing to restore, and then activation
				// leaves focus to the form.
				if (focusedControl != null)
				{
					// set focus back to the control that still had focus at last form deactivate
					focusedControl.Focus();
					this.ActiveControl = focusedControl;
				}
			}
			
			#endregion
			

		#endregion

		
		#endregion

		#region methods
		
		
		#region Dispose
		
		
		        protected override void Dispose(bool @disposing)
        {
            if (@disposing)
            {
                // The finally block makes sure base.Dispose(true) still runs when ate() throws.
                try
                {
                    ate();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path calls only the base and skips ate().
                base.Dispose(false);
            }
        }
		#endregion

		#region callbacks
		
		
			private delegate void addToImageListsCallBack(string ext);
			private delegate void buildFolderItemsListCallBack(double folderID);
			private delegate void buildFolderTreeCallBack();
			private delegate void buildPlacesTreeCallBack();
			private delegate void cleanOrCreateImageListsCallBack();
			private delegate void closeStatusWinCallBack();
			private delegate void copyTextToClipboardCallBack(string text);
			private delegate void deviceConnectedCallBack();
			private delegate void deviceDisconnectedCallBack();
			private delegate void expandFolderCallBack(double folderID);
			private delegate void loadCallsCallBack(string sortColumn, string sortDirection, string dGridSortColumn);
			private delegate void loadContactDetailsCallBack();
			private delegate void loadContactsCallBack(string tableName, bool isDatasetContact, string sortColumn, string sortDirection, string dGridSortColumn);
			private delegate void loadMessagesCallBack(string sortColumn, string sortDirection, string dGridSortColumn);
			private delegate void loadNoteCallBack();
			private delegate void loadNotesCallBack(string sortColumn, string sortDirection, string dGridSortColumn);
			private delegate void loadVoiceMemosCallBack(string sortColumn, string sortDirection, string dGridSortColumn);
			private delegate void loadVoicemailCallBack(string sortColumn, string sortDirection, string dGridSortColumn);
			private delegate void openCheckForUpdateWinCallBack();
			private delegate void openRegistrationDialogCallBack();
			private delegate void openRegistrationWinCallBack();
			private delegate void openStatusWinCallBack(string title, string status, bool cancelButtonVisible);
			private delegate void selectItemOnListViewItemCallBack(double itemID);
			private delegate void selectPlaceNodeCallBack(TreeNode node);
			private delegate void setDeviceMemorySpaceStatusCallBack(ulong total, ulong free);
			private delegate void setProgressBarMaxCallBack(int max);
			private delegate void setProgressBarNextStepCallBack();
			private delegate void setProgressBarValueCallBack(int value);	
			private delegate void setStatusCallBack(string text);
			private delegate void showDataSetCallBack(int displayStatus, string loadingMessage, bool showDataGridViewContacts);
			private delegate void showDiskAidDialogCallBack(int width, int height, string urlLocal, string urlRemote, string title, string message, string button1Text, string button2Text, string button3Text, string button4Text, string doNotShowAgainText, bool doNotShowAgainIsChecked, int defaultDialogResponse, System.Drawing.Bitmap iconImage);
			private delegate DialogResult showMsgBoxCallBack(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon);
			private delegate void showPasswordBoxCallBack(string message);
			private delegate void startProgressBarAsMarqueeCallBack();
			private delegate void startProgressBarCallBack();
			private delegate void stopProgressBarCallBack();
			private delegate void updateItemsInFolderTreeCallBack();
		

		#endregion callbacks
		
		#endregion methods
	}
}
