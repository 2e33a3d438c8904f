/*
 * Runs the main window and sends every command to the right handler. All commands live in one
 * static dispatcher, which is filled before the window's markup loads and bound after it. Each
 * lookup asks the current view controller first and then this window, and ValidateCommand claims
 * the nine commands the window runs itself. ShowViewController swaps the content view through a
 * fixed order of lifecycle calls, and the frame's Navigated event completes the swap. Device view
 * controllers come from one provider per device, made the first time it is asked for and kept in
 * _Providers. The class also places the toolbar view, modal pages, popovers, dialogs and copy hook
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

using NORSANEX;
using NORSANEX.CSharp.Windows.Input;
using NORSANEX.Debugging;
using NORSANEX.Interop.WndProc;
using NORSANEX.UICustom.Popover;

using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.ConnectScreen;
using DiskAid.Datasets.iCloud;
using DiskAid.Registration;
using DiskAid.Sidebar;
using DiskAid.Social;
using DiskAid.UserInteraction;

using Externals.Operations;

namespace DiskAid.MainWindow
{
	/// <summary>
	/// The app's main window, shown inside MainWindowContainer: the menu, the toolbar, the sidebar
	/// of devices and shortcuts, and the content area holding the view of what the sidebar
	/// selected. Every menu, toolbar and context menu command goes through ActionCommands to the
	/// current view controller, then to this window.
	/// </summary>
	public partial class MainWindowController : Window, INotifyPropertyChanged
	{
		#region Commands

		/// <summary>
		/// The commands, by name; a command runs the method of the same name on the first of the
		/// current view controller and this window that takes it (see ValidateCommand).
		/// </summary>
		public static readonly ActionCommandDispatcher ActionCommands = new ActionCommandDispatcher();

		/// <summary>
		/// Each string is both the command's name in the dispatcher and the name of the action
		/// method it runs. Renaming a constant without renaming the matching method breaks that
		/// link. The ContextMenu names are separate commands, so a context menu can be routed apart
		/// from the same action run from the main menu or a shortcut key.
		/// </summary>
		public static readonly string AddToShortcutCommandName = "AddToShortcut";
		public static readonly string BackupDeviceCommandName = "BackupDevice";
		public static readonly string ChangeBackupPasswordCommandName = "ChangeBackupPassword";
		public static readonly string ChangeDeviceNameCommandName = "ChangeDeviceName";
		public static readonly string CloneDeviceCommandName = "CloneDevice";
		public static readonly string CopyCommandName = "Copy";
		public static readonly string CopyToComputerCommandName = "CopyToComputer";
		public static readonly string CopyToContactDesktopAppCommandName = "CopyToContactDesktopApp";
		public static readonly string CopyToDeviceCommandName = "CopyToDevice";
		public static readonly string DeleteDeviceiTunesBackupCommandName = "DeleteDeviceiTunesBackup";
		public static readonly string DeleteSelectedItemsCommandName = "DeleteSelectedItems";
		public static readonly string ExportAsCSVCommandName = "ExportAsCSV";
		public static readonly string ExportAsPDFCommandName = "ExportAsPDF";
		public static readonly string ExportAsVCardCommandName = "ExportAsVCard";
		public static readonly string ExportAttachmentsCommandName = "ExportAttachments";
		public static readonly string ExportDeviceInfosCommandName = "ExportDeviceInfos";
		public static readonly string ExtractAppCommandName = "ExtractApp";
		public static readonly string ForgetDeviceCommandName = "ForgetDevice";
		public static readonly string GetInfoCommandName = "GetInfo";
		public static readonly string GoBackCommandName = "GoBack";
		public static readonly string GoForwardCommandName = "GoForward";
		public static readonly string InstallAppCommandName = "InstallApp";
		public static readonly string MediaCopyToFolderCommandName = "MediaCopyToFolder";
		public static readonly string MediaCopyToiTunesCommandName = "MediaCopyToiTunes";
		public static readonly string NewFolderCommandName = "NewFolder";
		public static readonly string OpenCommandName = "Open";
		public static readonly string OpenWithCommandName = "OpenWith";
		public static readonly string PasteCommandName = "Paste";
		public static readonly string PrintCommandName = "Print";
		public static readonly string QuickLookCommandName = "QuickLook";
		public static readonly string RedoCommandName = "Redo";
		public static readonly string RefreshContentDataCommandName = "RefreshContentData";
		public static readonly string RemoveDeviceFromCacheCommandName = "RemoveDeviceFromCache";
		public static readonly string RemoveShortcutCommandName = "RemoveShortcut";
		public static readonly string RenameCommandName = "Rename";
		public static readonly string RestoreDeviceCommandName = "RestoreDevice";
		public static readonly string SearchableDatasetCommandName = "SearchableDataset";
		public static readonly string SelectAllCommandName = "SelectAll";
		public static readonly string ShowActionsCommandName = "ShowActions";
		public static readonly string ShowAllAppsCommandName = "ShowAllApps";
		public static readonly string ShowAppsOptionsCommandName = "ShowAppsOptions";
		public static readonly string ShowBrowserOptionsCommandName = "ShowBrowserOptions";
		public static readonly string ShowDeviceSupportCoverageCommandName = "ShowDeviceSupportCoverage";
		public static readonly string ShowHiddenFilesCommandName = "ShowHiddenFiles";
		public static readonly string ShowHistoryCommandName = "ShowHistory";
		public static readonly string ShowMediaOptionsCommandName = "ShowMediaOptions";
		public static readonly string ShowPathCommandName = "ShowPath";
		public static readonly string ShowRootPathForAppsCommandName = "ShowRootPathForApps";
		public static readonly string SwitchStorageViewCommandName = "SwitchStorageView";
		public static readonly string ToggleAutoBackupDeviceCommandName = "ToggleAutoBackupDevice";
		public static readonly string ToggleMediaColumnVisibilityCommandName = "ToggleMediaColumnVisibility";
		public static readonly string ToolbarViewShowMoreCommandName = "ToolbarViewShowMore";
		public static readonly string UndoCommandName = "Undo";
		public static readonly string UninstallAppCommandName = "UninstallApp";
		public static readonly string ContextMenuBackupDeviceCommandName = "ContextMenuBackupDevice";
		public static readonly string ContextMenuChangeDeviceNameCommandName = "ContextMenuChangeDeviceName";
		public static readonly string ContextMenuCloneDeviceCommandName = "ContextMenuCloneDevice";
		public static readonly string ContextMenuCopyToComputerCommandName = "ContextMenuCopyToComputer";
		public static readonly string ContextMenuCopyToContactDesktopAppCommandName = "ContextMenuCopyToContactDesktopApp";
		public static readonly string ContextMenuCopyToDeviceCommandName = "ContextMenuCopyToDevice";
		public static readonly string ContextMenuDeleteDeviceiTunesBackupCommandName = "ContextMenuDeleteDeviceiTunesBackup";
		public static readonly string ContextMenuExportAsCSVCommandName = "ContextMenuExportAsCSV";
		public static readonly string ContextMenuExportAsPDFCommandName = "ContextMenuExportAsPDF";
		public static readonly string ContextMenuExportAsVCardCommandName = "ContextMenuExportAsVCard";
		public static readonly string ContextMenuExportAttachmentsCommandName = "ContextMenuExportAttachments";
		public static readonly string ContextMenuExportDeviceInfosCommandName = "ContextMenuExportDeviceInfos";
		public static readonly string ContextMenuExtractAppCommandName = "ContextMenuExtractApp";
		public static readonly string ContextMenuForgetDeviceCommandName = "ContextMenuForgetDevice";
		public static readonly string ContextMenuInstallAppCommandName = "ContextMenuInstallApp";
		public static readonly string ContextMenuMediaCopyToFolderCommandName = "ContextMenuMediaCopyToFolder";
		public static readonly string ContextMenuMediaCopyToiTunesCommandName = "ContextMenuMediaCopyToiTunes";
		public static readonly string ContextMenuOpenCommandName = "ContextMenuOpen";
		public static readonly string ContextMenuOpenWithCommandName = "ContextMenuOpenWith";
		public static readonly string ContextMenuPrintCommandName = "ContextMenuPrint";
		public static readonly string ContextMenuRefreshContentDataCommandName = "ContextMenuRefreshContentData";
		public static readonly string ContextMenuRemoveDeviceFromCacheCommandName = "ContextMenuRemoveDeviceFromCache";
		public static readonly string ContextMenuRemoveShortcutCommandName = "ContextMenuRemoveShortcut";
		public static readonly string ContextMenuRestoreDeviceCommandName = "ContextMenuRestoreDevice";
		public static readonly string ContextMenuShowDeviceSupportCoverageCommandName = "ContextMenuShowDeviceSupportCoverage";
		public static readonly string ContextMenuUninstallAppCommandName = "ContextMenuUninstallApp";

		/// <summary>
		/// The constructor calls this before InitializeComponent and calls
		/// ActionCommands.InitializeBindings after it. A command that is not added here is never
		/// bound, even if its name constant and method exist.
		/// </summary>
		private void _InitializeCommands()
		{
			ActionCommands.SetOwner(this);
			ActionCommands.AddCommand(AddToShortcutCommandName);
			ActionCommands.AddCommand(BackupDeviceCommandName);
			ActionCommands.AddCommand(ChangeBackupPasswordCommandName);
			ActionCommands.AddCommand(ChangeDeviceNameCommandName);
			ActionCommands.AddCommand(CloneDeviceCommandName);
			// The optional arguments are the keyboard gesture, for example Ctrl+C for Copy.
			// Commands registered without them, such as AddToShortcut, can only be run from menus,
			// toolbars or code.
			ActionCommands.AddCommand(CopyCommandName, Key.C, ModifierKeys.Control);
			ActionCommands.AddCommand(CopyToComputerCommandName, Key.E, ModifierKeys.Control);
			ActionCommands.AddCommand(CopyToContactDesktopAppCommandName);
			ActionCommands.AddCommand(CopyToDeviceCommandName, Key.D, ModifierKeys.Control);
			ActionCommands.AddCommand(DeleteDeviceiTunesBackupCommandName);
			// Delete, F5 and F2 are bound with no modifier, so they fire on the bare key.
			ActionCommands.AddCommand(DeleteSelectedItemsCommandName, Key.Delete);
			ActionCommands.AddCommand(ExportAsCSVCommandName);
			ActionCommands.AddCommand(ExportAsPDFCommandName);
			ActionCommands.AddCommand(ExportAsVCardCommandName);
			ActionCommands.AddCommand(ExportAttachmentsCommandName);
			ActionCommands.AddCommand(ExportDeviceInfosCommandName);
			ActionCommands.AddCommand(ExtractAppCommandName);
			ActionCommands.AddCommand(ForgetDeviceCommandName);
			ActionCommands.AddCommand(GetInfoCommandName, Key.I, ModifierKeys.Control);
			ActionCommands.AddCommand(GoBackCommandName, Key.Left, ModifierKeys.Alt);
			ActionCommands.AddCommand(GoForwardCommandName, Key.Right, ModifierKeys.Alt);
			ActionCommands.AddCommand(InstallAppCommandName);
			ActionCommands.AddCommand(MediaCopyToFolderCommandName);
			ActionCommands.AddCommand(MediaCopyToiTunesCommandName);
			// New folder takes Ctrl+Shift+N, a two-modifier combination, which ModifierKeys
			// combines with a bitwise OR.
			ActionCommands.AddCommand(NewFolderCommandName, Key.N, ModifierKeys.Control | ModifierKeys.Shift);
			ActionCommands.AddCommand(OpenCommandName, Key.O, ModifierKeys.Control);
			ActionCommands.AddCommand(OpenWithCommandName);
			ActionCommands.AddCommand(PasteCommandName, Key.V, ModifierKeys.Control);
			ActionCommands.AddCommand(PrintCommandName, Key.P, ModifierKeys.Control);
			ActionCommands.AddCommand(QuickLookCommandName);
			ActionCommands.AddCommand(RedoCommandName, Key.Y, ModifierKeys.Control);
			ActionCommands.AddCommand(RefreshContentDataCommandName, Key.F5);
			ActionCommands.AddCommand(RemoveDeviceFromCacheCommandName);
			ActionCommands.AddCommand(RemoveShortcutCommandName);
			ActionCommands.AddCommand(RenameCommandName, Key.F2);
			ActionCommands.AddCommand(RestoreDeviceCommandName);
			ActionCommands.AddCommand(SearchableDatasetCommandName);
			ActionCommands.AddCommand(SelectAllCommandName, Key.A, ModifierKeys.Control);
			ActionCommands.AddCommand(ShowActionsCommandName);
			ActionCommands.AddCommand(ShowAllAppsCommandName);
			ActionCommands.AddCommand(ShowAppsOptionsCommandName);
			ActionCommands.AddCommand(ShowBrowserOptionsCommandName);
			ActionCommands.AddCommand(ShowDeviceSupportCoverageCommandName);
			ActionCommands.AddCommand(ShowHiddenFilesCommandName);
			ActionCommands.AddCommand(ShowHistoryCommandName);
			ActionCommands.AddCommand(ShowMediaOptionsCommandName);
			ActionCommands.AddCommand(ShowPathCommandName);
			ActionCommands.AddCommand(ShowRootPathForAppsCommandName);
			ActionCommands.AddCommand(SwitchStorageViewCommandName);
			ActionCommands.AddCommand(ToggleAutoBackupDeviceCommandName);
			ActionCommands.AddCommand(ToggleMediaColumnVisibilityCommandName);
			ActionCommands.AddCommand(ToolbarViewShowMoreCommandName);
			ActionCommands.AddCommand(UndoCommandName, Key.Z, ModifierKeys.Control);
			ActionCommands.AddCommand(UninstallAppCommandName);
			// None of the context menu commands has a gesture, so they only run from the context
			// menus that name them.
			ActionCommands.AddCommand(ContextMenuBackupDeviceCommandName);
			ActionCommands.AddCommand(ContextMenuChangeDeviceNameCommandName);
			ActionCommands.AddCommand(ContextMenuCloneDeviceCommandName);
			ActionCommands.AddCommand(ContextMenuCopyToComputerCommandName);
			ActionCommands.AddCommand(ContextMenuCopyToContactDesktopAppCommandName);
			ActionCommands.AddCommand(ContextMenuCopyToDeviceCommandName);
			ActionCommands.AddCommand(ContextMenuDeleteDeviceiTunesBackupCommandName);
			ActionCommands.AddCommand(ContextMenuExportAsCSVCommandName);
			ActionCommands.AddCommand(ContextMenuExportAsPDFCommandName);
			ActionCommands.AddCommand(ContextMenuExportAsVCardCommandName);
			ActionCommands.AddCommand(ContextMenuExportAttachmentsCommandName);
			ActionCommands.AddCommand(ContextMenuExportDeviceInfosCommandName);
			ActionCommands.AddCommand(ContextMenuExtractAppCommandName);
			ActionCommands.AddCommand(ContextMenuForgetDeviceCommandName);
			ActionCommands.AddCommand(ContextMenuInstallAppCommandName);
			ActionCommands.AddCommand(ContextMenuMediaCopyToFolderCommandName);
			ActionCommands.AddCommand(ContextMenuMediaCopyToiTunesCommandName);
			ActionCommands.AddCommand(ContextMenuOpenCommandName);
			ActionCommands.AddCommand(ContextMenuOpenWithCommandName);
			ActionCommands.AddCommand(ContextMenuPrintCommandName);
			ActionCommands.AddCommand(ContextMenuRefreshContentDataCommandName);
			ActionCommands.AddCommand(ContextMenuRemoveDeviceFromCacheCommandName);
			ActionCommands.AddCommand(ContextMenuRemoveShortcutCommandName);
			ActionCommands.AddCommand(ContextMenuRestoreDeviceCommandName);
			ActionCommands.AddCommand(ContextMenuShowDeviceSupportCoverageCommandName);
			ActionCommands.AddCommand(ContextMenuUninstallAppCommandName);
			// The lambda reads CurrentViewController on every lookup, so targets follow view
			// changes without being registered again. The order gives the displayed view first
			// chance at a command, with the window as fallback. Nulls are filtered out, so a
			// window with no view yet yields just { this }.
			ActionCommands.ActionLookupTargetsSelector = command => new object[] { CurrentViewController, this }.Where(target => target != null).ToArray();
		}

		/// <summary>
		/// The device commands of a sidebar device's context menu, by the device info view command
		/// each runs.
		/// </summary>
		private static readonly Dictionary<string, string> _DeviceContextMenuCommands = new Dictionary<string, string>
		{
			{ ContextMenuBackupDeviceCommandName, BackupDeviceCommandName },
			{ ContextMenuRestoreDeviceCommandName, RestoreDeviceCommandName },
			{ ContextMenuCloneDeviceCommandName, CloneDeviceCommandName },
			{ ContextMenuDeleteDeviceiTunesBackupCommandName, DeleteDeviceiTunesBackupCommandName },
			{ ContextMenuChangeDeviceNameCommandName, ChangeDeviceNameCommandName },
			{ ContextMenuExportDeviceInfosCommandName, ExportDeviceInfosCommandName },
			{ ContextMenuForgetDeviceCommandName, ForgetDeviceCommandName },
			{ ContextMenuRemoveDeviceFromCacheCommandName, RemoveDeviceFromCacheCommandName },
		};

		/// <summary>
		/// The commands this window runs itself, whatever view is displayed.
		/// </summary>
		public Boolean ValidateCommand(RoutedCommand command)
		{
			// The remove-shortcut command is matched by instance, while the device commands are
			// matched by Name against the dictionary keys. These nine are the only commands the
			// window claims. Every other command is left to the current view controller.
			return command == ActionCommands[ContextMenuRemoveShortcutCommandName] || _DeviceContextMenuCommands.ContainsKey(command.Name);
		}

		/// <summary>
		/// Runs the device command of the sidebar device item whose context menu ran it (the item
		/// is the command parameter) on that device's info view, shown or not.
		/// </summary>
		private void _RunDeviceContextMenuCommand(ExecutedRoutedEventArgs e)
		{
			// The parameter is the sidebar item the menu was opened on. Any other parameter, or
			// none, makes the command do nothing. The dictionary turns the context menu name into
			// the device command, for example ContextMenuBackupDevice into BackupDevice. That
			// command is sent to the info view of the item's device, which _ProviderForDevice
			// creates if needed, with the original event arguments as sender.
			var deviceItem = e.Parameter as SidebarDeviceItem;
			if (deviceItem != null)
				ActionCommands.SendAction(_DeviceContextMenuCommands[((RoutedCommand)e.Command).Name], _ProviderForDevice(deviceItem.Device).DeviceInfoViewController, e);
		}

		/// <summary>
		/// Each of these eight wrappers exists so the dispatcher finds a method named after its
		/// command. The matching key in _DeviceContextMenuCommands tells
		/// _RunDeviceContextMenuCommand which device command to run.
		/// </summary>
		public void ContextMenuBackupDevice(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }
		public void ContextMenuRestoreDevice(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }
		public void ContextMenuCloneDevice(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }
		public void ContextMenuDeleteDeviceiTunesBackup(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }
		public void ContextMenuChangeDeviceName(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }
		public void ContextMenuExportDeviceInfos(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }
		public void ContextMenuForgetDevice(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }
		public void ContextMenuRemoveDeviceFromCache(ExecutedRoutedEventArgs e) { _RunDeviceContextMenuCommand(e); }

		/// <summary>
		/// Removes the shortcut of the sidebar item whose context menu ran the command (the item is
		/// the command parameter).
		/// </summary>
		public void ContextMenuRemoveShortcut(ExecutedRoutedEventArgs e)
		{
			// A null event, a parameter that is not a shortcut item, or an item with no shortcut
			// all return without doing anything.
			var shortcutItem = e == null ? null : e.Parameter as SidebarShortcutItem;
			if (shortcutItem == null || shortcutItem.Shortcut == null)
				return;
			// The shortcut is removed by its URL through the shared ShortcutManager; this method
			// does not touch the sidebar itself.
			Singleton<Externals.Datasets.Shortcuts.ShortcutManager>.Instance.RemoveShortcut(shortcutItem.Shortcut.Url);
		}

		/// <summary>
		/// Calls the action method of that name on the current view controller.
		/// </summary>
		public void SendActionToCurrentViewController(string actionName, object sender)
		{
			// The target is passed explicitly, so the call goes straight to the displayed view
			// even for commands that ValidateCommand would claim for this window.
			ActionCommands.SendAction(actionName, CurrentViewController, sender);
		}

		#endregion

		#region Init

		/// <summary>
		/// Keyed by device udid, with "" for a null device, so each device keeps one provider and
		/// its view controllers for the life of the window. Nothing in this class removes an entry.
		/// </summary>
		private readonly Dictionary<string, DeviceViewControllersProvider> _Providers = new Dictionary<string, DeviceViewControllersProvider>();
		/// <summary>
		/// Created once in the constructor and reused by ShowConnectScreen. It is also the fallback
		/// target for the buy and file app screens.
		/// </summary>
		private readonly ConnectScreenViewController _ConnectScreenViewController;
		/// <summary>
		/// Created on the first ShowiCloudView and reused after that; it does not come from a
		/// device provider.
		/// </summary>
		private iCloudViewController _iCloudViewController;
		/// <summary>
		/// The view controller whose navigation ShowViewController last started, cleared once the
		/// frame reports that navigation. If a second view is shown before the first navigation
		/// completes, this field is overwritten. The earlier view then never matches in
		/// _ContentFrame_Navigated and misses UpdateDisplay and
		/// HasBeenDisplayedByMainWindowController.
		/// </summary>
		private DeviceViewController _NavigatingViewController;

		public MainWindowController()
		{
			_InitializeCommands();
			InitializeComponent();
			ActionCommands.InitializeBindings();

			// Applies the saved toolbar setting now, then follows later changes. The handler
			// checks the property name, so other settings changes leave the toolbar alone.
			_ShowToolbar(Properties.Settings.Default.showToolbar);
			Properties.Settings.Default.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == "showToolbar")
					_ShowToolbar(Properties.Settings.Default.showToolbar);
			};

			// Showing the connect screen here means CurrentViewController is set before any
			// command can run.
			_ConnectScreenViewController = new ConnectScreenViewController { MainWindowController = this };
			ShowViewController(_ConnectScreenViewController);
		}

		private void _ShowToolbar(bool show)
		{
			_Toolbar.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
		}

		#endregion

		#region Properties

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanged for HasModalView, the only property in this class that notifies.
		/// </summary>
		private void _NotifyPropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// The view controller displayed in the content area.
		/// </summary>
		public DeviceViewController CurrentViewController { get; private set; }

		public SidebarView SidebarView { get { return _SidebarView; } }

		public MainWindowToolbar Toolbar { get { return _Toolbar; } }

		public MainWindowMenu Menu { get { return _Menu; } }

		/// <summary>
		/// Given to the next view controller displayed, which runs it once it is displayed.
		/// </summary>
		public Action<DeviceViewController> AutoSelectionAction { get; set; }

		/// <summary>
		/// Backing field for HasModalView, changed only by ShowModalView and HideModalView.
		/// </summary>
		private bool _HasModalView;
		public bool HasModalView
		{
			get { return _HasModalView; }
			private set
			{
				_HasModalView = value;
				_NotifyPropertyChanged("HasModalView");
			}
		}

		#endregion

		#region Displaying views

		/// <summary>
		/// Puts the view controller in the content area, telling it and the one it replaces.
		/// </summary>
		public void ShowViewController(DeviceViewController viewController)
		{
			// Showing the view already displayed, or null, is a no-op. This skips the lifecycle
			// calls, the toolbar refresh and the status update, and it leaves AutoSelectionAction
			// unconsumed.
			if (viewController == null || viewController == CurrentViewController)
				return;

			// The calls run in this order: old view WillBeRemoved, new view WillBeDisplayed, swap
			// and navigate, then old view HasBeenRemoved. The new view's HasBeenDisplayed waits
			// for the frame's Navigated event.
			var previous = CurrentViewController;
			if (previous != null)
				previous.WillBeRemovedByMainWindowController();

			viewController.MainWindowController = this;
			viewController.AutoSelectionAction = AutoSelectionAction;
			// Cleared as soon as it is handed over, so a later view does not run the same
			// selection again.
			AutoSelectionAction = null;
			viewController.WillBeDisplayedByMainWindowController();

			CurrentViewController = viewController;
			// The shown view takes the screens, hints and status bar notices the toolkit posts
			// for its device and section.
			UserInteractionManager.Instance.DelegateObject = viewController;
			// Recorded before Navigate so _ContentFrame_Navigated can tell this navigation apart
			// from any other.
			_NavigatingViewController = viewController;
			_ContentFrame.Navigate(viewController);

			if (previous != null)
				previous.HasBeenRemovedByMainWindowController();

			// The toolbar view and the status text come from the new view, whose WindowStatusText
			// replaces the text of the old one.
			ShowToolbarView();
			_StatusTextBlock.Text = viewController.WindowStatusText;
			// Command targets have changed, so WPF is told to query CanExecute again; otherwise
			// buttons and menu items would keep the previous view's enabled states.
			CommandManager.InvalidateRequerySuggested();
		}

		private void _ContentFrame_Navigated(object sender, NavigationEventArgs e)
		{
			// Navigation keeps a journal: the displayed view controllers are not meant to be
			// navigated back to.
			while (_ContentFrame.CanGoBack)
				_ContentFrame.RemoveBackEntry();

			// Only the navigation started by the latest ShowViewController triggers the display
			// calls, and clearing the field first makes them run once per show.
			if (e.Content == _NavigatingViewController)
			{
				_NavigatingViewController = null;
				(e.Content as DeviceViewController).UpdateDisplay();
				(e.Content as DeviceViewController).HasBeenDisplayedByMainWindowController();
			}
		}

		private DeviceViewControllersProvider _ProviderForDevice(Device device)
		{
			// A null device shares the "" key, so every device-less view comes from one provider.
			// Two calls with the same device return the same provider and so the same,
			// already-loaded view controllers.
			string key = device == null ? "" : device.udid();
			if (!_Providers.ContainsKey(key))
				_Providers[key] = new DeviceViewControllersProvider(device, this);
			return _Providers[key];
		}

		/// <summary>
		/// A provider may have no view controller for a section, and then nothing changes.
		/// LocationScheme is set before ShowViewController, so it is updated even when that view is
		/// already displayed and the show itself is skipped.
		/// </summary>
		private void _ShowViewController(DeviceViewController viewController, string locationScheme)
		{
			if (viewController == null)
				return;
			viewController.LocationScheme = locationScheme;
			ShowViewController(viewController);
		}

		/// <summary>
		/// Each section pairs a provider property with the location scheme the view is given; the
		/// device's provider is made on first use.
		/// </summary>
		public void ShowDeviceInfoViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).DeviceInfoViewController, LocationScheme.DeviceSection); }
		public void ShowStorageViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).StorageViewController, LocationScheme.StorageSection); }
		public void ShowStorageAppsViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).StorageAppsViewController, LocationScheme.AppsSection); }
		public void ShowStorageFileAppViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).StorageFileAppViewController, LocationScheme.FileAppSection); }
		public void ShowMediaViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).MediaViewController, LocationScheme.MusicDataSet); }
		public void ShowPlaylistViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).PlaylistViewController, LocationScheme.PlaylistDataSet); }
		public void ShowCameraRollViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).CameraRollViewController, LocationScheme.CameraRollDataSet); }
		public void ShowPhotoLibraryForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).PhotoLibraryViewController, LocationScheme.PhotosDataSet); }
		public void ShowiBooksViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).BookViewController, LocationScheme.iBooksSection); }
		public void ShowTonesViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).ToneViewController, LocationScheme.MediaGroup); }
		public void ShowContactsViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).ContactViewController, LocationScheme.ContactsDataSet); }
		public void ShowMessagesViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).MessageViewController, LocationScheme.MessagesDataSet); }
		public void ShowNotesViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).NoteViewController, LocationScheme.NotesDataSet); }
		public void ShowVoiceMailsViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).VoiceMailViewController, LocationScheme.VoiceMailsDataSet); }
		public void ShowVoiceMemosViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).VoiceMemoViewController, LocationScheme.VoiceMemosDataSet); }
		public void ShowCallsViewForDevice(Device device) { _ShowViewController(_ProviderForDevice(device).CallViewController, LocationScheme.CallsDataSet); }

		public void ShowShortcutViewForShortcut(Externals.Datasets.Shortcuts.Shortcut shortcut)
		{
			// The shortcut's device picks the provider, so a shortcut whose device is null uses
			// the shared "" provider. The provider supplies the view controller for that shortcut.
			_ShowViewController(_ProviderForDevice(shortcut.Device).ShortcutViewControllerForShortcut(shortcut), LocationScheme.ShortcutsSection);
		}

		public void ShowiCloudView(object sender)
		{
			// The iCloud view is built with no starting node.
			if (_iCloudViewController == null)
				_iCloudViewController = new iCloudViewController((Externals.Datasets.Storage.StorageItemNode)null);
			_ShowViewController(_iCloudViewController, LocationScheme.iCloudSection);
		}

		/// <summary>
		/// Shows the connect screen when the displayed view's device is gone.
		/// </summary>
		public void ShowConnectScreen()
		{
			ShowViewController(_ConnectScreenViewController);
		}

		#endregion

		#region Toolbar view, modal view, status

		/// <summary>
		/// Shows the current view controller's own toolbar above it, when it has one.
		/// </summary>
		public void ShowToolbarView()
		{
			// With no current view, or a view without a toolbar view controller, the frame is
			// emptied and collapsed.
			var toolbarViewController = CurrentViewController == null ? null : CurrentViewController.ToolbarViewController;
			_ToolbarViewFrame.Content = toolbarViewController;
			_ToolbarViewFrame.Visibility = toolbarViewController == null ? Visibility.Collapsed : Visibility.Visible;
		}

		public void HideToolbarView()
		{
			// Only hides the frame and keeps its content; the next ShowToolbarView sets content
			// and visibility again from the current view.
			_ToolbarViewFrame.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Covers the window with the page (a copy, backup or sync wizard) until HideModalView.
		/// </summary>
		public void ShowModalView(Page page)
		{
			// HasModalView is set after the frame is shown, so listeners see true only once the
			// page covers the window.
			_ModalViewFrame.Content = page;
			_ModalViewFrame.Visibility = Visibility.Visible;
			HasModalView = true;
		}

		public void HideModalView()
		{
			_ModalViewFrame.Content = null;
			_ModalViewFrame.Visibility = Visibility.Collapsed;
			HasModalView = false;
		}

		public void ViewControllerWantsToSetStatusText(DeviceViewController viewController, string text)
		{
			// Texts from view controllers that are not displayed are dropped. A view that is not
			// displayed cannot overwrite the status bar, and switching views reloads its
			// WindowStatusText.
			if (viewController == CurrentViewController)
				_StatusTextBlock.Text = text;
		}

		public void SetSearchString(string searchString)
		{
			_Toolbar.SetSearchString(searchString);
		}

		#endregion

		#region Screens and popovers

		private void _ShowPopover(UserControl content, object sender)
		{
			// The popover is anchored to the sender when it is a FrameworkElement and to the
			// toolbar's operations button otherwise. Each call opens a new popover window owned by
			// this window.
			var popover = new PopoverWindow { PopoverContent = content, Owner = this };
			popover.ShowRelativeToElement(sender as FrameworkElement ?? _Toolbar.OperationsButton);
		}

		public void ShowOperations(object sender)
		{
			// The operation list is a single shared instance. A WPF element can have only one
			// logical parent, so it is taken out of any popover still holding it before a new
			// popover is given it.
			var operations = OperationListViewController.GetInstance();
			if (operations.Parent is PopoverWindow)
				((PopoverWindow)operations.Parent).PopoverContent = null;
			_ShowPopover(operations, sender ?? _Toolbar.OperationsButton);
		}

		/// <summary>
		/// Each social popover gets a new view controller, so none of their state is kept between
		/// openings.
		/// </summary>
		public void ShowFacebookPopover(object sender) { _ShowPopover(new SocialFacebookViewController(), sender); }
		public void ShowGooglePlusPopover(object sender) { _ShowPopover(new SocialGooglePlusViewController(), sender); }
		public void ShowTwitterPopover(object sender) { _ShowPopover(new SocialTwitterViewController(), sender); }

		/// <summary>
		/// The buy screen, over the current view.
		/// </summary>
		public void ShowBuyScreen()
		{
			(CurrentViewController ?? _ConnectScreenViewController).ShowUserInteractionScreenViewForScreenData(UserInteractionManager.ScreenDataForBuyScreen());
		}

		/// <summary>
		/// Uses the connect screen when no view is displayed, like ShowBuyScreen.
		/// </summary>
		public void ShowFileAppScreen()
		{
			(CurrentViewController ?? _ConnectScreenViewController).ShowUserInteractionScreenViewForScreenData(UserInteractionManager.ScreenDataForFileAppScreen());
		}

		public void ShowPromoWindow(RegistrationService service)
		{
			// The promo window is shown modeless. The about, preferences and register windows
			// below use ShowDialog and block until closed.
			new Promo.PromoScreenWindow(service) { Owner = this }.Show();
		}

		public void ShowAboutWindow()
		{
			new AboutDiskAidWindow.AboutDiskAidWindowContainer { Owner = this }.ShowDialog();
		}

		public void ShowPreferencesWindow()
		{
			new Preferences.PreferencesWindowContainer { Owner = this }.ShowDialog();
		}

		public void ShowRegisterWindow()
		{
			new RegisterDiskAidWindowContainer { Owner = this }.ShowDialog();
		}

		/// <summary>
		/// A menu item without a command names by its Tag the screen it opens.
		/// </summary>
		private void _Menu_OnClick(object sender, RoutedEventArgs e)
		{
			// Click bubbles up from the item clicked. Items that have a Command are run by the
			// command system and skipped here, and a Tag that matches no case does nothing.
			var menuItem = e.OriginalSource as MenuItem;
			if (menuItem == null || menuItem.Command != null)
				return;

			switch (menuItem.Tag as string)
			{
				case "About": ShowAboutWindow(); break;
				case "Preferences": ShowPreferencesWindow(); break;
				case "Buy": ShowBuyScreen(); break;
				case "Register": ShowRegisterWindow(); break;
				case "Operations": ShowOperations(null); break;
				// Closes the application's main window rather than calling Close on this one.
				case "Quit": Application.Current.MainWindow.Close(); break;
				// Opened once the main menu has closed; its opening fills it through ShowPath.
				case "ShowPath": Dispatcher.BeginInvoke(new Action(Toolbar.PathMenuItem.OpenSubmenu)); break;
				// Starts the update check through the shared Updater instance.
				case "CheckForUpdates": DiskAid.Helpers.Updater.GetInstance().CheckForUpdateASync(); break;
			}
		}

		#endregion

		#region Copy hook messages

		/// <summary>
		/// Where the app's marker folder was dropped or pasted in Explorer, as the copy hook tells
		/// it: the pending drag or clipboard copy is made to that folder.
		/// </summary>
		public void RouteDataMessage(CopyDataMessage message)
		{
			// Only two message names are handled. Each passes its Content on to DatasetCopyHelper,
			// and any other name is logged through Obbevik.Warning and ignored.
			if (message == null)
				return;
			if (message.Name == "DropLocation")
				DatasetCopyHelper.DoDropAtLocation(message.Content);
			else if (message.Name == "PasteLocation")
				DatasetCopyHelper.DoPasteAtLocation(message.Content);
			else
				Obbevik.Warning("Unknown data message: " + message.Name);
		}

		#endregion
	}
}
