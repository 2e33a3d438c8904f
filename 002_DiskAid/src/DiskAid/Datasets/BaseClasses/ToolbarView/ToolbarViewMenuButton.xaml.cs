/*
 * Provides a toolbar element whose button opens a drop-down hung off an internal top-level menu
 * item. Its contents come from either of two dependency properties: Menu, whose items are moved
 * across, or MenuElements, whose items are enumerated and added as they are. Each change callback
 * clears the drop-down first, so whichever property was set last decides its contents. A click on
 * the button opens the submenu, and the opening raises the optional ButtonMenuOpening callback.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DiskAid.Datasets.BaseClasses.ToolbarView
{
	/// <summary>
	///	A toolbar element whose button opens a drop-down menu, filled either from
	///	a Menu or from a list of menu elements.
	/// </summary>
	public partial class ToolbarViewMenuButton : ToolbarViewElement
    {
        /// <summary>
        /// Setting this replaces the drop-down content; the change callback runs only when the
        /// value actually differs, so assigning the same Menu again does nothing.
        /// </summary>
        public System.Windows.Controls.Menu Menu
        {
            get
            {
                return (System.Windows.Controls.Menu)GetValue(ToolbarViewMenuButton.MenuProperty);
            }

            set
            {
                SetValue(ToolbarViewMenuButton.MenuProperty, value);
            }
        }

        /// <summary>
        /// Setting this also replaces the drop-down content, discarding items that came from Menu.
        /// </summary>
        public IEnumerable MenuElements
        {
            get
            {
                return (IEnumerable)GetValue(ToolbarViewMenuButton.MenuElementsProperty);
            }

            set
            {
                SetValue(ToolbarViewMenuButton.MenuElementsProperty, value);
            }
        }

        public override Button Button
        {
            get
            {
                return _Button;
            }
        }

        /// <summary>
        /// A plain CLR property rather than a dependency property, so it cannot be data-bound; it
        /// receives the top-level item and the event arguments.
        /// </summary>
        public Action<MenuItem, RoutedEventArgs> ButtonMenuOpening
        {
            get
            {
                return _ButtonMenuOpening;
            }

            set
            {
                _ButtonMenuOpening  = value;
            }
        }

        public ToolbarViewMenuButton()
		{
			this.InitializeComponent();
		}

        private static void _MenuChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            ToolbarViewMenuButton   tmb = target as ToolbarViewMenuButton;
            System.Windows.Controls.Menu   menu     = e.NewValue as System.Windows.Controls.Menu;

            // Clearing first means setting Menu to null just empties the drop-down.
            tmb._TopLevelMenuItem.Items.Clear();

            if (menu == null)
            {
                NORSANEX.Debugging.Obbevik.Warning( "Menu changed for 'null'..." );

                return;
            }

            object      menuElement;

            // The loop runs once per original item, e.g. 3 items gives passes with c = 2, 1, 0.
            // Each pass takes the current first item, so the source Menu ends empty.
            for(int c = menu.Items.Count;c-- > 0; )
            {
                menuElement = menu.Items[ 0 ];
                // The item is removed from the source Menu before the parent check, so an item
                // owned only by that Menu no longer counts as parented when it is checked.
                menu.Items.RemoveAt(0);

                // Items that still have a parent somewhere else stop the move with an exception.
                // Items moved before it stay in the drop-down, and the failing item has already
                // left the source Menu.
                if(menuElement is FrameworkElement && (menuElement as FrameworkElement).Parent != null)
                {
                    string  what    = "menuElement: '" + menuElement + "' already has a parent.\nRemove it from its parent before passing it to ToolbarViewMenuButton...";

                    NORSANEX.Debugging.Obbevik.Error(what);

                    throw new InvalidOperationException(what);
                }

                tmb._TopLevelMenuItem.Items.Add(menuElement);
            }
        }

        private static void _MenuItemsChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            ToolbarViewMenuButton   tmb         = target as ToolbarViewMenuButton;
            IEnumerable             menuItems   = e.NewValue as IEnumerable;

            tmb._TopLevelMenuItem.Items.Clear();

            if (menuItems == null)
            {
                NORSANEX.Debugging.Obbevik.Warning( "menuItems changed for 'null'..." );

                return;
            }

            // Unlike the Menu callback, this leaves the source collection untouched. So MenuItems
            // still inside another Menu or panel fail the parent check, while non-FrameworkElement
            // objects such as strings skip it.
            foreach (object menuElement in menuItems)
            {
                if(menuElement is FrameworkElement && (menuElement as FrameworkElement).Parent != null)
                {
                    string  what    = "menuElement: '" + menuElement + "' already has a parent.\nRemove it from its parent before passing it to ToolbarViewMenuButton...";

                    NORSANEX.Debugging.Obbevik.Error(what);

                    throw new InvalidOperationException(what);
                }

                tmb._TopLevelMenuItem.Items.Add(menuElement);
            }
        }

        private void _Button_Click(object sender, RoutedEventArgs e)
        {
            // The button itself has no menu; opening the top-level item's submenu shows the
            // drop-down.
            _TopLevelMenuItem.IsSubmenuOpen = true;
        }

        private void _TopLevelMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            // Lets the owner adjust the items each time the drop-down opens; nothing happens when
            // no callback is set.
            if(ButtonMenuOpening != null)
                ButtonMenuOpening(_TopLevelMenuItem, e);
        }

        private Action<MenuItem, RoutedEventArgs>   _ButtonMenuOpening;

        /// <summary>
        /// Starts as null, and the initial default does not invoke _MenuChanged.
        /// </summary>
        public static readonly DependencyProperty MenuProperty = DependencyProperty.Register
        (
            "Menu",
            typeof(System.Windows.Controls.Menu),
            typeof(ToolbarViewMenuButton),
            new PropertyMetadata
            (
                null,
                new PropertyChangedCallback(_MenuChanged)
            )
        );

        public static readonly DependencyProperty MenuElementsProperty = DependencyProperty.Register
        (
            "MenuElements",
            typeof(IEnumerable),
            typeof(ToolbarViewMenuButton),
            new PropertyMetadata
            (
                null,
                new PropertyChangedCallback(_MenuItemsChanged)
            )
        );
    }
}
