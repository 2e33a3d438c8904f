/*
 * Shows an iOS device's messages as a list of conversations beside a list of message pieces, both
 * fed from one message list through two filters. The base class's search filter feeds a
 * conversations filter keyed on each message's group key and a messages filter that also demands
 * the group key be among the conversations selected. When a manager update ends, copies of the
 * manager's messages go to the filters and the piece data source, and UpdateDisplay re-runs the
 * filters and refreshes both lists. Commands gather the selected messages, or every message shown,
 * sort them by time and hand them to the manager or to printing. Event handlers are attached in
 * the constructor before InitializeComponent, and the Initialized and Loaded handlers detach
 * themselves after one run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

using NORSANEX;
using NORSANEX.CSharp.Windows.Controls;
using NORSANEX.Data;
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

namespace DiskAid.Datasets.Messages
{
    /// <summary>
    /// Interaction logic for MessageViewController.xaml: the conversations of an iOS device on the
    /// left, the messages of the selected ones as bubbles on the right.
    /// </summary>
    public partial class MessageViewController : iOSDeviceViewController
    {
        #region Properties

        /// <summary>
        /// Default view over the conversations filter's output; the as cast leaves it null if that
        /// view is not a ListCollectionView, and it stays null in the designer, where the
        /// constructor skips all data setup.
        /// </summary>
        public ListCollectionView GroupsCollectionView { get; private set; }

        /// <summary>
        /// The pieces of the messages passing the messages filter, in conversation order.
        /// </summary>
        public ListCollectionView MessagePiecesCollectionView
        {
            // Null while the data source is missing, as in design mode; the constructor reads it
            // right after creating the data source, so that order must be kept.
            get { return _MessageItemsDataSource == null ? null : _MessageItemsDataSource.MessagePiecesCollectionView; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Registers this controller as the manager's delegate; DatasetManagerUpdateDidEnd reads
        /// its Messages list.
        /// </summary>
        private MessageManager _MessageManager;

        /// <summary>
        /// One row per conversation: the messages are de-duplicated on their group's key.
        /// </summary>
        private DataFilter<Message> _GroupsDataFilter;
        /// <summary>
        /// Combines the search criteria with the conversation selection criteria added in the
        /// constructor.
        /// </summary>
        private DataFilter<Message> _MessagesDataFilter;
        /// <summary>
        /// Its SelectedObjectsToTest comes from the groups list selection and is reset to null by
        /// each search.
        /// </summary>
        private DataFilterCriteriaMatchSelection<Message> _GroupsSelectionMatch;

        /// <summary>
        /// Built on the messages filter; its pieces view is the one the messages list shows.
        /// </summary>
        private MessageItemsDataSource _MessageItemsDataSource;

        /// <summary>
        /// Handed to the groups ListViewBehavior in the Initialized handler.
        /// </summary>
        private MultiSortDescriptor<Message> _GroupsListViewSorter = new MultiSortDescriptor<Message>();
        /// <summary>
        /// Used both by the on-screen pieces view and by the views built for printing and PDF, so
        /// they share one order.
        /// </summary>
        private MultiSortDescriptor<MessageItemPiece> _MessagePiecesSorter = new MultiSortDescriptor<MessageItemPiece>();

        /// <summary>
        /// Both listeners are created in the first Initialized handler; the page listener forwards
        /// keystrokes to the groups listener.
        /// </summary>
        private ListBoxTypeSelectListener _GroupsListBoxTypeSelectListener;
        private TypeSelectListener<Page> _DeviceViewControllerTypeSelectListener;

        /// <summary>
        /// Created in the Initialized handler, so UpdateDisplay and SearchTextDidChange need
        /// Initialized to have run.
        /// </summary>
        private ListViewBehavior _GroupsListViewBehavior;

        #endregion

        #region Constructors

        /// <summary>
        /// In design mode only the event wiring and InitializeComponent run.
        /// </summary>
        public MessageViewController(iOSDevice device) : base(device)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _MessageManager = new MessageManager(Device.messageManager())
                {
                    DatasetManagerDelegate = this
                };

                // Keyed on the group key, so the conversations list is fed one entry per key.
                _GroupsDataFilter = new DataFilter<Message>(_SearchDataFilter, o => o.Group.Key);
                // Built on the same search filter but without a key selector.
                _MessagesDataFilter = new DataFilter<Message>(_SearchDataFilter);

                // The messages list keeps only the conversations selected on the left.
                _GroupsSelectionMatch = new DataFilterCriteriaMatchSelection<Message>(o => o.Group.Key);
                _MessagesDataFilter.AddFilterCriteria(_GroupsSelectionMatch);

                // Both filters join one collection so each UpdateDataFilters call re-runs them
                // over the same unfiltered data.
                _DataFilterCollection.AddDataFilter(_GroupsDataFilter);
                _DataFilterCollection.AddDataFilter(_MessagesDataFilter);

                // The data source turns each message passing the messages filter into its pieces.
                _MessageItemsDataSource = new MessageItemsDataSource(_MessagesDataFilter, null);

                // Latest conversation first; equal dates fall back to the conversation name.
                _GroupsListViewSorter.AddDescriptor(new SortDescriptor<Message>("GroupLatestMessageTimestamp") { Direction = ListSortDirection.Descending });
                // Descending order swaps the arguments rather than negating the result, with
                // current culture rules: for names "Anna" and "Ben", ascending compares Anna to
                // Ben (negative, Anna first) and descending compares Ben to Anna (positive, Ben
                // first).
                _GroupsListViewSorter.AddDescriptor("GroupName", (m1, m2, descriptor) => descriptor.Direction == ListSortDirection.Ascending ? String.Compare(m1.Group.Name, m2.Group.Name, StringComparison.CurrentCulture) : String.Compare(m2.Group.Name, m1.Group.Name, StringComparison.CurrentCulture), ListSortDirection.Ascending);

                // Oldest message first, each message's pieces in their own order.
                _MessagePiecesSorter.AddDefaultDescriptor(new[] { "MessageTimestamp", "MessageSortID", "PieceIndex" });

                // The pieces view reads the data source created above, so the data source must
                // exist before these lines.
                GroupsCollectionView = CollectionViewSource.GetDefaultView(_GroupsDataFilter.FilteredData) as ListCollectionView;
                MessagePiecesCollectionView.CustomSort = _MessagePiecesSorter;

                // The actions menu uses the same menu type as both context menus.
                ActionsMenuController = new MessageMenuController();

                // Builds the toolbar once; a second call only logs a warning.
                _CreateToolbarView();
            }

            // Attached before InitializeComponent, which raises Initialized once the lists exist.
            Initialized += _MessageViewController_OnInitialized;
            Initialized += _MessageViewController_Initialize_TypeSelect;
            // Loaded starts the first read from the device.
            Loaded += _MessageViewController_OnLoaded;

            InitializeComponent();
        }

        #endregion

        #region Commands

        /// <summary>
        /// While the manager is updating, every command is disabled. The others need at least one
        /// message shown.
        /// </summary>
        public override bool ValidateCommand(RoutedCommand command)
        {
            // The base result is not used; the answer comes only from the checks below.
            base.ValidateCommand(command);

            // During an update even refresh is refused, so nothing can start a second update or
            // act on half-read data.
            if (_MessageManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.Updating)
                return false;

            // Search stays enabled while any message exists, even when the current search hides
            // them all.
            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName])
                return _DataFilterCollection.UnfilteredData != null && _DataFilterCollection.UnfilteredData.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuRefreshContentDataCommandName])
                return true;

            // These need at least one message passing the messages filter, not a selected bubble,
            // since with no selection they act on every message shown.
            if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ExportAsCSVCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ExportAsPDFCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ExportAttachmentsCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.PrintCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsCSVCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsPDFCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAttachmentsCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuPrintCommandName])
                return _MessagesDataFilter.FilteredData.Count > 0;

            // Any command not named above is disabled.
            return false;
        }

        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender)
        {
            // Double-click opens the same messages the Open command would.
            Open(sender);
        }

        public override void RefreshContentData(ExecutedRoutedEventArgs sender)
        {
            // The interaction screen is hidden and the clipboard copy state cleared before the
            // manager's refresh starts.
            HideUserInteractionScreenView();
            DatasetCopyHelper.ClearClipboardCopyInfo();

            _MessageManager.RefreshContentData(sender);
        }

        public override void Open(ExecutedRoutedEventArgs sender)
        {
            // Open applies no trial check, unlike the export commands.
            List<Message> messages = _MessagesToProcess();
            if (messages.Count == 0)
                return;

            // The quick look panel receives the result of the manager's asynchronous open of all
            // the messages.
            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(_MessageManager.OpenMultipleASync(messages));
        }

        /// <summary>
        /// The messages as text files, in the folder chosen.
        /// </summary>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            // Null covers both an empty list and a count refused by the trial check.
            List<Message> messages = _MessagesToProcessWithinTrialLimit();
            if (messages == null)
                return;

            // The lambda keeps this list, so a later change of selection does not alter what is
            // copied once a folder is chosen.
            ShowCopyOpenPanel(path => _MessageManager.CopyItemsAsTextASyncToPath(messages, path));
        }

        public override void ExportAsCSV(ExecutedRoutedEventArgs sender)
        {
            List<Message> messages = _MessagesToProcessWithinTrialLimit();
            if (messages == null)
                return;

            ShowCopyOpenPanel(path => _MessageManager.CopyItemsAsCSVASyncToPath(messages, path));
        }

        public override void ExportAttachments(ExecutedRoutedEventArgs sender)
        {
            List<Message> messages = _MessagesToProcessWithinTrialLimit();
            if (messages == null)
                return;

            ShowCopyOpenPanel(path => _MessageManager.CopyItemsAttachmentsASyncToPath(messages, path));
        }

        /// <summary>
        /// Prints the messages through the print dialog, one after the other on pages of the
        /// printable width.
        /// </summary>
        public override void Print(ExecutedRoutedEventArgs sender)
        {
            List<Message> messages = _MessagesToProcessWithinTrialLimit();
            if (messages == null)
                return;

            // ShowDialog returns a nullable bool; only an explicit true continues, so cancel or
            // null ends here.
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() != true)
                return;

            // The printout is built from fresh pieces of the chosen messages, not from the
            // on-screen view, laid out to the printer's printable width.
            MessagePrint messagePrint = new MessagePrint(_PiecesCollectionViewForMessages(messages), printDialog.PrintableAreaWidth);
            FixedDocument document = PrintUtils.GetFixedDocument(messagePrint, printDialog);

            // The localized sidebar label names the print job.
            printDialog.PrintDocument(document.DocumentPaginator, L10N.Localize("SidebarMessagesLabel"));
        }

        public override void ExportAsPDF(ExecutedRoutedEventArgs sender)
        {
            List<Message> messages = _MessagesToProcessWithinTrialLimit();
            if (messages == null)
                return;

            // The proposed file name comes from the same localized label used for printing.
            ShowCopyOpenPanelWithProposedFileName(L10N.Localize("SidebarMessagesLabel") + ".xps", path =>
            {
                // A PrintDialog is created without being shown, only to read the default printable
                // width for the layout.
                MessagePrint messagePrint = new MessagePrint(_PiecesCollectionViewForMessages(messages), new PrintDialog().PrintableAreaWidth);
                PrintUtils.SaveToPDFDocument(messagePrint, path);
            });
        }

        /// <summary>
        /// The clipboard gets the messages' text at once, and their HTML files when pasted in a
        /// folder.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            // Copy applies the same trial check as the exports.
            List<Message> messages = _MessagesToProcessWithinTrialLimit();
            if (messages == null)
                return;

            // The HTML files are written only when a path is supplied by a paste into a folder.
            DatasetCopyHelper.CopyToClipboard(this, path => _MessageManager.CopyItemsAsHTMLASyncToPath(messages, path));

            // The text export runs synchronously; text reaches the clipboard only when the
            // operation exists and reports success, otherwise only the file part is offered.
            Operation operation = _MessageManager.ExportItemsAsTextSync(messages);
            if (operation != null && operation.OperationStatus == Operation.Status.StatusSuccess)
                DatasetCopyHelper.CopyTextToClipboard(this, operation.StringResult);
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            // Selects every piece; _MessagesToProcess then folds them back into one entry per
            // message.
            _MessagesListBox.SelectAll();
        }

        public override void ContextMenuRefreshContentData(ExecutedRoutedEventArgs sender)
        {
            RefreshContentData(sender);
        }

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender)
        {
            CopyToComputer(sender);
        }

        public override void ContextMenuExportAsCSV(ExecutedRoutedEventArgs sender)
        {
            ExportAsCSV(sender);
        }

        public override void ContextMenuExportAsPDF(ExecutedRoutedEventArgs sender)
        {
            ExportAsPDF(sender);
        }

        public override void ContextMenuExportAttachments(ExecutedRoutedEventArgs sender)
        {
            ExportAttachments(sender);
        }

        public override void ContextMenuPrint(ExecutedRoutedEventArgs sender)
        {
            Print(sender);
        }

        /// <summary>
        /// The messages of the selected bubbles, or with none selected every message shown, oldest
        /// first.
        /// </summary>
        private List<Message> _MessagesToProcess()
        {
            // Selected pieces are mapped to their owning messages and Distinct drops repeats, as
            // one message can have several selected pieces.
            List<Message> messages;

            if (_MessagesListBox.SelectedItems.Count > 0)
                messages = _MessagesListBox.SelectedItems.Cast<MessageItemPiece>().Select(piece => piece.OwnerMessageItem.Message).Distinct().ToList();
            else
                messages = new List<Message>(_MessagesDataFilter.FilteredData);

            // Orders by timestamp, breaking ties with SortID: two messages with the same timestamp
            // and SortIDs 7 and 3 come out as 3 then 7.
            messages.Sort((m1, m2) => m1.Timestamp != m2.Timestamp ? m1.Timestamp.CompareTo(m2.Timestamp) : m1.SortID.CompareTo(m2.SortID));
            return messages;
        }

        /// <summary>
        /// As _MessagesToProcess, or null when there is none or when the trial limit refuses their
        /// number.
        /// </summary>
        private List<Message> _MessagesToProcessWithinTrialLimit()
        {
            List<Message> messages = _MessagesToProcess();

            // A false answer from the trial check, like an empty list, yields null and callers
            // stop.
            if (messages.Count == 0 || !_MessageManager.CheckIfTrialModeMaxItemsHasBeenReached(messages.Count))
                return null;

            return messages;
        }

        /// <summary>
        /// A sorted view over the pieces of the given messages, for printing.
        /// </summary>
        private ListCollectionView _PiecesCollectionViewForMessages(List<Message> messages)
        {
            // Each message gets a new MessageItem, so these pieces are separate from those on
            // screen.
            List<MessageItemPiece> pieces = new List<MessageItemPiece>();

            foreach (Message message in messages)
            {
                MessageItem item = new MessageItem(message);
                for (int i = 0; i < item.Pieces.Count; i++)
                {
                    // PieceIndex records the piece's position, 0, 1, 2 for a three-piece message,
                    // so the sorter keeps pieces of messages with equal timestamp and SortID in
                    // order.
                    item.Pieces[i].PieceIndex = i;
                    pieces.Add(item.Pieces[i]);
                }
            }

            // Uses the shared pieces sorter, so printed order follows timestamp, SortID, then
            // PieceIndex.
            return new ListCollectionView(pieces) { CustomSort = _MessagePiecesSorter };
        }

        #endregion

        #region Search

        /// <summary>
        /// The conversation restriction is dropped before filtering, then every matching
        /// conversation is selected, so the messages list shows every match.
        /// </summary>
        public void SearchTextDidChange(object sender)
        {
            TextBox textBox = sender as TextBox;

            if (textBox == null)
            {
                // A sender that is not a TextBox changes nothing.
                Obbevik.Warning("Sender is not a TextBox...");
                return;
            }

            // An empty text disables the search criteria so every message passes.
            _SearchDataFilterCriteria.ValueToTest = textBox.Text;
            _SearchDataFilter.FilterCriteriasEnabled = textBox.Text != "";

            // Dropping the conversation restriction lets the messages filter see every searched
            // match before selection is rebuilt.
            _GroupsSelectionMatch.SelectedObjectsToTest = null;

            // Re-runs both filters, so the conversations list now holds only those with a match.
            _DataFilterCollection.UpdateDataFilters();

            // SelectAll runs under FreezedRefresh, and both lists are refreshed once afterwards.
            _GroupsListViewBehavior.FreezedRefresh = true;
            _GroupsListViewBehavior.SelectAll();
            _GroupsListViewBehavior.FreezedRefresh = false;

            _GroupsListViewBehavior.RefreshDisplay();
            _RefreshMessagesDisplay();
        }

        #endregion

        #region List selection

        private void _GroupsListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty selection turns into a null criteria below.
            List<Message> selectedItems = _GroupsListView.SelectedItems.ToList<Message>();

            // No selection lets every conversation through.
            _GroupsSelectionMatch.SelectedObjectsToTest = selectedItems.Count == 0 ? null : selectedItems;

            // The groups list is not refreshed while its own selection change is handled.
            _GroupsListViewBehavior.FreezedRefresh = true;

            // Re-filters, so the messages list follows the new conversation selection.
            UpdateDisplay();

            _GroupsListViewBehavior.FreezedRefresh = false;
        }

        private void _MessagesListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The status line counts selected and shown pieces.
            _UpdateStatusText();
        }

        private void _RefreshMessagesDisplay()
        {
            // The selection is cleared before the view is refreshed, so no selection points at
            // pieces that the new filter removed.
            _MessagesListBox.SelectedItems.Clear();
            MessagePiecesCollectionView.Refresh();

            // The latest message of the conversation is the one shown.
            if (_MessagesListBox.Items.Count > 0)
                _MessagesListBox.ScrollIntoView(_MessagesListBox.Items[_MessagesListBox.Items.Count - 1]);

            _UpdateStatusText();
        }

        private void _UpdateStatusText()
        {
            // Counts list entries, which are pieces, so a message split into several pieces counts
            // more than once.
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText", new Dictionary<string, string>
            {
                {"nbSelectedItems", _MessagesListBox.SelectedItems.Count.ToString()},
                {"nbDisplayedItems", _MessagesListBox.Items.Count.ToString()}
            });
        }

        #endregion

        #region View manipulation

        /// <summary>
        /// Runs once from the first Initialized, when the groups list exists.
        /// </summary>
        private void _MessageViewController_Initialize_TypeSelect(object sender, EventArgs e)
        {
            // Typing on the page jumps among conversation names.
            _GroupsListBoxTypeSelectListener = new ListBoxTypeSelectListener<Message>(_GroupsListView, 600)
            {
                ItemValueGetter = item => new[] { item.Group.Name }
            };

            // Key presses on the page go to the groups listener, which matches conversation names.
            _DeviceViewControllerTypeSelectListener = new TypeSelectListener<Page>(this, 600)
            {
                ForewardEventSelector = listener => _GroupsListBoxTypeSelectListener
            };

            // Detaches itself so it never runs twice.
            Initialized -= _MessageViewController_Initialize_TypeSelect;
        }

        private void _MessageViewController_OnInitialized(object sender, EventArgs e)
        {
            // Links the groups list, its view and sorter; selection changes are routed to
            // _GroupsListView_OnSelectionChanged.
            _GroupsListViewBehavior = new ListViewBehavior(_GroupsListView, GroupsCollectionView, _GroupsListViewSorter)
            {
                SelectionChanged = _GroupsListView_OnSelectionChanged
            };

            _MessagesListBox.SelectionChanged += _MessagesListBox_OnSelectionChanged;

            // Dragging conversations drags every message they hold, as text files.
            _GroupsListView.StartDragAction = listView =>
            {
                // Takes every message passing the messages filter, not the bubble selection; an
                // empty list starts no drag.
                List<Message> messages = new List<Message>(_MessagesDataFilter.FilteredData);
                if (messages.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(_GroupsListView,
                    new DraggedIcon { ImageNamed = "SidebarMessagesIcon", ItemsCount = (uint)messages.Count },
                    path => _MessageManager.CopyItemsAsTextASyncToPath(messages, path));
            };

            // The clicked item is ignored; Open acts on selected bubbles or all shown messages.
            _GroupsListView.DoubleClickAction = (listView, item) => PerformDoubleAction(null);

            // Each list gets its own menu instance.
            _GroupsListView.ContextMenu = new MessageMenuController();
            _MessagesListBox.ContextMenu = new MessageMenuController();

            // Focus starts on the conversations list.
            DefaultFocusedElement = _GroupsListView;

            Initialized -= _MessageViewController_OnInitialized;
        }

        /// <summary>
        /// The messages are read from the device on the first load only; later loads keep them
        /// until a refresh.
        /// </summary>
        private void _MessageViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Starts the device read; the results are taken in DatasetManagerUpdateDidEnd.
            _MessageManager.PerformUpdateRequest();

            // Removing the handler keeps later loads from re-reading the device.
            Loaded -= _MessageViewController_OnLoaded;
        }

        #endregion

        #region ViewController protocol

        /// <summary>
        /// Nothing needs doing before display.
        /// </summary>
        public override void WillBeDisplayedByMainWindowController()
        {
        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            // Only the base behavior is kept.
            base.HasBeenDisplayedByMainWindowController();
        }

        public override void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
        {
            // The data source and the filters get copies, so neither holds the manager's list.
            List<Message> messages = new List<Message>(_MessageManager.Messages);

            // The data source and the filter collection receive the same copied list.
            _MessageItemsDataSource.SetUnfilteredData(messages);
            _DataFilterCollection.UnfilteredData = messages;

            // Re-filters and refreshes both lists over the new data before the progress display
            // goes away.
            UpdateDisplay();

            // The progress display is hidden only after the lists show the new data.
            HideProgressIndicatorHudView();
        }

        public override void UpdateDisplay()
        {
            // Keeps the main window's search box in step with the filter in effect.
            MainWindowController.SetSearchString(_SearchDataFilterCriteria.ValueToTest as string);

            // Filters run before the lists refresh, so both lists read current filtered data.
            _DataFilterCollection.UpdateDataFilters();

            _GroupsListViewBehavior.RefreshDisplay();
            // Also clears the bubble selection and scrolls to the last message.
            _RefreshMessagesDisplay();
        }

        #endregion

        #region Toolbar View

        /// <summary>
        /// Called from the constructor; the null check makes any later call a logged no-op.
        /// </summary>
        protected override void _CreateToolbarView()
        {
            if (ToolbarViewController != null)
            {
                Obbevik.Warning("The toolbar view has already been created...");
                return;
            }

            ToolbarViewController = new BaseClasses.ToolbarView.ToolbarViewController();
            // Each button is bound to one command name that ValidateCommand answers for: text
            // export, CSV export, attachments and print.
            ToolbarViewController.AddButton("MessageMenuTextExport", "ToolbarViewExportToText", MainWindowController.CopyToComputerCommandName);
            ToolbarViewController.AddButton("MessageMenuCSVExport", "ToolbarViewExportToCSV", MainWindowController.ExportAsCSVCommandName);
            ToolbarViewController.AddButton("MainMenuExportAttachments", "ToolbarViewExportAttachments", MainWindowController.ExportAttachmentsCommandName);
            ToolbarViewController.AddButton("MainMenuPrint", "ToolbarViewPrint", MainWindowController.PrintCommandName);
        }

        #endregion
    }
}
