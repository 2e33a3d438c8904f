using System;
using System.Collections.Generic;
using System.Linq;

namespace DiskAid.QuickLook
{
    using NORSANEX;
    using NORSANEX.Debugging;
    using NORSANEX.Notifications;

    using Externals.Datasets.Storage;
    using Externals.UICustom.DialogBox;
    using Externals.Helpers;

    using System.Diagnostics;
    using System.IO;

    using System.Windows;
    using System.Windows.Interop;

    using Windows = NORSANEX.CSharp.Windows;
    using Helpers = Externals.Helpers;
    using StorageItem = Externals.Datasets.Storage.StorageItem;
    using StorageManager = Externals.Datasets.Storage.StorageManager;


    /// <summary>
    /// Helper class used to preview files and to open storage items.
    /// </summary>
    public class QuickLookHelper : NORSANEX.Singleton<QuickLookHelper>
    {
        // *********************************************************************
        // Observer and notification methods
        // *********************************************************************

        private GenericObserver _OperationObserver = null;

        /// <summary>
        /// Called from the constructor. The same notification names and handler are removed in
        /// _UnsubscribeToOperationNotifications, so change the two lists together.
        /// </summary>
        private void _SubscribeToOperationNotifications()
        {
            // we need to register to notifications
            _OperationObserver = new GenericObserver(
                _HandleOperationNotification,
                new string[]{
               Operation.NotificationOperationEnded,
             }
            );

            // Watch points are added when a monitored open ends. They raise this event with the
            // OpenOperationInfo as context.
            NORSANEX.FS.Monitor.DefaultInstance.OnFileChanged += new NORSANEX.FS.MonitorFileChangedEventHandler(_OnFileChanged);
        }

        private void _UnsubscribeToOperationNotifications()
        {
            // remove all observed notifications
            _OperationObserver.Remove(new string[] {
               Operation.NotificationOperationEnded,
             }
            );

            // A new delegate removes the earlier one because delegates to the same method on the
            // same target compare equal.
            NORSANEX.FS.Monitor.DefaultInstance.OnFileChanged -= new NORSANEX.FS.MonitorFileChangedEventHandler(_OnFileChanged);
        }

        /// <summary>
        /// Called when the system notifies a file has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _OnFileChanged(object sender, NORSANEX.FS.MonitorEventArgs e)
        {
            // File didn't exist. Ignore
            if (!File.Exists(e.FilePath)) return;

            // We only care about files (we don't care about folder and others)
            if (NORSANEX.Singleton<NORSANEX.FS.FileType>.Instance.FileConformsToType(e.FilePath, NORSANEX.FS.FileType.Type.Folder)) return;
            // Disk images, volumes and Diskaid items are skipped like folders, so only ordinary
            // edited files lead to the save prompt.
            if (NORSANEX.Singleton<NORSANEX.FS.FileType>.Instance.FileConformsToType(e.FilePath, NORSANEX.FS.FileType.Type.Dmg)) return;
            if (NORSANEX.Singleton<NORSANEX.FS.FileType>.Instance.FileConformsToType(e.FilePath, NORSANEX.FS.FileType.Type.Volume)) return;
            if (NORSANEX.Singleton<NORSANEX.FS.FileType>.Instance.FileConformsToType(e.FilePath, NORSANEX.FS.FileType.Type.Diskaid)) return;

            // Recover context (which is a operation info)
            var info = e.Context as OpenOperationInfo;
            // Only watch points added by this class carry an OpenOperationInfo. Any other context
            // is ignored.
            if (info == null) return;

            // Dispatcher.Invoke is synchronous, and the dialog is modal. The monitor's thread
            // waits here until the user answers.
            App.Current.Dispatcher.Invoke(
                new Action(() =>
               {
                   // We need to ask for confirmation before uploading to eventual remote storage system
                   var dialogBox = new DialogBoxWindow(
                       NORSANEX.Helpers.L10N.Localize("BrowserFileEditedAlertTitle"),
                       NORSANEX.Helpers.L10N.Localize("BrowserFileEditedAlertMessage", new Dictionary<string, string> { { "filename", Path.GetFileName(e.FilePath) } }),
                       DialogKind.Question,
                       DialogButtonsKind.YesNo,
                       App.DiskAidWindowController,
                       (result, checkboxValue) =>
                       {
                           // Any result but 1, including no result, leaves the stored item
                           // unchanged.
                           if (!result.HasValue || result.Value != 1) return;

                           // check at the very last moment
                           StorageItem node = StorageItem.StorageItemWithStringURL(e.FilePath as string);

                           // Save the new version
                           info.StorageManager.SaveLocalModificationASync(node, info.StorageItem);
                       },
                       null,
                       false
                   );

                   dialogBox.ShowDialog();
               })
            );
        }

