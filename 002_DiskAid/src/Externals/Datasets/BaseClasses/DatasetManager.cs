/*
 * Base for managers that mirror a toolkit dataset. A subclass supplies a DatasetUpdater and the
 * notification names to watch, then starts work with PerformUpdateRequest or RefreshContentData.
 * _HandleToolKitEndNotification ignores notifications from other toolkit managers. It copies
 * status, error, message and progress from the toolkit's info map into the notification's
 * UserInfo, lets the subclass convert extra keys, then routes by status to the matching override
 * and to the optional delegate. CurrentUpdateStatus goes to Updating when a request starts, to
 * DataAvaiable when one ends, and back to the last settled status on abort or failure.
 */
using System;
using System.Collections.Generic;
using NORSANEX;
using NORSANEX.Notifications;
using System.Windows;

namespace Externals.Datasets.BaseClasses
{
    public abstract class DatasetManager : IDisposable
    {
        public enum UpdateStatus
        {
            NeverDone,
            Updating,
            DataAvaiable
	    };

        public IDatasetManagerDelegate DatasetManagerDelegate { get; set; }
        public UpdateStatus CurrentUpdateStatus { get; protected set; }

		#region private ivars
        private GenericObserver _ToolKitNotificationObserver;
        private bool _DidSubscribeToToolkitNotifications = false;

        protected DatasetUpdater _DatasetUpdater;
        /// <summary>
        /// Last settled status, restored on abort or failure; only an Ended notification advances
        /// it.
        /// </summary>
        private UpdateStatus _LastUpdateStatus = UpdateStatus.NeverDone;
        #endregion


