/*
 * Drives a device summary page: it fills the name, icon, info lists, disk and battery indicators
 * and a panel of shortcut buttons from the device, and turns toolbar and menu commands into
 * asynchronous device, backup and window actions. The constructor creates the collections and the
 * toolbar, loads the XAML, subscribes to device-refresh and file-app welcome notifications, and
 * then does a first refresh. Later refreshes arrive through those notifications and are queued
 * onto the dispatcher. ValidateCommand decides which routed commands are active, and most of them
 * only for iOS-type devices. A welcome popover shows after a two-second timer, or waits on
 * _ShouldShowPopoverOnNextDisplay until the view is displayed again or its user interaction screen
 * is hidden.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using NORSANEX;
using NORSANEX.CSharp.Windows;
using NORSANEX.Debugging;
using NORSANEX.Extensions;
using NORSANEX.Helpers;
using NORSANEX.Interop;
using NORSANEX.Notifications;
using NORSANEX.UICustom.Popover;
using Externals.Helpers;
using Externals.UICustom.DialogBox;
using DiskAid.Base;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses.ToolbarView;
using DiskAid.MainWindow;
using DiskAid.Sidebar;
using Application = NORSANEX.CSharp.Windows.Application;
using Image = Externals.Helpers.Image;

namespace DiskAid.Datasets.DeviceInfo
{
  /// <summary>
  /// Interaction logic for DeviceInfoViewController.xaml
  /// </summary>
  public partial class DeviceInfoViewController : DeviceViewController
  {
    /// <summary>
    /// Observer created in the constructor for the device-info-refresh and device-status-changed
    /// notifications. Both route to HandleDeviceRefreshNotification.
    /// </summary>
    private GenericObserver _DeviceRefreshObserver;
    /// <summary>
    /// At most one advanced info window is open at a time. GetInfo creates it, and its Closed
    /// handler clears this field so the next GetInfo builds a new one.
    /// </summary>
    private DeviceAdvancedInfoWindow _DeviceAdvancedInfoWindow;
    /// <summary>
    /// Makes the one-time reorder of the file-app buttons in _RefreshMainDeviceInfo happen only on
    /// the first refresh of this instance.
    /// </summary>
    private bool _HasReorderedFileAppButtons = false;
    /// <summary>
    /// Created only for iOSDevice instances. Set back to null once the welcome popover is hidden,
    /// so later welcome notifications no longer reach this view.
    /// </summary>
    private GenericObserver _FileAppWelcomeBubbleObserver;
    /// <summary>
    /// The popover that is currently open, or null. Set by the timer tick in
    /// ShowFileAppWelcomeBubblePopover and cleared by _HideFileAppWelcomeBubblePopover.
    /// </summary>
    private PopoverWindow _FileAppWelcomeBubblePopover;
    /// <summary>
    /// Set when the welcome popover could not be shown (view not current, user interaction screen
    /// visible, or main window disabled). HasBeenDisplayedByMainWindowController and
    /// HideUserInteractionScreenView check it and try again.
    /// </summary>
    private bool _ShouldShowPopoverOnNextDisplay = false;
    
    // Overriden
    public override bool ValidateCommand(RoutedCommand command)
    {
      // The base result is ignored. This view enables only refresh and forget for every device,
      // plus the actions, info, more, backup, restore, clone, backup-password, auto-backup,
      // delete-backup, rename, export and remove-from-cache commands for iOS.
      base.ValidateCommand(command);

      // Commands are matched by comparing the instance stored in
      // MainWindowController.ActionCommands under each command name. Refresh and forget pass even
      // when Device is null.
      if (command == DiskAid.MainWindow.MainWindowController.ActionCommands[DiskAid.MainWindow.MainWindowController.RefreshContentDataCommandName])
        return true;
      if (command == MainWindowController.ActionCommands[MainWindowController.ForgetDeviceCommandName])
        return true;

      // Every command below is enabled only for iOS-type devices. The handlers that call
      // convertToType<iOSDevice>() therefore run through a command only for such devices.
      if ((Device != null) && (Device.type() == NORSANEX.Device.Type.TypeiOS))
      {
        if (command == MainWindowController.ActionCommands[DiskAid.MainWindow.MainWindowController.ShowActionsCommandName])
          return true;

        if (command == MainWindowController.ActionCommands[MainWindowController.GetInfoCommandName])
          return true;

        if (command == MainWindowController.ActionCommands[MainWindowController.ToolbarViewShowMoreCommandName])
          return true;

        if (command == DiskAid.MainWindow.MainWindowController.ActionCommands[DiskAid.MainWindow.MainWindowController.ToggleAutoBackupDeviceCommandName])
          return true;
        if (command == DiskAid.MainWindow.MainWindowController.ActionCommands[DiskAid.MainWindow.MainWindowController.ChangeBackupPasswordCommandName])
          return true;
        // These commands share one check: the first name whose stored command matches enables it.
        foreach (var name in new[] { MainWindowController.BackupDeviceCommandName, MainWindowController.RestoreDeviceCommandName, MainWindowController.CloneDeviceCommandName,
                                     MainWindowController.DeleteDeviceiTunesBackupCommandName, MainWindowController.ChangeDeviceNameCommandName,
                                     MainWindowController.ExportDeviceInfosCommandName, MainWindowController.RemoveDeviceFromCacheCommandName })
          if (command == MainWindowController.ActionCommands[name])
            return true;
      }

      // Any command not listed above, including all iOS-only commands for other device types, is
      // disabled here whatever the base class returned.
      return false;
    }

    /// <summary>
    /// The refresh runs asynchronously. Its result comes back as a device-info-refresh
    /// notification, which HandleDeviceRefreshNotification turns into a call to
    /// _RefreshMainDeviceInfo on the dispatcher. Devices that are not iOS-type get no refresh call
    /// and only have the interaction screen hidden.
    /// </summary>
    public override void RefreshContentData(ExecutedRoutedEventArgs e)
    {
      if (Device.type() == NORSANEX.Device.Type.TypeiOS)
        Device.refreshDeviceInfosASync();

      // Hiding the screen also gives a deferred welcome popover its chance, through the override
      // of HideUserInteractionScreenView below.
      HideUserInteractionScreenView();
    }

    /// <summary>
    /// Copies the checked state of the menu item passed as the command parameter both to the device
    /// and to AutoBackupEnabled. The More menu reads that property back each time it opens.
    /// </summary>
    public void ToggleAutoBackupDevice(ExecutedRoutedEventArgs e)
    {
      var menuItem = e.Parameter as MenuItem;
      var d = Device as NORSANEX.iOSDevice;
      // Without a MenuItem parameter there is no state to apply, so nothing is changed after the
      // warning call.
      if (menuItem == null)
      {
        Obbevik.Warning("e.Parameter is not the MenuItem...");
        return;
      }

      // Non-iOS devices are ignored without a warning.
      if (d == null)
        return;

      d.setAutoBackup(menuItem.IsChecked);
      AutoBackupEnabled = menuItem.IsChecked;
    }

    /// <summary>
    /// The MenuItem parameter is only required to be present. Its checked state is not used.
    /// </summary>
    public void ChangeBackupPassword(ExecutedRoutedEventArgs e)
    {
      var menuItem = e.Parameter as MenuItem;
      var d = Device as NORSANEX.iOSDevice;
      if ((menuItem == null) || (d == null))
        return;

      // When the BackupManager singleton has no backup for this device, nothing happens.
      var backup = BackupManager.getInstance().backupForDevice(d);
      if (backup != null)
        backup.changePasswordASync();
    }

    /// <summary>
    /// The backup wizard: an iTunes backup or a backup archive of the device.
    /// </summary>
    public void BackupDevice(ExecutedRoutedEventArgs e)
    {
      // The wizard opens modally over the main window, bound to this view's device cast with
      // convertToType<iOSDevice>().
      MainWindowController.ShowModalView(new Backups.BackupWindowPageController(Device.convertToType<iOSDevice>()));
    }

    /// <summary>
    /// The restore wizard: one of the listed backups back onto this device.
    /// </summary>
    public void RestoreDevice(ExecutedRoutedEventArgs e)
    {
      MainWindowController.ShowModalView(new Backups.RestoreWindowPageController(Device.convertToType<iOSDevice>(), Backups.RestoreWindowDisplayMode.Restore));
    }

    /// <summary>
    /// The restore wizard in clone mode: this device's backup onto other connected devices.
    /// </summary>
    public void CloneDevice(ExecutedRoutedEventArgs e)
    {
      MainWindowController.ShowModalView(new Backups.RestoreWindowPageController(Device.convertToType<iOSDevice>(), Backups.RestoreWindowDisplayMode.Clone));
    }

    /// <summary>
    /// Starts the deletion asynchronously. This view shows no confirmation of its own.
    /// </summary>
    public void DeleteDeviceiTunesBackup(ExecutedRoutedEventArgs e)
    {
      Device.convertToType<iOSDevice>().deleteiTunesBackupASync();
    }

    /// <summary>
    /// The toolkit asks for the new name itself (a text box through UserInteractionManager).
    /// </summary>
    public void ChangeDeviceName(ExecutedRoutedEventArgs e)
    {
      Device.convertToType<iOSDevice>().changeNameASync();
    }

    /// <summary>
    /// As the export button of the advanced info window: a file named after the device, nothing
    /// when the save dialog is cancelled.
    /// </summary>
    public void ExportDeviceInfos(ExecutedRoutedEventArgs e)
    {
      // The device name is the suggested file name, and the filter offers .txt and .csv.
      var d = Device.convertToType<iOSDevice>();
      var path = DialogBoxWindow.ShowSaveDialog(null, d.name(), ".txt", "Text Files(*.txt)|*.txt|Comma Delimited(*.csv)|*.csv", MainWindowController);
      // A null path means the dialog was cancelled, and nothing is exported.
      if (path != null)
        d.exportDeviceInfos(path);
    }

    /// <summary>
    /// Available for every device type, matching ValidateCommand.
    /// </summary>
    public void ForgetDevice(ExecutedRoutedEventArgs e)
    {
      Device.forgetASync();
    }

    public void RemoveDeviceFromCache(ExecutedRoutedEventArgs e)
    {
      Device.convertToType<iOSDevice>().removeFromCacheASync();
    }

    #region Events callbacks

    /// <summary>
    /// Ticking the box does not switch Wi-Fi on directly. It asks the device to show its enable
    /// screen. Unticking disables it. Both run asynchronously, and WifiEnabled is only re-read from
    /// the device on the next _RefreshMainDeviceInfo.
    /// </summary>
    private void _OnCheckBoxEnableWiFiClicked(object sender, RoutedEventArgs e)
    {
      var checkbox = sender as CheckBox;
      var d = Device as NORSANEX.iOSDevice;
      if (d == null)
        return;

      // A null IsChecked (indeterminate state) fails the first test, so it disables Wi-Fi like an
      // unticked box.
      if ((checkbox.IsChecked == true) && (checkbox.IsChecked.HasValue == true))
        d.showEnableWiFiScreenASync();
      else
        d.disableWiFiASync();
    }

    /// <summary>
    /// Each shortcut button below selects the matching sidebar item for this device by its
    /// LocationScheme, which moves the main window to that section.
    /// </summary>
    private void _OnButtonStorageClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.StorageSection, Device);
    }

    /// <summary>
    /// Shares the handler of the plain file-app button, so both buttons open the same section.
    /// </summary>
    private void _OnButtonFileAppProClicked(object sender, RoutedEventArgs e)
    {
      _OnButtonFileAppClicked(sender, e);
    }

    /// <summary>
    /// When neither file app is installed, the file-app screen of the main window opens instead of
    /// a sidebar section. Devices that are not iOS-type do nothing.
    /// </summary>
    private void _OnButtonFileAppClicked(object sender, RoutedEventArgs e)
    {
      if (Device.type() != NORSANEX.Device.Type.TypeiOS)
        return;

      var d = Device.convertToType<iOSDevice>();
      if (!d.fileAppInstalled() && !d.fileAppProInstalled())
      {
        MainWindowController.ShowFileAppScreen();
        return;
      }

      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.FileAppSection, Device);
    }

    private void _OnButtonAppsClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.AppsSection, Device);
    }

    private void _OnButtonCameraRollClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.CameraRollDataSet, Device);
    }
    private void _OnButtonPhotoClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.PhotosDataSet, Device);
    }
    private void _OnButtonMusicClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.MusicDataSet, Device);
    }
    private void _OnButtonVideosClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.MoviesDataSet, Device);
    }
    private void _OnButtonPodcastsClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.PodcastsDataSet, Device);
    }
    private void _OnButtoniTunesUClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.iTunesUDataSet, Device);
    }
    private void _OnButtonMessagesClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.MessagesDataSet, Device);
    }
    private void _OnButtonPhoneClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.CallsDataSet, Device);
    }
    private void _OnButtonContactsClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.ContactsDataSet, Device);
    }
    private void _OnButtonNotesClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.NotesDataSet, Device);
    }

    private void _OnButtonVoiceMemosClicked(object sender, RoutedEventArgs e)
    {
      MainWindowController.SidebarView.SelectItemWithSchemeForDevice(NORSANEX.LocationScheme.VoiceMemosDataSet, Device);
    }
    #endregion

    #region Toolbar view handler
    /// <summary>
    /// The More button opens its menu itself (see _CreateToolbarView). ValidateCommand still
    /// enables this command for iOS devices so that the button stays active.
    /// </summary>
    public override void ToolbarViewShowMore(ExecutedRoutedEventArgs e)
    {
    }

    #endregion
    
    /// <summary>
    /// Reuses the open window if there is one, so repeated calls bring back the same window instead
    /// of stacking copies.
    /// </summary>
    public override void GetInfo(ExecutedRoutedEventArgs e)
    {
      if (_DeviceAdvancedInfoWindow == null)
      {
        // The window gets the same collection instance this view fills. _RefreshMainDeviceInfo
        // also assigns it again after each refresh.
        _DeviceAdvancedInfoWindow = new DeviceAdvancedInfoWindow()
        {
          DeviceAdvancedInfoCollection = DeviceAdvancedInfoCollection,
          Owner = MainWindowController,
          Device = Device
        };
        // Clearing the field on close is what allows the next call to create a fresh window.
        _DeviceAdvancedInfoWindow.Closed += (o, evt) => { _DeviceAdvancedInfoWindow = null;  };
      }
      _DeviceAdvancedInfoWindow.Show();
    }

    /// <summary>
    /// Called from the constructor. The observer reports each notification to
    /// HandleDeviceRefreshNotification, which does its own filtering by device.
    /// </summary>
    private void _SubscribeToDeviceInfoRefreshNotifications()
    {
      _DeviceRefreshObserver = new GenericObserver(
        HandleDeviceRefreshNotification,
        new string[]
        {
          Device.NotificationDeviceInfosRefresh,
          DeviceManager.NotificationDeviceStatusChanged
        });
    }
    private void _UnsubscribeToDeviceInfoRefreshNotifications()
    {
      _DeviceRefreshObserver.RemoveAllNotifications();
    }

    /// <summary>
    /// Finds out which device the notification is about: the sender for an info refresh, or the
    /// user-info device entry for a status change. It drops anything that concerns another device.
    /// </summary>
    public void HandleDeviceRefreshNotification(NORSANEX.Notification notification)
    {
      // Notifications without a sender are ignored, even status changes that carry the device in
      // their user info.
      if (notification.sender() == null)
        return;

      Device d;
      var name = notification.name();
      if (name == Device.NotificationDeviceInfosRefresh)
        d = notification.sender().convertToType<Device>();
      else if ((name == DeviceManager.NotificationDeviceStatusChanged) && notification.UserInfo.ContainsKey(DeviceManager.NotificationInfoKeyDevice))
        d = (notification.UserInfo[DeviceManager.NotificationInfoKeyDevice] as NORSANEX.BasicObject).convertToType<Device>();
      else
        d = null;
      if (d == null)
        return;
      // Several views may each observe the same global notifications, so each view only reacts to
      // its own device.
      if (d != Device)
        return;

      // Queued asynchronously on this view's dispatcher, because _RefreshMainDeviceInfo changes
      // WPF elements and dependency properties.
      if ((name == Device.NotificationDeviceInfosRefresh) || (name == DeviceManager.NotificationDeviceStatusChanged))
        Dispatcher.BeginInvoke(new Action(_RefreshMainDeviceInfo));
    }

    /// <summary>
    /// Basic key/value rows rebuilt by _RefreshMainDeviceInfo. Only this class replaces the
    /// instance.
    /// </summary>
    public ObservableCollection<KeyValuePair<string, string>> DeviceInfoCollection { get; private set; }
    
    /// <summary>
    /// Advanced rows, shared with the advanced info window. They are cleared and refilled in place
    /// on each refresh.
    /// </summary>
    public ObservableCollection<KeyValuePair<string, string>> DeviceAdvancedInfoCollection { get; set; }

    #region DependencyProperties

    /// <summary>
    /// Dependency properties below are values the view displays. _RefreshMainDeviceInfo and the
    /// indicator helpers set them, and they start at the defaults in their metadata.
    /// </summary>
    public static readonly DependencyProperty DeviceNameProperty =
      DependencyProperty.Register("DeviceName", typeof(string), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public string DeviceName
    {
      get { return (string)GetValue(DeviceNameProperty); }
      set { SetValue(DeviceNameProperty, value); }
    }

    public static readonly DependencyProperty DeviceIconPathProperty =
      DependencyProperty.Register("DeviceIconPath", typeof(string), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public string DeviceIconPath
    {
      get { return (string)GetValue(DeviceIconPathProperty); }
      set { SetValue(DeviceIconPathProperty, value); }
    }

    /// <summary>
    /// Visible for iOS-type devices and Hidden otherwise. Hidden keeps the layout space, unlike
    /// Collapsed. The battery elements copy this value.
    /// </summary>
    public static readonly DependencyProperty VisibilityDeviceTypeProperty =
      DependencyProperty.Register("VisibilityDeviceType", typeof(Visibility), typeof(DeviceInfoViewController), new PropertyMetadata(Visibility.Visible));

    public Visibility VisibilityDeviceType
    {
      get { return (Visibility)GetValue(VisibilityDeviceTypeProperty); }
      set { SetValue(VisibilityDeviceTypeProperty, value); }
    }
    
    /// <summary>
    /// Full path of one numbered battery image, chosen by _RefreshBatteryIndicator.
    /// </summary>
    public static readonly DependencyProperty DeviceBatteryImagePathProperty =
      DependencyProperty.Register("DeviceBatteryImagePath", typeof(string), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public string DeviceBatteryImagePath
    {
      get { return (string)GetValue(DeviceBatteryImagePathProperty); }
      set { SetValue(DeviceBatteryImagePathProperty, value); }
    }
    
    /// <summary>
    /// A length in device-independent units, not a percentage. It is the used share of the disk
    /// scaled to _BatteryIndicator.Width minus 2, or 0 when either disk figure is 0.
    /// </summary>
    public static readonly DependencyProperty DiskLevelProperty =
      DependencyProperty.Register("DiskLevel", typeof(int), typeof(DeviceInfoViewController), new PropertyMetadata(0));

    public int DiskLevel
    {
      get { return (int)GetValue(DiskLevelProperty); }
      set { SetValue(DiskLevelProperty, value); }
    }
    
    /// <summary>
    /// Localized text of used and total space. It is left unchanged when the disk figures are 0.
    /// </summary>
    public static readonly DependencyProperty DiskTotalValueProperty =
      DependencyProperty.Register("DiskTotalValue", typeof(string), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public string DiskTotalValue
    {
      get { return (string)GetValue(DiskTotalValueProperty); }
      set { SetValue(DiskTotalValueProperty, value); }
    }
    
    public static readonly DependencyProperty DiskAvailableValueProperty =
      DependencyProperty.Register("DiskAvailableValue", typeof(string), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public string DiskAvailableValue
    {
      get { return (string)GetValue(DiskAvailableValueProperty); }
      set { SetValue(DiskAvailableValueProperty, value); }
    }

    public static readonly DependencyProperty WifiEnabledProperty =
      DependencyProperty.Register("WifiEnabled", typeof(bool), typeof(DeviceInfoViewController), new PropertyMetadata(false));

    public bool WifiEnabled
    {
      get { return (bool)GetValue(WifiEnabledProperty); }
      set { SetValue(WifiEnabledProperty, value); }
    }

    /// <summary>
    /// Mirrors the device's auto-backup setting. It is set on refresh and by
    /// ToggleAutoBackupDevice, and read when the More menu opens.
    /// </summary>
    public static readonly DependencyProperty AutoBackupEnabledProperty =
      DependencyProperty.Register("AutoBackupEnabled", typeof(bool), typeof(DeviceInfoViewController), new PropertyMetadata(false));

    public bool AutoBackupEnabled
    {
      get { return (bool)GetValue(AutoBackupEnabledProperty); }
      set { SetValue(AutoBackupEnabledProperty, value); }
    }

    #region DataSets icons
    /// <summary>
    /// The icon properties below are typed as object and filled by _SetDataSetIcons from named
    /// images. They are reloaded when the tool kit config reports an AppRegistered change.
    /// </summary>
    public static readonly DependencyProperty CameraRollIconProperty =
      DependencyProperty.Register("CameraRollIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object CameraRollIcon
    {
      get { return GetValue(CameraRollIconProperty); }
      set { SetValue(CameraRollIconProperty, value); }
    }

    public static readonly DependencyProperty PhotosIconProperty =
      DependencyProperty.Register("PhotosIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));
    public object PhotosIcon
    {
      get { return GetValue(PhotosIconProperty); }
      set { SetValue(PhotosIconProperty, value); }
    }

    public static readonly DependencyProperty MusicIconProperty =
      DependencyProperty.Register("MusicIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));
    public object MusicIcon
    {
      get { return GetValue(MusicIconProperty); }
      set { SetValue(MusicIconProperty, value); }

    }

    public static readonly DependencyProperty VideosIconProperty =
      DependencyProperty.Register("VideosIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object VideosIcon
    {
      get { return GetValue(VideosIconProperty); }
      set { SetValue(VideosIconProperty, value); }
    }

    public static readonly DependencyProperty MessagesIconProperty =
      DependencyProperty.Register("MessagesIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object MessagesIcon
    {
      get { return GetValue(MessagesIconProperty); }
      set { SetValue(MessagesIconProperty, value); }
    }

    public static readonly DependencyProperty PhoneIconProperty =
      DependencyProperty.Register("PhoneIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object PhoneIcon
    {
      get { return GetValue(PhoneIconProperty); }
      set { SetValue(PhoneIconProperty, value); }
    }

    public static readonly DependencyProperty ContactsIconProperty =
      DependencyProperty.Register("ContactsIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object ContactsIcon
    {
      get { return GetValue(ContactsIconProperty); }
      set { SetValue(ContactsIconProperty, value); }
    }

    public static readonly DependencyProperty NotesIconProperty =
      DependencyProperty.Register("NotesIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object NotesIcon
    {
      get { return GetValue(NotesIconProperty); }
      set { SetValue(NotesIconProperty, value); }
    }

    public static readonly DependencyProperty VoiceMemosIconProperty =
      DependencyProperty.Register("VoiceMemosIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object VoiceMemosIcon
    {
      get { return GetValue(VoiceMemosIconProperty); }
      set { SetValue(VoiceMemosIconProperty, value); }
    }

    public static readonly DependencyProperty PodcastsIconProperty =
      DependencyProperty.Register("PodcastsIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object PodcastsIcon
    {
      get { return GetValue(PodcastsIconProperty); }
      set { SetValue(PodcastsIconProperty, value); }
    }

    public static readonly DependencyProperty ITunesUIconProperty =
      DependencyProperty.Register("ITunesUIcon", typeof(object), typeof(DeviceInfoViewController), new PropertyMetadata(null));

    public object ITunesUIcon
    {
      get { return GetValue(ITunesUIconProperty); }
      set { SetValue(ITunesUIconProperty, value); }
    }
    #endregion

    #endregion

    /// <summary>
    /// The order of steps matters. The collections must exist before anything fills them, and the
    /// toolbar is built before the XAML loads. _RefreshMainDeviceInfo needs the named elements that
    /// InitializeComponent creates, so it comes last.
    /// </summary>
    public DeviceInfoViewController(NORSANEX.Device device) : base(device)
    {
      DeviceInfoCollection = new ObservableCollection<KeyValuePair<string, string>>();
      DeviceAdvancedInfoCollection = new ObservableCollection<KeyValuePair<string, string>>();

      DeviceIconPath = Device.iconPath();
      DiskLevel = 0;
      WifiEnabled = false;
      AutoBackupEnabled = false;

      // Default actions menu. It is replaced below for iOS devices outside the designer.
      ActionsMenuController = new SidebarDeviceItemMenuController();

      _CreateToolbarView();

      // An iPod whose own icon file is missing falls back to a generic image from the resource
      // directory. Other device types keep the path even when no file exists there.
      if (!File.Exists(DeviceIconPath) && (Device.type() == NORSANEX.Device.Type.TypeiPod))
        DeviceIconPath = System.IO.Path.Combine(Singleton<AppResource>.Instance.ImageDirectoryPath, "iPodGeneric.png");

      // Adding an actions menu for the device (for this view) 
      if (!DesignerProperties.GetIsInDesignMode(this) && (device.type() == NORSANEX.Device.Type.TypeiOS))
      {
        ActionsMenuController = new DeviceInfoMenuController();
      }

      // Hooked before InitializeComponent, because WPF raises Initialized while the XAML finishes
      // loading inside that call.
      Initialized += _OnInitialized;
      Loaded += _DeviceInfoViewController_Loaded;
      InitializeComponent();

      // Subscribing before the first refresh means a notification that arrives right after it
      // still triggers another refresh.
      _SubscribeToDeviceInfoRefreshNotifications();
      _SubscribeToFileAppWelcomeBubbleNotification();

      _RefreshMainDeviceInfo();
    }

    /// <summary>
    /// Finalizer that removes both notification observers when the object is collected.
    /// </summary>
    ~DeviceInfoViewController()
    {
      _UnsubscribeToDeviceInfoRefreshNotifications();
      _UnsbscribeToFileAppWelcomeBubbleNotification();
    }

    /// <summary>
    /// Detaches itself first, so icons are set and the config subscription is added only once per
    /// instance.
    /// </summary>
    private void _OnInitialized(object sender, EventArgs e)
    {
      Initialized -= _OnInitialized;
      _SetDataSetIcons();
      ToolKitConfig.Instance.PropertyChanged += _OnToolKitConfigPropertyChanged;
    }

    /// <summary>
    /// Only asks the device to check whether the welcome bubble applies. The answer arrives later
    /// as a notification that _HandleFileAppWelcomeNotification handles. Loaded can fire more than
    /// once, and so the check can run again.
    /// </summary>
    private void _DeviceInfoViewController_Loaded(object sender, RoutedEventArgs e)
    {
      if (Device is NORSANEX.iOSDevice)
        ((Device as NORSANEX.iOSDevice)).checkFileAppWelcomeBubbleASync();
    }

    private void _SetDataSetIcons()
    {
      CameraRollIcon = Image.ImageNamed("SidebarCameraRollIcon");
      PhotosIcon = Image.ImageNamed("SidebarPhotosIcon");
      MusicIcon = Image.ImageNamed("SidebarMusicIcon");
      VideosIcon = Image.ImageNamed("SidebarVideosIcon");
      PodcastsIcon = Image.ImageNamed("SidebarPodcastsIcon");
      ITunesUIcon = Image.ImageNamed("SidebariTunesUIcon");
      MessagesIcon = Image.ImageNamed("SidebarMessagesIcon");
      PhoneIcon = Image.ImageNamed("SidebarPhoneIcon");
      ContactsIcon = Image.ImageNamed("SidebarContactsIcon");
      NotesIcon = Image.ImageNamed("SidebarNotesIcon");
      VoiceMemosIcon = Image.ImageNamed("SidebarVoiceMemosIcon");
    }

    /// <summary>
    /// The change may be raised off the UI thread, so the check runs on the dispatcher. Only the
    /// AppRegistered property reloads the icons.
    /// </summary>
    private void _OnToolKitConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      Dispatcher.BeginInvoke(new Action(() =>
      {
        if (e.PropertyName == "AppRegistered")
          _SetDataSetIcons();
      }));
    }

    /// <summary>
    /// Rebuilds the page from the current device state. Every shortcut button is collapsed first
    /// and then shown again by its ElementSet flag, so a section that is no longer available
    /// disappears on the next refresh.
    /// </summary>
    private void _RefreshMainDeviceInfo()
    {
      DeviceName = Device.name();
      DeviceInfoCollection.Clear();
      // Both lists are cleared and refilled rather than replaced, so bindings to the existing
      // instances keep working.
      foreach (var pair in Device.deviceInfos())
        DeviceInfoCollection.Add(pair.ToKeyValuePair());

      DeviceAdvancedInfoCollection.Clear();
      foreach (var pair in Device.deviceAdvancedInfos())
        DeviceAdvancedInfoCollection.Add(pair.ToKeyValuePair());

      if (_DeviceAdvancedInfoWindow != null)
        _DeviceAdvancedInfoWindow.DeviceAdvancedInfoCollection = DeviceAdvancedInfoCollection;

      // The element set is a flags value. Each button below is made visible only when all bits of
      // its flag are present.
      var deviceElements = (NORSANEX.Device.ElementSet)Device.elementSet();
      _ButtonStorage.Visibility = Visibility.Collapsed;
      _ButtonFileAppPro.Visibility = Visibility.Collapsed;
      _ButtonFileApp.Visibility = Visibility.Collapsed;
      _ButtonApps.Visibility = Visibility.Collapsed;
      _ButtonCameraRoll.Visibility = Visibility.Collapsed;
      _ButtonPhotos.Visibility = Visibility.Collapsed;
      _ButtonMusic.Visibility = Visibility.Collapsed;
      _ButtonVideos.Visibility = Visibility.Collapsed;
      _ButtonPodcasts.Visibility = Visibility.Collapsed;
      _ButtoniTunesU.Visibility = Visibility.Collapsed;
      _ButtonMessages.Visibility = Visibility.Collapsed;
      _ButtonPhone.Visibility = Visibility.Collapsed;
      _ButtonContacts.Visibility = Visibility.Collapsed;
      _ButtonNotes.Visibility = Visibility.Collapsed;
      _ButtonVoiceMemos.Visibility = Visibility.Collapsed;

      // Runs once per instance. It is decided by which file apps are installed at the first
      // refresh.
      if (!_HasReorderedFileAppButtons)
      {
        _HasReorderedFileAppButtons = true;
        if (Device.type() == NORSANEX.Device.Type.TypeiOS)
        {
          var iOSDevice = Device.convertToType<iOSDevice>();
          // Assumes the first two panel children are the Pro and plain file-app buttons. For
          // children [Pro, FileApp, A, B], two RemoveAt(0) calls give [A, B]. Inserting at 1 and
          // then 2 gives [A, Pro, FileApp, B], so the file-app buttons move behind the first
          // remaining button.
          if (!iOSDevice.fileAppProInstalled() && !iOSDevice.fileAppInstalled())
          {
            var fileAppProButton = _ButtonsPanel.Children[0];
            var fileAppButton = _ButtonsPanel.Children[1];
            _ButtonsPanel.Children.RemoveAt(0);
            _ButtonsPanel.Children.RemoveAt(0);
            _ButtonsPanel.Children.Insert(1, fileAppProButton);
            _ButtonsPanel.Children.Insert(2, fileAppButton);
          }
        }
      }

      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetStorage) == NORSANEX.Device.ElementSet.ElementSetStorage)
        _ButtonStorage.Visibility = Visibility.Visible;

      // Only one file-app button can show: the Pro flag wins, and the plain button is checked only
      // when Pro is absent.
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetFileAppPro) == NORSANEX.Device.ElementSet.ElementSetFileAppPro)
        _ButtonFileAppPro.Visibility = Visibility.Visible;
      else if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetFileApp) == NORSANEX.Device.ElementSet.ElementSetFileApp)
        _ButtonFileApp.Visibility = Visibility.Visible;

      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetApps) == NORSANEX.Device.ElementSet.ElementSetApps)
        _ButtonApps.Visibility = Visibility.Visible;

      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetCameraRoll) == NORSANEX.Device.ElementSet.ElementSetCameraRoll)
        _ButtonCameraRoll.Visibility = Visibility.Visible;
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetPhotos) == NORSANEX.Device.ElementSet.ElementSetPhotos)
        _ButtonPhotos.Visibility = Visibility.Visible;
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetMusic) == NORSANEX.Device.ElementSet.ElementSetMusic)
        _ButtonMusic.Visibility = Visibility.Visible;
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetVideos) == NORSANEX.Device.ElementSet.ElementSetVideos)
        _ButtonVideos.Visibility = Visibility.Visible;
      // Podcasts and iTunes U appear only when the MediaOthers flag is also set, whatever their own
      // flags say.
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetMediaOthers) == NORSANEX.Device.ElementSet.ElementSetMediaOthers)
      {
        if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetPodcasts) == NORSANEX.Device.ElementSet.ElementSetPodcasts)
          _ButtonPodcasts.Visibility = Visibility.Visible;
        if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetiTunesU) == NORSANEX.Device.ElementSet.ElementSetiTunesU)
          _ButtoniTunesU.Visibility = Visibility.Visible;
      }
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetMessages) == NORSANEX.Device.ElementSet.ElementSetMessages)
        _ButtonMessages.Visibility = Visibility.Visible;
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetPhone) == NORSANEX.Device.ElementSet.ElementSetPhone)
        _ButtonPhone.Visibility = Visibility.Visible;
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetContacts) == NORSANEX.Device.ElementSet.ElementSetContacts)
        _ButtonContacts.Visibility = Visibility.Visible;
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetNotes) == NORSANEX.Device.ElementSet.ElementSetNotes)
        _ButtonNotes.Visibility = Visibility.Visible;
      if ((deviceElements & NORSANEX.Device.ElementSet.ElementSetVoiceMemos) == NORSANEX.Device.ElementSet.ElementSetVoiceMemos)
        _ButtonVoiceMemos.Visibility = Visibility.Visible;

      if (Device.type() == NORSANEX.Device.Type.TypeiOS)
        VisibilityDeviceType = Visibility.Visible;
      else
        VisibilityDeviceType = Visibility.Hidden;

      // The battery elements follow the device type here. _RefreshBatteryIndicator may hide them
      // again for iOS devices that report zero capacity.
      _BatteryCharge.Visibility = VisibilityDeviceType;
      _Battery.Visibility = VisibilityDeviceType;

      _RefreshDiskLevelIndicator();

      if (Device.type() == NORSANEX.Device.Type.TypeiOS)
        _RefreshBatteryIndicator();

      // Wifi
      {
        // For non-iOS devices the method ends here, so WifiEnabled and AutoBackupEnabled keep
        // their previous values.
        var d = Device as NORSANEX.iOSDevice;
        if (d == null)
          return;
        WifiEnabled = d.wirelessConnectionOn();
        AutoBackupEnabled = d.autoBackupOn();
      }
    }

    /// <summary>
    /// Computes the used share of the disk and the two localized texts. With 16 GB free of 64 GB,
    /// level is 0.75. If the indicator is 102 wide, DiskLevel becomes round(100 × 0.75) = 75.
    /// </summary>
    private void _RefreshDiskLevelIndicator()
    {
      // A zero for either figure would give a meaningless ratio or a division by zero, so the bar
      // is emptied and the texts keep their old values.
      if ((Device.availableDiskSpace() == 0) || (Device.totalDiskSpace() == 0))
      {
        DiskLevel = 0;
        return;
      }

      var level = 1.0f - ((double) Device.availableDiskSpace()/(double) Device.totalDiskSpace());
      // Scaled to the _BatteryIndicator element's width minus 2, so the bar is measured in that
      // element's units.
      var diskLevel = Math.Round((_BatteryIndicator.Width - 2)*level, 0);
      DiskLevel = (int) diskLevel;
      var totalUsed = Device.totalDiskSpace() - Device.availableDiskSpace();
      
      var strSubs = new Dictionary<string, string>();
      // The used text takes two named substitutions, while the free text below passes a single
      // name/value pair.
      strSubs.Add("diskSpaceUsed", NORSANEXToolKit.bytesToHumanReadable(totalUsed));
      strSubs.Add("diskSpaceTotal", NORSANEXToolKit.bytesToHumanReadable(Device.totalDiskSpace()));
      DiskTotalValue = "DeviceInfoDeviceSpaceUsed".Localize(strSubs);
      DiskAvailableValue = "DeviceInfoDeviceSpaceFree".Localize("diskSpaceFree", NORSANEXToolKit.bytesToHumanReadable(Device.availableDiskSpace()));
    }

    /// <summary>
    /// Chooses one of the numbered battery images from the capacity and shows the charging mark
    /// while the device charges.
    /// </summary>
    private void _RefreshBatteryIndicator()
    {
      int batteryImageVal;

      var d = Device as NORSANEX.iOSDevice;
      if (d == null)
      {
        _Battery.Visibility = Visibility.Hidden;
        _BatteryCharge.Visibility = Visibility.Hidden;
        return;
      }

      // A capacity of exactly 0 hides both battery elements, as for a non-iOS device.
      if (d.batteryCurrentCapacity() == 0)
      {
        _Battery.Visibility = Visibility.Hidden;
        _BatteryCharge.Visibility = Visibility.Hidden;
        return;
      }
      _Battery.Visibility = Visibility.Visible;

      // Maps capacity onto 0–16 and then adds 1. 50 gives round(8.0) = 8, shown as Battery-9. 100
      // gives Battery-17. 1 gives round(0.16) = 0, shown as Battery-1. A negative capacity also
      // gives Battery-1.
      if (d.batteryCurrentCapacity() > 0)
        batteryImageVal = (int) Math.Round((d.batteryCurrentCapacity()/100.0)*16, 0);
      else
        batteryImageVal = 0;

      batteryImageVal++;
      DeviceBatteryImagePath = Image.FullPathForImageNamed("Battery-" + batteryImageVal.ToString() + "@2x");
      
      if (d.batteryIsCharging())
        _BatteryCharge.Visibility = Visibility.Visible;
      else
        _BatteryCharge.Visibility = Visibility.Hidden;
    }

    public override void WillBeDisplayedByMainWindowController()
    {
    }

    /// <summary>
    /// A popover that waited while the view was not current is shown once the main window has
    /// displayed it.
    /// </summary>
    public override void HasBeenDisplayedByMainWindowController()
    {
      base.HasBeenDisplayedByMainWindowController();
      if (_ShouldShowPopoverOnNextDisplay)
        ShowFileAppWelcomeBubblePopover();
    }

    /// <summary>
    /// An open welcome popover is closed when the view leaves the main window, which also stops
    /// further welcome notifications for this view.
    /// </summary>
    public override void WillBeRemovedByMainWindowController()
    {
      _HideFileAppWelcomeBubblePopover();
    }

    /// <summary>
    /// Clears the main window's search string whenever this view updates its display.
    /// </summary>
    public override void UpdateDisplay()
    {
      MainWindowController.SetSearchString("");
    }

    /// <summary>
    /// Read-only view of the deferral flag. It is set and cleared only inside this class.
    /// </summary>
    public bool ShouldShowPopoverOnNextDisplay
    {
      get { return _ShouldShowPopoverOnNextDisplay; }
    }

    /// <summary>
    /// Only iOSDevice instances get the welcome observer, so for other devices the field stays null
    /// and unsubscribing does nothing.
    /// </summary>
    private void _SubscribeToFileAppWelcomeBubbleNotification()
    {
      if (Device is iOSDevice)
      {
        _FileAppWelcomeBubbleObserver = new GenericObserver(
          _HandleFileAppWelcomeNotification,
          new string[] { FileAppManager.NotificationDisplayFileAppWelcomeBubble });
      }
    }

    /// <summary>
    /// Waits two seconds and then shows the popover once. Every path through the tick stops the
    /// timer. When the user interaction screen is visible or the main window is disabled, the tick
    /// sets _ShouldShowPopoverOnNextDisplay instead, and a later display or screen hide calls this
    /// method again.
    /// </summary>
    public void ShowFileAppWelcomeBubblePopover()
    {
      // Observer
      ScrollViewer scrollViewer = this.GetVisualChildOfType<ScrollViewer>();
      // Declared before the lambda so the handler can remove itself from ScrollChanged.
      ScrollChangedEventHandler scrollChangedHandler = null;

      // Timer
      var timer = new DispatcherTimer();
      timer.Interval = TimeSpan.FromMilliseconds(2000);
      timer.Tick += delegate(object s, EventArgs ev)
      {
        // If we show the user interaction screen view, then we'll show it when we hide it
        if (_UserInteractionScreenDataViewFrame.Visibility == Visibility.Visible)
        {
          _ShouldShowPopoverOnNextDisplay = true;
          timer.Stop();
          return;
        }

        // If this app doesn't have focus show it later
        IntPtr hWnd = Application.GetWindowHandle();
        // The main window handle is tested with the Win32 IsWindowEnabled call. A disabled window
        // leaves the popover waiting for the next display or screen hide.
        if (!User32.IsWindowEnabled(hWnd))
        {
          _ShouldShowPopoverOnNextDisplay = true;
          timer.Stop();
          return;
        }

        // The popover is about to be shown, so the pending request is cleared.
        _ShouldShowPopoverOnNextDisplay = false;
        if (scrollViewer != null)
        {
          scrollChangedHandler = (o, e) =>
          {
            // Only a downward scroll of more than 0.1 closes the popover, and the handler then
            // detaches itself. Upward or tiny changes leave it open.
            if (e.VerticalChange > 0.1)
            {
              _HideFileAppWelcomeBubblePopover();
              scrollViewer.ScrollChanged -= scrollChangedHandler;
            }
          };
          scrollViewer.ScrollChanged += scrollChangedHandler;
        }

        var contentView = new FileAppWelcomeView();
        contentView.OnCloseButtonClicked = () =>
        {
          _HideFileAppWelcomeBubblePopover();
        };

        _FileAppWelcomeBubblePopover = new PopoverWindow();
        _FileAppWelcomeBubblePopover.PopoverContent = contentView;
        // The popover stays open when it loses activation. It closes only through the close
        // button, a scroll, removal of the view or the hide method.
        _FileAppWelcomeBubblePopover.CloseOnDeactivate = false;
        _FileAppWelcomeBubblePopover.CornerRadius = new CornerRadius(25);
        _FileAppWelcomeBubblePopover.VerticalAlignment = VerticalAlignment.Top;
        _FileAppWelcomeBubblePopover.HorizontalAlignment = HorizontalAlignment.Right;

        _FileAppWelcomeBubblePopover.VerticalArrowStyle = PopoverWindow.VerticalArrowPosition.Bottom;
        _FileAppWelcomeBubblePopover.HorizontalArrowStyle = PopoverWindow.HorizontalArrowPosition.Left;

        // Anchored to the plain file-app button, whose arrow points from the popover's bottom-left
        // corner.
        _FileAppWelcomeBubblePopover.ShowRelativeToElement(_ButtonFileApp);
        timer.Stop();
      };
      timer.Start();
    }

    /// <summary>
    /// Does nothing when no popover is open. Otherwise it closes the popover and also drops the
    /// welcome observer, so this view does not show the bubble again.
    /// </summary>
    private void _HideFileAppWelcomeBubblePopover()
    {
      if (_FileAppWelcomeBubblePopover != null)
      {
        _FileAppWelcomeBubblePopover.Close();
        _FileAppWelcomeBubblePopover = null;
        _UnsbscribeToFileAppWelcomeBubbleNotification();
      }
    }

    /// <summary>
    /// Later calls do nothing, because the observer field is cleared after the first removal.
    /// </summary>
    private void _UnsbscribeToFileAppWelcomeBubbleNotification()
    {
      if (_FileAppWelcomeBubbleObserver != null)
      {
        _FileAppWelcomeBubbleObserver.Remove(new string[] { FileAppManager.NotificationDisplayFileAppWelcomeBubble });
        _FileAppWelcomeBubbleObserver = null;
      }
    }

    /// <summary>
    /// Reacts only to welcome notifications for this view's device. The popover shows at once when
    /// this view is the main window's current view, and is otherwise deferred to the next display.
    /// </summary>
    private void _HandleFileAppWelcomeNotification(Notification notification)
    {
      if (notification.name() != FileAppManager.NotificationDisplayFileAppWelcomeBubble)
        return;

      // The device is read from the user info only when SetUserInfoKeyAs<iOSDevice> returns true
      // for the device key.
      if (notification.SetUserInfoKeyAs<iOSDevice>(FileAppManager.NotificationInfoKeyDevice))
      {
        var d = notification.UserInfo[FileAppManager.NotificationInfoKeyDevice] as iOSDevice;
        if (d == this.Device)
        {
          // Dispatcher.Invoke blocks the notifying thread until the popover method has started its
          // timer on the UI thread.
          if (MainWindowController.CurrentViewController == this)
            Dispatcher.Invoke(new Action(() => ShowFileAppWelcomeBubblePopover()));
          else
            _ShouldShowPopoverOnNextDisplay = true;
        }
      }
    }

    /// <summary>
    /// Pairs with the timer tick: a popover deferred because this screen was visible gets its
    /// chance once the base has hidden it.
    /// </summary>
    public override void HideUserInteractionScreenView()
    {
      base.HideUserInteractionScreenView();
      if (_ShouldShowPopoverOnNextDisplay)
        ShowFileAppWelcomeBubblePopover();
    }

    /// <summary>
    /// Builds the toolbar once. A second call returns after the warning call without adding
    /// buttons. Each button is tied to a MainWindowController command name, so ValidateCommand
    /// controls whether it is enabled.
    /// </summary>
    protected override void _CreateToolbarView()
    {
      if (ToolbarViewController != null)
      {
        Obbevik.Warning("The toolbar view has already been created...");
        return;
      }
      ToolbarViewController = new ToolbarViewController();

      var menuMore = new DeviceInfoToolbarViewMenuMore();
      ToolbarViewController.AddButton("DeviceMenuBackup", "ToolbarViewBackup", DiskAid.MainWindow.MainWindowController.BackupDeviceCommandName);
      ToolbarViewController.AddButton("DeviceMenuRestore", "ToolbarViewRestore", DiskAid.MainWindow.MainWindowController.RestoreDeviceCommandName);
      ToolbarViewController.AddButton("DeviceMenuClone", "ToolbarViewCloneDevice", DiskAid.MainWindow.MainWindowController.CloneDeviceCommandName);
      ToolbarViewController.AddButton("ButtonForget", "ToolbarViewForget", DiskAid.MainWindow.MainWindowController.ForgetDeviceCommandName);
      ToolbarViewController.AddButton("MainMenuRename", "ToolbarViewRename", DiskAid.MainWindow.MainWindowController.ChangeDeviceNameCommandName);
      ToolbarViewController.AddButton("MainMenuGetInfo", "ToolbarViewGetInfo", DiskAid.MainWindow.MainWindowController.GetInfoCommandName);

      var menuButton = ToolbarViewController.AddMenuButton("ButtonMore", "ToolbarViewMore",
                                                           DiskAid.MainWindow.MainWindowController.ToolbarViewShowMoreCommandName, menuMore);

      // Each time the More menu opens, its auto-backup item is checked from AutoBackupEnabled, so
      // it shows the last value from the device or from ToggleAutoBackupDevice.
      menuButton.ButtonMenuOpening = (menuItem, e) =>
      {
        menuMore.AutoBackupMenuItem.IsChecked = AutoBackupEnabled;
      };
    }
  }
}
