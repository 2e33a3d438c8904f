/*
 * Drives a list of voice memos from an iOS device. The constructor wraps the device's voice memo
 * source in a VoiceMemoManager, registers itself as its delegate, sets up sorting, takes a
 * collection view over the search filter's filtered data and builds the toolbar. Once the XAML is
 * initialized, list behavior, drag, double-click, the context menu and type-to-select are wired
 * up. On load, the manager is asked for an update. When DatasetManagerUpdateDidEnd arrives, the
 * memos become the unfiltered data and the display is refreshed. Main window commands are enabled
 * by ValidateCommand and carried out by the open and copy overrides, which act on the selection,
 * or on the first or all items when nothing is selected.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;


using NORSANEX;
using NORSANEX.Debugging;
using NORSANEX.Helpers;
using NORSANEX.Native;
using NORSANEX.Data;
using NORSANEX.Data.Generic;
using NORSANEX.CSharp.Windows.Controls;
using NORSANEX.Extensions;

using DiskAid.Datasets;
using Externals.Datasets.BaseClasses;

using DiskAid;
using DiskAid.Datasets.BaseClasses;

using DiskAid.MainWindow;
using DiskAid.QuickLook;
using DiskAid.Helpers;
using DiskAid.Datasets.BaseClasses.ToolbarView;

using NetSparkle;
using System.Windows.Threading;
using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;
using ListBox = System.Windows.Controls.ListBox;

namespace DiskAid.Datasets.VoiceMemos
{
    /// <summary>
    /// Interaction logic for VoiceMemoViewController.xaml
    /// </summary>
    public partial class VoiceMemoViewController : iOSDeviceViewController
    {
        /// <summary>
        /// Default view of the search filter's filtered data, so it holds only the memos the
        /// current search lets through; Open reads its count and first item.
        /// </summary>
        public ListCollectionView VoiceMemoCollectionView { get; private set; }

        /// <summary>
        /// Sort order is newest Timestamp first, with Label and Duration passed as default
        /// descriptors.
        /// </summary>
        MultiSortDescriptor<VoiceMemo> _VoiceMemoListViewSorter = new MultiSortDescriptor<VoiceMemo>();

        /// <summary>
        /// Type-select pair: the page-level listener forwards keystrokes to this list-box listener.
        /// </summary>
        ListBoxTypeSelectListener           _ListBoxTypeSelectListener;
        TypeSelectListener<Page>            _DeviceViewControllerTypeSelectListener;

        VoiceMemoManager _VoiceMemoManager;

        ListViewBehavior _VoiceMemoListViewBehavior;


        /// <summary>
        /// In the designer only the event wiring and InitializeComponent run, so no device or
        /// manager work happens there.
        /// </summary>
        public VoiceMemoViewController(iOSDevice device) : base(device)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _VoiceMemoManager = new VoiceMemoManager(Device.voiceMemoManager());
                // Makes this controller the manager's delegate, which is how the
                // DatasetManagerUpdateDidEnd override below gets called.
                _VoiceMemoManager.DatasetManagerDelegate = this;

                _VoiceMemoListViewSorter.AddDescriptor(new SortDescriptor<VoiceMemo>("Timestamp") { Direction = ListSortDirection.Descending });
                _VoiceMemoListViewSorter.AddDefaultDescriptor(new []{"Label", "Duration"});

                // The "as" cast yields null if the default view is not a ListCollectionView.
                this.VoiceMemoCollectionView = CollectionViewSource.GetDefaultView(_SearchDataFilter.FilteredData) as ListCollectionView;

                this.ActionsMenuController = new VoiceMemoMenuController();

                _CreateToolbarView();
            }

            // Both Initialized handlers are attached before InitializeComponent so they run once
            // named XAML elements such as _VoiceMemoListView exist; each one detaches itself after
            // its first run.
            this.Initialized                += _VoiceMemoViewController_OnInitialized;
            this.Initialized                += _VoiceMemoViewController_Initialize_TypeSelect;
            this.Loaded                     += _VoiceMemoViewController_OnLoaded;

            this.InitializeComponent();
        }

        void _VoiceMemoViewController_OnInitialized(object sender, EventArgs e)
        {
            // AllowsEmptySelection matters here because Open, Copy and CopyToComputer each treat
            // an empty selection as its own case.
            _VoiceMemoListViewBehavior = new ListViewBehavior(_VoiceMemoListView, this.VoiceMemoCollectionView, _VoiceMemoListViewSorter)
            {
                SelectionChanged    = _VoiceMemoListView_OnSelectionChanged,
                AllowsEmptySelection = true,
            };

            // The selection is captured when the drag starts and used later by the drop callback.
            // With nothing selected, no drag begins.
            _VoiceMemoListView.StartDragAction      = (ListBox listView) =>
            {
                var selectedItems = _VoiceMemoListView.SelectedItems.ToList<VoiceMemo>();

                if (selectedItems.Count == 0)
                {
                    return;
                }

                // The copy starts only after the drag helper supplies a destination path.
                DatasetCopyHelper.StartDrag(_VoiceMemoListView, new BaseClasses.Dragging.DraggedIcon{ ImageNamed = "SidebarVoiceMemosIcon", ItemsCount = (uint)selectedItems.Count }, (string path) => 
                {
                    _VoiceMemoManager.CopyItemsASyncToPath(selectedItems, path);
                });
            };

            // The clicked item is ignored; PerformDoubleAction goes to Open, which acts on the
            // current selection.
            _VoiceMemoListView.DoubleClickAction    = (ListBox listView, ListBoxItem item) =>
            {
                this.PerformDoubleAction(null);
            };

            // The list gets its own VoiceMemoMenuController instance, separate from the one set as
            // ActionsMenuController.
            _VoiceMemoListView.ContextMenu          = new VoiceMemoMenuController();

            DefaultFocusedElement                     = _VoiceMemoListView;

            this.Initialized                        -= _VoiceMemoViewController_OnInitialized;
        }

        void _VoiceMemoViewController_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Only requests data. The list is filled later in DatasetManagerUpdateDidEnd, and the
            // handler detaches so this happens on the first load only.
            _VoiceMemoManager.PerformUpdateRequest();

            this.Loaded -= _VoiceMemoViewController_OnLoaded;
        }

        /// <summary>
        /// Every command is disabled while the manager is updating. Search needs non-empty
        /// unfiltered data, Show Actions and Refresh are always allowed, and the open, copy and
        /// select commands need at least one memo in the manager, whatever the filter shows.
        /// Commands not listed return false.
        /// </summary>
        public override bool ValidateCommand(RoutedCommand command)
        {
            base.ValidateCommand(command);

            if (_VoiceMemoManager.CurrentUpdateStatus == DatasetManager.UpdateStatus.Updating) return false;

            if (command == MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName])
                {
                    return (_DataFilterCollection.UnfilteredData != null && _DataFilterCollection.UnfilteredData.Count > 0);
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.ShowActionsCommandName])
                {
                    return true;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName])
                {
                    return true;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.OpenWithCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenWithCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }
                else if (command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName])
                {
                    return _VoiceMemoManager.VoiceMemos.Count > 0;
                }

            return false;
        }

        /// <summary>
        /// Double action and context-menu Open both lead to Open with the same arguments.
        /// </summary>
        public override void PerformDoubleAction(ExecutedRoutedEventArgs sender)
        {
            this.Open(sender);
        }

        /// <summary>
        /// The interaction screen is hidden and stored clipboard copy info is cleared before the
        /// manager reloads its data.
        /// </summary>
        public override void RefreshContentData(ExecutedRoutedEventArgs sender)
        {
            HideUserInteractionScreenView();
            DatasetCopyHelper.ClearClipboardCopyInfo();
            _VoiceMemoManager.RefreshContentData(sender);
        }

        /// <summary>
        /// Nothing is done when the filtered view is empty. With no selection, the first item in
        /// the view is opened. Otherwise all selected memos are opened together. In both cases the
        /// returned operation is handed to QuickLook.
        /// </summary>
        public override void Open(ExecutedRoutedEventArgs sender)
        {
            if (this.VoiceMemoCollectionView.Count == 0)
            {
                return;
            }

            Operation operation;

            if (_VoiceMemoListView.SelectedItems.Count == 0)
            {
                operation = _VoiceMemoManager.OpenASync(this.VoiceMemoCollectionView.GetItemAt(0) as VoiceMemo);
            }
            else
            {
                operation = _VoiceMemoManager.OpenMultipleASync(_VoiceMemoListView.SelectedItems.ToList<VoiceMemo>());
            }

            Singleton<QuickLookHelper>.Instance.ShowQuickLookPannelForOpenOperation(operation);
        }

        public override void OpenWith(ExecutedRoutedEventArgs sender)
        {
            this.Open(sender);
            // Runs after Open, so the open-with panel is tied to the operation Open just started.
            Singleton<QuickLookHelper>.Instance.ShowOpenWithForOpenOperation();
        }

        /// <summary>
        /// With a selection, it is copied without asking. With none, the user chooses all or
        /// nothing: AllItems takes every item in the list, and any other answer cancels. The
        /// destination is then picked in ShowCopyOpenPanel and the copy runs asynchronously.
        /// </summary>
        public override void CopyToComputer(ExecutedRoutedEventArgs sender)
        {
            DeviceViewController.CopyToComputerConfirmation confirmation = DeviceViewController.CopyToComputerConfirmation.SelectedItems;
            if (_VoiceMemoListView.SelectedItems.Count == 0)
            {
                confirmation = this.ShowCopyConfirmationAlertSheetAllOrNothing();
            }

            List<VoiceMemo> selectedItems;
            if (confirmation == DeviceViewController.CopyToComputerConfirmation.SelectedItems)
            {
                selectedItems = _VoiceMemoListView.SelectedItems.ToList<VoiceMemo>();
            }
            else if (confirmation == DeviceViewController.CopyToComputerConfirmation.AllItems)
            {
                selectedItems = _VoiceMemoListView.Items.ToList<VoiceMemo>();
            }
            else 
            {
                return;
            }

            this.ShowCopyOpenPanel((string filePath) =>
            {
                _VoiceMemoManager.CopyItemsASyncToPath(selectedItems, filePath);
            });
        }

        /// <summary>
        /// The selection is captured now, and the copy to disk runs only when the clipboard helper
        /// supplies a path.
        /// </summary>
        public override void Copy(ExecutedRoutedEventArgs sender)
        {
            var selectedItems = _VoiceMemoListView.SelectedItems.ToList<VoiceMemo>();

            DatasetCopyHelper.CopyToClipboard(this, (string path) =>
            {
                _VoiceMemoManager.CopyItemsASyncToPath(selectedItems, path);
            });
        }

        public override void SelectAll(ExecutedRoutedEventArgs sender)
        {
            _VoiceMemoListView.SelectAll();
        }

        public override void ContextMenuOpen(ExecutedRoutedEventArgs sender)
        {
            this.Open(sender);
        }

        public override void ContextMenuOpenWith(ExecutedRoutedEventArgs sender)
        {
            this.OpenWith(sender);
        }

        /// <summary>
        /// Same outcome as CopyToComputer. With an empty selection, only an AllItems answer
        /// continues, and it copies every list item.
        /// </summary>
        public override void ContextMenuCopyToComputer(ExecutedRoutedEventArgs sender)
        {
            List<VoiceMemo> selectedItems;
            if (_VoiceMemoListView.SelectedItems.Count == 0)
            {
                DeviceViewController.CopyToComputerConfirmation confirmation = this.ShowCopyConfirmationAlertSheetAllOrNothing();
                if (confirmation != DeviceViewController.CopyToComputerConfirmation.AllItems)
                {
                  return;
                }

                selectedItems = _VoiceMemoListView.Items.ToList<VoiceMemo>();
            }
            else 
            {
                selectedItems = _VoiceMemoListView.SelectedItems.ToList<VoiceMemo>();
            }

            this.ShowCopyOpenPanel((string filePath) =>
            {
                _VoiceMemoManager.CopyItemsASyncToPath(selectedItems, filePath);
            });
        }

        /// <summary>
        /// A sender that is not a TextBox logs a warning and changes nothing. Empty text turns the
        /// filter criteria off, so all memos show again. After refiltering, the selection is reset
        /// and the display redrawn.
        /// </summary>
        public void SearchTextDidChange(Object sender)
        {
            var textBox = (sender as TextBox);
            if (textBox == null)
            {
                NORSANEX.Debugging.Obbevik.Warning("Sender is not a TextBox...");
                return;
            }

            _SearchDataFilterCriteria.ValueToTest   = textBox.Text;
            _SearchDataFilter.FilterCriteriasEnabled = (textBox.Text != "");

            _DataFilterCollection.UpdateDataFilters();

            _VoiceMemoListViewBehavior.ResetSelection();
            _VoiceMemoListViewBehavior.RefreshDisplay();
        }

        void _VoiceMemoListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _UpdateStatusText();
        }

        /// <summary>
        /// Fills the localized status template with the selected and displayed counts; for example,
        /// 2 selected of 15 shown passes "2" and "15".
        /// </summary>
        void _UpdateStatusText()
        {
            WindowStatusText = L10N.Localize("MainWindowStatusBarSelectedItemText", 
                                    new Dictionary<string, string> {{ "nbSelectedItems", _VoiceMemoListView.SelectedItems.Count.ToString() }, 
                                                                    { "nbDisplayedItems", _VoiceMemoListView.Items.Count.ToString() }});
        }

        /// <summary>
        /// The list listener matches typed text against each memo's Label. The page listener is
        /// created on this controller and always forwards to the list listener. Both receive 600 as
        /// their second argument. The handler detaches after one run.
        /// </summary>
        void _VoiceMemoViewController_Initialize_TypeSelect(object sender, EventArgs e)
        {
            this._ListBoxTypeSelectListener = new ListBoxTypeSelectListener<VoiceMemo>(_VoiceMemoListView, 600)
            {
                ItemValueGetter = (VoiceMemo item) =>
                {
                    return new string[] { item.Label };
                },
            };

            this._DeviceViewControllerTypeSelectListener = new TypeSelectListener<Page>(this, 600)
            {
                ForewardEventSelector = (TypeSelectListener listener) =>
                {
                    return this._ListBoxTypeSelectListener;
                },
            };

            this.Initialized -= _VoiceMemoViewController_Initialize_TypeSelect;
        }

        /// <summary>
        /// Does nothing before display.
        /// </summary>
        public override void WillBeDisplayedByMainWindowController()
        {
        }

        public override void HasBeenDisplayedByMainWindowController()
        {
            base.HasBeenDisplayedByMainWindowController();
        }

        /// <summary>
        /// Swaps in the manager's current memos as the unfiltered data, redraws, and then hides the
        /// progress HUD.
        /// </summary>
        public override void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
        {
            _DataFilterCollection.UnfilteredData = _VoiceMemoManager.VoiceMemos;
            UpdateDisplay();
            HideProgressIndicatorHudView(null);
        }

        /// <summary>
        /// Pushes this view's stored search text back to the main window's search field. The "as"
        /// cast passes null if the value is not a string. It then refilters, redraws and updates
        /// the status text.
        /// </summary>
        public override void UpdateDisplay()
        {
            this.MainWindowController.SetSearchString((_SearchDataFilterCriteria.ValueToTest as String));
            
            _DataFilterCollection.UpdateDataFilters();
            _VoiceMemoListViewBehavior.RefreshDisplay();
            _UpdateStatusText();
        }

        /// <summary>
        /// Builds the toolbar only once; a second call logs a warning and keeps the existing one.
        /// Its single Export button triggers the copy-to-computer command.
        /// </summary>
        protected override void _CreateToolbarView()
        {
            if (this.ToolbarViewController != null)
            {
                NORSANEX.Debugging.Obbevik.Warning("The toolbar view has already been created...");
                return;
            }

            this.ToolbarViewController = new ToolbarViewController();
            
            this.ToolbarViewController.AddButton("ButtonExport", "ToolbarViewExport", MainWindowController.CopyToComputerCommandName);
        }
    }
}
