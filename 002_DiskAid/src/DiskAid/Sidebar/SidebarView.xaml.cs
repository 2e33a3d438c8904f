/*
 * A WPF tree view that acts as the sidebar. It holds a SidebarDataSource and rebuilds it when
 * devices appear or vanish or shortcuts change, and it routes clicks on its items to the main
 * window controller, which shows the matching view for the item's owning device. Device manager
 * notifications reach it through observers. Their handlers post work to the dispatcher, where the
 * tree is rebuilt and a device may be selected automatically until the user picks an item.
 * Selection runs SelectItem with a callback that marks the path of SidebarViewItem containers
 * active and then runs the item's Action, while dropping a single storage folder onto the tree
 * adds it as a shortcut.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using NORSANEX;
using NORSANEX.Debugging;
using NORSANEX.Notifications;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.Dragging;
using DiskAid.Datasets.Storage;
using DiskAid.Devices;
using DiskAid.MainWindow;
using DiskAid.UserInteraction;
using Externals.Datasets.Shortcuts;
using ShortcutManager = Externals.Datasets.Shortcuts.ShortcutManager;
using Externals.Helpers;
using Externals.Operations;
using DiskAid.Properties;
using MenuItem = System.Windows.Controls.MenuItem;
using Microsoft.Win32;

namespace DiskAid.Sidebar
{
	public partial class SidebarView : TreeView, IDisposable
	{
		#region Actions Methods

		/// <summary>
		/// Each Show...View method reads the tree's current selection as a SidebarItem and asks the
		/// controller for one fixed kind of view for that item's OwnerDevice. The sender argument
		/// is not used except in ShowiCloudView.
		/// </summary>
		public void ShowDeviceInfoView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			// The controller is read from the running App on each access, so nothing is shown
			// while App holds none.
			if (_MainWindowController == null)
				return;
			_MainWindowController.ShowDeviceInfoViewForDevice(sidebarItem.OwnerDevice);
		}

		public void ShowStorageView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowStorageViewForDevice(sidebarItem.OwnerDevice);
		}

		public void ShowStorageAppsView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowStorageAppsViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowStorageFileAppView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowStorageFileAppViewForDevice(sidebarItem.OwnerDevice);
		}

		public void ShowMediaView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowMediaViewForDevice(sidebarItem.OwnerDevice);
		}

		public void ShowPlaylistView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowPlaylistViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowCameraRollView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowCameraRollViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowPhotoLibraryView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowPhotoLibraryForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowiBooksView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowiBooksViewForDevice(sidebarItem.OwnerDevice);
		}

		public void ShowTonesView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowTonesViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowContactsView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowContactsViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowMessagesView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowMessagesViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowNotesView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowNotesViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowVoiceMailsView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowVoiceMailsViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowVoiceMemosView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowVoiceMemosViewForDevice(sidebarItem.OwnerDevice);
		}
		
		public void ShowCallsView(object sender)
		{
			var sidebarItem = (SelectedItem as SidebarItem);
			_MainWindowController.ShowCallsViewForDevice(sidebarItem.OwnerDevice);
		}
		
		/// <summary>
		/// No device is taken from the selection here; sender is passed straight to the controller.
		/// </summary>
		public void ShowiCloudView(object sender)
		{
			_MainWindowController.ShowiCloudView(sender);
		}

		public void ShowShortcutView(object sender)
		{
			// Only a shortcut item carries a Shortcut, so any other selection, or none, does
			// nothing.
			var sidebarItem = (SelectedItem as SidebarShortcutItem);
			if (sidebarItem == null)
				return;
			_MainWindowController.ShowShortcutViewForShortcut(sidebarItem.Shortcut);
		}
		#endregion
		#region Data and Properties

		/// <summary>
		/// Not cached: every access reads whatever controller App holds at that moment, which
		/// RebuildDataSource checks for null during construction.
		/// </summary>
		MainWindowController _MainWindowController
		{
			get { return (App.Current as App).MainWindowController; }
		}

		private SidebarDataSource _SidebarDataSource;
		/// <summary>
		/// The setter ignores its value; only RebuildDataSource replaces the backing field.
		/// </summary>
		public SidebarDataSource DataSource
		{
			get { return _SidebarDataSource; }
			private set { }

		}

		/// <summary>
		/// Bound as ItemsSource by RebuildDataSource; it reads the root children of whichever data
		/// source is current.
		/// </summary>
		public List<SidebarItem> Elements
		{
			get { return _SidebarDataSource.RootItem.Children; }
			private set {}
		}

		public SidebarItem ClickedItem
		{
			get;
			set;
		}

		#endregion

		public SidebarView()
		{
			// Outside the designer the data source and ItemsSource are set before the XAML is
			// applied; in the designer the field stays null.
			if (!DesignerProperties.GetIsInDesignMode(this))
			{
				RebuildDataSource();
			}
			Initialized += _SidebarView_Initialized;
			Loaded += _SidebarView_OnLoaded;
			InitializeComponent();
		}

		private void _SidebarView_Initialized(object sender, EventArgs e)
		{
			// File drops are handled with the Link effect, and three delegates decide whether a
			// drag is accepted, what happens while hovering, and what a drop does. The handler
			// unhooks itself, so this setup runs once.
			TreeViewDropHelper dropHelper = new TreeViewDropHelper(this, new string[] { DataFormats.FileDrop }, System.Windows.DragDropEffects.Link);
			dropHelper.ValidateDragEnter = _SidebarView_ValidateDragEnter;
			dropHelper.ValidDragOverAction = _SidebarView_ValidDragOverAction;
			dropHelper.ValidDropAction = _SidebarView_ValidDropAction;
			Initialized -= _SidebarView_Initialized;
		}

		private void _SidebarView_OnLoaded(object sender, RoutedEventArgs e)
		{
			if (DesignerProperties.GetIsInDesignMode(this))
				return;
			// Observers are created before the device manager is told to start, so notifications
			// sent once it starts have a receiver.
			SubscribeToDeviceManagerNotifications();
			StartDeviceManagerNotifications();
			ShortcutManager.Instance.ShortcutsChanged += _OnShortcutsChanged;

			// Restores the shortcuts section from settings; ExpandSubtree also opens its
			// descendants, and the container may not be generated yet, hence the null check.
			if (!Settings.Default.sidebarShortcutsSectionCollapsed)
			{
				TreeViewItem isItem = (TreeViewItem)ItemContainerGenerator.ContainerFromItem(_SidebarDataSource.ShortcutsItem);
				if (isItem != null)
					isItem.ExpandSubtree();
			}

			// Unhooking keeps the subscriptions from being made twice if the view is loaded again.
			Loaded -= _SidebarView_OnLoaded;
		}

		void IDisposable.Dispose()
		{
			// Mirrors the designer check in OnLoaded, where no observers were created.
			if (!DesignerProperties.GetIsInDesignMode(this))
				UnsubscribeToDeviceManagerNotifications();
		}

		#region Dragging Methods

		/// <summary>
		/// The drag's own data is not examined, only the shared copy helper's context: for example,
		/// one selected folder gives Drop, while two folders or a single file give NoDrop.
		/// </summary>
		private DropValidationResult _SidebarView_ValidateDragEnter(DropHelper<TreeView, TreeViewItem> dropHelper, DragEventArgs e)
		{
			StorageContentSelection dc = DatasetCopyHelper.DataContext as StorageContentSelection;
			if (dc != null && dc.SelectedNodes.Count == 1 && dc.FileNode.IsDirectory)
				return DropValidationResult.Drop;
			return DropValidationResult.NoDrop;
		}

		private void _SidebarView_ValidDragOverAction(DropHelper<TreeView, TreeViewItem> dropHelper, DragEventArgs e)
		{
		}
		private void _SidebarView_ValidDropAction(DropHelper<TreeView, TreeViewItem> dropHelper, DragEventArgs e)
		{
			StorageContentSelection dc = DatasetCopyHelper.DataContext as StorageContentSelection;
			// Validation has already limited the drop to one directory node, whose FileNode
			// becomes the new shortcut.
			if (dc != null)
				ShortcutManager.Instance.AddShortcut(dc.FileNode);
		}

		#endregion
		#region Device Manager Notifications

		public void SubscribeToDeviceManagerNotifications()
		{
			// Without the minimum components no observers are made and both fields stay null,
			// which Unsubscribe handles.
			if (!iTunes.Instance.HasMinimumComponentsToRunDiskAidInstalled())
				return;
			// One observer covers device manager events, and the second covers a device's info
			// refresh, which only relabels rows.
			_DeviceManagerObserver = new GenericObserver(HandleDeviceManagerNotification,
				DeviceManager.NotificationDeviceAvailable,
				DeviceManager.NotificationDeviceStatusChanged,
				DeviceManager.NotificationSelectDevice,
				DeviceManager.NotificationDeviceRemoved,
				DeviceManager.NotificationDeviceConnectionFailed);
			_DeviceObserver = new GenericObserver(_HandleDeviceNotification,
				Device.NotificationDeviceInfosRefresh);
		}

		public void UnsubscribeToDeviceManagerNotifications()
		{
			// Each observer is removed only if it exists, then both fields are cleared, so a
			// second call does nothing.
			if (_DeviceManagerObserver != null)
				_DeviceManagerObserver.Remove(
					DeviceManager.NotificationDeviceAvailable,
					DeviceManager.NotificationDeviceStatusChanged,
					DeviceManager.NotificationSelectDevice,
					DeviceManager.NotificationDeviceRemoved,
					DeviceManager.NotificationDeviceConnectionFailed);
			if (_DeviceObserver != null)
				_DeviceObserver.Remove(
					Device.NotificationDeviceInfosRefresh);
			_DeviceManagerObserver = null;
			_DeviceObserver = null;
		}

		public void StartDeviceManagerNotifications()
		{
			UserInteractionManager uim = UserInteractionManager.GetInstance();
			// From now on, any displayable operation that starts makes the main window show the
			// operations view.
			OperationListViewController.GetInstance().DisplayableOperationStarted = delegate()
			{
				_MainWindowController.ShowOperations(null);
			};
			// Device notifications start under the same component check as the subscription, while
			// the service start below runs regardless.
			if (iTunes.Instance.HasMinimumComponentsToRunDiskAidInstalled())
				DeviceManager.getInstance().startNotificationsASync();
			iTunesServiceManager.GetInstance().StartiTunesService();
		}
		#endregion

		private GenericObserver _DeviceManagerObserver;
		private GenericObserver _DeviceObserver;

		private void _HandleDeviceNotification(Notification notification)
		{
			// Ignores other names, and the designer case where no data source exists.
			if (notification.name() != Device.NotificationDeviceInfosRefresh ||
				DataSource == null)
				return;
			// The relabeling is posted to the dispatcher so it runs on the UI thread, and it
			// resets every device row's label to its device's current name.
			Dispatcher.BeginInvoke(new Action(() =>
			{
				foreach (SidebarItem rootViewItem in DataSource.RootItem.Children)
				{
					if (rootViewItem is SidebarDeviceItem)
					{
						var deviceItem = rootViewItem as SidebarDeviceItem;
						rootViewItem.Label = rootViewItem.OwnerDevice.name();
					}
				}
			}));
		}

		/// <summary>
		/// Set after the first status change that makes a device reachable over USB or Wi-Fi. Until
		/// then, any such device is auto-selected.
		/// </summary>
		private bool _FirstDeviceConnected = false;
		/// <summary>
		/// Set by the first header click and never cleared in this code; once true, no automatic
		/// selection happens.
		/// </summary>
		private bool _ItemWasSelectedByUser = false;
		public void HandleDeviceManagerNotification(Notification notification)
		{
			string notificationName = notification.name();
			// Notifications without a device entry are dropped before their name is checked, so
			// the failure and unmanaged warnings below are only logged when a device is present.
			if (!notification.infos().ContainsKey(DeviceManager.NotificationInfoKeyDevice))
				return;
			BasicObject deviceObject = notification.infos()[DeviceManager.NotificationInfoKeyDevice];
			if (deviceObject == null)
			{
				Obbevik.Error("infos[ DeviceManager.NotificationInfoKeyDevice ] is null...");
				return;
			}
			var device = Device.DeviceFromNORSANEXObject(deviceObject);
			if (device == null)
			{
				Obbevik.Error("device is null...");
				return;
			}

			if (notificationName == DeviceManager.NotificationDeviceAvailable)
			{
				// The tree is rebuilt for the new device, which is selected at once only when it
				// is on USB, no device has yet become reachable, and the user has not picked an
				// item.
				this.Dispatcher.BeginInvoke(new Action(() =>
				                                           {
				                                               RebuildDataSource();
																if (_FirstDeviceConnected == false && device.interfaceType() == NORSANEX.Device.InterfaceType.InterfaceTypeUSB && _ItemWasSelectedByUser == false)
				                                               {
				                                                   SelectDevice(device);
				                                               }
				                                           }));
			}
			else if (notificationName == DeviceManager.NotificationDeviceStatusChanged)
			{
				this.Dispatcher.BeginInvoke(new Action<Device>
				                            	((o) =>
				                            	 {
													// The row's status is updated first. Devices
													// reachable over neither USB nor Wi-Fi get nothing
													// more.
													DeviceStatusChanged(o);

													string selectedDeviceUdid = null;
													if(o.reachabilityStatus() == NORSANEX.Device.ReachabilityStatus.ReachabilityStatusUSB 
													   || o.reachabilityStatus() == NORSANEX.Device.ReachabilityStatus.ReachabilityStatusWiFi)
													{
														if (_MainWindowController.CurrentViewController != null &&
															_MainWindowController.CurrentViewController.Device != null)
														{
															selectedDeviceUdid = _MainWindowController.CurrentViewController.Device.udid();
														}

														// For the first reachable device, it is selected
														// half a second later unless it is already shown or
														// the user has chosen an item. Later, a USB device
														// takes the selection in the same way, and a Wi-Fi
														// device is selected only when the tree has no
														// selection.
														if (!_FirstDeviceConnected) 
														{
															if (selectedDeviceUdid != o.udid() && _ItemWasSelectedByUser == false)
															{
																SelectDevice(o, 0.5);
															}
															_FirstDeviceConnected = true;
														} 
														else 
														{
															if (o.interfaceType() == NORSANEX.Device.InterfaceType.InterfaceTypeUSB)
															{
																if (selectedDeviceUdid != o.udid() && _ItemWasSelectedByUser == false)
																{
																	SelectDevice(o, 0.5);
																}
															}
															else if(SelectedItem == null && _ItemWasSelectedByUser == false)
															{
																SelectDevice(o, 0.5);
															}
															
														}
													}
				                            	 }), device);
			}
			else if (notificationName == DeviceManager.NotificationSelectDevice && _ItemWasSelectedByUser == false)
			{
				// Reached only before the user selects an item; afterwards this notification falls
				// to the last branch and is logged as unmanaged.
				this.Dispatcher.BeginInvoke(new Action<Device>
				                            	((o) =>
				                            	 {
				                            	 	SelectDevice(device);
				                            	 }), device);
			}
			else if (notificationName == DeviceManager.NotificationDeviceRemoved)
			{
				this.Dispatcher.BeginInvoke(new Action(() =>
														{
															// The content area leaves the removed device's view for the connect screen.
															var shownDevice = _MainWindowController.CurrentViewController == null ? null : _MainWindowController.CurrentViewController.Device;
															if (shownDevice != null && shownDevice.udid() == device.udid())
																_MainWindowController.ShowConnectScreen();
															// The rebuild runs after the possible switch to the
															// connect screen, so it reads whatever view
															// controller is current at that point to decide what
															// to reselect.
															RebuildDataSource();
														}));
			}
			else if (notificationName == DeviceManager.NotificationDeviceConnectionFailed)
			{
				Obbevik.Warning("Failed to connect to device");
			}
			else
			{
				Obbevik.Warning("Received unmanaged notification with name: " + notificationName);
			}
		}

		/// <summary>
		/// The shown device and location scheme are captured before the data source is replaced,
		/// then used at the end to reselect the same view.
		/// </summary>
		public void RebuildDataSource()
		{
			Device device = null;
			var loadedScheme = null as string;
			if (_MainWindowController != null && _MainWindowController.CurrentViewController != null)
			{
				try
				{
					device = _MainWindowController.CurrentViewController.Device;
					loadedScheme = _MainWindowController.CurrentViewController.LocationScheme;
				}
				catch (Exception)
				{
					// Any failure while reading the current controller means there is nothing to
					// restore.
					device = null;
					loadedScheme = null;
				}
			}

			_SidebarDataSource = new SidebarDataSource(this);
			this.ItemsSource = this.Elements;

			if (_SidebarDataSource.RootItem.Children == null)
				return;

			// Every device row gets its device's current reachability, since the fresh items start
			// without it.
			foreach (SidebarItem rootViewItem in _SidebarDataSource.RootItem.Children)
			{
				if (rootViewItem is SidebarDeviceItem)
					DeviceStatusChanged(((SidebarDeviceItem)rootViewItem).Device);
			}

			if (!Settings.Default.sidebarShortcutsSectionCollapsed)
			{
				// The container may not be generated yet right after ItemsSource changes, so the
				// null check can leave the section closed.
				TreeViewItem isItem = (TreeViewItem)ItemContainerGenerator.ContainerFromItem(_SidebarDataSource.ShortcutsItem);
				if (isItem != null)
					isItem.IsExpanded = true;
			}

			// For example, a storage view's scheme reselects that item under the device, the
			// device section scheme reselects the device row, and a null or empty scheme restores
			// nothing.
			if (device != null && loadedScheme != null && loadedScheme.Length > 0)
			{
				if (loadedScheme != LocationScheme.DeviceSection)
					SelectItemWithSchemeForDevice(loadedScheme, device);
				else
					SelectDevice(device);
			}
			
		}

		public void DeviceStatusChanged(Device device)
		{
			// A device that has no row is logged and ignored; otherwise the row's Status takes the
			// device's reachability.
			var deviceItem = DataSource.DeviceItemForDeviceUdid(device.udid());
			if (deviceItem == null)
			{
				Obbevik.Log("Could not get the device item for the device with udid: " + device.udid());
				return;
			}
			deviceItem.Status = device.reachabilityStatus();
		}

		#region Active Level
		public SidebarViewItem ActiveItem
		{
			get;
			private set;
		}

		public void SetActiveForPathToItem(SidebarViewItem item)
		{
			// Clears IsActive on the previous active item and each SidebarViewItem above it in the
			// visual tree.
			SidebarViewItem currentItem = ActiveItem;
			while (currentItem != null)
			{
				currentItem.IsActive = false;
				currentItem = currentItem.GetVisualAncestorOfType<SidebarViewItem>();
			}

			if (ActiveItem != null)
			{
				SidebarItem sbItem = ActiveItem.GetCurrentDataContext<SidebarItem>();
				SidebarItem item2 = item.GetCurrentDataContext<SidebarItem>();

				// Expansion changes only when a different item is chosen that is neither a section
				// nor the shortcuts header: under the same device it toggles, and for another
				// device it only opens a closed item. With no previous ActiveItem nothing is
				// expanded here.
				if(sbItem != item2 && sbItem != null && item2.Level != SidebarItem.ItemLevel.Section && item2.Level != SidebarItem.ItemLevel.Shortcuts)
				{
					if (sbItem.OwnerDevice == item2.OwnerDevice)
					{
						item.IsExpanded = !item.IsExpanded;
					} 
					else if (!item.IsExpanded)
					{
						item.IsExpanded = !item.IsExpanded;
					}
				}
			}

			ActiveItem = item;

			// An unselected item is recorded as active, but no path is highlighted.
			if (!ActiveItem.IsSelected)
				return;

			currentItem = item;
			while (currentItem != null)
			{
				currentItem.IsActive = true;
				currentItem = currentItem.GetVisualAncestorOfType<SidebarViewItem>();
			}

		}

		#endregion
		#region SidebarView Overridden Methods

		protected override DependencyObject GetContainerForItemOverride()
		{
			// Every generated container is a SidebarViewItem, which the selection callbacks and
			// SetActiveForPathToItem cast to.
			return new SidebarViewItem();
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is SidebarViewItem;
		}

		#endregion
		#region Shortcuts Events Handlers

		private void _OnShortcutsChanged(NORSANEX.Shortcut[] obj)
		{
			// After the rebuild the shortcuts section is fully expanded, whatever the collapsed
			// setting says.
			RebuildDataSource();
			TreeViewItem isItem = (TreeViewItem)ItemContainerGenerator.ContainerFromItem(_SidebarDataSource.ShortcutsItem);
			if (isItem != null)
				isItem.ExpandSubtree();
		}

		public void Sidebar_OnHeaderClicked(object sender, RoutedEventArgs e)
		{
			// Set before any check, so even a click that fails the checks below stops automatic
			// device selection.
			_ItemWasSelectedByUser = true;
			FrameworkElement element = e.OriginalSource as FrameworkElement;
			if (element == null)
			{
				Obbevik.Error("OriginalSource is not a FrameworkElement...");
				return;
			}
			SidebarItem item = element.GetCurrentDataContext<SidebarItem>();
			if (item == null)
			{
				Obbevik.Error("Current context is not a SidebarItem...");
				return;
			}
			if (item.Action == null)
			{
				// Items without an Action do nothing, except the shortcuts header, whose collapsed
				// state is saved from ActiveItem's IsExpanded.
				if (item.Level == SidebarItem.ItemLevel.Shortcuts)
				{
					ActiveItem.IsActive = false;
					Settings.Default.sidebarShortcutsSectionCollapsed = !ActiveItem.IsExpanded;
				}
				return;
			}
			// The Action receives the tree's current selection, which may differ from the clicked
			// item.
			item.Action(SelectedItem as SidebarItem);
		}
		#endregion

		public void SelectDevice(Device device)
		{
			// Unknown devices are ignored. For a known one, the callback receives the row's
			// container, marks its path active, runs the device item's Action and opens the row.
			SidebarDeviceItem deviceItem = this._SidebarDataSource.DeviceItemForDeviceUdid(device.udid());
			if (deviceItem != null)
				this.SelectItem(deviceItem, (o) =>
				{
					SidebarViewItem item = o as SidebarViewItem;
					if (item != null)
					{
						this.SetActiveForPathToItem(item);
						deviceItem.Action(deviceItem);
						item.IsExpanded = true;
					}
				});
		}

		public void SelectDevice(Device device, double delay)
		{
		    // A one-shot timer whose delay is in seconds, so 0.5 gives 500 ms. It stops on its
		    // first tick and then selects, and each call makes its own timer.
		    var timer = new DispatcherTimer(DispatcherPriority.Normal, Dispatcher)
		    {
		        Interval = TimeSpan.FromSeconds(delay)
		    };
		    timer.Tick += (source, evt) =>
		    {
		        timer.Stop();
		        SelectDevice(device);
		    };
		    timer.Start();
		}

		public void SelectItemWithSchemeForDevice(string scheme, Device device, Action<DeviceViewController> autoSelectionAction = null)
		{
			if (scheme == null || scheme.Length == 0 || device == null)
				return;
			SidebarDeviceItem deviceItem = this._SidebarDataSource.DeviceItemForDeviceUdid(device.udid());
			if (deviceItem == null)
				return;
			// Stored on the controller before the search, even when no item matches.
			_MainWindowController.AutoSelectionAction = autoSelectionAction;
			// Only direct children and their children are compared with the scheme; deeper items
			// are never searched.
			foreach (SidebarItem item in deviceItem.Children)
			{
				if(item.LocationScheme == scheme)
				{
					this.SelectItem(item, (o) =>
					{
						SidebarViewItem viewItem = o as SidebarViewItem;
						if (viewItem != null)
						{
							this.SetActiveForPathToItem(viewItem);
							item.Action(item);
						}
					});
					// A match among the direct children ends the whole search.
					break;
				}
				else if(item.Children != null && item.Children.Count > 0)
				{
					foreach (SidebarItem subitem in item.Children)
					{
						if (subitem.LocationScheme == scheme)
						{
							this.SelectItem(subitem, (o) =>
							{
								SidebarViewItem viewItem = o as SidebarViewItem;
								if (viewItem != null)
								{
									this.SetActiveForPathToItem(viewItem);
									subitem.Action(subitem);
								}
							});
							// This ends only the inner loop, so the search goes on through the
							// remaining children.
							break;
						}
					}
					
				}
				
			}
		}

	}
}
