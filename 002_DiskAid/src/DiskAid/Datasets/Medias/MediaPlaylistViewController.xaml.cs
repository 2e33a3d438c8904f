/*
 * Shows a device's media as two linked lists, playlists beside their tracks, both drawn from one
 * flattened list of playlist tracks. A manager object loads the data. When its update ends, that
 * list becomes the unfiltered input of a filter collection: a shared search filter drives both
 * lists, and a playlist-name criterion narrows the track list to the selected playlists. Playlist
 * selection changes and data updates end in UpdateDisplay, which reruns the filters and redraws
 * both lists through their ListViewBehavior wrappers. The constructor builds the non-visual parts
 * before the XAML load, and one-shot Initialized and Loaded handlers finish the wiring once the
 * named controls exist. Main-window commands are enabled by ValidateCommand and act on the track
 * selection, with fallbacks when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using NORSANEX;
using NORSANEX.Data;
using NORSANEX.Data.Generic;
using NORSANEX.Debugging;
using NORSANEX.Helpers;
using NORSANEX.Extensions;

using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.Dragging;
using DiskAid.Datasets.BaseClasses.ToolbarView;
using DiskAid.Datasets.Media;
using DiskAid.Datasets.Media.MediaCopyWindow;
using DiskAid.Helpers;
using DiskAid.MainWindow;
using DiskAid.QuickLook;
using DiskAid.Properties;

namespace DiskAid.Datasets.Medias
{
    /// <summary>
    /// Interaction logic for MediaPlaylistViewController.xaml
    /// </summary>
    public partial class MediaPlaylistViewController : DeviceViewController
    {
        #region Member Variables

        //TypeSelect
        private ListBoxTypeSelectListener                   _PlaylistsListBoxTypeSelectListener;
        private ListBoxTypeSelectListener                   _MediaListBoxTypeSelectListener;
        private TypeSelectListener<Page>                    _DeviceViewControllerTypeSelectListener;
        

        /// <summary>
        /// Wraps the device's media manager, which supplies the playlists and tracks, runs update
        /// requests and carries out every open and copy started from this page.
        /// </summary>
        private MediaManager                                _MediaManager;

        /// <summary>
        /// Filters that feed the two lists. Both are built on the shared search filter; the media
        /// filter also carries the playlist-selection criterion added in the constructor.
        /// </summary>
        private DataFilter<MediaTrack>                      _PlaylistDataFilter;
        private DataFilter<MediaTrack>                      _MediaDataFilter;

        /// <summary>
        /// Matches tracks by playlist name against the selected rows of the playlist list. It is
        /// set to null when no rows are selected and when the search text changes.
        /// </summary>
        private DataFilterCriteriaMatchSelection<MediaTrack>    _PlaylistSelectionMatch;
               
        private ListViewBehavior                                _PlaylistViewBehavior;
        private ListViewBehavior                                _MediaListViewBehavior;
        /// <summary>
        /// Default column set handed to the media column ordering, which restores its state from
        /// settings under the key MediaPlayListViewSong.
        /// </summary>
        private List<string>                                    _DefaultColumnIdentifiers;
        private ListViewColumnOrdering                          _MediaColumnOrdering;

        /// <summary>
        /// Sorts playlist rows by playlist name. The comparer swaps its operands for a descending
        /// direction, so "Jazz" comes before "Rock" ascending and after it descending.
        /// </summary>
        private MultiSortDescriptor<MediaTrack>             _PlaylistViewSorter     = new MultiSortDescriptor<MediaTrack>();
        public ListCollectionView                           PlaylistsCollectionView { get; set; }

        /// <summary>
        /// Sort descriptor for the track list. The constructor registers its sortable column keys
        /// with a null second argument.
        /// </summary>
        private MultiSortDescriptor<MediaTrack>             _MediaListViewSorter    = new MultiSortDescriptor<MediaTrack>();
        public ListCollectionView                           MediaCollectionView { get; set; }

        #endregion

        #region Initializers
        /// <summary>
        /// Creates the manager, filters, sorters, menu and toolbar only outside the designer. It
        /// then hooks one-shot Initialized and Loaded handlers before loading the XAML.
        /// </summary>
        public MediaPlaylistViewController(Device device) : base(device)
        {
            // In design mode none of these members are created, so the designer renders the XAML
            // without touching a device.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                //Setting up the MediaManager
                _MediaManager = new MediaManager(Device.mediaManager());
                // Registers this controller with the manager as its delegate.
                _MediaManager.addDelegate(this);

                //Creating data filters
                _PlaylistDataFilter = new DataFilter<MediaTrack>(_SearchDataFilter, (o) => o.Playlist.Name);
                _MediaDataFilter    = new DataFilter<MediaTrack>(_SearchDataFilter);

                // The criterion compares each track's playlist name with those of the objects
                // later placed in SelectedObjectsToTest.
                _PlaylistSelectionMatch     = new DataFilterCriteriaMatchSelection<MediaTrack>((o) => o.Playlist.Name);

                // GetDefaultView returns the view WPF shares for each filtered collection. The
                // as-cast yields null if that view is not a ListCollectionView.
                PlaylistsCollectionView = CollectionViewSource.GetDefaultView(_PlaylistDataFilter.FilteredData) as ListCollectionView;
                MediaCollectionView     = CollectionViewSource.GetDefaultView(_MediaDataFilter.FilteredData) as ListCollectionView;

                // Only the media filter gets the playlist criterion, so selecting playlists
                // narrows the track list but never the playlist list itself.
                _MediaDataFilter.AddFilterCriteria(_PlaylistSelectionMatch);

                // Registering both filters lets UpdateDataFilters rerun them together on the same
                // unfiltered track list.
                _DataFilterCollection.AddDataFilter(_PlaylistDataFilter);
                _DataFilterCollection.AddDataFilter(_MediaDataFilter);

                //Setting up the sorters
                _PlaylistViewSorter.AddDescriptor("PlaylistName", (t1, t2, descriptor) => descriptor.Direction == ListSortDirection.Ascending ? t1.Playlist.Name.CompareTo(t2.Playlist.Name) : t2.Playlist.Name.CompareTo(t1.Playlist.Name), ListSortDirection.Ascending);
                // The listed keys become the sortable columns of the track list.
                _MediaListViewSorter.AddDefaultDescriptor
                (
                    new string[] { "PhysicalOrder", "Title", "Artist", "Album", "Genre", "Length", "Rating", "Comment", "Composer", "TimeAdded", "Bpm", "SkipCount", "LastSkipped", "TimePlayed", "PlayCount", "DiscNumber", "TrackNumber" }, 
                    null
                ); 

                //Setting up the Column Ordering Class
                _DefaultColumnIdentifiers = new List<string>() { "ColumnHeaderStatus", "ColumnHeaderKindImage", "PhysicalOrder", "Title", "Length", "Artist", "Album", "Genre", "Rating", "PlayCount", "TimeAdded" };

                //Creating the Actions menu
                ActionsMenuController = new MediaMenuController();

                //Creating the toolbar view
                _CreateToolbarView();
            }

            // Both Initialized handlers must be attached before InitializeComponent, because
            // loading the XAML raises Initialized. They use named elements that exist only after
            // that load.
            this.Initialized    += _MediaPlaylistViewController_OnInitialized;
            this.Initialized    += _MediaPlaylistViewController_Initialize_TypeSelect;

            // Loaded comes after the visual tree and templates are built, which the handler needs
            // in order to find the list's scroll presenter.
            this.Loaded         += _MediaPlaylistViewController_OnLodoaded;

            //Loading the XML
            InitializeComponent();
        }

        /// <summary>
        /// Wraps both lists in ListViewBehavior with their views and sorters, and wires drag,
        /// column ordering, double-click and default focus. It then detaches itself, so it runs
        /// once.
        /// </summary>
        private void    _MediaPlaylistViewController_OnInitialized(Object sender, EventArgs e)
        {
            // Every selection change in the playlist list reruns the playlist narrowing through
            // _SetSelectedPlaylists.
            _PlaylistViewBehavior = new ListViewBehavior(_PlaylistsView, PlaylistsCollectionView, _PlaylistViewSorter)
            {
                SelectionChanged = this._PlaylistView_OnSelectionChanged
            };
            // The track list may be left with nothing selected. Its selection changes only update
            // the status text.
            _MediaListViewBehavior = new ListViewBehavior(_MediaListView, MediaCollectionView, _MediaListViewSorter)
            {
                SelectionChanged    = this._MediaView_OnSelectionChanged,
                AllowsEmptySelection= true
            };
            // A drag from the playlist list ignores which rows are dragged. It takes every track
            // that currently passes the media filter: the tracks of the selected playlists that
            // also match the search.
            _PlaylistsView.StartDragAction = (ListBox listView) =>
            {
                // Copying the filtered data into a new list keeps later filtering from changing
                // what the drop copies.
                List<MediaTrack>         selectedItems  = new List<MediaTrack>(_MediaDataFilter.FilteredData);

                // An empty filtered list starts no drag.
                if (selectedItems.Count == 0)
                    return;

                // The actual copy runs only once a drop supplies a path, through the callback
                // handed to StartDrag.
                DatasetCopyHelper.StartDrag(_PlaylistsView, new DraggedIcon() { ImageNamed = "SidebarMusicIcon", ItemsCount = (uint) selectedItems.Count, }, (path) => _MediaManager.CopyItemsASyncToPath(selectedItems, path, true, true), DragDropEffects.Copy);
            };
            _MediaListView.StartDragAction = (ListBox listView) =>
            {
                // A drag from the track list copies just the selected tracks. With no selection,
                // nothing is dragged.
                List<MediaTrack> selectedItems = _MediaListView.SelectedItems.ToList<MediaTrack>();

                if (selectedItems.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(_MediaListView, new DraggedIcon() { ImageNamed = "SidebarMusicIcon", ItemsCount = (uint) selectedItems.Count }, (path) => _MediaManager.CopyItemsASyncToPath(selectedItems, path, true, true), DragDropEffects.Copy);
            };

            //Configuring the Category View
            _MediaColumnOrdering = new ListViewColumnOrdering(_MediaListView, "MediaPlayListViewSong", _DefaultColumnIdentifiers);
            // Restores the saved column layout of the track list before the page is shown.
            _MediaColumnOrdering.RestoreFromSettings();

            //Special stuff for the ClickListView
            _MediaListView.DoubleClickAction = (ListBox listView, ListBoxItem item) =>
            {
                // A double-click behaves like the Open command. Passing null is harmless because
                // Open never reads its argument.
                PerformDoubleAction(null);
            };

            // Keyboard focus starts in the playlist list.
            DefaultFocusedElement = _PlaylistsView;

            this.Initialized    -= _MediaPlaylistViewController_OnInitialized;
        }

        /// <summary>
        /// Asks the manager for its first data update and attaches a context menu to the track
        /// list's content area, then detaches itself.
        /// </summary>
        private void    _MediaPlaylistViewController_OnLodoaded(Object sender, RoutedEventArgs e)
        {
            _MediaManager.PerformUpdateRequest();

            // The presenter is looked up by its template part name among the list's visual
            // children. If the template has none, no menu is attached.
            ScrollContentPresenter contentPresenter = this._MediaListView.GetVisualChildOfType<ScrollContentPresenter>((o) => o.Name == "PART_ScrollContentPresenter");

            if (contentPresenter != null)
                contentPresenter.ContextMenu = new MediaMenuController();

            this.Loaded -= _MediaPlaylistViewController_OnLodoaded;
        }

        #endregion

        #region Command behavior
        /// <summary>
        /// Returns false for every command while the manager is updating, and for any command not
        /// listed. Otherwise each command follows its own rule: the menu copy commands need
        /// displayed tracks, while their context-menu forms need a selection.
        /// </summary>
        public override Boolean ValidateCommand (RoutedCommand command)
        {
            // The base class runs its own checks, but its return value does not affect this
            // method's result.
            base.ValidateCommand(command);

            //If an update is performing, no command available
            if (_MediaManager.CurrentUpdateStatus == Externals.Datasets.BaseClasses.DatasetManager.UpdateStatus.Updating)
                return false;

            // Search is enabled only when data has loaded; null or empty unfiltered data disables
            // it.
            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName])
                return _DataFilterCollection.UnfilteredData != null && _DataFilterCollection.UnfilteredData.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.OpenWithCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName])
                return _MediaDataFilter.FilteredData.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.MediaCopyToiTunesCommandName])
                return _MediaDataFilter.FilteredData.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.MediaCopyToFolderCommandName])
                return _MediaDataFilter.FilteredData.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName])
                return _MediaManager.Tracks.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenWithCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuMediaCopyToiTunesCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuMediaCopyToFolderCommandName])
                return _MediaListView.SelectedItems.Count > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowMediaOptionsCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ToggleMediaColumnVisibilityCommandName])
                return true;

            // Any command not matched above stays disabled.
            return false;
        }

        public override void PerformDoubleAction (ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        /// <summary>
        /// Hides the interaction screen and clears any pending clipboard copy prepared by Copy
        /// before asking the manager to reload.
        /// </summary>
        public override void RefreshContentData (ExecutedRoutedEventArgs sender)
        {
            HideUserInteractionScreenView();

            DatasetCopyHelper.ClearClipboardCopyInfo();

            _MediaManager.RefreshContentData(sender);
        }

        public override void Open (ExecutedRoutedEventArgs sender)
        {
            // An empty view has no track to open.
            if (this.MediaCollectionView.Count == 0)
                return;

            Operation operation;

            // With no selection, the first track in the view's current sort and filter order is
            // opened; otherwise all selected tracks open together. For example, a list sorted by
            // Title with nothing selected opens the alphabetically first title.
            if (this._MediaListView.SelectedItems.Count == 0)
                operation = _MediaManager.OpenASync(this.MediaCollectionView.GetItemAt(0) as MediaTrack);
            else
                operation = _MediaManager.OpenMultipleASync(this._MediaListView.SelectedItems.ToList<MediaTrack>());

            // The operation returned by the manager is handed to the preview helper, which shows
            // its panel for that operation.
            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        public override void OpenWith (ExecutedRoutedEventArgs sender)
        {
            // Open runs first, so the open-with step follows the operation Open started.
            Open(sender);
            Singleton<QuickLookHelper>.Instance.ShowOpenWithForOpenOperation();
        }

        /// <summary>
        /// Opens the modal copy page for the selected tracks, or for every displayed track when
        /// nothing is selected.
        /// </summary>
        public override void CopyToComputer (ExecutedRoutedEventArgs sender)
        {
            List<MediaTrack> toCopy;

            // Items holds the tracks the list displays. Without a selection, the copy covers the
            // current playlist and search result, not the whole device.
            if (this._MediaListView.SelectedItems.Count > 0)
                toCopy = this._MediaListView.SelectedItems.ToList<MediaTrack>();
            else
                toCopy = this._MediaListView.Items.ToList<MediaTrack>();

            MainWindowContainer mc = Application.Current.MainWindow as MainWindowContainer;
            MediaCopyPageController mcc = new MediaCopyPageController(this.Device, this._MediaManager, toCopy);

            // The page starts from the stored copy type. With a non-empty list the Library flag
            // is cleared and Selection is set, so only the passed tracks are copied. An empty list
            // leaves the stored choice unchanged.
            if (toCopy.Count > 0)
            {
                mcc.MediaCopyType     &= ~Settings.PreferenceMediaCopyType.Library;
                mcc.MediaCopyType     |= Settings.PreferenceMediaCopyType.Selection;
            }

            // The page's end action reloads the device content through RefreshContentData.
            mcc.ITunesCopyEndAction = () => RefreshContentData(null);

            mc.WindowController.ShowModalView(mcc);
        }

        /// <summary>
        /// Works like CopyToComputer, but the page's destination is preset to the iTunes value of
        /// the destination setting.
        /// </summary>
        public override void MediaCopyToiTunes (ExecutedRoutedEventArgs sender)
        {
            List<MediaTrack> toCopy;

            if (this._MediaListView.SelectedItems.Count > 0)
                toCopy = this._MediaListView.SelectedItems.ToList<MediaTrack>();
            else
                toCopy = this._MediaListView.Items.ToList<MediaTrack>();

            MainWindowContainer mc = Application.Current.MainWindow as MainWindowContainer;
            MediaCopyPageController mcc = new MediaCopyPageController(this.Device, this._MediaManager, toCopy);

            mcc.MediaCopyDestionation = Settings.PreferenceMediaCopyDestination.iTunes;

            // As in CopyToComputer, a non-empty list forces Selection mode and clears Library.
            if (toCopy.Count > 0)
            {
                mcc.MediaCopyType     &= ~Settings.PreferenceMediaCopyType.Library;
                mcc.MediaCopyType     |= Settings.PreferenceMediaCopyType.Selection;
            }

            mcc.ITunesCopyEndAction = () => RefreshContentData(null);

            mc.WindowController.ShowModalView(mcc);
        }

        /// <summary>
        /// Works like CopyToComputer, but the page's destination is preset to Folder.
        /// </summary>
        public override void MediaCopyToFolder (ExecutedRoutedEventArgs sender)
        {
            List<MediaTrack> toCopy;

            if (this._MediaListView.SelectedItems.Count > 0)
                toCopy = this._MediaListView.SelectedItems.ToList<MediaTrack>();
            else
                toCopy = this._MediaListView.Items.ToList<MediaTrack>();

            MainWindowContainer mc = Application.Current.MainWindow as MainWindowContainer;
            MediaCopyPageController mcc = new MediaCopyPageController(this.Device, this._MediaManager, toCopy);

            mcc.MediaCopyDestionation = Settings.PreferenceMediaCopyDestination.Folder;

            if (toCopy.Count > 0)
            {
                mcc.MediaCopyType     &= ~Settings.PreferenceMediaCopyType.Library;
                mcc.MediaCopyType     |= Settings.PreferenceMediaCopyType.Selection;
            }

            mcc.ITunesCopyEndAction = () => RefreshContentData(null);

            mc.WindowController.ShowModalView(mcc);
        }

        /// <summary>
        /// With no selection, every displayed track is selected first, so the clipboard copy
        /// matches the visible selection.
        /// </summary>
        public override void Copy (ExecutedRoutedEventArgs sender)
        {
            if (this._MediaListView.SelectedItems.Count == 0)
                this._MediaListView.SelectAll();

            List<MediaTrack> selectedItems = this._MediaListView.SelectedItems.ToList<MediaTrack>();

            // Only a callback is stored. The tracks are copied when the clipboard helper later
            // supplies a target path.
            DatasetCopyHelper.CopyToClipboard(this, (path) => _MediaManager.CopyItemsASyncToPath(selectedItems, path, true, true));
        }

        public override void SelectAll (ExecutedRoutedEventArgs sender)
        {
            _MediaListView.SelectAll();
        }


        /// <summary>
        /// The context-menu commands forward to the matching menu commands; only their enabling
        /// rules in ValidateCommand differ.
        /// </summary>
        public override void ContextMenuOpen (ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }
        public override void ContextMenuOpenWith (ExecutedRoutedEventArgs sender)
        {
            OpenWith(sender);
        }

        public override void ContextMenuCopyToComputer (ExecutedRoutedEventArgs sender)
        {
            CopyToComputer(sender);
        }
        public override void ContextMenuMediaCopyToiTunes (ExecutedRoutedEventArgs sender)
        {
            MediaCopyToiTunes(sender);
        }
        public override void ContextMenuMediaCopyToFolder (ExecutedRoutedEventArgs sender)
        {
            MediaCopyToFolder(sender);
        }

        /// <summary>
        /// Returns an empty list when the track list is empty, the view's first track when nothing
        /// is selected, and the selected tracks otherwise.
        /// </summary>
        private List<MediaTrack> _GetSelectedItemsForMediaCopy()
        {
            if (_MediaListView.Items.Count == 0)
                return new List<MediaTrack>();

            if (this._MediaListView.SelectedItems.Count == 0)
                return new List<MediaTrack> { MediaCollectionView.GetItemAt(0) as MediaTrack };
            else
                return this._MediaListView.SelectedItems.ToList<MediaTrack>();
        }

        #endregion

        #region Display Options Section
        /// <summary>
        /// The command parameter must be a menu item whose Tag holds a column identifier; any other
        /// parameter is ignored.
        /// </summary>
        public override void    ToggleMediaColumnVisibility (ExecutedRoutedEventArgs e)
        {
            MenuItem mItem = e.Parameter as MenuItem;

            if (mItem == null)
                return;

            // The item's checked state decides whether the column is added or removed.
            if (mItem.IsChecked)
                _MediaColumnOrdering.AddColumnWithIdentifier(mItem.Tag as String);
            else
                _MediaColumnOrdering.RemoveColumnWithIdentifier(mItem.Tag as String);

            // Column widths are recomputed after each change, so they reflect the new column set.
            _MediaListViewBehavior.UpdateColumnWidths();
        }

        #endregion

        #region Searchable Dataset Section
        /// <summary>
        /// Applies the search box text to the shared search criterion, then resets both lists to
        /// show the full result.
        /// </summary>
        public void    SearchTextDidChange (Object sender)
        {
            TextBox textBox = sender as TextBox;

            if (textBox == null)
            {
                NORSANEX.Debugging.Obbevik.Warning ("Sender is not a TextBox...");
                return;
            }

            this._SearchDataFilterCriteria.ValueToTest  = textBox.Text;
            // An empty box disables the search criteria, so clearing the box turns search
            // filtering off.
            this._SearchDataFilter.FilterCriteriasEnabled = textBox.Text != "";

            // The playlist criterion is cleared before filtering, so the new results are not
            // narrowed by the old playlist selection.
            _PlaylistSelectionMatch.SelectedObjectsToTest = null;

            _DataFilterCollection.UpdateDataFilters();

            // After filtering, every playlist row is selected and the track selection is cleared;
            // then both lists redraw.
            _PlaylistViewBehavior.SelectAll();
            _MediaListViewBehavior.ResetSelection();

            _PlaylistViewBehavior.RefreshDisplay();
            _MediaListViewBehavior.RefreshDisplay();
        }
        #endregion

        #region Behavior
        private void _PlaylistView_OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            _SetSelectedPlaylists();
        }

        private void _MediaView_OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            _UpdateStatusText();
        }

        /// <summary>
        /// Narrows the track list to the selected playlist rows. Selecting rows for two playlists
        /// passes the tracks whose playlist name matches either one; selecting none sets the
        /// criterion to null.
        /// </summary>
        private void    _SetSelectedPlaylists ()
        {
            List<MediaTrack> selectedItems = _PlaylistsView.SelectedItems.ToList<MediaTrack>();

            _PlaylistSelectionMatch.SelectedObjectsToTest = (selectedItems.Count == 0 ? null : selectedItems);

            _MediaListViewBehavior.ResetSelection();

            // The playlist behavior stays frozen while UpdateDisplay runs, since UpdateDisplay
            // calls its RefreshDisplay. The flag is lowered again right after.
            _PlaylistViewBehavior.FreezedRefresh = true;

            UpdateDisplay();

            _PlaylistViewBehavior.FreezedRefresh = false;
        }
        /// <summary>
        /// Fills the localized status line. With 3 tracks selected out of 42 displayed,
        /// nbSelectedItems becomes "3" and nbDisplayedItems becomes "42".
        /// </summary>
        private void    _UpdateStatusText ()
        {
            WindowStatusText = L10N.Localize
            (
                "MainWindowStatusBarSelectedItemText",
                new Dictionary<String, String>()
                {
                    { "nbSelectedItems", _MediaListView.SelectedItems.Count.ToString() },
                    { "nbDisplayedItems", this._MediaListView.Items.Count.ToString() }
                }
            );
        }

        #endregion

        #region Others
        /// <summary>
        /// Typing in the playlist list jumps by playlist name, and typing in the track list jumps
        /// by title. Typing on the page itself is forwarded to the playlist list's listener. The
        /// handler then detaches, so it runs once.
        /// </summary>
        private void     _MediaPlaylistViewController_Initialize_TypeSelect (Object sender, EventArgs e)
        {
            _PlaylistsListBoxTypeSelectListener = new ListBoxTypeSelectListener<MediaTrack>(_PlaylistsView)
            {
                ItemValueGetter = (MediaTrack item) => new String[] { item.Playlist.Name },
            };

            _MediaListBoxTypeSelectListener = new ListBoxTypeSelectListener<MediaTrack>(_MediaListView)
            {
                ItemValueGetter = (MediaTrack item) => new String[] { item.Title }
            };

            _DeviceViewControllerTypeSelectListener = new TypeSelectListener<Page>(this)
            {
                ForewardEventSelector = (TypeSelectListener listener) => _PlaylistsListBoxTypeSelectListener,
            };

            this.Initialized -= _MediaPlaylistViewController_Initialize_TypeSelect;
        }

        /// <summary>
        /// Flattens the tracks of all playlists into one list, in playlist order. A track listed in
        /// two playlists is added once for each, and no playlists give an empty list.
        /// </summary>
        private List<MediaTrack>      _UnfilteredMediaListFromPlaylists ()
        {
            List<MediaTrack>      tmpMediaTrack   = new List<MediaTrack> ();

            foreach (MediaPlaylist tmpMediaPlaylist in _MediaManager.Playlists)
                foreach (MediaTrack track in tmpMediaPlaylist.Tracks)
                    tmpMediaTrack.Add(track);

            return tmpMediaTrack;
        }

        #endregion

        #region MainWindowDisplayables
        /// <summary>
        /// Nothing needs preparing before this page is displayed.
        /// </summary>
        public override void    WillBeDisplayedByMainWindowController ()
        {
        }

        public override void    HasBeenDisplayedByMainWindowController ()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        /// <summary>
        /// The flattened playlist tracks become the unfiltered data for both filters. The display
        /// is then rebuilt and the progress indicator hidden.
        /// </summary>
        public override void    DatasetManagerUpdateDidEnd (Externals.Datasets.BaseClasses.DatasetManager datasetManager, NORSANEX.Notification notification)
        {
            _DataFilterCollection.UnfilteredData    = _UnfilteredMediaListFromPlaylists();

            UpdateDisplay();
            HideProgressIndicatorHudView(null);
        }

        /// <summary>
        /// Pushes the current search text back to the main window, reruns the filters, redraws both
        /// lists and updates the status text. The as-cast passes null if the criterion's value is
        /// not a string.
        /// </summary>
        public override void    UpdateDisplay ()
        {
            MainWindowController.SetSearchString(_SearchDataFilterCriteria.ValueToTest as String);

            _DataFilterCollection.UpdateDataFilters();

            _PlaylistViewBehavior.RefreshDisplay();
            _MediaListViewBehavior.RefreshDisplay();

            _UpdateStatusText();
        }

        /// <summary>
        /// Returns false for a null identifier, and true only when the identifier is among the
        /// columns currently shown.
        /// </summary>
        public Boolean              IsColumnVisibleForCurrentMediaKind (String columnIdentifier)
        {
            if (columnIdentifier != null && _MediaColumnOrdering.CurrentColumnIdentifiers.Contains(columnIdentifier) == true)
                return true;
            return false;
        }

        /// <summary>
        /// The constructor calls this once; a second call only warns and returns, so the toolbar is
        /// never rebuilt.
        /// </summary>
        protected override void _CreateToolbarView ()
        {
            if (ToolbarViewController != null)
            {
                Obbevik.Warning ("The toolbar view has already been created...");
                return;
            }
            ToolbarViewController = new ToolbarViewController();
            // Adds two toolbar buttons, each tied to the main window's command of the same name:
            // one for the iTunes copy and one for the folder copy.
            ToolbarViewController.AddButton("MediaMenuCopyToiTunes", "ToolbarViewExportToiTunes", MainWindowController.MediaCopyToiTunesCommandName);
            ToolbarViewController.AddButton("MediaMenuCopyToFolder", "ToolbarViewExportToFolder", MainWindowController.MediaCopyToFolderCommandName);
        }
        #endregion
    }
}
