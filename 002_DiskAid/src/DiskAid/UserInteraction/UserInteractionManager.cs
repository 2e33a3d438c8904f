/*
 * Takes user-interaction requests posted as notifications (dialog boxes, full screens, hints and
 * status-bar messages) and hands them to the UI. Dialog boxes are shown modally as soon as they
 * arrive. Screens, hints and status-bar items are ignored while no delegate is set; otherwise they
 * are filed by device ID and location scheme, with "*" standing for any. Each time the delegate is
 * set or new data is filed, pending items matching the delegate's current device and scheme are
 * delivered on the UI dispatcher. Screens and hints are removed once delivered. Static helpers
 * build cached screen descriptions and start hints on a new thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
//
using Externals;
using Externals.Helpers;
using NORSANEX;
using NORSANEX.Notifications;
using DiskAid;
using DiskAid.Datasets.DeviceInfo;

namespace DiskAid.UserInteraction
{
	public class UserInteractionManager : Singleton<UserInteractionManager>
	{
		#region Applicable Static Vars
		/// <summary>
		/// Screen descriptions shared by every caller; each is built on the first call of its
		/// factory method below and returned as is afterwards.
		/// </summary>
		protected static ScreenData		_BuyScreenData		= null;
		protected static ScreenData		_FileAppScreenData	= null;
		protected static ScreenData		_ConnectScreenData	= null;
		/// <summary>
		/// Guards the building of the three cached screens above.
		/// </summary>
		private static object			_staticLock			= new object();
		#endregion

		#region Applicable Vars
		private bool						_Disposed;
		//
		GenericObserver						_ToolKitNotificationObserver;
		/// <summary>
		/// Makes subscribing idempotent: a second subscribe call, or an unsubscribe without a prior
		/// subscribe, does nothing.
		/// </summary>
		bool								_DidSubscribeToToolkitNotifications;
		//
		private IUserInteractionManagerDelegate		_DelegateObject;
		//
		private Dictionary<string, Dictionary<string, ScreenData>>		_ScreenData;
		/// <summary>
		/// Pending hints, keyed first by device ID (or "*" for any device) and then by location
		/// scheme (or "*"). Each pair holds one hint, and a newer one replaces the older. Screen
		/// data uses the same layout.
		/// </summary>
		private Dictionary<string, Dictionary<string, HintData>>		_HintData;
		/// <summary>
		/// Status-bar items waiting to be shown, per device ID and scheme. The last item of each
		/// list is the one delivered, and these lists are not cleared on delivery.
		/// </summary>
		private Dictionary<string, Dictionary<string, List<StatusBarData>>>		_StatusBarDataShown;
		/// <summary>
		/// Status-bar items moved here from the shown table by a hide notification; each list is
		/// emptied once its items are passed to the delegate.
		/// </summary>
		private Dictionary<string, Dictionary<string, List<StatusBarData>>>		_StatusBarDataHidden;
		#endregion
		

		#region Initialization
		//.....................................................................
		private object _Sync = new object();
		
		/// <summary>
		/// Builds empty tables and subscribes to notifications only when the component check
		/// passes; otherwise none of the notification handlers below run for this instance.
		/// </summary>
		protected UserInteractionManager()
		{			
			//
			_ScreenData = new Dictionary<string, Dictionary<string, ScreenData>>();
			_HintData = new Dictionary<string, Dictionary<string, HintData>>();
			_StatusBarDataShown = new Dictionary<string, Dictionary<string, List<StatusBarData>>>();
			_StatusBarDataHidden = new Dictionary<string, Dictionary<string, List<StatusBarData>>>();
			//
			if(iTunes.Instance.HasMinimumComponentsToRunDiskAidInstalled() == true)
				_SubscribeToToolKitNotifications();
		}
		
		// Disposable
		protected override void Dispose(bool disposing)
		{
			// A repeated Dispose call returns at once; the first call only sets the flag.
			if(_Disposed == true) return;
			_Disposed = true;
			
		}
		//.....................................................................
		#endregion
		

		#region Public Methods
		//.....................................................................
		//
		public IUserInteractionManagerDelegate DelegateObject { 
			get { 
				return (_DelegateObject); 
			} set { 
				// Setting the delegate, even to null, triggers a pass over the stored data, so
				// items matching the new delegate's device and scheme are delivered to it.
				_DelegateObject = value;
				_ProcessPendingData();
			} 
		}
		//
		public static ScreenData ScreenDataForBuyScreen() {
			// Fast path returns the cached screen without taking the lock. Three button URL keys
			// are registered, each with an empty ButtonData.
			if(_BuyScreenData != null) return(_BuyScreenData);
			
			lock(_staticLock)
			{
				var buttonDataDictionary				= new String_ButtonData_ObjectMap();
				buttonDataDictionary.setObjectForKey(new ButtonData(), "http://www.privaza.net/store");
				buttonDataDictionary.setObjectForKey(new ButtonData(), "http://com.privaza.diskaid/register");
				buttonDataDictionary.setObjectForKey(new ButtonData(), "http://com.privaza.diskaid/close");
				// The screen is built from the HTML resource path and the button entries; later
				// calls get this same instance.
				_BuyScreenData = new ScreenData(AppResource.Instance.PathForResource("screen_buy.html"), buttonDataDictionary);
			}
			return(_BuyScreenData);
		}

		//
		public static ScreenData ScreenDataForFileAppScreen() {
			if(_FileAppScreenData != null) return(_FileAppScreenData);
			lock(_staticLock)
			{
				var buttonDataDictionary				= new String_ButtonData_ObjectMap();
				buttonDataDictionary.setObjectForKey(new ButtonData(), "http://com.privaza.diskaid/close");
				_FileAppScreenData = new ScreenData(AppResource.Instance.PathForResource("screen_fileapp.html"), buttonDataDictionary);
			}
			return(_FileAppScreenData);
		}

		//
		public static ScreenData ScreenDataForUSBConnectScreen() {
			// The component check runs before the cache check, so this returns null while the
			// check fails, even if a screen was cached earlier.
			if(iTunes.Instance.HasMinimumComponentsToRunDiskAidInstalled() == false) return(null);
			if(_ConnectScreenData != null) return(_ConnectScreenData);
			
			lock(_staticLock)
			{
				// No buttons are registered for this screen.
				_ConnectScreenData = new ScreenData(AppResource.Instance.PathForResource("screen_connect_usb.html"), new String_ButtonData_ObjectMap());
			}
			return(_ConnectScreenData);
		}

		//
		public static void PostHintDataWithMessage(String message, Device device, String scheme, Boolean persistent = false)
		{
			// HintData.showHintData runs on a new thread, so this method returns at once;
			// persistent defaults to false.
			new Thread(() => HintData.showHintData(message, persistent, device, scheme)).Start();
		}
		//.....................................................................
		#endregion
		

		#region ToolKit Subscription
		//.....................................................................
		private void _SubscribeToToolKitNotifications()
		{
			if(_DidSubscribeToToolkitNotifications == true) return;
			_DidSubscribeToToolkitNotifications = true;
			
			//
			_ToolKitNotificationObserver = new GenericObserver(_HandleToolKitNotification, new String[] { 
				DialogBoxData.NotificationUserInteraction, ScreenData.NotificationUserInteraction, HintData.NotificationUserInteraction, StatusBarData.NotificationShow, StatusBarData.NotificationHide });
		}

		//
		private void _UnsubscribeToToolKitNotifications()
		{
			if(_DidSubscribeToToolkitNotifications == false) return;
			_DidSubscribeToToolkitNotifications = false;
			
			//
			_ToolKitNotificationObserver = null;
		}

		//
		private void _HandleToolKitNotification(Notification notification)
		{
			//Thread
			lock(_Sync)
			{
				//
				var theNotificationName = notification.name();

				// The handler runs under _Sync, and Dispatcher.Invoke is synchronous. The posting
				// thread therefore waits until the UI thread finishes, including any modal dialog,
				// so notifications are handled one at a time.
				System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => {
					// Dialog boxes are handled before the delegate check, so they are shown even
					// when no delegate is set. The other four kinds are dropped without being
					// stored in that case.
					if(theNotificationName == DialogBoxData.NotificationUserInteraction) {
						notification.SetUserInfoKeyAs<DialogBoxData>(DialogBoxData.NotificationInfoKeyDialogBoxData);
						_HandleUserInteractionNotificationForDialogBoxData(notification);
					}

					//
					if(_DelegateObject == null) return;

					//
					if(theNotificationName == ScreenData.NotificationUserInteraction) {
						notification.SetUserInfoKeyAs<Device>(ScreenData.NotificationInfoKeyDevice);
						notification.SetUserInfoKeyAs<ScreenData>(ScreenData.NotificationInfoKeyScreenData);
						notification.SetUserInfoKeyAsString(ScreenData.NotificationInfoKeyScheme);
						_HandleUserInteractionNotificationForScreenData(notification);

					} else if (theNotificationName == HintData.NotificationUserInteraction) {
						notification.SetUserInfoKeyAs<Device>(HintData.NotificationInfoKeyDevice);
						notification.SetUserInfoKeyAs<HintData>(HintData.NotificationInfoKeyHintData);
						notification.SetUserInfoKeyAsString(HintData.NotificationInfoKeyScheme);
						_HandleUserInteractionNotificationForHintData(notification);

					} else if (theNotificationName == StatusBarData.NotificationShow) {
						notification.SetUserInfoKeyAs<Device>(StatusBarData.NotificationInfoKeyDevice);
						notification.SetUserInfoKeyAs<StatusBarData>(StatusBarData.NotificationInfoKeyStatusBarData);
						notification.SetUserInfoKeyAsString(StatusBarData.NotificationInfoKeyScheme);
						_HandleUserInteractionNotificationForStatusBarDataShow(notification);

					} else if (theNotificationName == StatusBarData.NotificationHide) {
						notification.SetUserInfoKeyAs<Device>(StatusBarData.NotificationInfoKeyDevice);
						notification.SetUserInfoKeyAs<StatusBarData>(StatusBarData.NotificationInfoKeyStatusBarData);
						notification.SetUserInfoKeyAsString(StatusBarData.NotificationInfoKeyScheme);
						_HandleUserInteractionNotificationForStatusBarDataHide(notification);
					}
				}));
			}
		}

		//
		private void _HandleUserInteractionNotificationForDialogBoxData(Notification notification)
		{
			//
			if(notification.UserInfo.ContainsKey(DialogBoxData.NotificationInfoKeyDialogBoxData) == false) return;

			//
			var dialogBoxData = notification.UserInfo[DialogBoxData.NotificationInfoKeyDialogBoxData] as DialogBoxData;
			// A null window skips the modal step; the popover check below still runs.
			var dialogBoxWindow = _CreateDialogWindowFromDialogBoxData(dialogBoxData);
			if(dialogBoxWindow != null) {
				dialogBoxWindow.ShowDialog();
				// ShowDialog blocks until the window closes. The entered text is then copied back
				// into the data according to its kind: new-password dialogs return only the second
				// and third fields, and change-password dialogs return all three.
				if(dialogBoxData.kind() == DialogBoxData.Kind.TextBox) dialogBoxData.promptTextValue(dialogBoxWindow.TextBoxText);
				else if(dialogBoxData.kind() == DialogBoxData.Kind.PasswordBox) dialogBoxData.promptTextValue(dialogBoxWindow.PasswordBoxText);
				else if(dialogBoxData.kind() == DialogBoxData.Kind.NewPasswordBox) {
					dialogBoxData.promptTextSecondValue(dialogBoxWindow.PasswordBoxText2);
					dialogBoxData.promptTextThirdValue(dialogBoxWindow.PasswordBoxText3);
				} else if(dialogBoxData.kind() == DialogBoxData.Kind.ChangePasswordBox) {
					dialogBoxData.promptTextValue(dialogBoxWindow.PasswordBoxText);
					dialogBoxData.promptTextSecondValue(dialogBoxWindow.PasswordBoxText2);
					dialogBoxData.promptTextThirdValue(dialogBoxWindow.PasswordBoxText3);
				}
			}

			//
			DeviceInfoViewController deviceInfoViewController = null;
			// The GetType comparison matches DeviceInfoViewController exactly, not subclasses.
			if(App.DiskAidWindowController.CurrentViewController != null && App.DiskAidWindowController.CurrentViewController.GetType() == typeof(DeviceInfoViewController)) {
				deviceInfoViewController = App.DiskAidWindowController.CurrentViewController as DeviceInfoViewController;
			}

			// After a dialog, the device-info view shows its welcome popover if it has flagged one
			// for its next display.
			if(deviceInfoViewController != null && deviceInfoViewController.ShouldShowPopoverOnNextDisplay) {
				deviceInfoViewController.ShowFileAppWelcomeBubblePopover();
			}
		}

		//
		private void _HandleUserInteractionNotificationForScreenData(Notification notification)
		{
			//
			Device theDevice = null;
			String theScheme = null;
			ScreenData theScreenData = null;
			if(notification.UserInfo.ContainsKey(ScreenData.NotificationInfoKeyDevice) == true) theDevice = notification.UserInfo[ScreenData.NotificationInfoKeyDevice] as Device;
			if(notification.UserInfo.ContainsKey(ScreenData.NotificationInfoKeyScheme) == true) theScheme = notification.UserInfo[ScreenData.NotificationInfoKeyScheme] as String;
			if(notification.UserInfo.ContainsKey(ScreenData.NotificationInfoKeyScreenData) == true) theScreenData = notification.UserInfo[ScreenData.NotificationInfoKeyScreenData] as ScreenData;
			// Without screen data nothing is stored; a missing device or scheme becomes the "*"
			// wildcard instead.
			if(theScreenData == null) return;
			
			//
			var theDeviceID = theDevice == null ? "*" : theDevice.udid();
			// Example: a screen posted with no device and no scheme is filed under "*" then "*".
			// The Wi-Fi activation screen file is always filed under the device-section scheme,
			// whatever scheme was posted.
			theScheme = theScheme == null ? "*" : theScheme;

			// Harcoded wifi device screen...
			if(Path.GetFileName(theScreenData.htmlURL()) == "screen_activate_wifi.html") theScheme = LocationScheme.DeviceSection;

			//
			if(_ScreenData.ContainsKey(theDeviceID) == false) _ScreenData[theDeviceID] = new Dictionary<string, ScreenData>();
			var d = _ScreenData[theDeviceID];
			// A newer screen for the same device and scheme replaces any pending one.
			d[theScheme] = theScreenData;
			
			//
			_ProcessPendingData();
		}

		//
		private void _HandleUserInteractionNotificationForHintData(Notification notification)
		{
			//
			Device theDevice = null;
			String theScheme = null;
			HintData theHintData = null;
			if(notification.UserInfo.ContainsKey(HintData.NotificationInfoKeyDevice) == true) theDevice = notification.UserInfo[HintData.NotificationInfoKeyDevice] as Device;
			if(notification.UserInfo.ContainsKey(HintData.NotificationInfoKeyScheme) == true) theScheme = notification.UserInfo[HintData.NotificationInfoKeyScheme] as String;
			if(notification.UserInfo.ContainsKey(HintData.NotificationInfoKeyHintData) == true) theHintData = notification.UserInfo[HintData.NotificationInfoKeyHintData] as HintData;
			if(theHintData == null) return;

			//
			var theDeviceID = theDevice == null ? "*" : theDevice.udid();
			// Filed like screen data: a missing device or scheme becomes "*", and a newer hint
			// replaces the older one for that pair.
			theScheme = theScheme == null ? "*" : theScheme;
			
			
			//
			if(_HintData.ContainsKey(theDeviceID) == false) _HintData[theDeviceID] = new Dictionary<string, HintData>();
			var d = _HintData[theDeviceID];
			d[theScheme] = theHintData;
			
			//
			_ProcessPendingData();
		}

		//
		private void _HandleUserInteractionNotificationForStatusBarDataShow(Notification notification)
		{
			//
			Device theDevice = null;
			String theScheme = null;
			StatusBarData theStatusBarData = null;
			if(notification.UserInfo.ContainsKey(StatusBarData.NotificationInfoKeyDevice) == true) theDevice = notification.UserInfo[StatusBarData.NotificationInfoKeyDevice] as Device;
			if(notification.UserInfo.ContainsKey(StatusBarData.NotificationInfoKeyScheme) == true) theScheme = notification.UserInfo[StatusBarData.NotificationInfoKeyScheme] as String;
			if(notification.UserInfo.ContainsKey(StatusBarData.NotificationInfoKeyStatusBarData) == true) theStatusBarData = notification.UserInfo[StatusBarData.NotificationInfoKeyStatusBarData] as StatusBarData;
			if(theStatusBarData == null) return;
			// Unlike screens and hints, status-bar items need a real device and a non-empty
			// scheme; they are never filed under "*".
			if(theDevice == null) return;
			if(theScheme == null || theScheme.Length == 0) return;

			//
			if(_StatusBarDataShown.ContainsKey(theDevice.udid()) == false) _StatusBarDataShown[theDevice.udid()] = new Dictionary<string, List<StatusBarData>>();
			var d = _StatusBarDataShown[theDevice.udid()];
			if(d.ContainsKey(theScheme) == false) d[theScheme] = new List<StatusBarData>();
			// Items are appended, so the list keeps every show in order and the newest is the one
			// delivered later.
			var listShown = d[theScheme];

			//
			listShown.Add(theStatusBarData);
			
			//
			_ProcessPendingData();
		}

		//
		private void _HandleUserInteractionNotificationForStatusBarDataHide(Notification notification)
		{

			//
			Device theDevice = null;
			String theScheme = null;
			StatusBarData theStatusBarData = null;
			if(notification.UserInfo.ContainsKey(StatusBarData.NotificationInfoKeyDevice) == true) theDevice = notification.UserInfo[StatusBarData.NotificationInfoKeyDevice] as Device;
			if(notification.UserInfo.ContainsKey(StatusBarData.NotificationInfoKeyScheme) == true) theScheme = notification.UserInfo[StatusBarData.NotificationInfoKeyScheme] as String;
			if(notification.UserInfo.ContainsKey(StatusBarData.NotificationInfoKeyStatusBarData) == true) theStatusBarData = notification.UserInfo[StatusBarData.NotificationInfoKeyStatusBarData] as StatusBarData;
			if(theStatusBarData == null) return;
			if(theDevice == null) return;
			if(theScheme == null || theScheme.Length == 0) return;

			//
			if(_StatusBarDataShown.ContainsKey(theDevice.udid()) == false) return;
			var a = _StatusBarDataShown[theDevice.udid()];
			if(a.ContainsKey(theScheme) == false) return;
			var listShown = a[theScheme];

			//
			if(_StatusBarDataHidden.ContainsKey(theDevice.udid()) == false) _StatusBarDataHidden[theDevice.udid()] = new Dictionary<string, List<StatusBarData>>();
			// The hidden list is created before the match is known, so an empty list stays in the
			// table when nothing matches.
			var b = _StatusBarDataHidden[theDevice.udid()];
			if(b.ContainsKey(theScheme) == false) b[theScheme] = new List<StatusBarData>();
			var listHidden = b[theScheme];

			// We need to go through the 'show' list and move the element to the 'hide' list
			bool found = false;
			// Every entry equal to the given item under == is removed from the shown list, and one
			// copy is added to the hidden list for each match.
			listShown.RemoveAll(o => {
				if(o == theStatusBarData) {
					found = true;
					listHidden.Add(theStatusBarData);
					return(true);
				}
				return(false);
			});
			// Nothing is reprocessed when the item was not in the shown list.
			if(found == false) return;
			
			//
			_ProcessPendingData();
		}
		//.....................................................................
		#endregion
		

		#region Pending Data Processing
		//.....................................................................
		private void _ProcessPendingData()
		{
			//
			System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => {
				//
				_ProcessPendingScreenDataForDeviceID(_DelegateDeviceID(), _DelegateScheme());
				// Queued with BeginInvoke, this action runs after dispatcher work already pending.
				// Screens and status-bar items are processed together, using the delegate's device
				// and scheme as read when the action runs.
				_ProcessPendingStatusBarDataForDeviceID(_DelegateDeviceID(), _DelegateScheme());
				
				//
				var t = new System.Windows.Threading.DispatcherTimer();
				// Hints wait 500 ms on a one-shot timer, which stops in its first tick. The
				// delegate's device and scheme are read again at that time, so a view change
				// within the delay changes which hint matches.
				t.Interval = TimeSpan.FromMilliseconds(500);
				t.Tick += new EventHandler((o, a) => { 
					_ProcessPendingHintDataForDeviceID(_DelegateDeviceID(), _DelegateScheme());
					t.Stop();
				});
				t.Start();
			}));
		}

		//
		private void _ProcessPendingScreenDataForDeviceID(String deviceID, String scheme)
		{
			//
			if(_DelegateObject == null) return;
			
			//
			ScreenData theScreenData;
			Dictionary<string, ScreenData> d;
			// The lookup falls back to the "*" table only when the device ID has no table at all.
			// Example: if device A has only an entry under scheme X and "*" has one under "*", a
			// delegate on A with non-media scheme Y gets nothing.
			if(_ScreenData.ContainsKey(deviceID) == true) d = _ScreenData[deviceID];
			else if(_ScreenData.ContainsKey("*") == true) d = _ScreenData["*"];
			else return;

			//
			if(d.ContainsKey(scheme) == true) theScreenData = d[scheme];
			else if(_SchemeIsFromMediaGroup(scheme) == true && d.ContainsKey(LocationScheme.MediaGroup) == true) { 
				// The scheme is reassigned so that the Remove below deletes the entry actually
				// delivered.
				scheme = LocationScheme.MediaGroup;
				theScreenData = d[scheme];
			} else if(d.ContainsKey("*") == true) {
				// As in the media-group branch, the key is switched so the wildcard entry is the
				// one removed; each screen is therefore delivered once.
				scheme = "*";
				theScreenData = d[scheme];
			} else return;

			//
			_DelegateObject.ShouldShowScreenData(theScreenData);
			
			//
			d.Remove(scheme);
		}

		//
		private void _ProcessPendingHintDataForDeviceID(String deviceID, String scheme)
		{
			//
			if(_DelegateObject == null) return;

			//
			HintData theHintData;
			Dictionary<string, HintData> d;
			// Uses the same device and scheme fallback as the screen lookup. The matched hint is
			// removed after delivery, so each hint is shown once.
			if(_HintData.ContainsKey(deviceID) == true) d = _HintData[deviceID];
			else if(_HintData.ContainsKey("*") == true) d = _HintData["*"];
			else return;

			//
			if(d.ContainsKey(scheme) == true) theHintData = d[scheme];
			else if(_SchemeIsFromMediaGroup(scheme) == true && d.ContainsKey(LocationScheme.MediaGroup) == true) { 
				scheme = LocationScheme.MediaGroup;
				theHintData = d[scheme];
			} else if(d.ContainsKey("*") == true) {
				scheme = "*";
				theHintData = d[scheme];
			} else return;

			//
			_DelegateObject.ShouldShowHintData(theHintData);
			
			//
			d.Remove(scheme);
		}

		//
		private void _ProcessPendingStatusBarDataForDeviceID(String deviceID, String scheme)
		{
			
			//
			if(_DelegateObject == null) return;
			
			//
			var a = _StatusBarDataHidden.ContainsKey(deviceID) == true ? _StatusBarDataHidden[deviceID] : new Dictionary<string, List<StatusBarData>>();

			// 
			// First we go for hidden
			List<StatusBarData> listHidden = null;
			// Hidden items are looked up only under the exact device ID, with no "*" fallback. The
			// media-group list is used when the exact scheme list is missing or empty.
			if(a.ContainsKey(scheme) == true) listHidden = a[scheme];

			//
			if(listHidden == null || listHidden.Count == 0) {
				if(_SchemeIsFromMediaGroup(scheme) == true && a.ContainsKey(LocationScheme.MediaGroup) == true) {
					listHidden  = a[LocationScheme.MediaGroup];
				}
			}
			
			//
			if(listHidden != null) {
				foreach(StatusBarData statusBarData in listHidden) {
					_DelegateObject.ShouldHideStatusBarData(statusBarData);
				}
				// Clearing after delivery means each hidden item is passed to
				// ShouldHideStatusBarData once; when the media-group list was used, that list is
				// the one cleared.
				listHidden.Clear();
			}
			
			// Second we go for shown
			if(_StatusBarDataShown.ContainsKey(deviceID) == false) return;
			// Shown lists are left untouched, so every pass sends the newest item for this device
			// and scheme again until a hide moves it out.
			a = _StatusBarDataShown[deviceID];
			List<StatusBarData> listShown = null;
			if(a.ContainsKey(scheme) == true) listShown = a[scheme];

			//
			if(listShown == null || listShown.Count == 0) {
				if(_SchemeIsFromMediaGroup(scheme) == true && a.ContainsKey(LocationScheme.MediaGroup) == true) {
					listShown  = a[LocationScheme.MediaGroup];
				}
			}
			
			//
			if(listShown != null && listShown.Count > 0) {
				// Only the last element goes to the delegate. With [A, B] shown, B is shown; once
				// B is hidden, the next pass hides B and shows A.
				_DelegateObject.ShouldShowStatusBarData(listShown[listShown.Count - 1]);
			}
		}

		//
		private bool _SchemeIsFromMediaGroup(String scheme)
		{
			// Ten location schemes count as media; for these, entries filed under the media-group
			// scheme serve as a fallback.
			if(scheme == LocationScheme.iTunesUDataSet ||
			   scheme == LocationScheme.MoviesDataSet || 
			   scheme == LocationScheme.MusicAndVideoSection || 
			   scheme == LocationScheme.MusicDataSet || 
			   scheme == LocationScheme.MusicITunesMatchDataSet || 
			   scheme == LocationScheme.MusicVideoDataSet || 
			   scheme == LocationScheme.PlaylistDataSet || 
			   scheme == LocationScheme.PodcastsDataSet || 
			   scheme == LocationScheme.TVShowsDataSet || 
			   scheme == LocationScheme.VideoDataSection) {
				return(true);
			}
			return(false);
		}
		
		//
		private String _DelegateDeviceID()
		{
			// Returns null only when no delegate is set; every caller checks the delegate first,
			// so a null key never reaches a dictionary lookup.
			if(_DelegateObject == null) return(null);

			//
			var deviceID = _DelegateObject.DeviceID;
			// A null or empty device ID maps to "*", matching items posted with no device.
			deviceID = deviceID == null || deviceID.Length == 0 ? "*" : deviceID;
			return(deviceID);
		}
		
		//
		private String _DelegateScheme()
		{
			if(_DelegateObject == null) return(null);
			
			//
			var scheme = _DelegateObject.LocationScheme;
			if(scheme == null) scheme = "*";
			else if(scheme.IndexOf("://") >= 0) scheme = scheme.Substring(0, scheme.IndexOf("://"));
			return(scheme);
		}
		//.....................................................................
		#endregion
		
		#region Dialog Box Data Processing
		//.....................................................................
		private Externals.UICustom.DialogBox.DialogBoxWindow _CreateDialogWindowFromDialogBoxData(DialogBoxData data)
		{
			// Kind
			Externals.UICustom.DialogBox.DialogKind dialogKind;
			// Unknown styles fall back to the Information kind.
			var dialogBoxDataStyle = data.style();
			if(dialogBoxDataStyle == DialogBoxData.Style.STWarning) dialogKind = Externals.UICustom.DialogBox.DialogKind.Warning;
			else if(dialogBoxDataStyle == DialogBoxData.Style.STError) dialogKind = Externals.UICustom.DialogBox.DialogKind.Error;
			else if(dialogBoxDataStyle == DialogBoxData.Style.STinformation) dialogKind = Externals.UICustom.DialogBox.DialogKind.Information;
			else if(dialogBoxDataStyle == DialogBoxData.Style.STQuestion) dialogKind = Externals.UICustom.DialogBox.DialogKind.Question;
			else dialogKind = Externals.UICustom.DialogBox.DialogKind.Information;
			//
			var buttons = new List<Externals.UICustom.DialogBox.DialogButton>();
			// The counter gives each button's position: the first is Default, the last is Cancel
			// and the rest are Normal. With a single button it is Default, since the first test
			// wins; with three the order is Default, Normal, Cancel.
			var i = 0;
			foreach(var kv in data.buttons()) {
				i++;
				//
				var text = kv.Value;
				// The dictionary key is the button tag, cast to int for the window, and the value
				// is its caption.
				var tag = kv.Key;
				//
				Externals.UICustom.DialogBox.DialogButton.Behavior behavior;
				if(i == 1) behavior = Externals.UICustom.DialogBox.DialogButton.Behavior.Default;
				else if(i == data.buttons().Count) behavior = Externals.UICustom.DialogBox.DialogButton.Behavior.Cancel;
				else behavior = Externals.UICustom.DialogBox.DialogButton.Behavior.Normal;
				//
				var button = new Externals.UICustom.DialogBox.DialogButton(text, behavior, (int)tag);
				buttons.Add(button);
			}

			// Has Checkbox
			var hasCheckbox = string.IsNullOrEmpty(data.checkBoxText()) == false ? true : false;

			// Result delegate
			var resultDelegate = new Externals.UICustom.DialogBox.DialogResultDelegate((result, checkboxValue) => { 
				// A null result is reported as tag 0; the checkbox value is stored only when the
				// dialog has a checkbox.
				var dialogBoxResultTag = result == null ? 0 : (uint) result.Value;
				data.clickedButton(dialogBoxResultTag);
				if(hasCheckbox) data.checkBoxValue(checkboxValue);
			});

			// 
			Externals.UICustom.DialogBox.DialogBoxWindow dialogBoxWindow;
			// The window is created with NoButton and gets the mapped buttons at the end. The
			// checkbox text and current value are passed only when the checkbox text is non-empty.
			if(hasCheckbox) {
				dialogBoxWindow = new Externals.UICustom.DialogBox.DialogBoxWindow(data.title(), data.messageText(), dialogKind,
					Externals.UICustom.DialogBox.DialogButtonsKind.NoButton, null, resultDelegate, data.checkBoxText(), data.checkBoxValue());	
			} else {
				dialogBoxWindow = new Externals.UICustom.DialogBox.DialogBoxWindow(data.title(), data.messageText(), dialogKind,
					Externals.UICustom.DialogBox.DialogButtonsKind.NoButton, null, resultDelegate, null, false);	
			}

			// Prompt fields
			if(data.kind() == DialogBoxData.Kind.TextBox) {
				// Each prompt kind shows either the text row or the password row, prefilled from
				// the data with null read as empty. Kinds without a prompt hide both rows.
				dialogBoxWindow.TextBoxRowVisibility = System.Windows.Visibility.Visible;
				dialogBoxWindow.PasswordBoxRowVisibility = System.Windows.Visibility.Collapsed;
				dialogBoxWindow.TextBoxText = data.promptTextValue() == null ? "" : data.promptTextValue();
			} else if(data.kind() == DialogBoxData.Kind.PasswordBox) {
				dialogBoxWindow.TextBoxRowVisibility = System.Windows.Visibility.Collapsed;
				dialogBoxWindow.PasswordBoxRowVisibility = System.Windows.Visibility.Visible;
				dialogBoxWindow.PasswordStyle = Externals.UICustom.DialogBox.DialogBoxWindow.PasswordBoxStyle.Default;
				dialogBoxWindow.PasswordBoxText = data.promptTextValue() == null ? "" : data.promptTextValue();
				dialogBoxWindow.TextBoxRowVisibility = System.Windows.Visibility.Collapsed;
			} else if(data.kind() == DialogBoxData.Kind.ChangePasswordBox) {
				dialogBoxWindow.TextBoxRowVisibility = System.Windows.Visibility.Collapsed;
				dialogBoxWindow.PasswordBoxRowVisibility = System.Windows.Visibility.Visible;
				dialogBoxWindow.PasswordStyle = Externals.UICustom.DialogBox.DialogBoxWindow.PasswordBoxStyle.ChangePassword;	
				dialogBoxWindow.PasswordBoxText = data.promptTextValue() == null ? "" : data.promptTextValue();	
				dialogBoxWindow.PasswordBoxText2 = data.promptTextSecondValue() == null ? "" : data.promptTextSecondValue();
				dialogBoxWindow.PasswordBoxText3 = data.promptTextThirdValue() == null ? "" : data.promptTextThirdValue();
			} else if(data.kind() == DialogBoxData.Kind.NewPasswordBox) {
				dialogBoxWindow.TextBoxRowVisibility = System.Windows.Visibility.Collapsed;
				dialogBoxWindow.PasswordBoxRowVisibility = System.Windows.Visibility.Visible;
				// New-password dialogs prefill only the second and third fields, matching what is
				// read back after ShowDialog.
				dialogBoxWindow.PasswordStyle = Externals.UICustom.DialogBox.DialogBoxWindow.PasswordBoxStyle.NewPassword;	
				dialogBoxWindow.PasswordBoxText2 = data.promptTextSecondValue() == null ? "" : data.promptTextSecondValue();
				dialogBoxWindow.PasswordBoxText3 = data.promptTextThirdValue() == null ? "" : data.promptTextThirdValue();
			} else {
				dialogBoxWindow.TextBoxRowVisibility = System.Windows.Visibility.Collapsed;
				dialogBoxWindow.PasswordBoxRowVisibility = System.Windows.Visibility.Collapsed;
			}

			// Add buttons
			foreach(var button in buttons) {
				dialogBoxWindow.AddButton(button);
			}
			
			//
			return(dialogBoxWindow);
		}
		//.....................................................................
		#endregion
	}
}
