using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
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
using DiskAid.Datasets.Media.MediaCopyWindow;
using DiskAid.Helpers;
using DiskAid.MainWindow;
using DiskAid.Properties;
using DiskAid.QuickLook;
using DiskAid.Sidebar;

using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;

namespace DiskAid.Datasets.Medias
{
    /// <summary>
    /// Interaction logic for MediaViewController.xaml: the tracks of one media kind of a device
    /// (songs, audiobooks, movies, TV shows, music videos, podcasts or iTunes U), the kind of the
    /// sidebar item selected. Each kind keeps its own visible columns.
    /// </summary>
    public partial class MediaViewController : DeviceViewController
    {
        #region Media kinds

        /// <summary>
        /// The track kinds listed for each media location of the sidebar.
        /// </summary>
        private static readonly Dictionary<string, MediaTrack.Kind> _KindsForLocationScheme = new Dictionary<string, MediaTrack.Kind>
        {
            { NORSANEX.LocationScheme.MusicDataSet,      MediaTrack.Kind.KindSong },
            { NORSANEX.LocationScheme.AudioBooksDataSet, MediaTrack.Kind.KindAudioBook | MediaTrack.Kind.KindBook },
            { NORSANEX.LocationScheme.MoviesDataSet,     MediaTrack.Kind.KindMovie },
            { NORSANEX.LocationScheme.TVShowsDataSet,    MediaTrack.Kind.KindTVShow },
            { NORSANEX.LocationScheme.MusicVideoDataSet, MediaTrack.Kind.KindMusicVideo },
            { NORSANEX.LocationScheme.PodcastsDataSet,   MediaTrack.Kind.KindPodcast },
            { NORSANEX.LocationScheme.iTunesUDataSet,    MediaTrack.Kind.KindiTunesU }
        };

        /// <summary>
        /// The columns shown at first for each location, before the user changes them.
        /// </summary>
        private static List<string> _DefaultColumnIdentifiersForLocationScheme(string locationScheme)
        {
            if (locationScheme == NORSANEX.LocationScheme.MusicDataSet || locationScheme == NORSANEX.LocationScheme.MusicVideoDataSet)
                return new List<string> { "ColumnHeaderStatus", "ColumnHeaderKindImage", "Title", "Length", "Artist", "Album", "Genre", "Rating", "PlayCount" };

            if (locationScheme == NORSANEX.LocationScheme.MoviesDataSet || locationScheme == NORSANEX.LocationScheme.TVShowsDataSet)
                return new List<string> { "ColumnHeaderStatus", "ColumnHeaderKindImage", "Title", "Length", "Genre", "TimeAdded" };

            return new List<string> { "ColumnHeaderStatus", "ColumnHeaderKindImage", "Title", "Length", "Artist", "Album", "TimeAdded" };
        }

        #endregion

        #region Properties

        public ListCollectionView MediaCollectionView { get; private set; }

        /// <summary>
        /// The sidebar location whose tracks are listed; the songs until another one is chosen.
        /// </summary>
        public string MediaLocationScheme { get; private set; }

        #endregion

        #region Variables

        private MediaManager _MediaManager;

        private DataFilter<MediaTrack> _MediaDataFilter;

        private MultiSortDescriptor<MediaTrack> _MediaListViewSorter = new MultiSortDescriptor<MediaTrack>();

        private ListViewBehavior _MediaListViewBehavior;

        /// <summary>
        /// One column ordering per media location, all over the same list view; the version
        /// selector tells them which one the user is changing.
        /// </summary>
        private Dictionary<string, ListViewColumnOrdering> _MediaColumnOrderings = new Dictionary<string, ListViewColumnOrdering>();

        private ListBoxTypeSelectListener _MediaListBoxTypeSelectListener;
        private TypeSelectListener<Page> _DeviceViewControllerTypeSelectListener;

        #endregion

        #region Initializers

        public MediaViewController(Device device) : base(device)
        {
            MediaLocationScheme = NORSANEX.LocationScheme.MusicDataSet;

            // In the designer there is no device, so the manager, filter and views are skipped.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _MediaManager = new MediaManager(Device.mediaManager());
                _MediaManager.addDelegate(this);

                _MediaDataFilter = new DataFilter<MediaTrack>(_SearchDataFilter);
                _DataFilterCollection.AddDataFilter(_MediaDataFilter);

                _MediaListViewSorter.AddDefaultDescriptor
                (
                    new string[] { "PhysicalOrder", "Title", "Artist", "Album", "Genre", "Length", "Rating", "Comment", "Composer", "TimeAdded", "Bpm", "SkipCount", "LastSkipped", "TimePlayed", "PlayCount", "DiscNumber", "TrackNumber" },
                    null
                );

                MediaCollectionView = CollectionViewSource.GetDefaultView(_MediaDataFilter.FilteredData) as ListCollectionView;

                ActionsMenuController = new MediaMenuController();

                _CreateToolbarView();
            }