        /// <summary>
        /// Must run before any update call or notification, since those use _DatasetUpdater
        /// directly.
        /// </summary>
        public void InitWithDatasetUpdater(DatasetUpdater datasetUpdater)
        {
            _DatasetUpdater = datasetUpdater;
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IDisposable reference; it drops the
        /// observer's subscriptions.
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

        public void SetUpdateNotificationName(string name)
        {
            SetUpdateNotificationNames(new string[] { name });
        }

        public void SetUpdateNotificationNames(string[] names)
        {
            // Only the first call subscribes; later calls are ignored, whatever names they pass.
            if (!_DidSubscribeToToolkitNotifications)
            {
                _ToolKitNotificationObserver = new GenericObserver(_HandleToolKitEndNotification, names);
                _DidSubscribeToToolkitNotifications = true;
            }
        }

        public void PerformUpdateRequest()
        {
            CurrentUpdateStatus = UpdateStatus.Updating;
            _DatasetUpdater.PerformUpdateRequest();
        }

        public void AbortUpdateRequest()
        {
            _DatasetUpdater.AbortUpdateRequest();
            // Restores the last settled status rather than NeverDone, so data already loaded still
            // counts as available.
            CurrentUpdateStatus = _LastUpdateStatus;
        }

		public void RefreshContentData(System.Windows.Input.ExecutedRoutedEventArgs sender)
        {
            CurrentUpdateStatus = UpdateStatus.Updating;
            _DatasetUpdater.RefreshData();
        }

        private void _HandleToolKitEndNotification(Notification notification)
        {
            // Delegate calls below go through this application's Dispatcher.Invoke, which runs
            // them on the UI thread and waits for them.
            Application application = Application.Current;

            // Reference comparison with the toolkit manager this updater wraps, so one subclass
            // does not react to another dataset's notifications of the same name.
            if (_DatasetUpdater.NORSANEXDatasetManager != notification.sender())
            {
                // ### Different BackupManager...
                return;
            }

            String_Object_Map infos = notification.infos();
            Dictionary<string, object> userInfo;
            NORSANEX.DatasetManager.NotificationStatus notificationStatus;
            ErrorObject error;

            if (infos != null)
            {
                userInfo = notification.UserInfo;

                string key = NORSANEX.DatasetManager.NotificationInfoKeyStatus;
                // The status arrives as a toolkit NumberObject, is stored as an int, then cast to
                // the status enum.
                userInfo[key] = infos[key].convertToType<NumberObject>().int32Value();
                notificationStatus = (NORSANEX.DatasetManager.NotificationStatus)userInfo[key];

                key = ErrorObject.NotificationInfoKeyError;
                error = infos[key].convertToType<ErrorObject>();
                userInfo [key] = error;

                key = NORSANEX.DatasetManager.NotificationInfoKeyMessage;
                userInfo[key] = infos[key].convertToType<StringObject>().value();

                // Progress is read only for InProgress; a missing or null value is stored as 0.0,
                // so readers always find a double there.
                if (notificationStatus == NORSANEX.DatasetManager.NotificationStatus.NotificationStatusDataUpdateInProgress)
                {
                    key = NORSANEX.DatasetManager.NotificationInfoKeyProgressPercent;
                    if (!infos.ContainsKey(key) || infos[key] == null)
                    {
                        NORSANEX.Debugging.Obbevik.Log("Status is 'InProgress', but NotificationInfoKeyProgressPercent is null...\nSetting 0 for DatasetManagerNotificationInfoKeyProgressPercent");
                        userInfo[key] = (double)0;
                    }
                    else
                    {
                        NumberObject percent = infos[key].convertToType<NumberObject>();
                        userInfo[key] = percent.float64Value();
                    }
                }

                // Runs after the common keys are filled, so subclasses can read them and add their
                // own.
                ConvertDatasetSpecificToolKitUserInfo(userInfo);
            }
            else
            {
                NORSANEX.Debugging.Obbevik.Warning("notification.infos() is null !\nuserInfo should always contain at least 1 key (NORSANEX.ErrorObject.NotificationInfoKeyError)");
                return;
            }
            // A failure ends handling here, whether or not a delegate is set.
            if (error.failure())
            {
                // Restored before the overrides run, so UpdateDidFailWithError and the delegate
                // see the status from before the request.
                CurrentUpdateStatus = _LastUpdateStatus;
                UpdateDidFailWithError(error);
                if (DatasetManagerDelegate != null)
                {
                    application.Dispatcher.Invoke(new System.Action(delegate() { DatasetManagerDelegate.DatasetManagerUpdateDidFailWithError(this, error, notification); }));
                }
                return;
            }

            if (notificationStatus == NORSANEX.DatasetManager.NotificationStatus.NotificationStatusDataUpdateStarted)
            {
                NORSANEX.Debugging.Obbevik.Log("Update Started: " + userInfo[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                UpdateRequestDidStart(notification);
                if (DatasetManagerDelegate != null)
                    application.Dispatcher.Invoke(new System.Action(delegate() { DatasetManagerDelegate.DatasetManagerUpdateDidStart(this, notification); }));
            }
            else if (notificationStatus == NORSANEX.DatasetManager.NotificationStatus.NotificationStatusDataUpdateInProgress)
            {
                NORSANEX.Debugging.Obbevik.Log("Update InProgress: " + userInfo[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                UpdateRequestInProgress(notification);
                if (DatasetManagerDelegate != null)
                    application.Dispatcher.Invoke(new System.Action(delegate() { DatasetManagerDelegate.DatasetManagerUpdateInProgress(this, notification); }));
            }
            else if (notificationStatus == NORSANEX.DatasetManager.NotificationStatus.NotificationStatusDataUpdateEnded)
            {
                NORSANEX.Debugging.Obbevik.Log("Update Ended: " + userInfo[NORSANEX.DatasetManager.NotificationInfoKeyMessage]);
                // Both are set before UpdateRequestDidEnd, so the subclass's rebuild and the
                // delegate already see DataAvaiable.
                CurrentUpdateStatus = UpdateStatus.DataAvaiable;
                _LastUpdateStatus = UpdateStatus.DataAvaiable;

                UpdateRequestDidEnd(notification);
                if (DatasetManagerDelegate != null)
                    application.Dispatcher.Invoke(new System.Action(delegate() { DatasetManagerDelegate.DatasetManagerUpdateDidEnd(this, notification); }));
            }
            else
            {
                // Unknown statuses are only logged; CurrentUpdateStatus keeps its current value.
                NORSANEX.Debugging.Obbevik.Warning("Received unmanaged status number {0} for notification named: {1}", (int)notificationStatus, notification.name());
            }
        }



		#region Method to override in subclasses
        public abstract void ConvertDatasetSpecificToolKitUserInfo( Dictionary<string, object> userInfo);
        /// <summary>
        /// No-op defaults; subclasses override only the phases they need.
        /// </summary>
        public virtual void UpdateRequestDidStart(Notification notification) { ;}
        public virtual void UpdateRequestInProgress(Notification notification) { ;}
        /// <summary>
        /// Called on the handler's own thread before the delegate's DidEnd is dispatched, so the
        /// subclass's data is in place by then.
        /// </summary>
        public abstract void UpdateRequestDidEnd(Notification notification);
        public virtual void UpdateDidFailWithError(ErrorObject error)
        {
            NORSANEX.Debugging.Obbevik.Error("Error: Could not update the data...\nMessage: " + error.message());
        }
        #endregion
    }
}
