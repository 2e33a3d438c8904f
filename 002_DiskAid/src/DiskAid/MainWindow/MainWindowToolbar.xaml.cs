/*
 * Wires the main toolbar to the window controller found among its visual ancestors. It batches
 * search typing through a delayer that sends SearchTextDidChange to the current view, manages the
 * search placeholder overlay, swaps the operations button image while operations run, and fills
 * drop-down items as they open. Setup runs in the Loaded handler rather than the constructor,
 * because visual ancestors and template parts can only be found once the element is in the visual
 * tree. The click, search and actions handlers all use _mainWindowController as set there. Most
 * drop-down handlers build a fresh list on each open and pass it to the item's SetMenuItems.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using NORSANEX.Helpers;
using NORSANEX.Events;

using Externals.Operations;


namespace DiskAid.MainWindow
{
    public partial class MainWindowToolbar : ToolBarTray
    {
        /// <summary>
        /// Set once in the Loaded handler; the handlers below use it without checking it again.
        /// </summary>
        private MainWindowController _mainWindowController;
        /// <summary>
        /// Created on the first text change and reused afterwards, so its target remains the
        /// TextBox that raised that first event.
        /// </summary>
        private EventDelayer _Delayer;
        /// <summary>
        /// Set when the search box loses focus and cleared when it gains focus again;
        /// SetSearchString reads it so an empty box that has just lost focus still shows the
        /// overlay.
        /// </summary>
        private bool _SearchTextBoxLosingFocus;

        public TextBox SearchTextBox { get { return _SearchTextBox; } }

        public MainWindowToolbar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Design mode returns before detaching, so the designer never needs a controller.
        /// Detaching on the first real load keeps a later reload from subscribing the operations
        /// listener a second time.
        /// </summary>
        private void _MainWindowToolbar_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            Loaded -= _MainWindowToolbar_OnLoaded;

            _mainWindowController = this.GetVisualAncestorOfType<MainWindowController>();
            if (_mainWindowController == null)
                NORSANEX.Debugging.Obbevik.Warning("Could not found the MainWindowController");

            // Registers the search box as a target whose enabled state follows the
            // SearchableDataset command.
            MainWindowController.ActionCommands.AddAutoEnableTargetDependentcy(MainWindowController.ActionCommands[MainWindowController.SearchableDatasetCommandName], _SearchTextBox);

            // Both parts are found by name in the ToolBar's template, and a tweak is skipped if
            // its part is absent. Collapsing OverflowGrid hides the overflow area, and
            // MainPanelBorder loses its margin.
            var overflowGrid = _Toolbar.Template.FindName("OverflowGrid", _Toolbar) as FrameworkElement;
            if (overflowGrid != null)
                overflowGrid.Visibility = Visibility.Collapsed;
            var mainPanelBorder = _Toolbar.Template.FindName("MainPanelBorder", _Toolbar) as FrameworkElement;
            if (mainPanelBorder != null)
                mainPanelBorder.Margin = new Thickness(0);

            // Any property change on the operations list re-checks the count: above 0 shows the
            // ToolbarOperations-On image, and 0 shows the plain one.
            var operationListViewController = OperationListViewController.GetInstance();
            operationListViewController.PropertyChanged += (o, args) => 
            {
                if (operationListViewController.NumberOfActiveOperations > 0)
                    _OperationsButton.Image = Externals.Helpers.Image.ImageNamed("ToolbarOperations-On");
                else
                    _OperationsButton.Image = Externals.Helpers.Image.ImageNamed("ToolbarOperations");
            };
        }

        /// <summary>
        /// Every change goes through the delayer, created with a delay value of 500, whose callback
        /// sends SearchTextDidChange with the TextBox to the current view controller. Marking the
        /// event handled stops it from bubbling further.
        /// </summary>
        private void _MainWindowToolbar_OnSearchTextChanged(object sender, TextChangedEventArgs e)
        {
            if (_Delayer == null)
                _Delayer = new EventDelayer(sender as TextBox, (delayer) =>
                {
                    _mainWindowController.SendActionToCurrentViewController("SearchTextDidChange", delayer.Target);
                }, 500);

            _Delayer.DelayEvent(sender, e);

            e.Handled = true;
        }

        /// <summary>
        /// Null becomes an empty string. Assigning Text raises TextChanged when the value differs,
        /// so this also feeds the delayer. The overlay shows only for empty text when the box is
        /// unfocused or has just lost focus; setting "" while the user is in the focused box keeps
        /// it hidden.
        /// </summary>
        public void SetSearchString(string searchString)
        {
            _SearchTextBox.Text = searchString == null ? "" : searchString;

            if ((_SearchTextBox.Text.Length == 0) && ((!_SearchTextBox.IsFocused) || (_SearchTextBoxLosingFocus)))
                _SearchTextBoxOverlay.Visibility = Visibility.Visible;
            else _SearchTextBoxOverlay.Visibility = Visibility.Hidden;
        }

        private void _MainWindowToolbar_OnSearchGotFocus(object sender, RoutedEventArgs e)
        {
            _SearchTextBoxOverlay.Visibility = Visibility.Hidden;
            _SearchTextBoxLosingFocus = false;
        }

        private void _MainWindowToolbar_OnSearchLostFocus(object sender, RoutedEventArgs e)
        {
            if (_SearchTextBox.Text.Length == 0)
                _SearchTextBoxOverlay.Visibility = Visibility.Visible;
                
            _SearchTextBoxLosingFocus = true;
        }

        /// <summary>
        /// This and the other button handlers pass the clicked element to the controller and mark
        /// the click handled so that it stops bubbling.
        /// </summary>
        private void _OnShowOperationButtonClicked(object sender, RoutedEventArgs e)
        {
            _mainWindowController.ShowOperations(sender);
            e.Handled = true;
        }

        private void _OnFacebookButtonClicked(object sender, RoutedEventArgs e)
        {
            _mainWindowController.ShowFacebookPopover(sender);
            e.Handled = true;
        }

        private void _OnGooglePlusButtonClicked(object sender, RoutedEventArgs e)
        {
            _mainWindowController.ShowGooglePlusPopover(sender);
            e.Handled = true;
        }

        private void _OnTwitterButtonClicked(object sender, RoutedEventArgs e)
        {
            _mainWindowController.ShowTwitterPopover(sender);
            e.Handled = true;
        }

        /// <summary>
        /// A new controller is built on each open, and its items are copied into a
        /// List&lt;object&gt; because that is what SetMenuItems takes. A sender of any other type
        /// leaves the event unhandled.
        /// </summary>
        private void _OnCopyToDeviceMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            var toolbarMenuItem = sender as MainWindowToolbarMenuItem;
            if (toolbarMenuItem == null)
                return;

            var contextMenuController = new MainWindowToolbarCopyToDeviceMenuController();
            var items = new List<object>();
            foreach (var item in contextMenuController.MenuItems)
            {
                items.Add(item);
            }
            toolbarMenuItem.SetMenuItems(items);
            e.Handled = true;
        }

        /// <summary>
        /// Same pattern as the Copy to Device menu, using the view menu controller.
        /// </summary>
        private void _OnViewMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            var toolbarMenuItem = sender as MainWindowToolbarMenuItem;
            if (toolbarMenuItem == null)
                return;

            var contextMenuController = new MainWindowToolbarViewMenuController();
            var items = new List<object>();
            foreach (var item in contextMenuController.MenuItems)
            {
                items.Add(item);
            }
            toolbarMenuItem.SetMenuItems(items);
            e.Handled = true;
        }

        /// <summary>
        /// The current view fills the menu through the ShowPath command, which is handed the item.
        /// </summary>
        private void _OnPathMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            MainWindowController.ActionCommands[MainWindowController.ShowPathCommandName].Execute(sender, this);
            e.Handled = true;
        }

        /// <summary>
        /// The current view fills the menu through the ShowHistory command, which is handed the item.
        /// </summary>
        private void _OnHistoryMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            MainWindowController.ActionCommands[MainWindowController.ShowHistoryCommandName].Execute(sender, this);
            e.Handled = true;
        }

        /// <summary>
        /// The items come from the current view's own ActionsMenuController. If the view has none,
        /// a warning is logged and the drop-down keeps its previous items.
        /// ContextMenuControllerOpening is called only after the items have been placed.
        /// </summary>
        private void _OnActionsMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            var toolbarMenuItem = sender as MainWindowToolbarMenuItem;
            if (toolbarMenuItem == null)
                return;

            var contextMenuController = _mainWindowController.CurrentViewController.ActionsMenuController;
            if (contextMenuController == null)
            {
                NORSANEX.Debugging.Obbevik.Warning("ContextMenuController is null...\nFor: " + _mainWindowController.CurrentViewController);
                return;
            }
            var items = new List<object>();
            foreach (var item in contextMenuController.MenuItems)
            {
                items.Add(item);
            }
            toolbarMenuItem.SetMenuItems(items);
            contextMenuController.ContextMenuControllerOpening();
            e.Handled = true;
        }

        public MainWindowToolbarItem OperationsButton { get { return _OperationsButton; } }
        public MainWindowToolbarMenuItem PathMenuItem { get { return _PathMenuItem; } }
    }
}
