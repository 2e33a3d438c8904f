/*
 * Shows a list of file operations that updates as their notifications arrive. A GenericObserver
 * feeds _HandleOperationNotification. A started operation is wrapped in an OperationListViewItem
 * and inserted at the top of the shared data source, and an ended operation lowers the active
 * count. Every notification sets _NeedRefresh. A one-second dispatcher timer then calls
 * ReloadData, which makes each item raise PropertyChanged for all of its computed display
 * properties. Button and icon handlers read the Operation stored in the sender's Tag, find the
 * matching item, and forward pause, resume, stop, preview, reveal or open requests to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.ComponentModel;

using NORSANEX;
using NORSANEX.Notifications;

using DiskAid.MainWindow;

namespace DiskAid.Operations
{
  //
  // OperationListViewItem
  //
  public class OperationListViewItem : INotifyPropertyChanged
  {
    //
    // Properties
    //
    public NORSANEX.Operation Operation { get; set; }

    /// <summary>
    /// Every display property here is computed live from the wrapped operation and nothing is
    /// cached, so the UI only sees new values after Refresh raises PropertyChanged.
    /// </summary>
    public bool IsPaused { get { return Operation.Paused; } }

    //
    // Control Values
    //
    public string Title { get { return Operation.Title; } }

    public string Subtitle { get { return Operation.Message; } }

    public System.Windows.Media.ImageSource Icon
    {
      get
      {
        // This application image is the fallback: SYSTEM operations, non-transfer operation types
        // and any failed shell icon lookup all end up returning it.
        System.Windows.Media.ImageSource icon = Externals.Helpers.Image.ImageNamed("DiskAid");

        System.Drawing.Icon? systemIcon = null;

        // System operations use the application icon
        if (Operation.OperationType == NORSANEX.Operation.Type.SYSTEM)
        {
          return icon;
        }

        // Transfer operations
        if (Operation.OperationType == NORSANEX.Operation.Type.TRANSFER_OPERATION)
        {
          // Multiple file operations
          if (Operation.TotalItems > 1)
          {
            // Use a mutliple icon for the operation
            try
            {
              // The icon is extracted at 48x48 using the index given here, and any exception is
              // swallowed so the default image is used instead.
              List<System.Drawing.Icon> multipleIcons =
                System.Drawing.IconExtension.ExtractFromDLL(System.Environment.SystemDirectory + System.IO.Path.DirectorySeparatorChar + "shell32.dll", -133, 1, 48, 48);

              // Only the first extracted icon is used.
              if ((multipleIcons != null) && (multipleIcons.Count > 0))
              {
                systemIcon = multipleIcons[0];
              }
            }
            catch { }
          }
          // Other file operations have a destination file type
          else if ((Operation.DestinationFileType != null) && (Operation.DestinationFileType.Length > 0))
          {
            string extension = Operation.DestinationFileType;
            // A leading dot is added if missing, so "mp3" becomes ".mp3" before the shell lookup.
            if (!extension.StartsWith(".")) extension = "." + extension;

            systemIcon = NORSANEX.Helpers.FileSystemUtils.IconForFileExtension(extension, NORSANEX.Helpers.FileSystemUtils.ShellIconSize.BIG_ICON, 128);
          }
          // Fall back of multiple sorts for destination file types
          else if ((Operation.DestinationFilenames != null) && (Operation.DestinationFilenames.Length > 0))
          {
            // Only the first destination name decides the icon, even when several are listed.
            string filename = Operation.DestinationFilenames[0];

            // Try and icon extract from the extension
            string extension = System.IO.Path.GetExtension(filename);
            // GetExtension already includes the dot, for example "song.m4a" gives ".m4a"; a name
            // with no extension yields an empty string and falls through to the path-based lookup
            // below.
            if ((extension != null) && extension.Length > 0)
            {
              if (!extension.StartsWith(".")) extension = "." + extension;
              systemIcon = NORSANEX.Helpers.FileSystemUtils.IconForFileExtension(extension, NORSANEX.Helpers.FileSystemUtils.ShellIconSize.BIG_ICON, 128);
            }
            // Fallback to simple icon extraction from the name with some special case handling for directories
            else
            {
              System.IO.FileAttributes attrib;
              try
              {
                // Attributes are only read when File.Exists reports a file; otherwise, or when
                // reading throws, they stay Normal.
                attrib = System.IO.FileAttributes.Normal;
                if (System.IO.File.Exists(filename))
                {
                  attrib = System.IO.File.GetAttributes(filename);
                }
              }
              catch
              {
                attrib = System.IO.FileAttributes.Normal;
              }

              // Paths whose attributes include Directory are looked up with 16 as the last
              // argument, while everything else uses 128.
              if ((attrib & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
              {
                systemIcon = NORSANEX.Helpers.FileSystemUtils.IconForPath(filename, NORSANEX.Helpers.FileSystemUtils.ShellIconSize.BIG_ICON, 16);
              }
              else
              {
                systemIcon = NORSANEX.Helpers.FileSystemUtils.IconForPath(filename, NORSANEX.Helpers.FileSystemUtils.ShellIconSize.BIG_ICON, 128);
              }
            }
          }
          else
          {
            // Used when a transfer has neither a destination type nor destination names, so the
            // lookup gets an empty extension.
            systemIcon = NORSANEX.Helpers.FileSystemUtils.IconForFileExtension("", NORSANEX.Helpers.FileSystemUtils.ShellIconSize.BIG_ICON, 128);
          }
        }

        if (systemIcon == null)
        {
          return icon;
        }

        // Converts the System.Drawing icon into a WPF ImageSource that the list can bind to.
        return System.Drawing.IconExtension.ConvertToImageSource(systemIcon);
      }
    }

    public bool ProgressBarIsIndeterminate { get { return Operation.OperationProgressBarKind == NORSANEX.Operation.ProgressBarKind.INDETERMINATE; } }

    public double ProgressBarValue
    {
      get
      {
        // An indeterminate bar ignores its value, so 0 is returned; a successful operation then
        // forces a full bar.
        if (ProgressBarIsIndeterminate) return 0.0;

        if (IsSuccessfull) return 1.0;

        // The value is a fraction between 0 and 1, for example 250 of 1000 gives 0.25. A max of 0
        // produces Infinity, or NaN for 0/0, and both are turned into 0 below.
        double fractionalTotal = (double)Operation.ProgressBarCurrentValue / (double)Operation.ProgressBarMaxValue;
        if (!double.IsInfinity(fractionalTotal) && !double.IsNaN(fractionalTotal)) return fractionalTotal;

        return 0.0;
      }
    }

    public bool IsActive
    {
      get
      {
        // An operation counts as active until it is stopped or reaches COMPLETE or
        // COMPLETE_WITH_ERROR, so a paused operation is still active.
        if (Operation.Stopped || Operation.OperationStatus == NORSANEX.Operation.Status.COMPLETE || Operation.OperationStatus == NORSANEX.Operation.Status.COMPLETE_WITH_ERROR) return false;
        return true;
      }
    }

    public bool IsSuccessfull
    {
      get
      {
        // Success needs all bytes processed, a plain COMPLETE status and no stop through
        // StopOperation. For example, 1000 of 1000 bytes with COMPLETE is still not a success if
        // the user pressed stop.
        return (Operation.ProcessedBytes == Operation.TotalBytes) && Operation.OperationStatus == NORSANEX.Operation.Status.COMPLETE && _UserStopped == false;
      }
    }

    public bool HasLocalFiles
    {
      get
      {
        // The file system is queried on every read; a single existing file or directory among the
        // destinations is enough to return true.
        UInt32 counter = 0;

        // Count up the number of destination files for an operation that actually exist locally
        if (Operation.DestinationFilenames != null)
        {
          foreach (string filename in Operation.DestinationFilenames)
          {
            if (System.IO.File.Exists(filename) || System.IO.Directory.Exists(filename)) counter++;
          }
        }

        return counter > 0;
      }
    }

    //
    // Control Visibility Properties
    //
    public bool PauseButtonHidden
    {
      get
      {
        // The pause button, stop button and progress bar are shown only while the operation is
        // active.
        if (IsActive == true) return false;
        return true;
      }
    }

    public bool StopButtonHidden
    {
      get
      {
        if (IsActive == true) return false;
        return true;
      }
    }

    public bool ProgressBarHidden
    {
      get
      {
        if (IsActive == true) return false;
        return true;
      }
    }

    public bool PreviewButtonHidden
    {
      get
      {
        // Preview and reveal are shown only for finished, successful operations that still have at
        // least one destination on disk.
        if (!IsActive && IsSuccessfull && HasLocalFiles) return false;
        return true;
      }
    }

    public bool RevealButtonHidden
    {
      get
      {
        if (!IsActive && IsSuccessfull && HasLocalFiles) return false;
        return true;
      }
    }

    //
    // Control Button Images
    //
    public System.Windows.Media.ImageSource PauseResumeButtonImage { get { return (Operation.Paused) ? Externals.Helpers.Image.ImageNamed("PlayButtonTemplate") : Externals.Helpers.Image.ImageNamed("PauseButtonTemplate"); } }

    public System.Windows.Media.ImageSource StopButtonImage { get { return Externals.Helpers.Image.ImageNamed("StopButtonTemplate"); } }

    public System.Windows.Media.ImageSource PreviewButtonImage { get { return Externals.Helpers.Image.ImageNamed("PreviewButtonTemplate"); } }

    public System.Windows.Media.ImageSource RevealButtonImage { get { return Externals.Helpers.Image.ImageNamed("SearchButtonTemplate"); } }

    // Keep track of whether the user has stopped the operation or not
    private bool _UserStopped = false;

    //
    // Constructors
    //
    public OperationListViewItem(NORSANEX.Operation operation)
    {
      // The item does not subscribe to the operation itself, so its bound values change only when
      // Refresh is called.
      Operation = operation;
    }

    //
    // Event handling
    //
    private PropertyChangedEventHandler? _UIControlValuesEventHandlers;

    /// <summary>
    /// The event accessors route subscribers into the private delegate that Refresh invokes.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged
    {
      add { _UIControlValuesEventHandlers += value; }
      remove { _UIControlValuesEventHandlers -= value; }
    }

    //
    // Methods
    //
    public void Refresh()
    {
      // Raises PropertyChanged once for each bound property so the bindings re-read every computed
      // value. These names must match the property names exactly. If a handler throws, the error
      // is logged and the remaining notifications for this call are skipped.
      try
      {
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("Title"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("Subtitle"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("Icon"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("IsPaused"));

        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("ProgressBarIsIndeterminate"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("ProgressBarValue"));

        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("IsActive"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("IsSuccessfull"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("HasLocalFiles"));

        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("PauseButtonHidden"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("StopButtonHidden"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("ProgressBarHidden"));

        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("PreviewButtonHidden"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("RevealButtonHidden"));

        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("PauseResumeButtonImage"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("StopButtonImage"));

        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("PreviewButtonImage"));
        _UIControlValuesEventHandlers?.Invoke(this, new PropertyChangedEventArgs("RevealButtonImage"));
      }
      catch (Exception exception)
      {
        NORSANEX.Debugging.Je.Error("" + exception.Message + "\n\nStacktrace:" + exception.StackTrace, new object[0]);
      }
    }

    public void StopOperation()
    {
      // The flag is set before stopping, so IsSuccessfull stays false even if the operation later
      // reports COMPLETE with all of its bytes processed.
      _UserStopped = true;
      Operation.stop();
    }

    public void PauseOperation()
    {
      Operation.pause();
    }

    public void ResumeOperation()
    {
      Operation.resume();
    }

    public void PreviewFiles()
    {
      // Previewing behaves exactly like opening the files.
      OpenFiles();
    }

    public void OpenFiles()
    {
      // Only works for finished, successful operations. The loop launches the first destination
      // that starts without an exception and then stops; if the first one fails and the second
      // opens, it breaks after the second.
      if (IsSuccessfull == false || IsActive == true || Operation.DestinationFilenames == null) return;

      foreach (string filename in Operation.DestinationFilenames)
      {
        try
        {
          // Directories need to be opened with explorer.exe
          if (System.IO.Directory.Exists(filename))
          {
            // Directories are passed to explorer.exe as an argument, and any other path is started
            // directly.
            System.Diagnostics.Process.Start("explorer.exe", filename);
          }
          else
          {
            System.Diagnostics.Process.Start(filename);
          }
        }
        catch
        {
          continue;
        }

        break;
      }
    }

    public void RevealFiles()
    {
      if (IsSuccessfull == false || IsActive == true) return;

      try
      {
        // Opens the operation's destination path. Any failure, including a missing path, is
        // ignored.
        System.Diagnostics.Process.Start(Operation.DestinationPath);
      }
      catch { }
    }
  }

  //
  // OperationListViewDataSource 
  //
  public class OperationListViewDataSource : System.Collections.ObjectModel.ObservableCollection<OperationListViewItem>
  {
    public OperationListViewDataSource()
    {
    }

    /// <summary>
    /// Refreshes each item in place without adding or removing entries, so bound rows update while
    /// the list order stays the same.
    /// </summary>
    public void ReloadData()
    {
      foreach (OperationListViewItem item in this)
      {
        item.Refresh();
      }
    }
  }

  //
  // OperationListViewController
  //
  public partial class OperationListViewController : System.Windows.Controls.UserControl, INotifyPropertyChanged
  {
    #region Member Variables

    #region Private

    // 
    // Singleton Instance
    // 
    private static OperationListViewController? _Instance = null;

    //
    // Operation Events
    // 
    private GenericObserver _OperationObserver;

    // 
    // Data
    // 
    private OperationListViewDataSource _DataSource;
    /// <summary>
    /// Guards the insert of new items and the change to the active count. A new lock is created on
    /// subscribe and cleared on unsubscribe.
    /// </summary>
    private Object _Lock;

    //
    // Timer for callbacks from oepration objects
    // 
    private System.Windows.Threading.DispatcherTimer _Timer;
    /// <summary>
    /// Set by the notification handler and cleared by the timer tick, so any number of
    /// notifications within one second lead to at most one reload.
    /// </summary>
    private bool _NeedRefresh = false;

    #endregion

    #endregion
    #region Member Properties

    #region Public Static Properties

    //
    // Dependency Properties
    //
    public static DependencyProperty HasOperationsProperty = DependencyProperty.Register(
      "HasOperations",
      typeof(Boolean),
      typeof(OperationListViewController),
      new FrameworkPropertyMetadata(false));

    #endregion

    #region Public Properties

    public OperationListViewDataSource DataSource { get { return _DataSource; } }

    // 
    // INotifyPropertyChanged
    // 
    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// Raised only when there is at least one subscriber.
    /// </summary>
    private void _NotifyPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    //
    // Notifying Properties
    //
    private UInt32 _NumberOfActiveOperations;
    public UInt32 NumberOfActiveOperations
    {
      get { return _NumberOfActiveOperations; }
      set
      {
        // Notifies only on a real change, so setting the same count again raises nothing.
        if (value != _NumberOfActiveOperations)
        {
          this._NumberOfActiveOperations = value;
          this._NotifyPropertyChanged("NumberOfActiveOperations");
        }
      }
    }

    // Returns whether there are any operations or not
    public bool HasOperations { get { return (bool)GetValue(HasOperationsProperty); } protected set { SetValue(HasOperationsProperty, value); } }

    #endregion

    #endregion
    #region Member Functions

    #region Private



    //
    // SubscribeToOperationNotifications
    //
    private void _SubscribeToOperationNotifications()
    {
      // The lock and data source are created before the component check, so DataSource exists even
      // when the method returns early; in that case no observer or timer is created and the list
      // stays empty.
      _Lock = new Object();
      _DataSource = new OperationListViewDataSource();

      if (!DiskAid.Helpers.iTunes.GetInstance().HasMinimumComponentsToRunDiskAidInstalled()) return;

      // The handler receives the started, in-progress, ended, paused and resumed notifications.
      _OperationObserver = new GenericObserver(_HandleOperationNotification,
          NORSANEX.Operation.NotificationOperationStarted,
          NORSANEX.Operation.NotificationOperationInProgress,
          NORSANEX.Operation.NotificationOperationEnded,
          NORSANEX.Operation.NotificationOperationPaused,
          NORSANEX.Operation.NotificationOperationResumed);

      // 
      // Create our timer to provide callbacks to underlying operations to get their progress values
      // 
      _Timer = new System.Windows.Threading.DispatcherTimer(
        new TimeSpan(0, 0, 1),
        DispatcherPriority.Background,
        delegate
        {
          // A tick does nothing while there are no operations or the control is hidden, and it
          // leaves the flag set so the reload happens on the first tick after the control becomes
          // visible.
          if (!HasOperations || !this.IsVisible) return;
          if (!_NeedRefresh) return;

          // The flag is cleared before reloading, so a notification that arrives during the reload
          // schedules another one.
          _NeedRefresh = false;
          _DataSource.ReloadData();
        },
        Dispatcher);

      _Timer.Start();
    }

    //
    // UnsubscribeToOperationNotifications
    //
    private void _UnsubscribeToOperationNotifications()
    {
      // Removes the same five notification names that were registered on subscribe.
      _OperationObserver.Remove(
        NORSANEX.Operation.NotificationOperationStarted,
        NORSANEX.Operation.NotificationOperationInProgress,
        NORSANEX.Operation.NotificationOperationEnded,
        NORSANEX.Operation.NotificationOperationPaused,
        NORSANEX.Operation.NotificationOperationResumed);

      _OperationObserver = null!;
      _DataSource = null!;
      _Lock = null!;

      // Remove our timer for buttons to process operation progress
      _Timer.Stop();
    }

    //
    // HandleOperationNotification
    //
    private void _HandleOperationNotification(NORSANEX.Notification notification)
    {
      NORSANEX.Operation operation;

      // Get the name
      string name = notification.name();

      // Get the operation of the notification
      // 
      if (notification.SetUserInfoKeyAs<NORSANEX.Operation>(NORSANEX.Operation.NotificationInfoKeyOperation) == false)
      {
        // Notifications without a convertible operation are ignored, and a warning is logged only
        // when user info was present but could not be converted.
        if (notification.UserInfo != null && notification.UserInfo.Count != 0)
        {
          NORSANEX.Debugging.Mac.Warning("Cannot convert operation object for notification: " + name, new object[0]);
        }

        return;
      }

      operation = notification.UserInfo[NORSANEX.Operation.NotificationInfoKeyOperation] as NORSANEX.Operation;

      // 
      // If this is a new operation, insert it at the beginning of our data and update 
      // the tile view to display it
      // 
      if (name == NORSANEX.Operation.NotificationOperationStarted)
      {
        // Inserting at index 0 keeps the newest operation first. The change to the collection and
        // to the HasOperations dependency property runs through the control's Dispatcher.
        Dispatcher.Invoke(new Action(delegate
        {
          lock (_Lock)
          {
            _DataSource.Insert(0, new OperationListViewItem(operation));
            Application.Current.Dispatcher.Invoke(new Action(delegate { NumberOfActiveOperations++; }), new object[0]);

            // Update the UI
            HasOperations = true;
          }
        }), new object[0]);

        // Jump to the operations tab for all but copy and move operations
        if (operation.OperationType != NORSANEX.Operation.Type.MOVE_OPERATION && operation.OperationType != NORSANEX.Operation.Type.COPY_OPERATION)
        {
          Application.Current.Dispatcher.Invoke(new Action(delegate { (Application.Current.MainWindow as MainWindowContainer)?.WindowController?.ShowOperations(null); }), new object[0]);
        }
      }
      // 
      // Generated when an operation has ended
      //
      else if (name == NORSANEX.Operation.NotificationOperationEnded)
      {
        // 
        // We know that an operation has completed at this stage, so just dear with the number of active operations
        // 
        Application.Current.Dispatcher.Invoke(new Action(delegate { lock (_Lock) { if (NumberOfActiveOperations > 0) NumberOfActiveOperations--; } }), new object[0]);
      }

      // 
      // Handle notifications we need to reload the view on
      // - Every operation that has started or ended will cause a reload action to occur
      // - The update notification for active operations will queue a time to spool callbacks out
      //   over the progress, to make a nice display of progress bars for each operation
      // 
      this._NeedRefresh = true;
    }

    /// <summary>
    /// Searches by reference equality on Operation and returns null when the operation is no longer
    /// listed, for example after Clear.
    /// </summary>
    private OperationListViewItem? ItemForOperation(NORSANEX.Operation? op)
    {
      if (op == null) return null;

      foreach (OperationListViewItem item in DataSource)
      {
        if (item.Operation == op) return item;
      }

      return null;
    }

    #endregion

    #region Public

    //
    // GetInstance
    // 
    public static OperationListViewController GetInstance()
    {
      // The single instance is created on first use and returned on every later call.
      if (_Instance == null)
      {
        _Instance = new OperationListViewController();
      }

      return _Instance;
    }

    //
    // Constructor
    // 
    private OperationListViewController()
    {
      // The data source, observer and timer are set up before the XAML component is initialized.
      _SubscribeToOperationNotifications();
      InitializeComponent();
    }

    ~OperationListViewController()
    {
      // The finalizer removes the notification registrations and stops the timer.
      _UnsubscribeToOperationNotifications();
    }

    public void ScrollToTop() { System.Windows.Controls.ListViewExtension.ScrollToTop(_ListView); }

    public void Refresh() { _DataSource.ReloadData(); }

    #endregion

    #region UI Action Handling

    /// <summary>
    /// Clearing removes only finished operations. Active ones are added back in their original
    /// relative order, and HasOperations becomes false only when no active operation remains.
    /// </summary>
    private void _OnClearButtonClicked(object sender, System.Windows.RoutedEventArgs e)
    {
      // Keep track of all active operations, because they can't be removed
      List<OperationListViewItem> operations = new List<OperationListViewItem>();
      foreach (OperationListViewItem item in DataSource)
      {
        if (item.IsActive) operations.Add(item);
      }

      DataSource.Clear();
      foreach (OperationListViewItem item in operations)
      {
        DataSource.Add(item);
      }

      HasOperations = DataSource.Count > 0;
    }

    private void _OnPauseResumeButtonClicked(object sender, System.Windows.RoutedEventArgs e)
    {
      // Each row's buttons carry their Operation in Tag, which is mapped back to the list item.
      if (sender is not Button button) return;

      NORSANEX.Operation? operation = button.Tag as NORSANEX.Operation;
      OperationListViewItem? item = ItemForOperation(operation);

      if (item == null) return;

      if (item.IsPaused)
      {
        item.ResumeOperation();
      }
      else
      {
        item.PauseOperation();
      }

      // Reloads right away instead of waiting for the next timer tick, so the pause or play image
      // switches immediately.
      DataSource.ReloadData();
    }

    private void _OnStopButtonClicked(object sender, System.Windows.RoutedEventArgs e)
    {
      if (sender is not Button button) return;

      NORSANEX.Operation? operation = button.Tag as NORSANEX.Operation;
      OperationListViewItem? item = ItemForOperation(operation);

      if (item == null) return;

      item.StopOperation();

      // Reloads right away so the buttons for the stopped operation update without waiting for the
      // timer.
      DataSource.ReloadData();
    }

    private void _OnPreviewButtonClicked(object sender, System.Windows.RoutedEventArgs e)
    {
      if (sender is not Button button) return;

      NORSANEX.Operation? operation = button.Tag as NORSANEX.Operation;
      OperationListViewItem? item = ItemForOperation(operation);

      if (item == null) return;

      item.PreviewFiles();
    }

    private void _OnRevealButtonClicked(object sender, System.Windows.RoutedEventArgs e)
    {
      if (sender is not Button button) return;

      NORSANEX.Operation? operation = button.Tag as NORSANEX.Operation;
      OperationListViewItem? item = ItemForOperation(operation);

      if (item == null) return;

      item.RevealFiles();
    }

    /// <summary>
    /// Clicking the icon opens the destination files, the same as the preview button.
    /// </summary>
    private void _OnIconMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      if (sender is not Image image) return;

      NORSANEX.Operation? operation = image.Tag as NORSANEX.Operation;
      OperationListViewItem? item = ItemForOperation(operation);

      if (item == null) return;

      item.OpenFiles();
    }

    #endregion

    #endregion
  }
}
