/*
 * Presents the apps on a connected device as a storage tree and adds install, uninstall and
 * extract commands to the generic storage view. Install and uninstall start operations through the
 * StorageManager. Each returned operation is recorded, together with the app node it affects, in
 * two parallel lists. An observer subscribed in the constructor watches for ended operations. When
 * a recorded one ends, the UI thread drops the node's history entry on success, clears the tree
 * selection, refreshes the root and removes the pair from both lists. Extract opens a save panel
 * and hands the selection and chosen path to the StorageManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

using NORSANEX;
using NORSANEX.Notifications;

using Externals.Datasets.Storage;
using StorageItem = Externals.Datasets.Storage.StorageItem;

namespace DiskAid.Datasets.iOSApps
{
    public class StorageAppsViewController : Storage.StorageViewController
    {

        public override bool ValidateCommand(RoutedCommand command)
        {
            Storage.StorageContentSelection currentSelection = this.CurrentSelection;
            // While an item is being edited every command is disabled, including those the base
            // class would allow.
            if (_CurrentEditingContext != null)
			{
                return false;
			}

            if (command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ShowAppsOptionsCommandName]) return true;

            if (command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.InstallAppCommandName]) return true;
            if (command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.UninstallAppCommandName])
            {
                // Uninstall and extract need a non-empty selection whose first node is not the
                // root node that holds the app list.
                if (currentSelection.SelectedNodes.Count == 0) return false;
                if (currentSelection.SelectedNodes[0] == this.RootItemNode) return false;
                return true;
            }
            if (command == MainWindow.MainWindowController.ActionCommands[MainWindow.MainWindowController.ExtractAppCommandName])
            {
                if (currentSelection.SelectedNodes.Count == 0) return false;
                if (currentSelection.SelectedNodes[0] == this.RootItemNode) return false;
                return true;
            }
            // Any other command falls back to the generic storage view's rules.
            return base.ValidateCommand(command);
        }

        public void ContextMenuInstallApp(ExecutedRoutedEventArgs sender) { InstallApp(sender); }
        public void ContextMenuExtractApp(ExecutedRoutedEventArgs sender) { ExtractApp(sender); }
        public void ContextMenuUninstallApp(ExecutedRoutedEventArgs sender) { UninstallApp(sender); }

        public void InstallApp(ExecutedRoutedEventArgs e)
        {
            // The callback runs with the files picked in the open panel, which is filtered to .ipa
            // and .zip. Each path becomes a StorageItem, and all of them are installed in one
            // operation. A null node is recorded because no existing tree node matches an app
            // being installed, so on success only the selection is cleared and the root refreshed.
            this.ShowCopyOpenFilesPanel(filepaths =>
                                        {
                                            var storageItems = new List<StorageItem>();
                                            foreach (var filepath in filepaths) storageItems.Add(StorageItem.StorageItemWithStringURL(filepath));
                                            var operation = this.StorageManager.InstallApp(storageItems);
                                            if (operation != null)
                                            {
                                                this._PendingAppsOperations.Add(operation);
                                                this._PendingAppsOperationAppNodes.Add(null);
                                            }
                                        },
                                        "",
                                        "IPA|*.ipa|Zip|*.zip");
        }
        public void UninstallApp(ExecutedRoutedEventArgs e)
        {
            Storage.StorageContentSelection contentSelection = this.CurrentSelection;
            var nodes = contentSelection.SelectedNodes;
            var storageItems = new List<StorageItem>();
            foreach (StorageItemNode node in nodes) storageItems.Add(node.StorageItem);

            // Only the first selected node decides which app node is dropped from the view history
            // after a successful uninstall.
            var appNode = this.ApplicationNodeForNodes(nodes);

            Operation operation = this.StorageManager.UninstallApp(storageItems);
            if (operation != null)
            {
                this._PendingAppsOperations.Add(operation);
                this._PendingAppsOperationAppNodes.Add(appNode);
            }
        }
        public void ExtractApp(ExecutedRoutedEventArgs e)
        {
            Storage.StorageContentSelection contentSelection = this.CurrentSelection;
            var nodes = contentSelection.SelectedNodes;
            var storageItems = new List<StorageItem>();
            foreach (StorageItemNode node in nodes) storageItems.Add(node.StorageItem);

            // Extraction is not tracked. The panel's callback passes the selected items and the
            // chosen destination straight to the StorageManager.
            this.ShowCopyOpenPanel(filePath => this.StorageManager.ExtractApp(storageItems,
                                                                              StorageItem.StorageItemWithStringURL(filePath)), null);
        }

        /// <summary>
        /// Climbs through parents until the next parent is null or the apps root, and returns the
        /// top-level node under the root. Example: for root &gt; AppA &gt; Documents &gt; file, it
        /// starts at file, moves to Documents, then to AppA, whose parent is the root, so AppA is
        /// returned. A node directly under the root is returned unchanged.
        /// </summary>
        protected StorageItemNode ApplicationNodeForNode(StorageItemNode node)
        {
            while (true)
            {
                var parent = node.Parent;
                if ((parent == null) || (parent == this.RootItemNode)) break;
                node = parent;
            }

            return node;
        }
        protected StorageItemNode ApplicationNodeForNodes(List<StorageItemNode> nodes)
        {
            // An empty selection yields null, which the end-of-operation handler treats as no
            // history entry to remove.
            if (nodes.Count == 0) return null;
            return this.ApplicationNodeForNode(nodes[0]);
        }

        private GenericObserver _OperationObserver = null;
        /// <summary>
        /// Kept in lockstep with _PendingAppsOperationAppNodes: entry i of one list belongs to
        /// entry i of the other, so every add and remove must touch both lists at the same index.
        /// </summary>
        protected List<Operation> _PendingAppsOperations = new List<Operation>();
        protected List<StorageItemNode> _PendingAppsOperationAppNodes = new List<StorageItemNode>();

        private void _SubscribeToOperationNotifications()
        {
            this._OperationObserver = new GenericObserver(new GenericObserver.NotificationCallback(_OperationDidEndNotification),
                                                          new string[] { Operation.NotificationOperationEnded });
        }
        private void _UnsubscribeToOperationNotifications()
        {
            if (this._OperationObserver == null) return;

            this._OperationObserver.Remove(new string[] { Operation.NotificationOperationEnded });
            this._OperationObserver = null;
        }
        private void _OperationDidEndNotification(Notification notification)
        {
            // Notifications without an operation, or for operations this controller did not start,
            // are ignored.
            if (!notification.infos().ContainsKey(Operation.NotificationInfoKeyOperation)) return;

            Operation operation = notification.infos()[Operation.NotificationInfoKeyOperation].convertToType<Operation>();
            int index = this._PendingAppsOperations.IndexOf(operation);
            if (index < 0) return;

            StorageItemNode appNode = this._PendingAppsOperationAppNodes[index];

            // The tree view and history are UI objects, so this work is marshalled to the UI
            // thread. The lists are also changed there, at the index found before the invoke.
            // Failed operations skip the refresh but are still removed from both lists.
            this.Dispatcher.Invoke((Action)delegate ()
            {
                if (operation.OperationStatus == Operation.Status.StatusSuccess)
                {
                    if (appNode != null) this.StorageViewHistory.Remove(appNode);
                    this._StorageTreeView.UnselectAll();
                    this.RootItemNode.StorageItem.RefreshData();
                }

                this._PendingAppsOperations.RemoveAt(index);
                this._PendingAppsOperationAppNodes.RemoveAt(index);
            });
        }

        public StorageAppsViewController(Device device) : base(device)
        {
            this.RootItemNode = new StorageItemNode(StorageItem.StorageItemForAppsOnDevice(device));
            this.StorageManager = Externals.Datasets.Storage.StorageManager.StorageManagerForRootItem(this.RootItemNode.StorageItem);
            this._StorageTreeView.ItemsSource = this.RootItemNode.Subdirectories;

            // The subscription lasts for the controller's lifetime and is removed in the
            // finalizer.
            this._SubscribeToOperationNotifications();

            // The apps menu button is inserted at position 0, ahead of the toolbar's existing
            // buttons.
            this.ToolbarViewController.InsertMenuButton("AppsMenuManageApps",
                                                        "ToolbarViewApps",
                                                        MainWindow.MainWindowController.ShowAppsOptionsCommandName,
                                                        new StorageAppsToolbarViewMenuManageApps(),
                                                        0);
        }

        ~StorageAppsViewController()
        {
            this._UnsubscribeToOperationNotifications();
        }
    }

}
