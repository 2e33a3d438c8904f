using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using NORSANEX;
using NORSANEX.Data.Generic;
using NORSANEX.Debugging;
using NORSANEX.Helpers;
using NORSANEX.Extensions;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.Dragging;
using DiskAid.Helpers;
using DiskAid.MainWindow;
using DiskAid.QuickLook;
using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;

namespace DiskAid.Datasets.Medias
{
    /// <summary>
    /// The base of the views listing the tracks of one kind of the device's media library (books,
    /// tones): the toolkit gives them as the library's tracks of that kind. They are listed, opened,
    /// copied to the computer, dragged and searched.
    /// </summary>
    public abstract class MediaKindViewController : iOSDeviceViewController
    {
        #region Properties

        public ListCollectionView TracksCollectionView { get; private set; }

        /// <summary>
        /// The list of the view's XAML.
        /// </summary>
        protected abstract NORSANEX.CSharp.Windows.Controls.ListView TracksListView { get; }

        #endregion

        #region Variables

        private readonly MediaTrack.Kind _Kind;

        private readonly string _DraggedIconName;

        private MediaManager _MediaManager;

        private MultiSortDescriptor<MediaTrack> _TracksListViewSorter = new MultiSortDescriptor<MediaTrack>();

        private ListViewBehavior _TracksListViewBehavior;

        #endregion

        #region Initializer

        protected MediaKindViewController(iOSDevice device, MediaTrack.Kind kind, string draggedIconName) : base(device)
        {
            _Kind = kind;
            _DraggedIconName = draggedIconName;

            // In the designer there is no device, so the manager, sorter and views are skipped.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _MediaManager = new MediaManager(Device.mediaManager());
                _MediaManager.addDelegate(this);

                _TracksListViewSorter.AddDefaultDescriptor(new[] { "Title", "Artist", "Length" }, null);

                // The default view over the search result, so searching and sorting both show
                // here.
                TracksCollectionView = CollectionViewSource.GetDefaultView(_SearchDataFilter.FilteredData) as ListCollectionView;

                _CreateToolbarView();
            }

            // Attached before the subclass's InitializeComponent, which raises Initialized once the
            // list exists.
            this.Initialized += _MediaKindViewController_OnInitialized;
            this.Loaded += _MediaKindViewController_OnLoaded;
        }

        private void _MediaKindViewController_OnInitialized(object sender, EventArgs e)
        {
            _TracksListViewBehavior = new ListViewBehavior(TracksListView, TracksCollectionView, _TracksListViewSorter)
            {
                AllowsEmptySelection = true,
                SelectionChanged = (listView, args) => _UpdateStatusText()
            };

            // The tracks selected when the drag starts are the ones copied on drop.
            TracksListView.StartDragAction = listView =>
            {
                List<MediaTrack> items = TracksListView.SelectedItems.ToList<MediaTrack>();
                if (items.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(TracksListView, new DraggedIcon { ImageNamed = _DraggedIconName, ItemsCount = (uint)items.Count }, path => _MediaManager.CopyItemsASyncToPath(items, path, false, false));
            };

            TracksListView.DoubleClickAction = (listView, item) => PerformDoubleAction(null);

            DefaultFocusedElement = TracksListView;

            this.Initialized -= _MediaKindViewController_OnInitialized;
        }

        /// <summary>
        /// The tracks are read from the device on the first load only; later loads keep them until
        /// a refresh.
        /// </summary>
        private void _MediaKindViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            _MediaManager.PerformUpdateRequest();

            this.Loaded -= _MediaKindViewController_OnLoaded;
        }

        #endregion

        #region Commands

        /// <summary>
        /// While the manager is updating, every command is disabled.
        /// </summary>
        public override bool ValidateCommand(RoutedCommand command)
        {
            base.ValidateCommand(command);

            if (_MediaManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.Updating)
                return false;

            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName])
                return _DataFilterCollection.UnfilteredData != null && _DataFilterCollection.UnfilteredData.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName])
                return true;

            if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName])
                return TracksCollectionView.Count > 0;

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
        /// With nothing selected, the first of the sorted list is opened.
        /// </summary>
        public override void Open(ExecutedRoutedEventArgs sender)
        {
            if (TracksCollectionView.Count == 0)
                return;

            Operation operation;

            if (TracksListView.SelectedItems.Count == 0)
                operation = _MediaManager.OpenASync(TracksCollectionView.GetItemAt(0) as MediaTrack);
            else
                operation = _MediaManager.OpenMultipleASync(TracksListView.SelectedItems.ToList<MediaTrack>());

            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        /// <summary>
        /// Nothing selected means every one listed.
        /// </summary>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            List<MediaTrack> items = TracksListView.SelectedItems.Count == 0 ? TracksListView.Items.ToList<MediaTrack>() : TracksListView.SelectedItems.ToList<MediaTrack>();

            ShowCopyOpenPanel(path => _MediaManager.CopyItemsASyncToPath(items, path, false, false));
        }

        /// <summary>
        /// The clipboard gets the copy, made when pasted in a folder. An empty selection becomes a
        /// full one.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            if (TracksListView.SelectedItems.Count == 0)
                TracksListView.SelectAll();

            List<MediaTrack> items = TracksListView.SelectedItems.ToList<MediaTrack>();

            DatasetCopyHelper.CopyToClipboard(this, path => _MediaManager.CopyItemsASyncToPath(items, path, false, false));
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            TracksListView.SelectAll();
        }

        #endregion

        #region Search

        public void SearchTextDidChange(object sender)
        {
            TextBox textBox = sender as TextBox;

            if (textBox == null)
            {
                Obbevik.Warning("Sender is not a TextBox...");
                return;
            }

            _SearchDataFilterCriteria.ValueToTest = textBox.Text;
            // An empty search box turns the criteria off instead of matching against "".
            _SearchDataFilter.FilterCriteriasEnabled = textBox.Text != "";

            _DataFilterCollection.UpdateDataFilters();

            _TracksListViewBehavior.ResetSelection();
            _TracksListViewBehavior.RefreshDisplay();
            _UpdateStatusText();
        }

        private void _UpdateStatusText()
        {
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText", new Dictionary<string, string>
            {
                {"nbSelectedItems", TracksListView.SelectedItems.Count.ToString()},
                {"nbDisplayedItems", TracksListView.Items.Count.ToString()}
            });
        }

        #endregion

        #region ViewController protocol

        public override void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
        {
            _DataFilterCollection.UnfilteredData = _MediaManager.Tracks.Where(track => track != null && (track.MediaTrackKind & _Kind) != 0).ToList();

            UpdateDisplay();

            HideProgressIndicatorHudView();
        }

        /// <summary>
        /// Filters the tracks again and shows them; the subclasses' UpdateDisplay calls it.
        /// </summary>
        protected void _RefreshTracks()
        {
            _DataFilterCollection.UpdateDataFilters();

            _TracksListViewBehavior.RefreshDisplay();
            _UpdateStatusText();
        }

        #endregion

        #region Toolbar View

        protected override void _CreateToolbarView()
        {
            if (ToolbarViewController != null)
            {
                Obbevik.Warning("The toolbar view has already been created...");
                return;
            }

            ToolbarViewController = new BaseClasses.ToolbarView.ToolbarViewController();
            ToolbarViewController.AddButton("ButtonExport", "ToolbarViewExport", MainWindowController.CopyToComputerCommandName);
        }

        #endregion
    }
}
