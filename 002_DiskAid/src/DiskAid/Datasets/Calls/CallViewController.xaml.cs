/*
 * Displays a device's call history as two linked lists, callers and their calls, and routes
 * main-window commands such as open, copy, export and select-all to a CallManager. Both lists are
 * fed from one DataFilterCollection whose unfiltered data is the manager's Calls plus a synthetic
 * All entry. The callers filter keeps that entry through any search, while the calls filter drops
 * it and keeps only calls matching the selected callers. When DatasetManagerUpdateDidEnd runs, the
 * filters reload and both lists refresh. Setup is split across the constructor (data, filters,
 * sorting), Initialized (list behaviors, drag, double click) and Loaded (first update request);
 * each one-shot handler detaches itself.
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
using NORSANEX.CSharp;
using NORSANEX.CSharp.Windows.Controls;
using NORSANEX.Extensions;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.Dragging;
using DiskAid.Helpers;
using DiskAid.MainWindow;
using DiskAid.QuickLook;
using Visibility = System.Windows.Visibility;
using ListBox = System.Windows.Controls.ListBox;

namespace DiskAid.Datasets.Calls {
    public partial class CallViewController : iOSDeviceViewController {
        private ListBoxTypeSelectListener _ListBoxTypeSelectListener;
        private TypeSelectListener<Page> _DeviceViewControllerTypeSelectListener;
        private CallManager _CallManager;
        private DataFilter<Call> _CallersDataFilter;
        private DataFilter<Call> _CallsDataFilter;
        /// <summary>
        /// Holds the callers selected in the callers list. It is null when the All entry is among
        /// the selection and after any search text change.
        /// </summary>
        private DataFilterCriteriaMatchSelection<Call> _CallersSelectionMatch;
        private ListViewBehavior _CallersListViewBehavior;
        private ListViewBehavior _CallsListViewBehavior;
        
        public override bool ValidateCommand(RoutedCommand command) {
            base.ValidateCommand(command);
            // Every command is refused while the manager is updating.
            if(_CallManager.CurrentUpdateStatus == Externals.Datasets.BaseClasses.DatasetManager.UpdateStatus.Updating) {
                return false;
            }
            // DatasetManagerUpdateDidEnd always adds the All entry, so after the first update this
            // count is at least 1 even with no calls.
            if(command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName]) {
                return _DataFilterCollection.UnfilteredData != null ? _DataFilterCollection.UnfilteredData.Count > 0 : false;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName]) {
                // Actions and refresh are always allowed. The data commands below need at least
                // one call in the manager, and any command not listed falls through to false.
                return true;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName]) {
                return true;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.OpenWithCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.ExportAsCSVCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenWithCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            else if(command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsCSVCommandName]) {
                return _CallManager.Calls.Count > 0;
            }
            return false;
        }

        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender) {
            Open(sender);
        }

        public override void RefreshContentData(ExecutedRoutedEventArgs sender) {
            // Hides the interaction screen and clears remembered clipboard copy info before asking
            // the manager to fetch again.
            HideUserInteractionScreenView();
            DatasetCopyHelper.ClearClipboardCopyInfo();
            _CallManager.RefreshContentData(sender);
        }

        public override void Open(ExecutedRoutedEventArgs sender) {
            // Nothing to open when the filtered calls list is empty.
            if(CallsCollectionView.Count == 0) {
                return;
            }
            Operation operation;
            // With no selection the first call in the view opens. Otherwise the selected calls
            // open in the order given by the calls sorter, and the QuickLook panel is shown for
            // the resulting operation.
            if(_CallsListView.SelectedItems.Count == 0) {
                operation = _CallManager.OpenASync(CallsCollectionView.GetItemAt(0) as Call);
            }
            else {
                operation = _CallManager.OpenMultipleASync(_SortedCallsFromSelection(_CallsListView.SelectedItems.ToList<Call>()));
            }
            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation, null);
        }

        public override void OpenWith(ExecutedRoutedEventArgs sender) {
            this.Open(sender);
            Singleton<QuickLookHelper>.Instance.ShowOpenWithForOpenOperation();
        }

        public override void CopyToComputer(ExecutedRoutedEventArgs sender) {
            List<Call> items;
            DeviceViewController.CopyToComputerConfirmation copyConfirmationType = DeviceViewController.CopyToComputerConfirmation.SelectedItems;
            // More than one selected row copies the sorted selection; zero or one selected row
            // copies every item currently in the calls list.
            if(_CallsListView.SelectedItems.Count > 1) {
                copyConfirmationType = DeviceViewController.CopyToComputerConfirmation.SelectedItems;
            }
            else {
                copyConfirmationType = DeviceViewController.CopyToComputerConfirmation.AllItems;
            }

            if(copyConfirmationType == DeviceViewController.CopyToComputerConfirmation.SelectedItems) {
                items = _SortedCallsFromSelection(_CallsListView.SelectedItems.ToList<Call>());
            }
            else if(copyConfirmationType == DeviceViewController.CopyToComputerConfirmation.AllItems) {
                items = _CallsListView.Items.ToList<Call>();
            }
            else {
                return;
            }

            // The copy starts asynchronously only after a destination is picked in the panel;
            // items is captured when the command runs.
            ShowCopyOpenPanel((string filePath) => {
                _CallManager.CopyItemsASyncToPath(items, filePath);
            });
        }

        public override void ExportAsCSV(ExecutedRoutedEventArgs sender) {
            CopyToComputer(sender);
        }

        public override void Copy(ExecutedRoutedEventArgs sender) {
            // With nothing selected the whole list is selected first, so the copy covers every
            // visible call.
            if(_CallsListView.SelectedItems.Count == 0) {
                _CallsListView.SelectAll();
            }
            List<Call> items = _SortedCallsFromSelection(_CallsListView.SelectedItems.ToList<Call>());
            // Places a deferred file copy on the clipboard, then adds a CSV text version produced
            // synchronously. The text is added only when the export succeeded, and a null
            // operation from an empty list is skipped.
            DatasetCopyHelper.CopyToClipboard(this, (string path) => {
                _CallManager.CopyItemsASyncToPath(items, path);
            });
            Operation operation = _CallManager.ExportItemsAsCSVSync(items);
            if(operation != null && operation.OperationStatus == Operation.Status.StatusSuccess) {
                DatasetCopyHelper.CopyTextToClipboard(this, operation.StringResult);
            }
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender) {
            _CallsListView.SelectAll();
        }

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender) {
            this.Open(sender);
        }

        public override void ContextMenuOpenWith(ExecutedRoutedEventArgs sender) {
            this.OpenWith(sender);
        }

        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender) {
            List<Call> items;
            // An empty selection asks whether to copy all items and stops unless AllItems is
            // confirmed.
            if(_CallsListView.SelectedItems.Count == 0) {
                if(ShowCopyConfirmationAlertSheetAllOrNothing() != DeviceViewController.CopyToComputerConfirmation.AllItems) {
                    return;
                }
                items = _CallsListView.Items.ToList<Call>();
            }
            else {
                items = _SortedCallsFromSelection(_CallsListView.SelectedItems.ToList<Call>());
            }
            ShowCopyOpenPanel((string filePath) => {
                _CallManager.CopyItemsASyncToPath(items, filePath);
            });
        }

        public override void ContextMenuExportAsCSV(ExecutedRoutedEventArgs sender) {
            ContextMenuCopyToComputer(sender);
        }

        /// <summary>
        /// Returns a sorted copy, so the caller's list and the selection collection stay untouched.
        /// Sorting uses the calls sorter, newest Timestamp first.
        /// </summary>
        private List<Call> _SortedCallsFromSelection(List<Call> calls) {
            List<Call> callsFromSelection = new List<Call>(calls);
            callsFromSelection.Sort((Call c1, Call c2) => {
                return _CallsListViewSorter.Compare(c1, c2);
            });
            return callsFromSelection;
        }

        public void SearchTextDidChange(object sender) {
            TextBox sendingTextBox = sender as TextBox;
            // A sender that is not a TextBox is ignored with a warning.
            if (sendingTextBox == null) {
                Obbevik.Warning("Sender is not a TextBox...");
                return;
            }
            this._SearchDataFilterCriteria.ValueToTest = sendingTextBox.Text;
            // Empty text disables the search criteria rather than matching on an empty string. Any
            // text change also drops the caller restriction and both selections before the lists
            // are refreshed.
            this._SearchDataFilter.FilterCriteriasEnabled = sendingTextBox.Text != "" ? true : false;
            this._CallersSelectionMatch.SelectedObjectsToTest = null;
            this._DataFilterCollection.UpdateDataFilters();
            this._CallersListViewBehavior.ResetSelection();
            this._CallsListViewBehavior.ResetSelection();
            this._CallersListViewBehavior.RefreshDisplay();
            this._CallsListViewBehavior.RefreshDisplay();
        }

        public void _CallersListView_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            List<Call> selectedItems = _CallersListView.SelectedItems.ToList<Call>();
            // Picking the All entry, even together with other callers, sets the match to null
            // instead of passing the list.
            if(selectedItems.Contains(this.CallersAllLabel)) {
                _CallersSelectionMatch.SelectedObjectsToTest = null;
            }
            else {
                _CallersSelectionMatch.SelectedObjectsToTest = selectedItems;
            }
            // The calls selection is reset because the set of shown calls changes. FreezedRefresh
            // is raised only while UpdateDisplay runs and is lowered right after.
            _CallsListViewBehavior.ResetSelection();
            _CallersListViewBehavior.FreezedRefresh = true;
            UpdateDisplay();
            _CallersListViewBehavior.FreezedRefresh = false;
        }

        private void _CallsListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
            _UpdateStatusText();
        }

        private void _UpdateStatusText() {
            // Fills nbSelectedItems and nbDisplayedItems from the calls list only, for example 2
            // and 40.
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText", new Dictionary<string, string>() {
                {"nbSelectedItems",_CallsListView.SelectedItems.Count.ToString()},
                {"nbDisplayedItems",_CallsListView.Items.Count.ToString()},
            });
        }
        
        private void _CallViewController_Initialize_TypeSelect(object sender, EventArgs e) {
            // Typing in the callers list is matched against each item's CallerName.
            _ListBoxTypeSelectListener = new ListBoxTypeSelectListener<Call>(_CallersListView, 600) {
                ItemValueGetter = (Call item) => {
                    return new string[] { item.CallerName };
                }
            };
            // Typing anywhere on the page is forwarded to the callers list listener.
            _DeviceViewControllerTypeSelectListener = new TypeSelectListener<Page>(this, 600) {
                ForewardEventSelector = (TypeSelectListener listener) => {
                    return _ListBoxTypeSelectListener;
                }
            };
            // Runs once: the handler removes itself from Initialized.
            Initialized -= _CallViewController_Initialize_TypeSelect;
        }

        /// <summary>
        /// Synthetic Call shown as the localized All row in the callers list. It is added to a copy
        /// of CallManager.Calls, not to Calls itself.
        /// </summary>
        public Call CallersAllLabel {
            get;
            private set;
        }

        public ListCollectionView CallersCollectionView {
            get;
            set;
        }

        public ListCollectionView CallsCollectionView {
            get;
            set;
        }

        /// <summary>
        /// Callers sort by name, with the All entry pinned first.
        /// </summary>
        private MultiSortDescriptor<Call> _CallersListViewSorter = new MultiSortDescriptor<Call>();
        /// <summary>
        /// Calls sort by newest Timestamp, then by the default CallerName, Duration and Address
        /// keys.
        /// </summary>
        private MultiSortDescriptor<Call> _CallsListViewSorter = new MultiSortDescriptor<Call>();

        public CallViewController(iOSDevice device) : base(device) {
            // In design mode the manager, filters and views are not created; the event handlers
            // are still registered before InitializeComponent.
            if(!DesignerProperties.GetIsInDesignMode(this)) {
                _CallManager = new CallManager(Device.callManager()) {
                    DatasetManagerDelegate = this
                };
                // Built on the shared search filter, with CallerName passed as the key selector.
                _CallersDataFilter = new DataFilter<Call>(_SearchDataFilter, (o) => {return o.CallerName; });

                _CallsDataFilter = new DataFilter<Call>(_SearchDataFilter);
                _CallersSelectionMatch = new DataFilterCriteriaMatchSelection<Call>((o) => {
                    return o.CallerName;
                });

                CallersAllLabel = new Call() {
                    CallerName = L10N.Localize("DataSetFilterAll")
                };
                CallersAllLabel.CallerImageNamed = "Everyone";
                // ORing with an object match on the All entry keeps that entry in the callers list
                // whatever the search text.
                this._SearchDataFilter.AddFilterCriteriaCompoundORWithLast(DataFilterCriteriaMatch<Call>.CreateObjectMatch(CallersAllLabel));

                // The calls list excludes the All entry and then applies the current caller
                // selection.
                this._CallsDataFilter.AddFilterCriteria(DataFilterCriteriaMatch<Call>.CreateDoNotMatchObject(CallersAllLabel));
                this._CallsDataFilter.AddFilterCriteria(_CallersSelectionMatch);

                _DataFilterCollection.AddDataFilter(_CallersDataFilter);
                _DataFilterCollection.AddDataFilter(_CallsDataFilter);

                _CallersListViewSorter.AddDescriptor(new SortDescriptor<Call>("CallerName", SortDescriptor<Call>.NewDescriptorHavingAlwaysFirstClause("CallerName", (o) => { return o; }, CallersAllLabel)));

                _CallsListViewSorter.AddDescriptor(new SortDescriptor<Call>("Timestamp") { Direction = ListSortDirection.Descending });
                _CallsListViewSorter.AddDefaultDescriptor(new string[] { "CallerName", "Duration", "Address" });

                // Each list view is a collection view over one filter's output.
                this.CallersCollectionView = CollectionViewSource.GetDefaultView(_CallersDataFilter.FilteredData) as ListCollectionView;
                
                this.CallsCollectionView = CollectionViewSource.GetDefaultView(_CallsDataFilter.FilteredData) as ListCollectionView;

                this.ActionsMenuController = new CallMenuController();
                _CreateToolbarView();
            }
            Initialized += _CallViewController_OnInitialized;
            Initialized += _CallViewController_Initialize_TypeSelect;
            Loaded += _CallViewController_OnLoaded;
            InitializeComponent();
        }

        private void _CallViewController_OnInitialized(object sender, EventArgs e) {
            // Runs on Initialized because it needs the list views declared in XAML. Only the calls
            // list allows an empty selection.
            _CallersListViewBehavior = new ListViewBehavior(_CallersListView, CallersCollectionView, _CallersListViewSorter);
            _CallersListViewBehavior.SelectionChanged = _CallersListView_OnSelectionChanged;
            
            _CallsListViewBehavior = new ListViewBehavior(_CallsListView, CallsCollectionView, _CallsListViewSorter) {
                AllowsEmptySelection = true
            };
            _CallsListViewBehavior.SelectionChanged = _CallsListView_OnSelectionChanged;
            
            _CallersListView.StartDragAction = (ListBox listView) => {
                // Dragging from the callers list exports every call passing the calls filter,
                // which means the calls of the selected callers. The list is copied up front and
                // sorted only when the drop path arrives.
                List<Call> items = new List<Call>(_CallsDataFilter.FilteredData);
                if(items.Count == 0) {
                    return;
                }
                
                DatasetCopyHelper.StartDrag(_CallersListView, new DraggedIcon() {
                    ImageNamed = "SidebarCallHistoryIcon",
                    ItemsCount = (uint)items.Count
                }, (string path) => {
                    _CallManager.CopyItemsASyncToPath(_SortedCallsFromSelection(items), path);
                });
            };

            _CallsListView.StartDragAction = (ListBox listView) => {
                // Dragging from the calls list uses only the selection; nothing is dragged when no
                // row is selected.
                List<Call> items = _CallsListView.SelectedItems.ToList<Call>();
                if(items.Count == 0) {
                    return;
                }
                DatasetCopyHelper.StartDrag(_CallsListView, new DraggedIcon() {
                    ImageNamed = "SidebarCallHistoryIcon",
                    ItemsCount = (uint)items.Count
                }, (string path) => {
                    _CallManager.CopyItemsASyncToPath(_SortedCallsFromSelection(items), path);
                });
            };

            _CallsListView.DoubleClickAction = (ListBox listView, ListBoxItem item) => {
                // A double click goes through PerformDoubleAction, which means Open, with a null
                // argument.
                PerformDoubleAction(null);
            };

            _CallsListView.ContextMenu = new CallMenuController();

            DefaultFocusedElement = _CallersListView;
            Initialized -= _CallViewController_OnInitialized;
        }

        private void _CallViewController_OnLoaded(object sender, RoutedEventArgs e) {
            // Starts the first update once the page is loaded. The handler then detaches, so a
            // later Loaded does not request again.
            this._CallManager.PerformUpdateRequest();
            Loaded -= _CallViewController_OnLoaded;
        }

        public override void WillBeDisplayedByMainWindowController() {
        }

        public override void HasBeenDisplayedByMainWindowController() {
            base.HasBeenDisplayedByMainWindowController();
        }

        public override void DatasetManagerUpdateDidEnd(Externals.Datasets.BaseClasses.DatasetManager datasetManager, NORSANEX.Notification notification) {
            // Builds a new list of the manager's calls plus the All entry, so CallManager.Calls
            // stays unchanged; for example, 12 calls give 13 unfiltered items.
            List<Call> allCalls = new List<Call>(_CallManager.Calls);
            allCalls.Add(CallersAllLabel);
            this._DataFilterCollection.UnfilteredData = allCalls;
            UpdateDisplay();
            HideProgressIndicatorHudView(null);
        }

        public override void UpdateDisplay() {
            // Pushes the current search text to the main window and reruns every filter before
            // refreshing both lists and the status counts, because the refresh reads the filtered
            // data.
            MainWindowController.SetSearchString(this._SearchDataFilterCriteria.ValueToTest as string);
            this._DataFilterCollection.UpdateDataFilters();
            this._CallersListViewBehavior.RefreshDisplay();
            this._CallsListViewBehavior.RefreshDisplay();
            _UpdateStatusText();
        }

        protected override void _CreateToolbarView() {
            // Guarded so a second call keeps the existing toolbar. The two buttons map to the
            // copy-to-computer and export-as-CSV commands.
            if(this.ToolbarViewController != null) {
                Obbevik.Warning("The toolbar view has already been created...");
                return;
            }
            this.ToolbarViewController = new Datasets.BaseClasses.ToolbarView.ToolbarViewController();
            this.ToolbarViewController.AddButton("MessageMenuTextExport", "ToolbarViewExportToText", MainWindowController.CopyToComputerCommandName);
            this.ToolbarViewController.AddButton("MessageMenuCSVExport", "ToolbarViewExportToCSV", MainWindowController.ExportAsCSVCommandName);
        }
    }
}
