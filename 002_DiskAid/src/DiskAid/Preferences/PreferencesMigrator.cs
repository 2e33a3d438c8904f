/*
 * Carries values from an older settings.conf file into the current application settings.
 * MigrateObsoleteSettings runs MigrateSettingsFromVersion5 only when the stored settingsVersion is
 * 0, then stamps the current version and saves, so later runs skip the migration.
 * MigrateSettingsFromVersion5 calls LoadSettingsV1 to fill the _OldSettingsV1 table, then reads
 * single values through GetOldSettingV1Value, which returns null when no file or no row was
 * loaded. The class is reached through GetInstance, which creates one shared instance on first
 * use.
 */
using System;
using System.Windows;
using System.IO;
using System.Xml;

using Microsoft.Win32;

using Externals.UICustom.DialogBox;

using Externals.Helpers;

using DiskAid.CustomWindow;
using NORSANEX;
using NORSANEX.Helpers;

using DiskAid.Registration;

using System.Data;


namespace DiskAid.Preferences
{
	public class PreferencesMigrator
	{
		/// <summary>
		/// Holds the old file's values; stays null when settings.conf does not exist, which the
		/// methods below treat as nothing to migrate.
		/// </summary>
		private DataTable _OldSettingsV1;
		
		private void MigrateSettingsFromVersion5( )
		{
			// The setting defaults are read from property metadata as strings; a missing or
			// unparseable default counts as false.
			var v = DiskAid.Properties.Settings.Default.Properties[ "showRootForApps" ].DefaultValue as string;

			bool isShowRootForAppsTrue;

			if( !bool.TryParse( v, out isShowRootForAppsTrue ) )
			{
				isShowRootForAppsTrue = false;
			}

			var w = DiskAid.Properties.Settings.Default.Properties[ "showHiddenFiles" ].DefaultValue as string;

			bool isShowHiddenFilesTrue;

			if( !bool.TryParse( w, out isShowHiddenFilesTrue ) )
			{
				isShowHiddenFilesTrue = false;
			}

			this.LoadSettingsV1( );

			if( this._OldSettingsV1 == null )
			{
				return;
			}

			// Empty cells come back from the DataRow as DBNull.Value, so the as casts turn them
			// into null.
			var en = this.GetOldSettingV1Value( "activationEmail" ) as string;
			
			var k = this.GetOldSettingV1Value( "registrationKey" ) as string;

			// registrationKey takes precedence; activationKey is used only when it is null or
			// empty.
			if( k == null || k == "" )
			{
				k = this.GetOldSettingV1Value( "activationKey" ) as string;
			}
			
			var showRootForApps = this.GetOldSettingV1Value( "browseAppsFromRoot" ) as bool?;

			if( showRootForApps == null )
			{
				showRootForApps = isShowRootForAppsTrue;
			}

			var showHiddenFiles = this.GetOldSettingV1Value( "showHiddenFilesAndFolders" ) as bool?;

			if( showHiddenFiles == null )
			{
				showHiddenFiles = isShowHiddenFilesTrue;
			}

			// A setting is written only when the old value differs from its default. Example:
			// default False and old browseAppsFromRoot true writes showRootForApps = true, while
			// an old value equal to the default leaves the setting untouched.
			if( showRootForApps != isShowRootForAppsTrue || showRootForApps == null )
			{
				DiskAid.Properties.Settings.Default.showRootForApps = ( showRootForApps == true );
			}

			if( showHiddenFiles != isShowHiddenFilesTrue || showHiddenFiles == null )
			{
				DiskAid.Properties.Settings.Default.showHiddenFiles = ( showHiddenFiles == true );
			}
			
			// Registration is copied only when both email and key are present and non-empty, so a
			// half-filled old record changes nothing.
			if( en != null && k != null )
			{
				if( en != "" && k != "" )
				{
					DiskAid.Properties.Settings.Default.regEmail = en;
				
					DiskAid.Properties.Settings.Default.regKey = k;
				}
			}
			
			DiskAid.Properties.Settings.Default.Save( );
		}

		private void LoadSettingsV1( )
		{
			string applicationData = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
			
			string repositoryPath = Path.Combine( applicationData, "DiskAid" );

			var settingsPath = Path.Combine( repositoryPath, "settings.conf" );

			if( !File.Exists( settingsPath ) )
			{
				return;
			}

			// The typed columns make ReadXml convert the boolean entries to bool, which the bool?
			// casts in the migration rely on.
			this._OldSettingsV1 = new DataTable( "AppSettings" );

			this._OldSettingsV1.Columns.Add( "activationEmail", typeof( string ) );

			this._OldSettingsV1.Columns.Add( "activationKey", typeof( string ) );
			
			this._OldSettingsV1.Columns.Add( "registrationKey", typeof( string ) );

			this._OldSettingsV1.Columns.Add( "browseAppsFromRoot", typeof( bool ) );

			this._OldSettingsV1.Columns.Add( "showHiddenFilesAndFolders", typeof( bool ) );

			var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

			using( var reader = XmlReader.Create( settingsPath, readerSettings ) )
			{
				this._OldSettingsV1.ReadXml( reader );
			}
		}

		/// <summary>
		/// Returns the named column of the first row only; null when no file was loaded or the
		/// table has no rows.
		/// </summary>
		private object GetOldSettingV1Value( string key )
		{
			if( this._OldSettingsV1 == null )
			{
				return null;
			}

			if( this._OldSettingsV1.Rows.Count > 0 )
			{
				var row = this._OldSettingsV1.Rows[ 0 ];

				if( row != null )
				{
					return row[ key ];
				}
			}

			return null;
		}
		
		private static PreferencesMigrator _Instance;
	
		public static PreferencesMigrator GetInstance( )
		{
			if( _Instance == null )
			{
				_Instance = new PreferencesMigrator( );
			}
	
			return _Instance;
		}
		
		private PreferencesMigrator( ) { }
		
		public void MigrateObsoleteSettings( )
		{
			double currentVersionDouble = NORSANEX.CSharp.Windows.Application.ApplicationVersion( );
			
			double previousVersionDouble = DiskAid.Properties.Settings.Default.settingsVersion;
			
			// Only a stored version of exactly 0 triggers migration; any other value goes straight
			// to stamping the current version.
			if( previousVersionDouble == 0 )
			{
				this.MigrateSettingsFromVersion5( );
			}

			DiskAid.Properties.Settings.Default.settingsVersion =  currentVersionDouble;
			
			DiskAid.Properties.Settings.Default.Save( );
		}
	}
}