        /// <summary>
        /// Respond to notification about operation execution.
        /// </summary>
        /// <param name="notification"></param>
        private void _HandleOperationNotification(Notification notification)
        {
            // Ensure notification is valid and operation is in Notice
            string notifName = notification.name();
            // The operation must convert from the user info before it is read below. Otherwise the
            // notification is logged and dropped.
            if (!notification.SetUserInfoKeyAs<Operation>(Operation.NotificationInfoKeyOperation))
            {
                Obbevik.Log("Cannot convert operation object for notification: " + notifName);
                return;
            }
            Operation operation = (notification.UserInfo)[Operation.NotificationInfoKeyOperation] as Operation;

            
            // Only ended open operations are handled. Other notification names and operation types
            // fall through.
            if (notifName == Operation.NotificationOperationEnded && operation.OperationType == Operation.Type.TypeOpen)
            {

                // An operation registered through ShowQuickLookPannelForOpenOperation is handled
                // here, even if it is also in _OpenOperationInfos.
                if (operation == _QuickLookOperation)
                {

                    // The callback is handed only an open that gave a file; one that gave none ends
                    // as the plain open does, with a warning.
                    if (_OnOpenOperationDidEnd != null && File.Exists(operation.DestinationFilenames.FirstOrDefault()))
                        _OnOpenOperationDidEnd(_QuickLookOperation);
                    else
                        try
                        {
                            // An empty DestinationFilenames throws here, and the catch below turns
                            // that into the warning.
                            string file = operation.DestinationFilenames[0] as string;
                            if (System.IO.File.Exists(file)) // this test shouldn't be necessary
                                Process.Start(file);
                            else
                                Mac.Warning("Cannot start process (open file)... File does not exist");
                        }
                        catch
                        {
                            Mac.Warning("Cannot start process (open file)...");
                        }

                    // Both fields are cleared after one ending, so a registration covers a single
                    // operation.
                    _QuickLookOperation = null;
                    _OnOpenOperationDidEnd = null;

                }
                else
                { // operation is in the stored Info

                    // Only opens started by OpenStorageItem are handled. Other ended opens are
                    // ignored.
                    if (_OpenOperationInfos.ContainsKey(operation))
                    {
                        // Open the file
                        try
                        {
                            string file = operation.DestinationFilenames[0] as string;
                            if (System.IO.File.Exists(file))
                            {
                                Process.Start(file);

                                // The watch point is added only after the file was started. It
                                // carries the info as context so _OnFileChanged saves through the
                                // same storage manager and item.
                                if (_OpenOperationInfos[operation].MonitorChanges)
                                {
                                    // For remote operations, we monitor changes issue
                                    NORSANEX.FS.Monitor.DefaultInstance.AddWatchPoint(file, _OpenOperationInfos[operation] as object);
                                }
                            }
                            else
                            {
                                Mac.Warning("Cannot start process (open file)... File does not exist");
                            }
                                

                        }
                        catch
                        {
                            Mac.Warning("Cannot start process (open file)...");
                        }
                    }
                }
            }

        }

        // *********************************************************************
        // Constructors and destructors
        // *********************************************************************

        private QuickLookHelper() 
        {
            // Created before subscribing, since the notification handler reads it.
            _OpenOperationInfos = new Dictionary<Operation, OpenOperationInfo>();
            _SubscribeToOperationNotifications();
        }

