/*
 * A toolbar item that shows a drop-down menu in place of a button. Clicking toggles the inner menu
 * item's submenu, SetMenuItems replaces its content, and opening raises a bubbling SubmenuOpened
 * routed event that the toolbar handles to fill the menu. A counter of open submenus lets that
 * event fire only for the first open, so nested submenus opening inside an already open menu don't
 * trigger a refill.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using NORSANEX.Helpers;

namespace DiskAid.MainWindow
{
    public partial class MainWindowToolbarMenuItem : NORSANEX.UICustom.ToolbarItem
    {
        #region SubmenuOpened routed event

        /// <summary>
        /// Bubble routing lets handlers attached on ancestors, such as the toolbar, receive it.
        /// </summary>
        public static readonly RoutedEvent SubmenuOpenedEvent =
            EventManager.RegisterRoutedEvent("SubmenuOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainWindowToolbarMenuItem));

        public event RoutedEventHandler SubmenuOpened
        {
            add { AddHandler(SubmenuOpenedEvent, value); }
            remove { RemoveHandler(SubmenuOpenedEvent, value); }
        }

        void RaiseSubmenuOpenedEvent()
        {
            RoutedEventArgs args = new RoutedEventArgs(MainWindowToolbarMenuItem.SubmenuOpenedEvent);
            RaiseEvent(args);
        }

        #endregion

        /// <summary>
        /// Number of submenus currently open within this item; _OnSubmenuOpened raises it and
        /// _OnSubmenuClosed lowers it.
        /// </summary>
        private int _SubmenuOpenCount;

        public MainWindowToolbarMenuItem()
        {
            InitializeComponent();
        }

        public override Button Button
        {
            get
            {
                return null;
            }
        }

        public void SetMenuItems(List<object> items)
        {
            _MenuItem.Items.Clear();
            foreach (var item in items)
            {
                _MenuItem.Items.Add(item);
            }
        }

        /// <summary>
        /// Toggles the nearest MenuItem ancestor of the clicked element, so a second click closes
        /// an open menu.
        /// </summary>
        private void _OnButtonClicked(object sender, RoutedEventArgs e)
        {
            var frameworkElement = sender as FrameworkElement;
            if (frameworkElement == null)
                return;

            var menutItem = frameworkElement.GetVisualAncestorOfType<MenuItem>();

            if (menutItem != null)
                menutItem.IsSubmenuOpen = !menutItem.IsSubmenuOpen;
            
            e.Handled = true;
        }

        /// <summary>
        /// Opens the menu as a click on the button does.
        /// </summary>
        public void OpenSubmenu()
        {
            _MenuItem.IsSubmenuOpen = true;
        }

        /// <summary>
        /// Opens of nested submenus bubble up here too. Raising only at count 0 means the toolbar
        /// refills the menu once per top-level open, not again when a child opens, which would
        /// replace the items being browsed.
        /// </summary>
        private void _OnSubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (_SubmenuOpenCount == 0)
                RaiseSubmenuOpenedEvent();

            e.Handled = true;
            _SubmenuOpenCount++;
        }

        /// <summary>
        /// Lowers the count so the next top-level open sees 0 again. For example: open top (1),
        /// open child (2), close child (1), close top (0).
        /// </summary>
        private void _OnSubmenuClosed(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            _SubmenuOpenCount--;
        }
    }
}
