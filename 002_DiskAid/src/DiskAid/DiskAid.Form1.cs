/*
 * Performs file operations on a connected device's file system: copying local files and folders
 * onto it, deleting, renaming, moving, undoing the last move and creating folders, then refreshing
 * the folder tree and the item list. The device contents are mirrored in the "DeviceFileSystem"
 * table of daData, whose rows hold id, parentid, path, name and type. Each operation looks rows up
 * by id and builds native path strings through DiskAidWrapper. It then calls an AMD routine with
 * the mdW handle and, on success, points selectedItems at the folder to reload before calling
 * updateItemsInFolderTreeInvoked. Several operations are started on the single background thread
 * daTread, and UI work is passed back to the form thread through Invoke. Shared fields such as
 * selectedItems, dialogResponse, dialogDoNotShowAgain, CopyToDeviceDestinationFolderID,
 * movedItemsPaths and previousItemParentPath carry inputs and results between these methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Web;
using System.Media;
using Microsoft.Win32;
using System.Security.Principal;
using Microsoft.VisualBasic;
using System.Threading;
using RegisteredFilesTypes;
using System.Diagnostics;
using System.Management;

namespace DiskAid
{
	public partial class DiskAidWin : System.Windows.Forms.Form
	{
		// Methods
		private unsafe void copyToDevice()
		{
			DataRow row;
			string text1;
			int num1;
			Exception exception1;
			string text2;
			DataRow row2 = null;
			string text3;
			sbyte **ptr1;
			sbyte **ptr2;
			string text5 = null;
			text2 = null;
			text3 = null;
			sbyte *ptr3;
			sbyte *ptr4;
			string text4;
			string[] textArray3;
			string text6;
			string text7;
			DataRow[] dataRowArray2;
			row = null;
			string[] textArray4;
			int num2;
			int num3;
			text1 = null;
			textArray3 = null;
			dataRowArray2 = null;
			text7 = null;
			text6 = null;
			text4 = null;
			text5 = null;
			text3 = null;
			exception1 = null;
			// When checkTrialMode returns false, the method leaves without touching the status
			// text.
			if (!this.checkTrialMode())
			{
				return;
			}
			this.setStatus("Copying to Device, Please Wait...");
			try
			{
				// If the destination id names a file row, its parentid is used instead, so a drop
				// onto a file copies into that file's folder.
				double timestamp9=this.CopyToDeviceDestinationFolderID;	
				dataRowArray2 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp9.ToString());
				if (dataRowArray2.Length > 0)
				{
					row2 = dataRowArray2[0];
					text5 = row2["type"].ToString();
					if ((text5.Equals("folder") | text5.Equals("symlink")))
					{
						this.CopyToDeviceDestinationFolderID = Convert.ToInt32(row2["id"]);
					}
					else
					{
						this.CopyToDeviceDestinationFolderID = Convert.ToInt32(row2["parentid"]);
					}
				}
				// Reads the row again for the possibly adjusted id; if no row exists, nothing is
				// copied and the status goes back to Connected.
				double timestamp1=this.CopyToDeviceDestinationFolderID;		
				dataRowArray2 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp1.ToString());
				if (dataRowArray2.Length > 0)
				{
					num3 = 0;
					// Holds one native string-pointer slot per selected item: ptr1 for source
					// paths, ptr2 for destination paths. Slots are filled from index 0 and counted
					// by num3, so skipped items leave no gaps between the filled entries.
					ptr2 = (sbyte **) DiskAidWrapper.malloc((uint) (this.selectedItemsToCopyToDevice.Length * 4));
					ptr1 = (sbyte **) DiskAidWrapper.malloc((uint) (this.selectedItemsToCopyToDevice.Length * 4));
					// Reset so that an "Apply to all" choice from an earlier operation does not
					// carry over. Once it is set during this loop, later conflicts skip the dialog
					// and reuse the last dialogResponse.
					this.dialogDoNotShowAgain = false;
					text3 = null;
					text2 = null;
					// The "Apply to all" box and the Cancel button are offered only for more than
					// one item; for a single item both labels stay null.
					if (this.selectedItemsToCopyToDevice.Length > 1)
					{
						text3 = "Apply to all";
						text2 = "Cancel";
					}
					num1 = 0;
					while (num1 < this.selectedItemsToCopyToDevice.Length)
					{
						// row is always the destination folder row, so every item lands directly
						// inside that folder.
						row = dataRowArray2[0];
						text1 = this.selectedItemsToCopyToDevice[num1];
						textArray3 = new string[1];
						textArray3[0] = @"\";
						// Removing empty entries makes a trailing backslash harmless:
						// "C:\Music\Album\" splits to C:, Music, Album, so text6 is "Album" and
						// text7 becomes the destination path plus "/Album".
						textArray4 = text1.Split(textArray3, StringSplitOptions.RemoveEmptyEntries);
						text6 = textArray4[textArray4.Length -1];
						text4 = row["path"].ToString();
						text7 = text4 + "/" + text6;
						num2 = 0;
						if (Directory.Exists(text1))
						{
							if (DiskAidWrapper.AMDfolderExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text7)))
							{
								if (!this.dialogDoNotShowAgain)
								{
									this.showDiskAidDialog(400, 150, null, null, "Confirm Folder Replace", "A folder with the same name '" + text6 + "' already exists at this location.\r\nWould you like to replace it ?", "Yes", "No", text2, null, text3, false, 2, this.imgIconFolderOverwrite48);
								}
								// Responses 3 and 2 follow the third and second button labels
								// passed in (Cancel and No). Cancel abandons the whole copy before
								// anything is sent, and No skips only this item.
								if (this.dialogResponse == 3)
								{
									this.setStatus("Connected");
									return;
								}
								if (this.dialogResponse == 2)
								{
									num2=1;
								}
							}
							// A missing destination folder is created right away, before the copy
							// call. If creation fails, the operation stops and nothing is copied.
							// An existing folder the user agreed to replace is left in place and
							// passed to the copy as it is.
							if ((!DiskAidWrapper.AMDfolderExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text7)) && !DiskAidWrapper.AMDcreateDirectory(this.mdW, DiskAidWrapper.getSbyteFromString(text7))))
							{
								this.errorOccured("Creating Directory", "DiskAid can't create directory on the device", "Create Directory on device : failed !", "", false, false);
								this.setStatus("Connected");
								return;
							}
						}
						else if (DiskAidWrapper.AMDfileExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text7)))
						{
							if (!this.dialogDoNotShowAgain)
							{
								this.showDiskAidDialog(400, 150, null, null, "Confirm File Replace", "A file with the same name '" + text6 + "' already exists at this location.\r\nWould you like to replace it ?", "Yes", "No", text2, null, text3, false, 2, this.imgIconFileOverwrite48);
							}
							if (this.dialogResponse == 3)
							{
								this.setStatus("Connected");
								return;
							}
							if (this.dialogResponse == 2)
							{
								num2 = 1;
							}
						}
						// Only items that were not declined get a slot. Each string is copied into
						// a new buffer of strlen + 1 bytes so that the terminating zero fits.
						if (num2 == 0)
						{
							ptr4 = DiskAidWrapper.getSbyteFromString(text1);
							ptr1[num3] = (sbyte*) DiskAidWrapper.malloc(DiskAidWrapper.strlen(ptr4) + 1);
							DiskAidWrapper.strcpy(ptr1[num3], ptr4);
							ptr3 = DiskAidWrapper.getSbyteFromString(text7);
							ptr2[num3] = (sbyte*) DiskAidWrapper.malloc(DiskAidWrapper.strlen(ptr3) + 1);
							DiskAidWrapper.strcpy(ptr2[num3], ptr3);
							num3 += 1;
						}
						num1 += 1;
					}
					// The status window and progress bar appear before the native copy, which runs
					// until every queued item is handled.
					this.openStatusWin("Copying to Device", "Copying to Device, Please Wait...", true);
					this.startProgressBar();
					// num3 can be zero when every item was declined; the call is still made with
					// that count.
					if (DiskAidWrapper.AMDcopyToDevice(this.mdW, ptr1, ptr2, num3))
					{
						// On success, selectedItems is set to the destination folder id alone,
						// which is the folder updateItemsInFolderTreeInvoked reloads.
						this.selectedItems = null;
						this.selectedItems = new double[1];
						this.selectedItems[0] = (double) this.CopyToDeviceDestinationFolderID;
						this.closeStatusWin();
						this.updateItemsInFolderTreeInvoked();
						SystemSounds.Asterisk.Play();
					}
					else
					{
						// On failure, the library message is shown only when it is not empty;
						// otherwise the status window just closes.
						text1 = DiskAidWrapper.getStringFromSbyte(DiskAidWrapper.AMDgetLibErrorMessage(this.mdW));
						if (!text1.Equals(""))
						{
							this.errorOccured("Copy to Device", text1, "", "", false, false);
						}
						this.closeStatusWin();
					}
				}
			}
			catch (Exception exception2)
			{
				exception1 = exception2;
				text1 = exception1.StackTrace;
				this.errorOccured("Copy to Device", exception1.Message, "Copy to Device", exception1.Message + ", StackTrace : " + text1, false, true);
			}
			// Every path through the try, whether success, failure or exception, ends with the
			// status set back to Connected.
			this.setStatus("Connected");
		}

		/// <summary>
		/// Confirms the deletion unless the warning has been turned off, then runs deleteFromDevice
		/// on a background thread. It does nothing when nothing is selected.
		/// </summary>
		private void startThreadDeleteFromDevice()
		{
			ThreadStart start1 = null;
			if ((this.selectedItems != null) && (this.selectedItems.Length > 0))
			{
				// Preset to 1 (Yes) so that the delete goes ahead when the warning is disabled and
				// no dialog changes the value.
				this.dialogResponse = 1;
				if ((bool) this.settings.getSetting("showDeleteWarningMessage"))
				{
					this.showDiskAidDialog(400, 150, null, null, "Confirm Delete", "Are you sure you want to delete selected items ?", "Yes", "No", null, null, "Do not show this message again", false, 2, this.imgIconFileDelete48);
					// Ticking the box stores showDeleteWarningMessage as false, so later deletes
					// go straight to the thread.
					if (this.dialogDoNotShowAgain)
					{
						this.settings.setSetting("showDeleteWarningMessage", false);
					}
				}
				if (this.dialogResponse == 1)
				{
					// Only one operation thread runs at a time; a request made while daTread is
					// alive is dropped without notice.
					if (!((this.daTread != null) && this.daTread.IsAlive))
					{
						start1 = new ThreadStart(this.deleteFromDevice);
						this.daTread = new Thread(start1);
						// A background thread does not keep the process alive after the form
						// closes.
						this.daTread.IsBackground = true;
						this.daTread.Start();
					}
				}
			}
		}

		/// <summary>
		/// Collects the device paths of all selected ids and removes them in one
		/// AMDremoveItemsFromDevice call, then reloads the parent folder of the last item found.
		/// </summary>
		private unsafe void deleteFromDevice()
		{
			int num2;
			sbyte **inPath;
			DataRow row1;
			DataRow[] dataRowArray1 = null;
			Exception exception1;
			string text1;
			int num1;
			row1 = null;
			text1 = null;
			exception1 = null;
			if (!this.checkTrialMode())
			{
				return;
			}
			this.startProgressBar();
			this.setStatus("Deleting, Please Wait...");
			try
			{
				if ((this.selectedItems != null) && (this.selectedItems.Length > 0))
				{
					num1 = 0;
					// The path array has one slot per selected id. num3 counts the filled slots,
					// and ids with no table row leave no gap.
					inPath = (sbyte **) DiskAidWrapper.malloc((uint) (this.selectedItems.Length * 4));
					num2 = 0;
					int num3 = 0;
					while (num2 < this.selectedItems.Length)
					{
						// Id 0 is the root folder. If any selected id is 0, the whole delete stops
						// before the native call, even when other items came before it in the
						// list.
						if (this.selectedItems[num2] == 0)
						{
							this.errorOccured("Delete from Device", "Sorry: root folder cannot be deleted.", "", "", false, false);
							this.setStatus("Connected");
							return;
						}
						else
						{
							double timestamp1=this.selectedItems[num2];
							dataRowArray1 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp1.ToString());
							if (dataRowArray1.Length > 0)
							{
								row1 = dataRowArray1[0];
								// num1 is overwritten on each found row, so it ends as the
								// parentid of the last one. When items come from several folders,
								// only that last folder is reloaded.
								num1 = Convert.ToInt32(row1["parentid"]);
								text1 = row1["path"].ToString();
								sbyte *path=DiskAidWrapper.getSbyteFromString(text1);
								inPath[num3] = (sbyte*) DiskAidWrapper.malloc(DiskAidWrapper.strlen(path) + 1);
								DiskAidWrapper.strcpy(inPath[num3], path);
								num3 += 1;
							}
						}
						num2 += 1;
					}
					// The count passed is the number of slots filled by the lookup above, packed
					// from index 0.
					if (DiskAidWrapper.AMDremoveItemsFromDevice(this.mdW, inPath, num3))
					{
						this.selectedItems = null;
						this.selectedItems = new double[1];
						this.selectedItems[0] = (double) num1;
						this.updateItemsInFolderTreeInvoked();
					}
					else
					{
						// Any false result from the native call is reported as a permission error.
						this.errorOccured("Delete from Device", "Permission denied !", "", "", false, false);
					}
				}
			}
			catch (Exception exception2)
			{
				exception1 = exception2;
				this.errorOccured("Delete from Device", exception1.Message, "Delete from Device", exception1.Message + ", StackTrace : " + exception1.StackTrace, false, true);
			}
			this.setStatus("Connected");
		}

		/// <summary>
		/// Runs rename on the background thread when something is selected and no earlier operation
		/// thread is still alive.
		/// </summary>
		private void startThreadRename()
		{
			ThreadStart start1 = null;
			if ((this.selectedItems != null) && (this.selectedItems.Length > 0))
			{
				if (!((this.daTread != null) && this.daTread.IsAlive))
				{
					start1 = new ThreadStart(this.rename);
					this.daTread = new Thread(start1);
					this.daTread.IsBackground = true;
					this.daTread.Start();
				}
			}
		}

		/// <summary>
		/// Renames only the first selected item on the device, then updates its row and reloads its
		/// parent folder.
		/// </summary>
		private unsafe void rename()
		{
			if (!this.checkTrialMode())
			{
				return;
			}
			this.setStatus("Renaming, Please Wait...");
			try
			{
				if ((this.selectedItems != null) && (this.selectedItems.Length > 0))
				{
					double timestamp1=this.selectedItems[0];
					DataRow[] dataRowArray1 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp1.ToString());
					if (dataRowArray1.Length > 0)
					{
						DataRow row1 = dataRowArray1[0];
						string text1 = row1["name"].ToString();
						string text2 = row1["path"].ToString();
						int num1 = Convert.ToInt32(row1["parentid"]);
						string text3 =null;
						// A preset itemNewName is used without prompting. Otherwise an input box
						// prefilled with the current name opens near the centre of the form.
						if (((this.itemNewName != null) && !this.itemNewName.Equals("")))
						{
							text3 = this.itemNewName;
						}
						else
						{
							text3 = Interaction.InputBox("Please enter the new name", "Rename", text1, (this.Location.X + (this.Width / 2)) - 179, (this.Location.Y + (this.Height / 2)) - 76);
						}
						// An empty answer, which is also what the input box returns on Cancel, or
						// an unchanged name, ends the method without a message.
						if ((!text3.Equals("") && !text3.Equals(text1)))
						{
							// Keeps the path up to its last "/" and appends the new name:
							// "/Docs/a.txt" renamed to "b.txt" gives "/Docs/b.txt".
							string text4 = (text2.Substring(0, text2.LastIndexOf("/")) + "/") + text3;
							// The rename goes ahead only if neither a folder nor a file already
							// uses the new path.
							if ((!DiskAidWrapper.AMDfolderExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text4)) && !DiskAidWrapper.AMDfileExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text4))))
							{
								if (DiskAidWrapper.AMDrenameItemOnDevice(this.mdW, DiskAidWrapper.getSbyteFromString(text2), DiskAidWrapper.getSbyteFromString(text4)))
								{
									// The row is updated in place so that the table matches the
									// device before the parent folder, num1, is reloaded.
									row1["name"] = text3;
									row1["path"] = text4;
									this.selectedItems = null;
									this.selectedItems = new double[1];
									this.selectedItems[0] = (double) num1;
									this.updateItemsInFolderTreeInvoked();
								}
								else
								{
									this.errorOccured("Rename File or Folder", "Permission denied !", "", "", false, false);
								}
							}
							else
							{
								this.showMsgBox("Cannot rename " + text1 + " : A file or folder with the name you specified aleady exists. Specify a different name.", "Error Renaming File or Folder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
					}
				}
			}
			catch (Exception exception2)
			{
				Exception exception1 = exception2;
				this.errorOccured("Rename File or Folder", exception1.Message, "Rename File or Folder", exception1.Message + ", StackTrace : " + exception1.StackTrace, false, true);
			}
			this.setStatus("Connected");
		}

		/// <summary>
		/// Moves every selected item into the folder given by CopyToDeviceDestinationFolderID with
		/// one AMDmoveOnDevice call. It stores the destination paths in movedItemsPaths and the
		/// source folder path in previousItemParentPath so that undoAction can move the items back.
		/// </summary>
		private unsafe void moveOnDevice()
		{
			DataRow row1;
			string text1;
			Exception exception1;
			string text3, text5;
			string text2 = null;
			int num1;
			string text4 = null;
			DataRow[] dataRowArray1 = null;
			DataRow[] dataRowArray2;
			string text7;
			double num2;
			sbyte **ptr1, ptr2;
			int num3;
			double num4 = 0;
			DataRow[] dataRowArray4;
			sbyte *ptr3, ptr4;
			row1 = null;
			text5 = null;
			text3 = null;
			exception1 = null;
			if (!this.checkTrialMode())
			{
				return;
			}
			this.setStatus("Moving, Please Wait...");
			try
			{
				if ((this.selectedItems != null) && (this.selectedItems.Length > 0))
				{
					double timestamp9=this.CopyToDeviceDestinationFolderID;		
					dataRowArray4 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp9.ToString());
					if (dataRowArray4.Length > 0)
					{
						row1 = dataRowArray4[0];
						// num2 is the destination id and text4 its path. Unlike copyToDevice, a
						// file id is not swapped for its parent here.
						num2 = Convert.ToDouble(row1["id"]);
						text4 = row1["path"].ToString();
						num3 = 0;
						ptr2 = (sbyte **) DiskAidWrapper.malloc((uint) (this.selectedItems.Length * 4));
						ptr1 = (sbyte **) DiskAidWrapper.malloc((uint) (this.selectedItems.Length * 4));
						// Cleared first, so a move that is cancelled or fails leaves nothing for
						// undoAction to reverse.
						this.movedItemsPaths = null;
						// One slot per selected item; slots for skipped items remain null at the
						// end of the array, and undoAction ignores them.
						string[] movedPaths = new string[(this.selectedItems.Length - 1 + 1)];
						this.dialogDoNotShowAgain = false;
						text3 = null;
						text5 = null;
						if (this.selectedItems.Length > 1)
						{
							text3 = "Apply to all";
							text5 = "Cancel";
						}
						num1 = 0;
						while (num1 < this.selectedItems.Length)
						{
							double timestamp2 = this.selectedItems[num1];
							dataRowArray4 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp2.ToString());
							if (dataRowArray4.Length > 0)
							{
								row1 = dataRowArray4[0];
								double num5 = Convert.ToDouble(row1["id"]);
								num4 = Convert.ToDouble(row1["parentid"]);
								// Moving an item into its current parent or into itself ends the
								// whole move with no message, even if other items were already
								// queued. For example, a destination id of 5 and a selected row
								// with parentid 5 ends the move.
								if (((num2 == num4) | (num2 == num5)))
								{
									this.setStatus("Connected");
									return;
								}
								text2 = row1["name"].ToString();
								text1 = row1["path"].ToString();
								double timestamp4 = this.CopyToDeviceDestinationFolderID;
								dataRowArray2 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp4.ToString());
								if (dataRowArray2.Length > 0)
								{
									row1 = dataRowArray2[0];
									// The target path is the destination folder path plus the
									// item's name.
									text7 = text4 + "/" + text2;
									bool bool2 = false;
									if (DiskAidWrapper.AMDfolderExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text7)))
									{
										if (!this.dialogDoNotShowAgain)
										{
											this.showDiskAidDialog(400, 150, null, null, "Confirm Folder Replace", "A folder with the same name '" + text2 + "' already exists at this location.\r\nWould you like to replace it ?", "Yes", "No", text5, null, text3, false, 2, this.imgIconFolderOverwrite48);
										}
										// Here Cancel (3) abandons the whole move and No (2) skips
										// only this item, as in copyToDevice.
										if (this.dialogResponse == 3)
										{
											this.setStatus("Connected");
											return;
										}
										if (this.dialogResponse == 2)
										{
											bool2 = true;
										}
									}
									else if (DiskAidWrapper.AMDfileExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text7)))
									{
										if (!this.dialogDoNotShowAgain)
										{
											this.showDiskAidDialog(400, 150, null, null, "Confirm File Replace", "A file with the same name '" + text2 + "' already exists at this location.\r\nWould you like to replace it ?", "Yes", "No", text5, null, text3, false, 2, this.imgIconFileOverwrite48);
										}
										if (this.dialogResponse == 3)
										{
											this.setStatus("Connected");
											return;
										}
										if (this.dialogResponse == 2)
										{
											bool2 = true;
										}
									}
									if (!bool2)
									{
										// In this method ptr2 collects source paths and ptr1
										// destination paths, in the same order as movedPaths.
										movedPaths[num3]=text7;
										ptr3=DiskAidWrapper.getSbyteFromString(text1);
										ptr2[num3] = (sbyte*) DiskAidWrapper.malloc(DiskAidWrapper.strlen(ptr3) + 1);
										DiskAidWrapper.strcpy(ptr2[num3], ptr3);
										ptr4 = DiskAidWrapper.getSbyteFromString(text7);
										ptr1[num3] = (sbyte*) DiskAidWrapper.malloc(DiskAidWrapper.strlen(ptr4) + 1);
										DiskAidWrapper.strcpy(ptr1[num3], ptr4);
										num3 += 1;
									}
								}
							}
							num1 += 1;
						}
						this.startProgressBar();
						if (DiskAidWrapper.AMDmoveOnDevice(this.mdW, ptr2, ptr1, num3 ))
						{
							this.movedItemsPaths = movedPaths;
							// num4 holds the parentid of the last selected row examined. Its path
							// becomes previousItemParentPath, the single folder that undoAction
							// moves every item back into.
							double timestamp3 = num4;
							dataRowArray1 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp3.ToString());
							if (dataRowArray1.Length > 0)
							{
								this.previousItemParentPath = dataRowArray1[0]["path"].ToString();
							}
							this.selectedItems = null;
							this.selectedItems = new double[1];
							this.selectedItems[0] = (double) this.CopyToDeviceDestinationFolderID;
							// After a successful move, the view navigates to the destination path
							// within the currently selected place node.
							this.gotoFileSystemPath = text4;
							this.gotoFileSystemPlace = this.placesSelectedNode.Name;
							this.goToFileSystemItem();
						}
						else
						{
							this.errorOccured("Move on Device", DiskAidWrapper.getStringFromSbyte(DiskAidWrapper.AMDgetLibErrorMessage(this.mdW)), "", "", false, false);
						}
					}
				}
			}
			catch (Exception exception2)
			{
				exception1 = exception2;
				this.errorOccured("Move on Device", exception1.Message, "Move on Device", exception1.Message + ", StackTrace : " + exception1.StackTrace, false, true);
			}
			this.setStatus("Connected");
		}
	
		/// <summary>
		/// Runs newFolder on the background thread unless an operation thread is still alive. The
		/// selection is checked inside newFolder.
		/// </summary>
		private void startThreadNewFolder()
		{
			ThreadStart start1 = null;
			if ((this.daTread != null) && this.daTread.IsAlive)
			{
				return;
			}
			start1 = new ThreadStart(this.newFolder);
			this.daTread = new Thread(start1);
			this.daTread.IsBackground = true;
			this.daTread.Start();
		}

		/// <summary>
		/// Creates a folder with a user-given name inside the first selected folder. If the first
		/// selection is a file, its parent folder is used instead.
		/// </summary>
		private unsafe void newFolder()
		{
			if (!this.checkTrialMode())
			{
				return;
			}
			this.setStatus("Creating New Folder, Please Wait...");
			try
			{
				if ((this.selectedItems != null) && (this.selectedItems.Length > 0))
				{
					if (!this.isFolder(this.selectedItems[0]))
					{
						double timestamp4 = this.selectedItems[0];
						DataRow[] dataRowArray1 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp4.ToString());
						if (dataRowArray1.Length > 0)
						{
							// selectedItems[0] is overwritten with the parent id, so the later
							// refresh reloads the folder that now holds the new entry.
							this.selectedItems[0] = Convert.ToInt32(dataRowArray1[0]["parentid"]);
						}
					}
					double timestamp2=this.selectedItems[0];
					DataRow[] dataRowArray2 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp2.ToString());
					if (dataRowArray2.Length > 0)
					{
						DataRow row1 = dataRowArray2[0];
						string text1 = row1["path"].ToString();
						string text2 = Interaction.InputBox("Please enter the new folder name", "Create New Folder", "", (this.Location.X + (this.Width / 2)) - 179, (this.Location.Y + (this.Height / 2)) - 76);
						// An empty name, which includes a cancelled input box, creates nothing.
						if (!text2.Equals(""))
						{
							string text3 = (text1 + "/") + text2;
							// Creation is attempted only when no folder already exists at that
							// path; otherwise a message asks for a different name.
							if (!DiskAidWrapper.AMDfolderExistsAtPath(this.mdW, DiskAidWrapper.getSbyteFromString(text3)))
							{
								if (DiskAidWrapper.AMDcreateDirectory(this.mdW, DiskAidWrapper.getSbyteFromString(text3)))
								{
									this.updateItemsInFolderTreeInvoked();
								}
								else
								{
									this.errorOccured("New Folder", "Permission denied !", "", "", false, false);
								}
							}
							else
							{
								this.showMsgBox("Cannot create " + text2 + " : A folder with the name you specified already exists. Specify a different name.", "Error Creating New Folder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
					}
				}
			}
			catch (Exception exception2)
			{
				Exception exception1 = exception2;
				this.errorOccured("New Folder", exception1.Message, "New Folder", exception1.Message + ", StackTrace : " + exception1.StackTrace, false, true);
			}
			this.setStatus("Connected");
		}

		/// <summary>
		/// Reverses the last move by sending each path in movedItemsPaths back into
		/// previousItemParentPath with one AMDmoveOnDevice call. It keeps each item's last "/"
		/// segment: with "/Docs/New/a.txt" and a previous parent of "/Docs", the item goes back to
		/// "/Docs/a.txt".
		/// </summary>
		private unsafe void undoAction()
		{
			int num1, num3;
			string text6;
			sbyte **ptr1, ptr2;
			sbyte *ptr3, ptr4;
			string[] textArray2;
			string text2 = null;
			text6 = null;
			Exception exception2;
			string text7;
			string[] textArray3;
			string text8;
			text8 = null;
			text7 = null;
			this.setStatus("Undo move, Please Wait...");
			try
			{
				if ((this.movedItemsPaths != null) && (this.movedItemsPaths.Length > 0))
				{
					text2 = this.previousItemParentPath;
					num1 = 0;
					ptr2 = (sbyte **) DiskAidWrapper.malloc((uint) (this.movedItemsPaths.Length * 4));
					ptr1 = (sbyte **) DiskAidWrapper.malloc((uint) (this.movedItemsPaths.Length * 4));
					num3 = 0;
					while (num3 < this.movedItemsPaths.Length)
					{
						text6 = this.movedItemsPaths[num3];
						// Null entries, which are slots left empty by skipped items in
						// moveOnDevice, are passed over. num1 counts only the filled pairs sent to
						// the native call.
						if (text6 != null)
						{
							textArray2 = new string[1];
							textArray2[0] = "/";
							textArray3 = text6.Split(textArray2, StringSplitOptions.RemoveEmptyEntries);
							text8 = textArray3[textArray3.Length -1];
							text7 = text2 + "/" + text8;
							ptr4 = DiskAidWrapper.getSbyteFromString(text6);
							ptr2[num1] = (sbyte*) DiskAidWrapper.malloc(DiskAidWrapper.strlen(ptr4) + 1);
							DiskAidWrapper.strcpy(ptr2[num1], ptr4);
							ptr3 = DiskAidWrapper.getSbyteFromString(text7);
							ptr1[num1] = (sbyte*) DiskAidWrapper.malloc(DiskAidWrapper.strlen(ptr3) + 1);
							DiskAidWrapper.strcpy(ptr1[num1], ptr3);
							num1 += 1;
						}
						num3 += 1;
					}
					this.startProgressBar();
					if (DiskAidWrapper.AMDmoveOnDevice(this.mdW, ptr2, ptr1, num1 ))
					{
						// After the items move back, the view navigates to the folder they were
						// returned to.
						this.gotoFileSystemPath = text2;
						this.gotoFileSystemPlace = this.placesSelectedNode.Name;
						this.goToFileSystemItem();
					}
				}
			}
			catch (Exception exception3)
			{
				exception2 = exception3;
				this.errorOccured("Move on Device", exception2.Message, "Move on Device", exception2.Message + ", StackTrace : " + exception2.StackTrace, false, true);
			}
			this.setStatus("Connected");
		}

		/// <summary>
		/// Adds every folder or symlink row under parentFolderID as a child of node, sorted by
		/// name, and recurses into each one. The result is a depth-first build of the whole
		/// sub-tree, with recursion as deep as the folder nesting.
		/// </summary>
		private void addItemsToFolderTree(double parentFolderID, TreeNode node)
		{
			DataRow row1;
			int num1;
			TreeNode node1;
			DataRow[] dataRowArray2 = this.daData.Tables["DeviceFileSystem"].Select("(type = 'Folder' OR type = 'SymLink') AND parentid = " + parentFolderID.ToString(), "name ASC");
			num1 = dataRowArray2.Length;
			if (num1 > 0)
			{
				int num4;
				string text1;
				int timestamp2;
				string text2=null;
				node1 = null;
				int num2 = 0;
				while (num2 < num1)
				{
					row1 = dataRowArray2[num2];
					num4 = Convert.ToInt32(row1["id"]);
					text2= row1["name"].ToString();
					text1 = row1["type"].ToString();
					timestamp2=num4;
					// The node key is the row id as text, which is what Nodes.Find in
					// updateItemsInFolderTree searches for. The row type is used as both the image
					// key and the selected-image key.
					node1 = node.Nodes.Add(timestamp2.ToString(), text2, text1, text1);
					node1.ContextMenuStrip = this.contextMenuItem;
					this.addItemsToFolderTree((double) num4, node1);
					num2 += 1;
				}
			}
		}

		/// <summary>
		/// Starts updateItemsInFolderTreeInvoked on the background thread, unless an earlier
		/// operation thread is still alive.
		/// </summary>
		private void startThreadUpdateItemsInFolderTree()
		{
			ThreadStart start1 = null;
			if ((this.daTread != null) && this.daTread.IsAlive)
			{
				return;
			}
			start1 = new ThreadStart(this.updateItemsInFolderTreeInvoked);
			this.daTread = new Thread(start1);
			this.daTread.IsBackground = true;
			this.daTread.Start();
		}

		/// <summary>
		/// Reloads the folder in selectedItems[0] from the device and redraws it. Callers must set
		/// selectedItems to at least one id first, because element 0 is read without a check.
		/// </summary>
		private void updateItemsInFolderTreeInvoked()
		{
			DataRow[] dataRowArray1 = null;
			updateItemsInFolderTreeCallBack callBack1 = null;
			string text1 = null;
			this.setStatus("Refreshing");
			double timestamp2=this.selectedItems[0];
			dataRowArray1 = this.daData.Tables["DeviceFileSystem"].Select("id = " + timestamp2.ToString());
			if (dataRowArray1.Length > 0)
			{
				text1 = dataRowArray1[0]["path"].ToString();
				// Old descendant rows are removed before listItemsInFolder adds the fresh listing,
				// so the table does not hold the same items twice.
				this.deleteItemsRecursively(this.selectedItems[0]);
				this.listItemsInFolder(text1, this.selectedItems[0], 0);
				// Tree nodes belong to the form thread, so when this runs on daTread the rebuild
				// is passed there through Invoke.
				if (this.InvokeRequired)
				{
					callBack1 = new updateItemsInFolderTreeCallBack(this.updateItemsInFolderTree);
					this.Invoke(callBack1);
				}
				else
				{
					this.updateItemsInFolderTree();
				}
				this.expandFolder(this.selectedItems[0]);
				this.buildFolderItemsList(this.selectedItems[0]);
			}
			this.setStatus("Connected");
		}
		/// <summary>
		/// Rebuilds the child nodes of the tree node keyed by selectedItems[0], searching all
		/// levels, and then makes it visible and expanded. It must run on the form thread and also
		/// updates selectedFolderID.
		/// </summary>
		private void updateItemsInFolderTree()
		{
			TreeNode node1 = null;
			TreeNode[] nodeArray1 = null;
			this.selectedFolderID = this.selectedItems[0];
			double timestamp1=this.selectedItems[0];
			nodeArray1 = this.treeFolders.Nodes.Find(timestamp1.ToString(), true);
			if (nodeArray1.Length > 0)
			{
				node1 = nodeArray1[0];
				// BeginUpdate and EndUpdate hold back repainting while the child nodes are cleared
				// and rebuilt.
				this.treeFolders.BeginUpdate();
				node1.Nodes.Clear();
				this.addItemsToFolderTree(this.selectedItems[0], node1);
				this.treeFolders.EndUpdate();
				node1.EnsureVisible();
				if (!node1.IsExpanded)
				{
					node1.Expand();
				}
			}
		}
		/// <summary>
		/// Removes every row below folderID from the table, depth first, so each folder's children
		/// go before its own row. The row for folderID itself stays.
		/// </summary>
		private void deleteItemsRecursively(double folderID)
		{
			DataRow[] dataRowArray1 = null;
			DataRow row1;
			int num1;
			double timestamp1 =folderID;
			dataRowArray1 = this.daData.Tables["DeviceFileSystem"].Select("parentid = " + timestamp1.ToString());
			num1 = 0;
			while (num1 < dataRowArray1.Length)
			{
				row1 = dataRowArray1[num1];
				this.deleteItemsRecursively(Convert.ToInt32(row1["id"]));
				this.daData.Tables["DeviceFileSystem"].Rows.Remove(row1);
				num1 += 1;
			}
		}

		/// <summary>
		/// Fills the list view with the rows whose parentid is folderID, ordered by type descending
		/// and then name. When called off the form thread, it calls itself again there through
		/// Invoke with the same id.
		/// </summary>
		private unsafe void buildFolderItemsList(double folderID)
		{
			ListViewItem item1;
			int num1;
			DataRow[] dataRowArray1;
			string text3, text5, text6, text7;
			System.ValueType obj2;
			sbyte *ptr2;
			Exception exception1;
			string text1, text2;
			object[] objArray3;
			double num2;
			string text4, text8, text9;
			buildFolderItemsListCallBack callBack1 = null;
			objArray3 = null;
			dataRowArray1 = null;
			text7 = null;
			text6 = null;
			text9 = null;
			text5 = null;
			text2 = null;
			text8 = null;
			obj2 = null;
			text3 = null;
			item1 = null;
			text1 = null;
			exception1 = null;
			text4 = null;
			if (this.listViewItems.InvokeRequired)
			{
				callBack1 = new buildFolderItemsListCallBack(this.buildFolderItemsList);
				objArray3 = new object[1];
				objArray3[0] = folderID;
				base.Invoke(callBack1, objArray3);
			}
			else
			{
				try
				{
					// Setting the sorter to column 0 with no order keeps the order of the table
					// query in the view.
					this.listViewSorter.ColumnToSort = 0;
					this.listViewSorter.OrderOfSort = SortOrder.None;
			        this.openToolStripMenuItem.Enabled=false;
					this.listViewItems.BeginUpdate();
					this.listViewItems.Items.Clear();
					double timestamp2=folderID;
					dataRowArray1 = this.daData.Tables["DeviceFileSystem"].Select("parentid = " + timestamp2.ToString(), "type DESC, name ASC");
					num1 = 0;
					while (num1 < dataRowArray1.Length)
					{
						text7 = dataRowArray1[num1]["id"].ToString();
						text6 = dataRowArray1[num1]["name"].ToString();
						text9 = dataRowArray1[num1]["size"].ToString();
						text5 = dataRowArray1[num1]["ext"].ToString();
						text2 = dataRowArray1[num1]["type"].ToString();
						obj2 = Convert.ToInt64(dataRowArray1[num1]["bytes"]);
						// A modification date of 0 shows as "Unknown". Other values go to a native
						// converter whose buffer is copied into a string and then freed.
						num2 = (double) dataRowArray1[num1]["modificationdate"];
						if (num2 == 0)
						{
							text8 = "Unknown";
						}
						else
						{
							ptr2 = DiskAidWrapper.convertUnixTimeToHumanReadable((long) num2, true, 0);
							if (ptr2 != null)
							{
								text8 = DiskAidWrapper.getStringFromSbyte(ptr2);
								DiskAidWrapper.free(ptr2);
							}
							else
							{
								text8 = "Unknown";
							}
						}
						if (text2.Equals("folder"))
						{
							// Image indexes 0, 1 and 2 are the folder, symlink and generic-file
							// icons in the order cleanOrCreateImageLists adds them. Files with an
							// extension use an image keyed by that extension.
							item1 = this.listViewItems.Items.Add(text7, text6, 0);
							item1.SubItems.Add(text8);
							item1.SubItems.Add("File folder");
							item1.SubItems.Add("");
							// Folders and symlinks get date and type sub-items plus an empty size
							// column. Every item's Tag holds the row's byte count as a long.
							item1.Tag = obj2;
						}
						else if (text2.Equals("symlink"))
						{
							item1 = this.listViewItems.Items.Add(text7, text6, 1);
							item1.SubItems.Add(text8);
							item1.SubItems.Add("Symbolic link");
							item1.SubItems.Add("");
							item1.Tag = obj2;
						}
						else
						{
							if (!text5.Equals(""))
							{
								// Registers the extension's icons before the item refers to them
								// by that key.
								text3 = this.filesTypes.GetFileType(text5);
								this.addToImageLists(text5);
								item1 = this.listViewItems.Items.Add(text7, text6, text5);
							}
							else
							{
								text3 = "";
								item1 = this.listViewItems.Items.Add(text7, text6, 2);
							}
							item1.SubItems.Add(text8);
							item1.SubItems.Add(text3);
							item1.SubItems.Add(text9);
							item1.Tag = obj2;
						}
						num1 += 1;
					}
					this.listViewItems.EndUpdate();
					this.changeItemsView(this.settings.getSetting("lastSelectedFolderViewType").ToString());
					this.focusedControl = this.listViewItems;
					this.listViewItems.Focus();
				}
				catch (Exception exception2)
				{
					exception1 = exception2;
					text1 = exception1.Message;
					text4 = exception1.StackTrace;
					this.listViewItems.EndUpdate();
					this.errorOccured("iPod Library Corrupted", "It seems that your iPod's database is corrupted.", "Get photos from Photo DB", text1 + ", StackTrace : " + text4, true, true);
				}
			}
		}

		/// <summary>
		/// Makes sure the list view has 16-pixel and 48-pixel image lists, creating them once and
		/// clearing them on later calls. It then adds the three base icons at indexes 0, 1 and 2.
		/// </summary>
		private void cleanOrCreateImageLists()
		{
			cleanOrCreateImageListsCallBack callBack1 = null;
			if (this.InvokeRequired)
			{
				callBack1 = new cleanOrCreateImageListsCallBack(this.cleanOrCreateImageLists);
				base.Invoke(callBack1);
			}
			else
			{
				if (this.listViewItems.SmallImageList != null)
				{
					this.listViewItems.SmallImageList.Images.Clear();
					this.listViewItems.LargeImageList.Images.Clear();
				}
				else
				{
					this.listViewItems.SmallImageList = new ImageList();
			        Size size1=new Size();
					size1.Width =0x10;
					size1.Height = 0x10;
					this.listViewItems.SmallImageList.ImageSize = size1;
					this.listViewItems.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
					this.listViewItems.LargeImageList = new ImageList();
			        Size size2=new Size();
					size2.Width=0x30;
					size2.Height= 0x30;
					this.listViewItems.LargeImageList.ImageSize = size2;
					this.listViewItems.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
				}
				// These three must be added first after a clear, because buildFolderItemsList
				// refers to them by index and to extension icons by key.
				this.listViewItems.SmallImageList.Images.Add(this.imgIconFolder16);
				this.listViewItems.SmallImageList.Images.Add(this.imgIconSymLink16);
				this.listViewItems.SmallImageList.Images.Add(this.imgIconFile16);
				this.listViewItems.LargeImageList.Images.Add(this.imgIconFolder48);
				this.listViewItems.LargeImageList.Images.Add(this.imgIconSymLink48);
				this.listViewItems.LargeImageList.Images.Add(this.imgIconFile48);
			}
		}

		/// <summary>
		/// Adds the icons for a file extension to both image lists once, keyed by the extension, so
		/// repeated extensions reuse them. Both lists must already exist, which
		/// cleanOrCreateImageLists ensures.
		/// </summary>
		private void addToImageLists(string ext)
		{
	        object[] objArray1;
			Image image1;
	        Icon icon1;
	        addToImageListsCallBack callBack1;
			Bitmap bmp1;
			bmp1=null;
			callBack1 = null;
			objArray1 = null;
			icon1 = null;
			image1 = null;
			Graphics g1=null;
			if (this.InvokeRequired)
			{
				callBack1 = new addToImageListsCallBack(this.addToImageLists);
				objArray1 = new object[1];
				objArray1[0] = ext;
				base.Invoke(callBack1, objArray1);
			}
			else if (!this.listViewItems.SmallImageList.Images.ContainsKey(ext))
			{
				icon1 = this.filesTypes.GetIcon(ext, false);
				this.listViewItems.SmallImageList.Images.Add(ext, icon1);
				// The large icon is drawn scaled into a 48-by-48 bitmap with high-quality
				// settings, to match the size of the large image list.
				bmp1 = this.filesTypes.GetIcon(ext, true).ToBitmap();
				image1 = new Bitmap(0x30, 0x30);
				g1 = Graphics.FromImage(image1);
				g1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				g1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				g1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g1.DrawImage(bmp1, 0, 0, 0x30, 0x30);
				this.listViewItems.LargeImageList.Images.Add(ext, image1);
			}
		}
	}
}