        ~QuickLookHelper() 
        {
            _UnsubscribeToOperationNotifications();
        }

        // *********************************************************************
        // Public Methods
        // *********************************************************************

        /// <summary>
        /// Presents QuickLook Panel to preview single file specified
        /// by given path.
        /// </summary>
        public void ShowQuickLookPannelForPath(string path)
        {
            this.ShowQuickLookPannelForPaths(new List<string>() { path });
        }


        /// <summary>
        /// Presents the QuickLook Panel on the first file of the given array of paths (on the UI
        /// thread, as operations end on theirs).
        /// </summary>
        public void ShowQuickLookPannelForPaths(IList<string> paths)
        {
            // Only paths[0] is previewed, and an empty list throws. Invoke waits while the window
            // is created and shown on the UI thread. Show is not modal, so the wait is short.
            App.Current.Dispatcher.Invoke(new Action(() => new QuickLookPannelController(paths[0]).Show()));
        }

        private Operation _QuickLookOperation = null;
        private Action<Operation> _OnOpenOperationDidEnd = null;

        /// <summary>
        /// Only records the operation; nothing is shown until it ends. The callback then gets it if
        /// its first destination file exists. Otherwise the file is started with its default
        /// application. A second call before the first operation ends replaces the first
        /// registration.
        /// </summary>
        public void ShowQuickLookPannelForOpenOperation(Operation operation, Action<Operation> operationDidEndCallback = null)
        {
            _QuickLookOperation = operation;
            _OnOpenOperationDidEnd = operationDidEndCallback;
        }

        /// <summary>
        /// The file of the open operation handed to ShowQuickLookPannelForOpenOperation is offered,
        /// when it ends, to the system's "Open with" choice instead of its default application.
        /// </summary>
        public void ShowOpenWithForOpenOperation()
        {
            // Call after ShowQuickLookPannelForOpenOperation, because that method overwrites this
            // callback.
            _OnOpenOperationDidEnd = operation => Process.Start("rundll32.exe", "shell32.dll,OpenAs_RunDLL " + operation.DestinationFilenames[0]);
        }

        /// <summary>
        /// Open the specified storage item based on its Type (ftp file are open using default
        /// app, etc...). 
        /// </summary>
        /// <param name="item"></param>
        public void OpenStorageItem(StorageItem item, bool monitorChanges = false)
        {
            if (item == null) return;

            // Monitor changes only works with files of the device -> Let's ensure monitor changes
            // is false if the item is not a device file
            if (item.FSType != NORSANEX.StorageItem.FSType.FSTypeiOS) monitorChanges = false;

            // Retrieve storage manager
            var manager = StorageManager.StorageManagerForRootItem(item);
            // Without a manager no open is started and nothing is recorded.
            if (manager == null)
            {
                Mac.Warning("Cannot open storage item: cannot retrieve storage manager...");
                return;
            }

            var info = new OpenOperationInfo();
            info.StorageManager = manager;
            info.StorageItem = item;
            info.MonitorChanges = monitorChanges;

            // A null result, or a result that is not an Operation, leaves nothing to track.
            var operation = manager.OpenStorageItemASync(item) as Operation;
            if (operation == null) return;

            // Dictionary.Add throws if the same operation instance is already a key.
            _OpenOperationInfos.Add(operation, info);
        }


        private Dictionary<Operation, OpenOperationInfo> _OpenOperationInfos = null;
    }

    /// <summary>
    /// Helper class used to store the Storage item and managed related
    /// Some remote operation need the related StorageManager to perform the item autosave (when an Editor modification is detected)
    /// </summary>
    class OpenOperationInfo
    {
        // Storage Manager instance that has perform the open
        public StorageManager StorageManager { get; set; }
        // The storage item instance
        public StorageItem StorageItem { get; set; }
        // Monitor item and perform autoupdate related to the storage manager
        public bool MonitorChanges { get; set; }

        public OpenOperationInfo()
        {
            
        }
    }
}
