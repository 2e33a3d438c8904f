/*
 * Lists the PC's contacts with checkboxes and copies the checked ones, or contacts read from
 * chosen .contact or .vcf files, to an iOS device. The constructor builds the item collection and
 * its view. Loading subscribes to operation notifications and fetches contacts on a background STA
 * thread, then adds them on the dispatcher. A copy button calls _StartCopy, which shows the
 * progress overlay and, after a one-second timer, runs an action that stores the device operation
 * in _Operation. Notifications for that operation are sent to the UI thread, where they update
 * progress or either close the modal view or restore the buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NORSANEX;
using NORSANEX.Data.Generic;
using NORSANEX.Helpers;
using NORSANEX.Notifications;
using DiskAid.Datasets.Contacts.ContactSyncWindow;
using DiskAid.Helpers;
using DiskAid.MainWindow;

namespace DiskAid.Datasets.Contacts.ContactSyncWindow
{
	/// <summary>
	/// Interaction logic for ContactSyncPageController.xaml
	/// </summary>
	public partial class ContactSyncPageController : Page
	{
		#region Protected members

		/// <summary>
		/// Wraps a Contact with a check flag for the list; every item starts unchecked.
		/// </summary>
		protected class ContactItem
		{
			#region Constructor

			public ContactItem(Contact contact)
			{
				Contact = contact;
				IsChecked = false;
			}

			#endregion

			#region Value wrappers

			/// <summary>
			/// Plain auto-property with no change notification, so code that flips it calls
			/// ContactsCollectionView.Refresh() to update the display.
			/// </summary>
			public bool IsChecked { get; set; }
			public Contact Contact { get; protected set; }

			//wrapped values from the contact
			public string FirstName { get { return Contact.DisplayedFirstName; } }
			/// <summary>
			/// LastName and FirstName are named by string in the constructor's default sort
			/// descriptor, so renaming them breaks that presort.
			/// </summary>
			public string LastName { get { return Contact.LastName; } }
			public string ImageName { get { return Contact.ContactImageNamed; } }
			public string KindImageName { get { return Contact.ContactKindImageNamed; } }

			#endregion
		}

		/// <summary>
		/// Non-null only between _SubscribeToToolkitNotifications and
		/// _UnsubscribeToToolkitNotifications.
		/// </summary>
		protected GenericObserver _OperationObserver;
		protected iOSDevice _Device;
		/// <summary>
		/// The copy operation currently shown. It is set on the timer thread by the action passed
		/// to _StartCopy and compared against on the notification path. It is null before any copy
		/// and after a failed or stopped copy.
		/// </summary>
		protected Operation _Operation;
		protected ObservableCollection<ContactItem> _Contacts;
		protected MultiSortDescriptor<ContactItem> _ContactsListViewSorter;
		protected ListViewBehavior _ContactsListViewBehavior;
		/// <summary>
		/// Holds the one-shot timer created by _StartCopy so it stays referenced until it fires.
		/// </summary>
		protected Timer _CopyDelayTimer;
		
		#endregion

		#region Properties

		/// <summary>
		/// View over _Contacts; ListViewBehavior sorts it and the check handlers refresh it.
		/// </summary>
		public ListCollectionView ContactsCollectionView { get; set; }
		/// <summary>
		/// Invoked only after a copy that succeeded and was not stopped.
		/// </summary>
		public Action SyncEndAction { get; set; }
		
		#region Dependency properties

		/// <summary>
		/// All these setters are protected and the page drives them itself. By default the overlays
		/// and Stop button are hidden, Copy is visible but disabled until something is checked, and
		/// Cancel is enabled.
		/// </summary>
		public Visibility LoadOverlayVisibility
		{
			get { return (Visibility)GetValue(LoadOverlayVisibilityProperty); }
			protected set { SetValue(LoadOverlayVisibilityProperty, value); }
		}
		public static DependencyProperty LoadOverlayVisibilityProperty =
			DependencyProperty.Register("LoadOverlayVisibility", typeof(Visibility), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(Visibility.Collapsed));

		public Visibility ProgressOverlayVisibility
		{
			get { return (Visibility)GetValue(ProgressOverlayVisibilityProperty); }
			protected set { SetValue(ProgressOverlayVisibilityProperty, value); }
		}
		public static DependencyProperty ProgressOverlayVisibilityProperty =
			DependencyProperty.Register("ProgressOverlayVisibility", typeof(Visibility), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(Visibility.Collapsed));

		public Visibility NoDataOverlayVisibility
		{
			get { return (Visibility)GetValue(NoDataOverlayVisibilityProperty); }
			protected set { SetValue(NoDataOverlayVisibilityProperty, value); }
		}
		public static DependencyProperty NoDataOverlayVisibilityProperty =
			DependencyProperty.Register("NoDataOverlayVisibility", typeof(Visibility), typeof(ContactSyncPageController), 
										new FrameworkPropertyMetadata(Visibility.Collapsed));

		public bool ProgressBarIsIndeterminate
		{
			get { return (bool)GetValue(ProgressBarIsIndeterminateProperty); }
			protected set { SetValue(ProgressBarIsIndeterminateProperty, value); }
		}
		public static DependencyProperty ProgressBarIsIndeterminateProperty =
			DependencyProperty.Register("ProgressBarIsIndeterminate", typeof(bool), typeof(ContactSyncPageController), new FrameworkPropertyMetadata(false));

		public double ProgressBarMaxValue
		{
			get { return (double)GetValue(ProgressBarMaxValueProperty); }
			protected set { SetValue(ProgressBarMaxValueProperty, value); }
		}
		public static DependencyProperty ProgressBarMaxValueProperty =
			DependencyProperty.Register("ProgressBarMaxValue", typeof(double), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(0.0));

		public double ProgressBarMinValue
		{
			get { return (double)GetValue(ProgressBarMinValueProperty); }
			protected set { SetValue(ProgressBarMinValueProperty, value); }
		}
		public static DependencyProperty ProgressBarMinValueProperty =
			DependencyProperty.Register("ProgressBarMinValue", typeof(double), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(0.0));

		public double ProgressBarValue
		{
			get { return (double)GetValue(ProgressBarValueProperty); }
			protected set { SetValue(ProgressBarValueProperty, value); }
		}
		public static DependencyProperty ProgressBarValueProperty =
			DependencyProperty.Register("ProgressBarValue", typeof(double), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(0.0));

		public string ProgressTextTitle
		{
			get { return (string)GetValue(ProgressTextTitleProperty); }
			protected set { SetValue(ProgressTextTitleProperty, value); }
		}
		public static DependencyProperty ProgressTextTitleProperty =
			DependencyProperty.Register("ProgressTextTitle", typeof(string), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(string.Empty));

		public string ProgressTextMessage
		{
			get { return (string)GetValue(ProgressTextMessageProperty); }
			protected set { SetValue(ProgressTextMessageProperty, value); }
		}
		public static DependencyProperty ProgressTextMessageProperty =
			DependencyProperty.Register("ProgressTextMessage", typeof(string), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(string.Empty));

		public Visibility CopyButtonVisibility
		{
			get { return (Visibility)GetValue(CopyButtonVisibilityProperty); }
			protected set { SetValue(CopyButtonVisibilityProperty, value); }
		}
		public static DependencyProperty CopyButtonVisibilityProperty =
			DependencyProperty.Register("CopyButtonVisibility", typeof(Visibility), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(Visibility.Visible));

		public Visibility StopButtonVisibility
		{
			get { return (Visibility)GetValue(StopButtonVisibilityProperty); }
			protected set { SetValue(StopButtonVisibilityProperty, value); }
		}
		public static DependencyProperty StopButtonVisibilityProperty =
			DependencyProperty.Register("StopButtonVisibility", typeof(Visibility), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(Visibility.Collapsed));

		public bool CancelButtonEnabled
		{
			get { return (bool)GetValue(CancelButtonEnabledProperty); }
			protected set { SetValue(CancelButtonEnabledProperty, value); }
		}
		public static DependencyProperty CancelButtonEnabledProperty =
			DependencyProperty.Register("CancelButtonEnabled", typeof(bool), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(true));

		public bool CopyButtonEnabled
		{
			get { return (bool)GetValue(CopyButtonEnabledProperty); }
			protected set { SetValue(CopyButtonEnabledProperty, value); }
		}
		public static DependencyProperty CopyButtonEnabledProperty =
			DependencyProperty.Register("CopyButtonEnabled", typeof(bool), typeof(ContactSyncPageController),
										new FrameworkPropertyMetadata(false));

		#endregion

		#endregion

		#region Toolkit notifications

		protected void _SubscribeToToolkitNotifications()
		{
			// Listens for both in-progress and ended notifications, which
			// _HandleOperationNotification tells apart by name.
			_OperationObserver = new GenericObserver(_HandleOperationNotification,
													  Operation.NotificationOperationInProgress,
													  Operation.NotificationOperationEnded);
		}

		protected void _UnsubscribeToToolkitNotifications()
		{
			// Returns early when not subscribed, so repeated calls do nothing.
			if (_OperationObserver == null)
			{
				return;
			}
			_OperationObserver.Remove(Operation.NotificationOperationInProgress,
									   Operation.NotificationOperationEnded);
			_OperationObserver = null;
		}

		/// <summary>
		/// Notifications may arrive off the UI thread, so after filtering, the handling is queued
		/// on the dispatcher with BeginInvoke, because it sets dependency properties.
		/// </summary>
		protected void _HandleOperationNotification(Notification notification)
		{
			if (!notification.infos().ContainsKey(Operation.NotificationInfoKeyOperation))
			{
				return;
			}

			var opStub = notification.infos()[Operation.NotificationInfoKeyOperation];
			if (opStub == null)
			{
				return;
			}

			var operation = opStub.convertToType<Operation>();
			// Notifications for other operations are dropped. During the one-second delay in
			// _StartCopy, _Operation is still null, so every notification then is ignored too.
			if (operation == null || operation != _Operation)
			{
				return;
			}

			if (notification.name() == Operation.NotificationOperationInProgress)
			{
				Application.Current.Dispatcher.BeginInvoke(
					new Action(() => _HandleOperationInProgressNotification(notification, operation)));
			}
			else if (notification.name() == Operation.NotificationOperationEnded)
			{
				Application.Current.Dispatcher.BeginInvoke(
					new Action(() => _HandleOperationEndedNotification(notification, operation)));
			}
		}

		protected void _HandleOperationInProgressNotification(Notification notification, Operation operation)
		{
			// Maps the operation's progress onto the bound progress bar; the minimum is always 0.
			ProgressBarIsIndeterminate = operation.OperationProgressBarKind == Operation.ProgressBarKind.ProgressBarKindIndeterminate;
			ProgressBarMinValue = 0;
			ProgressBarValue = operation.ProgressBarCurrentValue;
			ProgressBarMaxValue = operation.ProgressBarMaxValue;

			// An empty title or message keeps the previous text. For example, the localized init
			// title set by _StartCopy stays until the operation supplies a non-empty title.
			ProgressTextTitle = operation.Title.Length > 0 ? operation.Title : ProgressTextTitle;
			ProgressTextMessage = operation.Message.Length > 0 ? operation.Message : ProgressTextMessage;
		}

		protected void _HandleOperationEndedNotification(Notification notification, Operation operation)
		{
			// A stopped operation goes to the reset branch even if its status reports success.
			if (operation.OperationStatus == Operation.Status.StatusSuccess && !operation.Stopped)
			{
				//case of successful operation that isn't stopped
				var window = Application.Current.MainWindow as MainWindowContainer;
				// Casts the main window to MainWindowContainer to close this modal page.
				window.WindowController.HideModalView();
				if (SyncEndAction != null)
				{
					SyncEndAction();
				}
			}
			else
			{
				// Clearing _Operation makes later notifications for it ignored and makes Stop do
				// nothing. The button and overlay reset matches the one in _StartCopy's
				// null-operation path, returning the page to its pre-copy state.
				_Operation = null;
				StopButtonVisibility = Visibility.Collapsed;
				CopyButtonVisibility = Visibility.Visible;
				CancelButtonEnabled = true;
				ProgressOverlayVisibility = Visibility.Collapsed;
			}
		}

		#endregion

		#region Events

		protected void _OnLoaded(object sender, RoutedEventArgs e)
		{
			_SubscribeToToolkitNotifications();
			// Row selection is routed to _OnSelectionChanged, which turns clicks into check
			// toggles.
			_ContactsListViewBehavior = new ListViewBehavior(_ContactsListView, ContactsCollectionView, _ContactsListViewSorter)
											{
												SelectionChanged = _OnSelectionChanged
											};

			//XP crashes in the Contacts API, not our bug, and "solving" it on our side isn't possible =(
			if (!NORSANEX.CSharp.Windows.Application.IsWinXP())
			{	
				_GetContacts();
			}
			else
			{
				LoadOverlayVisibility = Visibility.Collapsed;
				NoDataOverlayVisibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Only closes the modal view. _StartCopy disables this button while a copy is running.
		/// </summary>
		protected void _OnCancelButtonClicked(object sender, RoutedEventArgs e)
		{
			var window = Application.Current.MainWindow as MainWindowContainer;
			window.WindowController.HideModalView();
		}

		protected void _OnCopyButtonClicked(object sender, RoutedEventArgs e)
		{
			// Collects the checked items; with none checked, no copy is started.
			var contacts = new Contact_ObjectVector();
			foreach (var item in _Contacts)
			{
				if (item.IsChecked)
				{
					contacts.addObject(item.Contact);
				}
			}

			if (contacts.count() == 0)
			{
				return;
			}
			
			_StartCopy(() =>
			{
				// Runs later on the timer's thread, not the UI thread.
				_Operation = _Device.contactManager().copyToDevice(contacts, Operation.RunType.RunTypeASync).Operation;
			});
		}

		protected void _OnStopButtonClicked(object sender, RoutedEventArgs e)
		{
			if (_Operation == null)
			{
				return;
			}
			// Hides Stop so it cannot be pressed again. The ended notification, with Stopped set,
			// then restores Copy and Cancel.
			StopButtonVisibility = Visibility.Collapsed;
			_Operation.stop();
		}

		protected void _OnChooseFileButtonClicked(object sender, RoutedEventArgs e)
		{
			const string fileDialogTitle = "MainMenuFile";
			const string fileDialogFilters = "Windows Contacts or VCard (*.contact, *.vcf)|*.contact;*.vcf";
			// A null result (nothing chosen) leaves the page unchanged.
			var openedFiles = Externals.UICustom.DialogBox.DialogBoxWindow.ShowOpenDialog(L10N.Localize(fileDialogTitle), "", fileDialogFilters, null);
			if (openedFiles == null)
			{
				return;
			}

			//retrieve all contacts in the provided files.
			var vContacts = new Contact_ObjectVector();
			foreach (var openedFile in openedFiles)
			{
				string extension = Path.GetExtension(openedFile);
				// Lowercases the extension so ".VCF" also matches; files with any other extension
				// are skipped without notice.
				extension = extension != null && extension.Length > 0 ? extension.ToLowerInvariant() : "";
				if (extension == ".contact")
				{
					// A .contact file adds exactly one contact, while a .vcf file may add several.
					vContacts.addObject(ContactAPI.getInstance().ContactFromIContactFile(openedFile).unsafePointer());
				}
				else if (extension == ".vcf")
				{
					var vContactsPart = Contact.contactsFromVCardFile(_Device.contactManager(), openedFile);
					foreach (Contact contactPart in vContactsPart)
					{
						vContacts.addObject(contactPart);
					}
				}
			}

			// When no contacts were read from the files, no copy starts.
			if (vContacts.count() > 0)
			{
				_StartCopy(() =>
				{
					_Operation = _Device.contactManager().copyToDevice(vContacts, Operation.RunType.RunTypeASync).Operation;
				});
			}
		}

		/// <summary>
		/// Checks every item and enables Copy; unlike _OnCopyButtonClicked, this does not inspect
		/// the list afterwards.
		/// </summary>
		protected void _SelectAll(object sender, RoutedEventArgs e)
		{
			foreach (var contact in _Contacts)
			{
				contact.IsChecked = true;
			}
			ContactsCollectionView.Refresh();
			CopyButtonEnabled = true;
			e.Handled = true;
		}

		/// <summary>
		/// Unchecks every item and disables Copy.
		/// </summary>
		protected void _UnselectAll(object sender, RoutedEventArgs e)
		{
			foreach (var contact in _Contacts)
			{
				contact.IsChecked = false;
			}
			ContactsCollectionView.Refresh();
			CopyButtonEnabled = false;
			e.Handled = true;
		}

		/// <summary>
		/// Enables Copy as soon as one checked item is found; otherwise it disables Copy.
		/// </summary>
		protected void _UpdateCheckboxStatus(object sender, RoutedEventArgs e)
		{
			foreach (var contact in _Contacts)
			{
				if (contact.IsChecked)
				{
					CopyButtonEnabled = true;
					return;
				}
			}
			CopyButtonEnabled = false;
			e.Handled = true;
		}

		/// <summary>
		/// Selecting rows toggles their check state instead. Each newly selected item flips, then
		/// the selection is reset through the behavior, and the Copy button's enabled state is
		/// recomputed from all items.
		/// </summary>
		protected void _OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			foreach (var addedItem in e.AddedItems)
			{
				var contact = addedItem as ContactItem;
				if (contact != null){
					contact.IsChecked = !contact.IsChecked;
				}
			}

			_ContactsListViewBehavior.ResetSelection();
			
			ContactsCollectionView.Refresh();
			e.Handled = true;

			foreach (var contact in _Contacts)
			{
				if (contact.IsChecked)
				{
					CopyButtonEnabled = true;
					return;
				}
			}

			CopyButtonEnabled = false;
		}

		#endregion

		#region Private

		/// <summary>
		/// Reads the PC's contacts on a separate thread so the UI stays responsive, then adds them
		/// on the dispatcher because _Contacts backs the bound view. The load overlay is hidden
		/// either way, and the no-data overlay appears when zero contacts arrive.
		/// </summary>
		protected void _GetContacts()
		{
			//XP crashes in the Contacts API, not our bug, and "solving" it on our side isn't possible =(
			if (!NORSANEX.CSharp.Windows.Application.IsWinXP())
			{
				var getCurrentContacts = new Action(() =>
				{
					// Passes the executing assembly's name and version to the contacts API; ToList
					// reads all results on the worker thread.
					var contacts = NORSANEX.ContactAPI.getInstance().getContacts(Assembly.GetExecutingAssembly().GetName().Name,
					                                                         Assembly.GetExecutingAssembly().GetName().Version.ToString()).ToList();
					Application.Current.Dispatcher.BeginInvoke(new Action(() =>
					{
						foreach (var contact in contacts)
						{
							_Contacts.Add(new ContactItem(contact));
						}
						LoadOverlayVisibility = Visibility.Collapsed;

						if (_Contacts.Count == 0)
						{
							NoDataOverlayVisibility = Visibility.Visible;
						}
					}));
				});

				var thread = new Thread(getCurrentContacts.Invoke);
				// Apartment state must be set before Start; the API is called from an STA thread.
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
			}
			else
			{
				//hide load overlay, show no data overlay.
				LoadOverlayVisibility = Visibility.Collapsed;
				NoDataOverlayVisibility = Visibility.Visible;
			}
		}

		#endregion

		#region Misc

		/// <summary>
		/// The collection, view and sorter are created before InitializeComponent, and _OnLoaded
		/// later uses them together with the XAML-built list view.
		/// </summary>
		public ContactSyncPageController(iOSDevice device)
		{
			_ContactsListViewSorter = new MultiSortDescriptor<ContactItem>();
			_Contacts = new ObservableCollection<ContactItem>();

			ContactsCollectionView = new ListCollectionView(_Contacts);

			_Device = device;
			LoadOverlayVisibility = Visibility.Visible;
			Loaded += _OnLoaded;

			//helpful presorting of items. This will be changed by the user at some point.
			_ContactsListViewSorter.AddDefaultDescriptor(new[] { "LastName", "FirstName" }, null);

			InitializeComponent();
		}

		/// <summary>
		/// Runs on the finalizer thread and removes the notification observer if one is still
		/// registered.
		/// </summary>
		~ContactSyncPageController()
		{
			_UnsubscribeToToolkitNotifications();
		}

		/// <summary>
		/// Resets the progress display, shows the overlay with the localized init title, hides Copy
		/// and disables Cancel. It then runs copyOperationAction once on a timer thread after one
		/// second. That action must set _Operation, or the UI is reset as if the copy failed.
		/// </summary>
		protected void _StartCopy(Action copyOperationAction)
		{
			ProgressBarValue = 0;
			ProgressBarIsIndeterminate = true;
			ProgressTextTitle = "";
			ProgressTextMessage = "";
			ProgressOverlayVisibility = Visibility.Visible;
			ProgressTextTitle = L10N.Localize("ContactSyncOperationCopyStatusInit");
			CopyButtonVisibility = Visibility.Collapsed;
			CancelButtonEnabled = false;

			//delay so that we have the time to show a few things to the user, so that he understands what's happening.
			_CopyDelayTimer = new Timer(o =>
			          	{
							// UI changes from the timer thread go through the dispatcher.
							Application.Current.Dispatcher.BeginInvoke(new Action(() =>
							{
								StopButtonVisibility = Visibility.Visible;
							}));

							copyOperationAction();
							// A null _Operation after the action means no operation was created,
							// for example from an unreadable contacts file. No notification will
							// come, so the UI is restored here.
							if (_Operation == null)
							{
								//this happens if the toolkit was not able to set the Operation. Can happen if the selected contacts file is corrupted or invalid.
								Application.Current.Dispatcher.BeginInvoke(new Action(() =>
															   {
																   StopButtonVisibility = Visibility.Collapsed;
																   CopyButtonVisibility = Visibility.Visible;
																   CancelButtonEnabled = true;
																   ProgressOverlayVisibility = Visibility.Collapsed;
															   }));
							}
						}, null, 1 * 1000, -1); //1 second delay
		}
		#endregion
	}
}
