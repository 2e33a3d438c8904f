/*
 * Copies media items listed in the shared device data set from a connected device to a PC folder
 * or into iTunes, and records each item's outcome in a copy log. Callers set the public copy and
 * option flags and either destinationFolder or selectedPlaylist, then run copyMediaItems, usually
 * through startThreadCopyMediaItems. That method picks rows with setItemsToCopy and checks free
 * space. For each row it builds a destination path and moves the file over the MobileDevice API
 * (iOS) or by a plain file copy from the device drive letter. It then logs the result with
 * addItemToCopyLog. The public counters and currentStatus are read by the status dialogs while the
 * copy runs, cancelOperation is polled between items, and stopCopy ends a run. Smaller helpers
 * count items, play one item, copy camera-roll photos and export the log.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.FileIO;

namespace DiskAid
{
	/// <summary>
	/// Holds both the settings a caller prepares before a copy and the progress state the copy
	/// updates. Tables, windows and device handles all come from the DAHandler singleton.
	/// </summary>
	public class MediaHandler : IDisposable
	{
		/// <summary>
		/// copyToiTunes chooses iTunes rather than a folder as the target. copyLibrary chooses
		/// copying whole media kinds rather than the grid selection or a playlist. The kind flags
		/// below are read by setItemsToCopy only when copyLibrary is set.
		/// </summary>
		public bool copyToiTunes;
		public bool copyLibrary;
		public bool copyMusic;
		public bool copyMovies;
		public bool copyTVShows;
		public bool copyPodcasts;
		public bool copyiTunesU;
		public bool copyAudioBooks;
		
		/// <summary>
		/// Of these options, only the two folder ones are read in this class. copyMediaItems forces
		/// both to true when copying to iTunes.
		/// </summary>
		public bool optionImportPlaylists;
		public bool optionImportRatings;
		public bool optionImportPlays;
		public bool optionImportSkips;
		public bool optionImportLastPlayed;
		public bool optionImportLastSkipped;
		public bool optionCreateFolderArtist;
		public bool optionCreateFolderAlbum;
		
		/// <summary>
		/// Reset to false at the start of copyMediaItems, then checked before each item and at the
		/// iTunes checkpoints, so another thread can stop the run between files.
		/// </summary>
		public bool cancelOperation;
		
		/// <summary>
		/// Chooses between the generic status window and copyMediaDialog. It also decides whether
		/// addItemToCopyLog writes log rows and what stopCopy returns.
		/// </summary>
		public bool standardCopyStatusDialog;

		public bool copyInProgess;
		public string destinationFolder;
		
		public string currentStatus;
		
		/// <summary>
		/// Playlist id used by setItemsToCopy when not copying the library and no grid rows are
		/// selected.
		/// </summary>
		public long selectedPlaylist;
		
		/// <summary>
		/// Progress counters reset at the start of each copy. itemsTotalToCopy is the number of
		/// selected rows. The others move only in addItemToCopyLog, once for each logged item.
		/// </summary>
		public long itemsTotalToCopy;
		public long itemsRemainingsCount;
		public long itemsProcessed;
		public long itemsCopyCount;
		public long itemsDuplicatesCount;
		public long itemsErrorsCount;
		
		/// <summary>
		/// Shared singleton that gives access to the data set, windows, device and iTunes helpers.
		/// </summary>
		private DAHandler dg;
		private int fileAlreadyExistsAction;
		/// <summary>
		/// Filled by setItemsToCopy. Both checkDiskSpace and the copy loop read it, so
		/// setItemsToCopy must run before either.
		/// </summary>
		private DataRow[] itemsToCopy;
		
		[DebuggerNonUserCode()]
		public MediaHandler()
		{
			this.dg = DAHandler.getInstance();
		}
		
		public int getPlaylistItemsCount(long playlistID)
		{
			DataRow[] itemsToCount = null;
			
			// Counts matching rows through a DataTable.Select filter expression on playlistID.
			itemsToCount = dg.daData.Tables["DevicePaylistsMediaItems"].Select(("playlistID = " + playlistID.ToString()));
			
			return itemsToCount.Length;
		}

		public int getItemsCount(string filter)
		{
			DataRow[] itemsToCount = null;
			
			// The filter is passed straight to DataTable.Select, so it must be a valid expression;
			// an empty filter matches every row.
			itemsToCount = dg.daData.Tables["DeviceMediaItems"].Select(filter);
			
			return itemsToCount.Length;
		}
					
		/// <summary>
		/// Runs copyMediaItems on a background thread, so the thread does not keep the process
		/// alive. The thread is started only when checkTrialMode returns true; otherwise nothing
		/// runs.
		/// </summary>
		public void startThreadCopyMediaItems()
		{
			Thread enableAdsThread = null;
			ThreadStart oThreadStart = default(ThreadStart);
			oThreadStart = new ThreadStart(copyMediaItems);
			enableAdsThread = new Thread(oThreadStart);
			enableAdsThread.IsBackground = true;
			if (dg.productChecker.checkTrialMode())
				enableAdsThread.Start();
		}
		
		/// <summary>
		/// Runs one whole copy: reset state, select rows, prepare the UI and iTunes, check disk
		/// space, then process each item and finish with stopCopy. Any exception not handled inside
		/// the loop ends the run through the outer catch and then the same stopCopy(4).
		/// </summary>
		public unsafe void copyMediaItems()
		{
			int mediaKindInt = 0;
			
			DataRow currentItem = null;
			long currentItemID = 0L;
			long currentItemLength = 0L;
			System.ValueType mediaKindValType = null;
			string currentTrackNumber = null;
			string currentDiscNumber = null;
			string currentItemName = null;
			string currentArtist = null;
			string currentAlbum = null;
			string currentItemPath = null;
			string currentItemExt = null;
			string currentItemFileName = null;
			string currentFolderName = null;
			int itemsCount = 0;
			string sourceFile = null;
			string destFile = null;
			string driveToCheck = null;
			try
			{
				
				dg.media.copyInProgess = true;
				dg.media.cancelOperation = false;
				
				dg.daData.Tables["CopyLogMediaItems"].Clear();
				
				itemsCount = 0;
				this.itemsRemainingsCount = 0L;
				itemsTotalToCopy = 0L;
				itemsProcessed = 0L;
				itemsCopyCount = 0L;
				itemsDuplicatesCount = 0L;
				itemsErrorsCount = 0L;
				
				// For iTunes the destination becomes the iTunes library location and artist/album
				// folders are forced on, overriding the caller's settings.
				if (copyToiTunes)
				{
					destinationFolder = dg.iTunes.getiTunesLibraryLocation();
					optionCreateFolderArtist = true;
					optionCreateFolderAlbum = true;
				}
				
				// Must run before the totals and the disk check, because both read itemsToCopy.
				setItemsToCopy();
				
				itemsTotalToCopy = itemsToCopy.Length;
				itemsRemainingsCount = itemsTotalToCopy;
				
				if (this.standardCopyStatusDialog)
				{
					dg.daWin.openStatusWin("Copying to PC", "Copying to PC, please wait...", true);
					dg.daWin.startProgressBar();
				}
				else
				{
					dg.daWin.copyMediaDialog.updateStatus();
					dg.daWin.copyMediaDialog.gotoStep(3);
				}
				
				// iTunes must be responsive before copying. If setiTunesApp fails, the user is
				// told, iTunes is shown and the dialog goes back to step 2 without copying.
				if (copyToiTunes)
				{
					dg.daWin.copyMediaDialog.setStatusText("Launching iTunes, please wait...");
					if (!dg.iTunes.setiTunesApp())
					{
						dg.daWin.display();
						dg.daWin.showMsgDialog(("There is an opened message or setting window in iTunes, this prevents DiskAid from working." + "\n\n" + "1. If iTunes wants to \"Erase and Sync\" your device, click \"Cancel\" now." + "\n" + "2. Close any other iTunes message box or window." + "\n" + "3. Click \"OK\" to close this message then start again."), "iTunes is not responding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						dg.iTunes.showiTunesWindow(true);
						
						dg.daWin.copyMediaDialog.gotoStep(2);
						dg.media.copyInProgess = false;
						return;
					}
					else
					{
						dg.daWin.display();
					}
					
					if (cancelOperation)
					{
						dg.daWin.copyMediaDialog.gotoStep(4);
						dg.media.copyInProgess = false;
						return;
					}
					
					// Cancellation is checked both before and after fetching media from iTunes.
					dg.iTunes.getMediaFromiTunes();
					
					if (cancelOperation)
					{
						dg.daWin.copyMediaDialog.gotoStep(4);
						dg.media.copyInProgess = false;
						return;
					}
					
					dg.daWin.copyMediaDialog.setStatusText("Copying to iTunes...");
				}
				else
				{
					if (this.standardCopyStatusDialog)
						currentStatus = "Copying to Folder...";
					else
						dg.daWin.copyMediaDialog.setStatusText("Copying to Folder...");
				}
				
				// True when copying to a folder, or when copying to iTunes while its copy-files
				// option is unchecked; in both cases files are written under destinationFolder.
				bool copyToDestFolderRequired = isCopyToDestFolderRequired();
				
				if (cancelOperation)
				{
					dg.daWin.copyMediaDialog.gotoStep(2);
					dg.media.copyInProgess = false;
					return;
				}
				
				// These pick the transfer mode when no destination folder is needed. A non-iOS
				// device imports straight from its drive letter; an iOS device first copies into
				// the temporary folder. Example: an iOS device with iTunes' copy-files option
				// checked uses the temporary folder.
				bool copyToDestFolderWithAPNS = !dg.isIOS;
				bool copyToTmpFolderWithMXDataService = (dg.isIOS && !copyToDestFolderRequired);
				
				// Without activation at most 25 items are processed. For example, 40 selected rows
				// copy only the first 25, while itemsTotalToCopy stays 40.
				if (!dg.productChecker.daActivated && (itemsTotalToCopy > 25))
				{
					itemsCount = 25;
				}
				else
				{
					itemsCount = (int) itemsTotalToCopy;
				}
				
				// Free space is checked on C unless a destination folder is used, in which case
				// the first character of destinationFolder is taken as the drive letter.
				driveToCheck = "C";
				if (copyToDestFolderRequired)
				{
					driveToCheck = destinationFolder.Substring(0, 1).ToUpper();
				}
				
				if (!checkDiskSpace(driveToCheck))
				{
					stopCopy(2);
					copyInProgess = false;
					return;
				}
				
				// Resets "apply to all" for the file-replace prompt, so an earlier choice does not
				// carry into this run.
				dg.daWin.dialogDoNotShowAgain = false;
				
				// On iOS the service connection is invalidated once before the loop;
				// playItemThreaded does the same before its transfer.
				if (dg.isIOS)
				{
					MobileDevice.AMDServiceConnectionInvalidate(dg.iOS.mdW);
				}
				
				for (int i = 0; (i <= (itemsCount - 1)); i++)
				{
					if (cancelOperation)
					{
						if (!this.stopCopy(4))
						{
							dg.daWin.copyMediaDialog.setStatusText("Stopping copy, please wait...");
						}
						copyInProgess = false;
						return;
					}
					
					currentItem = itemsToCopy[i];
					currentItemID = System.Convert.ToInt64(currentItem["id"]);
					currentItemLength = System.Convert.ToInt64(currentItem["length"]);
					mediaKindValType = System.Convert.ToInt16(currentItem["mediaKind"]);
					
					destFile = "";
					// A track number of 0 becomes empty and a single digit is zero-padded. The
					// disc prefix is kept only when there is a track number and the disc is not 0.
					// Example: disc 2, track 7 gives "2-07", so the file name becomes "2-07 Song".
					currentTrackNumber = currentItem["trackNumber"].ToString();
					if (currentTrackNumber.Equals("0"))
					{
						currentTrackNumber = "";
					}
					else if (currentTrackNumber.Length == 1)
					{
						currentTrackNumber = "0" + currentTrackNumber;
					}
					currentDiscNumber = currentItem["discNumber"].ToString();
					if (currentTrackNumber.Equals("") || currentDiscNumber.Equals("0"))
					{
						currentDiscNumber = "";
					}
					else
					{
						currentDiscNumber = currentDiscNumber + "-";
					}
					currentItemName = currentItem["name"].ToString();
					currentArtist = currentItem["artist"].ToString();
					currentAlbum = currentItem["album"].ToString();
					
					// Stored paths use ':' separators, turned into '/' for the device. The
					// extension is read after switching to backslashes.
					currentItemPath = currentItem["path"].ToString().Replace(":", "/");
					currentItemExt = Path.GetExtension(currentItemPath.Replace("/", "\\"));
					
					if (this.standardCopyStatusDialog)
						currentStatus = "Copying";
					else
						dg.daWin.copyMediaDialog.setStatusText(("Copying \"" + currentItemName) + "\" ...");
					
					//check for Duplicate
					if (copyToiTunes && dg.iTunes.checkIfMediaExistIniTunes(currentItemID, currentItemName, currentItemLength))
					{
						// Items iTunes already holds are logged as duplicates with iTunes'
						// high/low IDs and skipped without copying.
						this.addItemToCopyLog(2, "Duplicate", "This media already exists in iTunes and has been skipped.", currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, dg.iTunes.currentiTunesHighID, dg.iTunes.currentiTunesLowID);
						continue;
					}
					
					// The name is cleaned and cut to 40 characters. If nothing is left, the name
					// of a fresh temp file is used; Path.GetTempFileName also creates that
					// zero-byte file.
					currentItemFileName = StringHelper.truncate(StringHelper.removeInvalidFileNameChars(currentDiscNumber + currentTrackNumber + " " + currentItemName), 40);
					if (currentItemFileName.Equals(""))
					{
						currentItemFileName = Path.GetFileNameWithoutExtension(Path.GetTempFileName());
					}
					
					// generate dest path
					if (copyToDestFolderRequired)
					{
						// The kind folder name is appended without a separator, so the destination
						// is expected to end with one.
						destFile = destinationFolder;
						
						if (copyToiTunes)
						{
							mediaKindInt = System.Convert.ToInt16(mediaKindValType);
							// Maps the media kind to an iTunes subfolder; a kind not listed leaves
							// the path at the destination root.
							switch (mediaKindInt)
							{
								case 0:
									destFile = (destFile + "Music");
									break;
								case 5:
									destFile = (destFile + "Voice Memos");
									break;
								case 1:
								case 2:
									destFile = (destFile + "Movies");
									break;
								case 3:
									destFile = (destFile + "TV Shows");
									break;
								case 6:
									destFile = (destFile + "Podcasts");
									break;
								case 4:
									destFile = (destFile + "Ringtones");
									break;
								case 10:
									destFile = (destFile + "iTunes U");
									break;
								case 9:
									destFile = (destFile + "Audiobooks");
									break;
							}
							
							// create dir if does not exist
							if (!(Directory.Exists(destFile)))
							{
								Directory.CreateDirectory(destFile);
							}
						}
						
						//create subdirs
						if (optionCreateFolderArtist)
						{
							// An artist that is empty after cleaning goes to "Unknown Artist";
							// each folder level is created as needed.
							currentFolderName = StringHelper.truncate(StringHelper.removeInvalidFileNameChars(currentArtist), 40).Trim();
							if (!currentFolderName.Equals(""))
							{
								destFile = (destFile + "\\" + currentFolderName);
							}
							else
							{
								destFile = (destFile + "\\Unknown Artist");
							}
							
							// create dir if does not exist
							if (!(Directory.Exists(destFile)))
							{
								Directory.CreateDirectory(destFile);
							}
						}
						
						if (optionCreateFolderAlbum)
						{
							// Same rule for the album level, with "Unknown Album" as the fallback.
							currentFolderName = StringHelper.truncate(StringHelper.removeInvalidFileNameChars(currentAlbum), 40).Trim();
							if (!currentFolderName.Equals(""))
							{
								destFile = (destFile + "\\" + currentFolderName);
							}
							else
							{
								destFile = (destFile + "\\Unknown Album");
							}
							
							// create dir if does not exist
							if (!(Directory.Exists(destFile)))
							{
								Directory.CreateDirectory(destFile);
							}
						}
						
						// Example result: destination\Artist\Album\2-07 Song.mp3.
						destFile = (destFile + "\\" + currentItemFileName + currentItemExt);
						
						// check if exists (for both copyToiTunes and copterToPC option)
						if (File.Exists(destFile))
						{
							// The replace prompt appears only for folder copies and until "Apply
							// to all" is chosen. Otherwise the last dialogResponse decides: 3
							// cancels the run, 2 skips the file as a duplicate, and anything else
							// overwrites it.
							if (copyToiTunes == false && (dg.daWin.dialogDoNotShowAgain == false))
							{
								dg.daWin.showCommonDialog(400, 150, null, null, "Confirm File Replace", ("A file with the same name '" + destFile) + "' already exists." + "\r\n" + "Would you like to replace it ?", "Yes", "No", "Cancel", null, "Apply to all", false, 2, dg.daWin.imgIconFileOverwrite48);
							}
							
							if (dg.daWin.dialogResponse == 3)
							{
								if (!this.stopCopy(4))
								{
									dg.daWin.copyMediaDialog.setStatusText("Stopping copy...");
								}
								dg.media.copyInProgess = false;
								return;
							}
							else if (dg.daWin.dialogResponse == 2)
							{
								this.addItemToCopyLog(2, "Duplicate", "File already exists and has been skipped.", currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, 0L, 0L);
								continue;
							}
						}
					}
					else if (copyToTmpFolderWithMXDataService)
					{
						// The file name is cleaned again here, inside the temporary folder.
						destFile = dg.tmpFolder;
						destFile = (destFile + "\\" + StringHelper.removeInvalidFileNameChars(currentItemFileName) + currentItemExt);
					}
					else if (copyToDestFolderWithAPNS)
					{
						// No local copy is made; destFile points at the file on the device drive,
						// and that path is handed to the iTunes import below.
						destFile = (dg.iPod.driveLetter + ":" + currentItemPath.Replace("/", "\\"));
					}
					
					// Paths go to the native API as null-terminated UTF-8 byte arrays pinned with
					// fixed for the duration of the call.
					if (dg.isIOS)
					{
						try
						{
							fixed (byte* Ptr_currentItemPath = Encoding.UTF8.GetBytes(currentItemPath + "\0"))
							{
								fixed (byte* Ptr_destFile = Encoding.UTF8.GetBytes(destFile + "\0"))
								{
									if (MobileDevice.AFCFileExists(dg.iOS.mdW, Ptr_currentItemPath))
									{
										// If stopCopy(0) returns true (standard dialog mode), the
										// run aborts with an error message. Otherwise the failure
										// is logged for this item and the loop continues.
										if (!MobileDevice.AMDeviceTransferApplication(dg.iOS.mdW, Ptr_currentItemPath, Ptr_destFile, 0))
										{
											string error = Marshal.PtrToStringAnsi(new IntPtr(MobileDevice.AMDGetErrorText(dg.iOS.mdW)));
											
											if (this.stopCopy(0))
											{
												int canLogToFile = dg.iOS.mdW->SafeDisconnect;
												if (canLogToFile == 0)
													dg.errorOccured("Error Copying File", "DiskAid cannot copy this file from the device. Source path:" + currentItemPath + " - Dest path:" + destFile + ", Details: " + error, "", "", false, false);
												copyInProgess = false;
												return;
											}

											this.addItemToCopyLog(3, "Error Copying File", "DiskAid cannot copy this file from the device. Source path: " + currentItemPath + ", Destination path: " + destFile + ", Details: " + error, currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, 0L, 0L);
											continue;
										}
									}
									else
									{
										// file not found on the device
										if (this.stopCopy(0))
										{
											dg.errorOccured("Error Copying File", "File doesn't exist on the device. Source path: " + currentItemPath, "", "", false, false);
											copyInProgess = false;
											return;
										}
										else
										{
											this.addItemToCopyLog(3, "Error Copying File", "File doesn't exist on the device. Source path: " + currentItemPath, currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, 0L, 0L);
											continue;
										}
									}
								}
							}
						}
						catch (Exception ex)
						{
							string exMessage = ex.Message;
							string exStackTrace = ex.StackTrace;

							//error on device side
							if (this.stopCopy(0))
							{
								dg.errorOccured("Error Copying File", "DiskAid cannot copy this file from the device. Source path: " + currentItemPath + ", Destination path: " + destFile + ", Details: " + exMessage, "Copy Media to PC failed", exMessage + ", StackTrace : " + exStackTrace, false, false);
								copyInProgess = false;
								return;
							}

							this.addItemToCopyLog(3, "Error Copying File", "DiskAid cannot copy this file from the device. Source path: " + currentItemPath + ", Destination path: " + destFile + ", Details: " + exMessage, currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, 0L, 0L);
							continue;
						}
					}
					else if (copyToDestFolderRequired)
					{
						// Non-iOS devices expose files under a drive letter, so the copy
						// overwrites the destination; the replace decision was already made above.
						sourceFile = (dg.iPod.driveLetter + ":" + currentItemPath.Replace("/", "\\"));
						try
						{
							if (File.Exists(sourceFile) == true)
							{
								File.Copy(sourceFile, destFile, true);
							}
							else
							{
								// file not found on the device
								if (this.stopCopy(0))
								{
									dg.errorOccured("Error Copying File", "File doesn't exist on the device. Source path: " + sourceFile, "", "", false, false);
									copyInProgess = false;
									return;
								}
								else
								{
									this.addItemToCopyLog(3, "Error Copying File", "File doesn't exist on the device. Source path: " + sourceFile, currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, 0L, 0L);
									continue;
								}
							}
						}
						catch (Exception excWritingObject)
						{
							//error on device side
							if (this.stopCopy(0))
							{
								dg.errorOccured("Error Copying File", "DiskAid cannot copy this file from the device. Source path: " + sourceFile + ", Destination path: " + destFile + ", Details: " + excWritingObject.Message, "Copy Media to PC failed", excWritingObject.Message + ", StackTrace : " + excWritingObject.StackTrace, false, false);
								copyInProgess = false;
								return;
							}

							this.addItemToCopyLog(3, "Error Copying File", "DiskAid cannot copy this file from the device. Source path: " + sourceFile + ", Destination path: " + destFile + ", Details: " + excWritingObject.Message, currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, 0L, 0L);
							continue;
						}
					}
					
					if (this.copyToiTunes)
					{
						//Copy to iTunes
						if (!dg.iTunes.importMediaToiTunes(false, currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile))
						{
							this.stopCopy(4);
							copyInProgess = false;
							return;
						}

						// delete it if case it is temporary
						try
						{
							if (copyToTmpFolderWithMXDataService)
							{
								File.Delete(currentItemPath);
							}
						}
						catch (IOException)
						{
						}
					}
					else
					{
						// Only folder copies are logged as copied here; iTunes imports are not
						// logged in this method.
						this.addItemToCopyLog(1, "Copied", "", currentItemID, mediaKindValType, currentItemName, currentArtist, currentAlbum, destFile, 0L, 0L);
					}
				}
				
				if (this.copyToiTunes)
				{
					// Playlists are created in iTunes after a fixed two-second pause, and then the
					// iTunes window is shown.
					dg.daWin.copyMediaDialog.setStatusText("Creating playlists in iTunes...");
					
					Thread.Sleep(2000);
					dg.iTunes.importPlaylistsToiTunes();
					
					dg.iTunes.showiTunesWindow(true);
				}
			}
			catch (Exception exCopyMusic)
			{
				// The error message depends on whether the device is still connected.
				if (!dg.isDeviceConnected)
				{
					dg.errorOccured("Copy to PC", "The device has been disconnected.", "", "", false, false);
				}
				else
				{
					dg.errorOccured("Copy to PC", "DiskAid cannot copy media from the device. Details:" + exCopyMusic.Message, "Copy Media to PC failed", exCopyMusic.Message + ", StackTrace : " + exCopyMusic.StackTrace, false, true);
				}
			}

			// Reached after a normal finish and after the outer catch, so the dialog ends at step
			// 4 either way.
			this.stopCopy(4);
			copyInProgess = false;
		}
		
		/// <summary>
		/// Runs playItemThreaded on a background thread.
		/// </summary>
		public void playItem()
		{
			Thread enableAdsThread = null;
			ThreadStart oThreadStart = default(ThreadStart);
			oThreadStart = new ThreadStart(playItemThreaded);
			enableAdsThread = new Thread(oThreadStart);
			enableAdsThread.IsBackground = true;
			enableAdsThread.Start();
		}
		
		/// <summary>
		/// Status 1 counts a copy, 2 a duplicate and 3 an error; any other code only moves the
		/// remaining and processed counts. A second call for an id already in the log changes
		/// nothing. In standard dialog mode no rows are written, so every call counts.
		/// </summary>
		public void addItemToCopyLog(int copyStatus, string copyStatusText, string copyStatusDescription, System.ValueType mediaID, System.ValueType mediaKind, string mediaName, string mediaArtist, string mediaAlbum, string mediaFilePath, System.ValueType iTunesHighID, System.ValueType iTunesLowID)
		{
			DataRow newCopyLogRow = null;
			
			if (dg.daData.Tables["CopyLogMediaItems"].Select("id = " + mediaID).Length == 0)
			{
				itemsRemainingsCount = itemsRemainingsCount - 1L;
				itemsProcessed = itemsProcessed + 1L;
				
				switch (copyStatus)
				{
					case 1:
						// copied
						
						itemsCopyCount = itemsCopyCount + 1L;
						break;
					case 2:
						// duplicate
						
						itemsDuplicatesCount = itemsDuplicatesCount + 1L;
						break;
					case 3:
						// error
						
						itemsErrorsCount = itemsErrorsCount + 1L;
						break;
				}
				
				if (!this.standardCopyStatusDialog)
				{
					// add in log
					newCopyLogRow = dg.daData.Tables["CopyLogMediaItems"].NewRow();
					newCopyLogRow["id"] = mediaID;
					newCopyLogRow["mediaKind"] = mediaKind;
					newCopyLogRow["name"] = mediaName;
					newCopyLogRow["artist"] = mediaArtist;
					newCopyLogRow["album"] = mediaAlbum;
					newCopyLogRow["iTunesHighID"] = iTunesHighID;
					newCopyLogRow["iTunesLowID"] = iTunesLowID;
					
					newCopyLogRow["status"] = copyStatus;
					newCopyLogRow["statusText"] = copyStatusText;
					newCopyLogRow["statusDescription"] = copyStatusDescription;
					
					dg.daData.Tables["CopyLogMediaItems"].Rows.Add(newCopyLogRow);
					dg.daWin.copyMediaDialog.updateStatus();
				}
			}
		}
		
		/// <summary>
		/// If nothing is selected, the user is asked to copy all; a dialogResponse of 2 cancels.
		/// After a destination folder is chosen, the selection is copied with shell Copy and then
		/// Paste into a FileView pointed at that folder.
		/// </summary>
		public void copyCameraRollItems()
		{
			LogicNP.FileViewControl.FileView fv = null;
			
			if (dg.daWin.cameraRollView.SelectedCount == 0)
			{
				dg.daWin.showCommonDialog(330, 140, null, null, "Copy to Computer", "No photo selected. Would you like to copy all ?", "Yes", "Cancel", null, null, null, false, 2, dg.daWin.imgIconQuestion48);
				if (dg.daWin.dialogResponse == 2)
				{
					return ;
				}
				else
				{
					dg.daWin.cameraRollView.SelectItems(LogicNP.FileViewControl.SelectTypes.All);
				}
			}
			
			
			dg.daWin.folderBrowserDialog.Description = "Select a destination folder.";
			if (dg.daWin.folderBrowserDialog.ShowDialog(dg.daWin) == DialogResult.OK && !dg.daWin.folderBrowserDialog.SelectedPath.Equals(""))
			{
				this.destinationFolder = dg.daWin.folderBrowserDialog.SelectedPath;
			}
			else
			{
				return ;
			}
			
			fv = new LogicNP.FileViewControl.FileView();
			
			fv.CurrentFolder = this.destinationFolder;
			
			dg.daWin.cameraRollView.ExecuteCmdForAllSelected(LogicNP.FileViewControl.ShellCommands.Copy);
			fv.ExecuteCmdForFolder(LogicNP.FileViewControl.ShellCommands.Paste);
			
			{if (fv != null) fv.Dispose();}
		}
		
		/// <summary>
		/// Writes one line per log row: name, artist, album, status text and description, separated
		/// by tabs and ending in CRLF. An empty log produces an empty file content.
		/// </summary>
		public void exportCopyLog(string filename)
		{
			string csvString = null;
			DataRow dataRow = null;

			DataRow[] rows = dg.daData.Tables["CopyLogMediaItems"].Select();
			csvString = "";
			for (int i = 0; i < rows.Length; i++)
			{
				if (rows[i] != null)
				{
					dataRow = rows[i];
					csvString = csvString + dataRow["name"] + "\t";
					csvString = csvString + dataRow["artist"] + "\t";
					csvString = csvString + dataRow["album"] + "\t";
					
					csvString = csvString + dataRow["statusText"] + "\t";
					
					csvString = csvString + dataRow["statusDescription"] + "\r\n";
				}
			}
			
			dg.dataset.saveAsTextFile(csvString, filename);
		}
		
		#region IDisposable Support
		/// <summary>
		/// Holds nothing to release; Dispose exists only to complete the pattern.
		/// </summary>
		private void releaseResources()
		{
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				releaseResources();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		
		#region private methods
		private bool isCopyToDestFolderRequired()
		{
			return !this.copyToiTunes || dg.iTunes.isOptionCopyFilesToITunesMusicFolderChecked() == false;
		}
		
		/// <summary>
		/// Looks up the drive named like "C:\". If no drive matches, free space stays 0, so any
		/// non-zero total triggers the warning. The size column of every row is summed, not just
		/// the first 25. An exception during the check returns true, so the copy goes ahead.
		/// </summary>
		private bool checkDiskSpace(string driveLetter)
		{
			string epString = null;
			bool isDiskSpaceAvailable = false;
			try
			{
				Int64 itemsTotalSize = 0L;
				Int64 itemsFreeSpace = 0L;
				
				DriveInfo[] listOfDrives = System.IO.DriveInfo.GetDrives();
				DriveInfo drive = null;
				for (int i = 0; i < listOfDrives.Length; i++)
				{
					drive = listOfDrives[i];
					if (drive.Name.Equals(driveLetter + ":\\"))
					{
						itemsFreeSpace = drive.AvailableFreeSpace;
						break;
					}
				}
				DataRow currentItem = null;

				for (int i = 0; i < itemsToCopy.Length; i++)
				{
					currentItem = itemsToCopy[i];
					
					itemsTotalSize = itemsTotalSize + Convert.ToInt64(currentItem["size"]);
					
				}
				
				
				// compare diskSpace / AvailableFreeSpace
				if (itemsTotalSize > itemsFreeSpace)
				{
					// The division is integer before the conversion to double. Example:
					// 1,572,864,000 bytes shows as 1500 MB, and 1,500,000 bytes shows as 1 MB.
					double itemsFreeSpaceInMb = itemsFreeSpace / 1024 / 1024;
					double itemsTotalSizeInMb = itemsTotalSize / 1024 / 1024;
					
					string title = "Disk Space Warning";
					string body = "It seems you don't have enough free space on your destination drive \"" + driveLetter + "\" to copy all selected media, please free up some space.";

					body = body + "\r\n\r\n" + "Available space : " + itemsFreeSpaceInMb.ToString() + " MB";
					body = body + "\r\n" + "Required space : " + itemsTotalSizeInMb.ToString() + " MB";
					
					body = body + "\r\n\r\n" + "Would you like to proceed anyway ?";
					// The warning is logged through errorOccured first and then shown as a Yes/No
					// dialog; only Yes lets the copy proceed.
					dg.errorOccured(title, body, "Disk Space Warning", "", true, false);
					if (dg.daWin.showMsgDialog(body, title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						isDiskSpaceAvailable = true;
					}
					else
					{
						isDiskSpaceAvailable = false;
					}
					
				}
				else
				{
					isDiskSpaceAvailable = true;
				}
			}
			catch (Exception exCheckDiskSpace)
			{
				string exMessage = exCheckDiskSpace.StackTrace;
				epString = exCheckDiskSpace.StackTrace;
				dg.errorOccured("Disk Space Warning", "Sorry, DiskAid cannot check available disk space.", "Check Disk Space", exMessage + ", StackTrace : " + epString, true, false);
				isDiskSpaceAvailable = true;
			}
			return isDiskSpaceAvailable;
		}
		
		private void setItemsToCopy()
		{
			string itemsToCopyCol = null;
			string selectedItemsFilter = null;

			// Builds an OR filter from the kind flags. Example: music and movies give "mediaKind =
			// 0 OR mediaKind = 1 OR mediaKind = 5 OR mediaKind = 2". With no flags set the filter
			// is empty and every row is selected. Rows follow the grid's current sort order.
			if (this.copyLibrary)
			{
				itemsToCopyCol = "";
				
				if (copyMusic)
				{
					itemsToCopyCol = itemsToCopyCol + "mediaKind = " + Convert.ToInt16(0) + " OR mediaKind = " + Convert.ToInt16(1) + " OR mediaKind = " + Convert.ToInt16(5);
				}
				if (copyMovies)
				{
					if (!itemsToCopyCol.Equals(""))
					{
						itemsToCopyCol = itemsToCopyCol + " OR ";
					}
					itemsToCopyCol = itemsToCopyCol + "mediaKind = " + Convert.ToInt16(2);
				}
				if (copyTVShows)
				{
					if (!itemsToCopyCol.Equals(""))
					{
						itemsToCopyCol = itemsToCopyCol + " OR ";
					}
					itemsToCopyCol = itemsToCopyCol + "mediaKind = " + Convert.ToInt16(3);
				}
				if (copyPodcasts)
				{
					if (!itemsToCopyCol.Equals(""))
					{
						itemsToCopyCol = itemsToCopyCol + " OR ";
					}
					itemsToCopyCol = itemsToCopyCol + "mediaKind = " + Convert.ToInt16(6);
				}
				if (copyiTunesU)
				{
					if (!itemsToCopyCol.Equals(""))
					{
						itemsToCopyCol = itemsToCopyCol + " OR ";
					}
					itemsToCopyCol = itemsToCopyCol + "mediaKind = " + Convert.ToInt16(10);
				}
				if (copyAudioBooks)
				{
					if (!itemsToCopyCol.Equals(""))
					{
						itemsToCopyCol = itemsToCopyCol + " OR ";
					}
					itemsToCopyCol = itemsToCopyCol + "mediaKind = " + Convert.ToInt16(9);
				}

				itemsToCopy = dg.daData.Tables["DeviceMediaItems"].Select(itemsToCopyCol, dg.daWin.dataGridViewIPodItemsSortColumn + " " + dg.daWin.dataGridViewIPodItemsSortDirection);
			}
			else
			{
				if (dg.daWin.dataGridViewIPodItems.SelectedRows.Count > 0)
				{
					DataGridViewSelectedRowCollection selectedRows = dg.daWin.dataGridViewIPodItems.SelectedRows;
					// Builds a filter like "id IN (12, 40)" from the ids of the selected grid
					// rows.
					selectedItemsFilter = "id IN (";
					for (int i = 0; i < selectedRows.Count; i++)
					{
						if (i > 0)
						{
							selectedItemsFilter = (selectedItemsFilter + ", ");
						}
						selectedItemsFilter = (selectedItemsFilter + Convert.ToInt64(dg.daWin.dataGridViewIPodItems.SelectedRows[i].Cells["ipoditemIDCol"].Value).ToString());
					}
					selectedItemsFilter = (selectedItemsFilter + ")");
					itemsToCopy = dg.daData.Tables["DeviceMediaItems"].Select(selectedItemsFilter, dg.daWin.dataGridViewIPodItemsSortColumn + " " + dg.daWin.dataGridViewIPodItemsSortDirection);
				}
				else
				{
					long selectedPlaylistID = this.selectedPlaylist;

					itemsToCopy = dg.daData.Tables["DevicePaylistsMediaItems"].Select(("playlistID = " + selectedPlaylistID), dg.daWin.dataGridViewIPodItemsSortColumn + " " + dg.daWin.dataGridViewIPodItemsSortDirection);
				}
			}
			
		}
		
		/// <summary>
		/// Returns true only in standard dialog mode. Callers take true to mean "abort with an
		/// error message" and false to mean "log the item and continue". In copy dialog mode an
		/// iTunes run saves a time-stamped log into destinationFolder, ignoring any failure. A
		/// goToStep of 0 leaves the dialog where it is.
		/// </summary>
		private bool stopCopy(int goToStep)
		{
			bool result = false;

			if (standardCopyStatusDialog)
			{
				copyInProgess = false;
				dg.daWin.closeStatusWin();
				dg.daWin.setStatus("Connected");
				result = true;
			}
			else
			{
				string copyLogFilename = null;
				
				// export log
				
				if (this.copyToiTunes)
				{
					try
					{
						DateTime nowDateTime = DateTime.Now;
						
						copyLogFilename = this.destinationFolder + "DiskAid Media Copy Log - " + nowDateTime.ToString("dd_MM_yyyy HH-mm-ss") + ".txt";
						
						this.exportCopyLog(copyLogFilename);
					}
					catch (Exception)
					{
						// do nothing
					}
				}

				if (goToStep != 0)
				{
					dg.daWin.copyMediaDialog.gotoStep(goToStep);
					dg.daWin.display();
				}

				result = false;
			}

			return result;
		}

		/// <summary>
		/// Plays the first selected grid row. A missing selection or an id of 0 does nothing. The
		/// file is copied into the temporary folder under its cleaned name and opened with
		/// openAudioFile, falling back to openFile. If the iOS transfer fails, nothing opens, but
		/// the status still returns to Connected.
		/// </summary>
		private unsafe void playItemThreaded()
		{
			DataRow[] itemToPlay = null;
			string itemToPlayPath = null;
			string tempFilePath = null;
			string tempFileName = null;
			DataRow itemRow = null;
			string iPodFilePath = null;
			if (dg.daWin.dataGridViewIPodItems.SelectedRows.Count == 0)
				return ;
			
			Int64 itemToPlayID = Convert.ToInt64(dg.daWin.dataGridViewIPodItems.SelectedRows[0].Cells["ipoditemIDCol"].Value);
			
			if (itemToPlayID != 0L)
			{
				dg.daWin.setStatus("Loading");
				
				itemToPlay = dg.daData.Tables["DeviceMediaItems"].Select(("id = " + itemToPlayID).ToString());
				if ((itemToPlay != null) && itemToPlay.Length > 0)
				{
					itemRow = itemToPlay[0];
					
					itemToPlayPath = itemRow["path"].ToString().Replace(":", "/");
					
					tempFileName = StringHelper.removeInvalidFileNameChars(itemRow["name"].ToString());
					tempFilePath = dg.tmpFolder + "\\" + tempFileName + Path.GetExtension(itemToPlayPath.Replace("/", "\\"));
					
					//try to open
					if (dg.isIOS)
					{
						MobileDevice.AMDServiceConnectionInvalidate(dg.iOS.mdW);
						dg.daWin.startProgressBar();
						fixed (byte* Ptr_itemToPlayPath = Encoding.UTF8.GetBytes(itemToPlayPath + "\0"))
						{
							fixed (byte* Ptr_tempFilePath = Encoding.UTF8.GetBytes(tempFilePath + "\0"))
							{
								if (MobileDevice.AMDeviceTransferApplication(dg.iOS.mdW, Ptr_itemToPlayPath, Ptr_tempFilePath, 0))
								{
									//try open (MSWMP.dll)
									if (!dg.dataset.openAudioFile(tempFilePath))
									{
										//try open (Shell - default)
										dg.dataset.openFile(tempFilePath);
									}
								}
							}
						}
					}
					else
					{
						dg.daWin.startProgressBarAsMarquee();
						
						iPodFilePath = dg.iPod.driveLetter + ":" + itemToPlayPath.Replace("/", "\\");
						
						if (File.Exists(iPodFilePath))
						{
							File.Copy(iPodFilePath, tempFilePath, true);
							
							//try open (MSWMP.dll)
							if (!dg.dataset.openAudioFile(tempFilePath))
							{
								//try open (Shell - default)
								dg.dataset.openFile(tempFilePath);
							}
						}
					}
				}
				dg.daWin.setStatus("Connected");
			}
		}
		#endregion
	}
}
