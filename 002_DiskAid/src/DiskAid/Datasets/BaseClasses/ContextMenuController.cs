/*
 * Lazily converts the menu's declared children into a standalone list: the first read of MenuItems
 * empties the WPF Items collection and copies each element into a List<object>. While copying, it
 * rebinds each MenuItem from a context-menu command to its main command, looked up by name in
 * MainWindow.MainWindowController.ActionCommands. Separators pass through untouched, and MenuItems
 * already bound to one of a fixed set of main commands are kept as they are. Any other element, or
 * any unrecognised command, is logged through NORSANEX.Debugging.Obbevik.Error and raises
 * ArgumentException. From that first read on, IsExternalized is true and the returned list, not
 * Items, holds the entries.
 */
using System;
using System.Windows;
namespace DiskAid.Datasets.BaseClasses
{
    
    
    #region "Custom Dataset Code"

    /// <summary>
    /// A ContextMenu whose children are meant to be read once through MenuItems and then hosted
    /// elsewhere, so after that read the menu itself no longer holds them.
    /// </summary>
    public class ContextMenuController : System.Windows.Controls.ContextMenu
    {
        public string Identifier { get; set; }
        /// <summary>
        /// Empty by default, so a subclass that does not override it gets no behaviour from this
        /// hook.
        /// </summary>
        public virtual void ContextMenuControllerOpening() { }
        /// <summary>
        /// Becomes true only inside the MenuItems getter, before any item is inspected, so it stays
        /// true even if that getter throws part way through.
        /// </summary>
        public bool IsExternalized { get; private set; }
        /// <summary>
        /// Null until the first read of MenuItems, and that null is the only signal that Items has
        /// not yet been emptied.
        /// </summary>
        System.Collections.Generic.List<object> _MenuItems;
        public System.Collections.Generic.List<object> MenuItems
        {
            get
            {
                // Runs once per instance: later reads skip the conversion and return the same
                // list, so elements added to Items after the first read never reach it. Because
                // the list is assigned before the loop, an exception leaves this field holding the
                // items handled so far, and the next read returns that partial list without
                // rechecking.
                if (_MenuItems == null)
                {
                    IsExternalized = true;
                    _MenuItems = new System.Collections.Generic.List<object>();
                    // The count is taken before the loop because every pass shrinks Items; with
                    // three children, i-- lets the loop run exactly three times and each pass
                    // reads index 0, so the list keeps the original top-to-bottom order.
                    int i = Items.Count;
                    object tmpItem;
                    System.Windows.Controls.MenuItem miObj;
                    while (i-- > 0)
                    {
                        tmpItem = Items[0];
                        // Removing the element from Items detaches it from this menu, which WPF
                        // requires before the same element can be placed in another container,
                        // since an element has only one logical parent.
                        Items.RemoveAt(0);
                        // Separators carry no command, so they are kept as they are and skip every
                        // check below.
                        if (tmpItem is System.Windows.Controls.Separator)
                        { _MenuItems.Add(tmpItem); continue; }
                        // Only MenuItem and Separator are accepted; for anything else, the element
                        // has already been taken out of Items and is not added to the list when
                        // the exception is thrown.
                        if ((miObj = tmpItem as System.Windows.Controls.MenuItem) == null)
                        {
                            string errM = "ContextMenuController can contain only MenuItem's and Sparator's...";
                            NORSANEX.Debugging.Obbevik.Error(errM);
                            throw new System.ArgumentException(errM);
                        }
                        // The item is added before its command is checked, so a MenuItem with an
                        // unknown command is already in the list when the throw at the end of the
                        // loop happens.
                        _MenuItems.Add(miObj);
                        // Each test compares the item's command with the entry that ActionCommands
                        // returns for a context-menu command name, and on a match swaps in the
                        // entry for the paired main name; the first match wins and continue skips
                        // the rest. For example, an item bound to the ContextMenuOpenCommandName
                        // entry leaves the loop bound to the OpenCommandName entry.
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuRefreshContentDataCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.RefreshContentDataCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuOpenCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.OpenCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuOpenWithCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.OpenWithCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuCopyToComputerCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.CopyToComputerCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuCopyToDeviceCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.CopyToDeviceCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuMediaCopyToFolderCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.MediaCopyToFolderCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuMediaCopyToiTunesCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.MediaCopyToiTunesCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuPrintCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.PrintCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuExportAsPDFCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ExportAsPDFCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuExportAsCSVCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ExportAsCSVCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuExportAsVCardCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ExportAsVCardCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuExportAttachmentsCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ExportAttachmentsCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuCopyToContactDesktopAppCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.CopyToContactDesktopAppCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuForgetDeviceCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ForgetDeviceCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuRemoveDeviceFromCacheCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.RemoveDeviceFromCacheCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuChangeDeviceNameCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ChangeDeviceNameCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuExportDeviceInfosCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ExportDeviceInfosCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuShowDeviceSupportCoverageCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ShowDeviceSupportCoverageCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuBackupDeviceCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.BackupDeviceCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuRestoreDeviceCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.RestoreDeviceCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuCloneDeviceCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.CloneDeviceCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuDeleteDeviceiTunesBackupCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.DeleteDeviceiTunesBackupCommandName]; continue; }
                        if (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ContextMenuRemoveShortcutCommandName])
                        { miObj.Command = MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.RemoveShortcutCommandName]; continue; }
                        // Items already bound to one of these main commands need no rebinding and
                        // are accepted unchanged; CopyToDeviceCommandName appears here as well as
                        // being the target of the ContextMenuCopyToDeviceCommandName mapping
                        // above.
                        if (
                                (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.SwitchStorageViewCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ShowBrowserOptionsCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.GetInfoCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.DeleteSelectedItemsCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.RenameCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.AddToShortcutCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.NewFolderCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ShowAllAppsCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ShowRootPathForAppsCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ShowHiddenFilesCommandName])
                                || (miObj.Command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.CopyToDeviceCommandName])
                            )
                            continue;
                        // Reached only when no comparison above matched, including a MenuItem
                        // whose Command is null unless some looked-up entry is itself null. A null
                        // command concatenates as an empty string between the quotes, and the
                        // bracketed part shows the RoutedCommand Name or "Unnamed" for any other
                        // command type.
                        string unknownEvtNameError = "Unknown MenuItem's command: '" + miObj.Command + "'[" + (miObj.Command is System.Windows.Input.RoutedCommand ? (miObj.Command as System.Windows.Input.RoutedCommand).Name : "Unnamed") + "]";
                        NORSANEX.Debugging.Obbevik.Error(unknownEvtNameError);
                        throw new System.ArgumentException(unknownEvtNameError);
                    }
                }
                // Every read returns this same list instance, so a caller that adds or removes
                // entries changes what every later caller sees.
                return _MenuItems;
            }
        }
    }
    #endregion "Custom Dataset Code"
}
