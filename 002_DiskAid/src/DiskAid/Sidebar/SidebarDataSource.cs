/*
 * Builds the tree of SidebarItem nodes that the sidebar shows: a root with one child per connected
 * device, then optional iCloud and Shortcuts entries. The constructor does all the work in one
 * pass. Each private helper attaches one section, sometimes with subsections, under a device node,
 * chosen by the device's element-set flags. Each item's Action is bound to a show method on the
 * SidebarView passed in. The view is kept in _SidebarView only while the constructor runs, so the
 * helpers work only from inside it; afterwards the tree is read through RootItem, ShortcutsItem
 * and the udid lookup.
 */
using System;

using NORSANEX;
using NORSANEX.Helpers;
using NORSANEX.Debugging;
using NORSANEX.Traits;
using ShortcutManager = Externals.Datasets.Shortcuts.ShortcutManager;


namespace DiskAid.Sidebar
{
    /// <summary>
    /// Nothing here rebuilds the tree after construction: it reflects the devices and shortcuts
    /// found when the constructor ran.
    /// </summary>
    public class SidebarDataSource
    {
        #region Properties
        //////////////////////////////////////////////////
        public SidebarItem RootItem
        {
            // Assigned once in the constructor. Its direct children are the device items in the
            // manager's order, then iCloud if available, then Shortcuts.
            get;
            private set;
        }

        /// <summary>
        /// Only assigned inside the minimum-components branch of the constructor, so it stays null
        /// when that check fails; callers must allow for null.
        /// </summary>
        public SidebarItem ShortcutsItem
        {
            get;
            private set;
        }
        #endregion

        #region Variables
        /// <summary>
        /// Set at the start of the constructor and cleared at its end; the helpers read it to
        /// create their Action delegates. A delegate binds the view instance when it is created, so
        /// clearing this field later does not affect items already built.
        /// </summary>
        private SidebarView _SidebarView = null;
        //////////////////////////////////////////////////
        private System.Windows.Controls.ContextMenu _DeviceItemContextMenu = null;
        /// <summary>
        /// This menu and the device menu above are single instances: every iOS device item shares
        /// the same device menu object and every shortcut item shares the same shortcut menu
        /// object.
        /// </summary>
        private System.Windows.Controls.ContextMenu _ShortcutItemContextMenu = null;
        #endregion

