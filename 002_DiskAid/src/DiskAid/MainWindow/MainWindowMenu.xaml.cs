/*
 * Keeps the main menu's bindable labels, Buy item visibility and media-filter check marks in step
 * with the registration state and the application settings, and rewrites File menu headers each
 * time that menu opens. The constructor fills every property once, then subscribes to change
 * notifications from the toolkit config and from the settings. Each handler filters by property
 * name and reruns the matching refresh method, which does its writes through the application
 * dispatcher so they land on the UI thread whichever thread raised the notification. The File and
 * Device submenu handlers look up the window controller's current view controller when the menu
 * opens, so the headers and the Auto Backup tick follow whichever view is active at that moment.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using NORSANEX.Helpers;

using DiskAid.Datasets.Storage;

namespace DiskAid.MainWindow
{
    public partial class MainWindowMenu : Menu
    {
        /// <summary>
        /// Default null, so the Buy/Register label stays empty until _SetRegistrationStatus runs in
        /// the constructor.
        /// </summary>
        public static readonly DependencyProperty MainMenuBuyRegisterLabelProperty = DependencyProperty.Register("MainMenuBuyRegisterLabel", typeof(string), typeof(MainWindowMenu), new PropertyMetadata(null));
        /// <summary>
        /// Starts Visible; _SetRegistrationStatus collapses it once AppRegistered is true and shows
        /// it again if that turns false.
        /// </summary>
        public static readonly DependencyProperty MainMenuBuyItemVisibilityProperty = DependencyProperty.Register("MainMenuBuyItemVisibility", typeof(Visibility), typeof(MainWindowMenu), new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// This and the next three label properties start null and are filled by _SetViewSettings,
        /// which picks text naming the action the toggle would perform next, e.g. the hide-toolbar
        /// text while showToolbar is true.
        /// </summary>
        public static readonly DependencyProperty MainMenuViewToggleToolbarLabelProperty = DependencyProperty.Register("MainMenuViewToggleToolbarLabel", typeof(string), typeof(MainWindowMenu), new PropertyMetadata(null));
        public static readonly DependencyProperty MainMenuViewShowHideAllAppsLabelProperty = DependencyProperty.Register("MainMenuViewShowHideAllAppsLabel", typeof(string), typeof(MainWindowMenu), new PropertyMetadata(null));
        public static readonly DependencyProperty MainMenuViewShowHideHiddenFilesLabelProperty = DependencyProperty.Register("MainMenuViewShowHideHiddenFilesLabel", typeof(string), typeof(MainWindowMenu), new PropertyMetadata(null));
        public static readonly DependencyProperty MainMenuViewShowHideRootPathForAppsLabelProperty = DependencyProperty.Register("MainMenuViewShowHideRootPathForAppsLabel", typeof(string), typeof(MainWindowMenu), new PropertyMetadata(null));
        /// <summary>
        /// This and the next two check properties copy the Genre, Artist and Album entries of
        /// MediaViewVisibleFilters each time _SetViewSettings runs.
        /// </summary>
        public static readonly DependencyProperty MainMenuViewMediaGenreFilterCheckedProperty = DependencyProperty.Register("MainMenuViewMediaGenreFilterChecked", typeof(bool), typeof(MainWindowMenu), new PropertyMetadata(false));
        public static readonly DependencyProperty MainMenuViewMediaArtistFilterCheckedProperty = DependencyProperty.Register("MainMenuViewMediaArtistFilterChecked", typeof(bool), typeof(MainWindowMenu), new PropertyMetadata(false));
        public static readonly DependencyProperty MainMenuViewMediaAlbumFilterCheckedProperty = DependencyProperty.Register("MainMenuViewMediaAlbumFilterChecked", typeof(bool), typeof(MainWindowMenu), new PropertyMetadata(false));

        #region Properties

        /// <summary>
        /// These wrappers only forward to GetValue and SetValue; WPF bindings read and write the
        /// dependency property directly and skip the wrapper, so logic added to a setter would not
        /// run for bound updates.
        /// </summary>
        public Visibility MainMenuBuyItemVisibility
        {
            get
            {
                return (Visibility)GetValue(MainMenuBuyItemVisibilityProperty);
            }
            set
            {
                SetValue(MainMenuBuyItemVisibilityProperty, value);
            }
        }

        public string MainMenuBuyRegisterLabel
        {
            get
            {
                return (string)GetValue(MainMenuBuyRegisterLabelProperty);
            }
            set
            {
                SetValue(MainMenuBuyRegisterLabelProperty, value);
            }
        }

        public string MainMenuViewToggleToolbarLabel
        {
            get
            {
                return (string)GetValue(MainMenuViewToggleToolbarLabelProperty);
            }
            set
            {
                SetValue(MainMenuViewToggleToolbarLabelProperty, value);
            }
        }

        public string MainMenuViewShowHideAllAppsLabel
        {
            get
            {
                return (string)GetValue(MainMenuViewShowHideAllAppsLabelProperty);
            }
            set
            {
                SetValue(MainMenuViewShowHideAllAppsLabelProperty, value);
            }
        }

        public string MainMenuViewShowHideHiddenFilesLabel
        {
            get
            {
                return (string)GetValue(MainMenuViewShowHideHiddenFilesLabelProperty);
            }
            set
            {
                SetValue(MainMenuViewShowHideHiddenFilesLabelProperty, value);
            }
        }

        public string MainMenuViewShowHideRootPathForAppsLabel
        {
            get
            {
                return (string)GetValue(MainMenuViewShowHideRootPathForAppsLabelProperty);
            }
            set
            {
                SetValue(MainMenuViewShowHideRootPathForAppsLabelProperty, value);
            }
        }

        public bool MainMenuViewMediaGenreFilterChecked
        {
            get
            {
                return (bool)GetValue(MainMenuViewMediaGenreFilterCheckedProperty);
            }
            set
            {
                SetValue(MainMenuViewMediaGenreFilterCheckedProperty, value);
            }
        }

        public bool MainMenuViewMediaArtistFilterChecked
        {
            get
            {
                return (bool)GetValue(MainMenuViewMediaArtistFilterCheckedProperty);
            }
            set
            {
                SetValue(MainMenuViewMediaArtistFilterCheckedProperty, value);
            }
        }

        public bool MainMenuViewMediaAlbumFilterChecked
        {
            get
            {
                return (bool)GetValue(MainMenuViewMediaAlbumFilterCheckedProperty);
            }
            set
            {
                SetValue(MainMenuViewMediaAlbumFilterCheckedProperty, value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// InitializeComponent must come first so that named elements such as _FileMenuItem exist.
        /// The two refresh calls then give every property its starting value before any change
        /// notification can arrive.
        /// </summary>
        public MainWindowMenu()
        {
            InitializeComponent();

            _SetRegistrationStatus();
            _SetViewSettings();

            // From here on, a change of AppRegistered or of one of the listed settings reruns the
            // matching refresh method.
            Base.ToolKitConfig.Instance.PropertyChanged += _OnToolKitConfigPropertyChanged;
            Properties.Settings.Default.PropertyChanged += _ApplicationSettingsPropertyChanged;
        }

        /// <summary>
        /// Setting names are matched exactly and case-sensitively; a change to any name not listed
        /// leaves the menu as it is. Every listed name reruns the whole of _SetViewSettings rather
        /// than just the one affected property.
        /// </summary>
        private void _ApplicationSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "showSidebar":
                case "showToolbar":
                case "showAllApps":
                case "showHiddenFiles":
                case "showRootForApps":
                case "mediaVisibleFiltersSerialized":

                    _SetViewSettings();
                    break;
            }
        }

        /// <summary>
        /// Only AppRegistered matters here; other config changes are ignored.
        /// </summary>
        private void _OnToolKitConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AppRegistered":

                    _SetRegistrationStatus();
                    break;
            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs the lambda synchronously on the UI thread, so when the call
        /// returns both properties already match the current AppRegistered value. Called from the
        /// UI thread itself, it runs inline.
        /// </summary>
        private void _SetRegistrationStatus()
        {
            App.Current.Dispatcher.Invoke(new System.Action(() => 
            {
                if (Base.ToolKitConfig.Instance.AppRegistered)
                {
                    MainMenuBuyItemVisibility = Visibility.Collapsed;
                    MainMenuBuyRegisterLabel = L10N.Localize("MainMenuBuyRegister");
                }
                else
                {
                    MainMenuBuyItemVisibility = Visibility.Visible;
                    MainMenuBuyRegisterLabel = L10N.Localize("MainMenuBuyRegisterBuy");
                }

            }));
        }
        
        /// <summary>
        /// Each label names the opposite of the current setting, so the menu offers the action that
        /// would flip it. For example, with showHiddenFiles true the label uses the
        /// BrowserMenuHideHiddenFiles text; with it false, the PreferencesShowHiddenFilesLabel
        /// text. Like _SetRegistrationStatus, the writes go through Dispatcher.Invoke and are
        /// complete when it returns.
        /// </summary>
        private void _SetViewSettings()
        {
            App.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                if (Properties.Settings.Default.showToolbar)
                {
                    MainMenuViewToggleToolbarLabel = L10N.Localize("MainMenuHideToolbar");
                }
                else
                {
                    MainMenuViewToggleToolbarLabel = L10N.Localize("MainMenuShowToolbar");
                }                

                if (Properties.Settings.Default.showAllApps)
                {
                    MainMenuViewShowHideAllAppsLabel = L10N.Localize("BrowserMenuShowSharingApps");
                }
                else
                {
                    MainMenuViewShowHideAllAppsLabel = L10N.Localize("BrowserMenuShowAllApps");
                }

                if (Properties.Settings.Default.showHiddenFiles)
                {
                    MainMenuViewShowHideHiddenFilesLabel = L10N.Localize("BrowserMenuHideHiddenFiles");
                }
                else
                {
                    MainMenuViewShowHideHiddenFilesLabel = L10N.Localize("PreferencesShowHiddenFilesLabel");
                }

                if (Properties.Settings.Default.showRootForApps)
                {
                    MainMenuViewShowHideRootPathForAppsLabel = L10N.Localize("BrowserMenuHideRootPathForApps");
                }
                else
                {
                    MainMenuViewShowHideRootPathForAppsLabel = L10N.Localize("PreferencesShowRootPathLabel");
                }

                // These reads expect MediaViewVisibleFilters to hold entries keyed Genre, Artist
                // and Album; the check marks take those values directly.
                MainMenuViewMediaGenreFilterChecked = Properties.Settings.Default.MediaViewVisibleFilters["Genre"];
                MainMenuViewMediaArtistFilterChecked = Properties.Settings.Default.MediaViewVisibleFilters["Artist"];
                MainMenuViewMediaAlbumFilterChecked = Properties.Settings.Default.MediaViewVisibleFilters["Album"];

            }));
         }

        /// <summary>
        /// The File menu's headers are rewritten on every open. With a storage view active, each
        /// MenuItem child is passed, together with that view's current selection, to
        /// StorageMenuController.LocalizeMenuItem, so the wording can depend on what is selected.
        /// In any other view, each item is recognised by the command it is bound to and gets fixed
        /// localized text. Children that are not MenuItems, such as separators, are skipped in both
        /// branches.
        /// </summary>
        private void _FileMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (App.DiskAidWindowController.CurrentViewController is StorageViewController)
            {
                var storageViewController = App.DiskAidWindowController.CurrentViewController as StorageViewController;
                // The selection is read once and shared by every item localized below.
                var selection = storageViewController.GetContentSelection(null);

                foreach(var item in _FileMenuItem.Items)
                {
                    var menuItem = item as MenuItem;
                    if (menuItem != null)
                        StorageMenuController.LocalizeMenuItem(menuItem, selection);
                }
            }
            else
            {
                foreach (var item in _FileMenuItem.Items)
                {
                    var menuItem = item as MenuItem;
                    if (menuItem != null)
                    {
                        // Matching uses reference equality against the shared command instances in
                        // ActionCommands. An item bound to none of these nine commands keeps its
                        // current header, which may still be the text the storage branch set on an
                        // earlier open.
                        if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuRefresh");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuOpen");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuCopyToComputerPC");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.CopyToDeviceCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuCopyToDevice");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.GetInfoCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuGetInfo");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.DeleteSelectedItemsCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuDelete");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.RenameCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuRename");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.AddToShortcutCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuAddToShortcuts");
                        }
                        else if (menuItem.Command == MainWindowController.ActionCommands[MainWindowController.NewFolderCommandName])
                        {
                            menuItem.Header = L10N.Localize("MainMenuNewFolder");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Auto Backup item is ticked from the device info view's AutoBackupEnabled each time
        /// the Device menu opens, as that view's More menu is.
        /// </summary>
        private void _DeviceMenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            // For any other view the as-cast yields null, and the tick keeps whatever state it
            // had.
            var deviceInfoViewController = App.DiskAidWindowController.CurrentViewController as Datasets.DeviceInfo.DeviceInfoViewController;
            if (deviceInfoViewController != null)
                _AutoBackupMenuItem.IsChecked = deviceInfoViewController.AutoBackupEnabled;
        }

        #endregion
    }
}
