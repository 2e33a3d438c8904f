/*
 * Wraps the toolkit's backup manager as a dataset manager that keeps a local list of Backup
 * objects, and adds two small helpers for binding dataset choices in WPF views. The single
 * BackupManager is created lazily. Its constructor gives the base class an updater that fetches
 * backups asynchronously, and subscribes it to the toolkit's backups-update notification. When the
 * base class sees an update end, UpdateRequestDidEnd rebuilds Backups from the toolkit's current
 * backup map. DatasetItem raises change notifications for its selection, and the converter reports
 * whether an item is in a shared static list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORSANEX;
using NORSANEX.Helpers;
using NORSANEX.Notifications;

using System.Windows;

using Externals.Datasets.BaseClasses;
using System.ComponentModel;
using System.Windows.Data;




namespace DiskAid.Datasets.Backups
{
    public class DatasetItem : INotifyPropertyChanged
    {
        public string L10NKey { get; private set; }
        public string ImageNamed { get; set; }

        private bool _IsSelected;
        public bool IsSelected { 
            get { return _IsSelected; }
            set {
                _IsSelected = value;
                _NotifyPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Localized from L10NKey on every read; this property raises no change notification of its
        /// own.
        /// </summary>
        public string LocalizedLabel { get { return L10N.Localize(L10NKey); } }

        public DatasetItem(string l10NKey, string imageNamed, bool isSlected = false)
        { 
            L10NKey = l10NKey; 
            ImageNamed= imageNamed;
            // Goes through the setter, but no handler can be attached during construction, so
            // nobody is notified.
            IsSelected = isSlected;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void _NotifyPropertyChanged(String name)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
    public class IsContactDependentDatasetItemConverter : IValueConverter
    {
        /// <summary>
        /// Shared by every converter instance; while it is null, every item converts to false.
        /// </summary>
        public static List<DatasetItem> CurrentDatasetItemsList;
        
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DatasetItem item = value as DatasetItem;
            if(item != null && CurrentDatasetItemsList != null)
            {
                // DatasetItem does not override Equals, so this is a reference test: only the very
                // instances in the list match.
                return CurrentDatasetItemsList.Contains(item);
            }
            return false;
        }

        /// <summary>
        /// One-way only: converting back throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        { throw new NotSupportedException(); }
    }

    
    public class BackupManager : Externals.Datasets.BaseClasses.DatasetManager
    {
        private static BackupManager _Instance;
        public static BackupManager Instance
        {
            get {
                    
                    // The first access falls through to GetInstance, which creates the manager.
                    if (_Instance == null)
                   { return GetInstance(); }
                    return _Instance;
                    
            }
        }

        public List<Backup> Backups { get; private set; }


        public static BackupManager GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new BackupManager(NORSANEX.BackupManager.getInstance());
            }
            return _Instance;
        }

       
        /// <summary>
        /// Returns the toolkit's Backup for the file at once, then starts an asynchronous refresh;
        /// Backups holds the new entry only after that update ends.
        /// </summary>
        public Backup AddBackupFileToBackups(string path)
        {
            Backup b = _NORSANEXBackupManager.addBackupFileToBackups(path);
            PerformUpdateRequest();
            return b;
            
        }
        
       
        private BackupManager(NORSANEX.BackupManager backupManager)
        {
            _NORSANEXBackupManager = backupManager;
            Backups = new List<Backup>();
            

            // The updater wraps the toolkit manager and its async fetch, and the base class's
            // PerformUpdateRequest drives it.
            InitWithDatasetUpdater(new DatasetUpdater(backupManager, backupManager.getBackupsASync));
            // After this, the base handler receives backup update notifications for as long as the
            // singleton lives.
            SetUpdateNotificationName(NORSANEX.BackupManager.NotificationBackupsUpdate);
        }

        private NORSANEX.BackupManager _NORSANEXBackupManager;
        
        /// <summary>
        /// Backups need no extra userInfo keys, so there is nothing to convert.
        /// </summary>
        public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<string, object> userInfo)
        { }

        public override void UpdateRequestDidEnd(Notification notification)
        {
            // Clears and refills the same List instance, so code holding a reference to Backups
            // sees the new contents.
            Backups.Clear();
            foreach (Backup backup in _NORSANEXBackupManager.backups().allValues().ToList())
            {
                Backups.Add(backup);
               
            }
        }
    }

   
}
