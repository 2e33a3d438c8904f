/*
 * Drives the contacts screen for a connected iOS device: a tree of contact stores and groups, a
 * filtered, sortable contact list, a details pane, toolbar and context-menu commands, and drag and
 * drop in both directions. Choosing a group copies its contacts into the shared data-filter
 * collection, and the search filter and the list view's sorter shape what is shown. Copies,
 * exports, deletes and imports are started as asynchronous operations on the ContactManager. Their
 * progress comes back as notifications, which this controller matches against the operations it
 * stored. When the manager reports an update has ended, the tree selection is rebuilt from the
 * store and group UIDs saved when the update began.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using NORSANEX;
using NORSANEX.CSharp.Windows.Controls;
using NORSANEX.Data.Generic;
using NORSANEX.Helpers;
using NORSANEX.Notifications;
using NORSANEX.Extensions;
using DiskAid.Base;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.Dragging;
using DiskAid.Datasets.BaseClasses.ToolbarView;
using DiskAid.Datasets.Contacts.ContactSyncWindow;
using DiskAid.Helpers;
using DiskAid.MainWindow;
using DiskAid.QuickLook;
using Externals.Datasets.BaseClasses;
using Brushes = System.Windows.Media.Brushes;
using DataFormats = System.Windows.DataFormats;
using DialogBox = Externals.UICustom.DialogBox;
using DragDropEffects = System.Windows.DragDropEffects;
using Path = System.IO.Path;
using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;

namespace DiskAid.Datasets.Contacts
{
    public partial class ContactViewController : iOSDeviceViewController
    {
        #region Fields and Properties

        #region Fields

        /// <summary>
        /// Holds the button id chosen in the overwrite dialog during a copy to the desktop contacts
        /// app: null when no answer applies, otherwise 1 (Replace), 2 (Skip) or 3 (Stop), as
        /// assigned in the copy-notification handler.
        /// </summary>
        private int? _ImportInContactDesktopAppDialogResult = null;
        /// <summary>
        /// Folder the running desktop-app copy writes into; each imported contact's file name is
        /// joined to it to test whether the file already exists.
        /// </summary>
        private string _ImportInContactDesktopAppDestinationFolder = "";

        /// <summary>
        /// Matches typed characters against contact first and last names in the list box; it is
        /// built in the Initialized handler.
        /// </summary>
        private ListBoxTypeSelectListener _ListBoxTypeSelectListener;
        /// <summary>
        /// Page-level type-select listener that forwards its key events to the list box listener,
        /// so typing anywhere on the page selects contacts.
        /// </summary>
        private TypeSelectListener<Page> _DeviceViewControllerTypeSelectListener;

        /// <summary>
        /// Subscription to operation notifications, created in SubscribeToOperationNotifications;
        /// set to null after unsubscribing so a second unsubscribe does nothing.
        /// </summary>
        private GenericObserver _OperationObserver;

        /// <summary>
        /// When true, the last overwrite answer is reused for every later contact of the same copy
        /// and the dialog is not shown again.
        /// </summary>
        private bool _ImportInContactDesktopAppDialogApplyToAll = false;

        /// <summary>
        /// Sort descriptors shared with the list view behavior; the default order is last name,
        /// then displayed first name, then organization.
        /// </summary>
        private readonly MultiSortDescriptor<Contact> _ContactsListViewSorter = new MultiSortDescriptor<Contact>();

        /// <summary>
        /// Delete operations started from this screen; when one of them ends successfully, a local
        /// store is refreshed.
        /// </summary>
        private readonly List<Operation> _DeleteOperations = new List<Operation>();
        /// <summary>
        /// Import operations started by dropping files; each is removed from this list when its end
        /// notification arrives.
        /// </summary>
        private readonly List<Operation> _DropOperations = new List<Operation>();

        /// <summary>
        /// Created lazily the first time a contact must be written to the desktop contacts folder.
        /// </summary>
        private ContactAPI _ContactAPI;

        #endregion


        #region Properties

        /// <summary>
        /// Wraps the device's contact manager and reports update start and end back to this
        /// controller, which is set as its delegate.
        /// </summary>
        private ContactManager _ContactManager;

        /// <summary>
        /// Default view over the filtered contacts; the list view sorts and displays through it,
        /// and Open reads its first item when nothing is selected.
        /// </summary>
        public ListCollectionView ContactsCollectionView { get; set; }

        /// <summary>
        /// Default view over the manager's stores that feeds the store tree; it is refreshed after
        /// each update ends.
        /// </summary>
        public ListCollectionView StoreCollectionView { get; set; }

        /// <summary>
        /// Details pane shown in the detail frame; it receives the selected contact whenever the
        /// list selection changes.
        /// </summary>
        public ContactDetailsViewController ContactDetailsViewController { get; private set; }

        /// <summary>
        /// Filter stage chained after the search filter; its FilteredData is what the list shows
        /// and what most command checks count.
        /// </summary>
        private DataFilter<Contact> _ContactsDataFilter;
        private ListViewBehavior _ContactsListViewBehavior;
        private ListViewColumnOrdering _ContactsListViewColumnOrdering;

        /// <summary>
        /// The desktop-app copy in progress, or null. While set, new desktop-app copies are
        /// refused, and only this operation's notifications reach the overwrite handling.
        /// </summary>
        private Operation _CopyToContactDesktopAppOperation;

        /// <summary>
        /// Accepts file drops on the contact list; its callbacks below decide which files are
        /// accepted and what happens on drop.
        /// </summary>
        private ListBoxDropHelper _DropHelper;

        /// <summary>
        /// Store whose group is shown in the list; resolved again by UID after each update because
        /// the manager supplies new store objects.
        /// </summary>
        private ContactStore _CurrentContactStore;
        /// <summary>
        /// Index into the current store's Groups for the group being shown; it survives updates and
        /// is checked against the group count before use.
        /// </summary>
        private int _CurrentStoreGroupIndex;

        private bool _FirstUpdateRequestEnded;

        /// <summary>
        /// UIDs of the selected tree group and of its store, saved when an update starts so the
        /// same group can be selected again after the tree is rebuilt.
        /// </summary>
        private long _SelectedTreeViewUidItemBeforeUpdate;
        private long _SelectedTreeViewStoreUidItemBeforeUpdate;

        #endregion

        #endregion

        #region Initialization

        /// <summary>
        /// Manager, filters, collection views, menus and the toolbar are only created outside the
        /// designer, since they need a live device. The Initialized and Loaded handlers are
        /// attached before InitializeComponent: WPF raises Initialized while the XAML is being
        /// loaded, and those handlers need the named controls it creates.
        /// </summary>
        public ContactViewController(iOSDevice device)
            : base(device)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Passing this controller as delegate lets the manager call
                // DatasetManagerUpdateDidStart and DatasetManagerUpdateDidEnd here.
                _ContactManager = new ContactManager(Device.contactManager());
                _ContactManager.DatasetManagerDelegate = this;

                // The contacts filter is built on top of the search filter, so search results pass
                // through it and its FilteredData reflects the search text.
                _ContactsDataFilter = new DataFilter<Contact>(_SearchDataFilter);
                _DataFilterCollection.AddDataFilter(_ContactsDataFilter);

                _ContactsListViewSorter.AddDefaultDescriptor(new[] { "LastName", "DisplayedFirstName", "Organization" });

                // Both views are the default views of their collections, so any other binding to
                // the same collection shares their sorting and current item.
                ContactsCollectionView =
                    CollectionViewSource.GetDefaultView(_ContactsDataFilter.FilteredData) as ListCollectionView;

                StoreCollectionView = CollectionViewSource.GetDefaultView(_ContactManager.Stores) as ListCollectionView;

                ContactDetailsViewController = new ContactDetailsViewController();

                ActionsMenuController = new ContactMenuController();

                _CreateToolbarView();

                SubscribeToOperationNotifications();
            }

            // Both Initialized handlers remove themselves after running, so the setup inside them
            // happens once.
            Initialized += _ContactViewController_OnInitialized;
            Initialized += _ContactViewController_Initialize_TypeSelect;

            Loaded += _ContactViewController_OnLoaded;

            InitializeComponent();
        }

        /// <summary>
        /// The finalizer unsubscribes too, so the notification observer does not keep calling into
        /// a collected controller.
        /// </summary>
        ~ContactViewController()
        {
            UnsubscribeToOperationNotifications();
        }

        /// <summary>
        /// Wires the controls that exist only once XAML has loaded: list behavior and sorting,
        /// saved column order, file drops, drag out, double click, context menu and the details
        /// frame.
        /// </summary>
        private void _ContactViewController_OnInitialized(object sender, EventArgs e)
        {
            _ContactsListViewBehavior = new ListViewBehavior(_ContactsListView, ContactsCollectionView, _ContactsListViewSorter)
                                        {SelectionChanged = _ContactsListView_OnSelectionChanged};

            // Column order is stored under a settings key and restored at once, so user-arranged
            // columns reappear on the next visit.
            _ContactsListViewColumnOrdering = ListViewColumnOrdering.CreateListViewColumnOrderingReplacement(_ContactsListView, "ContactsListView", "ContactsListView673");
            _ContactsListViewColumnOrdering.RestoreFromSettings();

            // Only file drops with a Copy effect are offered to the validation callbacks; other
            // data formats are never seen by them.
            _DropHelper = new ListBoxDropHelper(_ContactsListView, new[] { DataFormats.FileDrop }, DragDropEffects.Copy)
                          {
                              ValidateDragEnter = _ContactsListView_ValidateDragEnter,
                              ValidDragOverAction = _ContactsListView_ValidateDragOver,
                              ValidDropAction = _ContactsListView_ValidDrop
                          };

            // Dragging contacts out hands the shell a deferred write: the callback below runs with
            // the destination path only when the drop happens, and it sees the selection captured
            // when the drag began.
            _ContactsListView.StartDragAction = (listView) =>
                                                {
                                                    var selectedItems = _ContactsListView.SelectedItems.ToList<Contact>();
                                                    // Without a selection no drag starts at all.
                                                    if (selectedItems.Count == 0)
                                                        return;

                                                    DatasetCopyHelper.StartDrag(_ContactsListView,
                                                                                new DraggedIcon
                                                                                {
                                                                                    ImageNamed =
                                                                                        "SidebarContactsIcon",
                                                                                    ItemsCount =
                                                                                        (uint)
                                                                                        selectedItems.Count
                                                                                },
                                                                                path =>
                                                                                {
                                                                                    // When IsWinXP() is true, the dropped contacts are
                                                                                    // written as vCard files; otherwise they go through
                                                                                    // the desktop contacts app copy and its overwrite
                                                                                    // prompts.
                                                                                    if (NORSANEX.CSharp.Windows.Application.IsWinXP())
                                                                                    {
                                                                                        _ContactManager.
                                                                                           CopyItemsAsVCardASyncToPath(
                                                                                                                       selectedItems,
                                                                                                                       path);
                                                                                        return;
                                                                                    }

                                                                                    // A second desktop-app copy is not started while one
                                                                                    // is running, because the overwrite state fields
                                                                                    // belong to that single operation.
                                                                                    if (_CopyToContactDesktopAppOperation != null)
                                                                                    {
                                                                                        return;
                                                                                    }

                                                                                    // The overwrite answers are reset and the
                                                                                    // destination stored before the operation starts, so
                                                                                    // its first import notification finds a clean state.
                                                                                    _ImportInContactDesktopAppDialogResult = null;
                                                                                    _ImportInContactDesktopAppDialogApplyToAll = false;
                                                                                    _ImportInContactDesktopAppDestinationFolder = path;
                                                                                    _CopyToContactDesktopAppOperation = _ContactManager.CopyToContactDesktopAppASync(selectedItems, path);
                                                                                }, DragDropEffects.Copy);
                                                };

            // A double click ignores the clicked item and opens the current selection, or the
            // first contact when none is selected.
            _ContactsListView.DoubleClickAction = (listView, item) => PerformDoubleAction(null);

            _ContactsListView.ContextMenu =
                new ContactMenuController();

            DefaultFocusedElement = _ContactsListView;

            // The details controller is hosted in the frame as a navigated page.
            _ContactDetailFrame.Navigate(ContactDetailsViewController);

            Initialized -= _ContactViewController_OnInitialized;
        }

        /// <summary>
        /// The first data load is requested only once the page is on screen;
        /// DatasetManagerUpdateDidEnd then fills the tree and list.
        /// </summary>
        private void _ContactViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            _ContactManager.PerformUpdateRequest();

            Loaded -= _ContactViewController_OnLoaded;
        }

        /// <summary>
        /// Sets up keyboard type-select; 600 is passed to both listeners unchanged.
        /// </summary>
        private void _ContactViewController_Initialize_TypeSelect(object sender, EventArgs e)
        {
            // Each contact is matched on its first and last name, so typing either one selects it.
            this._ListBoxTypeSelectListener = new ListBoxTypeSelectListener<Contact>(this._ContactsListView, 600)
                {
                    ItemValueGetter = (item) => new[] { item.FirstName, item.LastName }
                };

            this._DeviceViewControllerTypeSelectListener = new TypeSelectListener<Page>(this, 600)
                {ForewardEventSelector = (listener) => _ListBoxTypeSelectListener};

            Initialized -= _ContactViewController_Initialize_TypeSelect;
        }

        /// <summary>
        /// Listens for two notifications: the per-contact import request of a desktop-app copy, and
        /// the end of any operation.
        /// </summary>
        public void SubscribeToOperationNotifications()
        {
            _OperationObserver = new GenericObserver(HandleOperationNotification,
                                                     new[]
                                                  {
                                                      ContactOperationCopyToComputer.
                                                          NotificationOperationImportContactInDesktopContactApp,
                                                      Operation.NotificationOperationEnded
                                                  });
        }

        /// <summary>
        /// Removes both names that were subscribed; calling it again after the observer is cleared
        /// returns at once.
        /// </summary>
        public void UnsubscribeToOperationNotifications()
        {
            if (_OperationObserver == null)
                return;

            _OperationObserver.Remove(new[]
                                      {
                                          ContactOperationCopyToComputer.
                                              NotificationOperationImportContactInDesktopContactApp,

                                          Operation.NotificationOperationEnded
                                      });
            _OperationObserver = null;
        }

        /// <summary>
        /// Routes operation notifications. Every notification, including the end, of the running
        /// desktop-app copy goes to the copy handler; any other operation's end goes to the delete
        /// and drop bookkeeping. Import notifications from any other operation are ignored.
        /// Notifications without an operation in their infos are dropped.
        /// </summary>
        public void HandleOperationNotification(Notification notification)
        {
            // The operation is looked up by key, so notifications that carry no operation are
            // dropped before indexing.
            if (!notification.infos().ContainsKey(Operation.NotificationInfoKeyOperation))
                return;

            BasicObject baseOperation = notification.infos()[Operation.NotificationInfoKeyOperation];
            if (baseOperation == null)
            {
                NORSANEX.Debugging.Je.Error("infos[ Operation.NotificationInfoKeyOperation ] is null...");
                return;
            }

            // A conversion failure is logged and the notification is ignored.
            Operation operation = baseOperation.convertToType<Operation>();

            if (operation == null)
            {
                NORSANEX.Debugging.Je.Error("cannot convert NORSANEX.BasicObject to type operation...");
                return;
            }

            // The operation is compared by reference with the stored copy operation, so a copy
            // started elsewhere is not treated as this screen's.
            var contactOperationCopy = baseOperation.convertToType<ContactOperationCopyToComputer>();
            if (contactOperationCopy != null &&
                contactOperationCopy == _CopyToContactDesktopAppOperation)
            {
                _HandlOperationeCopyToComputerNotification(notification, contactOperationCopy);
            }
            else if (notification.name() == Operation.NotificationOperationEnded)
            {
                _HandleOperationEndedNotification(notification, operation);
            }
        }

        private void _HandleOperationEndedNotification(Notification notification, Operation operation)
        {
            // Nothing to do unless this screen has started a delete or a drop import that has not
            // ended yet.
            if (_DeleteOperations.Count == 0 && _DropOperations.Count == 0)
                return;

            // Looks for the ended operation among pending deletes. An exception inside an
            // iteration is caught and the loop moves to the next entry.
            for (int i = 0; i < _DeleteOperations.Count; i++)
            {
                try
                {
                    Operation operationToDelete = _DeleteOperations[i];

                    // Operations are matched by reference identity.
                    if (operation == operationToDelete)
                    {
                        // Only a delete that ended successfully and was not stopped triggers a
                        // refresh. The refresh runs on the UI dispatcher because the notification
                        // may arrive on another thread, and only when the shown store is local.
                        if (operation.OperationStatus == Operation.Status.StatusSuccess && operation.Stopped == false)
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                                                                            {
                                                                                if (_CurrentContactStore.StoreKind == ContactStore.Kind.KindLocal)
                                                                                {
                                                                                    _ContactManager.RefreshLocalContentData();
                                                                                }
                                                                            }));

                        // Removing at i and returning at once keeps the index loop valid; a
                        // matched delete ends the search, so the drop list is not checked.
                        _DeleteOperations.RemoveAt(i);

                        return;
                    }
                }
                catch
                {

                }
            }

            // A matched drop import is removed so the list keeps only drop operations still
            // running.
            for (int i = 0; i < _DropOperations.Count; i++)
            {
                try
                {
                    Operation dropOperation = _DropOperations[i];
                    if (operation == dropOperation)
                    {
                        if (operation.OperationStatus == Operation.Status.StatusSuccess)
                        {
                            var stopped = operation.Stopped;

                        }

                        _DropOperations.RemoveAt(i);
                        break;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the running desktop-app copy. For each import notification it builds the target
        /// file path, asks whether to replace an existing file, and writes the contact unless the
        /// user skips or stops. The operation's end clears the stored operation so another copy may
        /// start.
        /// </summary>
        private void _HandlOperationeCopyToComputerNotification(Notification notification, ContactOperationCopyToComputer operation)
        {
            if (notification.name() == ContactOperationCopyToComputer.NotificationOperationImportContactInDesktopContactApp)
            {
                BasicObject baseData = notification.infos()[ContactOperationCopyToComputer.NotificationInfoKeyImportInDesktopContactAppData];
                if (baseData == null)
                {
                    NORSANEX.Debugging.Je.Error("infos[ Operation.NotificationInfoKeyImportIniTunesData ] is null...");
                    return;
                }

                var data = baseData.convertToType<ContactOperationImportInContactDesktopAppData>();
                var contact = data.contact();

                // The contact API is fetched on first use and kept for later contacts of the same
                // copy.
                if (_ContactAPI == null)
                    _ContactAPI = ContactAPI.getInstance();

                string filePath;
                try
                {
                    // If the file name cannot be built, this contact is left out and the copy
                    // carries on with the next notification.
                    filePath = Path.Combine(_ImportInContactDesktopAppDestinationFolder, _ContactAPI.GetContactFilenameAsString(contact));
                }
                catch
                {
                    return;
                }

                // The overwrite dialog appears only when the target file already exists and no
                // earlier answer was marked apply-to-all. Its answer is stored in fields rather
                // than returned. Without apply-to-all, the previous answer is cleared first, so only
                // an apply-to-all answer carries over to this contact.
                if (!_ImportInContactDesktopAppDialogApplyToAll)
                    _ImportInContactDesktopAppDialogResult = null;
                if (!_ImportInContactDesktopAppDialogApplyToAll && System.IO.File.Exists(filePath))
                {
                    // Button ids 1, 2 and 3 are the values checked below: Replace, Skip and Stop.
                    List<DialogBox.DialogButton> customButtons = new List<DialogBox.DialogButton>();
                    customButtons.Add(new DialogBox.DialogButton(L10N.Localize("ButtonReplace"),
                                                                         DialogBox.DialogButton.Behavior.Default, 1));
                    customButtons.Add(new DialogBox.DialogButton(L10N.Localize("ButtonSkip"),
                                                                 DialogBox.DialogButton.Behavior.Normal, 2));

                    customButtons.Add(new DialogBox.DialogButton(L10N.Localize("ButtonStop"),
                                                                 DialogBox.DialogButton.Behavior.Cancel, 3));

                    DialogBox.DialogBoxWindow.ShowDialogBoxWitchCheckBoxAndCustomButtons(L10N.Localize("MainMenuCopy"),
                                                                                         L10N.Localize("DialogBoxOverwriteMessage",
                                                                                                       "itemname",
                                                                                                       filePath),
                                                                                         DialogBox.DialogKind.Warning,
                                                                                         customButtons,
                                                                                         L10N.Localize("DialogBoxApplyToAll"),
                                                                                         false, null,
                                                                                         (clickedButton, isChecked) =>
                                                                                         {
                                                                                             // The callback records the answer and the
                                                                                             // apply-to-all box; the checks below read these
                                                                                             // fields right after the dialog call.
                                                                                             _ImportInContactDesktopAppDialogResult =
                                                                                                 clickedButton;

                                                                                             _ImportInContactDesktopAppDialogApplyToAll
                                                                                                 = isChecked;
                                                                                         }, null);
                }

                // Stop halts the whole copy; the operation then ends and its end notification
                // clears the stored operation.
                if (_ImportInContactDesktopAppDialogResult == 3)
                {
                    _CopyToContactDesktopAppOperation.stop();
                    return;
                }

                // Skip leaves an existing file alone. Example: the user picks Skip with
                // apply-to-all on the first clash; for each later contact the dialog is not shown,
                // the result stays 2, existing files are left as they are and new ones are still
                // written.
                if (_ImportInContactDesktopAppDialogResult == 2 && System.IO.File.Exists(filePath))
                    return;

                // Reached with no answer (the file did not exist), or with Replace, or with Skip
                // when the file does not exist, so the contact file is written.
                _ContactAPI.CreateNewContact(contact, filePath);
            }
            else if (notification.name() == Operation.NotificationOperationEnded)
            {
                // Clearing the stored operation reopens the guards that refuse a second
                // desktop-app copy.
                _CopyToContactDesktopAppOperation = null;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Enables commands for this screen. While the manager is updating, every command is
        /// disabled. Otherwise most contact commands need at least one filtered contact; the
        /// actions and refresh commands are always enabled. Import and delete also need a group
        /// from a local store selected in the tree. Any command not listed returns false.
        /// </summary>
        public override bool ValidateCommand(RoutedCommand command)
        {
            base.ValidateCommand(command);

            if (_ContactManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.Updating)
                return false;

            // Search is enabled only when the shown group has contacts before filtering, so a
            // search that matches nothing can still be edited.
            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName] && _DataFilterCollection.UnfilteredData != null)
            {
                return _DataFilterCollection.UnfilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName])
            {
                return true;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName])
            {
                return true;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.OpenWithCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            // Importing needs a group, not a store, to be selected, and that group's store must be
            // local.
            if (command == MainWindowController.ActionCommands[MainWindowController.CopyToDeviceCommandName])
            {
                if (_StoreTreeView.SelectedItem == null)
                    return false;

                if (_StoreTreeView.SelectedItem is ContactStore)
                    return false;

                if ((_StoreTreeView.SelectedItem as ContactGroup).Store.StoreKind == ContactStore.Kind.KindLocal)
                {
                    return true;
                }

                return false;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ExportAsCSVCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0; ;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ExportAsVCardCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.CopyToContactDesktopAppCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenWithCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToDeviceCommandName])
            {
                if (_StoreTreeView.SelectedItem == null)
                    return false;

                if (_StoreTreeView.SelectedItem is ContactStore)
                    return false;

                if ((_StoreTreeView.SelectedItem as ContactGroup).Store.StoreKind == ContactStore.Kind.KindLocal)
                {
                    return true;
                }

                return false;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsCSVCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0; ;
            }

            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsVCardCommandName])
            {
                return _ContactsDataFilter.FilteredData.Count > 0;
            }

            // The context-menu copy to the desktop app stays enabled even with an empty list.
            if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToContactDesktopAppCommandName])
            {
                return true;
            }

            // Delete also needs a selection in the list; for a non-local group it falls through to
            // the final false.
            if (command == MainWindowController.ActionCommands[MainWindowController.DeleteSelectedItemsCommandName])
            {
                if (_StoreTreeView.SelectedItem == null)
                    return false;

                if (_StoreTreeView.SelectedItem is ContactStore)
                    return false;

                if ((_StoreTreeView.SelectedItem as ContactGroup).Store.StoreKind == ContactStore.Kind.KindLocal)
                {
                    return _ContactsDataFilter.FilteredData.Count > 0 &&
                           _ContactsListView.SelectedItems.Count > 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Double click and the Open command share one path.
        /// </summary>
        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        /// <summary>
        /// Hides any interaction screen and clears copied clipboard info before reloading. A local
        /// store is reloaded through the manager's local refresh, any other through the general
        /// refresh.
        /// </summary>
        public override void RefreshContentData(ExecutedRoutedEventArgs sender)
        {
            HideUserInteractionScreenView();

            DatasetCopyHelper.ClearClipboardCopyInfo();

            if (_CurrentContactStore.StoreKind == ContactStore.Kind.KindLocal)
            {
                _ContactManager.RefreshLocalContentData();
                return;
            }

            _ContactManager.RefreshContentData(sender);
        }

        /// <summary>
        /// Opens contacts through the manager and hands the resulting operation to the Quick Look
        /// panel.
        /// </summary>
        public override void Open(ExecutedRoutedEventArgs sender)
        {
            if (ContactsCollectionView.Count == 0)
                return;

            Operation operation;
            // With no selection, the first contact in the view's current sort and filter order is
            // opened.
            if (_ContactsListView.SelectedItems.Count == 0)
                operation =
                _ContactManager.OpenASync(ContactsCollectionView.GetItemAt(0) as Contact);
            else
                operation =
                _ContactManager.OpenMultipleASync(_ContactsListView.SelectedItems.ToList<Contact>());

            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        /// <summary>
        /// Runs the normal open first, so the open-with chooser has an operation to act on.
        /// </summary>
        public override void OpenWith(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
            Singleton<QuickLookHelper>.Instance.ShowOpenWithForOpenOperation();
        }

        /// <summary>
        /// Copies contacts to the computer. An unregistered app only shows the registration alert.
        /// When IsWinXP() is false the copy goes to desktop contacts through CopyAsWindowsContacts
        /// with an empty path, which asks for a folder. Otherwise contacts are written as vCard
        /// files into a folder the user picks.
        /// </summary>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            DeviceViewController.CopyToComputerConfirmation comfirmation = DeviceViewController.CopyToComputerConfirmation.SelectedItems;
            if (!ToolKitConfig.Instance.AppRegistered)
            {
                _DisplayRegistrationAlert();
                return;
            }

            if (!NORSANEX.CSharp.Windows.Application.IsWinXP())
            {
                CopyAsWindowsContacts("");
                return;
            }

            // The all-or-selected prompt appears only when the selection is not the whole list;
            // with nothing selected the counts differ, so the user is asked. Any answer other than
            // selected or all cancels.
            if (_ContactsListView.SelectedItems.Count != _ContactsListView.Items.Count)
                comfirmation = ShowCopyConfirmationAlertSheetAllOrSelected();

            List<Contact> itemToBecopied;

            if (comfirmation == DeviceViewController.CopyToComputerConfirmation.SelectedItems)
                itemToBecopied = _ContactsListView.SelectedItems.ToList<Contact>();
            else if (comfirmation == DeviceViewController.CopyToComputerConfirmation.AllItems)
                itemToBecopied = _ContactsListView.Items.ToList<Contact>();
            else
                return;

            // The vCard write starts only when the panel returns a path.
            ShowCopyOpenPanel((filePath) =>
            {
                _ContactManager.CopyItemsAsVCardASyncToPath(itemToBecopied, filePath);
            });
        }

        /// <summary>
        /// Opens the contact sync page as a modal view on the main window; nothing runs when the
        /// sync ends.
        /// </summary>
        public override void CopyToDevice(ExecutedRoutedEventArgs sender)
        {
            var window = Application.Current.MainWindow as MainWindowContainer;
            var controller = new ContactSyncPageController(Device);
            controller.SyncEndAction = () => { };
            window.WindowController.ShowModalView(controller);
        }

        /// <summary>
        /// Starts deleting the selected contacts from the device and shows a progress HUD.
        /// Dismissing the HUD stops the delete if it is still waiting or running. The operation is
        /// stored so that when it ends a local store can be refreshed.
        /// </summary>
        public override void DeleteSelectedItems(ExecutedRoutedEventArgs sender)
        {
            if (_ContactsListView.SelectedItems.Count == 0)
                return;

            List<Contact> contactToBeDeleted = _ContactsListView.SelectedItems.ToList<Contact>();
            Operation operation = _ContactManager.DeleteFromDeviceASync(contactToBeDeleted);
            if (operation != null)
            {
                _ProgressIndicatorHudView.HudTextMessage = operation.Title;
                ShowProgressIndicatorHudViewUsingDismissDelegate((o) =>
                                                                 {
                                                                     if (operation.OperationStatus == Operation.Status.StatusRunning || operation.OperationStatus == Operation.Status.StatusWaiting)
                                                                     {
                                                                         operation.stop();
                                                                     }
                                                                     HideProgressIndicatorHudView(null);
                                                                 });
                _DeleteOperations.Add(operation);
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Exports to CSV with the same all-or-selected prompt as the copy commands, but without
        /// the registration check.
        /// </summary>
        public override void ExportAsCSV(ExecutedRoutedEventArgs sender)
        {
            DeviceViewController.CopyToComputerConfirmation comfirmation = DeviceViewController.CopyToComputerConfirmation.SelectedItems;

            if (_ContactsListView.SelectedItems.Count != _ContactsListView.Items.Count)
                comfirmation = ShowCopyConfirmationAlertSheetAllOrSelected();

            List<Contact> itemToBecopied;

            if (comfirmation == DeviceViewController.CopyToComputerConfirmation.SelectedItems)
                itemToBecopied = _ContactsListView.SelectedItems.ToList<Contact>();
            else if (comfirmation == DeviceViewController.CopyToComputerConfirmation.AllItems)
                itemToBecopied = _ContactsListView.Items.ToList<Contact>();
            else
                return;

            ShowCopyOpenPanel((filePath) =>
            {
                _ContactManager.CopyItemsAsCSVASyncToPath(itemToBecopied, filePath);
            });
        }

        /// <summary>
        /// Same flow as the CSV export, but writes vCard files.
        /// </summary>
        public override void ExportAsVCard(ExecutedRoutedEventArgs sender)
        {
            DeviceViewController.CopyToComputerConfirmation comfirmation = DeviceViewController.CopyToComputerConfirmation.SelectedItems;

            if (_ContactsListView.SelectedItems.Count != _ContactsListView.Items.Count)
                comfirmation = ShowCopyConfirmationAlertSheetAllOrSelected();

            List<Contact> itemToBecopied;

            if (comfirmation == DeviceViewController.CopyToComputerConfirmation.SelectedItems)
                itemToBecopied = _ContactsListView.SelectedItems.ToList<Contact>();
            else if (comfirmation == DeviceViewController.CopyToComputerConfirmation.AllItems)
                itemToBecopied = _ContactsListView.Items.ToList<Contact>();
            else
                return;

            ShowCopyOpenPanel((filePath) =>
            {
                _ContactManager.CopyItemsAsVCardASyncToPath(itemToBecopied, filePath);
            });
        }

        /// <summary>
        /// Uses the desktop contacts folder as destination, so no folder prompt appears.
        /// </summary>
        public override void CopyToContactDesktopApp(ExecutedRoutedEventArgs sender)
        {
            CopyAsWindowsContacts(ContactAPI.getInstance().GetContactsFolderAsString());
        }

        /// <summary>
        /// Starts a copy of contacts into the desktop contacts app. An empty destination asks for a
        /// folder, starting in the desktop contacts folder. The overwrite state is reset and the
        /// destination stored before the operation starts, because the per-contact notification
        /// handler reads them.
        /// </summary>
        public void CopyAsWindowsContacts(string desintationPath)
        {
            DeviceViewController.CopyToComputerConfirmation comfirmation = DeviceViewController.CopyToComputerConfirmation.SelectedItems;

            if (_ContactsListView.SelectedItems.Count != _ContactsListView.Items.Count)
                comfirmation = ShowCopyConfirmationAlertSheetAllOrSelected();

            List<Contact> itemToBecopied;

            if (comfirmation == DeviceViewController.CopyToComputerConfirmation.SelectedItems)
                itemToBecopied = _ContactsListView.SelectedItems.ToList<Contact>();
            else if (comfirmation == DeviceViewController.CopyToComputerConfirmation.AllItems)
                itemToBecopied = _ContactsListView.Items.ToList<Contact>();
            else
                return;

            // The prompt for items comes first, so the user may answer it before a running copy
            // makes this call return.
            if (_CopyToContactDesktopAppOperation != null)
                return;

            if (desintationPath == "")
            {
                // The panel callback assigns the captured local; if it stays empty the user
                // cancelled and nothing starts.
                ShowCopyOpenPanel((filePath) => { desintationPath = filePath; }, ContactAPI.getInstance().GetContactsFolderAsString());
                if (desintationPath == "")
                    return;
            }

            _ImportInContactDesktopAppDialogResult = null;
            _ImportInContactDesktopAppDialogApplyToAll = false;
            _ImportInContactDesktopAppDestinationFolder = desintationPath;

            _CopyToContactDesktopAppOperation = _ContactManager.CopyToContactDesktopAppASync(itemToBecopied, desintationPath);
        }

        /// <summary>
        /// Puts the selected contacts on the clipboard; the vCard files are written only when a
        /// paste supplies a path.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            List<Contact> selectedItems = _ContactsListView.SelectedItems.ToList<Contact>();

            DatasetCopyHelper.CopyToClipboard(this, (path) =>
            {
                _ContactManager.CopyItemsAsVCardASyncToPath(selectedItems, path);
            });
        }

        #endregion

        /// <summary>
        /// Selecting all raises the list's selection change, which updates the details pane and the
        /// status text.
        /// </summary>
        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            _ContactsListView.SelectAll();
        }

        #region ContextMenu

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        public override void ContextMenuOpenWith(ExecutedRoutedEventArgs sender)
        {
            OpenWith(sender);
        }

        /// <summary>
        /// Context-menu variant of CopyToComputer. It acts on the selection without asking; with
        /// nothing selected it asks all-or-nothing and copies every listed contact only on All.
        /// </summary>
        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender)
        {
            if (!ToolKitConfig.Instance.AppRegistered)
            {
                _DisplayRegistrationAlert();
                return;
            }

            if (!NORSANEX.CSharp.Windows.Application.IsWinXP())
            {
                CopyAsWindowsContacts("");
                return;
            }

            List<Contact> itemToBecopied;
            if (_ContactsListView.SelectedItems.Count == 0)
            {
                if (ShowCopyConfirmationAlertSheetAllOrNothing() != DeviceViewController.CopyToComputerConfirmation.AllItems)
                    return;

                itemToBecopied = _ContactsListView.Items.ToList<Contact>();
            }
            else
            {
                itemToBecopied = _ContactsListView.SelectedItems.ToList<Contact>();
            }

            ShowCopyOpenPanel((filePath) => { _ContactManager.CopyItemsAsVCardASyncToPath(itemToBecopied, filePath); });
        }

        public override void ContextMenuCopyToDevice(ExecutedRoutedEventArgs sender)
        {
            CopyToDevice(sender);
        }

        /// <summary>
        /// Context-menu CSV export: the selection is used directly; an empty selection asks
        /// all-or-nothing.
        /// </summary>
        public override void ContextMenuExportAsCSV(ExecutedRoutedEventArgs sender)
        {
            List<Contact> itemToBecopied;
            if (_ContactsListView.SelectedItems.Count == 0)
            {
                if (ShowCopyConfirmationAlertSheetAllOrNothing() != DeviceViewController.CopyToComputerConfirmation.AllItems)
                    return;

                itemToBecopied = _ContactsListView.Items.ToList<Contact>();
            }
            else
            {
                itemToBecopied = _ContactsListView.SelectedItems.ToList<Contact>();
            }

            ShowCopyOpenPanel((filePath) => { _ContactManager.CopyItemsAsCSVASyncToPath(itemToBecopied, filePath); });
        }

        /// <summary>
        /// Context-menu vCard export, which unlike the toolbar vCard export requires registration.
        /// </summary>
        public override void ContextMenuExportAsVCard(ExecutedRoutedEventArgs sender)
        {
            if (!ToolKitConfig.Instance.AppRegistered)
            {
                _DisplayRegistrationAlert();
                return;
            }

            List<Contact> itemToBecopied;
            if (_ContactsListView.SelectedItems.Count == 0)
            {
                if (ShowCopyConfirmationAlertSheetAllOrNothing() != DeviceViewController.CopyToComputerConfirmation.AllItems)
                    return;

                itemToBecopied = _ContactsListView.Items.ToList<Contact>();
            }
            else
            {
                itemToBecopied = _ContactsListView.SelectedItems.ToList<Contact>();
            }

            ShowCopyOpenPanel((filePath) => { _ContactManager.CopyItemsAsVCardASyncToPath(itemToBecopied, filePath); });
        }

        public override void ContextMenuCopyToContactDesktopApp(ExecutedRoutedEventArgs sender)
        {
            CopyToContactDesktopApp(sender);
        }

        #endregion

        /// <summary>
        /// Applies the search box text. An empty text disables the search criteria, so all contacts
        /// of the group come back. The selection is reset because selected contacts may no longer
        /// be shown.
        /// </summary>
        public void SearchTextDidChange(object sender)
        {
            TextBox textBox;
            if ((textBox = sender as TextBox) == null)
            {
                NORSANEX.Debugging.Obbevik.Warning("Sender is not a TextBox...");
                return;
            }

            _SearchDataFilterCriteria.ValueToTest = textBox.Text;
            // Turning the criteria off for empty text avoids filtering against an empty value.
            _SearchDataFilter.FilterCriteriasEnabled = textBox.Text != "";
            _DataFilterCollection.UpdateDataFilters();

            _ContactsListViewBehavior.ResetSelection();
            _ContactsListViewBehavior.RefreshDisplay();
        }


        /// <summary>
        /// The details pane shows the first selected contact, or receives null when none is
        /// selected.
        /// </summary>
        void _ContactsListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ContactDetailsViewController.DisplayContactDetails(_ContactsListView.SelectedItem as Contact);
            _UpdateStatusText();
        }

        /// <summary>
        /// Expanding the current store's node selects that node, and the selection handler then
        /// moves the selection to the store's GroupAll.
        /// </summary>
        void _StoreTreeView_ItemDidExpand(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource == _StoreTreeView.TreeViewItemMatchingHeader(this._CurrentContactStore))
            {
                _StoreTreeView.TreeViewItemMatchingHeader(this._CurrentContactStore).IsSelected = true;
            }
        }

        /// <summary>
        /// Keeps the list in sync with the tree. Selecting a store redirects the selection to its
        /// GroupAll group; selecting a group also sets its store as current. The group's index in
        /// its store is remembered, and a copy of its contacts becomes the unfiltered data.
        /// </summary>
        void _StoreTreeView_OnSelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            ContactStore store = e.NewValue as ContactStore;
            ContactGroup group = e.NewValue as ContactGroup;

            if (_StoreTreeView.SelectedItem == null)
                return;

            // The handler detaches itself while it runs, because SelectItem below would raise this
            // event again.
            _StoreTreeView.SelectedItemChanged -= _StoreTreeView_OnSelectionChanged;

            // For a store the index starts at 0 and is then replaced by GroupAll's position if
            // found in Groups.
            if (store != null)
            {
                _CurrentStoreGroupIndex = 0;
                _StoreTreeView.SelectItem(store.GroupAll);
                group = store.GroupAll;
            }
            else
            {
                // A group carries its own store, so the current store follows the group.
                store = group.Store;
            }

            _CurrentContactStore = store;
            List<ContactGroup> groups = _CurrentContactStore.Groups;

            // Groups are matched by reference; if the group is not in Groups, the previous index
            // is kept.
            for (int groupIndex = 0; groupIndex < groups.Count; groupIndex++)
            {
                if (groups[groupIndex] == group)
                {
                    _CurrentStoreGroupIndex = groupIndex;
                    break;
                }
            }

            // A new list is made so filtering never changes the group's own contacts list.
            _DataFilterCollection.UnfilteredData = new List<Contact>(_CurrentContactStore.Groups[_CurrentStoreGroupIndex].Contacts);

            UpdateDisplay();

            // Reattached only after the data and display are updated.
            _StoreTreeView.SelectedItemChanged += _StoreTreeView_OnSelectionChanged;
        }

        /// <summary>
        /// Shows the selected and displayed counts in the window status bar, e.g. 2 selected of 40
        /// shown.
        /// </summary>
        private void _UpdateStatusText()
        {
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText",
                                             new Dictionary<string, string>
                                             {
                                                 { "nbSelectedItems", _ContactsListView.SelectedItems.Count.ToString() },
                                                 { "nbDisplayedItems", _ContactsListView.Items.Count.ToString() }
                                             });
        }

        #region DatasetManager Notifications

        public override void WillBeDisplayedByMainWindowController()
        {
        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        /// <summary>
        /// Saves the selected group's UID and its store's UID before the tree is rebuilt, so the
        /// same group can be selected again when the update ends.
        /// </summary>
        public override void DatasetManagerUpdateDidStart(DatasetManager datasetManager, Notification notification)
        {
            base.DatasetManagerUpdateDidStart(datasetManager, notification);

            if ((ContactGroup)_StoreTreeView.SelectedItem != null)
            {
                _SelectedTreeViewUidItemBeforeUpdate = ((ContactGroup)_StoreTreeView.SelectedItem).Uid;
                _SelectedTreeViewStoreUidItemBeforeUpdate = ((ContactGroup)_StoreTreeView.SelectedItem).Store.Uid;
            }
        }

        /// <summary>
        /// Rebuilds the view after the manager finishes an update. The current store is taken from
        /// the first store on the first update, or matched by UID among the new stores later. The
        /// remembered group index is reused if still valid, then the tree is expanded and a group
        /// reselected.
        /// </summary>
        public override void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
        {
            // Clearing the tree selection first means reselection below raises a real selection
            // change, which reloads the list.
            _StoreTreeView.UnselectAll();

            // With no current store yet, the first non-null store and its first group are used;
            // with no stores, the current store stays null.
            if (_CurrentContactStore == null)
            {
                if (_ContactManager.Stores.Count > 0 && _ContactManager.Stores[0] != null)
                {
                    _CurrentContactStore = _ContactManager.Stores[0];
                    _CurrentStoreGroupIndex = 0;
                }
            }
            else
            {
                // Stores are new objects after an update, so the current one is found by UID; if
                // no store matches, the old object is kept.
                var storeUidToMatch = _CurrentContactStore.Uid;
                foreach (var store in _ContactManager.Stores)
                {
                    if (store != null && store.Uid == storeUidToMatch)
                    {
                        _CurrentContactStore = store;
                        break;
                    }
                }
            }

            // The remembered index is used only if the store still has that many groups and the
            // group has a contacts list.
            if (_CurrentContactStore.Groups.Count > _CurrentStoreGroupIndex && _CurrentContactStore.Groups[_CurrentStoreGroupIndex].Contacts != null)
            {
                _DataFilterCollection.UnfilteredData = new List<Contact>(_CurrentContactStore.Groups[_CurrentStoreGroupIndex].Contacts);
            }

            UpdateDisplay();

            HideProgressIndicatorHudView(null);

            _FirstUpdateRequestEnded = true;

            // The store tree's view is refreshed so new or changed stores and groups appear before
            // expanding them.
            StoreCollectionView.Refresh();

            ExpandStoresAndSelectFirstGroup();
        }

        #endregion

        /// <summary>
        /// Pushes the current search text to the main window, reapplies all filters, redraws the
        /// list and updates the status text.
        /// </summary>
        public override void UpdateDisplay()
        {
            MainWindowController.SetSearchString(_SearchDataFilterCriteria.ValueToTest as string);
            _DataFilterCollection.UpdateDataFilters();

            _ContactsListViewBehavior.RefreshDisplay();

            _UpdateStatusText();
        }

        #region Privates

        /// <summary>
        /// Expands every store node, then selects the group saved before the update, matched by
        /// store UID and group UID. If that group no longer exists, the group at the current index
        /// in the current store is selected. Setting IsSelected raises the tree's selection change,
        /// which loads that group's contacts.
        /// </summary>
        private void ExpandStoresAndSelectFirstGroup()
        {
            ContactGroup lastSelectedContactGroup = null;

            // Every store node is expanded first so the group tree items exist before they are
            // looked up.
            foreach (ContactStore contactStore in _StoreTreeView.Items)
            {
                _StoreTreeView.TreeViewItemMatchingHeader(contactStore).IsExpanded = true;
            }

            foreach (ContactStore contactStore in _StoreTreeView.Items)
            {
                if (contactStore != null && contactStore.Uid == _SelectedTreeViewStoreUidItemBeforeUpdate)
                {
                    foreach (var contactGroup in contactStore.Groups)
                    {
                        if (contactGroup != null && contactGroup.Uid == _SelectedTreeViewUidItemBeforeUpdate)
                        {
                            lastSelectedContactGroup = contactGroup;
                            break;
                        }
                    }
                }

            }
            TreeViewItem treeviewItemToSelect = null;
            // Falls back to the current store's remembered group, only if the index is in range
            // and its tree item exists.
            if (lastSelectedContactGroup == null)
            {
                if (_CurrentContactStore.Groups.Count > _CurrentStoreGroupIndex &&
                    _StoreTreeView.TreeViewItemMatchingHeader(_CurrentContactStore.Groups[_CurrentStoreGroupIndex]) != null)
                {
                    treeviewItemToSelect = _StoreTreeView.TreeViewItemMatchingHeader(_CurrentContactStore.Groups[_CurrentStoreGroupIndex]);
                }
            }
            else
            {
                if (_StoreTreeView.TreeViewItemMatchingHeader(lastSelectedContactGroup) != null)
                {
                    treeviewItemToSelect =
                        _StoreTreeView.TreeViewItemMatchingHeader(lastSelectedContactGroup);
                }
            }

            // When no matching tree item is found, nothing is selected.
            if (treeviewItemToSelect != null)
            {
                treeviewItemToSelect.IsSelected = true;
            }
        }

        /// <summary>
        /// Builds the toolbar once; a second call logs a warning and keeps the existing toolbar.
        /// When IsWinXP() is false, the desktop contacts export and import buttons are added too.
        /// </summary>
        protected override void _CreateToolbarView()
        {
            if (ToolbarViewController != null)
            {
                NORSANEX.Debugging.Obbevik.Warning("The toolbar view has already been created...");
                return;
            }

            ToolbarViewController = new ToolbarViewController();

            if (!NORSANEX.CSharp.Windows.Application.IsWinXP())
                ToolbarViewController.AddButton("MessageMenuCopyToWindowsContacts",
                                                "ToolbarViewExportToContacts",
                                                MainWindowController.CopyToContactDesktopAppCommandName);
            ToolbarViewController.AddButton("MessageMenuVCardExport",
                                            "ToolbarViewExportToVCard",
                                            MainWindowController.ExportAsVCardCommandName);

            ToolbarViewController.AddButton("MessageMenuCSVExport",
                                            "ToolbarViewExportToCSV",
                                            MainWindowController.ExportAsCSVCommandName);

            if (!NORSANEX.CSharp.Windows.Application.IsWinXP())
                ToolbarViewController.AddButton("MessageMenuImportFromContacts",
                                                "ToolbarViewImportFromContacts",
                                                MainWindowController.CopyToDeviceCommandName);

            // This vCard import button and the contacts import button both run the same
            // CopyToDevice command.
            ToolbarViewController.AddButton("MessageMenuImportFromVCard",
                                            "ToolbarViewImportFromVCard",
                                            MainWindowController.CopyToDeviceCommandName);

            ToolbarViewController.AddButton("MainMenuDelete",
                                            "ToolbarViewDelete",
                                            MainWindowController.DeleteSelectedItemsCommandName);
        }


        #region Drop Helper

        /// <summary>
        /// Accepts a drag only if every file has a .vcf or .contact extension, in any letter case.
        /// Example: "a.VCF" becomes ".vcf" and passes, while one "notes.txt" in the same drag
        /// refuses the whole drop.
        /// </summary>
        private DropValidationResult _ContactsListView_ValidateDragEnter(DropHelper<System.Windows.Controls.ListBox, ListBoxItem> helper, DragEventArgs e)
        {
            e.Handled = true;

            var items = e.Data.GetData(DataFormats.FileDrop) as string[];

            foreach (var item in items)
            {
                string extension = Path.GetExtension(item);
                // A file with no extension becomes an empty string and is refused.
                extension = extension != null && extension.Length > 0 ? extension.ToLowerInvariant() : "";
                if (extension != ".vcf" && extension != ".contact")
                {
                    return DropValidationResult.NoDrop;
                }
            }

            return DropValidationResult.Drop;
        }

        private void _ContactsListView_ValidateDragOver(DropHelper<System.Windows.Controls.ListBox, ListBoxItem> helper, DragEventArgs e)
        {
        }

        /// <summary>
        /// Reads the dropped files into contacts and starts one import onto the device. The import
        /// is stored so its end notification can be matched.
        /// </summary>
        private void _ContactsListView_ValidDrop(DropHelper<System.Windows.Controls.ListBox, ListBoxItem> helper, DragEventArgs e)
        {
            e.Handled = true;

            var items = e.Data.GetData(DataFormats.FileDrop) as string[];

            var itemsToImport = new List<Contact>();
            foreach (var item  in items)
            {
                var extension = Path.GetExtension(item);
                extension = extension != null && extension.Length > 0 ? extension.ToLowerInvariant() : "";
                // A .contact file gives one contact; a .vcf file may give several, each added to
                // the import.
                if (extension == ".contact")
                {
                    itemsToImport.Add(ContactAPI.getInstance().ContactFromIContactFile(item).unsafePointer());
                }
                else if (extension == ".vcf")
                {
                    var contacts = Contact.contactsFromVCardFile(Device.contactManager(), item);
                    foreach (Contact contact in contacts)
                    {
                        itemsToImport.Add(contact);
                    }
                }
            }

            // No import starts when no contact could be read from the dropped files.
            if (itemsToImport.Count > 0)
            {
                var operation = _ContactManager.CopyToDeviceASync(itemsToImport);
                if (operation != null)
                    _DropOperations.Add(operation);
            }
        }
        #endregion

        #endregion
    }
}
