/*
 * Code-behind for the preferences window, whose combo boxes and buttons read and write application
 * settings. On Loaded, the stored delimiter and language are turned into combo box indices before
 * their SelectionChanged handlers are attached, and the backup path is fetched, which through the
 * BackupPath change callback also fills BackupPathName and BackupPathIcon. Selection handlers map
 * indices back to setting values, so the index tables here must match the item order in the XAML.
 * Button handlers run maintenance actions such as clearing the cache, resetting settings or
 * restarting services, several of them ending in App.RestartApp.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.IO;
using System.Collections.Generic;

using NORSANEX;
using NORSANEX.Helpers;

using DiskAid.CustomWindow;
using Externals.UICustom.DialogBox;
using Externals.Helpers;
using System.Diagnostics;

namespace DiskAid.Preferences
{
	/// <summary>
	/// Interaction logic for PreferencesWindow.xaml
	/// </summary>
	public partial class PreferencesWindow : Window
	{
		/// <summary>
		/// The change callback derives the displayed name and icon whenever the path is set; a null
		/// path leaves both unchanged. Example: "D:\Backups\Phone" gives the name "Phone", while a
		/// path ending in a separator gives an empty name.
		/// </summary>
		public static DependencyProperty BackupPathProperty = DependencyProperty.Register( "BackupPath", typeof( string ), typeof( PreferencesWindow ),
			new PropertyMetadata( "", ( DependencyObject o, DependencyPropertyChangedEventArgs e ) =>
			{
				var window = o as PreferencesWindow;
				
				var path = e.NewValue as string;
				
				if( window == null || path == null )
				{
					return;
				}
				
				window.BackupPathName = System.IO.Path.GetFileName( path );
				
				// The icon is looked up from window.BackupPath, which already holds the new value
				// when the callback runs.
				var icon = NORSANEX.Helpers.FileSystemUtils.IconForDirectory( window.BackupPath,  FileSystemUtils.ShellIconSize.ExtraLarge );
				
				window.BackupPathIcon = System.Drawing.IconExtension.ConvertToImageSource( icon );
			} )
		);

		public string BackupPath
		{
			get
			{
				return (string) GetValue( BackupPathProperty );
			}
			set
			{
				SetValue( BackupPathProperty, value );
			}
		}

		/// <summary>
		/// Written here only by the BackupPath change callback.
		/// </summary>
		public static DependencyProperty BackupPathNameProperty = DependencyProperty.Register( "BackupPathName", typeof( string ), typeof( PreferencesWindow ),
			new PropertyMetadata( "" )
		);

		public string BackupPathName
		{
			get
			{
				return (string) GetValue( BackupPathNameProperty );
			}
			set
			{
				SetValue( BackupPathNameProperty, value );
			}
		}

		public static DependencyProperty BackupPathIconProperty = DependencyProperty.Register( "BackupPathIcon", typeof( ImageSource ), typeof( PreferencesWindow ),
			new PropertyMetadata( null )
		);
		
		public ImageSource BackupPathIcon
		{
			get
			{
				return (ImageSource) this.GetValue( PreferencesWindow.BackupPathIconProperty );
			}
			set
			{
				this.SetValue( PreferencesWindow.BackupPathIconProperty, value );
			}
		}
	
		public PreferencesWindow( )
		{
			InitializeComponent( );

			this.Loaded += this._PreferencesWindowController_Loaded;
		}
		
		private void _PreferencesWindowController_Loaded( object sender, RoutedEventArgs e )
		{
			// Maps the stored character code to an index: tab 0, comma 1, semicolon 2. Any other
			// code leaves the combo box at its XAML default.
			switch( Properties.Settings.Default.dataExportDelimiter )
			{
				case (int) '\t' :
				{
					this._DataExportDelimiterComboBox.SelectedIndex = 0;

					break;
				}
				case (int) ',' :
				{
					this._DataExportDelimiterComboBox.SelectedIndex = 1;

					break;
				}
				case (int) ';' :
				{
					this._DataExportDelimiterComboBox.SelectedIndex = 2;

					break;
				}
			}

			// Attached only after the initial index is set, so loading the window does not write
			// the setting back.
			this._DataExportDelimiterComboBox.SelectionChanged += this._DataExportDelimiterComboBox_OnSelectionChanged;

			// An empty stored language selects index 0; index 1 is never selected here, although
			// the handler maps it to an empty language too. Unknown codes leave the selection as
			// it is.
			switch( Properties.Settings.Default.interfaceLanguage )
			{
				case "" :
				{
					this._LanguageComboBox.SelectedIndex = 0;

					break;
				}
				case "en" :
				{
					this._LanguageComboBox.SelectedIndex = 2;

					break;
				}
				case "fr" :
				{
					this._LanguageComboBox.SelectedIndex = 3;

					break;
				}
				case "de" :
				{
					this._LanguageComboBox.SelectedIndex = 4;

					break;
				}
				case "ja" :
				{
					this._LanguageComboBox.SelectedIndex = 5;

					break;
				}
				case "it" :
				{
					this._LanguageComboBox.SelectedIndex = 6;

					break;
				}
				case "es" :
				{
					this._LanguageComboBox.SelectedIndex = 7;

					break;
				}
				case "pt" :
				{
					this._LanguageComboBox.SelectedIndex = 8;

					break;
				}
				case "ko" :
				{
					this._LanguageComboBox.SelectedIndex = 9;

					break;
				}
				case "zh" :
				{
					this._LanguageComboBox.SelectedIndex = 10;

					break;
				}
				case "ru" :
				{
					this._LanguageComboBox.SelectedIndex = 11;

					break;
				}
			}

			// Attaching after the initial selection keeps the restart prompt in the language
			// handler from appearing when the window opens.
			this._LanguageComboBox.SelectionChanged += this._LanguageComboBox_OnSelectionChanged;

			// Assigning the path runs the BackupPath callback, which fills the name and icon shown
			// in the window.
			this.BackupPath = BackupManager.iTunesBackupAbsoluteRootPath( );
		}

		private void _MediaiTunesMatchingMode_OnSelectionChanged( object sender, RoutedEventArgs e )
		{
			var comboBox = sender as ComboBox;

			// The index itself is the stored value, so reordering the XAML items changes what
			// existing settings mean.
			Properties.Settings.Default.mediaiTunesMatchingMode = comboBox.SelectedIndex;
		}
		
		private void _DataExportDelimiterComboBox_OnSelectionChanged( object sender, RoutedEventArgs e )
		{
			var comboBox = sender as ComboBox;
			
			// Indices outside 0 to 2 leave the stored delimiter unchanged.
			switch( comboBox.SelectedIndex )
			{
				case 0:
				{
					DiskAid.Properties.Settings.Default.dataExportDelimiter = (int) '\t';
			
					break;
				}
				case 1:
				{
					DiskAid.Properties.Settings.Default.dataExportDelimiter = (int) ',';
			
					break;
				}
				case 2:
				{
					DiskAid.Properties.Settings.Default.dataExportDelimiter = (int) ';';
			
					break;
				}
			}
		}
		
		private void _OnChooseBackupLocationSelected( object sender, SelectionChangedEventArgs e )
		{
			var comboBox = sender as ComboBox;
			
			// Index 0 acts as a command item that opens the folder browser; any other selection is
			// ignored.
			if( comboBox == null || comboBox.SelectedIndex != 0 )
			{
				return;
			}

			var path = DialogBoxWindow.ShowFolderBrowserDialog( this.BackupPath );
			
			// A cancelled dialog returns null and nothing changes.
			if( path == null )
			{
				return;
			}

			// Moving the selection to the last item raises SelectionChanged again; that nested
			// call sees a nonzero index and returns at once.
			comboBox.SelectedIndex = comboBox.Items.Count - 1;

			// Setting the property refreshes name and icon through the change callback before the
			// backup manager is told the new location.
			this.BackupPath = path;

			BackupManager.getInstance( ).changeiTunesBackupLocation( this.BackupPath );
		}

		/// <summary>
		/// Handles the SelectionChanged event of the _LanguageComboBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs" /> instance containing the event data.</param>
		private void _LanguageComboBox_OnSelectionChanged( object sender, RoutedEventArgs e ) {
			var comboBox = sender as ComboBox;

			var index = comboBox.SelectedIndex;
			
			// Index order mirrors the load switch: 0 and 1 both store an empty language, 2 to 11
			// each store a two-letter code.
			switch( index )
			{
				case 0:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "";
					
					break;
				}
				case 1:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "";

					break;
				}
				case 2:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "en";

					break;
				}
				case 3:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "fr";

					break;
				}
				case 4:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "de";

					break;
				}
				case 5:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "ja";

					break;
				}
				case 6:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "it";

					break;
				}
				case 7:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "es";

					break;
				}
				case 8:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "pt";
					
					break;
				}
				case 9:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "ko";
					
					break;
				}
				case 10:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "zh";

					break;
				}
				case 11:
				{
					DiskAid.Properties.Settings.Default.interfaceLanguage = "ru";

					break;
				}
			}

			// The prompt appears after every language change; the setting has already been written
			// whichever button the user picks.
			var alert = new DialogBoxWindow( L10N.Localize( "LanguageChangeAlertTitle" ), L10N.Localize( "LanguageChangeAlertText" ),
				DialogKind.Question, DialogButtonsKind.NoButton, this );

			alert.AddButton( L10N.Localize( "ButtonRestart"), DialogButton.Behavior.Default, 1 );

			alert.AddButton( L10N.Localize( "ButtonLater"), DialogButton.Behavior.Cancel, 0 );

			var wasOK = alert.ShowDialog( );
			
			// Only a true dialog result closes this window and restarts the app.
			if( wasOK == true )
			{
				this.Close( );

				App.RestartApp( );
			}
		}

		/// <summary>
		/// Handles the ClearCache event of the Button control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
		private void _ClearCache( object sender, RoutedEventArgs e )
		{
			try
			{
				// The folder is deleted only if it exists, so clearing an already removed cache
				// still shows the confirmation.
				if( Directory.Exists( Config.getInstance( ).cacheFolder( ) ) )
				{
					FileSystemUtils.DeleteDirectory( Config.getInstance( ).cacheFolder( ) );
				}

				DialogBoxWindow.ShowDialogBoxInfo( L10N.Localize( "PreferencesClearCacheTitle" ),
					L10N.Localize( "PreferencesClearCacheText" ), this );
			}
			catch( IOException exception )
			{
				// Only IOException is caught and its message shown in an error dialog; other
				// exceptions propagate.
				DialogBoxWindow.ShowDialogBoxError( L10N.Localize( "PreferencesClearCacheTitle" ), exception.Message, this );
			}
		}

		/// <summary>
		/// Handles the ResetFactorySettings event of the Button control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
		private void _ResetFactorySettings( object sender, RoutedEventArgs e )
		{
			if( DialogBoxWindow.ShowDialogBoxQuestionOKCancel( L10N.Localize( "PreferencesResetFactoryButton" ),
				L10N.Localize( "PreferencesResetFactoryWarningText" ), this ) )
			{
				// Saving right after the reset persists the defaults, so the app restarted at the
				// end starts from them, with cache and preferences folders removed.
				DiskAid.Properties.Settings.Default.Reset( );

				DiskAid.Properties.Settings.Default.Save( );

				if( Directory.Exists( Config.getInstance( ).cacheFolder( ) ) )
				{
					FileSystemUtils.DeleteDirectory( Config.getInstance( ).cacheFolder( ) );
				}

				if( Directory.Exists( Config.getInstance( ).prefFolder( ) ) )
				{
					FileSystemUtils.DeleteDirectory( Config.getInstance( ).prefFolder( ) );
				}

				DialogBoxWindow.ShowDialogBoxInfo( L10N.Localize( "PreferencesResetFactoryButton" ),
					L10N.Localize( "PreferencesResetFactoryConfirmationText" ), this );

				App.RestartApp( );
			}
		}

		/// <summary>
		/// Handles the RestartMobileDeviceServices event of the Button control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
		private void _RestartMobileDeviceServices( object sender, RoutedEventArgs e ) {
			try {
				var startInfo = new ProcessStartInfo( );

				// Runs the batch file through cmd.exe; quoting the script path keeps it as one
				// argument when the resources folder contains spaces.
				startInfo.FileName = Environment.SystemDirectory + "\\cmd.exe";

				startInfo.Arguments = "/c " + '"' + Config.getInstance( ).resourcesFolder( ) + "\\Scripts\\RestartMobileDeviceServices.bat" + '"';

				startInfo.WindowStyle = ProcessWindowStyle.Hidden;

				// The runas verb asks Windows for elevation; declining the prompt throws, which
				// lands in the catch block below.
				startInfo.Verb = "runas";

				var process = Process.Start( startInfo );

				// Blocks the UI thread until the script finishes, then reports success and
				// restarts the app.
				process.WaitForExit( );

				DialogBoxWindow.ShowDialogBoxInfo( L10N.Localize( "PreferencesRestartAMDAlertTitleSuccess" ),
					L10N.Localize( "PreferencesRestartAMDAlertTextSuccess" ), this );

				App.RestartApp( );
			}
			catch( Exception exception ) {
				// Any exception, including failure to start or elevate the process, is reported
				// with its message appended to the localized text.
				DialogBoxWindow.ShowDialogBoxError( L10N.Localize( "PreferencesRestartAMDAlertTitleFailure" ),
					L10N.Localize( "PreferencesRestartAMDAlertTextFailure" ) + "\n\nError details:\n" + exception.Message, this );
			}
		}

		/// <summary>
		/// Handles the ReinstallAppleComponents event of the Button control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
		private void _ReinstallAppleComponents( object sender, RoutedEventArgs e )
		{
			var buttons = new List<DialogButton>( );

			// The button values identify the choice: 1 for the default install button, 2 for
			// cancel; only 1 starts the installation.
			buttons.Add( new DialogButton( L10N.Localize( "ButtonInstallAppleDrivers" ), DialogButton.Behavior.Default, 1 ) );

			buttons.Add( new DialogButton( L10N.Localize( "ButtonCancel" ), DialogButton.Behavior.Cancel, 2  ) );

			var buttonValue = DialogBoxWindow.ShowDialogBoxWithCustomButtons( L10N.Localize( "AppleDriversInstallerTitle" ),
				L10N.Localize( "AppleDriversAppleComponentsVersionMessage" ), DialogKind.Question, buttons );
			
			if( buttonValue == 1 )
			{
				Singleton<iTunes>.Instance.InstallAppleComponents( true );
			}
		}
	}
}
