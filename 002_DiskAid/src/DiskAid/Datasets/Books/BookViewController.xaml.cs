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
using DiskAid;
using DiskAid.Datasets;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.Dragging;
using DiskAid.Helpers;
using DiskAid.MainWindow;
using DiskAid.QuickLook;
using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;
using MediaManager = DiskAid.Datasets.Medias.MediaManager;

namespace DiskAid.Datasets.Books
{
    /// <summary>
    ///    The view controller for the books of a device; it passes its search
    ///    text on to the main window when its display is updated.
    /// </summary>
    public partial class BookViewController : iOSDeviceViewController
    {
        #region Properties

        public ListCollectionView BooksCollectionView { get; private set; }

        #endregion

        #region Variables

        /// <summary>
        /// The toolkit gives the books of a device as the tracks of its media library whose kind is
        /// book.
        /// </summary>
        private const MediaTrack.Kind _BookKind = MediaTrack.Kind.KindBook;

        private MediaManager _MediaManager;

        private MultiSortDescriptor<MediaTrack> _BooksListViewSorter = new MultiSortDescriptor<MediaTrack>();

        private ListViewBehavior _BooksListViewBehavior;

        #endregion

        #region Initializer

        public BookViewController(iOSDevice device) : base(device)
        {
            // In the designer there is no device, so the manager, sorter and views are skipped.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _MediaManager = new MediaManager(Device.mediaManager());
                _MediaManager.addDelegate(this);

                _BooksListViewSorter.AddDefaultDescriptor(new[] { "Title", "Artist", "Length" }, null);

                // The default view over the search result, so searching and sorting both show
                // here.
                BooksCollectionView = CollectionViewSource.GetDefaultView(_SearchDataFilter.FilteredData) as ListCollectionView;

                _CreateToolbarView();
            }

            // Attached before InitializeComponent, which raises Initialized once the list exists.
            this.Initialized += _BookViewController_OnInitialized;
            this.Loaded += _BookViewController_OnLoaded;

            this.InitializeComponent();
        }

        private void _BookViewController_OnInitialized(object sender, EventArgs e)
        {
            _BooksListViewBehavior = new ListViewBehavior(_BooksListView, BooksCollectionView, _BooksListViewSorter)
            {
                AllowsEmptySelection = true,
                SelectionChanged = (listView, args) => _UpdateStatusText()
            };

            // The books selected when the drag starts are the ones copied on drop.
            _BooksListView.StartDragAction = listView =>
            {
                List<MediaTrack> items = _BooksListView.SelectedItems.ToList<MediaTrack>();
                if (items.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(_BooksListView, new DraggedIcon { ImageNamed = "SidebariBooksIcon", ItemsCount = (uint)items.Count }, path => _MediaManager.CopyItemsASyncToPath(items, path, false, false));
            };

            _BooksListView.DoubleClickAction = (listView, item) => PerformDoubleAction(null);

            DefaultFocusedElement = _BooksListView;

            this.Initialized -= _BookViewController_OnInitialized;
        }

        /// <summary>
        /// The books are read from the device on the first load only; later loads keep them until a
        /// refresh.
        /// </summary>
        private void _BookViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            _MediaManager.PerformUpdateRequest();

            this.Loaded -= _BookViewController_OnLoaded;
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
                return BooksCollectionView.Count > 0;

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
            if (BooksCollectionView.Count == 0)
                return;

            Operation operation;

            if (_BooksListView.SelectedItems.Count == 0)
                operation = _MediaManager.OpenASync(BooksCollectionView.GetItemAt(0) as MediaTrack);
            else
                operation = _MediaManager.OpenMultipleASync(_BooksListView.SelectedItems.ToList<MediaTrack>());

            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        /// <summary>
        /// Nothing selected means every one listed.
        /// </summary>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            List<MediaTrack> items = _BooksListView.SelectedItems.Count == 0 ? _BooksListView.Items.ToList<MediaTrack>() : _BooksListView.SelectedItems.ToList<MediaTrack>();

            ShowCopyOpenPanel(path => _MediaManager.CopyItemsASyncToPath(items, path, false, false));
        }

        /// <summary>
        /// The clipboard gets the copy, made when pasted in a folder. An empty selection becomes a
        /// full one.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            if (_BooksListView.SelectedItems.Count == 0)
                _BooksListView.SelectAll();

            List<MediaTrack> items = _BooksListView.SelectedItems.ToList<MediaTrack>();

            DatasetCopyHelper.CopyToClipboard(this, path => _MediaManager.CopyItemsASyncToPath(items, path, false, false));
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            _BooksListView.SelectAll();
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

            _BooksListViewBehavior.ResetSelection();
            _BooksListViewBehavior.RefreshDisplay();
            _UpdateStatusText();
        }

        private void _UpdateStatusText()
        {
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText", new Dictionary<string, string>
            {
                {"nbSelectedItems", _BooksListView.SelectedItems.Count.ToString()},
                {"nbDisplayedItems", _BooksListView.Items.Count.ToString()}
            });
        }

        #endregion

        #region ViewController protocol

        public override void WillBeDisplayedByMainWindowController()
        {
        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        public override void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
        {
            _DataFilterCollection.UnfilteredData = _MediaManager.Tracks.Where(track => track != null && (track.MediaTrackKind & _BookKind) != 0).ToList();

            UpdateDisplay();

            HideProgressIndicatorHudView();
        }

        /// <summary>
        /// The search text is read from the filter criteria. A ValueToTest that is not a string is
        /// passed as null.
        /// </summary>
        public override void UpdateDisplay()
        {
            MainWindowController.SetSearchString(((DataFilterCriteria)_SearchDataFilterCriteria).ValueToTest as string);

            _DataFilterCollection.UpdateDataFilters();

            _BooksListViewBehavior.RefreshDisplay();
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
