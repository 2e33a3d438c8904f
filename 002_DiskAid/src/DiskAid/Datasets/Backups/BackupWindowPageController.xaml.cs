/*
 * Code-behind for a page that backs up one iOS device, either as a standard toolkit backup or as a
 * single archive file saved to a folder the user picks. The constructor looks up the device's
 * existing Backup. The Loaded handler fills the bound properties, seeds the archive name and
 * starts a half-second timer that re-reads the encryption, auto-backup and cloud-backup states so
 * the checkboxes follow the device and backup. Checkbox handlers push the user's choices to the
 * device or backup, and both Cancel and Backup stop the timer before hiding the modal view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NORSANEX;
using NORSANEX.Helpers;
using Externals.UICustom.DialogBox;

namespace DiskAid.Datasets.Backups
{
    public partial class BackupWindowPageController : Page
    {
        #region DependencyProperties
        /// <summary>
        /// A change of path also derives the display name and the shell folder icon, so
        /// ArchivePathName and ArchivePathIcon are kept in step through this callback.
        /// </summary>
        public static DependencyProperty ArchivePathProperty = DependencyProperty.Register("ArchivePath", typeof(string), typeof(BackupWindowPageController), 
                                                                new PropertyMetadata( "" , delegate(DependencyObject o, DependencyPropertyChangedEventArgs e) 
                                                                {
                                                                    BackupWindowPageController c = o as BackupWindowPageController;
                                                                    string newPath = e.NewValue as string;
                                                                    // A null new value leaves the name and icon as they
                                                                    // were.
                                                                    if (c == null || newPath == null) return;

                                                                    // Path.GetFileName gives the last segment, e.g.
                                                                    // D:\Archives\Phone gives Phone; a path ending in a
                                                                    // separator gives an empty name.
                                                                    c.ArchivePathName = Path.GetFileName(newPath);
                                                                    System.Drawing.Icon directoryIcon = FileSystemUtils.IconForDirectory(c.ArchivePath, FileSystemUtils.ShellIconSize.Large);
                                                                    c.ArchivePathIcon = directoryIcon.ConvertToImageSource();
                                                                } ));
        public string ArchivePath { get { return (string)GetValue(ArchivePathProperty); } set { SetValue(ArchivePathProperty, value); } }


        public static DependencyProperty ArchivePathNameProperty = DependencyProperty.Register("ArchivePathName", typeof(string), typeof(BackupWindowPageController), new PropertyMetadata("") );
        public string ArchivePathName { get { return (string)GetValue(ArchivePathNameProperty); } set { SetValue(ArchivePathNameProperty, value); } }


        public static DependencyProperty ArchivePathIconProperty = DependencyProperty.Register("ArchivePathIcon", typeof(ImageSource), typeof(BackupWindowPageController), new PropertyMetadata( null ) );
        public ImageSource ArchivePathIcon { get { return (ImageSource)GetValue(ArchivePathIconProperty); } set { SetValue(ArchivePathIconProperty, value); } }

        
        public static DependencyProperty Notes1Property = DependencyProperty.Register("Notes1", typeof(string), typeof(BackupWindowPageController), new PropertyMetadata(""));
        public string Notes1 { get { return (string)GetValue(Notes1Property); } set { SetValue(Notes1Property, value); } }


        public static DependencyProperty Notes2Property = DependencyProperty.Register("Notes2", typeof(string), typeof(BackupWindowPageController), new PropertyMetadata(""));
        public string Notes2 { get { return (string)GetValue(Notes2Property); } set { SetValue(Notes2Property, value); } }

        public static DependencyProperty BackupPathProperty = DependencyProperty.Register("BackupPath", typeof(string), typeof(BackupWindowPageController), new PropertyMetadata(""));
        public string BackupPath { get { return (string)GetValue(BackupPathProperty); } set { SetValue(BackupPathProperty, value); } }


        public static DependencyProperty DefaultArchiveNameProperty = DependencyProperty.Register("DefaultArchiveName", typeof(string), typeof(BackupWindowPageController), new PropertyMetadata(""));
        public string DefaultArchiveName { get { return (string)GetValue(DefaultArchiveNameProperty); } set { SetValue(DefaultArchiveNameProperty, value); } }



        /// <summary>
        /// When true, the Backup button saves an archive file instead of running a standard backup.
        /// </summary>
        public static DependencyProperty BackupIsNORSANEXProperty = DependencyProperty.Register("BackupIsNORSANEX", typeof(bool), typeof(BackupWindowPageController), new PropertyMetadata(false));
        public bool BackupIsNORSANEX { get { return (bool)GetValue(BackupIsNORSANEXProperty); } set { SetValue(BackupIsNORSANEXProperty, value); } }


        /// <summary>
        /// Defaults to true and is set true again on load; while true, clicking Backup puts 1024
        /// into _BackupOptions.
        /// </summary>
        public static DependencyProperty BackupAppIsOnProperty = DependencyProperty.Register("BackupAppIsOn", typeof(bool), typeof(BackupWindowPageController), new PropertyMetadata(true));
        public bool BackupAppIsOn { get { return (bool)GetValue(BackupAppIsOnProperty); } set { SetValue(BackupAppIsOnProperty, value); } }


        public static DependencyProperty AutoBackupIsOnProperty = DependencyProperty.Register("AutoBackupIsOn", typeof(bool), typeof(BackupWindowPageController), new PropertyMetadata(false));
        public bool AutoBackupIsOn { get { return (bool)GetValue(AutoBackupIsOnProperty); } set { SetValue(AutoBackupIsOnProperty, value); } }



        public static DependencyProperty CloudBackupIsOnProperty = DependencyProperty.Register("CloudBackupIsOn", typeof(bool), typeof(BackupWindowPageController), new PropertyMetadata(false));
        public bool CloudBackupIsOn { get { return (bool)GetValue(CloudBackupIsOnProperty); } set { SetValue(CloudBackupIsOnProperty, value); } }


        public static DependencyProperty BackupIsEncryptedProperty = DependencyProperty.Register("BackupIsEncrypted", typeof(bool), typeof(BackupWindowPageController), new PropertyMetadata(false));
        public bool BackupIsEncrypted { get { return (bool)GetValue(BackupIsEncryptedProperty); } set { SetValue(BackupIsEncryptedProperty, value); } }
        #endregion
        
        private iOSDevice _Device;
        /// <summary>
        /// Stays null when the toolkit has no backup for the device; most handlers then do nothing.
        /// </summary>
        private Backup _Backup;
        private System.Windows.Threading.DispatcherTimer _Timer;
        /// <summary>
        /// Passed to the toolkit on backup. It starts at 0 and is only ever set to 1024, never
        /// reset, during the page's life.
        /// </summary>
        private uint _BackupOptions = 0;

                
        public BackupWindowPageController(iOSDevice device)
        {
            _Device = device;

            // Looked up once; a backup created after the page is built is not picked up.
            Backup backup = NORSANEX.BackupManager.getInstance().backupForDevice(_Device);
            if(backup != null)
            {
                _Backup = backup;
            }

            // Subscribed before InitializeComponent; the handler reads _ArchiveNameTextBox, which
            // exists only once InitializeComponent has run.
            Loaded += _BackupWindowPageController_Loaded;

            InitializeComponent();
        }

        void _BackupWindowPageController_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes at once, so a later Loaded does not start a second timer or reset the
            // user's entries.
            Loaded -= _BackupWindowPageController_Loaded;

            // Initialize bound values

            BackupIsEncrypted = (_Backup != null) ? _Backup.Encrypted : false;
            BackupAppIsOn = true;
            AutoBackupIsOn = _Device.autoBackupOn();

            Notes1 = L10N.Localize("BackupWizardNotes1");
            Notes2 = L10N.Localize("BackupWizardNotes2");

            BackupPath = NORSANEX.BackupManager.iTunesBackupAbsoluteRootPath();

            string date = String.Format("{0:yyyy-MM-dd}", System.DateTime.Now);
            // E.g. a device named Phone gives "Backup Phone - " followed by the current date as
            // year-month-day.
            DefaultArchiveName = "Backup " + _Device.name() + " - " + date;
            _ArchiveNameTextBox.Text = DefaultArchiveName;

            _Timer = new System.Windows.Threading.DispatcherTimer();
            // Every 500 ms the tick re-reads the three states, overwriting whatever the checkboxes
            // last set.
            _Timer.Interval = TimeSpan.FromMilliseconds(500);
            _Timer.Tick += delegate(Object o, EventArgs a)
                                {
                                    BackupIsEncrypted = (_Backup != null) ? _Backup.Encrypted : false;
                                    AutoBackupIsOn = _Device.autoBackupOn();
                                    CloudBackupIsOn = (_Backup != null) ? _Backup.cloudBackupEnabled() : false;
                                };
            _Timer.Start();
            
            // Falls back to the user's Documents folder when the saved path is null, empty or no
            // longer exists. Each assignment fires the change callback that sets the name and
            // icon.
            ArchivePath = Properties.Settings.Default.backupArchivePath;
            if(ArchivePath == null || ArchivePath.Length == 0 || !Directory.Exists(ArchivePath))
            {
                ArchivePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        void _OnCancelButtonClicked(object sender, RoutedEventArgs e)
        {
            // Stopping the timer here keeps it from ticking on after the page is hidden.
            _Timer.Stop();
            App.DiskAidWindowController.HideModalView();
        }

        void _OnBackupButtonClicked(object sender, RoutedEventArgs e)
        {
            if(_Backup != null) 
            {
                if (BackupAppIsOn) _BackupOptions = 1024;

                if(BackupIsNORSANEX) 
                {
                    string archiveName = _ArchiveNameTextBox.Text;
                    // An empty box falls back to the default name.
                    if(archiveName.Length == 0)
                    {
                        archiveName = DefaultArchiveName;
                    }
                    // ChangeExtension replaces anything after the last dot, so a typed name
                    // "My.Phone" becomes "My" plus the archive extension.
                    archiveName = Path.ChangeExtension(archiveName, Backup.NORSANEXTypeBackupFileExtension);
                    string absolutePath = Path.Combine(ArchivePath, archiveName);

                    // Starts the asynchronous save and returns at once; the page closes without
                    // waiting for it.
                    _Backup.SaveToFileASync(absolutePath, true, 0, _BackupOptions);
                }
                else
                {
                    _Backup.BackupASync(_BackupOptions);
                }
            }
            // Runs whether or not a backup exists, so the button always closes the page.
            _Timer.Stop();
            App.DiskAidWindowController.HideModalView();
        }

        void _OnChangePasswordButtonClicked(object sender, RoutedEventArgs e)
        {
            if(_Backup != null)
            {
                _Backup.changePasswordASync();
            }    
        }

        void _OnStandardBackupChecked(object sender, RoutedEventArgs e)
        {
            BackupIsNORSANEX = false;
        }

        void _OnStandardArchiveBackupChecked(object sender, RoutedEventArgs e)
        {
            BackupIsNORSANEX = true;
            // Focusing and selecting all lets the user type straight over the suggested name.
            _ArchiveNameTextBox.Focus();
            _ArchiveNameTextBox.SelectAll();
        }

        void _OnArchiveNameTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            // Restores the default name so the box is not left empty.
            if(_ArchiveNameTextBox.Text.Length == 0)
            {
                _ArchiveNameTextBox.Text = DefaultArchiveName;
            }
        }

        void _OnAutoBackupClicked(object sender, RoutedEventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            if(sender == null) return;
            // GetValueOrDefault is false for a null (indeterminate) state, so that state counts as
            // off.
            AutoBackupIsOn = checkbox.IsChecked.GetValueOrDefault() && checkbox.IsChecked.HasValue;
            // Written to the device at once; the next tick reads it back into AutoBackupIsOn.
            _Device.setAutoBackup(checkbox.IsChecked.GetValueOrDefault() && checkbox.IsChecked.HasValue);
        }

        void _OnCloudBackupClicked(object sender, RoutedEventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            if(sender == null) return;
            // Without a backup the click reaches the toolkit not at all, and the next tick sets
            // CloudBackupIsOn back to false.
            if(_Backup == null) return;
                        
            if(checkbox.IsChecked.GetValueOrDefault() && checkbox.IsChecked.HasValue)
            {
                _Backup.enableCloudBackupASync();
            }
            else
            {
                _Backup.disableCloudBackupASync();
            }
        }

        void _OnEncryptBackupClicked(object sender, RoutedEventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            if(sender == null) return;
            // Set before the toolkit call so the box shows the choice at once; the next tick
            // replaces it with the backup's own Encrypted value.
            BackupIsEncrypted = checkbox.IsChecked.GetValueOrDefault() && checkbox.IsChecked.HasValue;

            if(_Backup != null)
            {
                if(BackupIsEncrypted)
                {
                    // Turning encryption on starts the same asynchronous password change as the
                    // Change Password button.
                    _Backup.changePasswordASync();
                }
                else
                {
                    _Backup.removePasswordASync();
                }
            }    
        }

        void _OnChooseArchiveLocationSelected(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // Index 0 is handled as the choose-a-folder entry; any other selection returns at
            // once.
            if(comboBox == null || comboBox.SelectedIndex != 0)
            {
                return;
            }

            String folder = DialogBoxWindow.ShowFolderBrowserDialog();
            // A null result leaves the path and the selection unchanged.
            if(folder == null)
            {
                return;
            }

            // Moving off index 0 lets that entry be picked again later. With more than one item,
            // the re-entered handler returns early because the index is no longer 0.
            comboBox.SelectedIndex = comboBox.Items.Count -1;
            ArchivePath = folder;
            // Remembered in settings, so the next page load starts in this folder as long as it
            // still exists.
            Properties.Settings.Default.backupArchivePath = folder;
        }        
    }
}
