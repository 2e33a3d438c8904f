/*
 * Drives the storage browser for one device: a folder tree on the left and one of five
 * interchangeable content lists on the right, chosen by a saved layout setting. The constructor
 * builds the five content controllers, their context menus and the toolbar before
 * InitializeComponent, and the Initialized and Loaded handlers then wire drag and drop, double
 * click, in-place renaming and type-select once the named elements exist. Menu and toolbar
 * commands are checked in ValidateCommand and routed to methods that wrap each change in a
 * StorageOperation, start it through StorageManager and keep it in _PendingOperations. When the
 * operation-ended notification arrives, the matching record decides which nodes are refreshed.
 * Dataset update notifications drive the progress panel and a step-by-step auto-selection walk.
 * _CurrentSelection and _CurrentEditingContext are shared by most handlers: the first freezes the
 * selection while a menu is open, the second blocks drags and commands during a rename.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Media.Animation;

using NORSANEX;
using NORSANEX.Traits;
using NORSANEX.Events;
using NORSANEX.Notifications;

using DiskAid.Datasets.BaseClasses;
using DiskAid.MainWindow;
using DiskAid.FileInfoWindow;
using System.IO;
using System.Collections.Specialized;
using System.Windows.Interop;

namespace DiskAid.Datasets.Storage
{
    public partial class StorageViewController : DeviceViewController
    {
        /// <summary>
        /// Layouts the content area can show; SetContentLayoutSetting stores the value as an int in
        /// the storageLastSelectedView setting. DefaultView (0) is never shown directly:
        /// SetContentLayout resolves it to the saved setting, or to DefaultContentLayout when the
        /// saved value is itself DefaultView.
        /// </summary>
        public enum ContentLayout
        {
            DefaultView         = 0,

            IconsView           = 1,
            LargeIconsView      = 2,
            TilesView           = 3,
            ListView            = 4,
            DetailedView        = 5
        };

        /// <summary>
        /// Kind of drag, worked out in drag-enter and stored as an int in the drop helper's
        /// DropActionUserFlags so drag-over and drop can read it back. DragWithin is a drop whose
        /// only path is the copy helper's own drop folder, meaning items dragged out of this view;
        /// DragIn is any other file drop; None means no file-drop data was found.
        /// </summary>
        private enum _DropActionFlag
        {
            None                = 0,
            DragIn              = 1,
            DragWithin          = 2
        };

        /// <summary>
        /// Tree and splitter columns saved by HideLeftPane; a non-null value means the left pane is
        /// hidden, and ShowLeftPane puts them back and clears both fields.
        /// </summary>
        private ColumnDefinition    _TreeViewColumnDefinition = null;
        private ColumnDefinition    _GridSplitterColumnDefinition = null;

        /// <summary>
        /// Tree position of the last mouse-down that was not handled; MouseMove measures from it to
        /// decide when a drag starts, and it is cleared on mouse-up or once a drag begins so one
        /// press starts at most one drag.
        /// </summary>
        private Point?                                                                  _TreeViewMouseDownPoint = null;
        /// <summary>
        /// Fires Rename(null) after the system double-click time when an already selected tree
        /// item's text is clicked; a double click resets it so double clicks never start a rename.
        /// </summary>
        private EventDelayer                                                            _TreeViewEditEventDelayer = null;
        /// <summary>
        /// Non-null only while a name text box is open; drag-out handlers and ValidateCommand
        /// refuse to act during that time, and tree mouse-downs end the edit instead of selecting.
        /// </summary>
        protected NORSANEX.Helpers.ItemEditingContext                                       _CurrentEditingContext = null;
        public NORSANEX.Helpers.ItemsControlEditing<TreeView, TreeViewItem>                 StorageTreeViewEditing = null;
        /// <summary>
        /// Disabled in _StorageViewController_InitiateEditing and enabled again in
        /// _StorageViewController_TerminateEditing so keys typed into the name box do not jump the
        /// selection.
        /// </summary>
        private NORSANEX.Helpers.TypeSelectListener<TreeView>                               _TreeViewTypeSelectListener = null;

        /// <summary>
        /// One drop helper per content list; each sends its list's drag events to the shared
        /// _StorageListBox_ handlers.
        /// </summary>
        private DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper                 _IconsViewDropHelper = null;
        private DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper                 _LargeIconsViewDropHelper = null;
        private DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper                 _TilesViewDropHelper = null;
        private DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper                 _ListViewDropHelper = null;
        private DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper                 _DetailedViewDropHelper = null;

        /// <summary>
        /// Obtained per device in the constructor; stays null in design mode or when the controller
        /// has no Device.
        /// </summary>
        public Externals.Datasets.Storage.StorageManager                                StorageManager { get; protected set; }
        /// <summary>
        /// Wraps the manager's root item; it is the tree's root and the folder shown whenever the
        /// tree has no selection.
        /// </summary>
        public Externals.Datasets.Storage.StorageItemNode                               RootItemNode { get; protected set; }
        /// <summary>
        /// Whichever of the five controllers below is active; only SetContentLayout assigns it, so
        /// it is null until the first layout is set, which UpdateDisplay and _UpdateStatusText
        /// check.
        /// </summary>
        public StorageContentViewController     StorageContentViewController { get; private set; }
        public StorageIconsViewController       StorageIconsViewController { get; private set; }
        public StorageLargeIconsViewController  StorageLargeIconsViewController { get; private set; }
        public StorageTilesViewController       StorageTilesViewController { get; private set; }
        public StorageListViewController        StorageListViewController { get; private set; }
        public StorageDetailedViewController    StorageDetailedViewController { get; private set; }
        /// <summary>
        /// Visited tree nodes; SelectedItemChanged adds to it, and back, forward and history
        /// navigation switch AllowsAddingEntry off while they move the selection so the move is not
        /// added again.
        /// </summary>
        public StorageViewHistory               StorageViewHistory { get; private set; }

        /// <summary>
        /// Returns the selected tree item when there is one, otherwise the stored value, which
        /// OnInitialized sets to the tree itself.
        /// </summary>
        public override FrameworkElement DefaultFocusedElement
        {
            get
            {
                if (_StorageTreeView != null && _StorageTreeView.SelectedTreeViewItem() != null)
                    return _StorageTreeView.SelectedTreeViewItem();
                return base.DefaultFocusedElement;
            }
            set { base.DefaultFocusedElement = value; }
        }

        /// <summary>
        /// Nodes still to walk through to reselect a node after the hidden-files option changes;
        /// each matching TreeViewItem load consumes one entry.
        /// </summary>
        private List<Externals.Datasets.Storage.StorageItemNode>                  _ActiveSelectionPath = new List<Externals.Datasets.Storage.StorageItemNode>();

        /// <summary>
        /// Last selection built by GetContentSelection; CurrentSelection hands it back unchanged
        /// while a menu is open so a menu command acts on the items that were selected when the
        /// menu asked.
        /// </summary>
        private StorageContentSelection _CurrentSelection;
        /// <summary>
        /// Auto-selection state: the node whose children are searched, the queue of ancestors still
        /// to open, and the item requested from outside before the view is displayed.
        /// </summary>
        private Externals.Datasets.Storage.StorageItemNode                        _AutoSelectionCurrentNode = null;
        private List<Externals.Datasets.Storage.StorageItem>                      _AutoSelectionParentStorageItems = null;
        private Externals.Datasets.Storage.StorageItem                            _AutoSelectionStorageItem = null;

        /// <summary>
        /// Listens for operation-ended notifications; created in OnInitialized and removed by the
        /// finalizer.
        /// </summary>
        private GenericObserver                 _OperationObserver = null;

        /// <summary>
        /// StorageOperation records whose async operation has started; the ended handler matches
        /// them by reference to the NORSANEX.Operation and removes each one once handled.
        /// Operations that failed to start are never added.
        /// </summary>
        private List<StorageOperation>          _PendingOperations = new List<StorageOperation>();

        public StorageViewController(Device device) : base(device)
        {
            // In design mode only the event hooks and InitializeComponent run; no manager, child
            // controllers, menus, toolbar or history are built.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (Device != null)
                {
                    // Registering as delegate routes DatasetManagerUpdateDidStart and
                    // DatasetManagerUpdateDidEnd to this controller;
                    // WillBeDisplayedByMainWindowController registers again each time the view is
                    // shown.
                    StorageManager = Externals.Datasets.Storage.StorageManager.StorageManagerForDevice(Device);
                    StorageManager.DatasetManagerDelegate = this;
                    RootItemNode = new Externals.Datasets.Storage.StorageItemNode(StorageManager.RootItem);
                }

                // Every content view reports selection changes so the status bar counts stay
                // current whichever layout is active.
                StorageIconsViewController      = new StorageIconsViewController      { SelectionChangedAction = (_, __) => _UpdateStatusText() };
                StorageLargeIconsViewController = new StorageLargeIconsViewController { SelectionChangedAction = (_, __) => _UpdateStatusText() };
                StorageTilesViewController      = new StorageTilesViewController      { SelectionChangedAction = (_, __) => _UpdateStatusText() };
                StorageListViewController       = new StorageListViewController       { SelectionChangedAction = (_, __) => _UpdateStatusText() };
                StorageDetailedViewController   = new StorageDetailedViewController   { SelectionChangedAction = (_, __) => _UpdateStatusText() };

                // Each content view gets its own menu whose selector is GetContentSelection; since
                // none of them is the tree's menu, they all receive the content-list selection.
                StorageIconsViewController.ContextMenu = (ContextMenu) new StorageMenuController { StorageContentSelector = GetContentSelection };
                StorageLargeIconsViewController.ContextMenu = (ContextMenu) new StorageMenuController { StorageContentSelector = GetContentSelection };
                StorageTilesViewController.ContextMenu = (ContextMenu) new StorageMenuController { StorageContentSelector = GetContentSelection };
                StorageListViewController.ContextMenu = (ContextMenu) new StorageMenuController { StorageContentSelector = GetContentSelection };
                StorageDetailedViewController.ContextMenu = (ContextMenu) new StorageMenuController { StorageContentSelector = GetContentSelection };

                // The actions menu shares the same selector and so also acts on the content-list
                // selection.
                ActionsMenuController = new StorageMenuController { StorageContentSelector = GetContentSelection };

                // Builds the toolbar once; a second call only logs a warning.
                _CreateToolbarView();

                StorageViewHistory = new StorageViewHistory();
            }

            Initialized += _StorageViewController_OnInitialized;      // This needs to be first since subsequent events are fired on 'Initialized'
            // These two handlers also detach themselves after their first run, so all three
            // Initialized steps happen once per controller.
            Initialized += _StorageViewController_Initialize_Editing;
            Initialized += _StorageViewController_Initialize_TypeSelect;
            Loaded += _StorageViewController_OnLoaded;

            // Changes to the showAllApps, showRootForApps and showHiddenFiles settings rebuild the
            // tree; see _Default_PropertyChanged.
            Properties.Settings.Default.PropertyChanged += _Default_PropertyChanged;

            // Creates the named elements such as _StorageTreeView, _MainGrid and _ContentFrame
            // that the Initialized handlers and the rest of the class use.
            InitializeComponent();
        }

        ~StorageViewController()
        {
            // Removes the operation observer if OnInitialized created one; the helper returns at
            // once when it is null.
            _UnsubscribeToOperationNotifications();
        }

        #region Initialization code for the first controller (called once in the lifetime of the controller)

        /// <summary>
        /// The need for this method arises because of the way the system builds a controller.
        /// The 'InitializeComponent' method is called first, which will create the controller hierarchy.
        /// We cannot wire events until the controller is fully built.
        /// So any initialization code in the constructor will be executed too early.
        /// To respect integrity and ease for each controller we are using the 'Initialized' event as a notification.
        /// </summary>
        private void _StorageViewController_OnInitialized(object sender, EventArgs e)
        {
            // The Icons, Large Icons and Tiles views are used as the NORSANEX ListBox and the List
            // and Detailed views as the NORSANEX ListView, since the drag and double-click hooks
            // below exist on those types.
            NORSANEX.CSharp.Windows.Controls.ListBox iconsView = this.StorageIconsViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListBox;
            NORSANEX.CSharp.Windows.Controls.ListBox large = this.StorageLargeIconsViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListBox;
            NORSANEX.CSharp.Windows.Controls.ListBox tilesView = this.StorageTilesViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListBox;
            NORSANEX.CSharp.Windows.Controls.ListView listView = this.StorageListViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListView;
            NORSANEX.CSharp.Windows.Controls.ListView detailedView = this.StorageDetailedViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListView;

            // Each list gets its own drag-out closure, so the drag starts from the list the user
            // pressed in.
            iconsView.StartDragAction = _NewDragOutActionHandler(iconsView);
            large.StartDragAction = _NewDragOutActionHandler(large);
            tilesView.StartDragAction = _NewDragOutActionHandler(tilesView);
            listView.StartDragAction = _NewDragOutActionHandler(listView);
            detailedView.StartDragAction = _NewDragOutActionHandler(detailedView);

            // The clicked item is ignored; PerformDoubleAction goes to Open, which reads the
            // current selection that the click has just set.
            iconsView.DoubleClickAction = (list, item) => PerformDoubleAction(null);
            large.DoubleClickAction = (list, item) => PerformDoubleAction(null);
            tilesView.DoubleClickAction = (list, item) => PerformDoubleAction(null);
            listView.DoubleClickAction = (list, item) => PerformDoubleAction(null);
            detailedView.DoubleClickAction = (list, item) => PerformDoubleAction(null);

            // Only file-drop data is accepted, with Copy as the allowed effect; all five lists
            // share the same validation, drag-over and drop handlers.
            _IconsViewDropHelper = new DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper(iconsView, new string[] { DataFormats.FileDrop }, DragDropEffects.Copy);
            _IconsViewDropHelper.ValidateDragEnter = _StorageListBox_DropTargetValidation;
            _IconsViewDropHelper.ValidDragOverAction = _StorageListBox_ValidDragOverAction;
            _IconsViewDropHelper.ValidDropAction = _StorageListBox_ValidDropAction;

            _LargeIconsViewDropHelper = new DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper(large, new string[] { DataFormats.FileDrop }, DragDropEffects.Copy);
            _LargeIconsViewDropHelper.ValidateDragEnter = _StorageListBox_DropTargetValidation;
            _LargeIconsViewDropHelper.ValidDragOverAction = _StorageListBox_ValidDragOverAction;
            _LargeIconsViewDropHelper.ValidDropAction = _StorageListBox_ValidDropAction;

            _TilesViewDropHelper = new DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper(tilesView, new string[] { DataFormats.FileDrop }, DragDropEffects.Copy);
            _TilesViewDropHelper.ValidateDragEnter = _StorageListBox_DropTargetValidation;
            _TilesViewDropHelper.ValidDragOverAction = _StorageListBox_ValidDragOverAction;
            _TilesViewDropHelper.ValidDropAction = _StorageListBox_ValidDropAction;

            _ListViewDropHelper = new DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper(listView, new string[] { DataFormats.FileDrop }, DragDropEffects.Copy);
            _ListViewDropHelper.ValidateDragEnter = _StorageListBox_DropTargetValidation;
            _ListViewDropHelper.ValidDragOverAction = _StorageListBox_ValidDragOverAction;
            _ListViewDropHelper.ValidDropAction = _StorageListBox_ValidDropAction;

            _DetailedViewDropHelper = new DiskAid.Datasets.BaseClasses.Dragging.ListBoxDropHelper(detailedView, new string[] { DataFormats.FileDrop }, DragDropEffects.Copy);
            _DetailedViewDropHelper.ValidateDragEnter = _StorageListBox_DropTargetValidation;
            _DetailedViewDropHelper.ValidDragOverAction = _StorageListBox_ValidDragOverAction;
            _DetailedViewDropHelper.ValidDropAction = _StorageListBox_ValidDropAction;

            // The tree's helper is held only in this local; its handlers differ from the lists'
            // because tree targets are always folders.
            DiskAid.Datasets.BaseClasses.Dragging.TreeViewDropHelper treeViewDropHelper = new DiskAid.Datasets.BaseClasses.Dragging.TreeViewDropHelper(_StorageTreeView, new string[] { DataFormats.FileDrop }, DragDropEffects.Copy);
            treeViewDropHelper.ValidateDragEnter = _StorageTreeView_ValidateDragEnter;
            treeViewDropHelper.ValidDragOverAction = _StorageTreeView_ValidDragOverAction;
            treeViewDropHelper.ValidDropAction = _StorageTreeView_ValidDropAction;

            // GetContentSelection compares the calling menu with this instance to decide that the
            // tree selection is wanted.
            _StorageTreeView.ContextMenu = (ContextMenu) new StorageMenuController { StorageContentSelector = GetContentSelection };

            DefaultFocusedElement = _StorageTreeView;

            // Start listening for operations notification
            _SubscribeToOperationNotifications();

            Initialized -= _StorageViewController_OnInitialized;
        }

        /// <summary>
        /// Builds the drag-out action for one list. A drag is refused while a name is being edited.
        /// The selection goes into the copy helper's DataContext so a drop back into this view, or
        /// a paste, can find the device nodes, and the callback copies those items into whatever
        /// local path the drop reached, then clears DataContext. The list passed here is the drag
        /// source; the argument the closure receives is not used.
        /// </summary>
        private Action<ListBox> _NewDragOutActionHandler(ListBox list)
        {
            return listBox =>
            {
                if (_CurrentEditingContext != null)
                    return;

                StorageContentSelection contentSelection = CurrentSelection;
                string                  iconImageName;

                // One selected node shows its own icon; two or more show the multiple-items icon,
                // e.g. three nodes give MultipleItemsIcon with ItemsCount 3. An empty list
                // selection still counts one node, because the displayed folder then stands in for
                // it.
                if (contentSelection.SelectedNodes.Count == 1)
                    iconImageName = contentSelection.SelectedNodes[0].IconNamed;
                else
                    iconImageName = "MultipleItemsIcon";

                DatasetCopyHelper.DataContext = contentSelection;
                DatasetCopyHelper.StartDrag(list, new DiskAid.Datasets.BaseClasses.Dragging.DraggedIcon { ImageNamed = iconImageName, ItemsCount = (uint) contentSelection.SelectedNodes.Count }, path =>
                {
                    // The copy started here is not put in _PendingOperations, so no tree refresh
                    // follows when it ends.
                    StorageManager.CopyStorageItemsASync(Externals.Datasets.Storage.StorageItemNode.StorageItemsFromStorageItemNodes(contentSelection.SelectedNodes), Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(path));
                    DatasetCopyHelper.DataContext = null;
                }, DragDropEffects.Copy | DragDropEffects.Link);
            };
        }

        /// <summary>
        /// When this controller is fully displayed (on the <code>Loaded</code> notification) we
        /// need to initialize the storage view history.
        /// </summary>
        private void _StorageViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The history needs its root before the first update can select anything.
            this.StorageViewHistory.RootNode = RootItemNode;

            // Starts loading the root; the update start and end notifications then show and hide
            // the progress panel.
            RootItemNode.StorageItem.PerformUpdateRequest();

            Loaded -= _StorageViewController_OnLoaded;
        }

        #endregion

        #region Contents Layout Handling

        /// <summary>
        /// Layout used when neither the caller nor the saved setting names a real layout;
        /// subclasses may override it.
        /// </summary>
        public virtual ContentLayout DefaultContentLayout()
        {
            return ContentLayout.TilesView;
        }

        /// <summary>
        /// Casts the saved int without checking it; values outside the enum fall into the default
        /// branch of SetContentLayout.
        /// </summary>
        public virtual ContentLayout ContentLayoutSetting()
        {
            return (ContentLayout) Properties.Settings.Default.storageLastSelectedView;
        }

        public virtual void SetContentLayoutSetting(ContentLayout layout)
        {
            Properties.Settings.Default.storageLastSelectedView = (int) layout;
        }

        /// <summary>
        /// Maps the layout to its controller, saves it, shows that controller in the content frame
        /// and refreshes the display. DefaultView and unknown values recurse once with a concrete
        /// layout, e.g. a saved 0 resolves to TilesView, which is stored as 3.
        /// </summary>
        public void SetContentLayout(ContentLayout layout)
        {
            StorageContentViewController contentViewController;

            switch (layout)
            {
                case ContentLayout.IconsView:       contentViewController = StorageIconsViewController;         SetContentLayoutSetting(layout);    break;
                case ContentLayout.LargeIconsView:  contentViewController = StorageLargeIconsViewController;    SetContentLayoutSetting(layout);    break;
                case ContentLayout.TilesView:       contentViewController = StorageTilesViewController;         SetContentLayoutSetting(layout);    break;
                case ContentLayout.ListView:        contentViewController = StorageListViewController;          SetContentLayoutSetting(layout);    break;
                case ContentLayout.DetailedView:    contentViewController = StorageDetailedViewController;      SetContentLayoutSetting(layout);    break;

                // DefaultView first tries the saved value, then the built-in default, and hands
                // the result back to this method so the chosen layout is also stored.
                case ContentLayout.DefaultView:
                    layout = ContentLayoutSetting();
                    if (layout == ContentLayout.DefaultView)
                        layout = DefaultContentLayout();
                    SetContentLayout(layout);
                    return;

                // Any value outside the enum, such as 9 read from a stale setting, falls back to
                // DefaultContentLayout.
                default:
                    {
                        SetContentLayout(DefaultContentLayout());
                        return;
                    }
            }

            // Set before UpdateDisplay so the selected folder is pushed into the new controller
            // rather than the old one.
            StorageContentViewController = contentViewController;
            SetContentLayoutSetting(layout);

            _ContentFrame.Navigate(contentViewController);
            UpdateDisplay();
        }

        #endregion

        #region Controller Activation

        /// <summary>
        /// Restores the saved layout every time the view is shown and takes the manager's delegate
        /// back so update notifications reach this controller.
        /// </summary>
        public override void WillBeDisplayedByMainWindowController()
        {
            SetContentLayout(ContentLayout.DefaultView);
            StorageManager.DatasetManagerDelegate = this;
            // Every storage view builds a node on the device's shared root item, and the last one
            // built is its delegate, so the displayed view takes it back.
            RootItemNode.StorageItem.StorageItemDelegate = RootItemNode;
        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
            // When a caller has set an item to reveal, the walk starts from the root with the
            // item's Parents list as the queue; the first entry is dropped, and a second one too
            // for an item in SpecialFolderApp. Clearing the selection and refreshing the root
            // causes the update-end notification that opens the first ancestor, and the request is
            // cleared so the next display does not repeat it.
            if (AutoSelectionStorageItem != null)
            {
                _AutoSelectionCurrentNode = RootItemNode;
                _AutoSelectionParentStorageItems = AutoSelectionStorageItem.Parents;
                _AutoSelectionParentStorageItems.RemoveAt(0);
                if (AutoSelectionStorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApp)
                    _AutoSelectionParentStorageItems.RemoveAt(0);
                
                _StorageTreeView.UnselectAll();
                RootItemNode.RefreshData();
                AutoSelectionStorageItem = null;
            }
        }

        #endregion

        #region - Dataset Manager Delegate Methods (from DatasetManagerDelegate)

        /// <summary>
        /// Ignores updates for items outside this tree. Only an update of the root shows the
        /// progress panel with the notification's message; dismissing the panel aborts the update,
        /// removes the dismiss delegate and hides the panel.
        /// </summary>
        public override void DatasetManagerUpdateDidStart(Externals.Datasets.BaseClasses.DatasetManager datasetManager, NORSANEX.Notification notification)
        {
            NORSANEX.StorageItem    storageItem = notification.infos()[NORSANEX.StorageManager.NotificationInfoKeyStorageItem].convertToType<NORSANEX.StorageItem>();
            
            if (storageItem != RootItemNode.StorageItem.NORSANEXStorageItem && !RootItemNode.ContainsNORSANEXStorageItem(storageItem))
                return;
            
            if (storageItem == RootItemNode.StorageItem.NORSANEXStorageItem)
            {
                _ProgressIndicatorHudView.HudTextMessage = ((Dictionary<string, object>) notification.UserInfo)[NORSANEX.DatasetManager.NotificationInfoKeyMessage] as string;
                ShowProgressIndicatorHudViewUsingDismissDelegate(_ => { datasetManager.AbortUpdateRequest(); _ProgressIndicatorHudView.DismissDelegate = null; HideProgressIndicatorHudView(null); });
            }
        }

        /// <summary>
        /// After each update the display is refreshed. While an auto-selection queue exists, each
        /// end notification, whatever item it reports, uses up one queue entry. For a queue [A, B]:
        /// the first end finds A by Udid among the children of _AutoSelectionCurrentNode, expands
        /// and refreshes it, leaving [B]; the next end handles B, and since it is the last entry,
        /// also selects it, leaving []; the end after that clears the queue and hides the panel.
        /// </summary>
        public override void DatasetManagerUpdateDidEnd(Externals.Datasets.BaseClasses.DatasetManager datasetManager, NORSANEX.Notification notification)
        {
            NORSANEX.StorageItem    storageItem = notification.infos()[NORSANEX.StorageManager.NotificationInfoKeyStorageItem].convertToType<NORSANEX.StorageItem>();

            UpdateDisplay();

            if (_AutoSelectionParentStorageItems != null)
            {
                if (_AutoSelectionParentStorageItems.Count == 0)
                {
                    _AutoSelectionParentStorageItems = null;
                    HideProgressIndicatorHudView(null);
                    UpdateDisplay();
                }
                else
                {
                    // Children are matched on Udid, not node identity, because the queue holds
                    // StorageItem objects while the tree holds StorageItemNode wrappers.
                    Externals.Datasets.Storage.StorageItem targetStorageItem = _AutoSelectionParentStorageItems[0];

                    foreach (Externals.Datasets.Storage.StorageItemNode node in _AutoSelectionCurrentNode.ChildrenNodes)
                    {
                        if (node.StorageItem.Udid == targetStorageItem.Udid)
                        {
                            _StorageTreeView.TreeViewItemMatchingHeader(node).IsExpanded = true;
                            if (_AutoSelectionParentStorageItems.Count == 1)
                                _StorageTreeView.TreeViewItemMatchingHeader(node).IsSelected = true;
                            node.RefreshData();
                            break;
                        }
                    }
                    // The head entry is removed even when no child matched, so the walk never
                    // stalls on a missing ancestor.
                    _AutoSelectionParentStorageItems.RemoveAt(0);
                }
            }
            else
            {
                // Without auto-selection only the root's own update hides the panel, matching
                // DatasetManagerUpdateDidStart, which only shows it for the root.
                if (storageItem == RootItemNode.StorageItem.NORSANEXStorageItem)
                    HideProgressIndicatorHudView(null);
            }
        }

        #endregion

        #region Display Update Handling / Selection Handling

        /**
        * Updates the active content view according to the currently selected node in the storage view
        */
        public override void UpdateDisplay()
        {
            // Every display update clears the main window's search string.
            Externals.Datasets.Storage.StorageItemNode selectedNode = _StorageTreeView.SelectedItem as Externals.Datasets.Storage.StorageItemNode;
            
            MainWindowController.SetSearchString("");

            // With no tree selection the root is shown and the tree takes focus, which keeps focus
            // somewhere after a selection made from a menu.
            if (selectedNode != null)
            {
                StorageContentViewController.DisplayedFolder = selectedNode;
            }
            else if (StorageContentViewController != null)
            {
                StorageContentViewController.DisplayedFolder = RootItemNode;
                // if selection was made from menu item, here we handle the focus properly
                // otherwise, we don't have any focus at all.
                _StorageTreeView.Focus();
            }

            // Counts are redone even when only the folder changed, since the content list's items
            // are now different.
            _UpdateStatusText();
        }

        /// <summary>
        /// While a content menu, the actions menu or the tree menu is open, the snapshot taken when
        /// that menu queried its selector is returned; otherwise a fresh content-list selection is
        /// built, which also replaces the snapshot.
        /// </summary>
        public StorageContentSelection CurrentSelection
        {
            get
            {
                if (StorageContentViewController.ContextMenu.IsOpen || ActionsMenuController.IsOpen || _StorageTreeView.ContextMenu.IsOpen)
                    return _CurrentSelection;
                return GetContentSelection(null);
            }
        }

        /// <summary>
        /// The argument tells which menu is asking: the tree's own menu gets the tree selection,
        /// and any other menu or null gets the content-list selection. Every call overwrites
        /// _CurrentSelection.
        /// </summary>
        public StorageContentSelection GetContentSelection(StorageMenuController storageMenuController)
        {
            if (storageMenuController == _StorageTreeView.ContextMenu)
                _CurrentSelection = _GetTreeViewSelection();
            else
                _CurrentSelection = _GetContentViewSelection();

            return _CurrentSelection;
        }

        /// <summary>
        /// Builds the selection from the active content list together with a file node and a folder
        /// node that commands use as their single target.
        /// </summary>
        private StorageContentSelection _GetContentViewSelection()
        {
            Externals.Datasets.Storage.StorageItemNode    fileNode = null;
            Externals.Datasets.Storage.StorageItemNode    directoryNode = null;
            List<Externals.Datasets.Storage.StorageItemNode>  currentSelection = StorageContentViewController.GetSelectedNodes();

            // Determine file node and directory node
            if (currentSelection.Count == 0)
            {
                directoryNode = StorageContentViewController.DisplayedFolder;
                fileNode = directoryNode;
                
                currentSelection.Add(directoryNode);
            }
            else if (currentSelection.Count > 1)
            {
                foreach (Externals.Datasets.Storage.StorageItemNode node in currentSelection)
                {
                    if (fileNode == null && !node.IsDirectory)
                        fileNode = node;
                    else if (directoryNode == null && node.IsDirectory)
                        directoryNode = node;
                    
                    if (fileNode != null && directoryNode != null)
                        break;
                }

                if (directoryNode == null)
                    directoryNode = StorageContentViewController.DisplayedFolder;
                if (fileNode == null)
                    fileNode = directoryNode;
            }
            else
            {
                // One item: it is the file node, and the folder is the item itself or, for a file,
                // its parent; e.g. x.jpg inside DCIM gives folder DCIM.
                fileNode = currentSelection[0];
                directoryNode = fileNode;

                if (!directoryNode.IsDirectory)
                    directoryNode = directoryNode.Parent;
            }

            return new StorageContentSelection(currentSelection, fileNode, directoryNode);
        }

        /// <summary>
        /// The tree's selected node, or the root when nothing is selected, fills all three roles.
        /// </summary>
        private StorageContentSelection _GetTreeViewSelection()
        {
            Externals.Datasets.Storage.StorageItemNode    fileNode = _StorageTreeView.SelectedItem as Externals.Datasets.Storage.StorageItemNode ?? RootItemNode;
            
            return new StorageContentSelection(new List<Externals.Datasets.Storage.StorageItemNode>() { fileNode }, fileNode, fileNode);
        }

        /// <summary>
        /// Set by callers before the view is displayed; HasBeenDisplayedByMainWindowController
        /// reads and clears it.
        /// </summary>
        public Externals.Datasets.Storage.StorageItem  AutoSelectionStorageItem
        {
            get { return _AutoSelectionStorageItem; }
            set { _AutoSelectionStorageItem = value; }
        }


        #endregion

        #region Storage Tree View Delegate Methods

        /// <summary>
        /// Selecting a tree node shows its contents and opens it, so its subfolders load through
        /// the Expanded handler.
        /// </summary>
        private void _StorageTreeView_Selected(object sender, RoutedEventArgs e)
        {
            TreeViewItem item = e.OriginalSource as TreeViewItem;
            if (item != null)
            {
                Externals.Datasets.Storage.StorageItemNode node = item.Header as Externals.Datasets.Storage.StorageItemNode;
                if (node != null)
                    StorageContentViewController.DisplayedFolder = node;
                item.IsExpanded = true;
            }
        }

        /// <summary>
        /// Loads a folder the first time it opens. A folder that still needs an update may hold the
        /// shared placeholder child that gives it an expander; the placeholder is removed, the
        /// subfolder view refreshed and the empty-folder flag cleared before the real update is
        /// requested.
        /// </summary>
        private void _StorageTreeView_Expanded(object sender, RoutedEventArgs e)
        {
            TreeViewItem item = e.OriginalSource as TreeViewItem;
            if (item != null)
            {
                Externals.Datasets.Storage.StorageItemNode node = item.Header as Externals.Datasets.Storage.StorageItemNode;
                if (node != null && node.StorageItem.NeedsUpdate)
                {
                    if (node.ChildrenNodes.Contains(Externals.Datasets.Storage.StorageItemNode.StorageItemNodeFakeNode))
                    {
                        node.ChildrenNodes.Remove(Externals.Datasets.Storage.StorageItemNode.StorageItemNodeFakeNode);
                        node.Subdirectories.Refresh();
                        StorageContentViewController.IsEmptyFolder = false;
                    }
                    node.StorageItem.PerformUpdateRequest();
                }
            }
            // The Expanded event bubbles through every ancestor TreeViewItem; marking it handled
            // stops outer items from running this handler again.
            e.Handled = true;
        }

        /// <summary>
        /// The sender is a grid inside the item template; its nearest grid ancestor is the item's
        /// own grid, tagged IsStyled after the first styling so repeated Loaded events do not
        /// change it again. The auto-selection check runs on every load, since items can be
        /// recreated while a path is being walked.
        /// </summary>
        private void _StorageTreeViewItemGrid_Loaded(object sender, RoutedEventArgs e)
        {
            Grid            treeViewItemGrid = sender as Grid;
            Grid            treeViewItemGridOrg = treeViewItemGrid.GetVisualAncestorOfType<Grid>();
            TreeViewItem    treeViewItem = treeViewItemGridOrg.GetVisualAncestorOfType<TreeViewItem>();

            _TreeViewItem_Loaded(treeViewItem);

            if (treeViewItemGridOrg.Tag as string == "IsStyled")
                return;

            _StyleTreeViewItemAndGrid(treeViewItemGridOrg, treeViewItem);
            treeViewItemGridOrg.Tag = "IsStyled";
        }

        /// <summary>
        /// A null assignment stores an empty list, so readers can always use Count.
        /// </summary>
        public List<Externals.Datasets.Storage.StorageItemNode> ActiveSelectionPath
        {
            get { return _ActiveSelectionPath; }
            private set { _ActiveSelectionPath = value != null ? value : new List<Externals.Datasets.Storage.StorageItemNode>(); }
        }

        /// <summary>
        /// Takes the next node of the reselect path; the root is skipped by taking the following
        /// entry. If the node after it is hidden, the current node is selected and the path
        /// dropped. Otherwise the node is expanded, and when its child items load,
        /// _TreeViewItem_Loaded calls back here for the next entry. For [root, A, B]: A is
        /// expanded; B's load pops B, the path is now empty, and B is selected.
        /// </summary>
        private void _SelectNextAutoSelectionPathItem()
        {
            if (ActiveSelectionPath.Count > 0)
            {
                Externals.Datasets.Storage.StorageItemNode node = ActiveSelectionPath[0];
                ActiveSelectionPath.Remove(node);
                if (node == RootItemNode)
                {
                    node = ActiveSelectionPath[0];
                    ActiveSelectionPath.Remove(node);
                }

                // Do not go any further if the node is not visible
                TreeViewItem item;
                if (ActiveSelectionPath.Count > 0 && ActiveSelectionPath[0].IsHidden)
                {
                    item = _StorageTreeView.TreeViewItemMatchingHeader(node);
                    item.IsSelected = true;
                    ActiveSelectionPath = null;
                    return;
                }
                
                item = _StorageTreeView.TreeViewItemMatchingHeader(node);
                item.IsExpanded = true;
                
                if (ActiveSelectionPath.Count == 0)
                    item.IsSelected = true;
            }
        }

        /// <summary>
        /// Only items whose node is still on the reselect path move the walk on; other item loads
        /// are ignored.
        /// </summary>
        private void _TreeViewItem_Loaded(TreeViewItem item)
        {
            if (item != null && ActiveSelectionPath.Count > 0 && ActiveSelectionPath.Contains(item.Header as Externals.Datasets.Storage.StorageItemNode))
                _SelectNextAutoSelectionPathItem();
        }

        /// <summary>
        /// Finds the item template's border named "bd", compared case-insensitively; selection
        /// colours are applied to that border.
        /// </summary>
        private Border _TreeViewItemBorder(TreeViewItem treeViewItem)
        {
            return treeViewItem.GetVisualChildOfType<Border>(b => { return b != null && b.Name.ToLowerInvariant() == "bd"; });
        }

        /// <summary>
        /// Clears the panel background so the item's own colours show. When the template grid has a
        /// third column it is removed and the second becomes star-sized so the header fills the
        /// row. The border gets rounded left corners, a 1-pixel border and its left margin is
        /// reduced by one.
        /// </summary>
        private void _StyleTreeViewItemAndGrid(Grid treeViewItemGrid, TreeViewItem treeViewItem)
        {
            Border itemBorder;
            Panel panel;

            panel = treeViewItem.GetVisualChildOfType<Panel>();
            if (panel != null)
                panel.Background = Brushes.Transparent;

            if (treeViewItemGrid.ColumnDefinitions.Count > 2)
            {
                treeViewItemGrid.ColumnDefinitions.RemoveAt(2);
                treeViewItemGrid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
            }

            if ((itemBorder = _TreeViewItemBorder(treeViewItem)) !=  null)
            {
                itemBorder.CornerRadius = new CornerRadius(3, 0, 0, 3);
                itemBorder.BorderThickness = new Thickness(1);
                itemBorder.Padding = new Thickness(1, 1, 0, 1);
                itemBorder.Margin = new Thickness(itemBorder.Margin.Left - 1, itemBorder.Margin.Top, itemBorder.Margin.Right, itemBorder.Margin.Bottom);
            }
        }

        /// <summary>
        /// Selection colours are painted by hand on the old and new item's border using the
        /// SelectedBackgroundColor and SelectedBorderColor resources, then the new node is offered
        /// to the history, which decides from AllowsAddingEntry whether to record it.
        /// </summary>
        private void _StorageTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            Externals.Datasets.Storage.StorageItemNode    oldSelectedStorageItem = e.OldValue as Externals.Datasets.Storage.StorageItemNode;
            Externals.Datasets.Storage.StorageItemNode    newSelectedStorageItem = e.NewValue as Externals.Datasets.Storage.StorageItemNode;
            TreeViewItem                                                            oldSelectedTreeViewItem = _StorageTreeView.TreeViewItemMatchingHeader(oldSelectedStorageItem);
            TreeViewItem                                                            newSelectedTreeViewItem = _StorageTreeView.TreeViewItemMatchingHeader(newSelectedStorageItem);
            Border                                                                  oldSelectedBorder;
            Border                                                                  newSelectedBorder;

            if ((oldSelectedBorder = _TreeViewItemBorder(oldSelectedTreeViewItem)) != null)
            {
                oldSelectedTreeViewItem.Foreground = Brushes.Black;
                oldSelectedBorder.Background = Brushes.Transparent;
                oldSelectedBorder.BorderBrush = Brushes.Transparent;
            }

            if ((newSelectedBorder = _TreeViewItemBorder(newSelectedTreeViewItem)) != null)
            {
                newSelectedTreeViewItem.Foreground = Brushes.Black;
                newSelectedBorder.Background = FindResource("SelectedBackgroundColor") as SolidColorBrush;
                newSelectedBorder.BorderBrush = FindResource("SelectedBorderColor") as SolidColorBrush;
            }

            StorageViewHistory.Add(newSelectedStorageItem);
        }

        #endregion

        #region Storage Operation Handling

        private void _SubscribeToOperationNotifications()
        {
            // Listens only for operation-ended notifications, which are matched against
            // _PendingOperations.
            _OperationObserver = new GenericObserver(_OperationDidEndNotification, new string[] { NORSANEX.Operation.NotificationOperationEnded });
        }

        /// <summary>
        /// Safe to call repeatedly: after the first call the observer is null and later calls
        /// return at once.
        /// </summary>
        private void _UnsubscribeToOperationNotifications()
        {
            if (_OperationObserver == null)
                return;

            _OperationObserver.Remove(new string[] { NORSANEX.Operation.NotificationOperationEnded });
            _OperationObserver = null;
        }

        /// <summary>
        /// Invoke runs the handler on the UI thread and blocks the notifying thread until it
        /// finishes, because the handler changes tree nodes and controls.
        /// </summary>
        private void _OperationDidEndNotification(NORSANEX.Notification notification)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                _OperationDidEndNotificationDispatched(notification);
            }));
        }

        /// <summary>
        /// Finds the pending record for the ended operation and updates the tree by its type and
        /// status. Notifications without an operation entry are ignored. The first record whose
        /// Operation is the same object wins; it is removed after the loop whatever its status,
        /// because removing it inside the foreach would invalidate the enumerator.
        /// </summary>
        private void _OperationDidEndNotificationDispatched(NORSANEX.Notification notification)
        {
            if (!notification.infos().ContainsKey(NORSANEX.Operation.NotificationInfoKeyOperation))
                return;

            NORSANEX.Operation       operation = notification.infos()[NORSANEX.Operation.NotificationInfoKeyOperation].convertToType<NORSANEX.Operation>();
            StorageOperation    storageOperation = null;

            foreach (StorageOperation pendingOperation in _PendingOperations)
            {
                if (pendingOperation.Operation != operation)
                    continue;

                if (operation.OperationStatus == NORSANEX.Operation.Status.StatusSuccess)
                {
                    // Copy into the device: the target folder's children are dropped and reloaded
                    // so the new items appear.
                    if (pendingOperation.OperationType == StorageOperation.Type.DragIn)
                    {
                        pendingOperation.Target.RemoveChildren(pendingOperation.Target.ChildrenNodes);
                        pendingOperation.Target.RefreshData();
                    }
                    else if (pendingOperation.OperationType == StorageOperation.Type.Delete)
                    {
                        // Deleted nodes leave the history first so back and forward cannot land on
                        // them, then leave the target folder before it reloads.
                        StorageViewHistory.Remove(pendingOperation.ItemsList);
                        pendingOperation.Target.RemoveChildren(pendingOperation.ItemsList);
                        pendingOperation.Target.RefreshData();
                    }
                    else if (pendingOperation.OperationType == StorageOperation.Type.NewFolder)
                    {
                        pendingOperation.Target.RefreshData();
                    }
                    else if (pendingOperation.OperationType == StorageOperation.Type.Move)
                    {
                        // Move: the source folder is taken from the first moved item. When the
                        // target IsParentOf that folder, the tree selects the target and the
                        // source folder node is removed from its own parent, leaving the target's
                        // reload to rebuild it; otherwise the source folder reloads. E.g. moving f
                        // from /A/B to /A selects /A, removes /A/B and reloads /A.
                        StorageViewHistory.Remove(pendingOperation.ItemsList);

                        Externals.Datasets.Storage.StorageItemNode    parentStorageItem = pendingOperation.ItemsList[0].Parent;

                        // Select target
                        if (pendingOperation.Target.IsParentOf(parentStorageItem))
                            _StorageTreeView.SelectItemMatchingHeaderPath<Externals.Datasets.Storage.StorageItemNode>(pendingOperation.Target.ItemPath);

                        // Now update our stuff
                        parentStorageItem.RemoveChildren(pendingOperation.ItemsList);

                        if (!pendingOperation.Target.IsParentOf(parentStorageItem))
                            parentStorageItem.RefreshData();
                        else if (parentStorageItem.Parent != null)
                            parentStorageItem.Parent.RemoveChild(parentStorageItem);

                        pendingOperation.Target.RefreshData();
                    }
                    else if (pendingOperation.OperationType == StorageOperation.Type.Rename)
                    {
                        // The renamed node is removed from history and from its parent, and the
                        // parent's reload brings it back under the new name.
                        StorageViewHistory.Remove(pendingOperation.Target);

                        Externals.Datasets.Storage.StorageItemNode    parent = pendingOperation.Target.Parent;

                        parent.RemoveChild(pendingOperation.Target);
                        parent.RefreshData();
                    }
                }
                else if (operation.OperationStatus == NORSANEX.Operation.Status.StatusFailed)
                {
                    // A failed rename puts the old name back on the node and reloads its parent;
                    // other failures only leave the pending list.
                    if (pendingOperation.OperationType == StorageOperation.Type.Rename)
                    {
                        pendingOperation.Target.LocalizedName = pendingOperation.OldName;
                        pendingOperation.Target.Parent.RefreshData();
                        UpdateDisplay();
                    }
                }

                storageOperation = pendingOperation;
                break;
            }

            if (storageOperation != null)
                _PendingOperations.Remove(storageOperation);
        }

        #endregion

        #region Settings Monitoring

        /// <summary>
        /// showAllApps and showRootForApps change which items appear under the root, so selection
        /// and history are cleared and the root's children rebuilt. showHiddenFiles keeps the
        /// selected node's path in ActiveSelectionPath, so reloaded tree items walk back to it,
        /// while history recording is off during the subfolder refresh.
        /// </summary>
        void _Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "showAllApps")
            {
                _StorageTreeView.UnselectAll();
                StorageViewHistory.Reset();
                RootItemNode.RemoveChildren(RootItemNode.ChildrenNodes);
                RootItemNode.StorageItem.RefreshData();
            }
            else if (e.PropertyName == "showRootForApps")
            {
                _StorageTreeView.UnselectAll();
                StorageViewHistory.Reset();
                RootItemNode.RemoveChildren(RootItemNode.ChildrenNodes);
                RootItemNode.StorageItem.RefreshData();
            }
            else if (e.PropertyName == "showHiddenFiles")
            {
                Externals.Datasets.Storage.StorageItemNode    selectedNode = _StorageTreeView.SelectedItem as Externals.Datasets.Storage.StorageItemNode;
                StorageViewHistory.AllowsAddingEntry = false;
                _StorageTreeView.UnselectAll();
                if (selectedNode != null)
                    ActiveSelectionPath = selectedNode.ItemPath;
                RootItemNode.RefreshSubdirectories();
                StorageViewHistory.AllowsAddingEntry = true;
            }

        }

        #endregion

        #region Toolbar

        /// <summary>
        /// Builds the toolbar once. Each button pairs two string keys with a main-window command
        /// name, and ValidateCommand enables or disables it. The options button opens a
        /// StorageToolbarViewMenuOptions menu that is localized each time it opens.
        /// </summary>
        protected override void _CreateToolbarView()
        {
            if (ToolbarViewController != null)
            {
                NORSANEX.Debugging.Obbevik.Warning("The toolbar view has already been created...");
                return;
            }

            ToolbarViewController = new DiskAid.Datasets.BaseClasses.ToolbarView.ToolbarViewController();
            ToolbarViewController.AddButton("MainWindowToolbarItemCopyToComputerPC", "ToolbarViewCopyToComputer", MainWindowController.CopyToComputerCommandName);
            ToolbarViewController.AddButton("MainWindowToolbarItemCopyToDevice", "ToolbarViewCopyToDevice", MainWindowController.CopyToDeviceCommandName);
            ToolbarViewController.AddButton("MainMenuDelete", "ToolbarViewDelete", MainWindowController.DeleteSelectedItemsCommandName);
            ToolbarViewController.AddButton("MainMenuNewFolder", "ToolbarViewNewFolder", MainWindowController.NewFolderCommandName);
            ToolbarViewController.AddButton("MainMenuAddToShortcuts", "ToolbarViewShortcut", MainWindowController.AddToShortcutCommandName);
            ToolbarViewController.AddButton("MainMenuGetInfo", "ToolbarViewGetInfo", MainWindowController.GetInfoCommandName);

            DiskAid.Datasets.BaseClasses.ToolbarView.ToolbarViewMenuButton optionsButton = ToolbarViewController.AddMenuButton("BrowserContextualMenuOptions", "ToolbarViewOptions", MainWindowController.ShowBrowserOptionsCommandName, new StorageToolbarViewMenuOptions());
            optionsButton.ButtonMenuOpening = (menuItem, args) => StorageMenuController.LocalizeBrowserOptionsMenu(menuItem);
        }

        #endregion

        #region Commands Handling (MainWindowController)

        /// <summary>
        /// Decides whether each command is enabled for the current selection; the base result is
        /// not used. Every command is disabled while a name is edited. Back needs an index above 0
        /// and forward one below the last, e.g. with three entries at index 2 only back is enabled.
        /// Unlisted commands are disabled.
        /// </summary>
        public override bool ValidateCommand(RoutedCommand command)
        {
            StorageContentSelection     contentSelection = CurrentSelection;
            base.ValidateCommand(command);

            if (_CurrentEditingContext != null)
                return false;
            if (contentSelection == null || command == null || StorageViewHistory == null)
                return false;

            if (command == MainWindowController.ActionCommands[MainWindowController.GoBackCommandName])
                return StorageViewHistory.SelectedIndex > 0;
            else if (command == MainWindowController.ActionCommands[MainWindowController.GoForwardCommandName])
                return StorageViewHistory.SelectedIndex < (StorageViewHistory.Count - 1);
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowHistoryCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.SwitchStorageViewCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowPathCommandName])
                return true;

            else if (command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName] || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuRefreshContentDataCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName] || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.QuickLookCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.PasteCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName] || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.CopyToDeviceCommandName] || command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToDeviceCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuInstallAppCommandName])
            {
                // Installing an app needs a FSTypeiOS file system and either the file node or the
                // folder node to be the SpecialFolderApps folder.
                NORSANEX.StorageItem.FSType fsType = contentSelection.FileNode.StorageItem.FSType;
                return ((fsType == NORSANEX.StorageItem.FSType.FSTypeiOS) && ((contentSelection.FileNode != null && contentSelection.FileNode.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApps) || (contentSelection.FolderNode != null && contentSelection.FolderNode.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApps)));
            }
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExtractAppCommandName])
            {
                // Extracting and uninstalling need the file node to be one SpecialFolderApp item
                // on a FSTypeiOS file system.
                NORSANEX.StorageItem.FSType fsType = contentSelection.FileNode.StorageItem.FSType;
                return ((fsType == NORSANEX.StorageItem.FSType.FSTypeiOS) && contentSelection.FileNode != null && contentSelection.FileNode.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApp);
            }
            else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuUninstallAppCommandName])
            {
                NORSANEX.StorageItem.FSType fsType = contentSelection.FileNode.StorageItem.FSType;
                return ((fsType == NORSANEX.StorageItem.FSType.FSTypeiOS) && contentSelection.FileNode != null && contentSelection.FileNode.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApp);
            }
            else if (command == MainWindowController.ActionCommands[MainWindowController.GetInfoCommandName])
            {
                // Get Info is refused for the root and the SpecialFolderApps folder and allowed
                // everywhere else.
                NORSANEX.StorageItem.SpecialFolder  specialFolder = contentSelection.FileNode.StorageItem.SpecialFolder;
                return (specialFolder != NORSANEX.StorageItem.SpecialFolder.SpecialFolderRoot && specialFolder != NORSANEX.StorageItem.SpecialFolder.SpecialFolderApps);
            }
            else if (command == MainWindowController.ActionCommands[MainWindowController.DeleteSelectedItemsCommandName])
            {
                // Delete needs every selected node to be editable; one non-editable node disables
                // it.
                if (contentSelection.SelectedNodes.Count == 0)
                    return false;

                foreach (Externals.Datasets.Storage.StorageItemNode node in contentSelection.SelectedNodes)
                    if (!node.StorageItem.Editable)
                        return false;

                return true;
            }
            else if (command == MainWindowController.ActionCommands[MainWindowController.RenameCommandName])
                return contentSelection.FileNode.StorageItem.Editable;

            else if (command == MainWindowController.ActionCommands[MainWindowController.AddToShortcutCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.NewFolderCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowBrowserOptionsCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowAllAppsCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowRootPathForAppsCommandName])
                return true;
            else if (command == MainWindowController.ActionCommands[MainWindowController.ShowHiddenFilesCommandName])
                return true;

            return false;
        }

        /// <summary>
        /// These three toggles only flip the setting; _Default_PropertyChanged does the rebuild.
        /// </summary>
        public void ToggleShowHideAllApps(ExecutedRoutedEventArgs e)
        {
            Properties.Settings.Default.showAllApps = !Properties.Settings.Default.showAllApps;
        }

        public void ToggleShowHideRootPathForApps(ExecutedRoutedEventArgs e)
        {
            Properties.Settings.Default.showRootForApps = !Properties.Settings.Default.showRootForApps;
        }

        public void ToggleShowHideHiddenFiles(ExecutedRoutedEventArgs e)
        {
            Properties.Settings.Default.showHiddenFiles = !Properties.Settings.Default.showHiddenFiles;
        }

        /// <summary>
        /// Switches the content view to the layout given by the tag of the menu item.
        /// </summary>
        /// <param name="e">The command parameter</param>
        public void SwitchStorageView(ExecutedRoutedEventArgs e)
        {
            // The menu item's Tag holds the target layout; anything that is not a MenuItem with
            // such a tag is ignored with a warning.
            if (e == null)
                return;

            MenuItem menuItem = e.Parameter as MenuItem;
            if (menuItem == null)
                return;

            MainWindowToolbarViewMenuItemTag? tag = menuItem.Tag as MainWindowToolbarViewMenuItemTag?;
            if (!tag.HasValue)
            {
                NORSANEX.Debugging.Mac.Warning("No tag set on menu item: " + menuItem);
                return;
            }

            switch (tag.Value)
            {
                case MainWindowToolbarViewMenuItemTag.Icons:        SetContentLayout(ContentLayout.IconsView);          break;
                case MainWindowToolbarViewMenuItemTag.LargeIcons:   SetContentLayout(ContentLayout.LargeIconsView);     break;
                case MainWindowToolbarViewMenuItemTag.Tiles:        SetContentLayout(ContentLayout.TilesView);          break;
                case MainWindowToolbarViewMenuItemTag.List:         SetContentLayout(ContentLayout.ListView);           break;
                // Any tag other than the first four, including the detailed one, shows the
                // detailed layout.
                default:                                            SetContentLayout(ContentLayout.DetailedView);       break;
            }
        }

        /// <inheritdoc /> 
        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender)
        {
            // Double clicks and the Open command share one path, so both act on the current
            // selection.
            Open(sender);
        }

        #region Refresh

        /// <summary>
        /// Refreshes shortcuts content data
        /// </summary>
        public override void RefreshContentData(ExecutedRoutedEventArgs e)
        {
            // Refreshing drops the copy helper's clipboard data, and the target folder comes from
            // the menu passed as the command parameter, or from the content list when there is
            // none.
            HideUserInteractionScreenView();
            DatasetCopyHelper.ClearClipboardCopyInfo();
            
            Externals.Datasets.Storage.StorageItemNode folderNode = GetContentSelection(e.Parameter as StorageMenuController).FolderNode;
            if (folderNode == null)
                return;

            // With an external cache the manager is told the cache needs an update for the
            // duration of this refresh, and under the SpecialFolderFileApp or SpecialFolderApps
            // roots the whole root is refreshed rather than the chosen folder.
            if (StorageManager.HasExternalCache)
            {
                StorageManager.ExternalCacheNeedsUpdate = true;
                if (folderNode.Root.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderFileApp || folderNode.Root.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApps)
                    folderNode = folderNode.Root;
            }

            // Children are dropped before reloading so removed items disappear rather than linger.
            folderNode.RemoveChildren(folderNode.ChildrenNodes);
            folderNode.RefreshData();
            
            if (StorageManager.HasExternalCache)
                StorageManager.ExternalCacheNeedsUpdate = false;
        }

        #endregion
        #region Open

        /// <summary>
        /// Opens the selected folder in the tree view, or the first selected file.
        /// </summary>
        /// <param name="sender">The command parameters.</param>
        public override void Open(ExecutedRoutedEventArgs sender)
        {
            // A directory file node is opened by selecting it in the tree; with nothing selected
            // that is the displayed folder, so Open reselects it. Otherwise the first
            // non-directory in the selection is opened; [dirA, f1] opens f1, while [dirA, dirB]
            // navigates into dirA.
            StorageContentSelection contentSelection = CurrentSelection;

            if (contentSelection.FileNode.IsDirectory)
            {
                _StorageTreeView.SelectItemMatchingHeaderPath<Externals.Datasets.Storage.StorageItemNode>(contentSelection.FileNode.ItemPath);
                return;
            }

            if (contentSelection.SelectedNodes.Count == 0)
            {
                NORSANEX.Debugging.Obbevik.Warning("Impossible case 'contentSelection.SelectedNodes.Count == 0', we have a trouble here...");
                return;
            }

            List<Externals.Datasets.Storage.StorageItemNode> fileNodes = contentSelection.SelectedNodes.FindAll(node => !node.IsDirectory);
            if (fileNodes.Count == 0)
                return;

            NORSANEX.Singleton<DiskAid.QuickLook.QuickLookHelper>.Instance.OpenStorageItem(fileNodes[0].StorageItem, true);
        }

        /// <summary>
        /// Previews the first selected file in the QuickLook panel once its open has brought it to
        /// the computer.
        /// </summary>
        public override void QuickLook(ExecutedRoutedEventArgs sender)
        {
            // Only the first selected file is previewed; directories are skipped and an all-folder
            // selection does nothing.
            List<Externals.Datasets.Storage.StorageItemNode> fileNodes = CurrentSelection.SelectedNodes.FindAll(node => !node.IsDirectory);
            if (fileNodes.Count == 0)
                return;

            DiskAid.QuickLook.QuickLookHelper quickLookHelper = NORSANEX.Singleton<DiskAid.QuickLook.QuickLookHelper>.Instance;
            // The open operation copies the file off the device; when it ends, the panel shows the
            // first of its destination file names.
            quickLookHelper.ShowQuickLookPannelForOpenOperation(StorageManager.OpenStorageItemASync(fileNodes[0].StorageItem), operation => quickLookHelper.ShowQuickLookPannelForPath(operation.DestinationFilenames[0]));
        }

        #endregion
        #region Copy Items Handling (.Copy, .Paste)

        /// <summary>
        /// Copies the selected items.
        /// </summary>
        /// <param name="sender">The command parameters.</param>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            // The node list is taken now, so a later paste or clipboard request copies what was
            // selected at copy time. DataContext lets Paste inside this view recover the device
            // nodes; the clipboard callback copies them to a local path only when another program
            // asks for the data.
            List<Externals.Datasets.Storage.StorageItemNode>  selectedItems = CurrentSelection.SelectedNodes;

            DatasetCopyHelper.DataContext = CurrentSelection;
            DatasetCopyHelper.CopyToClipboard(this, path => StorageManager.CopyStorageItemsASync(Externals.Datasets.Storage.StorageItemNode.StorageItemsFromStorageItemNodes(selectedItems), Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(path)));
        }
        
        /// <summary>
        /// Paste on into the selected item
        /// </summary>
        /// <param name="e">The command parameters.</param>
        public override void Paste(ExecutedRoutedEventArgs e)
        {
            // Pastes into the current folder node. An empty clipboard beeps. A single path that
            // the copy helper recognizes as its paste folder means the clipboard came from this
            // view's Copy, so the nodes kept in DataContext are copied; any other paths are
            // wrapped as local items. Both go through a DragIn operation so the target reloads on
            // success.
            List<Externals.Datasets.Storage.StorageItemNode>  copyItems = new List<Externals.Datasets.Storage.StorageItemNode>();
            StringCollection    clipboardItems = Clipboard.GetFileDropList();

            if (clipboardItems == null || clipboardItems.Count == 0)
            {
                SystemSounds.Beep.Play();
                return;
            }

            if (clipboardItems.Count == 1 && DatasetCopyHelper.FilePathIsDiskAidPasteFolder(clipboardItems[0]))
            {
                StorageContentSelection fileDir;
                if ((fileDir = DatasetCopyHelper.DataContext as StorageContentSelection) != null)
                    copyItems.AddRange(fileDir.SelectedNodes);
                else
                    NORSANEX.Debugging.Obbevik.Warning("DatasetCopyHelper.DataContext is not a StorageContentSelection");
            }
            else
            {
                foreach (string filePath in clipboardItems)
                    copyItems.Add(new Externals.Datasets.Storage.StorageItemNode(Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(filePath)));
            }

            CopyStorageItemToDeviceUsingStorageOperation(StorageOperation.DragIn(CurrentSelection.FolderNode, copyItems));
        }
        #endregion
        #region Copy to Computer/Copy to Device Handling (.CopyToComputer, .CopyToDevice)

        /// <summary>
        /// Copies the selected items from the device to the computer.
        /// </summary>
        /// <param name="sender">The command parameters</param>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            StorageContentSelection           contentSelection = CurrentSelection;
            // Reading CurrentSelection has just stored its result in _CurrentSelection, so these
            // nodes are the same as contentSelection's.
            List<Externals.Datasets.Storage.StorageItemNode>                  selectedItems = _CurrentSelection.SelectedNodes;

            // The panel lets the user pick a destination on the computer; the copy is not tracked
            // as a pending operation.
            ShowCopyOpenPanel(filePath => StorageManager.CopyStorageItemsASync(Externals.Datasets.Storage.StorageItemNode.StorageItemsFromStorageItemNodes(selectedItems), Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(filePath)), null);
        }

        /// <summary>
        /// Copies files and/or folders from the local computer to the device.
        /// This function is also used to Install new Applications
        /// </summary>
        /// <param name="sender">The command parameters (if it comes for the sidebar's copy button)</param>
        public override void CopyToDevice(ExecutedRoutedEventArgs sender)
        {
            MenuItem                                        item = null;
            MainWindowToolbarCopyToDeviceMenuItemTag?       tag = default(MainWindowToolbarCopyToDeviceMenuItemTag?);
            StorageContentSelection                           contentSelection = CurrentSelection;

            // Plain toolbar items end here; only a tagged menu item or no parameter goes on, and
            // the Unknown tag stops.
            if (sender != null && sender.Parameter is MainWindowToolbarMenuItem) // Standard Toolbar item, or wrongly inited toolbar item
                return;
            else if (sender != null)
            {
                item = sender.Parameter as MenuItem;
                if (item != null)
                {
                    tag = item.Tag as MainWindowToolbarCopyToDeviceMenuItemTag?;
                    if (tag == MainWindowToolbarCopyToDeviceMenuItemTag.Unknown)
                        return;
                }
            }
            // With no usable tag, the user picks files or folders; any other answer cancels.
            if (!tag.HasValue)
            {
                DeviceViewController.CopyToDeviceConfirmation eConfirm = ShowCopyConfirmationAlertSheetFilesOrFolder();

                if (eConfirm == DeviceViewController.CopyToDeviceConfirmation.Files)
                    tag = MainWindowToolbarCopyToDeviceMenuItemTag.CopyFile;
                else if (eConfirm == DeviceViewController.CopyToDeviceConfirmation.Folders)
                    tag = MainWindowToolbarCopyToDeviceMenuItemTag.CopyFolder;
                else
                    return;
            }

            // The target folder was captured before the dialog opened, so the copy goes where the
            // selection was at that time. Files use a multi-file picker and folders a
            // single-folder picker, and each picked path becomes one item of a DragIn operation.
            if (tag == MainWindowToolbarCopyToDeviceMenuItemTag.CopyFile)
                ShowCopyOpenFilesPanel(filePaths =>
                            {
                                List<Externals.Datasets.Storage.StorageItemNode> copyItems = new List<Externals.Datasets.Storage.StorageItemNode>();
                                foreach (string s in filePaths)
                                    copyItems.Add(new Externals.Datasets.Storage.StorageItemNode(Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(s)));

                                CopyStorageItemToDeviceUsingStorageOperation(StorageOperation.DragIn(contentSelection.FolderNode, copyItems));
                            }, "", "");
            else if (tag == MainWindowToolbarCopyToDeviceMenuItemTag.CopyFolder)
                ShowCopyOpenPanel(folderPath =>
                                    {
                                        List<Externals.Datasets.Storage.StorageItemNode> copyItems = new List<Externals.Datasets.Storage.StorageItemNode> { new Externals.Datasets.Storage.StorageItemNode(Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(folderPath)) };
                                        CopyStorageItemToDeviceUsingStorageOperation(StorageOperation.DragIn(contentSelection.FolderNode, copyItems));
                                    }, null);
        }

        /// <summary>
        /// Displays information about the selected file(s).
        /// </summary>
        /// <param name="e">The command parameter</param>
        public override void GetInfo(ExecutedRoutedEventArgs e)
        {
            // Opens a separate info window for the file node, which is the displayed folder when
            // nothing is selected, owned by the main window.
            FileInfoWindowContainer     fileInfos = new FileInfoWindowContainer();
            
            fileInfos.WindowController.StorageItemNode = CurrentSelection.FileNode;
            fileInfos.Owner = App.DiskAidWindowController;
            fileInfos.Show();
        }

        /// <summary>
        /// Adds the selected folder to the shortcuts list
        /// <param name="e">The command parameter</param>
        /// </summary>
        public override void AddToShortcut(ExecutedRoutedEventArgs e)
        {
            StorageContentSelection    contentSelection = CurrentSelection;
            // The folder node is what gets added: for a single selected file that is its parent
            // folder.
            Externals.Datasets.Storage.StorageItemNode fileNode = contentSelection.FolderNode;
            NORSANEX.Singleton<Externals.Datasets.Shortcuts.ShortcutManager>.Instance.AddShortcut(fileNode);
        }

        /// <summary>
        /// The folder is created in the displayed folder, not in the selection, and the folder
        /// reloads once the operation succeeds.
        /// </summary>
        public override void NewFolder(ExecutedRoutedEventArgs sender)
        {
            CreateDirectoryUsingStorageOperation(StorageOperation.NewFolder(StorageContentViewController.DisplayedFolder));
        }

        #endregion
        #region Browser Options Handling

        /// <summary>
        /// Toggle the visibility of system applications.
        /// The applications should not be displayed by default.
        /// <param name="e">The command parameter</param>
        /// </summary>
        public void ShowAllApps(ExecutedRoutedEventArgs e)
        {
            ToggleShowHideAllApps(e);
        }

        /// <summary>
        /// Toggle the visibility of the '/' base path for the applications view.
        /// The root path should not be displayed for applications by default.
        /// <param name="e">The command parameter</param>
        /// </summary>
        public void ShowRootPathForApps(ExecutedRoutedEventArgs e)
        {
            ToggleShowHideRootPathForApps(e);
        }

        /// <summary>
        /// Toggle the visibility of Hidden files.
        /// Hidden files should not be visible by default.
        /// <param name="e">The command parameter</param>
        /// </summary>
        public void ShowHiddenFiles(ExecutedRoutedEventArgs e)
        {
            ToggleShowHideHiddenFiles(e);
        }

        /// <summary>
        /// Shows the path of the selected node.
        /// The menu is added to the Path menu.
        /// <param name="e">The command parameter</param>
        /// </summary>
        public void ShowPath(ExecutedRoutedEventArgs e)
        {
            // Builds the path menu for the selected tree node, or the root, from the last ItemPath
            // entry to the first, e.g. a three-entry path lists indexes 2, 1, 0. Choosing the root
            // clears the tree selection and shows the root; any other entry selects its own path.
            var storageItemNode = (_StorageTreeView.SelectedItem as Externals.Datasets.Storage.StorageItemNode) ?? RootItemNode;
            var menuItems = new List<object>();

            var toolbarMenuItem = e.Parameter as MainWindowToolbarMenuItem;
            if(toolbarMenuItem == null)
            {
                NORSANEX.Debugging.Obbevik.Error("Command.Parameter is not a MainWindowToolbarMenuItem...");
                return;
            }

            for (int itemIdx = storageItemNode.ItemPath.Count - 1; itemIdx >= 0; --itemIdx)
            {
                MenuItem menuItem = FindResource("StoragePathStackMenuItem") as MenuItem;
                menuItem.DataContext = storageItemNode.ItemPath[itemIdx];
                menuItem.Click += (item, evt) =>
                {
                    Externals.Datasets.Storage.StorageItemNode i = (item as MenuItem).DataContext as Externals.Datasets.Storage.StorageItemNode;
                    if (i == RootItemNode)
                    {
                        _StorageTreeView.UnselectAll();
                        UpdateDisplay();
                        return;
                    }
                    _StorageTreeView.SelectItemMatchingHeaderPath<Externals.Datasets.Storage.StorageItemNode>(i.ItemPath);
                };
                menuItems.Add(menuItem);
            }

            toolbarMenuItem.SetMenuItems(menuItems);
        }

        /// <summary>
        /// Shows the history of the wiew.
        /// The menu is added to the history menu.
        /// <param name="e">The command parameter</param>
        /// </summary>
        public void ShowHistory(ExecutedRoutedEventArgs e)
        {
            // Lists history entries newest first and checks the current one. A click turns
            // recording off, selects the entry's path and then sets SelectedIndex to the clicked
            // position, so jumping neither adds a new entry nor loses the entries after it.
            List<object>                                                    menuItems = new List<object>();
            MenuItem                                                        menuItem;
            var toolbarMenuItem = e.Parameter as MainWindowToolbarMenuItem;

            for (int itemIdx = StorageViewHistory.Count - 1; itemIdx >= 0; --itemIdx)
            {
                // A C# for loop shares one variable across iterations; without this copy every
                // click handler would see the final value, -1.
                int                   itemIndex = itemIdx;

                menuItem = FindResource("StoragePathStackMenuItem") as MenuItem;
                menuItem.DataContext = StorageViewHistory[itemIdx];
                menuItem.IsChecked = StorageViewHistory.SelectedIndex == itemIdx;
                menuItem.Click += (item, evt) =>
                {
                    Externals.Datasets.Storage.StorageItemNode i = (item as MenuItem).DataContext as Externals.Datasets.Storage.StorageItemNode;
                    
                    StorageViewHistory.AllowsAddingEntry = false;
                    _StorageTreeView.SelectItemMatchingHeaderPath<Externals.Datasets.Storage.StorageItemNode>(i.ItemPath);
                    StorageViewHistory.SelectedIndex = itemIndex;
                    StorageViewHistory.AllowsAddingEntry = true;
                };
                menuItems.Add(menuItem);
            }

            toolbarMenuItem.SetMenuItems(menuItems);
        }

        #endregion

        public void GoBack(ExecutedRoutedEventArgs e)
        {
            // Recording is off while moving so the step back is not added as a new entry.
            StorageViewHistory.AllowsAddingEntry = false;
            
            Externals.Datasets.Storage.StorageItemNode    previousNode = StorageViewHistory.Previous;
            if (previousNode != null)
            {
                // The root is shown by clearing the tree selection, the same way ShowPath and the
                // empty-area click do.
                if (previousNode == RootItemNode)
                {
                    _StorageTreeView.UnselectAll();
                    UpdateDisplay();
                }
                else
                {
                    _StorageTreeView.SelectItemMatchingHeaderPath<Externals.Datasets.Storage.StorageItemNode>(previousNode.ItemPath);
                }
            }
            StorageViewHistory.AllowsAddingEntry = true;
            
        }

        public void GoForward(ExecutedRoutedEventArgs e)
        {
            // Same pattern as GoBack, without the root case.
            StorageViewHistory.AllowsAddingEntry = false;
            
            Externals.Datasets.Storage.StorageItemNode    nextNode = StorageViewHistory.Next;
            if (nextNode != null)
            {
                _StorageTreeView.SelectItemMatchingHeaderPath<Externals.Datasets.Storage.StorageItemNode>(nextNode.ItemPath);
            }
            
            StorageViewHistory.AllowsAddingEntry = true;
        }

        #region Context Menu Commands

        /// <summary>
        /// Context-menu commands reuse the main commands; which selection they see depends on the
        /// menu still being open when CurrentSelection is read.
        /// </summary>
        public override void ContextMenuRefreshContentData(ExecutedRoutedEventArgs sender)
        {
            RefreshContentData(sender);
        }

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender)
        {
            Open(sender);
        }

        public override void ContextMenuOpenWith(ExecutedRoutedEventArgs sender)
        {
            OpenWith(sender);
        }

        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender)
        {
            CopyToComputer(sender);
        }

        public override void ContextMenuCopyToDevice(ExecutedRoutedEventArgs sender)
        {
            CopyToDevice(sender);
        }

        /// <summary>
        /// Installing, extracting and uninstalling apps reuse copy to device, copy to computer and
        /// delete.
        /// </summary>
        public void ContextMenuInstallApp(ExecutedRoutedEventArgs sender)
        {
            CopyToDevice(sender);
        }

        public void ContextMenuExtractApp(ExecutedRoutedEventArgs sender)
        {
            CopyToComputer(sender);
        }

        public void ContextMenuUninstallApp(ExecutedRoutedEventArgs sender)
        {
            DeleteSelectedItems(sender);
        }

        #endregion

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            // Acts on the active layout's list only; the tree selection is unchanged.
            this.StorageContentViewController.ContentListBox.SelectAll();
        }

        #endregion

        #region Layout Handling

        public void HideLeftPane()
        {
            // The first two grid columns hold the tree and its splitter; they are saved and then
            // removed by index twice because each removal shifts the next column to index 0.
            _TreeViewColumnDefinition = _MainGrid.ColumnDefinitions[0];
            _GridSplitterColumnDefinition = _MainGrid.ColumnDefinitions[1];
            _StorageTreeView.Visibility = Visibility.Collapsed;
            _MainGrid.ColumnDefinitions.RemoveAt(0);
            _MainGrid.ColumnDefinitions.RemoveAt(0);
        }

        public void ShowLeftPane()
        {
            // Does nothing unless HideLeftPane saved the columns.
            if (_TreeViewColumnDefinition == null)
                return;

            // Inserting the splitter first and then the tree at index 0 restores the order tree,
            // splitter, content.
            _MainGrid.ColumnDefinitions.Insert(0, _GridSplitterColumnDefinition);
            _MainGrid.ColumnDefinitions.Insert(0, _TreeViewColumnDefinition);
            _StorageTreeView.Visibility = Visibility.Visible;
            _TreeViewColumnDefinition = null;
            _GridSplitterColumnDefinition = null;
        }

        #endregion

        #region Item(s) Deletion Handling

        /**
        * Removes the selected items.
        */
        public override void DeleteSelectedItems(ExecutedRoutedEventArgs sender)
        {
            // Deletes the current selection; the operation's target is the folder that reloads
            // afterwards.
            StorageContentSelection                       contentSelection = CurrentSelection;
            Externals.Datasets.Storage.StorageItemNode    targetNode = contentSelection.FolderNode;

            // If the target node is part of the selection, the parent node becomes the new target node for the operation.
            if (contentSelection.SelectedNodes.Contains(targetNode))
            {
                // When the folder is itself being deleted, for example a single selected directory
                // or an empty selection standing for the displayed folder, its parent becomes the
                // target; the root cannot be deleted, so the command stops. Deleting file f1
                // inside DCIM keeps DCIM as the target.
                if (targetNode == RootItemNode)
                    return;

                targetNode = targetNode.Parent;
            }

            DeleteSelectedItemUsingStorageOperation(StorageOperation.Delete(targetNode, contentSelection.SelectedNodes));
        }

        #endregion

        #region Item(s) Renaming Handling

        public override void Rename(ExecutedRoutedEventArgs sender)
        {
            StorageContentSelection contentSelection = CurrentSelection;
            ListBox                 listBox = StorageContentViewController.ContentListBox;
            ListBoxItem             listBoxItem;
            TreeViewItem            treeViewItem;
            TextBlock               textBlock;

            // The tree is edited when its menu is open or the list has no selection; its item is
            // the one whose header is the file node, and its first text block is used.
            if (_StorageTreeView.ContextMenu.IsOpen || listBox.SelectedItems.Count == 0)
            {
                treeViewItem = _StorageTreeView.GetVisualChildOfType<TreeViewItem>(item => item.Header == contentSelection.FileNode);
                textBlock = treeViewItem.GetVisualChildOfType<TextBlock>();
                StorageTreeViewEditing.TryEnterEditMode(_StorageTreeView, treeViewItem, textBlock);
                return;
            }

            // In the list, the item whose content is the file node is used and its text block
            // tagged NameTextBlock; editing is started through the trait helper for the list's
            // actual control type.
            listBoxItem = listBox.GetVisualChildOfType<ListBoxItem>(item => item.Content == contentSelection.FileNode);
            textBlock = listBoxItem.GetVisualChildOfType<TextBlock>(tBlock => tBlock.Tag as string == "NameTextBlock");

            if (listBox is NORSANEX.CSharp.Windows.Controls.ListView)
                TraitListBoxMouseEvents.TryEnterEditMode<NORSANEX.CSharp.Windows.Controls.ListView>(listBox as NORSANEX.CSharp.Windows.Controls.ListView, listBoxItem, textBlock);
            else if (listBox is NORSANEX.CSharp.Windows.Controls.ListBox)
                TraitListBoxMouseEvents.TryEnterEditMode<NORSANEX.CSharp.Windows.Controls.ListBox>(listBox as NORSANEX.CSharp.Windows.Controls.ListBox, listBoxItem, textBlock);
            else
                NORSANEX.Debugging.Obbevik.Error("Come here to see... :/");
        }
        #endregion

        /// <summary>
        /// Starts creating a folder in the target. A null operation means it did not start and
        /// nothing is recorded; otherwise the record waits in _PendingOperations for the ended
        /// notification.
        /// </summary>
        public void CreateDirectoryUsingStorageOperation(StorageOperation storageOperation)
        {
            NORSANEX.Operation  createDirectoryOperation = StorageManager.CreateDirectoryWithDestinationStorageItemASync(storageOperation.Target.StorageItem);
            
            if (createDirectoryOperation == null)
                return;
            
            storageOperation.Operation = createDirectoryOperation;
            _PendingOperations.Add(storageOperation);
        }

        public void CopyStorageItemToDeviceUsingStorageOperation(StorageOperation storageOperation)
        {
            // Copies the operation's items into the target folder; DragIn records reload the
            // target when this ends.
            NORSANEX.Operation  copyStorageItemOperation = StorageManager.CopyStorageItemsASync(Externals.Datasets.Storage.StorageItemNode.StorageItemsFromStorageItemNodes(storageOperation.ItemsList), storageOperation.Target.StorageItem);
            
            if (copyStorageItemOperation == null)
                return;
            
            storageOperation.Operation = copyStorageItemOperation;
            _PendingOperations.Add(storageOperation);
        }

        public void DeleteSelectedItemUsingStorageOperation(StorageOperation storageOperation)
        {
            // Nothing is started when the list is missing or holds any null node.
            if (storageOperation.ItemsList == null)
                return;

            foreach (Externals.Datasets.Storage.StorageItemNode item in storageOperation.ItemsList)
                if (item == null)
                    return;

            NORSANEX.Operation  removeStorageItem = StorageManager.RemoveStorageItemsASync(Externals.Datasets.Storage.StorageItemNode.StorageItemsFromStorageItemNodes(storageOperation.ItemsList));
            if (removeStorageItem == null)
                return;
            storageOperation.Operation = removeStorageItem;
            _PendingOperations.Add(storageOperation);
        }

        public void MoveStorageItemsUsingStorageOperation(StorageOperation storageOperation)
        {
            // Moves the listed items into the target; on success the ended handler reloads both
            // the source and target folders.
            NORSANEX.Operation  moveStorageItems = StorageManager.MoveStorageItemsASync(Externals.Datasets.Storage.StorageItemNode.StorageItemsFromStorageItemNodes(storageOperation.ItemsList), storageOperation.Target.StorageItem);
            if (moveStorageItems == null)
                return;
            storageOperation.Operation = moveStorageItems;
            _PendingOperations.Add(storageOperation);
        }

        public void RenameSelectedItemUsingStorageOperation(StorageOperation storageOperation)
        {
            // The record keeps the old name so a failed rename can restore it.
            NORSANEX.Operation  renameStorageItem = StorageManager.RenameStorageItemASync(storageOperation.Target.StorageItem, storageOperation.NewName);
            if (renameStorageItem == null)
                return;
            storageOperation.Operation = renameStorageItem;
            _PendingOperations.Add(storageOperation);
        }

        #region Editing and Typesearch Setup

        /// <summary>
        /// Second Initialized step: turns on rectangle selection and in-place renaming for all five
        /// lists and sets up renaming for the tree.
        /// </summary>
        private void _StorageViewController_Initialize_Editing(object sender, EventArgs e)
        {
            NORSANEX.CSharp.Windows.Controls.ListBox     iconsView = this.StorageIconsViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListBox;
            NORSANEX.CSharp.Windows.Controls.ListBox     large = this.StorageLargeIconsViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListBox;
            NORSANEX.CSharp.Windows.Controls.ListBox     tilesView = this.StorageTilesViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListBox;
            NORSANEX.CSharp.Windows.Controls.ListView    listView = this.StorageListViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListView;
            NORSANEX.CSharp.Windows.Controls.ListView    detailedView = this.StorageDetailedViewController.ContentListBox as NORSANEX.CSharp.Windows.Controls.ListView;

            iconsView.AllowsRectangleSelection = true;
            large.AllowsRectangleSelection = true;
            tilesView.AllowsRectangleSelection = true;
            listView.AllowsRectangleSelection = true;
            detailedView.AllowsRectangleSelection = true;

            iconsView.CanEditAction = _StorageViewController_ListBox_CanEditAction;
            large.CanEditAction = _StorageViewController_ListBox_CanEditAction;
            tilesView.CanEditAction = _StorageViewController_ListBox_CanEditAction;
            listView.CanEditAction = _StorageViewController_ListBox_CanEditAction;
            detailedView.CanEditAction = _StorageViewController_ListBox_CanEditAction;

            iconsView.StartEditingAction = _StorageViewController_ListBox_StartEditingAction;
            large.StartEditingAction = _StorageViewController_ListBox_StartEditingAction;
            tilesView.StartEditingAction = _StorageViewController_ListBox_StartEditingAction;
            listView.StartEditingAction = _StorageViewController_ListBox_StartEditingAction;
            detailedView.StartEditingAction = _StorageViewController_ListBox_StartEditingAction;

            iconsView.EndEditingAction = _StorageViewController_ListBox_EndEditingAction;
            large.EndEditingAction = _StorageViewController_ListBox_EndEditingAction;
            tilesView.EndEditingAction = _StorageViewController_ListBox_EndEditingAction;
            listView.EndEditingAction = _StorageViewController_ListBox_EndEditingAction;
            detailedView.EndEditingAction = _StorageViewController_ListBox_EndEditingAction;

            StorageTreeViewEditing = new NORSANEX.Helpers.ItemsControlEditing<TreeView, TreeViewItem>();
            StorageTreeViewEditing.CanEditAction = _StorageViewController_TreeView_CanEditAction;
            StorageTreeViewEditing.StartEditingAction = _StorageViewController_TreeView_StartEditingAction;
            StorageTreeViewEditing.EndEditingAction = _StorageViewController_TreeView_EndEditingAction;

            // Passing true as the last argument makes these handlers run even for mouse events
            // that tree items have already marked handled.
            _StorageTreeView.AddHandler(PreviewMouseDownEvent, new MouseButtonEventHandler(_StorageViewController_TreeView_PreviewMouseDown), true);
            _StorageTreeView.AddHandler(Control.MouseDoubleClickEvent, new MouseButtonEventHandler(_StorageViewController_TreeView_DoubleClick), true);
            _StorageTreeView.MouseMove += new MouseEventHandler(_StorageViewController_TreeView_MouseMove);
            _StorageTreeView.MouseUp += new MouseButtonEventHandler(_StorageViewController_TreeView_MouseUp);
            // The delay equals the system double-click time, so a second click on a selected item
            // renames only if no double click follows.
            _TreeViewEditEventDelayer = new EventDelayer(null, eventDelayer => Rename(null), System.Windows.Forms.SystemInformation.DoubleClickTime);

            Initialized -= _StorageViewController_Initialize_Editing;
        }

        /// <summary>
        /// While editing, a click outside the tree's name box, or any click while a list item is
        /// being edited, ends the edit and keeps the new name, and the click is swallowed.
        /// Otherwise a left click on the text of an already selected item schedules a rename, and a
        /// click on an empty grid directly inside _MainGrid clears the selection and shows the
        /// root.
        /// </summary>
        private void _StorageViewController_TreeView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock       textBlock;
            TreeViewItem    treeViewItem;

            if (_CurrentEditingContext != null)
            {
                if (_CurrentEditingContext == StorageTreeViewEditing.Context)
                {
                    TextBox     textBox = (e.OriginalSource as DependencyObject).GetVisualAncestorOfType<TextBox>();
                    if (textBox == null || textBox != _CurrentEditingContext.TextBox)
                    {
                        StorageTreeViewEditing.EndEditing(NORSANEX.Helpers.ItemEditingStatus.Validated);
                        e.Handled = true;
                    }
                }
                else
                {
                    ListBox     listBox = StorageContentViewController.ContentListBox;

                    if (listBox is NORSANEX.CSharp.Windows.Controls.ListView)
                    {
                        TraitListBoxMouseEvents.EndEditing<NORSANEX.CSharp.Windows.Controls.ListView>(listBox as NORSANEX.CSharp.Windows.Controls.ListView, NORSANEX.Helpers.ItemEditingStatus.Validated);
                        e.Handled = true;
                    }
                    else if (listBox is NORSANEX.CSharp.Windows.Controls.ListBox)
                    {
                        TraitListBoxMouseEvents.EndEditing<NORSANEX.CSharp.Windows.Controls.ListBox>(listBox as NORSANEX.CSharp.Windows.Controls.ListBox, NORSANEX.Helpers.ItemEditingStatus.Validated);
                        e.Handled = true;
                    }
                }
            }
            else
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if ((textBlock = e.OriginalSource as TextBlock) != null)
                    {
                        treeViewItem = textBlock.GetVisualAncestorOfType<TreeViewItem>();
                        if (treeViewItem != null && treeViewItem.IsSelected)
                            _TreeViewEditEventDelayer.DelayEvent(null, null);
                    }
                }
                if (e.OriginalSource is Grid)
                {
                    Grid    rootTreeGrid = (e.OriginalSource as Grid).GetVisualAncestorOfType<Grid>();

                    if (rootTreeGrid == _MainGrid)
                    {
                        _StorageTreeView.UnselectAll();
                        StorageContentViewController.DisplayedFolder = RootItemNode;
                        e.Handled = true;
                    }
                }
            }
            // Only clicks not swallowed above can start a drag.
            if (!e.Handled)
                _TreeViewMouseDownPoint = e.GetPosition(_StorageTreeView);
        }

        private void _StorageViewController_TreeView_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double click cancels the rename scheduled by the first click.
            if (_TreeViewEditEventDelayer.IsRunning)
                _TreeViewEditEventDelayer.Reset();
        }

        private bool _StorageViewController_TreeView_CanEditAction(NORSANEX.Helpers.ItemEditingContext<TreeView, TreeViewItem> editingContext)
        {
            // Tree renaming needs an item whose node has an editable storage item.
            if (editingContext.Item == null)
            {
                return false;
            }

            Externals.Datasets.Storage.StorageItemNode node = editingContext.Item.Header as Externals.Datasets.Storage.StorageItemNode;
            return (node != null && node.StorageItem != null && node.StorageItem.Editable);
        }

        private TextBox _StorageViewController_TreeView_StartEditingAction(NORSANEX.Helpers.ItemEditingContext<TreeView, TreeViewItem> editingContext)
        {
            // The tree item's first text box is the edit field.
            TextBox textBox = editingContext.Item.GetVisualChildOfType<TextBox>();
            _StorageViewController_InitiateEditing(editingContext, textBox);
            return textBox;
        }

        private void _StorageViewController_TreeView_EndEditingAction(NORSANEX.Helpers.ItemEditingContext<TreeView, TreeViewItem> editingContext)
        {
            // Ends a tree rename with the item's node as the node to rename.
            _StorageViewController_TerminateEditing(editingContext, editingContext.Item.Header as Externals.Datasets.Storage.StorageItemNode);
        }

        private bool _StorageViewController_ListBox_CanEditAction(NORSANEX.Helpers.ItemEditingContext<ListBox, ListBoxItem> editingContext)
        {
            if (editingContext.Item == null)
                return false;

            Externals.Datasets.Storage.StorageItemNode node = editingContext.Item.Content as Externals.Datasets.Storage.StorageItemNode;

            // Items under the SpecialFolderFileApp or SpecialFolderApps roots are never renamed
            // from the content list.
            if (node.StorageItem.Root.NORSANEXStorageItem.specialFolder() == NORSANEX.StorageItem.SpecialFolder.SpecialFolderFileApp || node.StorageItem.Root.NORSANEXStorageItem.specialFolder() == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApps)
                return false;

            return (node != null && node.StorageItem != null && node.StorageItem.Editable);
        }

        private TextBox _StorageViewController_ListBox_StartEditingAction(NORSANEX.Helpers.ItemEditingContext<ListBox, ListBoxItem> editingContext)
        {
            // Only the name text block can be edited; the editing helper gets null for any other
            // text block.
            if (editingContext.TextBlock.Tag as string == "NameTextBlock")
            {
                TextBox textBox = editingContext.Item.GetVisualChildOfType<TextBox>(tBox => tBox.Tag as string == "NameTextBox");
                _StorageViewController_InitiateEditing(editingContext, textBox);
                return textBox;
            }
            return null;
        }

        private void _StorageViewController_ListBox_EndEditingAction(NORSANEX.Helpers.ItemEditingContext<ListBox, ListBoxItem> editingContext)
        {
            // Ends a list rename with the item's node as the node to rename.
            _StorageViewController_TerminateEditing(editingContext, editingContext.Item.Content as Externals.Datasets.Storage.StorageItemNode);
        }

        /// <summary>
        /// Swaps the label for a focused text box and selects the name without its extension:
        /// "photo.jpg" selects "photo", while "notes" and ".profile", where LastIndexOf gives -1 or
        /// 0, select everything. It then records the edit and turns off both type-select listeners
        /// so keys go to the text box.
        /// </summary>
        private void _StorageViewController_InitiateEditing(NORSANEX.Helpers.ItemEditingContext editingContext, TextBox textBox)
        {
            TextBlock textBlock = editingContext.TextBlock;

            textBlock.Visibility = Visibility.Collapsed;
            textBox.Visibility = Visibility.Visible;
            textBox.Focus();

            int idx;
            if ((idx = textBox.Text.LastIndexOf(".")) < 1)
                textBox.SelectAll();
            else
                textBox.Select(0, idx);

            _CurrentEditingContext = editingContext;
            _TreeViewTypeSelectListener.Enabled = false;
            StorageContentViewController.ListBoxTypeSelectListener.Enabled = false;
        }

        /// <summary>
        /// Ends an edit and, when the new name counts as a change, starts a rename operation; in
        /// every case the label comes back and type-select is turned on again.
        /// </summary>
        private void _StorageViewController_TerminateEditing(NORSANEX.Helpers.ItemEditingContext editingContext, Externals.Datasets.Storage.StorageItemNode node)
        {
            NORSANEX.Helpers.ItemEditingStatus  status = editingContext.Status;

            TextBlock   textBlock = editingContext.TextBlock;
            TextBox     textBox = editingContext.TextBox;
            string      extension = "";

            textBlock.Visibility = Visibility.Visible;
            textBox.Visibility = Visibility.Collapsed;

            // GetExtension can throw for characters not allowed in paths; the extension then stays
            // empty.
            try
            {
                extension = System.IO.Path.GetExtension(textBlock.Text) ?? "";
            }
            catch
            {
            }

            // A rename needs an edit that was not aborted, a non-empty new name, a change from the
            // old name and more than just the old extension; for "photo.jpg", typing ".jpg" is
            // ignored.
            if (status != NORSANEX.Helpers.ItemEditingStatus.Aborted && textBox.Text != "" && textBox.Text != textBlock.Text && textBox.Text != extension && node != null)
            {
                // In the tree, selection moves to the parent, or is cleared at the top, because a
                // successful rename removes the node from its parent.
                if (editingContext.ItemsControl is TreeView)
                {
                    if (node == RootItemNode || node.Parent == null)
                    {
                        _StorageTreeView.UnselectAll();
                        _StorageTreeView.Focus();
                    }
                    else
                    {
                        TreeViewItem treeViewItem = (editingContext.ItemsControl as TreeView).TreeViewItemMatchingHeader(node.Parent);
                        if (treeViewItem == null)
                        {
                            _StorageTreeView.UnselectAll();
                            _StorageTreeView.Focus();
                        }
                        else
                        {
                            treeViewItem.IsSelected = true;
                            treeViewItem.Focus();
                        }
                    }
                }

                RenameSelectedItemUsingStorageOperation(StorageOperation.Rename(node, node.LocalizedName, textBox.Text));
                // The label shows a localized renaming text until the parent reloads with the new
                // name.
                textBlock.Text = NORSANEX.Helpers.L10N.Localize("BrowserNodeEditingRenamingLabel");
            }
            else
            {
                // A rejected edit resets the box to the current name.
                textBox.Text = textBlock.Text;
            }

            _CurrentEditingContext = null;
            _TreeViewTypeSelectListener.Enabled = true;
            StorageContentViewController.ListBoxTypeSelectListener.Enabled = true;
        }

        #endregion

        #region Status Bar Text

        private void _UpdateStatusText()
        {
            // Shows the selected and total item counts of the active list, e.g. 2 of 15, or an
            // empty text when no list is ready.
            if (StorageContentViewController == null || StorageContentViewController.ContentListBox == null || StorageContentViewController.ContentListBox.SelectedItems == null || StorageContentViewController.ContentListBox.Items == null)
                WindowStatusText = "";
            else
                WindowStatusText = NORSANEX.Helpers.L10N.Localize("MainWindowStatusBarSelectedItemText", new Dictionary<string, string> { { "nbSelectedItems", StorageContentViewController.ContentListBox.SelectedItems.Count.ToString() }, { "nbDisplayedItems", StorageContentViewController.ContentListBox.Items.Count.ToString() } });
        }

        #endregion

        #region Type Select Setup

        /// <summary>
        /// Type select setup for the file browsing view and the storage tree view.
        /// </summary>
        private void _StorageViewController_Initialize_TypeSelect(object sender, EventArgs e)
        {
            // Third Initialized step: typing in the tree selects by name, and the forwarding
            // selector below lets those keys reach the content list.
            _TreeViewTypeSelectListener = new NORSANEX.Helpers.TypeSelectListener<TreeView>(_StorageTreeView, 600);
            _TreeViewTypeSelectListener.ForewardEventSelector = _StorageViewController_TreeView_TypeSelectForewarding;

            Initialized -= _StorageViewController_Initialize_TypeSelect;
        }

        private NORSANEX.Helpers.TypeSelectListener _StorageViewController_TreeView_TypeSelectForewarding(NORSANEX.Helpers.TypeSelectListener listener)
        {
            // Read at each call, so forwarding follows layout switches.
            return StorageContentViewController.ListBoxTypeSelectListener;
        }

        #endregion

        #region Drag/Drop Setup

        // Begin Drag

        private void _StorageViewController_TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only when the left button has stayed down since a recorded mouse-down.
            if (_TreeViewMouseDownPoint == null || e.LeftButton != MouseButtonState.Pressed)
                return;

            Point posCurrent = e.GetPosition(_StorageTreeView);
            Vector diff = _TreeViewMouseDownPoint.Value - posCurrent;
            // The move has to exceed the system drag distance on either axis; the recorded point
            // is then cleared so one press starts one drag.
            if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
            {
                _TreeViewMouseDownPoint = null;

                // Return if the hit is not on a tree view item
                if (!(e.OriginalSource is DependencyObject) || _StorageTreeView.ContainerFromElement(e.OriginalSource as DependencyObject) == null)
                    return;

                StorageContentSelection   contentSelection = CurrentSelection;
                string                  iconImageName;

                // An empty selection uses the storage icon; otherwise the first node's icon is
                // shown.
                if (contentSelection.SelectedNodes.Count == 0)
                    iconImageName = "SidebarStorageIcon";
                else
                    iconImageName = contentSelection.SelectedNodes[0].IconNamed;

                DatasetCopyHelper.DataContext = contentSelection;
                DatasetCopyHelper.StartDrag(_StorageTreeView, new DiskAid.Datasets.BaseClasses.Dragging.DraggedIcon { ImageNamed = iconImageName, ItemsCount = (uint) contentSelection.SelectedNodes.Count }, path =>
                {
                    // As with the list drags, the copy to the drop path is not tracked and
                    // DataContext is cleared once it starts.
                    StorageManager.CopyStorageItemsASync(Externals.Datasets.Storage.StorageItemNode.StorageItemsFromStorageItemNodes(contentSelection.SelectedNodes), Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(path));
                    DatasetCopyHelper.DataContext = null;
                }, DragDropEffects.Copy | DragDropEffects.Link);
            }
        }

        private void _StorageViewController_TreeView_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the button cancels any drag that has not started.
            _TreeViewMouseDownPoint = null;
        }

        private DragDropEffects _GetResultingDropEffects(DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult validationResult, _DropActionFlag dropActionFlag)
        {
            // NoDrop shows no effect; both kinds of accepted drop show Copy, even though a
            // DragWithin drop moves the items; a drop with no flag shows none.
            if (validationResult == DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.NoDrop)
                return DragDropEffects.None;
            else if (dropActionFlag == _DropActionFlag.DragWithin)
                return DragDropEffects.Copy;
            else if (dropActionFlag == _DropActionFlag.DragIn)
                return DragDropEffects.Copy;
            else
                return DragDropEffects.None;
        }

        // Drop

        private DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult _StorageTreeView_ValidateDragEnter(DiskAid.Datasets.BaseClasses.Dragging.DropHelper<TreeView, TreeViewItem> dropHelper, DragEventArgs e)
        {
            // Classifies the drag, then judges the tree item under the pointer. Outside drops are
            // always allowed onto a folder. An internal drag is refused onto the selection's
            // folder or a selected node, when a selected directory IsParentOf the target, and when
            // a selected node is the selection's folder. No item under the pointer means a plain
            // drop into the displayed folder.
            DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult      result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.HighlightedDrop;
            var                                     contentSelection = CurrentSelection;
            TreeViewItem                            targetItem = dropHelper.DropTarget;
            string[]                                fileDrop = e.Data.GetData(DataFormats.FileDrop) as string[];

            dropHelper.DropActionUserFlags = (int) _DropActionFlag.None;

            if (fileDrop != null && fileDrop.Length > 0)
            {
                if (fileDrop.Length == 1 && DatasetCopyHelper.FilePathIsDiskAidDropFolder(fileDrop[0]))
                    dropHelper.DropActionUserFlags = (int) _DropActionFlag.DragWithin;
                else
                    dropHelper.DropActionUserFlags = (int) _DropActionFlag.DragIn;
            }

            if (targetItem != null)
            {
                Externals.Datasets.Storage.StorageItemNode    targetNode = targetItem.Header as Externals.Datasets.Storage.StorageItemNode;

                if (dropHelper.DropActionUserFlags == (int) _DropActionFlag.DragIn)
                {
                    result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.HighlightedDrop;
                }
                else if (targetNode == contentSelection.FolderNode || contentSelection.SelectedNodes.Contains(targetNode))
                {
                    result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.NoDrop;
                }
                else
                {
                    foreach (Externals.Datasets.Storage.StorageItemNode selNode in contentSelection.SelectedNodes)
                    {
                        if (selNode.IsDirectory)
                        {
                            if (selNode.IsParentOf(targetNode))
                                result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.NoDrop;
                        }
                        else if (selNode == contentSelection.FolderNode)
                        {
                            result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.NoDrop;
                        }
                    }
                }
            }
            else
            {
                result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.Drop;
            }

            e.Effects = _GetResultingDropEffects(result, (_DropActionFlag) dropHelper.DropActionUserFlags);

            return result;
        }

        private void _StorageTreeView_ValidDragOverAction(DiskAid.Datasets.BaseClasses.Dragging.DropHelper<TreeView, TreeViewItem> dropHelper, DragEventArgs e)
        {
            // Drag-over repeats the drag-enter decision instead of judging again.
            e.Effects = _GetResultingDropEffects(dropHelper.DragEnterValidationResult, (_DropActionFlag) dropHelper.DropActionUserFlags);
        }

        private void _StorageTreeView_ValidDropAction(DiskAid.Datasets.BaseClasses.Dragging.DropHelper<TreeView, TreeViewItem> dropHelper, DragEventArgs e)
        {
            // Dropping outside any item targets the displayed folder; internal drags move the
            // current selection there, outside files are copied in, and the main window is
            // activated afterwards.
            TreeViewItem                                targetItem = dropHelper.DropTarget;
            Externals.Datasets.Storage.StorageItemNode    targetNode;

            if (targetItem == null)
            {
                targetNode = StorageContentViewController.DisplayedFolder;
            }
            else
            {
                targetNode = targetItem.Header as Externals.Datasets.Storage.StorageItemNode;
            }

            string[]                fileDrop = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileDrop != null && fileDrop.Length > 0)
            {
                if (dropHelper.DropActionUserFlags == (int) _DropActionFlag.DragWithin)
                {
                    MoveStorageItemsUsingStorageOperation(StorageOperation.Move(targetNode, CurrentSelection.SelectedNodes));
                }
                else if (dropHelper.DropActionUserFlags == (int) _DropActionFlag.DragIn)
                {
                    List<Externals.Datasets.Storage.StorageItemNode>  copyItems = new List<Externals.Datasets.Storage.StorageItemNode>();

                    foreach (string filePath in fileDrop)
                        copyItems.Add(new Externals.Datasets.Storage.StorageItemNode(Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(filePath)));

                    CopyStorageItemToDeviceUsingStorageOperation(StorageOperation.DragIn(targetNode, copyItems));
                }
                else
                {
                    NORSANEX.Debugging.Obbevik.Warning("dropHelper.DropActionUserFlags == " + (_DropActionFlag) dropHelper.DropActionUserFlags);
                }
            }

            MainWindowController.Activate();
        }

        private DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult _StorageListBox_DropTargetValidation(DiskAid.Datasets.BaseClasses.Dragging.DropHelper<ListBox, ListBoxItem> dropHelper, DragEventArgs e)
        {
            // List targets: an outside drop onto a folder is highlighted and onto a file is a
            // plain drop; an internal drag onto a file is a plain drop, onto a selected folder is
            // refused, and onto any other folder stays highlighted. Empty space is a plain drop
            // into the displayed folder.
            DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult      result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.HighlightedDrop;
            ListBoxItem                             targetItem = dropHelper.DropTarget;
            string[]                                fileDrop = e.Data.GetData(DataFormats.FileDrop) as string[];

            dropHelper.DropActionUserFlags = (int) _DropActionFlag.None;

            if (fileDrop != null && fileDrop.Length > 0)
            {
                if (fileDrop.Length == 1 && DatasetCopyHelper.FilePathIsDiskAidDropFolder(fileDrop[0]))
                    dropHelper.DropActionUserFlags = (int) _DropActionFlag.DragWithin;
                else
                    dropHelper.DropActionUserFlags = (int) _DropActionFlag.DragIn;
            }

            if (targetItem != null)
            {
                Externals.Datasets.Storage.StorageItemNode    targetNode = targetItem.Content as Externals.Datasets.Storage.StorageItemNode;

                if (dropHelper.DropActionUserFlags == (int) _DropActionFlag.DragIn)
                {
                    result = (targetNode.IsDirectory ? DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.HighlightedDrop : DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.Drop);
                }
                else
                {
                    if (!targetNode.IsDirectory)
                        result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.Drop;
                    else if (CurrentSelection.SelectedNodes.Contains(targetNode))
                        result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.NoDrop;
                }
            }
            else
            {
                result = DiskAid.Datasets.BaseClasses.Dragging.DropValidationResult.Drop;
            }

            e.Effects = _GetResultingDropEffects(result, (_DropActionFlag) dropHelper.DropActionUserFlags);
            return result;
        }

        private void _StorageListBox_ValidDragOverAction(DiskAid.Datasets.BaseClasses.Dragging.DropHelper<ListBox, ListBoxItem> dropHelper, DragEventArgs e)
        {
            // Drag-over repeats the drag-enter decision instead of judging again.
            e.Effects = _GetResultingDropEffects(dropHelper.DragEnterValidationResult, (_DropActionFlag) dropHelper.DropActionUserFlags);
        }

        private void _StorageListBox_ValidDropAction(DiskAid.Datasets.BaseClasses.Dragging.DropHelper<ListBox, ListBoxItem> dropHelper, DragEventArgs e)
        {
            // Dropping on a file targets that file's parent folder, and empty space targets the
            // displayed folder; otherwise the drop works as in the tree.
            ListBoxItem                             targetItem = dropHelper.DropTarget;
            Externals.Datasets.Storage.StorageItemNode    targetNode;

            if (targetItem == null)
            {
                targetNode = StorageContentViewController.DisplayedFolder;
            }
            else
            {
                targetNode = targetItem.Content as Externals.Datasets.Storage.StorageItemNode;
                if (!targetNode.IsDirectory)
                    targetNode = targetNode.Parent;
            }

            string[]                fileDrop = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileDrop != null && fileDrop.Length > 0)
            {
                if (dropHelper.DropActionUserFlags == (int) _DropActionFlag.DragWithin)
                {
                    MoveStorageItemsUsingStorageOperation(StorageOperation.Move(targetNode, CurrentSelection.SelectedNodes));
                }
                else if (dropHelper.DropActionUserFlags == (int) _DropActionFlag.DragIn)
                {
                    List<Externals.Datasets.Storage.StorageItemNode>  copyItems = new List<Externals.Datasets.Storage.StorageItemNode>();

                    foreach (string filePath in fileDrop)
                        copyItems.Add(new Externals.Datasets.Storage.StorageItemNode(Externals.Datasets.Storage.StorageItem.StorageItemWithStringURL(filePath)));

                    CopyStorageItemToDeviceUsingStorageOperation(StorageOperation.DragIn(targetNode, copyItems));
                }
                else
                {
                    NORSANEX.Debugging.Obbevik.Warning("dropHelper.DropActionUserFlags == " + (_DropActionFlag) dropHelper.DropActionUserFlags);
                }
            }

            MainWindowController.Activate();
        }

        #endregion
    }
}
