/*
 * Lists an iOS device's notes and runs the note commands on them. A nested manager wraps the
 * toolkit's note manager and refills one list when an update ends. The controller copies that list
 * into the filter collection, whose search result feeds a sorted collection view that
 * ListViewBehavior shows. Open, copy and drag turn the list view's selection into notes in display
 * order and pass their Uids to the toolkit. The constructor builds the manager, sorter and view
 * before InitializeComponent, the Initialized handlers then wire the list view, and the first
 * Loaded starts the first update.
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

namespace DiskAid.Datasets.Notes
{
    /// <summary>
    /// Interaction logic for NoteViewController.xaml: the notes of an iOS device, listed on the
    /// left, with the text of the selected note on the right.
    /// </summary>
    public partial class NoteViewController : iOSDeviceViewController
    {
        #region Notes manager

        /// <summary>
        /// Mirrors the toolkit's note manager through the shared update mechanism, so this view
        /// gets the same progress HUD and update notifications as its siblings.
        /// </summary>
        private class NoteDatasetManager : DatasetManager
        {
            /// <summary>
            /// Also read at the end of each update, in UpdateRequestDidEnd, to refill Notes.
            /// </summary>
            private NORSANEX.NoteManager _NORSANEXNoteManager;

            /// <summary>
            /// The same list instance for the manager's lifetime; updates refill it in place.
            /// </summary>
            public List<Note> Notes { get; private set; }

            /// <summary>
            /// The updater is given the toolkit manager and its getNotesASync method, and the
            /// toolkit's notes-update notification is the name registered for update notifications.
            /// </summary>
            public NoteDatasetManager(NORSANEX.NoteManager noteManager)
            {
                _NORSANEXNoteManager = noteManager;
                Notes = new List<Note>();

                InitWithDatasetUpdater(new Externals.Datasets.BaseClasses.DatasetUpdater(noteManager, noteManager.getNotesASync));
                SetUpdateNotificationName(NORSANEX.NoteManager.NotificationNotesUpdate);
            }

            /// <summary>
            /// Notes are passed to the toolkit by Uid, in list order. An empty list starts nothing
            /// and gives null.
            /// </summary>
            private static Int64_Vector _UidsOfNotes(List<Note> notes)
            {
                if (notes == null || notes.Count == 0)
                {
                    Obbevik.Error("notes is null or empty...");
                    return null;
                }

                Int64_Vector vector = new Int64_Vector();
                foreach (Note note in notes)
                {
                    vector.Add(note.Uid);
                }
                return vector;
            }

            public Operation CopyItemsASyncToPath(List<Note> notes, string path)
            {
                Int64_Vector uids = _UidsOfNotes(notes);
                // With no notes there are no Uids and no toolkit call, so callers can get a null
                // Operation back; Copy checks for it, and the drag and copy panel lambdas pass it
                // on.
                return uids == null ? null : _NORSANEXNoteManager.copyToComputer(uids, path, Operation.RunType.RunTypeASync).Operation;
            }

            public Operation ExportItemsAsTextSync(List<Note> notes)
            {
                Int64_Vector uids = _UidsOfNotes(notes);
                // Run as Sync, unlike the other calls here, so Copy can read the status and
                // StringResult right after this returns.
                return uids == null ? null : _NORSANEXNoteManager.exportAsText(uids, Operation.RunType.RunTypeSync).Operation;
            }

            public Operation OpenASync(Note note)
            {
                // Takes a single Uid, so there is no empty check; a null note throws a
                // NullReferenceException here.
                return _NORSANEXNoteManager.open(note.Uid, Operation.RunType.RunTypeASync).Operation;
            }

            public Operation OpenMultipleASync(List<Note> notes)
            {
                Int64_Vector uids = _UidsOfNotes(notes);
                return uids == null ? null : _NORSANEXNoteManager.open(uids, Operation.RunType.RunTypeASync).Operation;
            }

            /// <summary>
            /// Notes have no toolkit-specific user info to convert, so this override does nothing.
            /// </summary>
            public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<string, object> userInfo) {}

            public override void UpdateRequestDidEnd(Notification notification)
            {
                // Cleared and refilled from the toolkit, with no merge of old and new entries.
                Notes.Clear();
                // ToList takes the toolkit's values before the loop; the order is the toolkit's,
                // and the display order comes from the sorter.
                foreach (Note note in _NORSANEXNoteManager.notes().allValues().ToList())
                {
                    Notes.Add(note);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays null in the designer, since the constructor only builds it outside design mode.
        /// </summary>
        public ListCollectionView NotesCollectionView { get; private set; }

        #endregion

        #region Variables

        private NoteDatasetManager _NoteManager;

        /// <summary>
        /// Used both by the list view behavior and by _SortedNotesFromSelection, so command order
        /// and on-screen order follow the same descriptors.
        /// </summary>
        private MultiSortDescriptor<Note> _NotesListViewSorter = new MultiSortDescriptor<Note>();

        private ListBoxTypeSelectListener _ListBoxTypeSelectListener;
        /// <summary>
        /// Kept in fields for the view's lifetime, not just in the handler that creates them.
        /// </summary>
        private TypeSelectListener<Page> _DeviceViewControllerTypeSelectListener;

        /// <summary>
        /// Created in the Initialized handler, so UpdateDisplay and SearchTextDidChange need
        /// Initialized to have run.
        /// </summary>
        private ListViewBehavior _NotesListViewBehavior;

        #endregion

        #region Constructors

        public NoteViewController(iOSDevice device) : base(device)
        {
            // In the designer there is no device, so the manager, sorter and views are skipped.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The controller is the manager's delegate and overrides
                // DatasetManagerUpdateDidEnd, which pushes each update's notes into the filters.
                _NoteManager = new NoteDatasetManager(Device.noteManager())
                {
                    DatasetManagerDelegate = this
                };

                // Most recently modified first; equal dates fall back to the title.
                _NotesListViewSorter.AddDescriptor(new SortDescriptor<Note>("ModificationTimestamp") { Direction = ListSortDirection.Descending });
                // Notes with equal dates and equal titles are then ordered by CreationTimestamp.
                _NotesListViewSorter.AddDefaultDescriptor(new[] { "Title", "CreationTimestamp" });

                // The default view over the search result, so searching and sorting both show
                // here.
                NotesCollectionView = CollectionViewSource.GetDefaultView(_SearchDataFilter.FilteredData) as ListCollectionView;

                // A separate instance from the list view's context menu, which is created in
                // _NoteViewController_OnInitialized.
                ActionsMenuController = new NoteMenuController();

                _CreateToolbarView();
            }

            // Attached before InitializeComponent, which raises Initialized once the list view
            // exists.
            Initialized += _NoteViewController_OnInitialized;
            // Both Initialized handlers, and the Loaded one, remove themselves after running, so
            // each runs once.
            Initialized += _NoteViewController_Initialize_TypeSelect;
            Loaded += _NoteViewController_OnLoaded;

            InitializeComponent();
        }

        #endregion

        #region Commands

        /// <summary>
        /// While the manager is updating, every command is disabled.
        /// </summary>
        public override bool ValidateCommand(RoutedCommand command)
        {
            // The base result is not used; the return value comes only from the checks below.
            base.ValidateCommand(command);

            // Checked first, so even refresh is disabled until the running update ends.
            if (_NoteManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.Updating)
                return false;

            // Before the first update UnfilteredData can be null, which leaves search disabled.
            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName])
                return _DataFilterCollection.UnfilteredData != null && _DataFilterCollection.UnfilteredData.Count > 0;

            if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName])
                return true;

            if (command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuRefreshContentDataCommandName])
                return true;

            // These depend on the manager's full list, not the filtered view, so a search that
            // hides every note leaves them enabled; Open then stops at its empty-view check.
            if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName]
             || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName])
                return _NoteManager.Notes.Count > 0;

            // Any command not named above is disabled in this view.
            return false;
        }

        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        public override void RefreshContentData(ExecutedRoutedEventArgs sender)
        {
            HideUserInteractionScreenView();
            // The clipboard copy info is cleared before the notes are read from the device again.
            DatasetCopyHelper.ClearClipboardCopyInfo();

            _NoteManager.RefreshContentData(sender);
        }

        /// <summary>
        /// With nothing selected, the top note of the sorted view (the last modified) is opened.
        /// </summary>
        public override void Open(ExecutedRoutedEventArgs sender)
        {
            if (NotesCollectionView.Count == 0)
                return;

            Operation operation;

            // With nothing selected and the view sorted most-recently-modified first, item 0 is
            // the last edited note among those the search shows.
            if (_NotesListView.SelectedItems.Count == 0)
                operation = _NoteManager.OpenASync(NotesCollectionView.GetItemAt(0) as Note);
            else
                operation = _NoteManager.OpenMultipleASync(_SortedNotesFromSelection(_NotesListView.SelectedItems.ToList<Note>()));

            // The open operation, single or multiple, is handed to the QuickLook helper.
            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        /// <summary>
        /// Nothing selected means every note listed.
        /// </summary>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            List<Note> items;

            // Items holds what the list view shows, so an active search limits "every note" to the
            // matching ones, in display order.
            if (_NotesListView.SelectedItems.Count == 0)
                items = _NotesListView.Items.ToList<Note>();
            else
                items = _SortedNotesFromSelection(_NotesListView.SelectedItems.ToList<Note>());

            // The notes are captured now; the copy only starts when the panel gives a path.
            ShowCopyOpenPanel(path => _NoteManager.CopyItemsASyncToPath(items, path));
        }

        /// <summary>
        /// The clipboard gets the notes' files on paste and their text at once. An empty
        /// selection becomes a full one.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            // Selecting all also raises the selection change, so the content pane and status text
            // update as a side effect.
            if (_NotesListView.SelectedItems.Count == 0)
                _NotesListView.SelectAll();

            List<Note> items = _SortedNotesFromSelection(_NotesListView.SelectedItems.ToList<Note>());

            DatasetCopyHelper.CopyToClipboard(this, path => _NoteManager.CopyItemsASyncToPath(items, path));

            Operation operation = _NoteManager.ExportItemsAsTextSync(items);
            // The text is only put on the clipboard when the export succeeded; with no notes the
            // export is null and only the file copy is set.
            if (operation != null && operation.OperationStatus == Operation.Status.StatusSuccess)
                DatasetCopyHelper.CopyTextToClipboard(this, operation.StringResult);
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            _NotesListView.SelectAll();
        }

        public override void ContextMenuRefreshContentData(ExecutedRoutedEventArgs sender)
        {
            RefreshContentData(sender);
        }

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        /// <summary>
        /// Unlike CopyToComputer, an empty selection asks before copying every note.
        /// </summary>
        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender)
        {
            List<Note> items;

            if (_NotesListView.SelectedItems.Count == 0)
            {
                // Any answer other than all items cancels, so nothing is copied.
                if (ShowCopyConfirmationAlertSheetAllOrNothing() != CopyToComputerConfirmation.AllItems)
                    return;
                items = _NotesListView.Items.ToList<Note>();
            }
            else
                items = _SortedNotesFromSelection(_NotesListView.SelectedItems.ToList<Note>());

            ShowCopyOpenPanel(path => _NoteManager.CopyItemsASyncToPath(items, path));
        }

        /// <summary>
        /// SelectedItems follows click order; a sorted copy follows the on-screen order.
        /// </summary>
        private List<Note> _SortedNotesFromSelection(List<Note> notes)
        {
            List<Note> sortedNotes = new List<Note>(notes);
            // For example, clicking note B and then note A gives [B, A]; if A is shown above B,
            // the sorted copy is [A, B].
            sortedNotes.Sort((n1, n2) => _NotesListViewSorter.Compare(n1, n2));
            return sortedNotes;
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
            // An empty search disables the criteria so every note passes the filter, while the
            // empty text is still stored as the value.
            _SearchDataFilter.FilterCriteriasEnabled = textBox.Text != "";

            _DataFilterCollection.UpdateDataFilters();

            // The selection is reset because selected notes may now be filtered out; the content
            // pane is then updated to match.
            _NotesListViewBehavior.ResetSelection();
            _NotesListViewBehavior.RefreshDisplay();
            _UpdateNoteContent();
        }

        #endregion

        #region List selection

        private void _NotesListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _UpdateNoteContent();
            _UpdateStatusText();
        }

        /// <summary>
        /// One selected note shows its text; none or several show nothing.
        /// </summary>
        private void _UpdateNoteContent()
        {
            // Two or more selected notes, like none, clear the text box instead of showing the
            // first one.
            Note note = _NotesListView.SelectedItems.Count == 1 ? _NotesListView.SelectedItem as Note : null;
            _NoteContentTextBox.Text = note == null ? "" : note.Content;
        }

        private void _UpdateStatusText()
        {
            // Shows how many notes are selected out of those the list view displays, after any
            // search.
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText", new Dictionary<string, string>
            {
                {"nbSelectedItems", _NotesListView.SelectedItems.Count.ToString()},
                {"nbDisplayedItems", _NotesListView.Items.Count.ToString()}
            });
        }

        #endregion

        #region View manipulation

        private void _NoteViewController_Initialize_TypeSelect(object sender, EventArgs e)
        {
            // Typing on the page jumps among note titles.
            _ListBoxTypeSelectListener = new ListBoxTypeSelectListener<Note>(_NotesListView, 600)
            {
                ItemValueGetter = item => new[] { item.Title }
            };

            _DeviceViewControllerTypeSelectListener = new TypeSelectListener<Page>(this, 600)
            {
                ForewardEventSelector = listener => _ListBoxTypeSelectListener
            };

            // Removed so the listeners are built only once.
            Initialized -= _NoteViewController_Initialize_TypeSelect;
        }

        private void _NoteViewController_OnInitialized(object sender, EventArgs e)
        {
            // Needs NotesCollectionView from the constructor; in the designer it is null.
            _NotesListViewBehavior = new ListViewBehavior(_NotesListView, NotesCollectionView, _NotesListViewSorter)
            {
                AllowsEmptySelection = true,
                SelectionChanged = _NotesListView_OnSelectionChanged
            };

            // The notes selected when the drag starts are the ones copied on drop.
            _NotesListView.StartDragAction = listView =>
            {
                List<Note> items = _SortedNotesFromSelection(_NotesListView.SelectedItems.ToList<Note>());
                // An empty selection starts no drag, unlike the copy commands, which fall back to
                // every listed note.
                if (items.Count == 0)
                    return;

                DatasetCopyHelper.StartDrag(_NotesListView,
                    new DraggedIcon { ImageNamed = "SidebarNotesIcon", ItemsCount = (uint)items.Count },
                    path => _NoteManager.CopyItemsASyncToPath(items, path));
            };

            // The event args are passed as null; Open does not read them.
            _NotesListView.DoubleClickAction = (listView, item) => PerformDoubleAction(null);

            _NotesListView.ContextMenu = new NoteMenuController();

            // The list view takes focus when the page is given focus by default.
            DefaultFocusedElement = _NotesListView;

            Initialized -= _NoteViewController_OnInitialized;
        }

        /// <summary>
        /// The notes are read from the device on the first load only; later loads keep them until
        /// a refresh.
        /// </summary>
        private void _NoteViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The progress HUD shown for this request is hidden in DatasetManagerUpdateDidEnd once
            // the notes arrive.
            _NoteManager.PerformUpdateRequest();

            Loaded -= _NoteViewController_OnLoaded;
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
            // A copy, so the filters never hold the manager's own list.
            _DataFilterCollection.UnfilteredData = new List<Note>(_NoteManager.Notes);

            // Filters, list and content pane are redrawn from the new data before the HUD goes
            // away.
            UpdateDisplay();

            HideProgressIndicatorHudView();
        }

        public override void UpdateDisplay()
        {
            // Keeps the main window's search box in step with the filter in effect.
            MainWindowController.SetSearchString(_SearchDataFilterCriteria.ValueToTest as string);

            // Filters run again on the current UnfilteredData, so a stored search still applies
            // after a refresh.
            _DataFilterCollection.UpdateDataFilters();

            _NotesListViewBehavior.RefreshDisplay();

            // The selection may have changed with the new data, so the content pane and status
            // text are recomputed.
            _UpdateNoteContent();
            _UpdateStatusText();
        }

        #endregion

        #region Toolbar View

        protected override void _CreateToolbarView()
        {
            // The constructor calls this once, outside design mode; a second call only logs a
            // warning.
            if (ToolbarViewController != null)
            {
                Obbevik.Warning("The toolbar view has already been created...");
                return;
            }

            ToolbarViewController = new BaseClasses.ToolbarView.ToolbarViewController();
            // The single export button is bound to CopyToComputer, so ValidateCommand's
            // copy-to-computer rule also enables or disables it.
            ToolbarViewController.AddButton("ButtonExport", "ToolbarViewExport", MainWindowController.CopyToComputerCommandName);
        }

        #endregion
    }
}
