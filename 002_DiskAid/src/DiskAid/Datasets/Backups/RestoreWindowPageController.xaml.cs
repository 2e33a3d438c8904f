/*
 * Drives a wizard page that either restores a chosen backup onto the current device or clones the
 * current device's backup onto other connected devices, depending on DisplayMode. The constructor
 * creates three backing lists (backups, devices, dataset items) and wraps each in a collection
 * view. Initialized attaches a ListViewBehavior to each list and sets mode-specific titles. Loaded
 * asks the backup manager to update, and its delegate callbacks refill the lists. Clicks toggle
 * IsSelected flags rather than relying on the list's own selection, and messages, call history,
 * voicemail and calendar are kept tied to the contacts item. The restore button folds the checked
 * items into bit masks and starts an asynchronous restore or clone.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NORSANEX;
using NORSANEX.Data.Generic;
using NORSANEX.Notifications;
using DiskAid.Helpers;
using Externals.Datasets.BaseClasses;
using Externals.UICustom.DialogBox;
using NORSANEX.Helpers;
using System.IO;
using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;

namespace DiskAid.Datasets.Backups
{
	/// <summary>
	/// Interaction logic for RestoreWindowPageController.xaml
	/// </summary>
	public partial class RestoreWindowPageController : Page, IDatasetManagerDelegate
	{
	    /// <summary>
	    /// Created only in clone mode. It holds the device-status subscription that triggers
	    /// _RefreshDeviceList.
	    /// </summary>
	    private GenericObserver _DeviceObserver;

	    private BackupManager _BackupManager;

	    private ListViewBehavior _RestoreListViewBehavior;
	    /// <summary>
	    /// Given its default header-to-property pairs in the constructor and handed to the backup
	    /// list's behavior in Initialized.
	    /// </summary>
	    private MultiSortDescriptor<Backup> _RestoreListViewSorter = new MultiSortDescriptor<Backup>();
        /// <summary>
        /// Backing list of RestoreCollectionView. It is cleared and refilled in place, so the view
        /// keeps wrapping the same list.
        /// </summary>
        private List<Backup> _Backups { get; set; }

	    private ListViewBehavior _DeviceListViewBehavior;
	    private MultiSortDescriptor<DatasetItem> _DeviceListViewSorter = new MultiSortDescriptor<DatasetItem>();
	    /// <summary>
	    /// Target device rows. The current device and any device reachable over neither USB nor
	    /// Wi-Fi are left out.
	    /// </summary>
	    private List<DeviceItem> _DeviceItems { get; set; }

        private ListViewBehavior _DatasetItemsListViewBehavior; // there is no sorter for this one
        /// <summary>
        /// Backing list of DatasetItemsCollectionView, rebuilt by SetBackupItemsFromSelectedBackup
        /// from a bit mask.
        /// </summary>
        private List<DatasetItem> _DatasetItems { get; set; }

	    /// <summary>
	    /// Subset of _DatasetItems (messages, call history, voicemail and calendar) whose selection
	    /// is tied to the contacts item.
	    /// </summary>
	    private List<DatasetItem> _ContactsDependentDatasetItems { get; set; }

	    public iOSDevice Device { get; private set; }

	    /// <summary>
	    /// Backup just added from a file. DatasetManagerUpdateDidEnd selects it after the next list
	    /// refresh and then clears this field.
	    /// </summary>
	    private Backup _LastLoadedBackupFromFile = null;

	    public ListCollectionView RestoreCollectionView { get; set; }
        public ListCollectionView DeviceCollectionView { get; set; }
        public ListCollectionView DatasetItemsCollectionView { get; set; }

        /// <summary>
        /// Returns null and logs a warning when nothing is selected or the selection is not a
        /// Backup, so every caller checks for null.
        /// </summary>
        public Backup SelectedBackup
	    {
	        get
	        {
	            var bck = _RestoreListView.SelectedItem as Backup;
	            if (bck == null)
	                NORSANEX.Debugging.Obbevik.Warning("Couls not convert the selected item to a Backup object...");

	            return bck;
	        }
	    }

	    /// <summary>
	    /// Clone targets, toggled by clicks in the device list. Device refreshes keep them, except
	    /// devices that become the source or unreachable.
	    /// </summary>
	    private List<iOSDevice> _SelectedDevices = new List<iOSDevice>();

	    public List<iOSDevice> SelectedDevices
	    {
	        get { return _SelectedDevices; }
	    }

	    /// <summary>
	    /// Builds a new list on every read from the items' IsSelected flags, so it always reflects
	    /// the latest toggles. Callers use its Count for the enable checks.
	    /// </summary>
	    public List<DatasetItem> SelectedDatasetItems
	    {
	        get
	        {
	            var itms = new List<DatasetItem>();

	            foreach (var itm in _DatasetItems)
	            {
	                if (itm.IsSelected)
	                    itms.Add(itm);
	            }

	            return itms;
	        }
	    }

		/// <summary>
		/// Defaults to true. It is set whenever the contacts item is toggled, by select-all, or
		/// when a dependent item forces contacts on.
		/// </summary>
		public static readonly DependencyProperty ContactsDatasetItemSelectedProperty = DependencyProperty.Register( "ContactsDatasetItemSelected", typeof( bool ), typeof( RestoreWindowPageController ), new PropertyMetadata( true ) ); 
		public bool ContactsDatasetItemSelected
		{
			get
			{
				return (bool)GetValue( ContactsDatasetItemSelectedProperty );
			}
			set
			{
				SetValue( ContactsDatasetItemSelectedProperty, value );
			}

		}

		/// <summary>
		/// Whether the current choice is complete enough to act on. In restore mode any checked
		/// item suffices; in clone mode, the device handlers also require at least one target
		/// device.
		/// </summary>
		public static readonly DependencyProperty IsDatasetItemSelectedProperty = DependencyProperty.Register( "IsDatasetItemSelected", typeof( bool ), typeof( RestoreWindowPageController ), new PropertyMetadata( false ) ); 
		public bool IsDatasetItemSelected
		{
			get
			{
				return (bool)GetValue( IsDatasetItemSelectedProperty );
			}
			set
			{
				SetValue( IsDatasetItemSelectedProperty, value );
			}

		}

		/// <summary>
		/// Set once in the constructor. Initialized, the list rebuilds and the restore button all
		/// branch on it.
		/// </summary>
		public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register( "DisplayMode", typeof( RestoreWindowDisplayMode ), typeof( RestoreWindowPageController ), new PropertyMetadata( RestoreWindowDisplayMode.Restore ) ); 
		public RestoreWindowDisplayMode DisplayMode
		{
			get
			{
				return (RestoreWindowDisplayMode)GetValue( DisplayModeProperty );
			}
			set
			{
				SetValue( DisplayModeProperty, value );
			}

		}

		/// <summary>
		/// Localized with the device name in Initialized; the mode picks the restore or clone
		/// wording.
		/// </summary>
		public static readonly DependencyProperty WizardTitleProperty = DependencyProperty.Register( "WizardTitle", typeof( string ), typeof( RestoreWindowPageController ), new PropertyMetadata( null ) ); 
		public string WizardTitle
		{
			get
			{
				return (string)GetValue( WizardTitleProperty );
			}
			set
			{
				SetValue( WizardTitleProperty, value );
			}

		}

		public static readonly DependencyProperty WizardSubtitleProperty = DependencyProperty.Register( "WizardSubtitle", typeof( string ), typeof( RestoreWindowPageController ), new PropertyMetadata( null ) ); 
		public string WizardSubtitle
		{
			get
			{
				return (string)GetValue( WizardSubtitleProperty );
			}
			set
			{
				SetValue( WizardSubtitleProperty, value );
			}

		}

		/// <summary>
		/// Kept true only while a backup is selected in the restore list.
		/// </summary>
		public static readonly DependencyProperty DeleteButtonEnabledProperty = DependencyProperty.Register( "DeleteButtonEnabled", typeof( bool ), typeof( RestoreWindowPageController ), new PropertyMetadata( false ) ); 
		public bool DeleteButtonEnabled
		{
			get
			{
				return (bool)GetValue( DeleteButtonEnabledProperty );
			}
			set
			{
				SetValue( DeleteButtonEnabledProperty, value );
			}

		}

        /// <pre>
        ///     Subscribe to that notification to get iPhone connection updates
        /// </pre>

        private void _SubscribeToDeviceNotifications()
	    {
	        // The observer calls _DeviceStatusDidChange for each device status notification.
	        _DeviceObserver = new GenericObserver( _DeviceStatusDidChange, DeviceManager.NotificationDeviceStatusChanged );
	    }

        /// <pre>
        ///     Remove the observer to avoid a memory leak...
        /// </pre>

        private void _UnsubscribeToDeviceNotifications()
	    {
	        // Returns early when no observer exists, which covers restore mode and repeated calls.
	        if( _DeviceObserver == null )
	            return;

	        _DeviceObserver.Remove( DeviceManager.NotificationDeviceStatusChanged );
	        // Cleared after removal so a second call does nothing.
	        _DeviceObserver = null;
	    }

        /// <pre>
        ///     Called when iPhone connection status has changed
        /// </pre>

        private void _DeviceStatusDidChange( NORSANEX.Notification notification )
        {
            // Dispatcher.Invoke runs the refresh synchronously on the page's own thread, which
            // owns the bound lists and views.
            Dispatcher.Invoke( new System.Action( () => _RefreshDeviceList() ) );
        }

        /// <pre>
        ///     Build that list of devices. The device from where we perform the operation must be removed...
        /// </pre>

        private void _RefreshDeviceList()
        {
            // Device rows are rebuilt from scratch on every call. SelectedDevices is pruned rather
            // than cleared, so targets that are still present stay chosen.
            _DeviceItems.Clear();

            foreach (var dvc in DeviceManager.getInstance().Devices)
            {
                if( dvc.type() != NORSANEX.Device.Type.TypeiOS )
                    continue;

                var iDvc = dvc.convertToType<iOSDevice>();

                // Filter out the current one...
                if (iDvc.udid() == Device.udid())
                {
                    // The source device cannot be its own clone target, so it is also removed from
                    // the selection.
                    SelectedDevices.Remove(iDvc);
                    continue;
                }

                if (iDvc.reachabilityStatus() != NORSANEX.Device.ReachabilityStatus.ReachabilityStatusUSB && iDvc.reachabilityStatus() != NORSANEX.Device.ReachabilityStatus.ReachabilityStatusWiFi)
                {
                    SelectedDevices.Remove(iDvc);
                    continue;
                }

                // The row wraps the general device object, dvc, rather than the converted
                // iOSDevice.
                _DeviceItems.Add(DeviceItem.DeviceItemWithDevice(dvc));
            }

            // Recomputed because the removals above may have emptied the target list.
            IsDatasetItemSelected = SelectedDevices.Count > 0 && SelectedDatasetItems.Count > 0;
            _DeviceListViewBehavior.RefreshDisplay();
        }

        /// <pre>
        ///     Called when a backup is selected from the list
        /// </pre>

        private void _RestoreListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
	    {
            // Rebuilds the dataset items from the newly selected backup before the delete button
            // state is updated.
            SetBackupItemsFromSelectedBackup();
            if( SelectedBackup != null )
                DeleteButtonEnabled = true;
            else
                DeleteButtonEnabled = false;
        }

        /// <pre>
        ///     DeviceListView's selection changed(devices only)
        /// </pre>

        private void _DeviceListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var devItem = _DeviceListView.SelectedItem as DeviceItem;
            if (devItem == null)
            {
                NORSANEX.Debugging.Obbevik.Warning("Could not cast _DeviceListView.SelectedItem into a DeviceItem object...");
                return;
            }

            // Each click toggles membership. A chosen device is unmarked and removed; otherwise it
            // is marked and added.
            if (SelectedDevices.Contains(devItem.Device))
            {
                devItem.IsSelected = false;
                SelectedDevices.Remove(devItem.Device);
            }
            else
            {
                devItem.IsSelected = true;
                SelectedDevices.Add(devItem.Device);
            }

            IsDatasetItemSelected = SelectedDevices.Count > 0 && SelectedDatasetItems.Count > 0;
            // The list's own selection is reset after each toggle. The IsSelected flags and
            // SelectedDevices hold the real choice.
            _DeviceListViewBehavior.ResetSelection();
        }

        /// <pre>
        ///     DatasetItemListView's selection changed
        /// </pre>

        private void _DataItemsListView_OnSelectionChanged( object sender, SelectionChangedEventArgs e )
        {
            DatasetItem itm;
            // Only the first added item is handled. A selection change with no added item, or a
            // non-DatasetItem, is logged and ignored.
            if( e.AddedItems.Count < 1 || (itm = e.AddedItems[ 0 ] as DatasetItem) == null )
            {
                NORSANEX.Debugging.Obbevik.Warning("AddedItems contains no item or AddedItems[ 0 ] is not a DatasetItem ?!...");
                return;
            }

            // Unchecking the contacts item also unchecks every contact-dependent item.
            if (itm.IsSelected)
            {
                itm.IsSelected = false;
                if (itm.L10NKey == "BackupDataSetContacts")
                {
                    foreach (var cditm in _ContactsDependentDatasetItems)
                        cditm.IsSelected = false;

                    ContactsDatasetItemSelected = false;
                }
            }
            else
            {
                itm.IsSelected = true;
                // Checking a dependent item such as messages also checks the contacts item, so a
                // dependent is not selected without contacts.
                if (_ContactsDependentDatasetItems.Contains(itm))
                {
                    foreach (var cditm in _DatasetItems)
                    {
                        if (cditm.L10NKey == "BackupDataSetContacts")
                            cditm.IsSelected = true;
                    }

                    ContactsDatasetItemSelected = true;
                }
                else if (itm.L10NKey == "BackupDataSetContacts")
                    ContactsDatasetItemSelected = true;
            }

            // Example: if all 5 items are checked, the select-all box becomes checked; with 4 of 5
            // checked, it is cleared.
            var itmChoice = SelectedDatasetItems.Count;

            _SelectAllCheckBox.IsChecked = itmChoice == _DatasetItems.Count;

            // In restore mode any checked item is enough; in clone mode a target device is also
            // required.
            if (DisplayMode == RestoreWindowDisplayMode.Restore)
                IsDatasetItemSelected = itmChoice > 0;
            else
                IsDatasetItemSelected = itmChoice > 0 && SelectedDevices.Count > 0;

            _DatasetItemsListViewBehavior.ResetSelection();
        }

        #region IDatasetManagerDelegate methods

        /// <summary>
        /// Left empty because only the end and the failure of an update affect this page.
        /// </summary>
        public void DatasetManagerUpdateDidStart( DatasetManager datasetManager, NORSANEX.Notification notification )
	    {
	    }

	    public void DatasetManagerUpdateInProgress( DatasetManager datasetManager, NORSANEX.Notification notification )
	    {
	    }

	    public void DatasetManagerUpdateDidEnd( DatasetManager datasetManager, NORSANEX.Notification notification )
        {
            // In restore mode the backup list is refilled and a backup loaded from a file gets
            // selected. In clone mode the device list is rebuilt instead.
            if (DisplayMode == RestoreWindowDisplayMode.Restore)
            {
                _Backups.Clear();

                foreach (var backup in _BackupManager.Backups)
                    _Backups.Add(backup);

                // The list is refilled in place, so the display has to be refreshed to show the
                // new contents.
                _RestoreListViewBehavior.RefreshDisplay();

                if (_LastLoadedBackupFromFile != null)
                {
                    // The backup loaded from a file is selected once, then the field is cleared so
                    // later updates go through the rebuild branch.
                    _RestoreListViewBehavior.ResetSelection();
                    _RestoreListView.SelectedItem = _LastLoadedBackupFromFile;
                    _LastLoadedBackupFromFile = null;
                }
                else
                    SetBackupItemsFromSelectedBackup();
            }
            else
            {
                _RefreshDeviceList();
                SetBackupItemsFromSelectedBackup();
            }
	    }

	    public void DatasetManagerUpdateDidFailWithError( DatasetManager datasetManager, ErrorObject error, NORSANEX.Notification notification )
	    {
	        // Failures are only logged, and the lists keep their previous contents.
	        NORSANEX.Debugging.Obbevik.Warning("Update did fail with error: " + error.Message);
	    }

        #endregion

        /// <pre>
        ///     Build the list of dataset items
        /// </pre>

        private void SetBackupItemsFromSelectedBackup()
        {
            // Both lists are cleared first, so an early return for a missing backup leaves an
            // empty item list.
            _DatasetItems.Clear();
            _ContactsDependentDatasetItems.Clear();

            // Mask of dataset bits to offer: the selected backup's DataSets in restore mode, or
            // uint.MaxValue (every bit set) in clone mode, which offers every type.
            uint dataSet;

            if (DisplayMode == RestoreWindowDisplayMode.Restore)
            {
                var selectedBackup = SelectedBackup;
                if (selectedBackup == null)
                {
                    IsDatasetItemSelected = false;
                    _SelectAllCheckBox.IsChecked = false;
                    _DatasetItemsListViewBehavior.RefreshDisplay();
                    return;
                }
                dataSet = selectedBackup.DataSets;
            }
            else
                dataSet = uint.MaxValue;

            // The order of these checks sets the order of the rows. Example: a DataSets value with
            // only the Photos and Notes bits yields two rows, photos then notes.
            if ((dataSet & (uint)DataSetType.Apps) != 0)
                _DatasetItems.Add(new DatasetItem("BackupDataSetApps", "SidebarAppsIcon", true));

            if ((dataSet & (uint) DataSetType.AppsData) != 0)
                _DatasetItems.Add(new DatasetItem("BackupDataSetAppData", "SidebarAppsIcon", true));

            if ((dataSet & (uint) DataSetType.Photos) != 0)
                _DatasetItems.Add(new DatasetItem("BackupDataSetPhotos", "SidebarPhotosIcon", true));

            if ((dataSet & (uint)DataSetType.Contacts) != 0)
                _DatasetItems.Add(new DatasetItem("BackupDataSetContacts", "SidebarContactsIcon", true));

            // Messages, call history, voicemail and calendar items also go into the
            // contacts-dependent list used by the toggle logic.
            if ((dataSet & (uint)DataSetType.Messages) != 0)
            {
                var itm = new DatasetItem("BackupDataSetMessages", "SidebarMessagesIcon", true);
                _DatasetItems.Add(itm);
                _ContactsDependentDatasetItems.Add(itm);
            }

            if ((dataSet & (uint)DataSetType.CallHistory) != 0)
            {
                var itm = new DatasetItem("BackupDataSetCallHistory", "SidebarPhoneIcon", true);
                _DatasetItems.Add(itm);
                _ContactsDependentDatasetItems.Add(itm);
            }

            if ((dataSet & (uint)DataSetType.Voicemail) != 0)
            {
                var itm = new DatasetItem("BackupDataSetVoicemail", "SidebarPhoneIcon", true);
                _DatasetItems.Add(itm);
                _ContactsDependentDatasetItems.Add(itm);
            }

            if ((dataSet & (uint)DataSetType.Calendar) != 0)
            {
                var itm = new DatasetItem("BackupDataSetCalendar", "SidebarCalendarIcon", true);
                _DatasetItems.Add(itm);
                _ContactsDependentDatasetItems.Add(itm);
            }

            if ((dataSet & (uint)DataSetType.Notes) != 0)
                _DatasetItems.Add(new DatasetItem("BackupDataSetNotes", "SidebarNotesIcon", true));

            if ((dataSet & (uint)DataSetType.VoiceMemos) != 0)
                _DatasetItems.Add(new DatasetItem("BackupDataSetVoiceMemos", "SidebarVoiceMemosIcon", true));

            if ((dataSet & (uint)DataSetType.SafariBookmarks) != 0)
                _DatasetItems.Add(new DatasetItem("BackupDataSetSafariBookmarks", "SidebarSafariIcon", true));

            // Restore mode can act at once; clone mode starts false until a target device is
            // picked.
            if (DisplayMode == RestoreWindowDisplayMode.Restore)
                IsDatasetItemSelected = true;
            else
                IsDatasetItemSelected = false;

            // Select-all is checked after every rebuild, whatever the number of items.
            _SelectAllCheckBox.IsChecked = true;

            // Passes the dependent list to the converter through a property set on the type, so
            // the converter sees the list from the most recent rebuild.
            IsContactDependentDatasetItemConverter.CurrentDatasetItemsList = _ContactsDependentDatasetItems;

            _DatasetItemsListViewBehavior.RefreshDisplay();
        }

        /// <summary>
        /// Runs once, after the XAML has loaded and the named controls exist. It removes itself at
        /// the end, and here the collection views from the constructor are attached to their list
        /// behaviors.
        /// </summary>
        private void _RestoreWindowPageController_Initialized( object sender, System.EventArgs e )
        {
            // The backup list does not allow an empty selection; the device and dataset lists do.
            _RestoreListViewBehavior = new ListViewBehavior(_RestoreListView, RestoreCollectionView, _RestoreListViewSorter)
            {
                AllowsEmptySelection = false,
                SelectionChanged = _RestoreListView_OnSelectionChanged
            };
            _DeviceListViewBehavior = new ListViewBehavior(_DeviceListView, DeviceCollectionView, _DeviceListViewSorter)
            {
                AllowsEmptySelection = true,
                SelectionChanged = _DeviceListView_OnSelectionChanged
            };
            // Null is passed as the sorter, so the dataset items keep the order in which they were
            // built.
            _DatasetItemsListViewBehavior = new ListViewBehavior(_DatasetItemsListView, DatasetItemsCollectionView, null)
            {
                AllowsEmptySelection = true,
                SelectionChanged = _DataItemsListView_OnSelectionChanged
            };

            if (DisplayMode == RestoreWindowDisplayMode.Restore)
            {
                WizardTitle = L10N.Localize("RestoreWizardTitleRestore", "devicename", Device.name());
                WizardSubtitle = L10N.Localize("RestoreWizardBackupsTitle");
            }
            else
            {
                WizardTitle = L10N.Localize("RestoreWizardTitleClone", "devicename", Device.name());
                WizardSubtitle = L10N.Localize("RestoreWizardDevicesTitle");
                // Loading and deleting backups apply only to restore mode, so clone mode hides
                // both buttons.
                _LoadBackupButton.Visibility = Visibility.Hidden;
                _DeleteBackupButton.Visibility = Visibility.Hidden;

                // Only clone mode needs live device updates, so only this branch creates the
                // observer.
                _SubscribeToDeviceNotifications();
            }

            // Both advanced options start checked, and _RestoreButton_Clicked turns them into
            // option bits.
            _AdvancedCheckboxEraseData.IsChecked = true;
            _AdvancedCheckboxReboot.IsChecked = true;

            Initialized -= _RestoreWindowPageController_Initialized;
        }

        /// <pre>
        ///     For some reason, when using the ApplicationController itself as a datasetmanager delegate, the
        ///     update call was put on hold during the window initial presentation, so it was not called when expected.
        ///     That dirty hack (simply waiting for the updates to be shown before announcing the begining of those) did work...
        ///  </pre>

        private void _RestoreWindowPageController_Loaded( object sender, RoutedEventArgs e )
        {
            // Starts the backup manager update; its delegate callbacks on this page then fill the
            // lists. The handler then removes itself, so loading the page again does not start
            // another update.
            _BackupManager.PerformUpdateRequest();
            Loaded -= _RestoreWindowPageController_Loaded;
        }

        /// <pre>
        ///     Unsubscribe to device notification to prevent avoid any memory leaks
        /// </pre>

        ~RestoreWindowPageController()
        {
            // Detaches the device observer if one was created.
            _UnsubscribeToDeviceNotifications();
        }

        /// <pre>
        ///     Constructor
        /// </pre>

        public RestoreWindowPageController( iOSDevice device, RestoreWindowDisplayMode displayMode )
		{
		    // In design mode only the event hookups and InitializeComponent run, and the device,
		    // manager and lists stay unset.
		    if( !DesignerProperties.GetIsInDesignMode( this ) )
		    {
		        Device = device;

		        _BackupManager = BackupManager.Instance;
		        // Registers this page as the shared manager's delegate, so the
		        // IDatasetManagerDelegate methods below receive its update callbacks.
		        _BackupManager.DatasetManagerDelegate = this;

		        // Each header key pairs by position with the property it sorts; for example, the
		        // second header sorts by Date.
		        _RestoreListViewSorter.AddDefaultDescriptor(
		            new[] {"RestoreWizardHeaderBackupName", "RestoreWizardHeaderDate", "RestoreWizardHeaderOSVersion", "RestoreWindowBackupTableHeaderEncrypted"},
		            new[] {"BackupName", "Date", "DeviceOSVersion", "Encrypted"});

		        _DeviceListViewSorter.AddDefaultDescriptor(
		            new[] {"RestoreWizardHeaderDeviceName", "RestoreWizardHeaderDeviceUDID", "RestoreWizardHeaderOSVersion"},
		            new[] {"DeviceName", "DeviceUDID", "DeviceOSVersion"});

		        // Set before Initialized fires, because that handler and the list rebuilds read
		        // it.
		        DisplayMode = displayMode;

		        _Backups = new List<Backup>();
		        _DeviceItems = new List<DeviceItem>();
		        _DatasetItems = new List<DatasetItem>();
		        _ContactsDependentDatasetItems = new List<DatasetItem>();

		        // Each view wraps its backing list directly. Clearing and refilling a list,
		        // followed by RefreshDisplay, updates what is shown.
		        RestoreCollectionView = CollectionViewSource.GetDefaultView( _Backups ) as ListCollectionView;
		        DeviceCollectionView = CollectionViewSource.GetDefaultView( _DeviceItems ) as ListCollectionView;
		        DatasetItemsCollectionView = CollectionViewSource.GetDefaultView( _DatasetItems ) as ListCollectionView;
		    }

		    Initialized += _RestoreWindowPageController_Initialized;
            Loaded += _RestoreWindowPageController_Loaded;

			InitializeComponent();
		}

        private void _SelectAllCheckBox_Clicked( object sender, RoutedEventArgs e )
        {
            if( _SelectAllCheckBox.IsChecked.Value )
            {
                foreach (var itm in _DatasetItems)
                    itm.IsSelected = true;

                // Counts the items after checking them all, so an empty list keeps the flag false
                // even with select-all checked.
                IsDatasetItemSelected = SelectedDatasetItems.Count > 0;
                ContactsDatasetItemSelected = true;
            }
            else
            {
                foreach (var itm in _DatasetItems)
                    itm.IsSelected = false;

                IsDatasetItemSelected = false;
                ContactsDatasetItemSelected = false;
            }
        }

        private void _Button_Cancel_Clicked( object sender, RoutedEventArgs e )
        {
            App.DiskAidWindowController.HideModalView();
        }

        private void _LoadBackupButton_Clicked( object sender, RoutedEventArgs e )
	    {
	        // The file filter allows only the backup extension, and the method returns early when
	        // no file name comes back.
	        string fName = DialogBoxWindow.ShowOpenDialogForSingleFile( "", "", "DiskAid|*" + Backup.NORSANEXTypeBackupFileExtension, null );
            if( fName == null )
                return;

            // Only files with the backup extension are added. The returned backup is kept so the
            // next update end selects it.
            if (Path.GetExtension(fName) == Backup.NORSANEXTypeBackupFileExtension)
                _LastLoadedBackupFromFile = _BackupManager.AddBackupFileToBackups(fName);
        }

        private void _DeleteBackupButton_Clicked( object sender, RoutedEventArgs e )
        {
            if (SelectedBackup == null)
                return;

            // Starts an asynchronous delete of the selected backup; this handler does not refresh
            // the list itself.
            SelectedBackup.deleteASync();
        }

        private void _RestoreButton_Clicked( object sender, RoutedEventArgs e )
        {
            // Starts from the AlwaysOn bits and ORs in one flag per checked item. Example:
            // checking photos and contacts gives AlwaysOn | Photos | Contacts.
            uint dataset = (uint) BackupRestoreOption.AlwaysOn;
            uint options = 0;

            foreach( var itm in SelectedDatasetItems )
            {
                if( itm.L10NKey == "BackupDataSetApps" )
                    dataset |= (uint) DataSetType.Apps;
                else if( itm.L10NKey == "BackupDataSetAppData" )
                    dataset |= (uint) DataSetType.AppsData;
                else if( itm.L10NKey == "BackupDataSetPhotos" )
                    dataset |= (uint) DataSetType.Photos;
                else if( itm.L10NKey == "BackupDataSetContacts" )
                    dataset |= (uint) DataSetType.Contacts;
                else if( itm.L10NKey == "BackupDataSetMessages" )
                    dataset |= (uint) DataSetType.Messages;
                else if( itm.L10NKey == "BackupDataSetCallHistory" )
                    dataset |= (uint) DataSetType.CallHistory;
                else if( itm.L10NKey == "BackupDataSetVoicemail" )
                    dataset |= (uint) DataSetType.Voicemail;
                else if( itm.L10NKey == "BackupDataSetCalendar" )
                    dataset |= (uint) DataSetType.Calendar;
                else if( itm.L10NKey == "BackupDataSetNotes" )
                    dataset |= (uint) DataSetType.Notes;
                else if( itm.L10NKey == "BackupDataSetVoiceMemos" )
                    dataset |= (uint) DataSetType.VoiceMemos;
                else if( itm.L10NKey == "BackupDataSetSafariBookmarks" )
                    dataset |= (uint) DataSetType.SafariBookmarks;
            }

            // Option bits come from the two advanced checkboxes, which Initialized checks by
            // default.
            if( _AdvancedCheckboxEraseData.IsChecked == true )
                options |= (uint) BackupRestoreOption.Clone_EraseAllData;

            if( _AdvancedCheckboxReboot.IsChecked == true )
                options |= (uint) BackupRestoreOption.Restore_RebootAfterRestore;

            // In restore mode, SelectedBackup is read here without a null check.
            if( DisplayMode == RestoreWindowDisplayMode.Restore )
                SelectedBackup.RestoreToDeviceASync( Device, dataset, options );
            else
            {
                // Cloning uses the current device's backup from the native manager. When none
                // exists, nothing starts but the dialog still closes.
                var deviceBackup = NORSANEX.BackupManager.getInstance().backupForDevice( Device );
                if( deviceBackup != null )
                    deviceBackup.CloneToDevicesASync( SelectedDevices, dataset, options );
            }

            App.DiskAidWindowController.HideModalView();
        }
    }
}
