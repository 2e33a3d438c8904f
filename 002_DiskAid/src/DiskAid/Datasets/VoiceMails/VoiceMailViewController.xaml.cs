/*
 * Drives a two-pane voice mail view: a callers list and a voice mails list, both fed from one set
 * of voice mails held in a shared filter collection. When an update ends, the manager's voice
 * mails plus one placeholder "All" entry become the unfiltered data. The search filter narrows
 * both panes, and the selection in the callers pane narrows the voice mails pane. Open, copy and
 * export act on the voice mails pane's selection, or on its displayed items when nothing is
 * selected. Setup runs in three stages: the constructor builds filters and sorters, the
 * Initialized handlers wire list behaviours, drag and type-select, and the first Loaded requests
 * the first update.
 */
using NORSANEX;
using NORSANEX.CSharp.Windows.Controls;
using NORSANEX.Data;
using NORSANEX.Data.Generic;
using NORSANEX.Debugging;
using NORSANEX.Helpers;
using NORSANEX.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.Dragging;
using DiskAid.Helpers;
using Externals.Datasets.BaseClasses;
using DiskAid.QuickLook;
using DiskAid.MainWindow;
using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;

namespace DiskAid.Datasets.VoiceMails
{
    /// <summary>
    /// Interaction logic for VoiceMailViewController.xaml
    /// </summary>
    public partial class VoiceMailViewController : iOSDeviceViewController
    {
        #region Properties

        /// <summary>
        /// Placeholder VoiceMail rather than a real message, labelled with the text localized under
        /// DataSetFilterAll; it is added to the data so the callers pane has an entry that lifts
        /// the caller restriction.
        /// </summary>
        public VoiceMail CallersAllLabel { get; private set; }
        public ListCollectionView CallersCollectionView { get; set; }
        public ListCollectionView VoiceMailsCollectionView { get; set; }
        #endregion

        #region Variables

        /// <summary>
        /// Handed to the ListViewBehavior of each pane in the Initialized handler, where they order
        /// the collection views.
        /// </summary>
        private MultiSortDescriptor<VoiceMail> _CallersListViewSorter = new MultiSortDescriptor<VoiceMail>();
        private MultiSortDescriptor<VoiceMail> _VoiceMailsListViewSorter = new MultiSortDescriptor<VoiceMail>();

        private ListBoxTypeSelectListener _CallersListBoxTypeSelectListener;
        private ListBoxTypeSelectListener _VoiceMailsListBoxTypeSelectListener;

        private TypeSelectListener<System.Windows.Controls.Page> _DeviceViewControllerTypeSelectListener;

        /// <summary>
        /// Wraps the device's voice mail manager; this controller is its delegate and is called
        /// back through DatasetManagerUpdateDidEnd.
        /// </summary>
        VoiceMailManager _VoiceMailManager;

        /// <summary>
        /// Both filters are registered in the shared collection, callers first; the callers filter
        /// is built over the search filter and keyed by CallerName.
        /// </summary>
        DataFilter<VoiceMail> _CallersDataFilter;
        DataFilter<VoiceMail> _VoiceMailsDataFilter;

        /// <summary>
        /// Its SelectedObjectsToTest holds the selected callers, or null when the All entry is
        /// selected or the search text changes.
        /// </summary>
        DataFilterCriteriaMatchSelection<VoiceMail> _CallersSelectionMatch;

        ListViewBehavior _CallersListViewBehavior;
        ListViewBehavior _VoiceMailsListViewBehavior;

        #endregion

        #region Constructors

