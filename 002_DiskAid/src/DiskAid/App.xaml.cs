/*
 * Bootstraps the desktop application: the constructor enforces a single running instance, prepares
 * the process environment, language and dialog defaults, and registers startup, load and exit
 * handlers in a set order. Startup builds the main window, then runs one-time global setup;
 * LoadCompleted checks the required driver components, starts registration, updates and per-user
 * debug settings. Closing the main window is always vetoed and routed through SafeShutdown, which
 * polls until pending agent communications finish or the user cancels. A private lock object is
 * shared by the service-server, shutdown-timer and cancel-flag code so their start and stop steps
 * do not interleave.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Threading;
using System.IO;
using NetSparkle;
using DiskAid.Properties;

using Debug = NORSANEX.Debugging.Debug;
using L10N = NORSANEX.Helpers.L10N;
using NORSANEX;
using NORSANEX.Development;
using NORSANEX.Helpers;
using NORSANEX.Debugging;
using NORSANEX.CSharp.Windows;
using DiskAid.Test.Dorbetra;
using DiskAid.Test.Calvetec;
using DiskAid.Test.Obbevik;

using DiskAid.Helpers;
using DiskAid.Services;
using DiskAid.MainWindow;
using DiskAid.Registration;
using DiskAid.Base;

using Externals.Helpers;
using Externals.Datasets.Storage;
using Externals.UICustom.DialogBox;


namespace DiskAid {
	using NotificationCenter = NORSANEX.NotificationCenter;

	public partial class App: NORSANEX.CSharp.Windows.Application {
		/// <summary>
		/// Created and started only in _GlobalInit for one developer ID; set back to null by
		/// StopDiskAidServiceServer, so it is null whenever no server is running.
		/// </summary>
		public DiskAidServiceServer	DiskAidServiceServer {get; set;}
		
		/// <summary>
		/// Subscribed in the constructor after _App_Startup, so Startup runs it after the main
		/// window exists; it unsubscribes itself and the static flag makes a second call return at
		/// once.
		/// </summary>
		void	 _GlobalInit(object sender, StartupEventArgs e) {
			Startup -= _GlobalInit;
			
			if ( _GloballyInitialized ) { return; }
			
			if ( Developer.DeveloperIsOnly(Developer.DeveloperID.Fred) ) {
				_InitializedSynchronizedSharedSettings();
				
				AgentCommunicationManager.GetInstance();
				
				DiskAidServiceServer = new DiskAidServiceServer();
				DiskAidServiceServer.Start();
				// Paired with StopDiskAidServiceServer, which removes this handler so an explicit
				// stop and the exit event never stop the server twice.
				Exit += _StopDiskAidServiceServer_OnExit;
			}
			
			// The delegate is evaluated on each call rather than now, so the component check
			// reflects the installation state at subscription time.
			Externals.Operations.OperationListViewController.ShouldSubscribeToOperationNotifications = () => {
				if ( !Externals.Helpers.iTunes.Instance.HasMinimumComponentsToRunDiskAidInstalled() ) { return false; }
				
				return true;
			};
			
			_InitialiazeStorageItemNodeConfigurations();
			
			_GloballyInitialized       = true;
		}
		
		/// <summary>
		/// Runs on application exit only while the service server was started; the nested lock in
		/// StopDiskAidServiceServer re-enters the same lock, which Monitor allows on one thread.
		/// </summary>
		void	 _StopDiskAidServiceServer_OnExit(object sender, ExitEventArgs e) {
			lock ( _Lock ) {
				StopDiskAidServiceServer();
				Exit -= _StopDiskAidServiceServer_OnExit;
			}
		}
		
		/// <summary>
		/// Can be called repeatedly: after the first call the server is null and the exit handler
		/// is already removed, so later calls do nothing.
		/// </summary>
		public void	 StopDiskAidServiceServer() {
			lock ( _Lock )  {
				Exit -= _StopDiskAidServiceServer_OnExit;
				
				if ( DiskAidServiceServer != null ) {
					DiskAidServiceServer.Stop();
					DiskAidServiceServer = null;
				}
			}
		}
		
		/// <summary>
		/// Both delegates are read by the storage nodes on demand, so toggling the hidden-files
		/// setting takes effect without reassigning them.
		/// </summary>
		static void	_InitialiazeStorageItemNodeConfigurations() {
			Externals.Datasets.Storage.StorageItemNode.ShouldHideHiddenFiles = () => { return DiskAid.Properties.Settings.Default.showHiddenFiles == false; };
			
			Externals.Datasets.Storage.StorageItemNode.ShouldUseAutomaticThumbnailGeneration = (Externals.Datasets.Storage.StorageItemNode item) => { return true; };
			
			Externals.Datasets.Storage.StorageItemNode.InitialiseFolderImage();
		}

		/// <summary>
		/// Only the three listed setting keys are shared; other settings stay local to this
		/// process.
		/// </summary>
		void	_InitializedSynchronizedSharedSettings() {
			var info		= new NORSANEX.Properties.SharedSettingsPathInfo();
			info.FolderName = "SharedSettings";
			
			SharedSettings = NORSANEX.Properties.SharedSettings.CreateSharedSettings(info, DiskAid.Properties.Settings.Default, new List<string>{ "interfaceLanguage", "showHiddenFiles", "trackingEnabled" });
			
			SharedSettings.Initialize();
		}
		
		/// <summary>
		/// Prepends the support folder under the common program files folder to this process's PATH
		/// so dependent native libraries can be located; the change does not affect other
		/// processes, and any failure is ignored and leaves PATH unchanged.
		/// </summary>
		void	_SetEnvironment() {
			try {
				string itunesPath;
				
				string appleAppSupportPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
				// The x86 common files folder is tried first; the plain common files folder is the
				// fallback when it is empty.
				if ( appleAppSupportPath == null || appleAppSupportPath.Length == 0) {
					appleAppSupportPath	= Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
				}
				
				if ( appleAppSupportPath == null || appleAppSupportPath.Length == 0) { return; }
				
				string AppleAppSupportFolder = appleAppSupportPath + "\\Apple\\Apple Application Support\\";
				
				itunesPath	= System.Environment.GetEnvironmentVariable("Path");
				itunesPath	= (AppleAppSupportFolder + ";" + ";")  + itunesPath;
				
				System.Environment.SetEnvironmentVariable("Path", itunesPath);
			}
			catch {
			}
		}
		
		/// <summary>
		/// Returns false when startup must stop; the caller then closes the main window. Three
		/// checks run in order and each may end startup.
		/// </summary>
		bool	_CheckAppleComponents() {
			if (!Externals.Helpers.iTunes.Instance.HasMinimumComponentsToRunDiskAidInstalled()) {
				var buttonData = new List<DialogButton>();
				buttonData.Add(new DialogButton("Download iTunes", DialogButton.Behavior.Default, (int)DownloadAction.iTunes));
				buttonData.Add(new DialogButton("Download DiskAid Installer", DialogButton.Behavior.Default, (int)DownloadAction.DiskAid));
				buttonData.Add(new DialogButton("Quit", DialogButton.Behavior.Cancel, (int)DownloadAction.Quitting));
				
				var	response = DialogBoxWindow.ShowDialogBoxWithCustomButtons("DiskAid \"Apple Drivers\" Installer", "DiskAid requires the latest Apple Drivers.\nPlease install or update iTunes or relaunch DiskAid Installer.", DialogKind.Warning, buttonData);
				
				if ( response == (int)DownloadAction.iTunes ) {
					NORSANEX.CSharp.Windows.Application.OpenLink("http://www.apple.com/itunes/download");
				}
				else if ( response == (int)DownloadAction.DiskAid ) {
					NORSANEX.CSharp.Windows.Application.OpenLink("http://www.privaza.example/diskaid/download");
				}
				
				// Reached for every response, including the download choices, because the app
				// cannot run without the minimum components.
				Current.Shutdown();
				return false;
			}
			
			// The check box in the next dialog is bound to the DontCheckiTunesVersion setting key,
			// so choosing not to be asked again skips this block on later launches.
			if ( Externals.Helpers.iTunes.Instance.IsInstalled() && !Externals.Helpers.iTunes.Instance.IsVersionSupported() && !Settings.Default.DontCheckiTunesVersion  ) {
				var buttonData = new List<DialogButton>();
				buttonData.Add(new DialogButton(L10N.Localize("ButtonDownloadiTunes"), DialogButton.Behavior.Default, (int)DownloadAction.iTunes));
				buttonData.Add(new DialogButton(L10N.Localize("ButtonNoThanks"), DialogButton.Behavior.Cancel, (int)DownloadAction.Ignore));
				
				var response = DialogBoxWindow.ShowDialogBoxWitchCheckBoxAndCustomButtons(L10N.Localize("AppleDriversInstallerTitle"), L10N.Localize("AppleDriversiTunesVersionMessage"), DialogKind.Information, buttonData, L10N.Localize("PromoWindowDontShowAgain"), false, "DontCheckiTunesVersion");
				
				// Only the download choice quits; declining falls through to the component check.
				if ( response == (int)DownloadAction.iTunes ) {
					NORSANEX.CSharp.Windows.Application.OpenLink("http://www.apple.com/itunes/download");
					
					Current.Shutdown();
					return false;
				}
			}

			// Missing required components always prompt; unsupported versions prompt only when the
			// user has not opted out.
			if ( !Externals.Helpers.iTunes.Instance.HasAllRequiredAppleComponentsInstalled() ||
				(!Externals.Helpers.iTunes.Instance.IsAppleComponentsVersionsSupported() && !Settings.Default.DontCheckAppleComponentsVersions) ) {
				
				var buttonData = new List<DialogButton>();
				buttonData.Add(new DialogButton(L10N.Localize("ButtonInstallAppleDrivers"), DialogButton.Behavior.Default, (int)DownloadAction.InstallComponents));
				buttonData.Add(new DialogButton(L10N.Localize("ButtonIgnore"), DialogButton.Behavior.Cancel, (int)DownloadAction.Ignore));
				
				var response = DialogBoxWindow.ShowDialogBoxWitchCheckBoxAndCustomButtons(L10N.Localize("AppleDriversInstallerTitle"), L10N.Localize("AppleDriversAppleComponentsVersionMessage"), DialogKind.Question, buttonData, L10N.Localize("PromoWindowDontShowAgain"), false, "DontCheckAppleComponentsVersions");
				
				// The installer is started and startup stops without calling Shutdown here;
				// closing the main window in the caller ends the app.
				if ( response == (int)DownloadAction.InstallComponents ) {
					Externals.Helpers.iTunes.Instance.InstallAppleComponents(false);
					return false;
				}
			}

			return true;
		}
		
		
		/// <summary>
		/// Guards the service server, the shutdown timer and the cancel flag.
		/// </summary>
		object				_Lock					= new object();
		
		/// <summary>
		/// Static so the guard holds even if another App instance runs _GlobalInit.
		/// </summary>
		static bool					_GloballyInitialized;
		/// <summary>
		/// Captured once in the constructor and matched in _App_OnLoadCompleted to choose per-user
		/// debug setup.
		/// </summary>
		string						_CurrentUser;
		/// <summary>
		/// Non-null only while a safe shutdown is waiting for agent communications; SafeShutdown
		/// uses it to ignore repeated close requests.
		/// </summary>
		DispatcherTimer				_SafeShutdownTimer;
		Test.Dorbetra.DeviceListener	_dorbetraDeviceListener;
		Test.Calvetec.DeviceListener	_macDeviceListener;
		
		public	NORSANEX.Properties.SharedSettings	SharedSettings			{get; private set;}		

		/// <summary>
		/// The order of registrations matters: LoadCompleted and _App_Startup are always
		/// subscribed, but when the minimum components are missing the constructor returns before
		/// the global init, crash and exit handlers and the toolkit configuration are set up.
		/// </summary>
		public				App() {
			{
				string[]  args		= Environment.GetCommandLineArgs();
				var       restart	= false;
				if ( args.Length > 1 )  {
					// The restart argument is passed by RestartApp; it skips the single-instance
					// check because the old process may still be exiting.
					if ( args[1] == "restart" ) {
						restart = true;
					}
				}
				
				if ( !restart ) {
					var processes = System.Diagnostics.Process.GetProcessesByName("DiskAid");
					// More than one match means another instance is already running: it is asked
					// to activate and this process shuts down. A request is sent once per other
					// process found.
					if ( processes.Length > 1 ) {
						
						var current = Process.GetCurrentProcess();
						foreach ( var process in processes ) {
							if ( process.Id != current.Id ) {
								var client = new DiskAidServiceClient();
								client.SendDiskAidProcessStartRequest("Activate");
							}
						}

						System.Windows.Application.Current.Shutdown();
						// Leaves the constructor before any handler is registered, so this
						// instance does nothing further.
						return;
					}
				}
			}
			
			_SetEnvironment();
			
			DiskAid.Preferences.PreferencesMigrator.GetInstance().MigrateObsoleteSettings();
			
			string iTunesLang = Settings.Default.interfaceLanguage;
			
			// An empty saved language means no user choice; the two-letter OS UI language, e.g.
			// "fr", is used instead.
			if ( iTunesLang == "" ) {
				iTunesLang						= System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			}
			
			AppResource.Instance.PreferredLanguage	= iTunesLang;
			string dateTimeLang						= System.Globalization.CultureInfo.CurrentCulture.Name;
			_CurrentUser							= System.Environment.UserName;
			
			// EVENTS //
			LoadCompleted							+= _App_OnLoadCompleted;
			Startup									+= _App_Startup;
			
			
			DialogBoxWindow.ApplicationSettings				= DiskAid.Properties.Settings.Default;
			DialogBoxWindow.FolderBrowserDialogLastPathSettingsKey		= "lastSavePath";

			// Resolved at dialog time, so dialogs get the current main window controller as owner.
			DialogBoxWindow.DefaultOwnerWindowGetter						= () => { return DiskAidWindowController; };

			Externals.Helpers.iTunes.ApplicationRestarter  = () => {
				RestartApp();
			};
			
			if ( !NORSANEX.Singleton<Externals.Helpers.iTunes>.Instance.HasMinimumComponentsToRunDiskAidInstalled() ) {
				return;
			}
			
			// EVENTS //
			Startup									+= _GlobalInit;
			DispatcherUnhandledException			+= _App_DispatcherUnhandledException;
			Exit									+= _App_OnExit;
			
			// INIT toolkit config //
			ToolKitConfig.Instance.InitializeToolKitConfigurations(iTunesLang, dateTimeLang);
		}
		
		
		
		
		
		/// <summary>
		/// Null when the main window is absent or not a MainWindowContainer.
		/// </summary>
		public	MainWindowController		MainWindowController			{ get { return (MainWindow as MainWindowContainer)?.WindowController; } }
		
		public static MainWindowController	DiskAidWindowController			{ get { return (Current as App).MainWindowController; } }
		
		/// <summary>
		/// If creating or showing the window throws, the method returns before the domain-wide
		/// exception handler and crash report check are set up.
		/// </summary>
		void	_App_Startup(object sender, StartupEventArgs e) {
			Startup -= _App_Startup;
			
			MainWindowContainer window;
			try {
				window = new MainWindowContainer();
				// Routes the window's close request to SafeShutdown instead of closing it
				// directly.
				window.WindowShouldClose	= _MainWindowShouldClose;
				window.Show();
			}
			catch {
				return;
			}
			
			AppDomain.CurrentDomain.UnhandledException += _CurrentDomainUnhandledException;
			
			if ( CrashReporter.Instance.HasCrashReport() ) {
				// A pending crash report is shown about one second after startup, owned by the
				// main window; the timer stops itself on its first tick so the window appears
				// once.
				var timer = new DispatcherTimer();
				timer.Interval	= TimeSpan.FromSeconds(1);
				timer.Tick		+= (object o, EventArgs a) => {
					new CrashReportWindow.CrashReportWindowContainer(){ Owner = window }.Show();
					timer.Stop();
				};
				timer.Start();
			}
			
		}
		
		/// <summary>
		/// Runs once; startup checks happen here rather than in the constructor because they show
		/// dialogs over the loaded main window.
		/// </summary>
		void	_App_OnLoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e) {
			LoadCompleted -= _App_OnLoadCompleted;
			
			if ( !_CheckAppleComponents() ) {
				// Removing these handlers before closing stops the exit cleanup and settings save
				// from running when startup is aborted.
				DispatcherUnhandledException	-= _App_DispatcherUnhandledException;
				Exit							-= _App_OnExit;
				Current.MainWindow.Close();
				return;
			}
			
			Registration.Registration.GetInstance().OnPromoScreenDataAvailable += PromoScreenDataAvailable;
			Registration.Registration.GetInstance().CheckRegistrationASync(true);
			
			Updater.GetInstance().StartSparkle();

			// Only the listed user names get extra logging and test listeners; any other user name
			// matches no case.
			switch (_CurrentUser) {
				case "dorbetra":
					_DorbetraConfigurations();
					break;
				case "calvetec":
					_CalvetecConfigurations();
					break;
				case "branedor":
					_BranedorConfigurations();
					break;
			}
		}

		/// <summary>
		/// Each step has its own try so one failing service does not skip the rest; settings are
		/// saved last.
		/// </summary>
		void	_App_OnExit(object sender, ExitEventArgs e) {
			try { NotificationCenter.defaultCenter().stop();						} catch {}
			try { DeletePool.getInstance().stop();								} catch {}
			try { Devices.iTunesServiceManager.GetInstance().StopiTunesService();	} catch {}
			
			try { DiskAid.Properties.Settings.Default.Save();						} catch {}
		}
				
		/// <summary>
		/// Pending agent communications require user confirmation; cancelling leaves the app
		/// running. On confirmation they are aborted before the agent is told to shut down.
		/// </summary>
		public static void	RestartApp() {
			var app		= (Current as App);
		
			if ( AgentCommunicationManager.Instance.HasCommunicationsToBeMade ) {
				if ( !app._UserConfirmedUnsafeShutdown() ) {
					return;
				}
				else {
					AgentCommunicationManager.Instance.AbortAllCommunications();
				}
			}

			AgentCommunicationManager.Instance.SendAgentShutdownRequest();
			
			app.StopDiskAidServiceServer();
			
			// Saved before the new process starts so it reads the current settings.
			DiskAid.Properties.Settings.Default.Save();
			
			try {
				// The new instance receives "restart"; if starting it fails, this instance still
				// shuts down.
				Process.Start(ResourceAssembly.Location, "restart");
			}
			catch {
			}
			
			app.Shutdown();
		}

		/// <summary>
		/// Shuts down at once when nothing is pending; otherwise polls every 400 ms on the app
		/// dispatcher until communications finish or CancelShutdownTimer sets the cancel flag.
		/// </summary>
		public void	SafeShutdown() {
			lock ( _Lock ) {
			
				if ( _SafeShutdownTimer != null ) {
					return;
				}
				
				if ( !AgentCommunicationManager.Instance.HasCommunicationsToBeMade ) {
					Shutdown();
					return;
				}
				
				var	mainWindowContainer = MainWindow as MainWindowContainer;
				// Windows are hidden only while the agent process is running, so the app
				// disappears from view while the agent finishes its work.
				if ( Process.GetProcessesByName("DiskAidAgent").Length > 0 ) {
					mainWindowContainer.Visibility = Visibility.Hidden;
					MainWindowController.Visibility = Visibility.Hidden;
				}

				_SafeShutdownTimer = new DispatcherTimer(
					TimeSpan.FromMilliseconds(400),
					DispatcherPriority.Normal,
					(object o, EventArgs e) => {
						// On cancel the timer and flag are reset so a later SafeShutdown can start
						// a fresh wait, and the hidden windows are shown again.
						if ( SafeShutdownCanceled ) {
							_SafeShutdownTimer.Stop();
							_SafeShutdownTimer = null;
							SafeShutdownCanceled = false;
							
							mainWindowContainer.Visibility = Visibility.Visible;
							MainWindowController.Visibility = Visibility.Visible;
							mainWindowContainer.Activate();
							return;
						}
						
						if ( !AgentCommunicationManager.Instance.HasCommunicationsToBeMade ) {
							_SafeShutdownTimer.Stop();
							_SafeShutdownTimer = null;
							Shutdown();
						}
					}, this.Dispatcher
				);
				_SafeShutdownTimer.Start();
			}
		}
		
		/// <summary>
		/// Always returns false so the window never closes by itself; shutdown happens later
		/// through SafeShutdown.
		/// </summary>
		private bool	_MainWindowShouldClose(CustomWindow.CustomWindowContainer container, Window mainWindow) {
			SafeShutdown();
			return false;
		}
		
		bool	_SafeShutdownCanceled	= false;
		/// <summary>
		/// Reads and writes take the shared lock; CancelShutdownTimer sets it while already holding
		/// that lock, which Monitor's re-entrancy permits.
		/// </summary>
		public bool	SafeShutdownCanceled	{
			get		{ lock (_Lock) { return _SafeShutdownCanceled; } }
			private set { lock (_Lock) { _SafeShutdownCanceled = value; } }
		}

		/// <summary>
		/// Outside a pending safe shutdown this only brings the main window to the front; during
		/// one it sets the flag that the next timer tick acts on.
		/// </summary>
		public void	CancelShutdownTimer() {
			lock ( _Lock ) {
				if ( _SafeShutdownTimer != null ) {
					SafeShutdownCanceled		= true;
				}
				else {
					(MainWindow as MainWindowContainer).Activate();
				}
			}
		}
		
		/// <summary>
		/// Quit is the normal button and Cancel the default one, so pressing Enter cancels.
		/// </summary>
		bool	_UserConfirmedUnsafeShutdown() {
			var response = DialogBoxWindow.ShowDialogBoxWithCustomButtons(NORSANEX.Helpers.L10N.Localize("MainWindowCloseOperationsAlertTitle"), NORSANEX.Helpers.L10N.Localize("MainWindowCloseOperationsAlertText"), DialogKind.Warning, new List<DialogButton>{ new DialogButton(L10N.Localize("ButtonQuit"), DialogButton.Behavior.Normal, (int)ShutdownResponse.Quit), new DialogButton(L10N.Localize("ButtonCancel"), DialogButton.Behavior.Default, (int)ShutdownResponse.Cancel) });
			return response == (int)ShutdownResponse.Quit;
		}
		
		/// <summary>
		/// Acts only during a pending safe shutdown: the wait is cancelled first, then the user
		/// decides whether to quit now or see the pending operations.
		/// </summary>
		public void AgentWillShutdown() {
			if ( _SafeShutdownTimer != null ) {
			
				CancelShutdownTimer();
				
				if ( _UserConfirmedUnsafeShutdown() ) {
					Shutdown();
				}
				else {
					MainWindowController.ShowOperations(null);
				}
			}
		}

		/// <summary>
		/// The screen ID must parse as an integer. Unless forced with "1", a screen is skipped when
		/// the user opted out and its ID is not newer: with stored ID 5 and opt-out set, ID 5 is
		/// skipped and ID 6 is shown, clearing the opt-out and storing 6.
		/// </summary>
		public void PromoScreenDataAvailable(RegistrationService service) {
			int screenid;
			if ( !Int32.TryParse(service.ResponseMessageScreenID, out screenid) ) { return; }
			
			if ( service.ResponseMessageScreenForce != "1" && (Settings.Default.promoScreenDontShowAgain && screenid <= Settings.Default.promoScreenID) ) {return;}
			
			Settings.Default.promoScreenDontShowAgain		= false;
			
			Settings.Default.promoScreenID					= screenid;
			// Invoke runs the window creation on the UI dispatcher and waits for it to finish.
			System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { MainWindowController.ShowPromoWindow(service); }));
		}

		void	_App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e) {
			CrashReporter.Instance.HandleDispatcherException(sender, e);
		}

		void	_CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e) {
			CrashReporter.Instance.HandleException(sender, e);
		}

		/// <summary>
		/// Collects the exception and its inner chain, adds the base exception if not already
		/// present, and prints from the innermost first. For an exception with one inner, the inner
		/// prints as "Level: 0" and the outer as "Level: -1", separated by a blank line.
		/// </summary>
		string	_FormatExceptionMessage(Exception e) {
			List<Exception> exceptions = new List<Exception>();
			string          text       = "";
			Exception       level;

		    exceptions.Add(level = e);
		    
			while ((level = level.InnerException) != null) {
                exceptions.Add(level);
			}
			
		    level = e.GetBaseException();
			if ( level != null && !exceptions.Contains(level)) {
                exceptions.Add(level);
			}

			for ( int i = exceptions.Count - 1 ; i > -1 ; i-- ) {
				level	= exceptions[i];
				text	+= (i < exceptions.Count - 1 ? "\n\n" : "") + "Level: " + (i - (exceptions.Count - 1)) + "\nMessage: " + level.Message + "\nStackTrace:\n" + level.StackTrace;
			}
			
			return text;
		}
		
		/// <summary>
		/// Raises the log levels and keeps the device listener in a field so it stays referenced
		/// for the app's lifetime.
		/// </summary>
		void	_DorbetraConfigurations() {
			Obbevik.LogLevel			= Debug.LoggingLevel.Log;
			Mac.LogLevel			= Debug.LoggingLevel.Log;
			Je.LogLevel				= Debug.LoggingLevel.Log;
			
			_dorbetraDeviceListener	= new Test.Dorbetra.DeviceListener();
		}
		
		void	_DorbetraOnLoadCompleted() {
		}

		/// <summary>
		/// Same log levels as the other per-user setups, with the other test device listener held
		/// in its own field.
		/// </summary>
		void	_CalvetecConfigurations() {
			Obbevik.LogLevel			= Debug.LoggingLevel.Log;
			Mac.LogLevel			= Debug.LoggingLevel.Log;
			Je.LogLevel				= Debug.LoggingLevel.Log;
			
			_macDeviceListener		= new Test.Calvetec.DeviceListener();
		}
		
		void	_BranedorConfigurations() {
			Obbevik.LogLevel			= Debug.LoggingLevel.Log;
			Mac.LogLevel			= Debug.LoggingLevel.Log;
			Je.LogLevel				= Debug.LoggingLevel.Log;

			// The test object is created without keeping a reference.
			new ConfigTest();
		}
		
	}
}
