/*
 * Base class for toolkit configuration that pairs a typed application settings object with the
 * shared toolkit Config singleton. InitializeToolKitConfigurations writes language, folder paths
 * and app, OS and iTunes version details into that singleton, and the read-only path properties
 * read them back from it. AppRegistered and TrackingEnabled keep a local copy and push changes to
 * Config, raising PropertyChanged for data binding.
 */
using System.Reflection;
using System.Configuration;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Interop;

using NORSANEX;
using NORSANEX.Properties;
using NORSANEX.CSharp.Windows;
using NORSANEX.Helpers;
using NORSANEX.Development;

using Externals.Helpers;
using DiskAid.Services;
using DiskAid.Properties;
using DiskAid.Registration;

namespace Externals.Configuration {
	public abstract class ToolKitConfigBase<T>: INotifyPropertyChanged where T : ApplicationSettingsBase {
		////
		//// PROPERTIES
		////
		
		public  T AppSettings {get; protected set; }
		
		/// <summary>
		/// A null settings object is logged as an error but still stored, and construction
		/// continues.
		/// </summary>
		protected	ToolKitConfigBase(T appSettings) {
			_AppRegistered					= false;

			AppSettings						= appSettings;

			if ( appSettings == null ) { NORSANEX.Debugging.Obbevik.Error("appSettings is null ! There will have troubles..."); }
		}
		
		// EVENT -- INotifyPropertyChanged //
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected void		 _NotifyPropertyChanged(string propertyName) {
			 PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}


		////
		//// PROPERTIES
		////
		
		bool			_AppRegistered;
		public bool		AppRegistered	{
			get		{ return _AppRegistered; }
			// Config is updated only when the value changes, while PropertyChanged is raised on
			// every set, including unchanged values.
			set		{ if (value != _AppRegistered) { _AppRegistered = value; Config.getInstance().appRegistered(value); } _NotifyPropertyChanged("AppRegistered");	}
		}
		
		bool			_TrackingEnabled;
		public bool 	TrackingEnabled { 
			get		{ return _TrackingEnabled; }
			set		{ if (value != _TrackingEnabled) { _TrackingEnabled = value; Config.getInstance().trackingEnabled(value);  } _NotifyPropertyChanged("TrackingEnabled");	}
		}

		/// <summary>
		/// Each path property reads Config on every access and so returns whatever
		/// InitializeToolKitConfigurations last wrote.
		/// </summary>
		public string	Lang          {
			get		{ return Config.getInstance().lang(); }
		}

		public string	TempFolder    { 
			get		{ return Config.getInstance().tempFolder(); }
		}
		
		public	string	CacheFolder   { 
			get		{ return Config.getInstance().cacheFolder(); }
		}
		
		public string	PrefFolder    { 
			get		{ return Config.getInstance().prefFolder(); }
		}
		
		public string	ResourcesFolder {
			get		{ return Config.getInstance().resourcesFolder(); }
		}

		public string	ToolKitRessourcesFolder {
			get		{ return Config.getInstance().toolKitResourceFolder(); }
		}

		////
		//// METHODS
		////
		
		public	virtual void	InitializeToolKitConfigurations(string lang, string langForDateTime) {
			// Writable folders go under the user's roaming application data folder, while
			// resources are resolved next to the entry assembly.
			Assembly asm = Assembly.GetEntryAssembly();
			string productPath = Path.GetDirectoryName(asm.Location);
			string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string rootPath = Path.Combine(appdata, "DiskAid");
			Config config = Config.getInstance();
			
			config.lang(lang);
			config.langForDateTime(langForDateTime);
			config.tempFolder(Path.Combine(rootPath, "temp"));
			config.cacheFolder(Path.Combine(rootPath, "cache"));
			config.prefFolder(Path.Combine(rootPath, "pref"));
			config.resourcesFolder(Path.Combine(productPath, "Resources"));
			config.toolKitResourceFolder(Path.Combine(productPath, "Resources\\NORSANEXToolKit"));
			
			// Passes the current registration flag, false unless AppRegistered was set before this
			// call.
			config.appRegistered(_AppRegistered);
			config.appID("com.PrivaZa.DiskAid");
			config.appName("DiskAid");
			config.appVersion(NORSANEX.CSharp.Windows.Application.ApplicationVersionString());
			config.osVersion(NORSANEX.Helpers.SystemUtils.SystemVersion());
			if ( Externals.Helpers.iTunes.GetInstance().IsInstalled() && Externals.Helpers.iTunes.GetInstance().iTunesVersion() != null ) {
				config.iTunesVersion( Externals.Helpers.iTunes.GetInstance().iTunesVersion().Major + "." + Externals.Helpers.iTunes.GetInstance().iTunesVersion().Minor + "." + Externals.Helpers.iTunes.GetInstance().iTunesVersion().Revision );
			}
			else {
				config.iTunesVersion("n/a");
			}
			config.trackingID("UA-XXXXXXXX-X");
			config.iTunesLibraryXMLFile(Externals.Helpers.iTunes.CurrentLibraryXMLFilePath());
		}

	}
}