            // Attached before InitializeComponent, which raises Initialized once the list exists.
            Initialized += _MediaViewController_OnInitialized;
            Initialized += _MediaViewController_Initialize_TypeSelect;
            Loaded += _MediaViewController_OnLoaded;

            InitializeComponent();
        }

        private void _MediaViewController_OnInitialized(object sender, EventArgs e)
        {
            _MediaListViewBehavior = new ListViewBehavior(_MediaListView, MediaCollectionView, _MediaListViewSorter)
            {
                AllowsEmptySelection = true,
                SelectionChanged = _MediaListView_OnSelectionChanged
            };

            // Every ordering is made before any of them removes columns, so each one knows them
            // all.
            foreach (string locationScheme in _KindsForLocationScheme.Keys)
            {
                _MediaColumnOrderings[locationScheme] = new ListViewColumnOrdering(_MediaListView, "MediaView" + locationScheme, _DefaultColumnIdentifiersForLocationScheme(locationScheme));
            }
            ListViewColumnOrdering.SetVersionSelector(_MediaListView, listView => "MediaView" + MediaLocationScheme);
            _MediaColumnOrderings[MediaLocationScheme].RestoreFromSettings();

            // The tracks selected when the drag starts are the ones copied on drop.
            _MediaListView.StartDragAction = listView =>
            {
                List<MediaTrack> selectedItems = _MediaListView.SelectedItems.ToList<MediaTrack>();
                if (selectedItems.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(_MediaListView, new DraggedIcon { ImageNamed = "SidebarMusicIcon", ItemsCount = (uint)selectedItems.Count }, path => _MediaManager.CopyItemsASyncToPath(selectedItems, path, true, true), DragDropEffects.Copy);
            };

            _MediaListView.DoubleClickAction = (listView, item) => PerformDoubleAction(null);

            DefaultFocusedElement = _MediaListView;

            Initialized -= _MediaViewController_OnInitialized;
        }

        private void _MediaViewController_Initialize_TypeSelect(object sender, EventArgs e)
        {
            _MediaListBoxTypeSelectListener = new ListBoxTypeSelectListener<MediaTrack>(_MediaListView)
            {
                ItemValueGetter = (MediaTrack item) => new String[] { item.Title }
            };

            _DeviceViewControllerTypeSelectListener = new TypeSelectListener<Page>(this)
            {
                ForewardEventSelector = (TypeSelectListener listener) => _MediaListBoxTypeSelectListener
            };

            Initialized -= _MediaViewController_Initialize_TypeSelect;
        }

        /// <summary>
        /// The tracks are read from the device on the first load only; later loads keep them until
        /// a refresh.
        /// </summary>
        private void _MediaViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            _MediaManager.PerformUpdateRequest();

            // Right-clicking the empty area below the rows still offers the media actions.
            ScrollContentPresenter contentPresenter = _MediaListView.GetVisualChildOfType<ScrollContentPresenter>((o) => o.Name == "PART_ScrollContentPresenter");
            if (contentPresenter != null)
                contentPresenter.ContextMenu = new MediaMenuController();

            Loaded -= _MediaViewController_OnLoaded;
        }

        #endregion

        #region Command behavior

