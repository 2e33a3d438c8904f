/*
 * Wraps one library storage item, builds items from paths, shortcuts or device URLs, loads the
 * item's children in the background and tracks the load state. A load starts through
 * PerformUpdateRequest or RefreshData, which hand off to a StorageItemUpdater that calls the
 * library's asynchronous child fetch. Results come back as update notifications.
 * _HandleStorageItemNotification filters them by sender, turns them into status changes and a
 * rebuilt Children list, and forwards them to StorageItemDelegate on the application dispatcher.
 * Callers and the notification handler share _UpdateStatus and _LastUpdateStatus, and each read or
 * write of them locks the instance. _LastUpdateStatus lets an abort or a failure fall back to the
 * last finished state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NORSANEX;
using NORSANEX.Notifications;
using Externals.Datasets.Shortcuts;
using Externals.Datasets.Storage;
using Debugging = NORSANEX.Debugging;

namespace Externals.Datasets.Storage
{
    /// <summary>
    /// Wraps a NORSANEX.StorageItem, keeps a cached child list in step with its background loads and
    /// passes load start, progress, end and failure on to StorageItemDelegate on the UI thread.
    /// </summary>
    public class StorageItem
    {
        /// <summary>
        /// Status is normally assigned as one whole value rather than combined, so moving to
        /// StatusUpdating drops StatusDataAvailable and StatusNeedsUpdate. Only the NeedsUpdate
        /// setter ORs in or clears a single bit. StatusNeedsUpdate is 16 (bit 4), so the three
        /// flags never overlap.
        /// </summary>
        [Flags]
        private enum UpdateStatus
        {
            StatusUninitialized = 0,
            StatusUpdating = 1 << 0,
            StatusDataAvailable = 1 << 1,
            StatusNeedsUpdate = 1 << 4,
        }
        
        private GenericObserver _StorageItemObserver;
        private StorageItemUpdater _StorageItemUpdater;

        // Hierarchy management
        public NORSANEX.StorageItem NORSANEXStorageItem { get; private set; }
        public StorageItem Parent { get; set; }
        /// <summary>
        /// Backing list for Children; because it is public, reads and writes made through it skip
        /// the lock that the property takes.
        /// </summary>
        public List<StorageItem> _Children;
        /// <summary>
        /// The lock covers only swapping the reference. UpdateRequestDidEnd replaces the whole list
        /// rather than editing it, so a reader holding the old list keeps a complete snapshot,
        /// while RemoveChild edits the current list in place.
        /// </summary>
        public List<StorageItem> Children
        {
            get
            {
                lock (this)
                {
                    return _Children;
                }
            }
            private set
            {
                lock (this)
                {
                    _Children = value;
                }
            }
        }
        

        //Update management
        private UpdateStatus _UpdateStatus
        {
            get
            {
                lock (this)
                {
                    return __UpdateStatus;
                }
            }
            set
            {
                lock (this)
                {
                    __UpdateStatus = value;
                }
            }
        }
        private UpdateStatus _LastUpdateStatus
        {
            get
            {
                lock (this)
                {
                    return __LastUpdateStatus;
                }
            }
            set
            {
                lock (this)
                {
                    __LastUpdateStatus = value;
                }
            }
        }
        
        private UpdateStatus __UpdateStatus;
        /// <summary>
        /// Starts as StatusNeedsUpdate, so an abort or failure before any finished load leaves the
        /// item marked as needing an update. It becomes StatusDataAvailable when a load ends and is
        /// never set back.
        /// </summary>
        private UpdateStatus __LastUpdateStatus = UpdateStatus.StatusNeedsUpdate;
        /// <summary>
        /// Null unless StorageItemWithShortcut sets it; when set, it overrides the library's
        /// IsDirectory answer.
        /// </summary>
        private bool? _IsDirectory;
        
        /// <summary>
        /// Its callbacks run synchronously on the application dispatcher; when it is null,
        /// notifications only change state.
        /// </summary>
        public IStorageItemDelegate StorageItemDelegate { get; set; }

        #region Class methods
        
        // Init
        public static StorageItem StorageItemWithNORSANEXStorageItem(NORSANEX.StorageItem storageItem) { return new StorageItem(storageItem); }
        /// <summary>
        /// Marks the item as a directory up front, so IsDirectory is true without asking the
        /// library.
        /// </summary>
        public static StorageItem StorageItemWithShortcut(Externals.Datasets.Shortcuts.Shortcut shortcut) { var item = StorageItemWithStringURL(shortcut.Url); item._IsDirectory = true; return item; }
        public static StorageItem StorageItemWithStringURL(string url)
        {
            // Only strings longer than two characters are treated as UNC here; a bare double
            // backslash takes the other branch.
            if (url.Length > 2 && url.Substring(0, 2) == "\\\\")
            {
                var s = new Uri(url).AbsoluteUri;
                url = Uri.UnescapeDataString(s).Replace("file://", "unc:///");
            }
            else
            {
                var s = new Uri(url).AbsoluteUri;
                url = Uri.UnescapeDataString(s);
            }
            return new StorageItem(new NORSANEX.StorageItem(url));
        }
        /// <summary>
        /// The device factories differ only in the user name, the password constant and the
        /// optional path they place around the device udid. Each builds a mobile-scheme URL and
        /// passes it through StorageItemWithStringURL.
        /// </summary>
        public static StorageItem StorageItemForFileAppOnDevice(Device device) { return StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS + ":" + NORSANEXToolKit.PASSWORD_FILEAPP + "@" + device.udid()); }
        public static StorageItem StorageItemForFileAppDocumentsOnDevice(Device device)
        {
            // With the config flag off, the Documents variant returns the app root item, with no
            // /Documents suffix.
            if (Config.getInstance().rootPathForiOSApps() == false)
                return StorageItemForFileAppOnDevice(device);
            return StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS + ":" + NORSANEXToolKit.PASSWORD_FILEAPP + "@" + device.udid() + "/Documents");
        }
        public static StorageItem StorageItemForFileAppProOnDevice(Device device) { return StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS + ":" + NORSANEXToolKit.PASSWORD_FILEAPP_PRO + "@" + device.udid()); }
        public static StorageItem StorageItemForFileAppProDocumentsOnDevice(Device device)
        {
            if (Config.getInstance().rootPathForiOSApps() == false)
                return StorageItemForFileAppProOnDevice(device);
            return StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS + ":" + NORSANEXToolKit.PASSWORD_FILEAPP_PRO + "@" + device.udid() + "/Documents");
        }
        public static StorageItem StorageItemForPhotoDataSyncOnDevice(Device device) { return StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_MEDIA + ":" + NORSANEXToolKit.PASSWORD_PHOTOS + "@" + device.udid()); }
        /// <summary>
        /// This URL carries only the user name, with no password segment.
        /// </summary>
        public static StorageItem StorageItemForAppsOnDevice(Device device) { return StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS + "@" + device.udid()); }
        /// <summary>
        /// The update method given to the updater is the library item's getChildrenASync, so every
        /// refresh asks the library to reload children in the background. Each wrapper subscribes
        /// here, including those built by Parents, and the handler compares each notification's
        /// sender with its own item.
        /// </summary>
        private StorageItem(NORSANEX.StorageItem storageItem)
        {
            NORSANEXStorageItem     = storageItem;
            _StorageItemUpdater = new StorageItemUpdater(storageItem, storageItem.getChildrenASync);
            Children            = new List<StorageItem>();
            // A new item starts as needing an update, so its first PerformUpdateRequest loads it.
            _UpdateStatus       = UpdateStatus.StatusNeedsUpdate;

            _SubscribeToStorageItemNotifications();
        }
        /// <summary>
        /// Removes the notification observer when the wrapper is finalized.
        /// </summary>
        ~StorageItem()
        {
            _UnsubscribeToStorageItemNotifications();
        }

        /// <summary>
        /// Each call wraps the library's ancestor list in new StorageItem objects. These are not
        /// the instances reached through Parent or Root; they have no Parent link and start with
        /// NeedsUpdate set.
        /// </summary>
        public List<StorageItem> Parents
        {
            get
            {
                var parents = new List<StorageItem>();
                foreach (NORSANEX.StorageItem parent in NORSANEXStorageItem.parents().ToList())
                {
                    parents.Add(new StorageItem(parent));
                }
                return parents;
            }
        }

        //---------- Hierarchy management ----------
        public void RemoveChild(StorageItem child)
        {
            child.Parent = null;
            Children.Remove(child);
        }
        /// <summary>
        /// Walks backwards so that Children itself can be passed in: removing the last element
        /// keeps the lower indices valid. With three children, i runs 2, 1, 0.
        /// </summary>
        public void RemoveChildren(List<StorageItem> children)
        {
            int i = children.Count;
            while (i-- > 0)
            {
                RemoveChild(children[i]);
            }
        }
        /// <summary>
        /// Linear search by Udid under the instance lock; returns null when no child matches.
        /// UpdateRequestDidEnd calls it while already holding the same lock, which works because
        /// Monitor locks are re-entrant.
        /// </summary>
        public StorageItem ChildWithUDID(String udid)
        {
            lock (this)
            {
                foreach (StorageItem item in Children)
                {
                    if (item.Udid.CompareTo(udid) == 0)
                        return item;
                }
                return null;
            }
        }
        public bool DataAvailable
        {
            get { return _UpdateStatus.HasFlag(UpdateStatus.StatusDataAvailable); }
        }
        public bool IsUpdating
        {
            get { return _UpdateStatus.HasFlag(UpdateStatus.StatusUpdating); }
        }
        public bool NeedsUpdate
        {
            get { return _UpdateStatus.HasFlag(UpdateStatus.StatusNeedsUpdate); }
            set
            {
                // While a load runs the flag cannot change, so a request made mid-load is dropped
                // rather than queued.
                if (_UpdateStatus.HasFlag(UpdateStatus.StatusUpdating))
                {
                    return;
                }
                if (value)
                {
                    _UpdateStatus |= UpdateStatus.StatusNeedsUpdate;
                }
                else
                {
                    _UpdateStatus &= ~UpdateStatus.StatusNeedsUpdate;
                }
            }
        }
        /// <summary>
        /// Follows Parent links up to an item with no Parent. Items from the static factories or
        /// from Parents have none and are their own root.
        /// </summary>
        public StorageItem Root
        {
            get
            {
                StorageItem current = this;
                while (true)
                {
                    if (current.Parent == null)
                    {
                        break;
                    }
                    current = current.Parent;
                }
                return current;
            }
        }
        
        //---------- Update management
        public void PerformUpdateRequest()
        {
            lock (this)
            {
                // Refreshes only when StatusNeedsUpdate is set. An item that is DataAvailable or
                // Updating is left alone, so NeedsUpdate must be true for this call to reload.
                if (_UpdateStatus.HasFlag(UpdateStatus.StatusNeedsUpdate))
                {
                    RefreshData();
                }
            }
        }
        public void AbortUpdateRequest()
        {
            lock (this)
            {
                _StorageItemUpdater.AbortUpdateRequest();
                // Goes back to the state of the last finished load, DataAvailable, or
                // NeedsUpdate before any.
                _UpdateStatus = _LastUpdateStatus;
            }
        }
        /// <summary>
        /// Chooses a full or a partial reload from the StorageManager found for this item's Root.
        /// With no external cache, or with one that needs an update, the updater clears the library
        /// item's data first; otherwise it reloads without clearing. In both cases the status
        /// becomes StatusUpdating alone, which drops NeedsUpdate and DataAvailable until the load
        /// ends or fails.
        /// </summary>
        public void RefreshData()
        {
            var manager = StorageManager.StorageManagerForRootItem(Root);
            if (!manager.HasExternalCache || manager.ExternalCacheNeedsUpdate)
            {
                _UpdateStatus = UpdateStatus.StatusUpdating;
                _StorageItemUpdater.RefreshData();
            }
            else
            {
                _UpdateStatus = UpdateStatus.StatusUpdating;
                _StorageItemUpdater.RefreshData(false);
            }
        }
        private void _SubscribeToStorageItemNotifications()
        {
            // The observer calls _HandleStorageItemNotification for the library's storage item
            // update notification name, and the handler itself checks the sender.
            _StorageItemObserver = new GenericObserver(_HandleStorageItemNotification, NORSANEX.StorageItem.NotificationStorageItemUpdate);
        }
        private void _UnsubscribeToStorageItemNotifications()
        {
            if (_StorageItemObserver != null)
            {
                _StorageItemObserver.Remove(NORSANEX.StorageItem.NotificationStorageItemUpdate);
                _StorageItemObserver = null;
            }
        }
        /// <summary>
        /// Ignores notifications whose sender is not this wrapper's library item. For its own item
        /// it copies status, error and message from infos() into UserInfo. It then either handles a
        /// failure or moves through the started, in-progress and ended states, calling the matching
        /// delegate method each time.
        /// </summary>
        private void _HandleStorageItemNotification(Notification notification)
        {
            var app = Application.Current;
            if (_StorageItemUpdater.Item() == notification.sender())
            {
                var infos = notification.infos();
                var userInfo = notification.UserInfo;
                ErrorObject error;
                DatasetManager.NotificationStatus status;
                if (infos != null)
                {
                    // try to convert what we know in the NotificationInfoKeyStatus into an int value then into a DatasetManager.NotificationStatus type
                    userInfo[DatasetManager.NotificationInfoKeyStatus] = infos[DatasetManager.NotificationInfoKeyStatus].convertToType<NumberObject>().int32Value();
                    // The cast relies on the int stored in UserInfo just above. A value outside
                    // DatasetManager.NotificationStatus falls through to the final warning branch.
                    status = (DatasetManager.NotificationStatus)userInfo[DatasetManager.NotificationInfoKeyStatus];

                    error = infos[ErrorObject.NotificationInfoKeyError].convertToType<ErrorObject>();
                    userInfo[ErrorObject.NotificationInfoKeyError] = error;
                    userInfo[DatasetManager.NotificationInfoKeyMessage] = infos[DatasetManager.NotificationInfoKeyMessage].convertToType<StringObject>().value();

                    ConvertDatasetSpecificCPPUserInfo(userInfo);
                }
                else
                {
                    // Without infos no status or error can be read, so the notification is dropped
                    // and the state does not change.
                    Debugging.Obbevik.Warning("notification.infos() is null !\nuserInfo should always contain at least 1 key (NORSANEX.ErrorObject.NotificationInfoKeyError)");
                    return;
                }
                // A failure goes back to the last finished state and ends handling here, whether
                // or not a delegate is set.
                if (error.failure())
                {
                    _UpdateStatus = _LastUpdateStatus;

                    Debugging.Obbevik.Log("Update failed: " + userInfo[DatasetManager.NotificationInfoKeyMessage] + "\nError: " + error.message());
                    if (StorageItemDelegate != null)
                    {
                        // Dispatcher.Invoke is synchronous: the handler waits on this thread until
                        // the delegate's callback has run on the UI thread.
                        app.Dispatcher.Invoke(new Action(() =>
                        {
                            StorageItemDelegate.StorageItemUpdateDidFailWithError(this, error, notification);
                        }));
                    }
                    return;
                }

                if (status == DatasetManager.NotificationStatus.NotificationStatusDataUpdateStarted)
                {
                    Debugging.Obbevik.Log("Update Started: " + userInfo[DatasetManager.NotificationInfoKeyMessage]);
                    // Start and progress both just hold StatusUpdating; only the ended status
                    // changes Children.
                    UpdateRequestDidStart(notification);
                    if (StorageItemDelegate != null)
                    {
                        app.Dispatcher.Invoke(new Action(() =>
                        {
                            StorageItemDelegate.StorageItemUpdateDidStart(this, notification);
                        }));
                    }
                }
                else if (status == DatasetManager.NotificationStatus.NotificationStatusDataUpdateInProgress)
                {
                    Debugging.Obbevik.Log("Update InProgress: " + userInfo[DatasetManager.NotificationInfoKeyMessage]);
                    UpdateRequestInProgress(notification);

                    if (StorageItemDelegate != null)
                    {
                        app.Dispatcher.Invoke(new Action(() =>
                        {
                            StorageItemDelegate.StorageItemUpdateInProgress(this, notification);
                        }));
                    }
                }
                else if (status == DatasetManager.NotificationStatus.NotificationStatusDataUpdateEnded)
                {
                    Debugging.Obbevik.Log("Update Ended: " + userInfo[DatasetManager.NotificationInfoKeyMessage]);
                    // Children is rebuilt before the status turns DataAvailable, so code that sees
                    // DataAvailable also finds the new list.
                    UpdateRequestDidEnd(notification);
                    _UpdateStatus = UpdateStatus.StatusDataAvailable;
                    // This recorded state is what later aborts and failures fall back to.
                    _LastUpdateStatus = UpdateStatus.StatusDataAvailable;

                    if (StorageItemDelegate != null)
                    {
                        app.Dispatcher.Invoke(new Action(() =>
                        {
                            StorageItemDelegate.StorageItemUpdateDidEnd(this, notification);
                        }));
                    }
                }
                else
                {
                    // Unknown status values are logged and otherwise ignored, with no state change
                    // and no delegate call.
                    Debugging.Obbevik.Warning("Received unmanaged status number {0} for notification named: {1}", (int)status, notification.name());
                }
            }
        }
        public void ConvertDatasetSpecificCPPUserInfo(Dictionary<String, Object> userInfo)
        {
        }

        //---------- Update requests
        public void UpdateRequestDidStart(Notification notification) { _UpdateStatus = UpdateStatus.StatusUpdating; }
        public void UpdateRequestInProgress(Notification notification) { _UpdateStatus = UpdateStatus.StatusUpdating; }
        /// <summary>
        /// Rebuilds Children from the library item's current children. When a child with the same
        /// Udid already exists, its wrapper is kept, so its delegate, status and loaded children
        /// survive the refresh. New children are wrapped and linked with Parent set to this item,
        /// and wrappers whose Udid no longer appears are left out. For example, old children A and
        /// B with library children B and C give [B (same object), new C].
        /// </summary>
        public void UpdateRequestDidEnd(Notification notification)
        {
            lock (this)
            {
                // Create new list
                List<StorageItem> newList = new List<StorageItem>();
                foreach (NORSANEX.StorageItem child in NORSANEXStorageItem.children())
                {
                    // If already excist, use this one
                    var item = ChildWithUDID(child.udid());
                    if (item != null)
                    {
                        newList.Add(item);
                        continue;
                    }

                    // Otherwise create new item
                    item = StorageItemWithNORSANEXStorageItem(child);
                    item.Parent = this;
                    newList.Add(item);
                }

                // Set children
                Children = newList;
            }
        }
        #endregion

        #region Properties
        #region Forwarding methods for NORSANEXStorageItem
        /// <summary>
        /// These forwarding getters read from the library item on each access; nothing is cached
        /// here.
        /// </summary>
        public string Udid { get { return NORSANEXStorageItem.Udid; } }
        public NORSANEX.StorageItem.ChildrenStyle ChildrenStyle { get { return NORSANEXStorageItem.StorageItemChildrenStyle; } }
        public NORSANEX.StorageItem.SpecialFolder SpecialFolder { get { return NORSANEXStorageItem.StorageItemSpecialFolder; } }
        public NORSANEX.StorageItem.FSType FSType { get { return NORSANEXStorageItem.StorageItemFSType; } }
        public NORSANEX.StorageItem.FSPartition FSPartition { get { return NORSANEXStorageItem.StorageItemFSPartition; } }
        public Device Device { get { return NORSANEXStorageItem.Device; } }
        public string AppBundleID { get { return NORSANEXStorageItem.AppBundleID; } }
        public string Path { get { return NORSANEXStorageItem.Path; } }
        public string RealPath { get { return NORSANEXStorageItem.RealPath; } }
        public string Name { get { return NORSANEXStorageItem.Name; } }
        public string Extension { get { return NORSANEXStorageItem.Extension; } }
        public string IconPath { get { return NORSANEXStorageItem.IconPath; } }
        public NORSANEX.StorageItem.Kind Kind { get { return NORSANEXStorageItem.StorageItemKind; } }
        public ulong Size { get { return NORSANEXStorageItem.Size; } }
        public ulong Blocks { get { return NORSANEXStorageItem.Blocks; } }
        public ulong Level { get { return NORSANEXStorageItem.Level; } }
        public System.DateTime ModificationDate { get { return NORSANEXStorageItem.ModificationTime; } }
        public long ModificationTimestamp { get { return NORSANEXStorageItem.ModificationTimestamp; } }
        public System.DateTime CreationDate { get { return NORSANEXStorageItem.CreationTime; } }
        public bool Readable { get { return NORSANEXStorageItem.Readable; } }
        public bool Writable { get { return NORSANEXStorageItem.Writable; } }
        public bool Editable { get { return NORSANEXStorageItem.Editable; } }
        public bool Exists { get { return NORSANEXStorageItem.Exists; } }
        /// <summary>
        /// The shortcut override wins when set; otherwise the library decides.
        /// </summary>
        public bool IsDirectory { get { return _IsDirectory ?? NORSANEXStorageItem.IsDirectory; } }
        public bool IsRegularFile { get { return NORSANEXStorageItem.IsRegularFile; } }
        public bool IsSymLink { get { return NORSANEXStorageItem.IsSymLink; } }
        public string Url { get { return NORSANEXStorageItem.Url; } }
        #endregion
        #endregion
    }
}
