/*
 * Base page for per-device views. It owns a text-search data filter and three overlay frames: a
 * progress HUD, a user-interaction screen and a hint view. The constructor subscribes to the
 * Initialized event, whose handler adds the frames on top of the page's root Grid and hides them.
 * Dataset-manager callbacks drive the HUD, and user-interaction callbacks drive the screen
 * overlay, the hint overlay and the main window's status text. Command handlers are virtual; most
 * base versions throw through _CrashWithNotImplementedException, so subclasses must override every
 * command they enable. Overlays fade with the FadeInAnimation and FadeOutAnimation storyboards,
 * and set Visibility directly when finding or starting a storyboard throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Windows;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Documents;

using NORSANEX;
using NORSANEX.Data;
using NORSANEX.Data.Generic;
using NORSANEX.Debugging;
using NORSANEX.Helpers;

using Externals.Datasets.BaseClasses;
using Externals.UICustom.DialogBox;

using DiskAid.UserInteraction;
using DiskAid.Datasets.BaseClasses;
using DiskAid.MainWindow;
using DiskAid.Datasets.BaseClasses.ToolbarView;

using DatasetManager = Externals.Datasets.BaseClasses.DatasetManager;


namespace DiskAid.Datasets.BaseClasses {
	/// <summary>
	/// Serves as both the dataset-manager delegate and the user-interaction delegate. The overlay
	/// members stay null until the Initialized event has fired.
	/// </summary>
	public class DeviceViewController : Page, IDatasetManagerDelegate, IUserInteractionManagerDelegate
	{
		#region Public types

		/// <summary>
		/// The integer values travel through DialogButton results and are cast back to this enum.
		/// Cancel (0) is also returned when the dialog yields no value.
		/// </summary>
		public enum CopyToComputerConfirmation
		{
			Cancel			= 0,
			SelectedItems	= 1,
			AllItems		= 2
		};

		/// <summary>
		/// The values are returned from ShowCopyConfirmationAlertSheetFilesOrFolder the same way,
		/// and Cancel (0) is the fallback.
		/// </summary>
		public enum CopyToDeviceConfirmation
		{
			Cancel		= 0,
			Files		= 1,
			Folders		= 2
		};

		#endregion

		#region Properties

		/// <summary>
		/// Set only by the constructor. DeviceID reads its udid().
		/// </summary>
		public Device Device {get; private set;}

		/// <summary>
		/// Receives status-text updates, is the owner of the update-failure dialog and is consulted
		/// by ValidateCommand. It must be set before any of those run.
		/// </summary>
		public MainWindowController MainWindowController {get; set;}


		/// <summary>
		/// One-shot hook. HasBeenDisplayedByMainWindowController invokes it with this controller
		/// and then clears it, so it runs at most once per assignment.
		/// </summary>
		public Action<DeviceViewController> AutoSelectionAction {get; set;}

		/// <summary>
		/// Optional layout hook that receives the frame and the root Grid. When set, it replaces
		/// the default layout entirely. It is read only inside the Initialized handler, so it must
		/// be assigned before that event fires.
		/// </summary>
		public Action<Frame, Grid> ProgressIndicatorHudViewFrameInitialize {get; set;}

		/// <summary>
		/// Same contract as the HUD hook, applied to the user-interaction screen frame.
		/// </summary>
		public Action<Frame, Grid> UserInteractionScreenDataViewFrameInitialize {get; set;}

		/// <summary>
		/// Same contract as the HUD hook, applied to the hint frame.
		/// </summary>
		public Action<Frame, Grid> UserInteractionHintViewFrameInitialize {get; set;}


		public ContextMenuController ActionsMenuController {get; protected set;}

		public ToolbarViewController ToolbarViewController {get; protected set;}

		/// <summary>
		/// Defaults to the page itself, which the constructor assigns. Subclasses can override the
		/// property or assign another element.
		/// </summary>
		public virtual FrameworkElement DefaultFocusedElement {get; set;}

		#endregion

		#region Initializer

		public DeviceViewController(Device device)
		{
			// Store device.
			Device = device;

			// Setup data manager filter.
			_DataFilterCollection = new DataFilterCollection();

			// The search filter matches each IDatasetObject against its FullTextIndex string.
			_SearchDataFilter = new DataFilter<IDatasetObject>();
			_SearchDataFilterCriteria = new DataFilterCriteriaTextSearch<IDatasetObject>((o) => o.FullTextIndex);

			// Searching starts switched off. Until FilterCriteriasEnabled is set to true, the
			// criterion does not narrow the data.
			_SearchDataFilter.FilterCriteriasEnabled = false;

			_SearchDataFilter.AddFilterCriteria(_SearchDataFilterCriteria);

			// The collection holds only the search filter at this point. Subclasses can add more
			// filters to the same collection.
			_DataFilterCollection.AddDataFilter(_SearchDataFilter);


			// Setup default focused element.
			DefaultFocusedElement = this;


			// Setup notification observers.
			this.Initialized += _DeviceViewController_Initialized;	// We will have to do some additionnal view initialization
		}


		/// <summary>
		/// Runs once, after the page's content has been built. The overlays are only created here,
		/// so they must not be used before this event. The handler unsubscribes itself before it
		/// returns.
		/// </summary>
		private void _DeviceViewController_Initialized(Object sender, EventArgs e)
		{
			// The root must be a Grid because the overlays are added as Grid children. Any other
			// root is logged and raises FormatException.
			Grid contentView = this.Content as Grid;
			if(contentView == null)
			{
				Obbevik.Error("Top level content element of a DeviceViewController must be a Grid!");
				throw new FormatException("Top level content element of a DeviceViewController must be a Grid!");
			}


			// Setup view frame
			_ProgressIndicatorHudViewFrame = new Frame();
			_UserInteractionScreenDataViewFrame = new Frame();
			_UserInteractionHintViewFrame = new Frame();

			_ProgressIndicatorHudView = new ProgressIndicatorHudView();
			_UserInteractionScreenDataView = new UserInteractionScreenView();
			_UserInteractionHintView = new UserInteractionHintView();

			_ProgressIndicatorHudViewFrame.Content = _ProgressIndicatorHudView;
			_UserInteractionScreenDataViewFrame.Content = _UserInteractionScreenDataView;
			_UserInteractionHintViewFrame.Content = _UserInteractionHintView;


			// Later children of a Panel draw above earlier ones at equal ZIndex. The hint frame
			// therefore sits on top, then the screen frame, then the HUD.
			contentView.Children.Add(_ProgressIndicatorHudViewFrame);
			contentView.Children.Add(_UserInteractionScreenDataViewFrame);
			contentView.Children.Add(_UserInteractionHintViewFrame);


			// Layout the frames.
			int spanCount;
			// When a hook is supplied, none of the default cell or span settings below are applied
			// to that frame.
			if(ProgressIndicatorHudViewFrameInitialize != null)
			{
				ProgressIndicatorHudViewFrameInitialize(_ProgressIndicatorHudViewFrame, contentView);
			}
			else
			{
				// Set frame for all columns.
				Grid.SetColumn(_ProgressIndicatorHudViewFrame, 0);
				Grid.SetRow(_ProgressIndicatorHudViewFrame, 0);

				// The frame covers the whole grid from cell (0,0). For example, 3 columns and 2
				// rows give ColumnSpan 3 and RowSpan 2. With 0 or 1 definitions the span stays at
				// its default of 1.
				if(contentView.ColumnDefinitions != null && (spanCount = contentView.ColumnDefinitions.Count) > 1)
				{
					Grid.SetColumnSpan(_ProgressIndicatorHudViewFrame, spanCount);
				}

				if(contentView.RowDefinitions != null && (spanCount = contentView.RowDefinitions.Count) > 1)
				{
					Grid.SetRowSpan(_ProgressIndicatorHudViewFrame, spanCount);
				}
			}

			if(UserInteractionScreenDataViewFrameInitialize != null)
			{
				UserInteractionScreenDataViewFrameInitialize(_UserInteractionScreenDataViewFrame, contentView);
			}
			else
			{
				// Set frame for all columns.
				Grid.SetColumn(_UserInteractionScreenDataViewFrame, 0);
				Grid.SetRow(_UserInteractionScreenDataViewFrame, 0);

				if(contentView.ColumnDefinitions != null && (spanCount = contentView.ColumnDefinitions.Count) > 1)
				{
					Grid.SetColumnSpan(_UserInteractionScreenDataViewFrame, spanCount);
				}

				if(contentView.RowDefinitions != null && (spanCount = contentView.RowDefinitions.Count) > 1)
				{
					Grid.SetRowSpan(_UserInteractionScreenDataViewFrame, spanCount);
				}
			}

			if(UserInteractionHintViewFrameInitialize != null)
			{
				UserInteractionHintViewFrameInitialize(_UserInteractionHintViewFrame, contentView);
			}
			else
			{
				// Set frame for all columns.
				Grid.SetColumn(_UserInteractionHintViewFrame, 0);
				Grid.SetRow(_UserInteractionHintViewFrame, 0);

				if(contentView.ColumnDefinitions != null && (spanCount = contentView.ColumnDefinitions.Count) > 1)
				{
					Grid.SetColumnSpan(_UserInteractionHintViewFrame, spanCount);
				}

				if(contentView.RowDefinitions != null && (spanCount = contentView.RowDefinitions.Count) > 1)
				{
					Grid.SetRowSpan(_UserInteractionHintViewFrame, spanCount);
				}
			}


			// Remove notification observer
			this.Initialized -= _DeviceViewController_Initialized;


			// Finish View initialization.
			_ProgressIndicatorHudViewFrame.Visibility = Visibility.Hidden;
			// All three overlays start hidden. The fade-in storyboards or the fallback catch
			// blocks reveal them later.
			_UserInteractionScreenDataViewFrame.Visibility = Visibility.Hidden;
			_UserInteractionHintViewFrame.Visibility = Visibility.Hidden;
		}
		#endregion

		#region DatasetManager delegate

		// ⚠️ Should be overridden by subclasses.
		public virtual void DatasetManagerUpdateDidStart(DatasetManager datasetManager, Notification notification)
		{
			// UserInfo is cast to a string-keyed dictionary, and the message is read with 'as
			// string', so a non-string value becomes null. A missing key throws from the
			// dictionary indexer.
			_ProgressIndicatorHudView.HudTextMessage = ((Dictionary<String, Object>) notification.UserInfo)[NORSANEX.DatasetManager.NotificationInfoKeyMessage] as string;

			// The dismiss action aborts the running update, clears itself from the HUD and fades
			// the HUD out. This lets the user cancel from the HUD.
			ShowProgressIndicatorHudViewUsingDismissDelegate(delegate(ProgressIndicatorHudView hudView)
																{
																	datasetManager.AbortUpdateRequest();

																	_ProgressIndicatorHudView.DismissDelegate = null;
																	HideProgressIndicatorHudView();
																});
		}

		public virtual void DatasetManagerUpdateInProgress(DatasetManager datasetManager, Notification notification)
		{
			// The progress entry must unbox as Double, or the cast throws. The value is a
			// percentage scaled to a 0–1 factor, so 45.0 becomes 0.45.
			Double progress = (Double) ((Dictionary<String, Object>) notification.UserInfo)[NORSANEX.DatasetManager.NotificationInfoKeyProgressPercent];

			_ProgressIndicatorHudView.HudTextMessage = ((Dictionary<String, Object>) notification.UserInfo)[NORSANEX.DatasetManager.NotificationInfoKeyMessage] as string;
			_ProgressIndicatorHudView.ProgressFatcor = progress / 100.0;
		}

		public virtual void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification)
		{
			// The final message is set before the fade-out so that it stays visible while the HUD
			// disappears.
			_ProgressIndicatorHudView.HudTextMessage = ((Dictionary<String, Object>) notification.UserInfo)[NORSANEX.DatasetManager.NotificationInfoKeyMessage] as string;

			HideProgressIndicatorHudView();
		}

        public virtual void DatasetManagerUpdateDidFailWithError(DatasetManager datasetManager, ErrorObject error, Notification notification)
		{
			// Shows the localized error with the error's message, owned by MainWindowController,
			// and then hides the HUD the same way a normal end does.
			DialogBoxWindow.ShowDialogBoxError(L10N.Localize("DatasetManagerDelegateUpdateFailed"), error.message(), MainWindowController);
			HideProgressIndicatorHudView();
		}


		#endregion

		#region WindowStatusText

		/// <summary>
		/// The setter stores the view's own text and pushes it to the main window. The getter gives
		/// priority to status-bar data text. For example, with status-bar text "Syncing" and own
		/// text "12 items" it returns "Syncing", and after ShouldHideStatusBarData it returns "12
		/// items". When both are null or empty it returns "".
		/// </summary>
		public String WindowStatusText
		{
			set
			{
				_WindowStatusText = value;
				// The value pushed is the one just assigned, not the getter's result, so active
				// status-bar text is not applied here.
				MainWindowController.ViewControllerWantsToSetStatusText(this, value);
			}

			get
			{
				if(_WindowStatusBarDataText != null && _WindowStatusBarDataText.Length > 0)
					return _WindowStatusBarDataText;
				if(_WindowStatusText != null && _WindowStatusText.Length > 0)
					return _WindowStatusText;
				return "";
			}
		}
		#endregion

		#region Standard delegate methods

		public virtual void WillBeRemovedByMainWindowController() {}
		public virtual void HasBeenRemovedByMainWindowController() {}

		public virtual void WillBeDisplayedByMainWindowController()	// ⚠️ Should be overridden by subclasses.
		{
			Obbevik.Warning("This method should be overridden by each device view controller...");
		}

		/// <summary>
		/// Consumes AutoSelectionAction. Clearing it after the call means a second display does not
		/// repeat the selection.
		/// </summary>
		public virtual void HasBeenDisplayedByMainWindowController()
		{
			if(AutoSelectionAction != null)
			{
				AutoSelectionAction(this);
				AutoSelectionAction = null;
			}

		}

		/// <summary>
		/// The base version only logs a warning. Subclasses refresh their views here.
		/// </summary>
		public virtual void UpdateDisplay()	// ⚠️ Should be overridden by subclasses.
		{
			Obbevik.Warning("This method should be overridden by each device view controller...");
		}
		#endregion

		#region Selectors

		// ⚠️ Must be overridden by subclasses.
		public virtual void ShowActions(ExecutedRoutedEventArgs e)
		{
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void PerformDoubleAction(ExecutedRoutedEventArgs e)
		{
			// Most base selectors end in _CrashWithNotImplementedException. The helper names the
			// calling selector, so the failure points straight at the override that is needed.
			// ShowActions above is the one empty exception.
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void RefreshContentData(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void CopyToComputer(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void CopyToDevice(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void Open(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void OpenWith(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void QuickLook(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void Rename(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void DeleteSelectedItems(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void NewFolder(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void AddToShortcut(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void GetInfo(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void Undo(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void Redo(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void Copy(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void Paste(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void SelectAll(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ToggleMediaColumnVisibility(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void MediaCopyToFolder(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void MediaCopyToiTunes(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void Print(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ExportAsPDF(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ExportAsCSV(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ExportAsVCard(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void CopyToContactDesktopApp(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ExportAttachments(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}


		// Called by the context menu
		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuRefreshContentData(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuOpen(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuOpenWith(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuCopyToComputer(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuCopyToDevice(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuMediaCopyToFolder(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuCopyToContactDesktopApp(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuMediaCopyToiTunes(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuPrint(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuExportAsPDF(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuExportAsCSV(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuExportAsVCard(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}

		// ⚠️ Must be overridden by subclasses.
		public virtual void ContextMenuExportAttachments(ExecutedRoutedEventArgs e)
		{
			_CrashWithNotImplementedException();
		}



		// Selectors that are not forced to be implemeneted whitin subclasses.
		public virtual void ToolbarViewShowMore(ExecutedRoutedEventArgs e)
		{
			// Like the selectors above, this base version throws when it is reached.
			_CrashWithNotImplementedException();
		}


		// Validation, this is the same here and in the main window controller.
		public virtual Boolean ValidateCommand(RoutedCommand command)
		{
			// Compares the routed command against the main window's named ActionCommands entries.
			// In the base class both paths return false, so no command is enabled until a subclass
			// overrides this method.
			if(		command == MainWindowController.ActionCommands[MainWindowController.RefreshContentDataCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.CopyToComputerCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.CopyToDeviceCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.OpenCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.QuickLookCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.RenameCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.DeleteSelectedItemsCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.NewFolderCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.AddToShortcutCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.GetInfoCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.UndoCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.RedoCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.CopyCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.PasteCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.SelectAllCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ToggleMediaColumnVisibilityCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.PrintCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ExportAsPDFCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ExportAsCSVCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ExportAsVCardCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ExportAttachmentsCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuRefreshContentDataCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuOpenWithCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToComputerCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuCopyToDeviceCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuMediaCopyToFolderCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuMediaCopyToiTunesCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuPrintCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsPDFCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsCSVCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAsVCardCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ContextMenuExportAttachmentsCommandName]
				||	command == MainWindowController.ActionCommands[MainWindowController.ToolbarViewShowMoreCommandName]
			)
			{
				return false;
			}

			return false;
		}


		/// <summary>
		/// StackFrame(1) is the frame of the caller, the virtual selector that was not overridden.
		/// GetMethod() on it puts that method's signature into the message. The message is logged
		/// and then thrown as NotImplementedException.
		/// </summary>
		private void _CrashWithNotImplementedException()
		{
			StackFrame frame = new StackFrame(1);
			String formattedMessage = String.Concat(GetType(),
													"\r\nhas overriden 'ValidateCommand'\r\nIt returned 'true' for: ", frame.GetMethod(),
													"\r\nThus, ", GetType(), "\r\nMust implement: ", frame.GetMethod(),
													"\r\n\r\nAternatively,\r\nThe method: ", frame.GetMethod(), 
													"\r\nhas been directly called within the code (Look at the stacktrace).\r\n\r\n");
			Obbevik.Error(formattedMessage);

			// Throw exception on purpose.
			throw new NotImplementedException(formattedMessage);
		}
		#endregion

		#region UI

		/// <summary>
		/// Shows a localized warning dialog first. After it closes, the buy screen is shown in the
		/// user-interaction overlay, or deferred if the main window is modal.
		/// </summary>
		protected void _DisplayRegistrationAlert()
		{
			DialogBoxWindow.ShowDialogBoxWarning(L10N.Localize("DialogBoxNotRegisteredTitle"),
												 L10N.Localize("DialogBoxNotRegisteredMessage"));

			ShowUserInteractionScreenViewForScreenData(UserInteractionManager.ScreenDataForBuyScreen());
		}


		/// <summary>
		/// Restarts the bezel and stores the dismiss action that the HUD invokes when dismissed.
		/// Then it fades the frame in.
		/// </summary>
		public virtual void ShowProgressIndicatorHudViewUsingDismissDelegate(Action<ProgressIndicatorHudView> dismissDelegate)
		{
			_ProgressIndicatorHudView.BezelIsStopped = false;
			_ProgressIndicatorHudView.DismissDelegate = dismissDelegate;

			try
			{
				Storyboard animateOpacity = FindResource("FadeInAnimation") as Storyboard;
				animateOpacity.Begin(_ProgressIndicatorHudViewFrame);
			}
			catch {_ProgressIndicatorHudViewFrame.Visibility = Visibility.Visible;}

		}

		/// <summary>
		/// The optional completion handler runs once, after the fade-out finishes, or at once if
		/// the storyboard cannot run.
		/// </summary>
		public virtual void HideProgressIndicatorHudView(Action completionHandler = null)
		{
			try
			{
				Storyboard animateOpacity = FindResource("FadeOutAnimation") as Storyboard;

				if(completionHandler != null)
				{
					EventHandler completionEventHandler = null;

					// Add observer
					completionEventHandler = delegate(Object sender, EventArgs e)
												{
													completionHandler();

													// Remove obeserver
													animateOpacity.Completed -= completionEventHandler;
												};

					// The handler is attached to a clone, so the storyboard returned by
					// FindResource never gets a Completed subscriber. The lambda captures the
					// variable, which now points at the clone, so it removes itself from the clone
					// after one run.
					animateOpacity = animateOpacity.Clone();

					animateOpacity.Completed += completionEventHandler;
				}

				// The bezel is stopped before the fade begins, so it does not keep animating while
				// the HUD disappears.
				_ProgressIndicatorHudView.BezelIsStopped = true;
				animateOpacity.Begin(_ProgressIndicatorHudViewFrame);
			}
			catch
			{
				// Fallback path: the HUD is hidden immediately, and the completion handler still
				// runs so callers are not left waiting.
				_ProgressIndicatorHudViewFrame.Visibility = Visibility.Hidden;

				if(completionHandler != null) {completionHandler();}
			}

			// Asks WPF to re-query CanExecute, so command availability reflects the HUD being
			// gone.
			CommandManager.InvalidateRequerySuggested();
		}


		/// <summary>
		/// Returns early when the Initialized handler has not created the overlay yet. If the main
		/// window is showing a modal view, the data is stored and display waits for HasModalView to
		/// turn false. A later call made while it is still modal replaces the stored data.
		/// </summary>
		public virtual void ShowUserInteractionScreenViewForScreenData(ScreenData data)
		{
			if(_UserInteractionScreenDataView == null) {return;}


			if(App.DiskAidWindowController != null && App.DiskAidWindowController.HasModalView)
			{
				// Store the screen data if the main window controller is alreayd displaying a modal view.
				_PendingScreenData = data;

				// And wait...
				App.DiskAidWindowController.PropertyChanged += _OnMainWindowController_PropertyChanged;
				return;
			}


			// The close callback lets the overlay dismiss itself through
			// HideUserInteractionScreenView, which also restores the toolbar.
			_UserInteractionScreenDataView.CloseCallback = HideUserInteractionScreenView;
			_UserInteractionScreenDataView.ScreenData = data;


			// ⚠️ Important Note : The DiskAidWindowController should be created before any DeviceViewController...
			if(App.DiskAidWindowController != null)
			{
				// The toolbar is hidden while the screen overlay is up, and
				// HideUserInteractionScreenView shows it again.
				App.DiskAidWindowController.HideToolbarView();
			}


			try
			{
				Storyboard animateOpacity = FindResource("FadeInAnimation") as Storyboard;
				animateOpacity.Begin(_UserInteractionScreenDataViewFrame);
			}
			catch {_UserInteractionScreenDataViewFrame.Visibility = Visibility.Visible;}
		}

		/// <summary>
		/// Holds at most one deferred screen, waiting for the main window to leave its modal state.
		/// </summary>
		private ScreenData _PendingScreenData;
		private void _OnMainWindowController_PropertyChanged(object sender,	PropertyChangedEventArgs e)
		{
			// Acts only when HasModalView has just become false and a screen is waiting. The
			// re-entrant call now passes the modal check, after which the pending data is cleared
			// and the handler unsubscribes.
			if(e.PropertyName == "HasModalView"
			&& !App.DiskAidWindowController.HasModalView
			&& _PendingScreenData != null)
			{
				// The main window controller has just gave its modality away, so execute whatever was requested.
				ShowUserInteractionScreenViewForScreenData(_PendingScreenData);

				// Reset.
				_PendingScreenData = null;
				App.DiskAidWindowController.PropertyChanged -= _OnMainWindowController_PropertyChanged;
				return;
			}
		}

		/// <summary>
		/// Mirrors the show method: it detaches the callback and data, restores the toolbar and
		/// fades the frame out.
		/// </summary>
		public virtual void HideUserInteractionScreenView()
		{
			if(_UserInteractionScreenDataView == null) {return;}


			_UserInteractionScreenDataView.CloseCallback = null;
			_UserInteractionScreenDataView.ScreenData = null;


			// ⚠️ Important Note : The DiskAidWindowController should be created before any DeviceViewController...
			if(App.DiskAidWindowController != null)
			{
				App.DiskAidWindowController.ShowToolbarView();
			}


			try
			{
				Storyboard animateOpacity = FindResource("FadeOutAnimation") as Storyboard;
				animateOpacity.Begin(_UserInteractionScreenDataViewFrame);
			}
			catch {_UserInteractionScreenDataViewFrame.Visibility = Visibility.Hidden;}

		}

		/// <summary>
		/// Unlike the screen overlay, hints are not deferred for modal views and leave the toolbar
		/// alone. The close callback wires the hint's own dismissal to HideUserInteractionHintView.
		/// </summary>
		public virtual void ShowUserInteractionHintViewForHintData(HintData data)
		{
			if(_UserInteractionHintView == null) {return;}


			_UserInteractionHintView.CloseCallback = HideUserInteractionHintView;
			_UserInteractionHintView.HintData = data;


			try
			{
				Storyboard animateOpacity = FindResource("FadeInAnimation") as Storyboard;
				animateOpacity.Begin(_UserInteractionHintViewFrame);
			}
			catch {_UserInteractionScreenDataViewFrame.Visibility = Visibility.Hidden;}
		}

		/// <summary>
		/// Detaches the hint's callback and data and then fades the hint frame out.
		/// </summary>
		public virtual void HideUserInteractionHintView()
		{
			if(_UserInteractionScreenDataView == null) {return;}


			_UserInteractionHintView.CloseCallback = null;
			_UserInteractionHintView.HintData = null;


			try
			{
				Storyboard animateOpacity = FindResource("FadeOutAnimation") as Storyboard;
				animateOpacity.Begin(_UserInteractionHintViewFrame);
			}
			catch {_UserInteractionScreenDataViewFrame.Visibility = Visibility.Hidden;}
		}



		/// <summary>
		/// Offers Cancel and All Items, with All Items as the default. A result of 2 maps back to
		/// AllItems, and a null result (no choice made) becomes Cancel.
		/// </summary>
		public CopyToComputerConfirmation ShowCopyConfirmationAlertSheetAllOrNothing()
		{
			var result = DialogBoxWindow.ShowDialogBoxWithCustomButtons(L10N.Localize("CopyConfirmationTitle"),
																		L10N.Localize("CopyConfirmationText"),
																		DialogKind.Question,
																		new List<DialogButton>{new DialogButton(L10N.Localize("ButtonCancel"), DialogButton.Behavior.Cancel, (int)CopyToComputerConfirmation.Cancel),
																							   new DialogButton(L10N.Localize("ButtonAllItems"), DialogButton.Behavior.Default, (int)CopyToComputerConfirmation.AllItems)});
			return result.HasValue ? (CopyToComputerConfirmation) result : CopyToComputerConfirmation.Cancel;
		}

		/// <summary>
		/// Offers Cancel, All Items and Selected Items, with Selected Items as the default. The
		/// returned integer is cast back to CopyToComputerConfirmation, and null becomes Cancel.
		/// </summary>
		public CopyToComputerConfirmation ShowCopyConfirmationAlertSheetAllOrSelected()
		{
			var result = DialogBoxWindow.ShowDialogBoxWithCustomButtons(L10N.Localize("CopyConfirmationTitle"),
				                                                         L10N.Localize("CopyConfirmationText"),
																		 DialogKind.Question,
																		 new List<DialogButton>{new DialogButton(L10N.Localize("ButtonCancel"), DialogButton.Behavior.Cancel, (int)CopyToComputerConfirmation.Cancel),
																		 	                    new DialogButton(L10N.Localize("ButtonAllItems"), DialogButton.Behavior.Normal, (int)CopyToComputerConfirmation.AllItems),
																		 	                    new DialogButton(L10N.Localize("ButtonSelectedItems"), DialogButton.Behavior.Default, (int)CopyToComputerConfirmation.SelectedItems)});
			return result.HasValue ? (CopyToComputerConfirmation) result : CopyToComputerConfirmation.Cancel;
		}

		/// <summary>
		/// Offers Cancel, a files choice (the default) and a folder choice, each mapped to a
		/// CopyToDeviceConfirmation value. A null result becomes Cancel.
		/// </summary>
		public CopyToDeviceConfirmation ShowCopyConfirmationAlertSheetFilesOrFolder()
		{
			var result = DialogBoxWindow.ShowDialogBoxWithCustomButtons(L10N.Localize("CopyConfirmationTitle"),
				                                                        L10N.Localize("CopyConfirmationText"),
				                                                        DialogKind.Question,
				                                                        new List<DialogButton>{new DialogButton(L10N.Localize("ButtonCancel"), DialogButton.Behavior.Cancel, (int)CopyToDeviceConfirmation.Cancel),
																									new DialogButton(L10N.Localize("MainMenuFile"), DialogButton.Behavior.Default, (int)CopyToDeviceConfirmation.Files),
																									new DialogButton(L10N.Localize("BrowserPreviewViewInfoTypeDescriptionDirectory"), DialogButton.Behavior.Normal, (int)CopyToDeviceConfirmation.Folders)});
			return result.HasValue ? (CopyToDeviceConfirmation) result : CopyToDeviceConfirmation.Cancel;
		}


		/// <summary>
		/// Opens a folder browser at the optional path. A null result ends the method without
		/// calling the handler. Otherwise the chosen folder path is passed on.
		/// </summary>
		public void ShowCopyOpenPanel(Action<String> CompletionHandler, String path = null)
		{
			var result = DialogBoxWindow.ShowFolderBrowserDialog(path);
			if(result == null) {return;}

			CompletionHandler(result);
		}

		/// <summary>
		/// Opens a save dialog owned by the app's window controller and pre-filled with fileName.
		/// The handler runs only when a path comes back.
		/// </summary>
		public void ShowCopyOpenPanelWithProposedFileName(String fileName, Action<String> CompletionHandler)
		{
			var result = DialogBoxWindow.ShowSaveDialog(L10N.Localize("ButtonSave"), fileName, null, "", App.DiskAidWindowController);
			if(result == null) {return;}

			CompletionHandler(result);
		}

		/// <summary>
		/// Opens a multi-file dialog with the optional default extension and filter. The handler
		/// receives the selected paths only when the result is non-null.
		/// </summary>
		public void ShowCopyOpenFilesPanel(Action<String[]> CompletionHandler, String defaultExt = "", String filter = "")
		{
			var result = DialogBoxWindow.ShowOpenDialog(L10N.Localize("MainMenuFile"), defaultExt, filter);
			if(result == null) {return;}

			CompletionHandler(result);

		}
		#endregion

		#region Custom properties

		/// <summary>
		/// Returns null when no device is set. Otherwise it returns the device's udid().
		/// </summary>
		public String DeviceID
		{
			get {return Device == null ? null : Device.udid();}
		}

		public String LocationScheme {get; set;}

		#endregion

		#region Custom protected members

		// ⚠️ View members
		private Frame _ProgressIndicatorHudViewFrame;
		/// <summary>
		/// Protected so that subclasses can reach the screen frame and the HUD. Like the private
		/// overlay members, both are null until the Initialized handler runs.
		/// </summary>
		protected Frame _UserInteractionScreenDataViewFrame;
		private Frame _UserInteractionHintViewFrame;

		protected ProgressIndicatorHudView _ProgressIndicatorHudView;
		private UserInteractionScreenView _UserInteractionScreenDataView;
		private UserInteractionHintView _UserInteractionHintView;

		// ⚠️ Protected members
		protected DataFilterCollection _DataFilterCollection;

		/// <summary>
		/// Created in the constructor. Subclasses switch searching on through the filter and change
		/// the search text through the criterion.
		/// </summary>
		protected DataFilter<IDatasetObject> _SearchDataFilter;
		protected DataFilterCriteriaTextSearch<IDatasetObject> _SearchDataFilterCriteria;

		/// <summary>
		/// The two sources that the WindowStatusText getter chooses between, with status-bar data
		/// text taking priority.
		/// </summary>
		protected String _WindowStatusText;
		protected String _WindowStatusBarDataText;

		#endregion

		#region IUserInteractionManagerDelegate

		/// <summary>
		/// Routes the user-interaction manager's request into the screen overlay, including the
		/// deferral while the main window is modal.
		/// </summary>
		public void ShouldShowScreenData(ScreenData data)
		{
			ShowUserInteractionScreenViewForScreenData(data);
		}

		/// <summary>
		/// Routes the hint request into the hint overlay.
		/// </summary>
		public void ShouldShowHintData(HintData data)
		{
			ShowUserInteractionHintViewForHintData(data);
		}


		public void ShouldShowStatusBarData(StatusBarData data)
		{
			// Stores the status-bar data text and pushes the recomputed WindowStatusText, which
			// now returns this text.
			_WindowStatusBarDataText = data.text();
			MainWindowController.ViewControllerWantsToSetStatusText(this, WindowStatusText);
		}

		public void ShouldHideStatusBarData(StatusBarData data)
		{
			// Clearing the data text makes WindowStatusText fall back to the view's own text, or
			// "" when that is empty.
			_WindowStatusBarDataText = null;
			MainWindowController.ViewControllerWantsToSetStatusText(this, WindowStatusText);
		}
		#endregion

		#region Sub class protection

		// ⚠️ Should be overriden (sub class)
		protected virtual void _CreateToolbarView()
		{
			// The base version only logs a warning. Subclasses build their toolbar here.
			Obbevik.Warning("The current subclass should override this method to create its toolbar before calling it...");
		}
		#endregion
	}
}