        /// <summary>
        /// While the manager is updating, every command is disabled.
        /// </summary>
        public override Boolean ValidateCommand(RoutedCommand command)
        {
            base.ValidateCommand(command);

            if (_MediaManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.Updating)
                return false;

            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName])
                return _DataFilterCollection.UnfilteredData != null && _DataFilterCollection.UnfilteredData.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ShowMediaOptionsCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ToggleMediaColumnVisibilityCommandName])
                return true;

            if (command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.MediaCopyToiTunesCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.MediaCopyToFolderCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName])
                return _MediaDataFilter.FilteredData.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuMediaCopyToiTunesCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuMediaCopyToFolderCommandName])
                return _MediaListView.SelectedItems.Count > 0;

            return false;
        }

        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        public override void RefreshContentData(ExecutedRoutedEventArgs sender)
        {
            HideUserInteractionScreenView();
            DatasetCopyHelper.ClearClipboardCopyInfo();

            _MediaManager.RefreshContentData(sender);
        }

        /// <summary>
        /// With nothing selected, the first track in the current sort order is opened.
        /// </summary>
        public override void Open(ExecutedRoutedEventArgs sender)
        {
            if (MediaCollectionView.Count == 0)
                return;

            Operation operation;

            if (_MediaListView.SelectedItems.Count == 0)
                operation = _MediaManager.OpenASync(MediaCollectionView.GetItemAt(0) as MediaTrack);
            else
                operation = _MediaManager.OpenMultipleASync(_MediaListView.SelectedItems.ToList<MediaTrack>());

            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            _ShowMediaCopyPage(null);
        }

        public override void MediaCopyToiTunes(ExecutedRoutedEventArgs sender)
        {
            _ShowMediaCopyPage(Settings.PreferenceMediaCopyDestination.iTunes);
        }

        public override void MediaCopyToFolder(ExecutedRoutedEventArgs sender)
        {
            _ShowMediaCopyPage(Settings.PreferenceMediaCopyDestination.Folder);
        }

        /// <summary>
        /// Opens the media copy pages over the window: the selected tracks when there are some,
        /// otherwise the library kinds the user picks. A null destination keeps the stored one.
        /// </summary>
        private void _ShowMediaCopyPage(Settings.PreferenceMediaCopyDestination? destination)
        {
            List<MediaTrack> selectedItems = _MediaListView.SelectedItems.ToList<MediaTrack>();

            MediaCopyPageController mediaCopyPageController = new MediaCopyPageController(Device, _MediaManager, selectedItems);

            if (destination.HasValue)
                mediaCopyPageController.MediaCopyDestionation = destination.Value;

            // Tracks copied into the library change their status, so the list is read again.
            mediaCopyPageController.ITunesCopyEndAction = () => RefreshContentData(null);

            MainWindowController.ShowModalView(mediaCopyPageController);
        }

        /// <summary>
        /// The clipboard gets the copy of the selected tracks, made when pasted in a folder. An
        /// empty selection becomes a full one.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            if (_MediaListView.SelectedItems.Count == 0)
                _MediaListView.SelectAll();

            List<MediaTrack> selectedItems = _MediaListView.SelectedItems.ToList<MediaTrack>();

            DatasetCopyHelper.CopyToClipboard(this, path => _MediaManager.CopyItemsASyncToPath(selectedItems, path, true, true));
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            _MediaListView.SelectAll();
        }

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender)
        {
            CopyToComputer(sender);
        }

        public override void ContextMenuMediaCopyToiTunes(ExecutedRoutedEventArgs sender)
        {
            MediaCopyToiTunes(sender);
        }

        public override void ContextMenuMediaCopyToFolder(ExecutedRoutedEventArgs sender)
        {
            MediaCopyToFolder(sender);
        }

        #endregion

        #region Display Options Section

        /// <summary>
        /// Shows the column menu under the mouse.
        /// </summary>
        public void ShowMediaOptions(ExecutedRoutedEventArgs e)
        {
            new MediaColumnContextMenu { Placement = PlacementMode.MousePoint, IsOpen = true };
        }

        public override void ToggleMediaColumnVisibility(ExecutedRoutedEventArgs e)
        {
            MenuItem menuItem = e.Parameter as MenuItem;

            if (menuItem == null)
                return;

            // The item's check state has already flipped, so IsChecked is the new state; its Tag
            // names the column.
            if (menuItem.IsChecked)
                _MediaColumnOrderings[MediaLocationScheme].AddColumnWithIdentifier(menuItem.Tag as String);
            else
                _MediaColumnOrderings[MediaLocationScheme].RemoveColumnWithIdentifier(menuItem.Tag as String);

            _MediaListViewBehavior.UpdateColumnWidths();
        }

        public Boolean IsColumnVisibleForCurrentMediaKind(String columnIdentifier)
        {
            // A null identifier counts as not visible.
            return columnIdentifier != null && _MediaColumnOrderings.ContainsKey(MediaLocationScheme) && _MediaColumnOrderings[MediaLocationScheme].CurrentColumnIdentifiers.Contains(columnIdentifier);
        }

        #endregion

        #region Searchable Dataset Section

        public void SearchTextDidChange(Object sender)
        {
            TextBox textBox = sender as TextBox;

            if (textBox == null)
            {
                Obbevik.Warning("Sender is not a TextBox...");
                return;
            }

            _SearchDataFilterCriteria.ValueToTest = textBox.Text;
            // An empty search string turns the criterion off instead of matching on "".
            _SearchDataFilter.FilterCriteriasEnabled = textBox.Text != "";

            _DataFilterCollection.UpdateDataFilters();

            _MediaListViewBehavior.ResetSelection();
            _MediaListViewBehavior.RefreshDisplay();
            _UpdateStatusText();
        }

        #endregion

        #region Behavior

        private void _MediaListView_OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            _UpdateStatusText();
        }

        private void _UpdateStatusText()
        {
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText", new Dictionary<String, String>
            {
                { "nbSelectedItems", _MediaListView.SelectedItems.Count.ToString() },
                { "nbDisplayedItems", _MediaListView.Items.Count.ToString() }
            });
        }

        /// <summary>
        /// The manager's tracks of the kinds of the current location.
        /// </summary>
        private List<MediaTrack> _UnfilteredTracksForCurrentMediaKind()
        {
            MediaTrack.Kind kinds = _KindsForLocationScheme[MediaLocationScheme];

            return _MediaManager.Tracks.Where(track => track != null && (track.MediaTrackKind & kinds) != 0).ToList();
        }

        /// <summary>
        /// Lists the tracks of another sidebar location, with that location's columns. Other
        /// locations are ignored.
        /// </summary>
        private void _SetMediaLocationScheme(string locationScheme)
        {
            if (locationScheme == null || !_KindsForLocationScheme.ContainsKey(locationScheme) || locationScheme == MediaLocationScheme)
                return;

            MediaLocationScheme = locationScheme;
            LocationScheme = locationScheme;

            if (_MediaColumnOrderings.ContainsKey(locationScheme))
                _MediaColumnOrderings[locationScheme].RestoreFromSettings();

            if (_MediaManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.DataAvaiable)
            {
                _DataFilterCollection.UnfilteredData = _UnfilteredTracksForCurrentMediaKind();
                _MediaListViewBehavior.ResetSelection();
                UpdateDisplay();
            }
        }

        /// <summary>
        /// The same view lists every media location of its device, so it follows the sidebar's
        /// selection while displayed.
        /// </summary>
        private void _SidebarView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            SidebarItem sidebarItem = e.NewValue as SidebarItem;

            if (sidebarItem != null && sidebarItem.OwnerDevice != null && sidebarItem.OwnerDevice.udid() == DeviceID)
                _SetMediaLocationScheme(sidebarItem.LocationScheme);
        }

        #endregion

        #region MainWindowDisplayables

        public override void WillBeDisplayedByMainWindowController()
        {
            SidebarItem sidebarItem = MainWindowController.SidebarView.SelectedItem as SidebarItem;

            if (sidebarItem != null)
                _SetMediaLocationScheme(sidebarItem.LocationScheme);

            // The location names the sidebar item, not the default one it was shown with.
            LocationScheme = MediaLocationScheme;

            MainWindowController.SidebarView.SelectedItemChanged += _SidebarView_SelectedItemChanged;
        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        public override void WillBeRemovedByMainWindowController()
        {
            MainWindowController.SidebarView.SelectedItemChanged -= _SidebarView_SelectedItemChanged;
        }

        public override void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
        {
            _DataFilterCollection.UnfilteredData = _UnfilteredTracksForCurrentMediaKind();

            UpdateDisplay();
            HideProgressIndicatorHudView(null);
        }

        public override void UpdateDisplay()
        {
            // Keeps the main window's search box in step with the filter in effect.
            MainWindowController.SetSearchString(_SearchDataFilterCriteria.ValueToTest as String);

            _DataFilterCollection.UpdateDataFilters();

            _MediaListViewBehavior.RefreshDisplay();

            _UpdateStatusText();
        }

        protected override void _CreateToolbarView()
        {
            if (ToolbarViewController != null)
            {
                Obbevik.Warning("The toolbar view has already been created...");
                return;
            }
            ToolbarViewController = new ToolbarViewController();
            ToolbarViewController.AddButton("MediaMenuCopyToiTunes", "ToolbarViewExportToiTunes", MainWindowController.MediaCopyToiTunesCommandName);
            ToolbarViewController.AddButton("MediaMenuCopyToFolder", "ToolbarViewExportToFolder", MainWindowController.MediaCopyToFolderCommandName);
        }

        #endregion
    }
}
