/*
 * Drives the iTunes COM automation library: it finds out whether iTunes is installed and running,
 * creates the application object, reads the library into the shared "iTunesMediaItems" table,
 * imports copied files and device playlists, and hides or restores the iTunes window through
 * user32 ShowWindow. setiTunesApp must succeed before any method that touches iTunesApp.
 * importMediaToiTunes leaves its result in currentiTunesMedia and the two persistent ID fields,
 * and the copy log and the probe in isOptionCopyFilesToITunesMusicFolderChecked read them back.
 * COM failures are sorted by searching the exception message text. Two message patterns mean
 * iTunes is blocked: they show a dialog, set the shared cancelOperation flag and end the
 * operation. Other HRESULT texts are retried after a short sleep.
 */
using Microsoft.Win32;
using Microsoft.VisualBasic;
using iTunesLib;
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace DiskAid
{
	public partial class iTunesHandler : IDisposable
	{
		/// <summary>
		/// Written only by launchiTunes, and only when iTunes was not already running. Otherwise it
		/// keeps its previous value, which is false by default.
		/// </summary>
		public Boolean isiTunesInstalled;
		/// <summary>
		/// Filled once, in the constructor, from the registry check in isQuickTimeAvailable.
		/// </summary>
		public Boolean isQuicktimeInstalled;

		/// <summary>
		/// The two halves of the persistent ID of the track last imported by importMediaToiTunes,
		/// boxed as long. They are reset to 0 at the start of each import, so the copy log gets
		/// zeros when no track was produced.
		/// </summary>
		public ValueType currentiTunesHighID;
		public ValueType currentiTunesLowID;

		/// <summary>
		/// The COM application object. It stays null until setiTunesApp creates it, and
		/// setiTunesApp disposes and replaces it on each call.
		/// </summary>
		public iTunesAppClass iTunesApp;
		/// <summary>
		/// The first track returned by the last import that produced tracks.
		/// isOptionCopyFilesToITunesMusicFolderChecked deletes this track from the library after
		/// its probe import.
		/// </summary>
		public IITTrack currentiTunesMedia;

		/// <summary>
		/// The shared handler from DAHandler.getInstance. It gives this class the main window, the
		/// data set, the settings, the media copy state and error reporting.
		/// </summary>
		private DAHandler dg;

		/// <summary>
		/// Win32 ShowWindow. The int argument is the show command, and the call returns whether the
		/// window was visible before.
		/// </summary>
		[DllImport("user32.dll")]
		static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		/// <summary>
		/// Main window handle captured by iTunesMinimizeAndHide. While it is IntPtr.Zero,
		/// showiTunesWindow and showiTunesMinimized do nothing.
		/// </summary>
		private IntPtr hwiTunes;

		/// <summary>
		/// Reset at the start of getiTunesLibraryLocation and set on every one of its failure
		/// paths.
		/// </summary>
		private Boolean errorReadingiTunesPreferences;

		public iTunesHandler()
		{
			// The handler must be fetched first, because the error reporting in the other methods
			// goes through dg.
			this.dg = DAHandler.getInstance();
			this.isQuicktimeInstalled = isQuickTimeAvailable();
		}

		/// <summary>
		/// Builds the executable path from Program Files, the registry value "ProgramFolder" and
		/// "iTunes.exe" with no separator in between, so the value must end with a backslash. For
		/// example, "iTunes\" gives "...\Program Files\iTunes\iTunes.exe". A missing registry key
		/// makes regKey null, and the NullReferenceException is caught, reported and recorded as
		/// not installed. The method does not wait for the started process to be ready.
		/// </summary>
		public void launchiTunes()
		{
			Exception ex = null;
			Microsoft.Win32.RegistryKey regKey = null;
			string path = null;
			ProcessStartInfo processStartInfo = null;
			string ExName = null;
			string ExStackTrace = null;

			// Nothing happens when iTunes is already running, so isiTunesInstalled is not updated
			// in that case.
			if (!isITunesStarted())
			{
				try
				{
					regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Apple Computer, Inc.\\iTunes");
					path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + regKey.GetValue("ProgramFolder").ToString() + "iTunes.exe";


					if (File.Exists(path))
					{
						processStartInfo = new ProcessStartInfo(path);
						processStartInfo.WindowStyle = ProcessWindowStyle.Normal;
						Process.Start(processStartInfo);
						isiTunesInstalled = true;
					}
					else
					{
						isiTunesInstalled = false;
					}
				}
				catch (Exception ex2)
				{
					ex = ex2;
					isiTunesInstalled = false;
					ExName = ex.Message;
					ExStackTrace = ex.StackTrace;
					dg.errorOccured("Init iTunes", "An error occured when DiskAid tried to launch iTunes.", "launchTunes", ExName + ", StackTrace : " + ExStackTrace, true, true);
				}
			}
		}

		/// <summary>
		/// Returns true when at least one process named "iTunes" exists. If the process query
		/// throws, the error is reported and false is returned.
		/// </summary>
		public Boolean isITunesStarted()
		{
			Exception ex = null;
			string ExName = null;
			string ExStackTrace = null;
			Process[] processes = null;

			try
			{
				processes = Process.GetProcessesByName("iTunes");

				if (processes.Length > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex2)
			{
				ex = ex2;
				ExName = ex.Message;
				ExStackTrace = ex.StackTrace;
				dg.errorOccured("Is iTunes running", "DiskAid couln't check iTunes status.", "isITunesStarted", ExName + ", StackTrace : " + ExStackTrace, true, true);
			}

			return false;
		}

		// is QuickTime installed ?
		public Boolean isQuickTimeAvailable()
		{
			Microsoft.Win32.RegistryKey quicktimeRegKey = null;
			try
			{
				// Only the presence of the subkey decides the result, and none of its values is
				// read. A registry access exception also counts as not installed.
				quicktimeRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Apple Computer, Inc.\\QuickTime");
				if (quicktimeRegKey != null)
					return true;
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

    /// <summary>
    /// Checks only the fixed path Program Files\iTunes\iTunes.exe, not the registry folder used by
    /// launchiTunes. A missing file, missing version info or any exception all give true. So false
    /// comes only from a found executable older than 10.5: 12.1 gives true, 10.5 gives true, 10.4
    /// gives false and 9.2 gives false.
    /// </summary>
    public bool isiTunesVersionSupported() {
      string path = null;
      FileVersionInfo versionInfo = null;
      string ExName = null;
      string ExStackTrace = null;
      string folderPath = null;
      try {
        folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        path = folderPath + "\\iTunes\\iTunes.exe";
        if (!File.Exists(path))
          return true;
        versionInfo = FileVersionInfo.GetVersionInfo(path);
        if (versionInfo == null)
          return true;
        if (versionInfo.ProductMajorPart > 10)
          return true;
        if (versionInfo.ProductMajorPart == 10)
          return versionInfo.ProductMinorPart >= 5;
        return false;
      }
      catch (Exception ex) {
        ExName = ex.Message;
        ExStackTrace = ex.StackTrace;
        this.dg.errorOccured("Determine iTunes Version", "DiskAid cannot determine which version of iTunes is installed on your computer.", "isiTunesVersionSupported", ExName + ", StackTrace : " + ExStackTrace, true, true);
      }
      return true;
    }

    /// <summary>
    /// Starts iTunes if needed, then creates a fresh COM application object. It returns false when
    /// the launch found no executable, after showing the install message, or when the constructor
    /// throws.
    /// </summary>
    public bool setiTunesApp() {
      if (!this.isITunesStarted()) {
        this.launchiTunes();
        if (!this.isiTunesInstalled) {
          this.dg.daWin.showMsgDialog("DiskAid needs the latest iTunes and Quicktime. If you don't have iTunes and Quicktime, please install them now. If you have it installed please upgrade to the latest version.", "iTunes and Quicktime Installation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return false;
        }
      }
      // The old COM wrapper is disposed before a new one is made, so two application objects are
      // never held at once.
      if (this.iTunesApp != null) {
        IDisposable disposable = this.iTunesApp as IDisposable;
        if (disposable != null)
          disposable.Dispose();
        this.iTunesApp = null;
      }
      // The loop body runs at most once: a successful constructor ends the loop and an exception
      // returns false. The 100 ms sleep comes before that single attempt.
      while (this.iTunesApp == null) {
        try {
          Thread.Sleep(100);
          this.iTunesApp = new iTunesAppClass();
        }
        catch (Exception) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Rebuilds "iTunesMediaItems" from the whole library, one row per track, with TrackDatabaseID
    /// as "id", the persistent ID halves, the name and the duration. Rows added before a cancel or
    /// an exception stay in the table. Errors show a dialog or a report and set cancelOperation
    /// instead of throwing.
    /// </summary>
    public void getMediaFromiTunes() {
      IITTrackCollection tracks = null;
      try {
        this.dg.daData.Tables["iTunesMediaItems"].Clear();
        tracks = this.iTunesApp.LibraryPlaylist.Tracks;
        this.dg.daWin.copyMediaDialog.setStatusText("Loading iTunes Library, please wait...");
        // The COM track collection is 1-based, so index i reads item i + 1. For example, with
        // Count 3 the loop reads items 1, 2 and 3.
        for (int i = 0; i < tracks.Count; ++i) {
          // The flag is read on each track, so a cancel from the dialog stops the load between
          // tracks.
          if (this.dg.media.cancelOperation)
            break;
          IITTrack track = tracks[i + 1];
          int higherdata;
          int lowerdata;
          object obj = track;
          // GetITObjectPersistentIDs takes the object by ref, hence the track is first held in an
          // object variable.
          this.iTunesApp.GetITObjectPersistentIDs(ref obj, out higherdata, out lowerdata);
          DataRow row = this.dg.daData.Tables["iTunesMediaItems"].NewRow();
          row["id"] = track.TrackDatabaseID;
          row["iTunesHighID"] = higherdata;
          row["iTunesLowID"] = lowerdata;
          row["name"] = track.Name;
          row["duration"] = track.Duration;
          this.dg.daData.Tables["iTunesMediaItems"].Rows.Add(row);
        }
      }
      catch (Exception ex) {
        string ExName = ex.Message;
        string ExStackTrace = ex.StackTrace;
        // The messages are matched as substrings. The first branch also brings the iTunes window
        // back, so the user can close whatever dialog is blocking iTunes.
        if (ExName.IndexOf("RPC_E_SERVERCALL_RETRYLATER") > -1 || ExName.IndexOf("HRESULT: 0x800706BA") > -1) {
          this.dg.daWin.display();
          this.dg.daWin.showMsgDialog("There is an opened message or setting window in iTunes, this prevents DiskAid from working.\n\n1. If iTunes wants to \"Erase and Sync\" your device, click \"Cancel\" now.\n2. Close any other iTunes message box or window.\n3. Click \"OK\" to close this message then start again.", "iTunes is not responding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          this.dg.iTunes.showiTunesWindow(true);

          this.dg.media.cancelOperation = true;
          return;
        }
        else if (ExName.IndexOf("HRESULT: 0x80004002") > -1)
				{
					this.dg.daWin.display();
					this.dg.daWin.showMsgDialog("There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to reinstall iTunes or use the tool iTunes COM Fix (http://www.binaryfortress.com/iTunes-COM-Fix/) to take care of this issue.", "iTunes COM Problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.dg.media.cancelOperation = true;
					return;
				}
				else
				{
					// Any other failure is reported with its stack trace, and cancelOperation
					// still stops the calling copy.
					this.dg.daWin.display();
					this.dg.errorOccured("iTunes is not responding", "There is a communication problem with iTunes. Try to restart your computer.", "iTunes is not responding", ExName + ", StackTrace : " + ExStackTrace, true, true);
					this.dg.media.cancelOperation = true;
				}
			}
		}

		/// <summary>
		/// Adds one file to the library and, unless isTest, copies the device metadata onto it and
		/// writes a copy log entry. It returns false only in the three branches that also set
		/// cancelOperation. Every other path reaches the end, where a non-test call logs status 1
		/// "Copied". isTest skips the field update and every copy log entry, so the other media
		/// arguments may be null then.
		/// </summary>
		public bool importMediaToiTunes(bool isTest, ValueType mediaID, ValueType mediaKind, string mediaName, string mediaArtist, string mediaAlbum, string mediaPath)
		{
			IITOperationStatus importStatus = null;
			IITTrack tempMediaTrack = null;
			DataRow dr = null;
			string ExMessage= null;
			string ExStackTrace = null;
			// Resetting both IDs here means any log entry for a failed import carries zeros, not
			// the previous file's IDs.
			currentiTunesHighID = 0L;
			currentiTunesLowID = 0L;

			int i = 0;

			// Only the 0xA0040203 branch lets the loop go round again, after 200 ms. Every other
			// outcome breaks or returns, so the ten attempts apply to that one error text.
			while (i < 10)
			{
				i = i + 1;

				try
				{
					// Add the media to iTunes
					importStatus = dg.iTunes.iTunesApp.LibraryPlaylist.AddFile(mediaPath);

					// Could not read the file
					if (importStatus == null)
					{
						// A null status means iTunes did not accept the file. It is logged with
						// status 3 and the import stops without retrying.
						if (!isTest)
						{
							dg.media.addItemToCopyLog(3, "Error Importing File to iTunes", "DiskAid cannot import this file in iTunes. Source path: " + mediaPath, mediaID, mediaKind, mediaName, mediaArtist, mediaAlbum, mediaPath, currentiTunesHighID, currentiTunesLowID);
						}

						break;
					}

					// Polls every 10 ms with no time limit until iTunes finishes the add.
					while (importStatus.InProgress)
					{
						Thread.Sleep(10);
					}

					if (importStatus.Tracks != null && importStatus.Tracks.Count > 0)
					{
						// The tracks collection is 1-based, so item 1 is the first added track.
						// Any further tracks in the status are ignored.
						tempMediaTrack = importStatus.Tracks[1];
						this.currentiTunesMedia = tempMediaTrack;

						if (tempMediaTrack != null)
						{
							// Update iTunes media fields
							if (!isTest)
							{
								setiTunesMediaFieldsData(tempMediaTrack, mediaID);
							}

							int higherdata;
							int lowerdata;
							object media = (object)tempMediaTrack;
							dg.iTunes.iTunesApp.GetITObjectPersistentIDs(ref media, out higherdata, out lowerdata);

							// Convert.ToInt64 boxes the IDs as long, which is the type the copy
							// log and the data table receive.
							currentiTunesHighID = Convert.ToInt64(higherdata);
							currentiTunesLowID = Convert.ToInt64(lowerdata);

							// Check if this iTunes media is in the destination media collection if not then add it
							if (dg.daData.Tables["iTunesMediaItems"].Select("id = " + tempMediaTrack.TrackDatabaseID).Length == 0)
							{
								dr = dg.daData.Tables["iTunesMediaItems"].NewRow();
								dr["id"] = Convert.ToInt64(tempMediaTrack.TrackDatabaseID);
								dr["iTunesHighID"] = currentiTunesHighID;
								dr["iTunesLowID"] = currentiTunesLowID;
								dr["name"] = tempMediaTrack.Name;
								dr["duration"] = tempMediaTrack.Duration;
								dg.daData.Tables["iTunesMediaItems"].Rows.Add(dr);
							}
						}
					}

					break;
				}
				catch (Exception ex)
				{
					ExMessage = ex.Message;
					ExStackTrace = ex.StackTrace;

					// These two patterns mean iTunes is blocked. Retrying would fail again, so the
					// copy is cancelled.
					if (ExMessage.IndexOf("RPC_E_SERVERCALL_RETRYLATER") > -1 || ExMessage.IndexOf("HRESULT: 0x800706BA") > -1)
					{
						dg.daWin.display();

						dg.daWin.showMsgDialog("There is an opened message or setting window in iTunes, this prevents DiskAid from working.\n\n1. If iTunes wants to \"Erase and Sync\" your device, click \"Cancel\" now.\n2. Close any other iTunes message box or window.\n3. Click \"OK\" to close this message then start again.", "iTunes is not responding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						dg.iTunes.showiTunesWindow(true);

						dg.media.cancelOperation = true;
						return false;
					}
					else if (ExMessage.IndexOf("HRESULT: 0x80004002") > -1)
					{
						dg.daWin.display();

						dg.daWin.showMsgDialog("There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to update to the latest version of iTunes, reinstall iTunes or use the tool iTunes COM Fix (http://www.binaryfortress.com/iTunes-COM-Fix/) to take care of this issue.", "iTunes COM Problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						dg.media.cancelOperation = true;
						return false;
					}
					else if (ExMessage.IndexOf("0xA0040203") > -1)
					{
						Thread.Sleep(200);
					}
					else if (ExStackTrace.IndexOf("iTunesLib.iTunesAppClass.get_LibraryPlaylist()") > -1)
					{
						dg.daWin.display();
						dg.errorOccured("iTunes COM Problem", "There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to update to the latest version of iTunes or reinstall iTunes.", "Import media in iTunes", ExMessage + ", StackTrace : " + ExStackTrace, false, true);
						dg.media.cancelOperation = true;
						return false;
					}
					else
					{
            // Any other error is reported, logged as status 3 unless isTest, and ends the
            // attempts. The method still reaches the final status 1 entry and returns true.
            dg.errorOccured("Error Importing File to iTunes", ExMessage, "Error Importing File to iTunes", "DiskAid cannot import this file in iTunes. Source path: " + mediaPath + ", Details:" + ExMessage + ", StackTrace : " + ExStackTrace, true, true);

						if (!isTest)
						{
							dg.media.addItemToCopyLog(3, "Error Importing File to iTunes", "DiskAid cannot import this file in iTunes. Source path: " + mediaPath + ", Details:" + ExMessage, mediaID, mediaKind, mediaName, mediaArtist, mediaAlbum, mediaPath, currentiTunesHighID, currentiTunesLowID);
						}

						break;
					}
				}
			}

			if (!isTest)
			{
				dg.media.addItemToCopyLog(1, "Copied", "", mediaID, mediaKind, mediaName, mediaArtist, mediaAlbum, mediaPath, currentiTunesHighID, currentiTunesLowID);
			}

			return true;
		}

		/// <summary>
		/// Sets one track property chosen by name and returns true unless iTunes is blocked.
		/// Unknown names, and the names "SkippedCount" and "SkippedDate", change nothing and return
		/// true. A failed cast or conversion has no "HRESULT" in its message, so it is reported and
		/// also returns true.
		/// </summary>
		public Boolean setiTunesItemFieldValue(IITTrack iTunesMedia, object value, string name)
		{
			string ExMessage = null;
			Exception ex = null;
			string ExStackTrace = null;

			// Up to ten attempts. Only messages containing 0xA0040203 or any other "HRESULT" text
			// lead to another attempt, after 200 ms, and when all ten fail this way the method
			// still returns true.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					if (name.Equals("Name"))
					{
						iTunesMedia.Name = (string) value;
					}
					else if (name.Equals("Artist"))
					{
						iTunesMedia.Artist = (string) value;
					}
					else if (name.Equals("Album"))
					{
						iTunesMedia.Album = (string) value;
					}
					else if (name.Equals("Genre"))
					{
						iTunesMedia.Genre = (string) value;
					}
					else if (name.Equals("Rating"))
					{
						// The incoming value is multiplied by 20 before it is stored. For example,
						// 3 is written as 60.
						iTunesMedia.Rating = Convert.ToInt32(value) * 20;
					}
					else if (name.Equals("PlayedCount"))
					{
						iTunesMedia.PlayedCount = Convert.ToInt32(value);
					}
					else if (name.Equals("PlayedDate"))
					{
						// The value must be a boxed DateTime, or the unboxing cast throws and goes
						// to the final else branch.
						iTunesMedia.PlayedDate = (DateTime)value;
					}
					else if (name.Equals("SkippedCount"))
					{
					}
					else if (name.Equals("SkippedDate"))
					{
					}
					else if (name.Equals("Start"))
					{
						iTunesMedia.Start = Convert.ToInt32(value);
					}
					else if (name.Equals("Finish"))
					{
						iTunesMedia.Finish = Convert.ToInt32(value);
					}
					else if (name.Equals("TrackNumber"))
					{
						iTunesMedia.TrackNumber = Convert.ToInt32(value);
					}
					else if (name.Equals("TrackCount"))
					{
						iTunesMedia.TrackCount = Convert.ToInt32(value);
					}
					else if (name.Equals("DiscNumber"))
					{
						iTunesMedia.DiscNumber = Convert.ToInt32(value);
					}
					else if (name.Equals("DiscCount"))
					{
						iTunesMedia.DiscCount = Convert.ToInt32(value);
					}

					return true;
				}
				catch (Exception ex2)
				{
					ex = ex2;
					ExMessage = ex.Message;
					ExStackTrace = ex.StackTrace;

					// This test must come before the generic "HRESULT" test below, because
					// "HRESULT: 0x800706BA" would otherwise be retried instead of cancelling.
					if (ExMessage.IndexOf("RPC_E_SERVERCALL_RETRYLATER") > -1 || ExMessage.IndexOf("HRESULT: 0x800706BA") > -1)
					{
						dg.daWin.display();

						dg.daWin.showMsgDialog("There is an opened message or setting window in iTunes, this prevents DiskAid from working.\n\n1. If iTunes wants to \"Erase and Sync\" your device, click \"Cancel\" now.\n2. Close any other iTunes message box or window.\n3. Click \"OK\" to close this message then start again.", "iTunes is not responding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						dg.iTunes.showiTunesWindow(true);

						dg.media.cancelOperation = true;
						return false;
					}
					else if (ExMessage.IndexOf("HRESULT: 0x80004002") > -1)
					{
						dg.daWin.display();

						dg.daWin.showMsgDialog("There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to reinstall iTunes or use the tool iTunes COM Fix (http://www.binaryfortress.com/iTunes-COM-Fix/) to take care of this issue.", "iTunes COM Problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						dg.media.cancelOperation = true;
						return false;
					}
					else if (ExMessage.IndexOf("0xA0040203") > -1)
					{
						Thread.Sleep(200);
					}
					else if (ExMessage.IndexOf("HRESULT") > -1)
					{
						Thread.Sleep(200);
					}
					else
					{
						dg.errorOccured("Copy to iTunes", ExMessage, "Set Media field \"" + name + "\" with value " + value.ToString(), ExMessage + ", StackTrace : " + ExStackTrace, true, true);
						return true;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Recreates each device playlist in iTunes from the tracks recorded in
		/// "CopyLogMediaItems", if the "copyMediaImportPlaylists" setting is on. A playlist is
		/// skipped when it has no items or none of its items was copied. The progress bar advances
		/// only for playlists that are fully processed. The method returns false only when iTunes
		/// is blocked, and true otherwise, including when the setting is off or there are no
		/// playlists.
		/// </summary>
		public Boolean importPlaylistsToiTunes()
		{
			string ExMessage = null;
			Exception ex= null;
			string ExStackTrace = null;

			// Import copied playlists
			if (!(bool)dg.daSettings.getSetting("copyMediaImportPlaylists"))
			{
				return true;
			}

			int playlistNameSuffixIncrement = 1;

			dg.daWin.copyMediaDialog.setStatusText("Creating playlists in iTunes, please wait...");

			DataRow[] devicePlaylists = dg.daData.Tables["DevicePlaylists"].Select();

			if (devicePlaylists == null || devicePlaylists.Length == 0)
			{
				return true;
			}

			dg.daWin.copyMediaDialog.setProgressBarMax(devicePlaylists.Length);

			for (int i = 0; i <= devicePlaylists.Length - 1; i++)
			{

				DataRow devicePlaylist = devicePlaylists[i];
				long playlistID = Convert.ToInt64(devicePlaylist["id"]);

				string playlistName = devicePlaylist["name"].ToString();

				// Each playlist gets up to ten attempts. A retry reruns the whole body, including
				// the name lookup and playlist creation.
				for (int a = 0; a < 10; a++)
				{
					try
					{
						Boolean isPlaylistContentCopiedToDevice = false;

						// Items are read in "playOrder" order so that tracks are added to the
						// iTunes playlist in device order.
						DataRow[] playlistItems = dg.daData.Tables["DevicePaylistsMediaItems"].Select("playlistID = " + playlistID, "playOrder ASC");

						if (playlistItems == null || playlistItems.Length == 0)
						{
							break;
						}

						for (int j = 0; j <= playlistItems.Length - 1; j++)
						{
							long playlistMediaID = Convert.ToInt64(playlistItems[j]["id"]);

							// This first pass only decides whether at least one item of this
							// playlist was actually copied. The items themselves are added in the
							// second pass.
							DataRow[] playlistMedias = dg.daData.Tables["CopyLogMediaItems"].Select("id = " + playlistMediaID);

							if (playlistMedias.Length > 0)
							{
								isPlaylistContentCopiedToDevice = true;
							}
						}

						if (!isPlaylistContentCopiedToDevice)
						{
							break;
						}

						// get_ItemByName returns null when no playlist has that name. The cast to
						// IITUserPlaylist throws for a playlist of another kind, and that
						// exception reaches the final catch branch.
						IITUserPlaylist newiTunesPlaylist = (IITUserPlaylist)this.iTunesApp.LibrarySource.Playlists.get_ItemByName(playlistName);

						if (newiTunesPlaylist == null)
						{
							newiTunesPlaylist = (IITUserPlaylist)this.iTunesApp.CreatePlaylist(playlistName);
						}
						else if (playlistNameSuffixIncrement == 1)
						{
							newiTunesPlaylist = (IITUserPlaylist)this.iTunesApp.CreatePlaylist(playlistName + " DiskAid");
						}

						for (int j = 0; j <= playlistItems.Length - 1; j++)
						{
							long playlistMediaID = Convert.ToInt64(playlistItems[j]["id"]);

							DataRow[] playlistMedias = dg.daData.Tables["CopyLogMediaItems"].Select("id = " + playlistMediaID);

							if (playlistMedias == null || playlistMedias.Length == 0)
							{ continue; }

							DataRow playlistMedia = playlistMedias[0];

							// Items whose copy log row lacks either persistent ID half cannot be
							// found in the library and are skipped.
							if (playlistMedia == null || playlistMedia["iTunesHighID"] == DBNull.Value || playlistMedia["iTunesLowID"] == DBNull.Value)
							{
								continue;
							}

							// Convert.ToInt32 of the stored long is lossless, because the values
							// came from int halves in importMediaToiTunes.
							int playlistMediaiTunesHighID = Convert.ToInt32(playlistMedia["iTunesHighID"]);
							int playlistMediaiTunesLowID = Convert.ToInt32(playlistMedia["iTunesLowID"]);

							IITTrack playlistMediaiTunes = iTunesApp.LibraryPlaylist.Tracks.get_ItemByPersistentID(playlistMediaiTunesHighID, playlistMediaiTunesLowID);

							if (playlistMediaiTunes == null)
							{
								continue;
							}

							// The check is by name. A track with the same name and the same
							// duration counts as already present. The same name with a different
							// duration is taken as a different song and added.
							IITTrack playlistMediaiTunesInPlaylist = newiTunesPlaylist.Tracks.get_ItemByName(playlistMediaiTunes.Name);

							if (playlistMediaiTunesInPlaylist != null)
							{
								// Check iTunes media with duration
								if (playlistMediaiTunesInPlaylist.Duration != playlistMediaiTunes.Duration)
								{
									object iTunesMediaInPlaylist = playlistMediaiTunes;
									newiTunesPlaylist.AddTrack(ref iTunesMediaInPlaylist);
								}
							}
							else
							{
								object iTunesMediaInPlaylist = playlistMediaiTunes;
								newiTunesPlaylist.AddTrack(ref iTunesMediaInPlaylist);
							}
						}

						dg.daWin.copyMediaDialog.setProgressBarNextStep();
						break;
					}
					catch (Exception ex2)
					{
						ex = ex2;
						ExMessage = ex.Message;
						ExStackTrace = ex.StackTrace;

						if (ExMessage.IndexOf("RPC_E_SERVERCALL_RETRYLATER") > -1 || ExMessage.IndexOf("HRESULT: 0x800706BA") > -1)
						{
							dg.daWin.display();

							dg.daWin.showMsgDialog("There is an opened message or setting window in iTunes, this prevents DiskAid from working.\n\n1. If iTunes wants to \"Erase and Sync\" your device, click \"Cancel\" now.\n2. Close any other iTunes message box or window.\n3. Click \"OK\" to close this message then start again.", "iTunes is not responding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							dg.iTunes.showiTunesWindow(true);

							dg.media.cancelOperation = true;
							return false;
						}
						else if (ExMessage.IndexOf("HRESULT: 0x80004002") > -1)
						{
							dg.daWin.display();

							dg.daWin.showMsgDialog("There is a communication problem with iTunes. Try to restart your computer. If it still doesn't work try to reinstall iTunes or use the tool iTunes COM Fix (http://www.binaryfortress.com/iTunes-COM-Fix/) to take care of this issue.", "iTunes COM Problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							dg.media.cancelOperation = true;
							return false;
						}
						else if (ExMessage.IndexOf("0xA0040203") > -1)
						{
							Thread.Sleep(200);
						}
						else if (ExMessage.IndexOf("HRESULT") > -1)
						{
							Thread.Sleep(200);
						}
						else if (ExMessage.IndexOf("The playlist is not modifiable.") > -1)
						{
							dg.errorOccured("Copy to iTunes", ExMessage, "Add media to playlists", ExMessage + " : " + playlistName.ToString() + ", StackTrace : " + ExStackTrace, true, false);
							break;
						}
						else
						{
							dg.errorOccured("Copy to iTunes", ExMessage, "Add media to playlists", ExMessage + ", StackTrace : " + ExStackTrace, true, true);
							break;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Probes whether iTunes copies imported files into its own media folder. It imports the
		/// bundled beep_1.mp3 in test mode, waits one second and checks for a copy under
		/// destinationFolder + "Music\Unknown Artist\Unknown Album\". destinationFolder must end
		/// with a backslash, because it is joined with no separator. It returns false with
		/// cancelOperation set when the import returned false.
		/// </summary>
		public bool isOptionCopyFilesToITunesMusicFolderChecked()
		{
			string testMusicFilenamePath = null;
			testMusicFilenamePath = dg.media.destinationFolder + "Music\\Unknown Artist\\Unknown Album\\beep_1.mp3";

			try
			{
				// A copy left by an earlier probe is removed first, so that only this run's import
				// can make the file exist.
				if (File.Exists(testMusicFilenamePath))
				{
					File.Delete(testMusicFilenamePath);
				}
			}
			catch (IOException)
			{
			}

			// isTest true skips the field update and all copy log calls, which are the only uses
			// of the null arguments.
			Boolean iTunesObjectAdded = dg.iTunes.importMediaToiTunes(true, null, null, null, null, null, dg.appFolder + "\\beep_1.mp3");

			if (!iTunesObjectAdded)
			{
				dg.media.cancelOperation = true;
				return false;
			}

			// The one-second wait gives iTunes time to write its copy before the file check.
			Thread.Sleep(1000);

			Boolean exist = File.Exists(testMusicFilenamePath);

			// The probe copy on disk is deleted only inside this block, so a file that exists
			// while currentiTunesMedia is null stays on disk.
			if (currentiTunesMedia != null)
			{
				Boolean runLoop = true;
				int deleteAttempts = 0;

				// The probe track is removed from the library, retrying every 200 ms until Delete
				// succeeds, for up to 10 attempts.
				while (runLoop && deleteAttempts < 10)
				{
					deleteAttempts++;
					try
					{
						currentiTunesMedia.Delete();
						runLoop = false;
					}
					catch (Exception)
					{
						Thread.Sleep(200);
					}
				}

				try
				{
					if (exist)
					{
						File.Delete(testMusicFilenamePath);
					}
				}
				catch (IOException)
				{
				}
			}

			return exist;
		}

		/// <summary>
		/// Finds the library XML path in iTunesPrefs.xml under roaming AppData and returns it as a
		/// Windows path, or null on any failure. Every failure path sets
		/// errorReadingiTunesPreferences, and all except the tenth IOException also report the
		/// error.
		/// </summary>
		public unsafe string getiTunesLibraryLocation()
		{
			errorReadingiTunesPreferences = false;
			string iTunesPreferencesPath = null;
			string tmp = null;
			string tmp2 = null;
			XmlDocument xdoc = null;
			Boolean docIsLoaded;
			Exception ex = null;
			XmlNode myNode = null;
			XmlNode currentNode = null;
			string ExName = null;
			string ExStackTrace = null;

			iTunesPreferencesPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Apple Computer\\iTunes\\iTunesPrefs.xml";

			try
			{
				if (!File.Exists(iTunesPreferencesPath))
				{
					errorReadingiTunesPreferences = true;
					// File not found
					dg.errorOccured("iTunes Preferences", "An error occured while DiskAid was reading iTunes preferences. It seems iTunes has never been open. Please open iTunes at least ones.", "iTunes Preferences", "File not found ! " + " (" + iTunesPreferencesPath + ")", false, false);
					return null;
				}

				xdoc = new System.Xml.XmlDocument();
				// With no resolver, the load does not fetch an external DTD or entity referenced
				// by the file.
				xdoc.XmlResolver = null;
				docIsLoaded = false;

				// An IOException while loading is retried every second, up to 10 times; any other
				// exception goes to the outer catch.
				int loadAttempts = 0;
				while (!docIsLoaded)
				{
					try
					{
						xdoc.Load(iTunesPreferencesPath);
						docIsLoaded = true;
					}
					catch (System.IO.IOException)
					{
						docIsLoaded = false;
						if (++loadAttempts >= 10)
						{
							errorReadingiTunesPreferences = true;
							return null;
						}
						Thread.Sleep(1000);
					}
				}

				bool v11OrMore = false;
				// The plist stores each key element followed by its value element, which is why
				// the value is read from NextSibling below. The older key names the XML file
				// itself.
				myNode = xdoc.SelectSingleNode("//dict/dict/key[text()='iTunes Library XML Location:1']");

        // When only the "iTunes Library Location:1" key is present, v11OrMore marks that the value
        // is treated as a folder, and the file name is appended below.
        if (myNode == null) {
          v11OrMore = true;
          myNode = xdoc.SelectSingleNode("//dict/dict/key[text()='iTunes Library Location:1']");
          if (myNode == null) {
            errorReadingiTunesPreferences = true;
            dg.errorOccured("iTunes Preferences", "An error occured while DiskAid was reading iTunes preferences (1). It seems that iTunes has never been open. Please run iTunes at least once.", "iTunes Preferences", "XML Nodes //dict/dict/key[text()='iTunes Library XML Location:1'] and //dict/dict/key[text()='iTunes Library Location:1'] not found" + " (" + iTunesPreferencesPath + ")", false, false);
            return null;
          }
        }

				currentNode = myNode.NextSibling;

				if (currentNode == null)
				{
					errorReadingiTunesPreferences = true;
					dg.errorOccured("iTunes Preferences", "An error occured while DiskAid was reading iTunes preferences (2). It seems that iTunes has never been open. Please run iTunes at least once.", "iTunes Preferences", "XML Nodes //dict/dict/key[text()='iTunes Library XML Location:1'] and //dict/dict/key[text()='iTunes Library Location:1'] next sibling not found" + " (" + iTunesPreferencesPath + ")", false, false);
					return null;
				}

				tmp = Module1.bty(currentNode.InnerText);

				if (tmp != null && v11OrMore)
				{
					// "iTunes Library.xml" is preferred when it exists in that folder. Otherwise
					// "iTunes Music Library.xml" is assumed, and the existence check below rejects
					// it if it is not there.
					if (System.IO.File.Exists(tmp + "\\iTunes Library.xml"))
					{
						tmp = tmp + "\\iTunes Library.xml";
					}
					else
					{
						tmp = tmp + "\\iTunes Music Library.xml";
					}
				}

        if (tmp == null || !File.Exists(tmp)) {
          errorReadingiTunesPreferences = true;
          dg.errorOccured("iTunes Preferences", "An error occured while DiskAid was reading iTunes preferences (3) (" + Convert.ToString(tmp) + "). It seems iTunes has never been open. Please open iTunes at least ones.", "iTunes Preferences", "File not found ! " + " (" + tmp + ")", false, false);
          return null;
        }

				tmp2 = Module1.btr(tmp);
				var byteStringX = Module1.but(tmp2);

				if (byteStringX == null)
				{
					errorReadingiTunesPreferences = true;
					dg.errorOccured("iTunes Preferences", "An error occured while DiskAid was reading iTunes preferences (4) (" + Convert.ToString(tmp) + "). It seems iTunes has never been open. Please open iTunes at least ones.", "iTunes Preferences", "File not found ! " + " (" + iTunesPreferencesPath + ")", false, false);
					return null;
				}

				tmp = Module1.bto(byteStringX);

				tmp = tmp.Replace("file://localhost/", "");
				tmp = tmp.Replace("/", "\\");
				tmp = System.Uri.UnescapeDataString(tmp);

				return tmp;
			}
			catch (Exception ex2)
			{
				ex = ex2;
        ExName = ex.Message;
        ExStackTrace = ex.StackTrace;

				errorReadingiTunesPreferences = true;
				dg.errorOccured("iTunes Preferences", "An error occured while DiskAid was reading iTunes preferences (5). It seems iTunes has never been open. Please open iTunes at least ones.", "iTunes Preferences", ExName + " (" + iTunesPreferencesPath + ")" + ", StackTrace : " + ExStackTrace, false, true);
			}

			return null;
		}

		/// <summary>
		/// Records the main window handle of the iTunes process and hides that window. With no
		/// iTunes process, hwiTunes keeps its previous value. A process with no main window gives
		/// IntPtr.Zero, which turns the show methods into no-ops.
		/// </summary>
		public void iTunesMinimizeAndHide()
		{
			Exception ex = null;
			Process[] processes = null;

			try
			{
				processes = Process.GetProcessesByName("iTunes");

				for (int i = 0; i <= processes.Length - 1; i++)
				{
					IntPtr handle = processes[0].MainWindowHandle;
					hwiTunes = handle;
					showiTunesWindow(false);
				}
			}
			catch (Exception ex2)
			{
				ex = ex2;
				dg.errorOccured("iTunes", "DiskAid couldn't minimize and hide iTunes.", "iTunesMinimizeAndHide", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
			}
		}

		/// <summary>
		/// Errors are reported and not thrown, so callers in error handlers can call this method
		/// without another try block.
		/// </summary>
		public void showiTunesWindow(Boolean show)
		{
			Exception ex = null;

			try
			{
				if (hwiTunes != IntPtr.Zero)
				{
					if (show)
					{
						// Restore
						ShowWindow(hwiTunes, 1);
						// Show
						ShowWindow(hwiTunes, 5);
						// The restore command is sent again after show, so the window ends up
						// restored and not minimized.
						ShowWindow(hwiTunes, 1);
					}
					else
					{
						// Minimize
						ShowWindow(hwiTunes, 2);
						// Hide
						ShowWindow(hwiTunes, 0);
					}
				}
			}
			catch (Exception ex2)
			{
        ex = ex2;
        dg.errorOccured("iTunes", "DiskAid couldn't show or hide iTunes.", "showiTunesWindow", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
			}
		}

		/// <summary>
		/// Minimizing before showing leaves the window visible but minimized, instead of hidden as
		/// after iTunesMinimizeAndHide.
		/// </summary>
		public void showiTunesMinimized()
		{
			Exception ex = null;

			try
			{
				if (hwiTunes != IntPtr.Zero)
				{
					// Minimize
					ShowWindow(hwiTunes, 2);
					// Show
					ShowWindow(hwiTunes, 5);
				}
			}
			catch (Exception ex2)
			{
        ex = ex2;
				dg.errorOccured("iTunes", "DiskAid couldn't show and minimize iTunes.", "showiTunesMinimized", ex.Message + ", StackTrace : " + ex.StackTrace, false, true);
			}
		}

		#region " IDisposable Support "
		/// <summary>
		/// Nothing is released here. Dispose does not release iTunesApp; only setiTunesApp disposes
		/// an application object, when it replaces it.
		/// </summary>
		private void releaseManagedResources()
		{
		}

		/// <summary>
		/// The disposing flag separates a call from Dispose (true) from any other caller (false).
		/// Only the former runs releaseManagedResources.
		/// </summary>
		protected virtual void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				releaseManagedResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
