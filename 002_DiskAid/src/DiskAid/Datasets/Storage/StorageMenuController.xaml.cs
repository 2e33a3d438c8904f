using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using NORSANEX.Helpers;

using DiskAid.Datasets.BaseClasses;
using DiskAid.MainWindow;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// The storage view's context menu (of the tree and of each content layout) and actions menu.
    /// Each time it opens it asks StorageContentSelector for the selection it acts on, which the
    /// storage view keeps while the menu is open, and names its items after that selection.
    /// </summary>
    public partial class StorageMenuController : ContextMenuController
    {
        /// <summary>
        /// Gives the selection the menu acts on; it is called with this menu.
        /// </summary>
        public Func<StorageMenuController, StorageContentSelection> StorageContentSelector { get; set; }

        public StorageMenuController()
        {
            InitializeComponent();
        }

        /// <summary>
        /// As the actions menu, the items are shown in the toolbar (MenuItems) instead of this menu.
        /// </summary>
        public override void ContextMenuControllerOpening()
        {
            _LocalizeMenuItems(MenuItems);
        }

        private void _StorageMenuController_Opened(object sender, RoutedEventArgs e)
        {
            _LocalizeMenuItems(Items);
        }

        private void _LocalizeMenuItems(IEnumerable items)
        {
            if (StorageContentSelector == null)
                return;

            StorageContentSelection selection = StorageContentSelector(this);
            if (selection == null)
                return;

            foreach (object item in items)
            {
                MenuItem menuItem = item as MenuItem;
                if (menuItem != null)
                    LocalizeMenuItem(menuItem, selection);
            }
        }

        private static bool _IsCommand(ICommand command, params string[] commandNames)
        {
            foreach (string commandName in commandNames)
                if (command == MainWindowController.ActionCommands[commandName])
                    return true;
            return false;
        }

        /// <summary>
        /// Names a storage command's item after what it acts on: the file node (open, get info,
        /// rename), the selected nodes (copy to computer, delete), or the folder node (copy to
        /// device, new folder, add to shortcuts, refresh). Items of other commands are left as
        /// they are.
        /// </summary>
        public static void LocalizeMenuItem(MenuItem menuItem, StorageContentSelection selection)
        {
            ICommand command = menuItem.Command;
            if (command == null || selection == null)
                return;

            int count = selection.SelectedNodes.Count;
            var variables = new Dictionary<string, string>
            {
                { "itemName", selection.FileNode != null ? selection.FileNode.LocalizedName : "" },
                { "folderName", selection.FolderNode != null ? selection.FolderNode.LocalizedName : "" },
                { "nbItems", count.ToString() }
            };

            if (_IsCommand(command, MainWindowController.OpenCommandName, MainWindowController.ContextMenuOpenCommandName))
                menuItem.Header = L10N.Localize(selection.FileNode != null && selection.FileNode.IsDirectory ? "BrowserMenuOpenFolder" : "BrowserMenuOpenFile", variables);
            else if (_IsCommand(command, MainWindowController.GetInfoCommandName))
                menuItem.Header = L10N.Localize("BrowserMenuGetInfoItem", variables);
            else if (_IsCommand(command, MainWindowController.CopyToComputerCommandName, MainWindowController.ContextMenuCopyToComputerCommandName))
                menuItem.Header = L10N.Localize(count > 1 ? "BrowserMenuCopyItemsToComputer" : "BrowserMenuCopyItemToComputer", variables);
            else if (_IsCommand(command, MainWindowController.CopyToDeviceCommandName, MainWindowController.ContextMenuCopyToDeviceCommandName))
                menuItem.Header = L10N.Localize("BrowserMenuCopyToFolder", variables);
            else if (_IsCommand(command, MainWindowController.NewFolderCommandName))
                menuItem.Header = L10N.Localize("BrowserMenuNewFolderIn", variables);
            else if (_IsCommand(command, MainWindowController.RenameCommandName))
                menuItem.Header = L10N.Localize("BrowserMenuRenameItem", variables);
            else if (_IsCommand(command, MainWindowController.DeleteSelectedItemsCommandName))
                menuItem.Header = L10N.Localize(count > 1 ? "BrowserMenuDeleteItems" : "BrowserMenuDeleteItem", variables);
            else if (_IsCommand(command, MainWindowController.AddToShortcutCommandName))
                menuItem.Header = L10N.Localize("BrowserMenuAddFolderToShortcuts", variables);
            else if (_IsCommand(command, MainWindowController.RefreshContentDataCommandName, MainWindowController.ContextMenuRefreshContentDataCommandName))
                menuItem.Header = L10N.Localize("BrowserMenuRefreshFolder", variables);
        }

        /// <summary>
        /// Names the browser options after the settings they toggle: each label tells what the
        /// item will do, the opposite of the current state (as the main menu's View items do).
        /// </summary>
        public static void LocalizeBrowserOptionsMenu(MenuItem optionsMenuItem)
        {
            foreach (object item in optionsMenuItem.Items)
            {
                MenuItem menuItem = item as MenuItem;
                if (menuItem == null)
                    continue;

                if (_IsCommand(menuItem.Command, MainWindowController.ShowHiddenFilesCommandName))
                    menuItem.Header = L10N.Localize(Properties.Settings.Default.showHiddenFiles ? "BrowserMenuHideHiddenFiles" : "PreferencesShowHiddenFilesLabel");
                else if (_IsCommand(menuItem.Command, MainWindowController.ShowAllAppsCommandName))
                    menuItem.Header = L10N.Localize(Properties.Settings.Default.showAllApps ? "BrowserMenuShowSharingApps" : "BrowserMenuShowAllApps");
                else if (_IsCommand(menuItem.Command, MainWindowController.ShowRootPathForAppsCommandName))
                    menuItem.Header = L10N.Localize(Properties.Settings.Default.showRootForApps ? "BrowserMenuHideRootPathForApps" : "PreferencesShowRootPathLabel");
            }
        }
    }
}