        #region Object Life-cycle
        /// <summary>
        /// Order matters: the device manager is resolved, the root and menus are created, device
        /// nodes are filled and added, then iCloud and Shortcuts, and only then is _SidebarView
        /// cleared.
        /// </summary>
        public SidebarDataSource(SidebarView sidebarView)
        {
            // Stays null when the components check fails, which skips the whole device loop below.
            DeviceManager    sharedDeviceManager;

            // The same check is repeated further down; when it fails, RootItem ends up with no
            // children at all (no devices, no iCloud, no Shortcuts).
            if (Singleton<Externals.Helpers.iTunes>.Instance.HasMinimumComponentsToRunDiskAidInstalled()) {
                sharedDeviceManager = DeviceManager.getInstance();
                // The returned value is not used; the Devices property is enumerated afterwards
                // from this same manager.
                sharedDeviceManager.devices();
            }
            else {
                sharedDeviceManager = null;
            }
            /////
            _SidebarView = sidebarView;
            //////////
            RootItem = new SidebarItem();
            /////
            _DeviceItemContextMenu  = new DiskAid.Datasets.DeviceInfo.DeviceInfoMenuController();
            _ShortcutItemContextMenu = new SidebarShortcutMenuController();
            ///////
            if (sharedDeviceManager != null)
            {
                // Every device gets a node, even one that is neither iOS nor iPod; such a node
                // just has no section children because the helper only logs an error for it.
                foreach (var device in sharedDeviceManager.Devices)
                {
                    // Only iOS devices get the device context menu; an iPod item has ContextMenu
                    // null. This item's Action uses the sidebarView parameter directly instead of
                    // the field.
                    SidebarDeviceItem   deviceItem;
                    /////
                    deviceItem = new SidebarDeviceItem(device)
                    {
                        Level    = SidebarItem.ItemLevel.Device,
                        IconPath = device.iconPath(),
                        Label    = device.name(),
                        Action   = new Action<object>(sidebarView.ShowDeviceInfoView),
                        LocationScheme = LocationScheme.DeviceSection,
                        ContextMenu = (device.type() == Device.Type.TypeiOS) ? _DeviceItemContextMenu : null
                    };
                    /////
                    _AddElementsOfSidebarItemForDevice(deviceItem, device);
                    // Sections are attached before the device node joins the root, so the node is
                    // complete when it is added.
                    RootItem.AddChildNode<SidebarItem>(deviceItem);                        
                }
            }
            /////
            if (Singleton<Externals.Helpers.iTunes>.Instance.HasMinimumComponentsToRunDiskAidInstalled())
            {
                // Added only when the iCloud manager reports it is available, and always after
                // every device item.
                if (Singleton<Datasets.iCloud.iCloudManager>.Instance.IsAvailable)
                {
                    SidebarItem iCloudItem = new SidebarItem() {
                        Level    = SidebarItem.ItemLevel.ICloud,
                        IconPath = "SidebariCloudIcon",
                        IconPathAlt = "SidebariCloudIconAlt",
                        Label    = "iCloud",
                        Action   = new Action<object>(sidebarView.ShowiCloudView),
                        LocationScheme = LocationScheme.iCloudSection
                    };
                    // Its Action opens the iCloud view; it carries no DatasetName.
                    RootItem.AddChildNode(iCloudItem);
                }

                // The Shortcuts header has no Action of its own; only its children open a view,
                // through ShowShortcutView.
                ShortcutsItem = new SidebarItem() {
                    Level    = SidebarItem.ItemLevel.Shortcuts,
                    IconPath = "SidebarShortcutsIcon",
                    IconPathAlt = "SidebarShortcutsIconAlt",
                    Label    = L10N.Localize("SidebarShortcutsLabel"),
                    Action   = null,
                    LocationScheme = LocationScheme.ShortcutsSection
                };

                // Must run while _SidebarView is still set, because each shortcut item binds
                // ShowShortcutView through that field.
                _AddElementsOfShortcutsItem(ShortcutsItem);
                RootItem.AddChildNode(ShortcutsItem);
            }

            // From here on the private helpers cannot be called: they dereference _SidebarView to
            // build their Action delegates and would throw a NullReferenceException. Items already
            // built keep their delegates.
            _SidebarView = null;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The order of the flag checks below fixes the order of sections under the device node.
        /// For example an element set holding only the Apps and Music flags gives an Apps section
        /// followed by a Music section with its four subsections. A flag that is not set simply
        /// adds nothing.
        /// </summary>
        private void _AddElementsOfSidebarItemForDevice(
            SidebarItem sidebarItem, Device device)
        {
            // iPod devices pass here, but the FileApp helper still drops them by its own iOS
            // check.
            if (device.type() == Device.Type.TypeiOS || device.type() == Device.Type.TypeiPod)
            {
                // Cast to the ElementSet enum so HasFlag can test individual bits of the returned
                // set.
                var Elements = (Device.ElementSet)device.elementSet();

                // Called when either FileApp flag is set; the helper then picks at most one
                // FileApp entry, depending on which app is installed.
                if (Elements.HasFlag(Device.ElementSet.ElementSetFileApp) ||
                    Elements.HasFlag(Device.ElementSet.ElementSetFileAppPro)) {
                    _AddStorageFileAppSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetApps)) {
                    _AddStorageAppsSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetCameraRoll)) {
                    _AddCameraRollSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetPhotoLibrary)) {
                    _AddPhotosSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetMusic)) {
                    _AddMusicSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetVideos)) {
                    _AddVideoSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetPodcasts)) {
                    _AddPodcastSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetiTunesU)) {
                    _AddiTunesUSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetiBooks)) {
                    _AddiBooksSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetMessages)) {
                    _AddMessagesSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetPhone)) {
                    _AddPhoneSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetContacts)) {
                    _AddContactsSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetNotes)) {
                    _AddNotesSectionForSidebarItem(sidebarItem, device);
                }

                if (Elements.HasFlag(Device.ElementSet.ElementSetVoiceMemos)) {
                    _AddVoiceMemosSectionForSidebarItem(sidebarItem, device);
                }

                /////
                if (Elements.HasFlag(Device.ElementSet.ElementSetStorage))
                {
                    // Storage is checked last, so when present it is always the final section
                    // under the device.
                    _AddStorageSectionForSidebarItem(sidebarItem, device);
                }
            }
            else
            {
                // No sections are added in this case; the caller still adds the bare device node
                // to the root.
                Obbevik.Error("Device is neither an iOS nor an iPod device!\nDevice: {0}", device);
            }
        }

        /// <summary>
        /// The Apps, FileApp and Storage sections all use DatasetName "Storage"; they differ in
        /// their Action and LocationScheme.
        /// </summary>
        private void _AddStorageAppsSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            SidebarItem storageAppsItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarAppsIcon",
                Label    = L10N.Localize("BrowserVirtualFolderApps"),
                DatasetName = "Storage",
                Action   = new Action<object>(_SidebarView.ShowStorageAppsView),
                LocationScheme = LocationScheme.AppsSection
            };
            
            sidebarItem.AddChildNode(storageAppsItem);
        }

        private void _AddStorageFileAppSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Excludes iPod devices, which reach this helper through the outer iOS-or-iPod test.
            if (device.type() != Device.Type.TypeiOS) {
                return;
            }
            var iOSdevice = ((BasicObject)device).convertToType<iOSDevice>();
            var Elements = (Device.ElementSet)device.elementSet();
            
            // The Pro app wins: with both flags set and both apps installed, only the "FileApp
            // Pro" entry is added.
            if (Elements.HasFlag(Device.ElementSet.ElementSetFileAppPro) && iOSdevice.fileAppProInstalled())
            {
                SidebarItem storageFileAppItem = new SidebarItem() {
                    Level    = SidebarItem.ItemLevel.Section,
                    IconPath = "com.PrivaZa.FileAppPro",
                    Label    = "FileApp Pro",
                    DatasetName = "Storage",
                    Action   = new Action<object>(_SidebarView.ShowStorageFileAppView),
                    LocationScheme = LocationScheme.FileAppSection
                };
                
                sidebarItem.AddChildNode(storageFileAppItem);
            }
            else if (Elements.HasFlag(Device.ElementSet.ElementSetFileApp) && iOSdevice.fileAppInstalled())
            {
                // Reached only when the Pro branch did not apply; for example, Pro flag set but
                // fileAppProInstalled false, with the plain flag set and fileAppInstalled true,
                // gives the plain "FileApp" entry. When neither branch matches, nothing is added.
                SidebarItem storageFileAppItem = new SidebarItem() {
                    Level    = SidebarItem.ItemLevel.Section,
                    IconPath = "com.PrivaZa.FileAid",
                    Label    = "FileApp",
                    DatasetName = "Storage",
                    Action   = new Action<object>(_SidebarView.ShowStorageFileAppView),
                    LocationScheme = LocationScheme.FileAppSection
                };
                
                sidebarItem.AddChildNode(storageFileAppItem);
            }
        }

        private void _AddStorageSectionForSidebarItem(
        SidebarItem sidebarItem, Device device)
        {
            // Opens ShowStorageView and is labelled from the localized storage string.
            SidebarItem storageItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarStorageIcon",
                Label    = L10N.Localize("SidebarStorageSectionLabel"),
                DatasetName = "Storage",
                Action   = new Action<object>(_SidebarView.ShowStorageView),
                LocationScheme = LocationScheme.StorageSection
            };
            
            sidebarItem.AddChildNode(storageItem);
        }
        
        private void _AddMusicSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // A grouping node with no Action or DatasetName. Its four subsections, in order, are
            // Songs, Tones, Audiobooks and Playlists.
            SidebarItem musicItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarMusicIcon",
                Label    = L10N.Localize("SidebarMusicSectionLabel"),
                LocationScheme = LocationScheme.MusicAndVideoSection
            };
            // Songs and Audiobooks both open ShowMediaView; they differ only in DatasetName,
            // LocationScheme, label and icons.
            musicItem.AddChildNode(new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Subsection,
                IconPath = "SidebarSongsIcon",
                IconPathAlt = "SidebarSongsIconAlt",
                Label    = L10N.Localize("SidebarSongsLabel"),
                DatasetName = "Media",
                Action   = new Action<object>(_SidebarView.ShowMediaView),
                LocationScheme = LocationScheme.MusicDataSet
            });
            // Tones opens its own view and uses the MediaGroup scheme rather than a data-set
            // scheme.
            musicItem.AddChildNode(new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Subsection,
                IconPath = "SidebarTonesIcon",
                IconPathAlt = "SidebarTonesIconAlt",
                Label    = L10N.Localize("SidebarTonesLabel"),
                DatasetName = "Tones",
                Action   = new Action<object>(_SidebarView.ShowTonesView),
                LocationScheme = LocationScheme.MediaGroup
            });
            /////
            musicItem.AddChildrenNode(                
            new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Subsection,
                IconPath = "SidebarAudioBooksIcon",
                IconPathAlt = "SidebarAudioBooksIconAlt",
                Label    = L10N.Localize("SidebarAudioBooksLabel"),
                DatasetName = "AudioBooks",
                Action   = new Action<object>(_SidebarView.ShowMediaView),
                LocationScheme = LocationScheme.AudioBooksDataSet
            },
            new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Subsection,
                IconPath = "SidebarPlaylistIcon",
                IconPathAlt = "SidebarPlaylistIconAlt",
                Label    = L10N.Localize("ColumnHeaderPlaylist"),
                DatasetName = "Playlists",
                Action   = new Action<object>(_SidebarView.ShowPlaylistView),
                LocationScheme = LocationScheme.PlaylistDataSet
            });
            /////
            sidebarItem.AddChildNode(musicItem);
        }
        
        private void _AddVideoSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Another grouping node without an Action. All three subsections open ShowMediaView
            // and differ in DatasetName, LocationScheme, label and icons.
            SidebarItem videosItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarVideosIcon",
                Label    = L10N.Localize("SidebarVideosSectionLabel"),
                LocationScheme = LocationScheme.VideoDataSection
            };
            videosItem.AddChildrenNode(
            new SidebarItem() {
                Level     = SidebarItem.ItemLevel.Subsection,
                IconPath  = "SidebarMoviesIcon",
                IconPathAlt = "SidebarMoviesIconAlt",
                Label     = L10N.Localize("SidebarMoviesLabel"),
                DatasetName = "Movies",
                Action    = new Action<object>(_SidebarView.ShowMediaView),
                LocationScheme = LocationScheme.MoviesDataSet
            },
            new SidebarItem() {
                Level     = SidebarItem.ItemLevel.Subsection,
                IconPath  = "SidebarTVShowsIcon",
                IconPathAlt = "SidebarTVShowsIconAlt",
                Label     = L10N.Localize("SidebarTVShowsLabel"),
                DatasetName = "TVShows",
                Action    = new Action<object>(_SidebarView.ShowMediaView),
                LocationScheme = LocationScheme.TVShowsDataSet
            },
            new SidebarItem() {
                Level     = SidebarItem.ItemLevel.Subsection,
                IconPath  = "SidebarMusicVideosIcon",
                IconPathAlt = "SidebarMusicVideosIconAlt",
                Label     = L10N.Localize("SidebarMusicVideosLabel"),
                DatasetName = "MusicVideos",
                Action    = new Action<object>(_SidebarView.ShowMediaView),
                LocationScheme = LocationScheme.MusicVideoDataSet
            });
            /////
            sidebarItem.AddChildNode(videosItem);
        }

        private void _AddCameraRollSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Added directly as a section under the device, with no grouping node; AddChildrenNode
            // is given a single item here.
            sidebarItem.AddChildrenNode(
            new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarCameraRollIcon",
                Label    = L10N.Localize("SidebarCameraRollLabel"),
                DatasetName = "CameraRoll",
                Action   = new Action<object>(_SidebarView.ShowCameraRollView),
                LocationScheme = LocationScheme.CameraRollDataSet
            });
        }

        private void _AddPhotosSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Same single-section pattern as the camera roll, but opening the photo library view.
            sidebarItem.AddChildrenNode(
            new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarPhotosIcon",
                Label    = L10N.Localize("SidebarPhotosSectionLabel"),
                DatasetName = "PhotoLibrary",
                Action   = new Action<object>(_SidebarView.ShowPhotoLibraryView),
                LocationScheme = LocationScheme.PhotosDataSet
            });
        }

        private void _AddPodcastSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Podcasts reuse ShowMediaView, told apart from the other media items by DatasetName
            // "Podcasts" and its LocationScheme.
            SidebarItem podcastItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarPodcastsIcon",
                Label    = L10N.Localize("SidebarPodcastsSectionLabel"),
                DatasetName = "Podcasts",
                Action   = new Action<object>(_SidebarView.ShowMediaView),
                LocationScheme = LocationScheme.PodcastsDataSet
            };
            /////
            sidebarItem.AddChildNode(podcastItem);
        }
        
        private void _AddiTunesUSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Also opens ShowMediaView, with DatasetName "iTunesU".
            SidebarItem iTunesUItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebariTunesUIcon",
                Label    = L10N.Localize("SidebariTunesUSectionLabel"),
                DatasetName = "iTunesU",
                Action   = new Action<object>(_SidebarView.ShowMediaView),
                LocationScheme = LocationScheme.iTunesUDataSet
            };
            /////
            sidebarItem.AddChildNode(iTunesUItem);
        }

        private void _AddiBooksSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Opens the dedicated iBooks view and uses the iBooks section scheme rather than a
            // data-set scheme.
            SidebarItem iBooksItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebariBooksIcon",
                Label    = L10N.Localize("SidebariBooksSectionLabel"),
                DatasetName = "iBooks",
                Action   = new Action<object>(_SidebarView.ShowiBooksView),
                LocationScheme = LocationScheme.iBooksSection
            };
            /////
            sidebarItem.AddChildNode(iBooksItem);
        }

        private void _AddContactsSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            // Contacts, Messages, Notes and Voice Memos below follow the same single-node pattern,
            // each with its own show method, DatasetName and LocationScheme.
            SidebarItem contactsItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarContactsIcon",
                Label    = L10N.Localize("SidebarDataContactsSectionLabel"),
                DatasetName = "Contact",
                Action   = new Action<object>(_SidebarView.ShowContactsView),
                LocationScheme = LocationScheme.ContactsDataSet
            };
            /////
            sidebarItem.AddChildNode(contactsItem);
        }

        private void _AddMessagesSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            SidebarItem messagesItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarMessagesIcon",
                Label    = L10N.Localize("SidebarDataMessagesSectionLabel"),
                DatasetName = "Message",
                Action   = new Action<object>(_SidebarView.ShowMessagesView),
                LocationScheme = LocationScheme.MessagesDataSet
            };
            /////
            sidebarItem.AddChildNode(messagesItem);
        }

        private void _AddNotesSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            SidebarItem notesItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarNotesIcon",
                Label    = L10N.Localize("SidebarDataNotesSectionLabel"),
                DatasetName = "Note",
                Action   = new Action<object>(_SidebarView.ShowNotesView),
                LocationScheme = LocationScheme.NotesDataSet
            };
            /////
            sidebarItem.AddChildNode(notesItem);
        }

        private void _AddVoiceMemosSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {
            SidebarItem voiceMemosItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarVoiceMemosIcon",
                Label    = L10N.Localize("SidebarDataVoiceMemosSectionLabel"),
                DatasetName = "VoiceMemo",
                Action   = new Action<object>(_SidebarView.ShowVoiceMemosView),
                LocationScheme = LocationScheme.VoiceMemosDataSet
            };
            /////
            sidebarItem.AddChildNode(voiceMemosItem);
        }

        private void _AddPhoneSectionForSidebarItem(
            SidebarItem sidebarItem, Device device)
        {

            // A grouping node with no Action or DatasetName; its call history and voicemail
            // subsections each open their own view.
            SidebarItem phoneItem = new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Section,
                IconPath = "SidebarPhoneIcon",
                Label    = L10N.Localize("SidebarPhoneSectionLabel"),
                LocationScheme = LocationScheme.Phone
            };
            phoneItem.AddChildrenNode(
            new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Subsection,
                IconPath = "SidebarCallHistoryIcon",
                IconPathAlt="SidebarCallHistoryIconAlt",
                Label    = L10N.Localize("SidebarDataCallHistoryLabel"),
                DatasetName = "Call",
                Action   = new Action<object>(_SidebarView.ShowCallsView),
                LocationScheme = LocationScheme.CallsDataSet
            },
            new SidebarItem() {
                Level    = SidebarItem.ItemLevel.Subsection,
                IconPath = "SidebarVoiceMailsIcon",
                IconPathAlt="SidebarVoiceMailsIconAlt",
                Label    = L10N.Localize("SidebarDataVoiceMailsLabel"),
                DatasetName = "VoiceMail",
                Action   = new Action<object>(_SidebarView.ShowVoiceMailsView),
                LocationScheme = LocationScheme.VoiceMailsDataSet
            });
            /////
            sidebarItem.AddChildNode(phoneItem);
        }

        /// <summary>
        /// Adds one child per shortcut known to the shared ShortcutManager, in the order it
        /// enumerates them.
        /// </summary>
        private void _AddElementsOfShortcutsItem(SidebarItem parentItem)
        {
            // A null parent or a null shortcut list leaves the parent with no children; an empty
            // list has the same result.
            if (parentItem == null || Singleton<ShortcutManager>.Instance.Shortcuts == null) {
                return;
            }
            /////
            foreach (var shortcut in Singleton<ShortcutManager>.Instance.Shortcuts)
            {
                // Each item sits at Section level under the Shortcuts header, has no DatasetName,
                // and shares the one shortcut context menu. Its Shortcut property is a new
                // Shortcut constructed from the manager's entry.
                SidebarShortcutItem shortcutItem = new SidebarShortcutItem() {
                    Level    = SidebarItem.ItemLevel.Section,
                    IconPath = shortcut.IconPath,
                    Label    = shortcut.Name,
                    DatasetName = null,
                    Action   = new Action<object>(_SidebarView.ShowShortcutView),
                    LocationScheme = LocationScheme.ShortcutsSection,
                    Shortcut = new Externals.Datasets.Shortcuts.Shortcut(shortcut),
                    ContextMenu = _ShortcutItemContextMenu
                };
                /////
                parentItem.AddChildNode<SidebarItem>(shortcutItem);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A linear search over the root's direct children; the first device item whose owner udid
        /// matches is returned, or null when none matches.
        /// </summary>
        public SidebarDeviceItem DeviceItemForDeviceUdid(string udid)
        {
            foreach (var item in RootItem.Children)
            {
                // The type test comes first, and && stops evaluation when it fails, so the iCloud
                // and Shortcuts items never have OwnerDevice read.
                if (item is SidebarDeviceItem &&  item.OwnerDevice.udid() == udid) {
                    return item as SidebarDeviceItem;
                }
            }
            /////
            return null;
        }
        #endregion
    }
}
