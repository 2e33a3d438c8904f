/*
 * Turns a native NORSANEX dataset manager's update notifications into an update status and
 * callbacks for the application. A subclass passes a DatasetUpdater to InitWithDatasetUpdater and
 * subscribes with SetUpdateNotificationName(s). PerformUpdateRequest and RefreshContentData set
 * the status to Updating and hand the work to the updater. Each incoming notification is kept only
 * if its sender is the updater's native manager. Its infos are converted into the notification's
 * UserInfo dictionary, then the virtual hooks run, followed by the IDatasetManagerDelegate on the
 * application dispatcher. CurrentUpdateStatus returns to _LastUpdateStatus on failure or abort,
 * and only an ended update moves _LastUpdateStatus forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using NORSANEX;

namespace DiskAid.Datasets.BaseClasses
{
    public abstract class DatasetManager : IDisposable
    {
        /// <summary>
        /// NeverDone is the zero value, so CurrentUpdateStatus and _LastUpdateStatus both start as
        /// NeverDone without being assigned.
        /// </summary>
        public enum UpdateStatus
        {
            NeverDone = 0,
            Updating,
            DataAvaiable
        }

        #region IDisposable implementation
        /// <summary>
        /// Runs only when called through an IDisposable reference. It drops the observer and clears
        /// the flag, so a later SetUpdateNotificationNames call can subscribe again.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (_DidSubscribeToToolkitNotifications)
            {
                _ToolKitNotificationObserver.RemoveAllNotifications();
                _ToolKitNotificationObserver = null;
                _DidSubscribeToToolkitNotifications = false;
            }
        }
        #endregion

        #region Notifications handling
        Notifications.GenericObserver _ToolKitNotificationObserver = null;
        /// <summary>
        /// Guards against a second observer, which would make the handler run twice per
        /// notification.
        /// </summary>
        Boolean _DidSubscribeToToolkitNotifications = false;
        protected DatasetUpdater _DatasetUpdater;
        /// <summary>
        /// The status restored on failure or abort. It starts as NeverDone and becomes DataAvaiable
        /// only after an ended update.
        /// </summary>
        private UpdateStatus _LastUpdateStatus;

        public void SetUpdateNotificationName(String name)
        {
            SetUpdateNotificationNames(new String[] { name });
        }

        /// <summary>
        /// Only the first call subscribes; later calls, even with different names, are ignored
        /// until Dispose resets the flag.
        /// </summary>
        public void SetUpdateNotificationNames(String[] names)
        {
            if (!_DidSubscribeToToolkitNotifications)
            {
                _ToolKitNotificationObserver = new Notifications.GenericObserver(
                    _HandleToolKitEndNotification, names);
                _DidSubscribeToToolkitNotifications = true;
            }
        }

        /// <summary>
        /// The argument is not used. Unlike PerformUpdateRequest, the updater clears the existing
        /// data before reloading.
        /// </summary>
        public void RefreshContentData(ExecutedRoutedEventArgs sender)
        {
            CurrentUpdateStatus = UpdateStatus.Updating;
            _DatasetUpdater.RefreshData();
        }
        #endregion

        #region Update handling
        /// <summary>
        /// Requires InitWithDatasetUpdater to have run, because the sender check dereferences
        /// _DatasetUpdater.
        /// </summary>
        private void _HandleToolKitEndNotification(NORSANEX.Notification notification)
        {
            // The App is needed for Dispatcher.Invoke, which runs delegate callbacks on the UI
            // thread and blocks this thread until they return.
            App app = Application.Current as App;

            //Ignore notifications from another dataset manager than current one
            if (_DatasetUpdater.NORSANEXDatasetManager != notification.sender())
                return;

            String_Object_Map notification_infos = notification.infos();
            Dictionary<String, Object> user_info;
            NORSANEX.DatasetManager.NotificationStatus status;
            ErrorObject error;
            if (notification_infos != null)
            {
                user_info = notification.UserInfo;
                String key = NORSANEX.DatasetManager.NotificationInfoKeyStatus;
                // The status arrives as a NumberObject. It is stored as a boxed int and then cast
                // to the native status enum. The error and message keys are read the same way,
                // without a presence check.
                user_info[key] = (int)notification_infos[key].convertToType<NumberObject>().int32Value();
                status = (NORSANEX.DatasetManager.NotificationStatus)user_info[key];
                key = NORSANEX.ErrorObject.NotificationInfoKeyError;
                error = notification_infos[key].convertToType<ErrorObject>();
                user_info[key] = error;
                key = NORSANEX.DatasetManager.NotificationInfoKeyMessage;
                user_info[key] = notification_infos[key].convertToType<StringObject>().value();
                // Progress percent is converted only for in-progress notifications. A missing or
                // null entry becomes 0.0 after a warning; otherwise its float64 value is stored.
                if (status == NORSANEX.DatasetManager.NotificationStatus.StatusUpdateInProgress)
                {
                    key = NORSANEX.DatasetManager.NotificationInfoKeyProgressPercent;
                    if (!notification_infos.ContainsKey(key) || notification_infos[key] == null)
                    {
                        NORSANEX.Debugging.Obbevik.Warning("Status is 'InProgress', but NotificationInfoKeyProgressPercent is null...\nSetting 0 for DatasetManagerNotificationInfoKeyProgressPercent");
                        user_info[key] = 0.0;
                    }
                    else
                    {
                        NumberObject pobj = notification_infos[key].convertToType<NumberObject>();
                        user_info[key] = pobj.float64Value();
                    }
                }
                // Runs after the common keys are converted, so subclasses can read them from
                // userInfo.
                ConvertDatasetSpecificToolKitUserInfo(user_info);
            }
            else
            {
                // Returning here leaves CurrentUpdateStatus unchanged, so a pending Updating
                // status stays in place.
                NORSANEX.Debugging.Obbevik.Warning("notification.infos() is null !\nuserInfo should always contain at least 1 key (NORSANEX.ErrorObject.NotificationInfoKeyError)");
                return;
            }

            // On failure the status rolls back to the last completed state, the failure is
            // reported to the delegate if there is one, and processing stops.
            if (error.failure())
            {
                this.CurrentUpdateStatus = _LastUpdateStatus;
                UpdateDidFailWithError(error);
                if (this.DatasetManagerDelegate != null)
                {
                    app.Dispatcher.Invoke(new Action(() =>
                    {   this.DatasetManagerDelegate.DatasetManagerUpdateDidFailWithError(this, error, notification);    }));
                }
                return;
            }

            // In each branch the local hook runs before the delegate is called.
            if (status == NORSANEX.DatasetManager.NotificationStatus.StatusUpdateStarted)
            {
                NORSANEX.Debugging.Obbevik.Log("Update Started: " + user_info[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                UpdateRequestDidStart(notification);
                if (this.DatasetManagerDelegate != null)
                    app.Dispatcher.Invoke(new Action(() =>
                    { this.DatasetManagerDelegate.DatasetManagerUpdateDidStart(this, notification); }));
            }
            else if (status == NORSANEX.DatasetManager.NotificationStatus.StatusUpdateInProgress)
            {
                NORSANEX.Debugging.Obbevik.Log("Update InProgress: " + user_info[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                UpdateRequestInProgress(notification);
                if (this.DatasetManagerDelegate != null)
                    app.Dispatcher.Invoke(new Action(() =>
                    { this.DatasetManagerDelegate.DatasetManagerUpdateInProgress(this, notification); }));
            }
            else if (status == NORSANEX.DatasetManager.NotificationStatus.StatusUpdateEnded)
            {
                NORSANEX.Debugging.Obbevik.Log("Update Ended: " + user_info[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                // Both statuses are set before UpdateRequestDidEnd, so the subclass and the
                // delegate already see DataAvaiable.
                this.CurrentUpdateStatus = UpdateStatus.DataAvaiable;
                _LastUpdateStatus = UpdateStatus.DataAvaiable;
                UpdateRequestDidEnd(notification);
                if (this.DatasetManagerDelegate != null)
                    app.Dispatcher.Invoke(new Action(() =>
                    { this.DatasetManagerDelegate.DatasetManagerUpdateDidEnd(this, notification); }));
            }
            else
                NORSANEX.Debugging.Obbevik.Warning("Received unmanaged status number {0} for notification named: {1}", (int)status, notification.name());

        }

        public void PerformUpdateRequest()
        {
            // Set before calling the updater, so that an ended notification delivered during the
            // call is not overwritten with Updating.
            CurrentUpdateStatus = UpdateStatus.Updating;
            _DatasetUpdater.PerformUpdateRequest();
        }

        public void AbortUpdateRequest()
        {
            // The native load is stopped first; the status then returns to the last completed
            // state (NeverDone if no update has ended yet).
            _DatasetUpdater.AbortUpdateRequest();
            CurrentUpdateStatus = _LastUpdateStatus;
        }

        public virtual void UpdateRequestDidStart(Notification notification)
        {
            //nothing implemented in base class.
        }

        public virtual void UpdateRequestInProgress(Notification notification)
        {
            //nothing implemented in base class.
        }

        /// <summary>
        /// The default only logs. An override replaces this logging and runs before the delegate's
        /// failure callback.
        /// </summary>
        public virtual void UpdateDidFailWithError(ErrorObject error)
        {
            NORSANEX.Debugging.Obbevik.Error("Error: Could not update the data...\nMessage: " + error.message());
        }

        /// <summary>
        /// Receives the notification's UserInfo with the status, error and message keys already
        /// converted, so only dataset-specific keys are left.
        /// </summary>
        public abstract void ConvertDatasetSpecificToolKitUserInfo(Dictionary<String, Object> userInfo);
        #endregion

        #region Public Properties
        public IDatasetManagerDelegate DatasetManagerDelegate { get; set; }
        public UpdateStatus CurrentUpdateStatus { get; protected set; }
        #endregion

        #region Initialization
        protected DatasetManager()
        {
            //nothing implemented in base class.
        }

        /// <summary>
        /// Must be called before any update, refresh or abort call, and before notifications
        /// arrive, since all of them use _DatasetUpdater.
        /// </summary>
        public void InitWithDatasetUpdater(DatasetUpdater datasetUpdater)
        {
            _DatasetUpdater = datasetUpdater;
        }
        #endregion

        #region Subclassing methods 
        /// <summary>
        /// Should be invoked after the update has finished. 
        /// This method will be invoked before IDatasetManagerDelegate.DatasetManagerUpdateDidEnd
        /// </summary>
        /// <param name="notification">See dataset specific consts for which status are in used</param>
        public abstract void UpdateRequestDidEnd(NORSANEX.Notification notification);
        #endregion

    }
}