        public VoiceMailViewController(iOSDevice device)
            : base(device)
        {
            // Everything that depends on a device is built only outside the designer; the event
            // subscriptions below run in both cases.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) == true)
            {
                _VoiceMailManager = new VoiceMailManager(Device.voiceMailManager());
                _VoiceMailManager.DatasetManagerDelegate = this;

                _CallersDataFilter = new DataFilter<VoiceMail>(_SearchDataFilter, o => o.CallerName);
                _VoiceMailsDataFilter = new DataFilter<VoiceMail>(_SearchDataFilter);

                _CallersSelectionMatch = new DataFilterCriteriaMatchSelection<VoiceMail>(o => o.CallerName);

                // The placeholder goes through the same filters and sorters as real voice mails,
                // so the criteria below treat it specially by object identity.
                CallersAllLabel = new VoiceMail { CallerName = L10N.Localize("DataSetFilterAll") };
                CallersAllLabel.CallerImageNamed = "Everyone";

                // ORs an identity match for the placeholder with the last search criterion, so the
                // All entry passes even when its name doesn't contain the search text.
                _SearchDataFilter.AddFilterCriteriaCompoundORWithLast(DataFilterCriteriaMatch<VoiceMail>.CreateObjectMatch(CallersAllLabel));

                // The voice mails pane drops the placeholder and then keeps only voice mails
                // matching the callers selection.
                _VoiceMailsDataFilter.AddFilterCriteria(DataFilterCriteriaMatch<VoiceMail>.CreateDoNotMatchObject(CallersAllLabel));
                _VoiceMailsDataFilter.AddFilterCriteria(_CallersSelectionMatch);

                _DataFilterCollection.AddDataFilter(_CallersDataFilter);
                _DataFilterCollection.AddDataFilter(_VoiceMailsDataFilter);

                // Sorts callers by name but pins the placeholder above every real caller.
                _CallersListViewSorter.AddDescriptor(new SortDescriptor<VoiceMail>(
                    "CallerName", SortDescriptor<VoiceMail>.NewDescriptorHavingAlwaysFirstClause(
                        "CallerName", o => o, CallersAllLabel)));

                // Newest voice mails come first by default; the other columns get default
                // descriptors.
                _VoiceMailsListViewSorter.AddDescriptor(new SortDescriptor<VoiceMail>("Timestamp") { Direction = ListSortDirection.Descending });
                _VoiceMailsListViewSorter.AddDefaultDescriptor(new[] { "CallerName", "Duration", "Address" });

                // Views over each filter's output; these are what the ListViewBehavior instances
                // display and what Open indexes into.
                CallersCollectionView = CollectionViewSource.GetDefaultView(_CallersDataFilter.FilteredData) as ListCollectionView;
                VoiceMailsCollectionView = CollectionViewSource.GetDefaultView(_VoiceMailsDataFilter.FilteredData) as ListCollectionView;

                ActionsMenuController = new VoiceMailMenuController();

                _CreateToolbarView();
            }

            // Each of these handlers unsubscribes itself, so it runs once.
            Initialized += _VoiceMailViewController_OnInitialized;
            Initialized += _VoiceMailViewController_Initialize_TypeSelect;

            Loaded += _VoiceMailViewController_OnLoaded;

            // The Initialized and Loaded handlers use the list views named in the XAML, which
            // exist only after this call.
            InitializeComponent();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Every command is disabled while the manager is updating; commands not listed here return
        /// false.
        /// </summary>
        public override bool ValidateCommand(RoutedCommand command)
        {
            base.ValidateCommand(command);

            if (_VoiceMailManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.Updating)
                return false;

            // Unfiltered data always holds the placeholder after an update, so with zero voice
            // mails the count is 1 and search stays enabled.
            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName])
                return _DataFilterCollection.UnfilteredData == null ? false : _DataFilterCollection.UnfilteredData.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName])
                return true;

            if (command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName])
                return true;

            // These checks count the manager's whole list, not the filtered view, so they stay
            // enabled when a search hides every item; Open then returns early.
            if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.OpenWithCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenWithCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName])
                return _VoiceMailManager.VoiceMails.Count > 0;

            return false;
        }

        /// <summary>
        /// A double-click in the voice mails list arrives here with null arguments.
        /// </summary>
        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        /// <summary>
        /// Clears pending clipboard copy info before the refresh, because the items it refers to
        /// may change.
        /// </summary>
        public override void RefreshContentData(ExecutedRoutedEventArgs sender)
        {
            HideUserInteractionScreenView();
            DatasetCopyHelper.ClearClipboardCopyInfo();

            // Request update
            _VoiceMailManager.RefreshContentData(sender);
        }

        /// <summary>
        /// With no selection, opens only the first displayed item in the current sort, the newest
        /// one under the default Timestamp sort. Otherwise it opens every selected item, then hands
        /// the operation to QuickLook.
        /// </summary>
        public override void Open(ExecutedRoutedEventArgs sender)
        {
            if (VoiceMailsCollectionView.Count == 0)
                return;

            NORSANEX.Operation operation;

            if (_VoiceMailsListView.SelectedItems.Count == 0)
                operation = _VoiceMailManager.OpenASync(VoiceMailsCollectionView.GetItemAt(0) as VoiceMail);
            else
                operation = _VoiceMailManager.OpenMultipleASync(_VoiceMailsListView.SelectedItems.ToList<VoiceMail>());

			Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        /// <summary>
        /// Starts the same open operation as Open, then asks QuickLook for the open-with choice.
        /// </summary>
        public override void OpenWith(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
            Singleton<QuickLookHelper>.Instance.ShowOpenWithForOpenOperation();
        }

        /// <summary>
        /// Exports the selection, or every item currently displayed in the voice mails pane when
        /// nothing is selected; the list is fixed before the save panel appears.
        /// </summary>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            List<VoiceMail> items;
            var confirmationDialog = DeviceViewController.CopyToComputerConfirmation.SelectedItems;

            if (_VoiceMailsListView.SelectedItems.Count == 0)
                confirmationDialog = DeviceViewController.CopyToComputerConfirmation.AllItems;

            // The default branch exits for any other confirmation value without showing a panel.
            switch (confirmationDialog)
            {
                case DeviceViewController.CopyToComputerConfirmation.SelectedItems:
                    items = _VoiceMailsListView.SelectedItems.ToList<VoiceMail>();
                    break;
                case DeviceViewController.CopyToComputerConfirmation.AllItems:
                    items = _VoiceMailsListView.Items.ToList<VoiceMail>();
                    break;
                default:
                    return;
            }

            // The copy runs only once the panel yields a destination path.
            ShowCopyOpenPanel(path => 
                _VoiceMailManager.CopyItemsASyncToPath(items, path));
        }

        /// <summary>
        /// With nothing selected, the whole displayed list is selected first, so the visible
        /// selection changes as a side effect.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            if (_VoiceMailsListView.SelectedItems.Count == 0)
                _VoiceMailsListView.SelectAll();

            var items = _VoiceMailsListView.SelectedItems.ToList<VoiceMail>();

            // The copy is deferred through a callback that receives the destination path.
            DatasetCopyHelper.CopyToClipboard(this, path => _VoiceMailManager.CopyItemsASyncToPath(items, path));
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            _VoiceMailsListView.SelectAll();
        }

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        public override void ContextMenuOpenWith(ExecutedRoutedEventArgs sender)
        {
            OpenWith(sender);
        }

        /// <summary>
        /// Same item choice as CopyToComputer, without the confirmation enum.
        /// </summary>
        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender)
        {
            List<VoiceMail> items;

            if (_VoiceMailsListView.SelectedItems.Count == 0)
                items = _VoiceMailsListView.Items.ToList<VoiceMail>();
            else
                items = _VoiceMailsListView.SelectedItems.ToList<VoiceMail>();

            ShowCopyOpenPanel(path => 
                _VoiceMailManager.CopyItemsASyncToPath(items, path));
        }

        #endregion

        #region Events

        #region Search

        /// <summary>
        /// Applies new search text to every filter; an empty string disables the search criteria
        /// instead of matching against "".
        /// </summary>
        public void SearchTextDidChange(object sender)
        {
            var senderTextBox = sender as TextBox;

            if (senderTextBox == null)
            {
                Obbevik.Warning("Sender is not a TextBox...");
                return;
            }

            _SearchDataFilterCriteria.ValueToTest = senderTextBox.Text;
            _SearchDataFilter.FilterCriteriasEnabled = senderTextBox.Text == "" ? false : true;

            // Lifts the caller restriction, so results aren't narrowed by a caller selection made
            // before the search.
            _CallersSelectionMatch.SelectedObjectsToTest = null;

            _DataFilterCollection.UpdateDataFilters();

            // Selections are reset before the refresh, because previously selected items may no
            // longer be displayed.
            _CallersListViewBehavior.ResetSelection();
            _VoiceMailsListViewBehavior.ResetSelection();

            _CallersListViewBehavior.RefreshDisplay();
            _VoiceMailsListViewBehavior.RefreshDisplay();
        }

        #endregion

        #region List selection

        /// <summary>
        /// Turns the callers selection into the restriction on the voice mails pane.
        /// </summary>
        public void _CallersListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<VoiceMail> items = _CallersListView.SelectedItems.ToList<VoiceMail>();

            // Any selection containing the placeholder means all callers; for example, selecting
            // All together with one caller still gives null.
            _CallersSelectionMatch.SelectedObjectsToTest = items.Contains(CallersAllLabel) ? null : items;

            _VoiceMailsListViewBehavior.ResetSelection();
            // FreezedRefresh is raised only while UpdateDisplay runs, since that call refreshes
            // both behaviours.
            _CallersListViewBehavior.FreezedRefresh = true;

            UpdateDisplay();  // because it will refreshDisplay a second time for _VoiceMailsListViewBehavior

            _CallersListViewBehavior.FreezedRefresh = false;
        }

        private void _VoiceMailsListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _UpdateStatusText();
        }

        /// <summary>
        /// Status text reports the selected count out of the count displayed after filtering.
        /// </summary>
        private void _UpdateStatusText()
        {
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText",
                new Dictionary<string, string>
                 {
                    {"nbSelectedItems", _VoiceMailsListView.SelectedItems.Count.ToString()}, 
                    {"nbDisplayedItems", _VoiceMailsListView.Items.Count.ToString() }
                });
        }

        #endregion

        #region Add actions

        /// <summary>
        /// Type-to-select in both lists matches on the caller name. Keystrokes on the page itself
        /// are forwarded to the callers listener.
        /// </summary>
        private void _VoiceMailViewController_Initialize_TypeSelect(object sender, EventArgs e)
        {
            _CallersListBoxTypeSelectListener = new ListBoxTypeSelectListener<VoiceMail>
            (
                _CallersListView,
                600
            )
            {
                ItemValueGetter = item => new [] {item.CallerName}
            };

            _VoiceMailsListBoxTypeSelectListener = new ListBoxTypeSelectListener<VoiceMail>
            (
                _VoiceMailsListView,
                600
            )
            {
                ItemValueGetter = item => new string[] { item.CallerName }
            };

            _DeviceViewControllerTypeSelectListener =
                new TypeSelectListener<Page>(this, 600)
                {
                    ForewardEventSelector = listener => _CallersListBoxTypeSelectListener
                };

            Initialized -= _VoiceMailViewController_Initialize_TypeSelect;
        }

        #endregion

        #endregion

        #region View manipulation

        /// <summary>
        /// Binds each list to its collection view and sorter. Only the voice mails pane allows an
        /// empty selection, which Open, Copy and CopyToComputer rely on to act on all displayed
        /// items.
        /// </summary>
        private void _VoiceMailViewController_OnInitialized(object sender, EventArgs e)
        {
            _CallersListViewBehavior = new ListViewBehavior(_CallersListView, CallersCollectionView, _CallersListViewSorter)
            {
                SelectionChanged = _CallersListView_OnSelectionChanged
            };

            _VoiceMailsListViewBehavior = new ListViewBehavior(_VoiceMailsListView, VoiceMailsCollectionView, _VoiceMailsListViewSorter)
            {
                AllowsEmptySelection = true,
                SelectionChanged = _VoiceMailsListView_OnSelectionChanged
            };

            // Dragging from the callers pane exports every voice mail shown in the voice mails
            // pane, not the callers themselves; an empty pane starts no drag.
            _CallersListView.StartDragAction = listView =>
            {
                var draggedItems = _VoiceMailsListView.Items.ToList<VoiceMail>();

                if (draggedItems.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(_CallersListView,
                    new DraggedIcon { ImageNamed = "SidebarVoiceMailsIcon", ItemsCount = (uint)draggedItems.Count },
                    path => _VoiceMailManager.CopyItemsASyncToPath(draggedItems, path));
            };

            // Dragging from the voice mails pane exports only its selection.
            _VoiceMailsListView.StartDragAction = listView =>
            {
                var draggedItems = _VoiceMailsListView.SelectedItems.ToList<VoiceMail>();

                if (draggedItems.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(_VoiceMailsListView,
                    new DraggedIcon { ImageNamed = "SidebarVoiceMailsIcon", ItemsCount = (uint)draggedItems.Count },
                    path => _VoiceMailManager.CopyItemsASyncToPath(draggedItems, path));
            };

            _VoiceMailsListView.DoubleClickAction = (listView, item) => PerformDoubleAction(null);

            // The list's context menu is its own instance, separate from ActionsMenuController.
            _VoiceMailsListView.ContextMenu = new VoiceMailMenuController();

            DefaultFocusedElement = _CallersListView;

            Initialized -= _VoiceMailViewController_OnInitialized;
        }

        /// <summary>
        /// The first update request is sent only on the first load; later loads rely on
        /// RefreshContentData.
        /// </summary>
        private void _VoiceMailViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            _VoiceMailManager.PerformUpdateRequest();

            Loaded -= _VoiceMailViewController_OnLoaded;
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

        #endregion

        #region Events methods

        /// <summary>
        /// Copies the manager's list before adding the placeholder, so the placeholder never enters
        /// the manager's own VoiceMails.
        /// </summary>
        public override void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
        {
            List<VoiceMail> items = new List<VoiceMail>(_VoiceMailManager.VoiceMails);
            items.Add(CallersAllLabel);
            _DataFilterCollection.UnfilteredData = items;

            UpdateDisplay();

            HideProgressIndicatorHudView();
        }

        /// <summary>
        /// Pushes the current search string back to the main window, reruns the filters in
        /// registration order (callers, then voice mails), and refreshes both panes and the status
        /// text.
        /// </summary>
        public override void UpdateDisplay()
        {
            MainWindowController.SetSearchString(_SearchDataFilterCriteria.ValueToTest as string);

            _DataFilterCollection.UpdateDataFilters();

            _CallersListViewBehavior.RefreshDisplay();
            _VoiceMailsListViewBehavior.RefreshDisplay();

            _UpdateStatusText();
        }

        #endregion

        #region Toolbar View

        /// <summary>
        /// Guarded against a second call; the toolbar has a single export button bound to the
        /// CopyToComputer command.
        /// </summary>
        protected override void _CreateToolbarView()
        {
            if (ToolbarViewController != null)
            {
                Obbevik.Warning("The toolbar view has already been created...");
                return;
            }

            ToolbarViewController = new BaseClasses.ToolbarView.ToolbarViewController();
            ToolbarViewController.AddButton("ButtonExport", "ToolbarViewExport", MainWindow.MainWindowController.CopyToComputerCommandName);
        }

        #endregion
    }
}
