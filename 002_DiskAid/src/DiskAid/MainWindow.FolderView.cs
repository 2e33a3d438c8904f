using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Policy;

using iTunesLib;
using IPOD;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;

namespace DiskAid
{
	public partial class MainWindow : Form
	{
		public MainWindow()
		{
			Assembly thisEXE = null;
			Exception errorMsg = null;
			bool initCompleted = false;
			try
			{
				InitializeComponent();

				try
				{
					labelLoadingData.Visible = true;

					splitContainerControls.Visible = false;

					//Add Ressources ToImageLists
					thisEXE = System.Reflection.Assembly.GetExecutingAssembly();

					//File Icon
					imgIconFile16 = new Bitmap(thisEXE.GetManifestResourceStream("file_icon16.png"));
					itemsIcons.Images.Add("file", imgIconFile16);
					imgIconFile48 = new Bitmap(thisEXE.GetManifestResourceStream("file_icon48.png"));
					//Folder Icon
					imgIconFolder16 = new Bitmap(thisEXE.GetManifestResourceStream("folder_icon16.png"));
					itemsIcons.Images.Add("folder", imgIconFolder16);
					imgIconFolder48 = new Bitmap(thisEXE.GetManifestResourceStream("folder_icon48.png"));
					//SymLink Icon
					imgIconSymLink16 = new Bitmap(thisEXE.GetManifestResourceStream("symlink_icon16.png"));
					itemsIcons.Images.Add("symlink", imgIconSymLink16);
					//SymLink Folder Icon
					imgIconSymLinkFolder16 = new Bitmap(thisEXE.GetManifestResourceStream("folder-symlink_icon16.png"));
					itemsIcons.Images.Add("symlink-folder", imgIconSymLinkFolder16);
					imgIconSymLink48 = new Bitmap(thisEXE.GetManifestResourceStream("symlink_icon48.png"));
     				//App Store Icon
					imgIconAppStore16 = new Bitmap(thisEXE.GetManifestResourceStream("app-store_icon16.png"));
					itemsIcons.Images.Add("app-store", imgIconAppStore16);
					//Camera Roll Icon
					imgIconCameraRoll16 = new Bitmap(thisEXE.GetManifestResourceStream("camera-rool_icon16.png"));
					itemsIcons.Images.Add("camera-roll", imgIconCameraRoll16);
					//DiskAid Icon
					imgIconDiskAid16 = new Bitmap(thisEXE.GetManifestResourceStream("diskaid_icon16.png"));
					itemsIcons.Images.Add("diskaid", imgIconDiskAid16);
					//FileApp Icon
					imgIconFileApp16 = new Bitmap(thisEXE.GetManifestResourceStream("fileapp_icon16.png"));
					itemsIcons.Images.Add("fileapp", imgIconFileApp16);
					//FileApp Pro Icon
					imgIconFileAppPro16 = new Bitmap(thisEXE.GetManifestResourceStream("fileapp-pro_icon16.png"));
					itemsIcons.Images.Add("fileapp-pro", imgIconFileAppPro16);
					//Music Icon
					imgIconMusic16 = new Bitmap(thisEXE.GetManifestResourceStream("music_icon16.png"));
					itemsIcons.Images.Add("music", imgIconMusic16);
					//Videos Icon
					imgIconVideos16 = new Bitmap(thisEXE.GetManifestResourceStream("videos_icon16.png"));
					itemsIcons.Images.Add("videos", imgIconVideos16);
					//Messages Icon
					imgIconMessages16 = new Bitmap(thisEXE.GetManifestResourceStream("messages_icon16.png"));
					itemsIcons.Images.Add("messages", imgIconMessages16);
					//Photos Icon
					imgIconPhotos16 = new Bitmap(thisEXE.GetManifestResourceStream("photos_icon16.png"));
					itemsIcons.Images.Add("photos", imgIconPhotos16);
					//Voice Memos Icon
					imgIconVoiceMemos16 = new Bitmap(thisEXE.GetManifestResourceStream("voice-memos_icon16.png"));
					itemsIcons.Images.Add("voice-memos", imgIconVoiceMemos16);
					//USB Icon
					imgIconUSB16 = new Bitmap(thisEXE.GetManifestResourceStream("usb_icon16.png"));
					itemsIcons.Images.Add("usb", imgIconUSB16);
					//Contacts Icon
					imgIconContacts16 = new Bitmap(thisEXE.GetManifestResourceStream("contacts_icon16.png"));
					itemsIcons.Images.Add("contacts", imgIconContacts16);
					//VoiceMail Icon
					imgIconVoicemail16 = new Bitmap(thisEXE.GetManifestResourceStream("voicemail_icon16.png"));
					itemsIcons.Images.Add("voicemail", imgIconVoicemail16);
					//Phone Icon
					imgIconPhone16 = new Bitmap(thisEXE.GetManifestResourceStream("phone_icon16.png"));
					itemsIcons.Images.Add("phone", imgIconPhone16);
					//Notes Icon
					imgIconNotes16 = new Bitmap(thisEXE.GetManifestResourceStream("notes_icon16.png"));
					itemsIcons.Images.Add("notes", imgIconNotes16);
					//Folder Content Icon
					imgIconContent16 = new Bitmap(thisEXE.GetManifestResourceStream("content_icon16.png"));
					itemsIcons.Images.Add("content", imgIconContent16);
					//iPod Music Icon
					imgIconIPodMusic16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-music_icon16.png"));
					itemsIcons.Images.Add("ipod-music", imgIconIPodMusic16);
					//iPod Movies Icon
					imgIconIPodMovies16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-movies_icon16.png"));
					itemsIcons.Images.Add("ipod-movies", imgIconIPodMovies16);
					//iPod TV Shows Icon
					imgIconIPodTVShows16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-tv-shows_icon16.png"));
					itemsIcons.Images.Add("ipod-tvshows", imgIconIPodTVShows16);
					//iPod iTunes U Icon
					imgIconIPodITunesU16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-itunes-u_icon16.png"));
					itemsIcons.Images.Add("ipod-itunes-u", imgIconIPodITunesU16);
					//iPod Podcasts Icon
					imgIconIPodPodcasts16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-podcasts_icon16.png"));
					itemsIcons.Images.Add("ipod-podcasts", imgIconIPodPodcasts16);
					//iPod Ringtones Icon
					imgIconIPodRingtones16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-ringtones_icon16.png"));
					itemsIcons.Images.Add("ipod-ringtones", imgIconIPodRingtones16);
					//iPod Books Icon
					imgIconIPodBooks16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-books_icon16.png"));
					itemsIcons.Images.Add("ipod-books", imgIconIPodBooks16);
					//iPod User Playlist Icon
					imgIconIPodUserPlaylist16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-user-playlist_icon16.png"));
					itemsIcons.Images.Add("ipod-user-playlist", imgIconIPodUserPlaylist16);
					//iPod Smart Playlist
					imgIconIPodSmartPlaylist16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-smart-playlist_icon16.png"));
					itemsIcons.Images.Add("ipod-smart-playlist", imgIconIPodSmartPlaylist16);
					//iPod Playlists Header
					imgIconIPodPlaylists16 = new Bitmap(thisEXE.GetManifestResourceStream("ipod-playlists_icon16.png"));
					itemsIcons.Images.Add("ipod-playlists", imgIconIPodPlaylists16);
					//iPod Rates
					imgIconIPodRating1 = new Bitmap(thisEXE.GetManifestResourceStream("rating1.png"));
					imgIconIPodRating2 = new Bitmap(thisEXE.GetManifestResourceStream("rating2.png"));
					imgIconIPodRating3 = new Bitmap(thisEXE.GetManifestResourceStream("rating3.png"));
					imgIconIPodRating4 = new Bitmap(thisEXE.GetManifestResourceStream("rating4.png"));
					imgIconIPodRating5 = new Bitmap(thisEXE.GetManifestResourceStream("rating5.png"));
					//iPod Call icons
					imgIconCallOutgoingOK16 = new Bitmap(thisEXE.GetManifestResourceStream("call_outgoing_ok.png"));
					imgIconCallOutgoingMissed16 = new Bitmap(thisEXE.GetManifestResourceStream("call_outgoing_missed.png"));
					imgIconCallIncomingOK16 = new Bitmap(thisEXE.GetManifestResourceStream("call_incoming_ok.png"));
					imgIconCallIncomingMissed16 = new Bitmap(thisEXE.GetManifestResourceStream("call_incoming_missed.png"));
					//iPod Contact icons
					imgIconContactPerson16 = new Bitmap(thisEXE.GetManifestResourceStream("contact_person_icon.png"));
					imgIconContactCompany16 = new Bitmap(thisEXE.GetManifestResourceStream("contact_company_icon.png"));
					imgIconContactPerson48 = new Bitmap(thisEXE.GetManifestResourceStream("person_48.png"));
					imgIconContactCompany48 = new Bitmap(thisEXE.GetManifestResourceStream("company_48.png"));
					//iPod Audio icons
					imgIconAudio16 = new Bitmap(thisEXE.GetManifestResourceStream("audio_icon.png"));
					//Transparent Empty Image
					imgEmpty = new Bitmap(thisEXE.GetManifestResourceStream("empty.png"));
					//Dotted line area
					imgLineSeparator = new Bitmap(thisEXE.GetManifestResourceStream("line_separator.png"));
					//Dialogs Icons
					imgIconError48 = new Bitmap(thisEXE.GetManifestResourceStream("error_icon48.png"));
					imgIconWarning48 = new Bitmap(thisEXE.GetManifestResourceStream("warning_icon48.png"));
					imgIconQuestion48 = new Bitmap(thisEXE.GetManifestResourceStream("question_icon48.png"));
					imgIconInfo48 = new Bitmap(thisEXE.GetManifestResourceStream("info_icon48.png"));
					//Delete Dialogs
					imgIconFileDelete48 = new Bitmap(thisEXE.GetManifestResourceStream("file-delete_icon48.png"));
					imgIconFolderDelete48 = new Bitmap(thisEXE.GetManifestResourceStream("folder-delete_icon48.png"));
					//Overwrite Dialogs
					imgIconFileOverwrite48 = new Bitmap(thisEXE.GetManifestResourceStream("file-overwrite_icon48.png"));
					imgIconFolderOverwrite48 = new Bitmap(thisEXE.GetManifestResourceStream("folder-overwrite_icon48.png"));

					//Begin Initialization
					dg = DAHandler.getInstance();
					dg.beginInit(this);

					//Set Window Size
					if (Convert.ToInt32(dg.daSettings.getSetting("windowSizeWidth")) != 0)
					{
						this.StartPosition = FormStartPosition.Manual;
						this.SetDesktopBounds(Convert.ToInt32(dg.daSettings.getSetting("windowPositionX")), Convert.ToInt32(dg.daSettings.getSetting("windowPositionY")), Convert.ToInt32(dg.daSettings.getSetting("windowSizeWidth")), Convert.ToInt32(dg.daSettings.getSetting("windowSizeHeight")));
					}

					//Set Status To Plug iPhone in and wait.
					setStatus("Looking for iPhone, iPod touch or iPad... Please plug it in !");

					cleanOrCreateImageLists();

					//Show Toolbar ??!
					if ((bool)dg.daSettings.getSetting("showToolbar"))
					{
						splitContainerControls.Panel1Collapsed = false;
					}
					else
					{
						splitContainerControls.Panel1Collapsed = true;
					}
					showToolbarToolStripMenuItem.Checked = (bool)dg.daSettings.getSetting("showToolbar");

					//Show File Explorer Tree ??!
					if ((bool)dg.daSettings.getSetting("showLeftPane"))
					{
						splitContainerLeftAndRightPane.Panel1Collapsed = false;
					}
					else
					{
						splitContainerLeftAndRightPane.Panel1Collapsed = true;
					}
					showLeftNavigationPaneToolStripMenuItem.Checked = (bool)dg.daSettings.getSetting("showLeftPane");

					//Set Media Browser Filters
					genresToolStripMenuItem.Checked = (bool)dg.daSettings.getSetting("showMediaBrowserFilterGenres");
					artistsToolStripMenuItem.Checked = (bool)dg.daSettings.getSetting("showMediaBrowserFilterArtists");
					albumsToolStripMenuItem.Checked = (bool)dg.daSettings.getSetting("showMediaBrowserFilterAlbums");
					refreshMediaFiltersControls();

					//Build Controls
					buildControls();

					//Start Plug detection !
					getLogicalDrives();

					//End Initialization
					dg.endInit();
					initCompleted = true;
				}
				catch (Exception errorWhileLoading)
				{
					errorMsg = errorWhileLoading;

					this.showMsgDialog("DiskAid needs the latest iTunes. If you don't have iTunes, please install it now. If you have it installed please upgrade to the latest version.", "iTunes Installation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					dg.errorOccured("DiskAid Loading", "DiskAid needs the latest iTunes. If you don't have iTunes, please install it now. If you have it installed please upgrade to the latest version.", "DiskAid Loading", errorMsg.Message + ", StackTrace : " + errorMsg.StackTrace, true, true);
					// Every failure in the inner block, whatever its cause, is shown with the same
					// iTunes message and marks init as completed, so the window stays open.
					initCompleted = true;
				}
			}
			finally
			{
				// Only an exception that escapes both the inner catch and the outer try leaves
				// initCompleted false, for example one thrown by InitializeComponent. The form is
				// then disposed and the exception still propagates to the caller.
				if (!initCompleted)
				{
					base.Dispose(true);
				}
			}
		}

		public void startThreadRefreshPlacesTree()
		{
			// At most one refresh thread runs. A call made while it is alive is dropped, not
			// queued.
			if ((dg.daThread != null))
			{
				if (dg.daThread.IsAlive)
				{
					return;
				}
			}
			//refreshPlacesTree
			ThreadStart daThreadStart = new ThreadStart(refreshPlacesTree);
			dg.daThread = new Thread(daThreadStart);
			// A background thread does not keep the process alive after the window closes.
			dg.daThread.IsBackground = true;
			dg.daThread.Start();
		}

		public void changeItemsView(string viewType)
		{
			object[] args = null;

			// Invoke is synchronous, so the caller blocks until the UI thread has applied the
			// view.
			if (this.InvokeRequired)
			{
				changeItemsViewCallBack callb = new changeItemsViewCallBack(changeItemsView);
				args = new object[1];
				args[0] = viewType;
				this.Invoke(callb, args);
			}
			else
			{
				//Update Selected View Toolbar Button And Check Menu Item

				//Icons
				if ((viewType.Equals("Thumbnails")))
				{
					toolStripSplitButtonViews.Image = toolStripMenuItemThumbnailsView.Image;
					toolStripMenuItemThumbnailsView.Checked = true;
					toolStripMenuItemIconsView.Checked = false;
					toolStripMenuItemListView.Checked = false;
					toolStripMenuItemDetailsView.Checked = false;
					toolStripMenuItemTitlesView.Checked = false;
				}
				else if ((viewType.Equals("Icons")))
				{
					toolStripSplitButtonViews.Image = toolStripMenuItemIconsView.Image;
					toolStripMenuItemThumbnailsView.Checked = false;
					toolStripMenuItemIconsView.Checked = true;
					toolStripMenuItemListView.Checked = false;
					toolStripMenuItemDetailsView.Checked = false;
					toolStripMenuItemTitlesView.Checked = false;
				}
				else if ((viewType.Equals("List")))
				{
					toolStripSplitButtonViews.Image = toolStripMenuItemListView.Image;
					toolStripMenuItemThumbnailsView.Checked = false;
					toolStripMenuItemIconsView.Checked = false;
					toolStripMenuItemListView.Checked = true;
					toolStripMenuItemDetailsView.Checked = false;
					toolStripMenuItemTitlesView.Checked = false;
				}
				else if ((viewType.Equals("Details")))
				{
					toolStripSplitButtonViews.Image = toolStripMenuItemDetailsView.Image;
					toolStripMenuItemThumbnailsView.Checked = false;
					toolStripMenuItemIconsView.Checked = false;
					toolStripMenuItemListView.Checked = false;
					toolStripMenuItemDetailsView.Checked = true;
					toolStripMenuItemTitlesView.Checked = false;
				}
				else if ((viewType.Equals("Titles")))
				{
					toolStripSplitButtonViews.Image = toolStripMenuItemTitlesView.Image;
					toolStripMenuItemThumbnailsView.Checked = false;
					toolStripMenuItemIconsView.Checked = false;
					toolStripMenuItemListView.Checked = false;
					toolStripMenuItemDetailsView.Checked = false;
					toolStripMenuItemTitlesView.Checked = true;
				}

				//Update listView
				if (selectedPlaceIsCameraRoll && !cameraRollWithoutThumbnails)
				{
					dg.daSettings.setSetting("cameraRollViewType", viewType);

					if ((viewType.Equals("Icons")))
					{
						cameraRollView.ViewStyle = LogicNP.FileViewControl.ViewStyles.SmallIcons;
					}
					else if ((viewType.Equals("List")))
					{
						cameraRollView.ViewStyle = LogicNP.FileViewControl.ViewStyles.List;
					}
					else if ((viewType.Equals("Details")))
					{
						cameraRollView.ViewStyle = LogicNP.FileViewControl.ViewStyles.Details;
					}
					else if ((viewType.Equals("Titles")))
					{
						cameraRollView.ViewStyle = LogicNP.FileViewControl.ViewStyles.LargeIcons;
					}
					else
					{
						// Any value not matched above, including "Thumbnails", gives the thumbnail
						// style. In the folder list below, anything not matched gives Tile.
						cameraRollView.ViewStyle = LogicNP.FileViewControl.ViewStyles.Thumbnails;
					}
				}
				else
				{
					dg.daSettings.setSetting("lastSelectedFolderViewType", viewType);

					//Change ListView Items View
					if ((viewType.Equals("Icons")))
					{
						listViewItems.View = View.LargeIcon;
					}
					else if ((viewType.Equals("List")))
					{
						listViewItems.View = View.List;
					}
					else if ((viewType.Equals("Details")))
					{
						listViewItems.View = View.Details;
					}
					else
					{
						listViewItems.View = View.Tile;
					}
				}
			}
		}

		public void buildFolderTree()
		{
			TreeNode rootNode = null;

			if (treeFolders.InvokeRequired)
			{
				buildFolderTreeCallBack callb = new buildFolderTreeCallBack(buildFolderTree);
				this.Invoke(callb);
			}
			else
			{
				// Set before the tree is cleared and rebuilt. This method never resets it.
				dg.dontReload = true;

				treeFolders.BeginUpdate();
				treeFolders.Nodes.Clear();
				//Add First Node
				rootNode = treeFolders.Nodes.Add("0", placesSelectedNode.Text, placesSelectedNode.ImageKey, placesSelectedNode.ImageKey);
				rootNode.ContextMenuStrip = contextMenuItem;
				//Loop
				addItemsToFolderTree(0, treeFolders.Nodes[0]);
				treeFolders.EndUpdate();

				// Selection and expansion happen after EndUpdate, on the finished tree.
				treeFolders.SelectedNode = rootNode;
				if (!(rootNode.IsExpanded))
				{
					rootNode.Expand();
				}
			}
		}

		public unsafe void buildFolderItemsList(bool clearSearchFilter, double folderID)
		{
			ListViewItem itm = null;
			int i = 0;
			DataRow[] rows = null;
			string uniqueId = null;
			string name = null;
			string searchFilter = null;
			string searchText = null;
			string size = null;
			string ext = null;
			string type = null;
			ValueType bytes = null;
			double modificationTime = 0;
			string modificationDate = null;
			string itemType = null;
			object[] args = null;
			Exception errMsg = null;
			string errorNumTitle = null;
			string errorDescription = null;

			if (listViewItems.InvokeRequired)
			{
				buildFolderItemsListCallBack callb = new buildFolderItemsListCallBack(buildFolderItemsList);
				args = new object[2];
				args[0] = clearSearchFilter;
				args[1] = folderID;
				this.Invoke(callb, args);
			}
			else
			{
				try
				{
					//Sort listView by name
					listViewSorter.ColumnToSort = 0;
					listViewSorter.OrderOfSort = SortOrder.None;

					openToolStripMenuItem.Enabled = false;

					//Begin Update
					listViewItems.BeginUpdate();

					//Remove all items
					listViewItems.Items.Clear();

					// folderID is a double converted to text, so 12 gives "parentid = 12".
					searchFilter = "parentid = " + folderID;
					//Search Filter
					searchText = toolStripTextBoxSearch.Text;
					if ((clearSearchFilter))
					{
						//Clear Text
						toolStripTextBoxSearch.Clear();
						searchText = "";
					}
					// The search text is matched as a substring of name, ext or type. It is passed
					// through escapeFilterText before being placed in the quoted LIKE pattern.
					if (!(searchText.Equals("")))
					{
						searchFilter = searchFilter + "AND (name LIKE '" + Module1.escapeFilterText((Convert.ToString("%") + searchText) + "%") + "' OR ext LIKE '" + Module1.escapeFilterText((Convert.ToString("%") + searchText) + "%") + "' OR type LIKE '" + Module1.escapeFilterText((Convert.ToString("%") + searchText) + "%") + "')";
					}

					// "type DESC" orders rows by the type string, so symlink rows come before
					// folder rows, and rows of one type are ordered by name.
					rows = dg.daData.Tables["DeviceFileSystem"].Select(searchFilter, "type DESC, name ASC");
					i = 0;
					while (i < rows.Length)
					{
						uniqueId = rows[i]["id"].ToString();
						name = rows[i]["name"].ToString();
						size = rows[i]["size"].ToString();
						ext = rows[i]["ext"].ToString();
						type = rows[i]["type"].ToString();
						try
						{
							// A null or non-numeric value becomes 0, so Tag always holds a boxed
							// long.
							bytes = Convert.ToInt64(rows[i]["bytes"]);
						}
						catch (Exception)
						{
							bytes = (long)0;
						}

						// The cast requires the column to hold a double. A value of 0 means no
						// date is known.
						modificationTime = (double)rows[i]["modificationdate"];
						if (modificationTime == 0)
						{
							modificationDate = "Unknown";
						}
						else
						{
							// formatTimestamp returns a native string that is copied into a
							// managed string and must then be released with Module1.free. A null
							// result is shown as "Unknown".
							sbyte* str;
							str = Module1.formatTimestamp((long)modificationTime, true, 0);
							if ((str != null))
							{
								modificationDate = Module1.ptrToString(str);
								Module1.free((void*)str);
							}
							else
							{
								modificationDate = "Unknown";
							}
						}

						if (type.Equals("folder"))
						{
							///Icon 0 (_folder.png)
							itm = listViewItems.Items.Add(uniqueId, name, 0);
							//Add sub Columns Date And type
							itm.SubItems.Add(modificationDate);
							itm.SubItems.Add("File folder");
							// Folders and symlinks leave the size column empty. Tag still carries
							// their byte count.
							itm.SubItems.Add("");
							itm.Tag = bytes;
						}
						else if (type.Equals("symlink"))
						{
							///Icon 1 (_symlink.png)
							itm = listViewItems.Items.Add(uniqueId, name, 1);
							//Add sub Columns Date And type
							itm.SubItems.Add(modificationDate);
							itm.SubItems.Add("Symbolic link");
							itm.SubItems.Add("");
							itm.Tag = bytes;
						}
						else
						{
							if (!(ext.Equals("")))
							{
								try
								{
									itemType = dg.filesTypes.GetFileType(ext);
									// When GetFileType only echoes the extension back, for example
									// ".xyz" giving "xyz File", the type counts as unknown and the
									// generic icon 2 is used. Otherwise an icon keyed by the
									// extension is added to the image lists first, so the key
									// exists when the item is created.
									if (!(itemType.Equals(ext.Replace(".", "") + " File")))
									{
										//Add Icon To ImageLists
										addToImageLists(ext);
										///Icon Ext (.png/.bmp/whatever .ext)
										itm = listViewItems.Items.Add(uniqueId, name, ext);
									}
									else
									{
										///Icon 2 (_file.png)
										itm = listViewItems.Items.Add(uniqueId, name, 2);
									}
								}
								catch (Exception)
								{
									// The fallback label is upper-cased, for example ".xyz" gives
									// "XYZ File", unlike a name returned by GetFileType.
									itemType = ext.Replace(".", "").ToUpper() + " File";
									///Icon 2
									itm = listViewItems.Items.Add(uniqueId, name, 2);
								}
							}
							else
							{
								itemType = ext.Replace(".", "").ToUpper() + " File";
								///Icon 2
								itm = listViewItems.Items.Add(uniqueId, name, 2);
							}
							//Add sub Columns Date And type
							itm.SubItems.Add(modificationDate);
							itm.SubItems.Add(itemType);
							itm.SubItems.Add(size);
							itm.Tag = bytes;
						}
						i = i + 1;
					}

					//End Update
					listViewItems.EndUpdate();

					// The list view style is reapplied from the saved setting after every rebuild.
					changeItemsView(dg.daSettings.getSetting("lastSelectedFolderViewType").ToString());
				}
				catch (Exception errEnum)
				{
					errMsg = errEnum;
					errorNumTitle = "Error building the folder item list.";
					errorDescription = errMsg.Message;

					//End Update
					listViewItems.EndUpdate();

					dg.errorOccured(errorNumTitle, "", "buildFolderItemsList", errorDescription + ", StackTrace : " + errMsg.StackTrace, true, true);
				}
			}
		}

		public void loadCameraRollThumbnails()
		{
			// The saved camera roll view style is applied on the calling thread before the loading
			// thread starts.
			changeItemsView(dg.daSettings.getSetting("cameraRollViewType").ToString());

			// At most one thumbnail loader runs. A repeated call only reapplies the view style.
			if ((dg.daCameraRollThread != null))
			{
				if (dg.daCameraRollThread.IsAlive)
				{
					return;
				}
			}
			ThreadStart daThreadStart = new ThreadStart(loadCameraRollThumbnailsThreaded);
			dg.daCameraRollThread = new Thread(daThreadStart);
			dg.daCameraRollThread.IsBackground = true;
			dg.daCameraRollThread.Start();
		}

		public unsafe void loadCameraRollThumbnailsThreaded()
		{
			bool found = false;
			int counter;
			ManagementObjectCollection devices = null;
			int maxCounter;
			Exception exc = null;
			string errMsg;
			string errStackTrace;
			string deviceName;
			string deviceClassName;
			ManagementObjectCollection.ManagementObjectEnumerator devicesEnum = null;
			ManagementObjectSearcher objSearcher = null;
			string errTitle;
			string errDescription;

			//Start Progress Bar
			dg.daWin.startProgressBarAsMarquee();
			dg.daWin.setControls(1, "Loading Camera Roll please wait...", false);

			//Start Wait
			dg.daWin.setStatus("Loading");

			try
			{
				found = false;

				// With file view chosen in Preferences, the mount-point search is skipped and the
				// file view fallback below is used without showing a message.
				if ((bool)dg.daSettings.getSetting("cameraRollFileViewOnly") == false)
				{
					sbyte* ptrDeviceName = Module1.getDeviceName(dg.iOS.deviceHandle);
					sbyte* ptrDeviceClass = Module1.getDeviceClass(dg.iOS.deviceHandle);
					deviceName = Module1.ptrToString(ptrDeviceName);
					deviceClassName = "Apple " + Module1.ptrToString(ptrDeviceClass);
					//Find device in PnP Entity
					objSearcher = new ManagementObjectSearcher("Select DeviceID From Win32_PnPEntity WHERE Name = '" + deviceClassName.Replace("\\", "\\\\").Replace("'", "\\'") + "'");
					if ((objSearcher != null))
					{
						devices = objSearcher.Get();
					}
					//Go To Root : My Computer
					goToCameraRollDrivesFolder();
					//Get Drives
					maxCounter = 0;
					counter = cameraRollView.ItemCount;

					//Browse for volume
					for (int i = 1; i <= counter; i++)
					{
						if ((devices != null))
						{
							// A fresh enumerator is taken for every index because
							// findCameraRollMountPoint consumes it with MoveNext and never resets
							// it.
							devicesEnum = devices.GetEnumerator();
						}
						//Call Function
						found = findCameraRollMountPoint(i, deviceName, deviceClassName, devicesEnum);
						if (found)
						{
							break;
						}
						//Too many tries ?
						if (maxCounter < 30 && i == counter && found == false)
						{
							//Try Again
							i = 0;

							//Give Time
							Thread.Sleep(1000);

							//Go To Root : My Computer
							goToCameraRollDrivesFolder();
							//Get Drives
							counter = cameraRollView.ItemCount;

							maxCounter = maxCounter + 1;
						}
					}
				}
				if (found)
				{
					cameraRollWithoutThumbnails = false;
					setControls(3, "", false); //Camera Roll with thumbnails
				}
				else
				{
					//Tell user we couldn't find CameraRoll mount point ( Show FileView by default )
					if ((bool)dg.daSettings.getSetting("cameraRollFileViewOnly") == false)
					{
						dg.daWin.showMsgDialog("DiskAid is unable to load the thumbnail preview and will show simple file view instead.\n\nYou can choose to show file view by default in Preferences / Viewing.", "Camera Roll", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					//Set control to show camera roll anyway
					cameraRollWithoutThumbnails = true;
					setControls(3, "", false); //Camera Roll without thumbnails

					// The fallback lists the device's /DCIM folder through the device connection
					// instead of a mounted volume.
					if (!Module1.connectDevice(dg.iOS.deviceHandle))
					{
						//Close Wait In tabMediaBrowser, controls are shown with LayoutSuspended
						setControls(1, "", false);
						//Show Error
						dg.errorOccured("Connection failed", Module1.ptrToString(Module1.getLastErrorMessage(dg.iOS.deviceHandle)), "", "", false, false);
					}
					else
					{
						dg.iOS.selectedRootPath = "/DCIM";
						//LoadFiles
						dg.iOS.startThreadListFoldersRecursively();
					}
				}
			}
			catch (Exception errEnum)
			{
				// Both progress states are closed here. The "Connected" status below is set after
				// success and after failure.
				exc = errEnum;

				//Close Wait In tabMediaBrowser, controls are shown with LayoutSuspended
				setControls(1, "", false);

				errMsg = exc.Message;
				errStackTrace = exc.StackTrace;

				errTitle = "DiskAid cannot access camera roll";
				errDescription = errMsg;

				dg.errorOccured(errTitle, errDescription, "Access Camera Roll", errMsg + ", StackTrace : " + errStackTrace, false, false);
			}

			//Stop Wait
			dg.daWin.setStatus("Connected");
		}

		public void goToCameraRollDrivesFolder()
		{
			Exception errorMsg = null;
			goToCameraRollDrivesFolderCallBack callb = null;

			//Go To Root : My Computer
			try
			{
				if (this.InvokeRequired)
				{
					callb = new goToCameraRollDrivesFolderCallBack(goToCameraRollDrivesFolder);
					this.Invoke(callb);
				}
				else
				{
					cameraRollView.CurrentFolder = "C:\\";
					cameraRollView.SetToSpecialFolder(LogicNP.FileViewControl.SpecialFolders.MyComputer);
				}
			}
			catch (Exception errorInGetRegistration)
			{
				// Errors are reported and not rethrown, so the caller goes on to read whatever
				// items the view holds.
				errorMsg = errorInGetRegistration;
				dg.errorOccured("Error Loading Camera Roll", errorMsg.Message + " StackTrace:" + errorMsg.StackTrace, "Check Registration", errorMsg.Message + ", StackTrace : " + errorMsg.StackTrace, false, true);
			}
		}

		public bool findCameraRollMountPoint(int index, string deviceName, string deviceClass, ManagementObjectCollection.ManagementObjectEnumerator devicesEnum)
		{
			bool found = false;
			LogicNP.FileViewControl.ListItem camRollItem = null;
			RegistryKey rk = null;
			object objValue = null;
			ManagementBaseObject device = null;
			object objDevID = null;
			Exception exc = null;
			findCameraRollMountPointCallBack callb = null;
			object[] args = null;

			if (this.InvokeRequired)
			{
				callb = new findCameraRollMountPointCallBack(findCameraRollMountPoint);
				args = new object[4];
				args[0] = index;
				args[1] = deviceName;
				args[2] = deviceClass;
				args[3] = devicesEnum;
				// Invoke returns the marshalled call's result as an object, which is cast back to
				// bool.
				found = (bool)this.Invoke(callb, args);
			}
			else
			{
				try
				{
					//Browse all items in camera roll view and check if :
					//-- VolumenName is == deviceName we first find
					//-- Else try to open the registry property Device Parameters with and get the property value of Label
					camRollItem = cameraRollView.GetListItem(index);
					// An index past the end of the view gives null and means no match.
					if ((camRollItem == null))
					{
						return false;
					}
					if (camRollItem.DisplayName.Equals(deviceName) || camRollItem.DisplayName.Equals(deviceClass))
					{
						found = browseToCameraRollImageFolder(camRollItem);
						return found;
					}
					else
					{
						if ((devicesEnum == null))
						{
							return false;
						}
						// The first match wins. Each device is tried with its Device Parameters
						// "Label" value, and when that key is missing, with the device key's
						// "FriendlyName".
						while (devicesEnum.MoveNext())
						{
							device = devicesEnum.Current;
							if (device == null)
							{
								continue;
							}

							objDevID = device.GetPropertyValue("DeviceID");
							if (objDevID == null)
							{
								continue;
							}

							// The PnP DeviceID is used as a path below the Enum registry key.
							rk = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\" + objDevID.ToString() + "\\Device Parameters");
							if ((rk != null))
							{
								objValue = rk.GetValue("Label");
							}
							else
							{
								rk = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\" + objDevID.ToString());
								if ((rk != null))
								{
									objValue = rk.GetValue("FriendlyName");
								}
							}
							if (objValue == null)
							{
								continue;
							}

							// The match opens the image folder on that volume, and the result of
							// that step is returned as found.
							if (camRollItem.DisplayName.Equals(objValue.ToString()))
							{
								found = browseToCameraRollImageFolder(camRollItem);
								return found;
							}
						}
					}
				}
				catch (Exception errEnum)
				{
					exc = errEnum;
					dg.errorOccured("Error Loading Camera Roll", exc.Message + " StackTrace:" + exc.StackTrace, "Check Registration", exc.Message + ", StackTrace : " + exc.StackTrace, false, true);
				}
				found = false;
			}

			return found;
		}
	}
}
