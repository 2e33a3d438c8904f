/*
 * Wraps a native NORSANEX.StorageItem as a node in a parent and children tree, loads its children
 * asynchronously and tracks its load state as flags. Each instance subscribes to the native
 * storage item update notification when constructed, unsubscribes in its finalizer, and ignores
 * notifications whose sender is not its updater's item. RefreshData starts the native asynchronous
 * children fetch. Later Started, InProgress and Ended notifications update _UpdateStatus; on
 * Ended, Children is rebuilt and existing wrappers with matching UDIDs are reused. Factory methods
 * build items from native objects, path or UNC strings, or mobile URLs for a device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NORSANEX;
using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Wrapper for NORSANEXToolKit's NORSANEX.StorageItem
    /// </summary>
    public class StorageItem
    {
        #region Properties
        /// <summary>
        /// Reference to the native DDN·A StorageItem
        /// </summary>
        public NORSANEX.StorageItem NORSANEXStorageItem { get; private set; }
        /// <summary>
        /// Set on new children by UpdateRequestDidEnd and cleared by RemoveChild; Root follows this
        /// chain.
        /// </summary>
        public StorageItem Parent { get; set; }
        /// <summary>
        /// UpdateRequestDidEnd replaces the whole list, so a reference to an older list does not
        /// see later children.
        /// </summary>
        public List<StorageItem> Children { get; private set; }
        public IStorageItemDelegate StorageItemDelegate { get; set; }
        /// <summary>
        /// The values are separate bits, but most assignments replace the whole value with one
        /// flag. Only the NeedsUpdate setter adds or clears a single bit.
        /// </summary>
        [Flags]
        enum UpdateStatus
        {
            StatusUninitialized = 0,
            StatusUpdating      = 1 << 0,
            StatusDataAvailable = 1 << 1,
            StatusNeedsUpdate   = 1 << 4
        };
        /// <summary>
        /// Built with the native getChildrenASync as its update action, so a refresh loads children
        /// asynchronously.
        /// </summary>
        private StorageItemUpdater _StorageItemUpdater;
        private Notifications.GenericObserver _StorageItemObserver;
        /// <summary>
        /// Each item has its own observer, so every item receives every update notification and
        /// filters by sender in the handler.
        /// </summary>
        private void _SubscribeToStorageItemNotifications()
        {
            _StorageItemObserver = new Notifications.GenericObserver(_HandleStorageItemNotification, new String[] { NORSANEX.StorageItem.NotificationStorageItemUpdate });
        }
        private void _UnsubscribeToStorageItemNotifications()
        {
            // The null check makes a second call do nothing.
            if (_StorageItemObserver != null)
            {
                _StorageItemObserver.Remove(new String[] { NORSANEX.StorageItem.NotificationStorageItemUpdate });
                _StorageItemObserver = null;
            }
        }
        private UpdateStatus _UpdateStatus;
        /// <summary>
        /// Starts as StatusNeedsUpdate, so a failure or abort before any completed update leaves
        /// the item needing an update.
        /// </summary>
        private UpdateStatus _LastUpdateStatus = UpdateStatus.StatusNeedsUpdate;
        #endregion

        #region Methods
        public static StorageItem StorageItemWithNORSANEXStorageItem(NORSANEX.StorageItem storageItem)
        {
            return new StorageItem(storageItem);
        }

        public static StorageItem StorageItemWithStringURL(String url)
        {            
            // We need an exceptional case because System.Uri replaces \\ by /
            // when it builds an unc:// url and the file:// prefix remains for 
            // iPhones located in local networks.
            String unc_uri;
            if(url.Length > 2 && url.Substring(0,2) == "\\\\")
                // ugly workaround to handle Windows computer's names containing spaces (because System.Uri can't handle that)
                unc_uri = Uri.UnescapeDataString(new Uri(url).AbsoluteUri).Replace("file://", "unc:///");
            else
                unc_uri = Uri.UnescapeDataString(new Uri(url).AbsoluteUri);
            return new StorageItem(new NORSANEX.StorageItem(unc_uri));
        }

        public static StorageItem StorageItemForFileAppOnDevice(NORSANEX.Device device)
        {
            return StorageItem.StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS +
                                                          ":" + NORSANEXToolKit.PASSWORD_FILEAPP + "@" + device.udid());
        }
        
        public static StorageItem StorageItemForFileAppProOnDevice(NORSANEX.Device device)
        {
            return StorageItem.StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS +
                                                          ":" + NORSANEXToolKit.PASSWORD_FILEAPP_PRO + "@" + device.udid());
        }

        public static StorageItem StorageItemForPhotoDataSyncOnDevice(NORSANEX.Device device)
        {
            return StorageItem.StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_MEDIA +
                                                          ":" + NORSANEXToolKit.PASSWORD_PHOTOS + "@" + device.udid());
        }

        public static StorageItem StorageItemForAppsOnDevice(NORSANEX.Device device)
        {
            return StorageItem.StorageItemWithStringURL(NORSANEXToolKit.SCHEME_MOBILE + "://" + NORSANEXToolKit.USERNAME_APPS +
                                                          "@" + device.udid());
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Use StorageItem.StorageItemWithNORSANEXStorageItem(NORSANEX.StorageItem storageItem) normally,
        /// constructor override is reserved for internal use.
        /// </summary>
        /// <param name="storageItem"></param>
        private StorageItem(NORSANEX.StorageItem storageItem)
        {
            NORSANEXStorageItem = storageItem;
            _StorageItemUpdater = new StorageItemUpdater(storageItem, storageItem.getChildrenASync );
            Children = new List<StorageItem>();
            // Starting with StatusNeedsUpdate makes the first PerformUpdateRequest trigger a
            // refresh.
            _UpdateStatus = UpdateStatus.StatusNeedsUpdate;
            _SubscribeToStorageItemNotifications();
        }

        ~StorageItem()
        {
            // Unsubscribing happens only when the garbage collector finalizes the item; until then
            // it keeps receiving notifications.
            _UnsubscribeToStorageItemNotifications();
        }
        #endregion


        #region Public relation manipulation
        /// <summary>
        /// Each access builds new wrappers, one per native parent. They are not linked through
        /// Parent or Children, and each one subscribes to notifications.
        /// </summary>
        public List<StorageItem> Parents
        {
            get
            {
                List<StorageItem> parents = new List<StorageItem>();
                foreach (NORSANEX.StorageItem parent in NORSANEXStorageItem.parents().ToList())
                {
                    parents.Add(new StorageItem(parent));
                }
                return parents;
            }
        }

        public void RemoveChild(StorageItem child)
        {
            // Clearing Parent first makes the removed child its own Root.
            child.Parent = null;
            Children.Remove(child);
        }

        public void RemoveChildren(List<StorageItem> children)
        {   
            // Iterating from the last index down means that passing Children itself still works:
            // each removal only shortens the unvisited front of the list.
            int index = children.Count;
            while(index-- > 0)
                RemoveChild(children[index]);
        }

        public StorageItem ChildWithUDID(String udid)
        {
            // Uses the same lock as PerformUpdateRequest and AbortUpdateRequest. The linear search
            // returns the first culture-sensitive UDID match, or null.
            lock (this)
            {
                foreach (StorageItem child in Children)
                    if (child.Udid.CompareTo(udid) == 0)
                        return child;
            }
            return null;
        }
        #endregion

        #region Accessors
        public Boolean DataAvailable
        { get { return _UpdateStatus.HasFlag(UpdateStatus.StatusDataAvailable); } }
        public Boolean IsUpdating { get { return _UpdateStatus.HasFlag(UpdateStatus.StatusUpdating); } }
        public Boolean NeedsUpdate
        {
            get
            {
                return _UpdateStatus.HasFlag(UpdateStatus.StatusNeedsUpdate);
            }
            set
            {
                // Ignored while updating, so the update's own final status cannot be overridden
                // partway through.
                if (_UpdateStatus.HasFlag(UpdateStatus.StatusUpdating))
                    return;
                if(value)
                    _UpdateStatus |= UpdateStatus.StatusNeedsUpdate;
                else
                    _UpdateStatus &= ~UpdateStatus.StatusNeedsUpdate;
            }
        }

        public StorageItem Root
        {
            get
            {
                // Follows Parent links to the top; StorageManager uses this root to find the
                // manager for the tree.
                StorageItem root = this;
                while (root.Parent != null)
                    root = root.Parent;
                return root;
            }
        }
        #endregion

        #region Update handling
        public void PerformUpdateRequest()
        {
            lock(this)
            {
                // After an ended update the status is only StatusDataAvailable, so later calls do
                // nothing until NeedsUpdate is set to true again.
                if (_UpdateStatus.HasFlag(UpdateStatus.StatusNeedsUpdate))
                    RefreshData();
            }
        }

        public void AbortUpdateRequest()
        {
            lock (this)
            {
                _StorageItemUpdater.AbortUpdateRequest();
                // Restores the status saved at the last completed update; before any completion
                // that is the initial value, StatusNeedsUpdate.
                _UpdateStatus = _LastUpdateStatus;
            }
        }

        public void RefreshData()
        {
            // The updater receives true when the root's storage manager has no external cache or
            // its cache needs an update, and false otherwise. Both branches first replace every
            // flag, including StatusNeedsUpdate, with StatusUpdating.
            StorageManager storageManager = StorageManager.StorageManagerForRootItem(this.Root);
            if (!storageManager.HasExternalCache || storageManager.ExternalCacheNeedsUpdate)
            {
                _UpdateStatus = UpdateStatus.StatusUpdating;
                _StorageItemUpdater.RefreshData(true);
            }
            else
            {
                _UpdateStatus = UpdateStatus.StatusUpdating;
                _StorageItemUpdater.RefreshData(false);
            }
        }


        public void ConvertDatasetSpecificCPPUserInfo(Dictionary<String, object> userInfo)
        {
            // nothing special to do here actually
        }

        public void UpdateRequestDidStart(Notification notification)
        {
            _UpdateStatus = UpdateStatus.StatusUpdating;
        }

        public void UpdateRequestInProgress(Notification notification)
        {
            _UpdateStatus = UpdateStatus.StatusUpdating;
        }

        /// <summary>
        /// Wrappers are matched by UDID, so an existing child keeps its own Children, delegate and
        /// status. Native children with no match get new wrappers whose Parent is this item.
        /// Wrappers missing from the native list are left out, and their Parent field is not
        /// changed.
        /// </summary>
        public void UpdateRequestDidEnd(Notification notification)
        {
            List<StorageItem> new_children_list = new List<StorageItem>();

            foreach (NORSANEX.StorageItem norsanex_child in NORSANEXStorageItem.children())
            {
                StorageItem child = this.ChildWithUDID(norsanex_child.udid());
                if (child != null)
                {
                    new_children_list.Add(child);
                }
                else
                {
                    child = StorageItemWithNORSANEXStorageItem(norsanex_child);
                    child.Parent = this;
                    new_children_list.Add(child);
                }
            }

            Children = new_children_list;
            // Replacing the value with StatusDataAvailable also clears StatusNeedsUpdate.
            _UpdateStatus = UpdateStatus.StatusDataAvailable;
        }
        private void _HandleStorageItemNotification(NORSANEX.Notification notification)
        {
            App current_app = Application.Current as App;

            //Ignore notifications from another client than current one
            if (_StorageItemUpdater.Item() != notification.sender())
                return;

            String_Object_Map notification_infos = notification.infos();
            Dictionary<String, object> user_info;
            NORSANEX.DatasetManager.NotificationStatus status;
            ErrorObject error;
            if (notification_infos != null)
            {
                user_info = notification.UserInfo;
                String key = NORSANEX.DatasetManager.NotificationInfoKeyStatus;
                // The status, error and message keys are converted into UserInfo without a
                // presence check.
                user_info[key] = (int)notification_infos[key].convertToType<NumberObject>().int32Value();
                status = (NORSANEX.DatasetManager.NotificationStatus)user_info[key];
                key = NORSANEX.ErrorObject.NotificationInfoKeyError;
                error = notification_infos[key].convertToType<ErrorObject>();
                user_info[key] = error;
                key = NORSANEX.DatasetManager.NotificationInfoKeyMessage;
                user_info[key] = notification_infos[key].convertToType<StringObject>().value();

                ConvertDatasetSpecificCPPUserInfo(user_info);
            }
            else
            {
                NORSANEX.Debugging.Obbevik.Warning("notification.infos() is null !\nuserInfo should always contain at least 1 key (NORSANEX.ErrorObject.NotificationInfoKeyError)");
                // Returning here leaves _UpdateStatus unchanged, so an item that is updating stays
                // marked as updating.
                return;
            }

            // On failure only the failure is reported, to the delegate if there is one.
            if (error.failure())
            {
                // Restores the status saved at the last completed update, as AbortUpdateRequest
                // does.
                _UpdateStatus = _LastUpdateStatus;
                NORSANEX.Debugging.Obbevik.Log("Update failed: " + user_info[NORSANEX.DatasetManager.NotificationInfoKeyMessage] + "\nError: " + error.message());
                if (StorageItemDelegate != null)
                {
                    // Dispatcher.Invoke runs the callback on the UI thread and blocks until it
                    // returns.
                    current_app.Dispatcher.Invoke(new Action(() => { StorageItemDelegate.StorageItemUpdateDidFailWithError(this, error, notification); }));
                }
                return;
            }

            if (status == NORSANEX.DatasetManager.NotificationStatus.StatusUpdateStarted)
            {
                NORSANEX.Debugging.Obbevik.Log("Update Started: " + user_info[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                UpdateRequestDidStart(notification);
                if (this.StorageItemDelegate != null)
                    current_app.Dispatcher.Invoke(new Action(() => { StorageItemDelegate.StorageItemUpdateDidStart(this, notification); }));
            }
            else if (status == NORSANEX.DatasetManager.NotificationStatus.StatusUpdateInProgress)
            {
                NORSANEX.Debugging.Obbevik.Log("Update InProgress: " + user_info[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                this.UpdateRequestInProgress(notification);
                if (this.StorageItemDelegate != null)
                    current_app.Dispatcher.Invoke(new Action(() => { StorageItemDelegate.StorageItemUpdateInProgress(this, notification); }));
            }
            else if (status == NORSANEX.DatasetManager.NotificationStatus.StatusUpdateEnded)
            {
                NORSANEX.Debugging.Obbevik.Log("Update Ended: " + user_info[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                // The status is set before UpdateRequestDidEnd, and _LastUpdateStatus records it
                // for later rollbacks.
                _UpdateStatus = UpdateStatus.StatusDataAvailable;
                _LastUpdateStatus = UpdateStatus.StatusDataAvailable;
                UpdateRequestDidEnd(notification);
                if (this.StorageItemDelegate != null)
                    current_app.Dispatcher.Invoke(new Action(() => { StorageItemDelegate.StorageItemUpdateDidEnd(this, notification); }));
            }
            else
                NORSANEX.Debugging.Obbevik.Warning("Received unmanaged status number {0} for notification named: {1}", (int)status, notification.name());
        }
        #endregion
        #region NORSANEXToolKit forwarding
        /// <summary>
        /// These properties read the native object on every access; none of them is cached.
        /// </summary>
        public string Udid {get{ return NORSANEXStorageItem.Udid; }}
        public NORSANEX.StorageItem.ChildrenStyle ChildrenStyle { get { return NORSANEXStorageItem.StorageItemChildrenStyle; } }
        public NORSANEX.StorageItem.SpecialFolder SpecialFolder { get { return NORSANEXStorageItem.StorageItemSpecialFolder; } }
        public NORSANEX.StorageItem.FSType FSType { get { return NORSANEXStorageItem.StorageItemFSType; } }
        public NORSANEX.StorageItem.FSPartition FSPartition { get { return NORSANEXStorageItem.StorageItemFSPartition; } }
        public NORSANEX.Device Device { get { return NORSANEXStorageItem.Device; } }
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
        public DateTime ModificationDate { get { return NORSANEXStorageItem.ModificationTime; } }
        public long ModificationTimestamp { get { return NORSANEXStorageItem.ModificationTimestamp; } }
        public DateTime CreationDate { get { return NORSANEXStorageItem.CreationTime; } }
        public Boolean Readable {get{ return NORSANEXStorageItem.Readable; }}
        public Boolean Writable { get { return NORSANEXStorageItem.Writable; } }
        public Boolean Editable { get { return NORSANEXStorageItem.Editable; } }
        public Boolean Exists { get { return NORSANEXStorageItem.Exists; } }
        public Boolean IsDirectory { get { return NORSANEXStorageItem.IsDirectory; } }
        public Boolean IsRegularFile { get { return NORSANEXStorageItem.IsRegularFile; } }
        public Boolean IsSymLink { get { return NORSANEXStorageItem.IsSymLink; } }
        public String Url { get { return NORSANEXStorageItem.Url; } }
        #endregion
    }
}
