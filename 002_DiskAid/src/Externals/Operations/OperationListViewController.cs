/*
 * Keeps one shared list of file operations and updates it from operation notifications. When
 * enabled, construction subscribes to the started, in-progress, ended, paused and resumed
 * notifications and starts a one-second timer on the control's dispatcher. The notification
 * handler moves list and counter changes onto the UI thread, then raises two flags, _NeedsRefresh
 * and HasOperationWithModifiedState. Each timer tick consumes those flags: it sends the
 * modified-state report to the data source and reloads the items only while the control is visible
 * and has operations. The button and icon handlers find the item for the operation stored in the
 * sender's Tag and forward the action to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Input;
using System.Windows.Threading;
using System.Resources;
using System.Drawing;
using System.Xml.Serialization;

using NORSANEX;
using NORSANEX.Notifications;
using NORSANEX.Helpers;
using Externals.Helpers;

namespace Externals.Operations
{
    /// <summary>
    /// Interaction logic for OperationListViewController.xaml
    /// </summary>
    public partial class OperationListViewController : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        // static stuff
        private static OperationListViewController _Instance = null;
        /// <summary>
        /// When this is set and returns false, subscription is skipped entirely, so
        /// _OperationObserver and _Timer stay null and the list never changes from notifications.
        /// </summary>
        public static Func<bool> ShouldSubscribeToOperationNotifications { get; set; } = null;
        /// <summary>
        /// Invoked on the application dispatcher for each started operation whose type is not
        /// internal, and only if a handler is attached.
        /// </summary>
        public Action DisplayableOperationStarted { get; set; } = null;
        /// <summary>
        /// The constructor is private, so this is the only way to get the control: the first call
        /// creates it and later calls return that same instance.
        /// </summary>
        public static OperationListViewController GetInstance()
        {
            if(_Instance == null)
                _Instance = new OperationListViewController();
            return _Instance;
        }
       
        // object stuff
        private object _Lock = new object();
        /// <summary>
        /// Holds the registration for all five operation notifications, so it can be removed in
        /// _UnsubscribeToOperationNotifications.
        /// </summary>
        private GenericObserver _OperationObserver = null;
        /// <summary>
        /// Polls the two flags once per second, so a burst of progress notifications costs at most
        /// one reload per tick.
        /// </summary>
        private DispatcherTimer _Timer = null;
        /// <summary>
        /// Set after every handled notification and cleared only when a tick actually reloads the
        /// items.
        /// </summary>
        private bool _NeedsRefresh = false;
        
        /// <summary>
        /// Bound item list, newest first because each started operation is inserted at index 0.
        /// </summary>
        private OperationListViewDataSource _DataSource = new OperationListViewDataSource();

        /// <summary>
        /// The notification handler sets this flag and the timer tick reads and clears it, so both
        /// accessors go through _Lock.
        /// </summary>
        public bool HasOperationWithModifiedState
        {
            get 
            {
                bool lockTaken = false;
                bool ret;
                try{
                    // Enter with a ref flag releases the lock in finally only if it was actually
                    // taken.
                    System.Threading.Monitor.Enter(this._Lock, ref lockTaken);
                    ret = this._HasOperationWithModifiedState;    
                }
                finally{
                    if(lockTaken)
                        System.Threading.Monitor.Exit(this._Lock);
                }
                return ret;
            }
            set 
            { 
                bool lockTaken = false;
                try{
                    System.Threading.Monitor.Enter(this._Lock, ref lockTaken);
                    this._HasOperationWithModifiedState = value;    
                }
                finally{
                    if(lockTaken)
                        System.Threading.Monitor.Exit(this._Lock);
                }
            }
        }
        /// <summary>
        /// Backing field, read and written only through HasOperationWithModifiedState.
        /// </summary>
        private bool _HasOperationWithModifiedState = false;       
        /// <summary>
        /// Registers the observer first and then starts the timer, so a tick never runs without
        /// notifications feeding its flags.
        /// </summary>
        private void _SubscribeToOperationNotifications()
        {
            // subscribing to notifications
            if(ShouldSubscribeToOperationNotifications != null && ShouldSubscribeToOperationNotifications() == false)
                return;


            // GenericObserver routes each of the five listed notification names to
            // _HandleOperationNotification.
            this._OperationObserver = new GenericObserver(_HandleOperationNotification,
                NORSANEX.Operation.NotificationOperationStarted,
                NORSANEX.Operation.NotificationOperationInProgress,
                NORSANEX.Operation.NotificationOperationEnded,
                NORSANEX.Operation.NotificationOperationPaused,
                NORSANEX.Operation.NotificationOperationResumed);
            
            // Passing this.Dispatcher runs every tick on the control's UI thread, so the tick can
            // touch IsVisible and the data source directly; Background priority places ticks
            // behind input and rendering work.
            this._Timer = new DispatcherTimer(TimeSpan.FromMilliseconds(1000), DispatcherPriority.Background, 
                delegate(object o, EventArgs e)
                {
                    // The modified-state report is sent before the visibility check, so it still
                    // goes out while the list is hidden or empty.
                    if(this.HasOperationWithModifiedState)
                    {
                        this._DataSource.NotifyDataHasOperationWithModifiedState();
                        this.HasOperationWithModifiedState = false;
                    }
                    // A skipped tick leaves _NeedsRefresh true, so an update that arrives while
                    // the control is hidden is reloaded on the first tick after it becomes
                    // visible.
                    if(!this._NeedsRefresh || this.IsVisible == false || this.HasOperations == false)
                        return;
                    this._NeedsRefresh = false;
            
                    // Raises PropertyChanged on every item, so the bindings re-read the live
                    // operation values.
                    this._DataSource.ReloadData();
                        
                    
                }, this.Dispatcher); 
            this._Timer.Start();
        }
        /// <summary>
        /// Runs from the finalizer: it removes the same five subscriptions, drops the references
        /// and stops the timer.
        /// </summary>
        private void _UnsubscribeToOperationNotifications()
        {
            
            this._OperationObserver.Remove(
                NORSANEX.Operation.NotificationOperationStarted,
                NORSANEX.Operation.NotificationOperationInProgress,
                NORSANEX.Operation.NotificationOperationEnded,
                NORSANEX.Operation.NotificationOperationPaused,
                NORSANEX.Operation.NotificationOperationResumed);

            this._OperationObserver = null;
            this._DataSource = null;
            this._Lock = null;
            this._Timer.Stop();
        }

        /// <summary>
        /// Accepts only notifications whose user info yields an operation. Empty or missing user
        /// info is ignored silently, and any other failure logs a warning with the notification
        /// name.
        /// </summary>
        private void _HandleOperationNotification(NORSANEX.Notification notification)
        {
            string notificationName = notification.name();
            if(notification.SetUserInfoKeyAs<NORSANEX.Operation>(NORSANEX.Operation.NotificationInfoKeyOperation) == false)
            {
                

                if(notification.UserInfo == null || notification.UserInfo.Count == 0)
                    return; // it's ok...

                // if we have some info, but the object cannot be converted, we can raise an "Mac.Warning"
                NORSANEX.Debugging.Mac.Warning("Cannot convert operation object for notification: " + notificationName);

                return;
            }

            // The check above succeeded, so the operation entry is read back here as an Operation.
            NORSANEX.Operation op = notification.UserInfo[NORSANEX.Operation.NotificationInfoKeyOperation] as NORSANEX.Operation;
                
            // if the operation is starting, then create a list view item for that operation
            if(notificationName == NORSANEX.Operation.NotificationOperationStarted)
            {
                    
                // _Lock is taken on the UI thread, as in the ended branch, so no thread holds it
                // while it waits for the UI thread.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // The lock is taken only inside the UI-thread call, so the UI thread never
                    // waits on a worker that holds _Lock.
                    lock(this._Lock)
                    {
                        // Inserting at index 0 puts the newest operation at the top of the bound
                        // list.
                        this._DataSource.Insert(0, new OperationListViewItem(op));
                        Application.Current.Dispatcher.Invoke(new Action(()=>{
                            // no need to worry about overflow: it's a nightmare to do: a simple transfer could 
                            // lead to millions of ops!
                            NumberOfActiveOperations++;
                        }));
                        // HasOperations is a dependency property, so it has to be set on the UI
                        // thread; this is why it sits inside the Invoke.
                        HasOperations = true;
                    }
                }));
                    
                

                // show the window
                if(op.OperationType != NORSANEX.Operation.Type.TypeInternal)
                {
                    // Internal operations, deletions among them, are added to the list but do not raise
                    // DisplayableOperationStarted.
                    Application.Current.Dispatcher.Invoke(new Action(()=>{
                        // Checked for null because no handler may be attached.
                        if(DisplayableOperationStarted != null)
                            DisplayableOperationStarted();
                    }));
                }
                    
                    
            }
            // if operation ended, we need to update the number of active operations...
            else if( notificationName == NORSANEX.Operation.NotificationOperationEnded)
            {   
                // The count is a uint, so the > 0 guard stops an ended notification with no
                // matching start from wrapping 0 to 4294967295.
                Application.Current.Dispatcher.Invoke(new Action(()=>{
                    lock(this._Lock){
                        if(this.NumberOfActiveOperations > 0)
                            this.NumberOfActiveOperations--;
                    }
                }));     
            }

            // Set for every handled notification, including progress, pause and resume, so the
            // next visible tick reloads the items.
            this._NeedsRefresh = true;


            // Internal operations (deletions among them) never raise the modified-state report.
            // This matches the filter in NotifyDataHasOperationWithModifiedState.
            if(op.OperationType != NORSANEX.Operation.Type.TypeInternal)
            {
                // Any non-internal notification, not only start and end, triggers a modified-state
                // report on the next tick.
                this.HasOperationWithModifiedState = true;
            }
                
            
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        private OperationListViewController()
        {
            // Subscription happens before InitializeComponent, so notifications can start filling
            // the data source as soon as the control exists.
            this._SubscribeToOperationNotifications();
            this.InitializeComponent();
        }
        /// <summary>
        /// Runs the unsubscribe when the instance is garbage-collected.
        /// </summary>
        ~OperationListViewController()
        {          
            this._UnsubscribeToOperationNotifications();
        }

        public void ScrollToTop()
        {
            // Scrolls the list to its first item, which is the newest operation.
            this._ListView.ScrollToTop();
        }

        public void Refresh()
        {
            // Reloads at once, without the timer's visibility and HasOperations checks.
            this._DataSource.ReloadData();
        }
        public OperationListViewDataSource DataSource
        {
            get{return this._DataSource;} 
        }
        /// <summary>
        /// Defaults to false; it becomes true on the first started operation and is recomputed when
        /// the list is cleared.
        /// </summary>
        public static DependencyProperty HasOperationsProperty = DependencyProperty.Register(
            "HasOperations", 
            typeof(Boolean), 
            typeof(OperationListViewController),  
            new FrameworkPropertyMetadata(false));
        public bool HasOperations
        {
            get { return (bool)GetValue(HasOperationsProperty); }
            // Only this class and its subclasses can change it.
            protected set { SetValue(HasOperationsProperty, value); }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Used only for NumberOfActiveOperations; HasOperations notifies through its dependency
        /// property instead.
        /// </summary>
        private void _NotifyPropertyChanged(string propertyName)
        {
            if(this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, so decrementing at 0 stays
        /// silent.
        /// </summary>
        public uint NumberOfActiveOperations
        {
            get{return this._NumberOfActiveOperations;} 
            set{
                if(value != this._NumberOfActiveOperations)
                {
                    this._NumberOfActiveOperations = value;
                    this._NotifyPropertyChanged("NumberOfActiveOperations");
                }
            } 
        }
        /// <summary>
        /// Rises on each start and falls on each end, but never below zero.
        /// </summary>
        uint _NumberOfActiveOperations = 0;

        /// <summary>
        /// A linear search by reference; it returns null for a null operation or when no item wraps
        /// it.
        /// </summary>
        OperationListViewItem ItemForOperation(Operation op)
        {
            if(op == null)
                return null;

            foreach(OperationListViewItem item in this.DataSource)
            {
                if(item.Operation == op)
                    return item;
            }
            return null;
        }

        #region Event handlers

        /// <summary>
        /// Keeps only the active items, in their current order. For example, with three items of
        /// which one is running, one item remains and HasOperations stays true.
        /// </summary>
        void _OnClearButtonClicked(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            List<OperationListViewItem> items = new List<OperationListViewItem>();
            foreach(OperationListViewItem item in this.DataSource)
            {
                if(item.IsActive == true)
                    items.Add(item);
            }

            // The active items are collected first and re-added after Clear, because an
            // ObservableCollection cannot be changed while a foreach is running over it.
            DataSource.Clear();
            foreach(OperationListViewItem item in items)
            {
                this.DataSource.Add(item);
            }

            this.HasOperations = DataSource.Count > 0;
        }
        /// <summary>
        /// The button's Tag holds the operation, and the item's IsPaused value decides whether to
        /// pause or resume it.
        /// </summary>
        void _OnPauseResumeButtonClicked(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            Button button = sender as Button;
            if(sender == null) return;
            
            Operation operation = button.Tag as Operation;
            OperationListViewItem item = ItemForOperation(operation);
            if(item == null) return;
            
            if(item.IsPaused)
                item.ResumeOperation();
            else
                item.PauseOperation();

            // Reloads at once so the pause/resume image changes without waiting for the next tick.
            DataSource.ReloadData();
           
        }
        /// <summary>
        /// Stops the tagged operation, then reloads so the buttons and progress bar hide at once
        /// when the operation reports it has stopped.
        /// </summary>
        void _OnStopButtonClicked(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            Button button = sender as Button;
            if(sender == null) return;
            
            Operation operation = button.Tag as Operation;
            OperationListViewItem item = ItemForOperation(operation);
            if(item == null) return;
            
            item.StopOperation();

            DataSource.ReloadData();
            
        }
        /// <summary>
        /// Previewing opens the files just as the icon click does; the item allows this only for
        /// finished, successful operations.
        /// </summary>
        void _OnPreviewButtonClicked(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            Button button = sender as Button;
            if(sender == null) return;
            
            Operation operation = button.Tag as Operation;
            OperationListViewItem item = ItemForOperation(operation);
            if(item == null) return;
            
            item.PreviewFiles();
        }
        /// <summary>
        /// Opens the operation's destination path through the item; failures are ignored there.
        /// </summary>
        void _OnRevealButtonClicked(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            Button button = sender as Button;
            if(sender == null) return;
            
            Operation operation = button.Tag as Operation;
            OperationListViewItem item = ItemForOperation(operation);
            if(item == null) return;
            
            item.RevealFiles();
        }
        /// <summary>
        /// Opens the destination files when the operation's icon is clicked, the same as the
        /// preview button.
        /// </summary>
        private void _OnIconMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Controls.Image image = sender as System.Windows.Controls.Image;
            if(sender == null) return;
            
            Operation operation = image.Tag as Operation;
            OperationListViewItem item = ItemForOperation(operation);
            if(item == null) return;
            
            item.OpenFiles();
        }

        #endregion

        
    }
}
