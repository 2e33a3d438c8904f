/*
 * Hosts a separate content window over the custom-drawn frame of a container window: the container
 * draws the icon, badge, drag area, minimize/maximize/close buttons and resize handles, and the
 * owned content window is kept over its _ContentArea. On load the container sizes itself from the
 * content window plus its own chrome, shows the content window at zero opacity, and reveals both
 * only once the content window has loaded. Every later move or resize re-runs
 * _UpdateSizeAndPosition to keep the content window aligned. Closing the content window closes the
 * container, and closing the container closes the content window unless WindowShouldClose vetoes
 * it. A window-procedure hook limits the maximized size to the monitor work area, and system-menu
 * and resize actions go through Win32 messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using NORSANEX.Interop;
using Application = NORSANEX.CSharp.Windows.Application;

namespace DiskAid.CustomWindow
{

// Content: CustomWindowContainer
// To facilitate access to the content's window we specialize the CustomWindowContainer
// via the GenericCustomWindowContainer class below

public abstract partial class CustomWindowContainer : Window
{
    #region MinMax
    /// <summary>
    /// Reads the monitor's full rectangle and work-area rectangle into the MONITORINFO object.
    /// </summary>
    [DllImport("user32")]
    internal static extern bool GetMonitorInfo(IntPtr hMonitor, MONITORINFO lpmi);

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class MONITORINFO {
        /// <summary>
        /// GetMonitorInfo requires cbSize to hold the structure's size before it fills the
        /// rectangles, so it is set to this class's marshaled size.
        /// </summary>
        public int      cbSize = Marshal.SizeOf(typeof(MONITORINFO));
        public RECT     rcMonitor = new RECT();
        public RECT     rcWork = new RECT();
        public int      dwFlags = 0;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT {
        public int left;
        public int top;
        public int right;
        public int bottom;
        
        /// <summary>
        /// All-zero rectangle; ToString compares against it, and IsEmpty is true for it.
        /// </summary>
        public static readonly RECT Empty = new RECT();

        public int Width { get { return Math.Abs(this.right - this.left); } }
        public int Height { get { return this.bottom - this.top; } }
        public RECT(int left, int top, int right, int bottom) {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public RECT(RECT rcSrc) {
            this.left = rcSrc.left;
            this.top = rcSrc.top;
            this.right = rcSrc.right;
            this.bottom = rcSrc.bottom;
        }

        /// <summary>
        /// True when right is not past left or bottom is not below top; for example (10,10,10,50)
        /// has zero width and is empty.
        /// </summary>
        public bool IsEmpty { get {
            return this.left >= this.right || this.top >= this.bottom;
        } }

        public override string ToString() {
            if (this == Empty) {
                return "RECT {Empty}";
            }
            return "RECT { left : " + this.left + " / top : " + this.top + " / right : " + this.right + " / bottom : " + this.bottom + " }";
        }

        public override bool Equals(object obj) {
            if (!(obj is RECT)) {
                return false;
            }
            return (this == (RECT)obj);
        }

        /// <summary>
        /// Sums the four fields' hashes, so rectangles equal under == hash alike; different ones
        /// can collide, e.g. (0,0,1,2) and (0,0,2,1) both give 3.
        /// </summary>
        public override int GetHashCode() {
            return left.GetHashCode() + top.GetHashCode() + right.GetHashCode() + bottom.GetHashCode();
        }

        /// <summary>
        /// Field-by-field comparison; Equals and ToString both rely on it.
        /// </summary>
        public static bool operator == (RECT rect1, RECT rect2) {
            return (rect1.left == rect2.left && rect1.top == rect2.top && rect1.right == rect2.right && rect1.bottom == rect2.bottom);
        }

        public static bool operator != (RECT rect1, RECT rect2) {
            return !(rect1 == rect2);
        }
    }

    /// <summary>
    /// Fields follow the native structure's order because WmGetMinMaxInfo reads it from and writes
    /// it back to the message's lParam.
    /// </summary>
    public struct MINMAXINFO {
        public POINT ptReserved;
        public POINT ptMaxSize;
        public POINT ptMaxPosition;
        public POINT ptMinTrackSize;
        public POINT ptMaxTrackSize;
    };

    public struct POINT {
        public int x;
        public int y;
        public POINT(int x, int y) { this.x = x; this.y = y; }
    }
    [DllImport("user32.dll")]
    private static extern Boolean GetCursorPos(ref Point lpPoint);

    /// <summary>
    /// WmGetMinMaxInfo calls this with the default-to-nearest flag, so a window lying off every
    /// monitor still gets the closest one.
    /// </summary>
    [DllImport("User32")]
    internal static extern IntPtr MonitorFromWindow(IntPtr handle, Int32 flags);
    #endregion

    #region properties
    /// <summary>
    /// Optional predicate that _OnClosing calls with this container and the content window;
    /// returning false cancels the close. The window argument is null once the content window has
    /// already closed.
    /// </summary>
    public Func<CustomWindowContainer, Window, bool> WindowShouldClose
    {
        get; set;
    }

    public CustomWindowContainer()
    {
        // Avoid the window to be shown or blinking at the upper left corner of the screen when we
        // show it else where
        this.Opacity = 0;
        // Kept out of the taskbar until _WindowController_OnLoaded reveals the window.
        ShowInTaskbar = false;
        // Created before any handle exists; its Handle is read only later, by the menu and sizing
        // calls.
        _WindowInteropHelper = new WindowInteropHelper(this);
        // Loaded sizes and shows the content window; the other handlers do veto-able closing, hand
        // key presses to the content window, and attach the Win32 hook once the handle exists.
        Loaded += _OnLoaded;
        Closing += _OnClosing;
        PreviewKeyDown += _CustomWindowContainer_PreviewKeyDown;
        SourceInitialized += _SourceInitialized;
    }
    #endregion

    #region Override
    private void _SourceInitialized(object sender, EventArgs e)
    {
        // SourceInitialized is the first point where the window handle exists, so the hook is
        // attached here, before the window can be maximized.
        var handle = new WindowInteropHelper(this).Handle;
        HwndSource.FromHwnd(handle).AddHook(WindowProc);
    }

    private static IntPtr
    WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        // Only the message that WmGetMinMaxInfo handles is intercepted; handled stays false so WPF
        // still processes it after the structure has been adjusted.
        switch (msg) {
            case 0x0024:
                WmGetMinMaxInfo(hwnd, lParam);
                handled = false;
                break;
        }
        return IntPtr.Zero;
    }

    private static void
    WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
    {
        // Copies the native structure so its maximized fields can be changed and then written
        // back.
        var mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

        // Adjust the maximized size and position to fit the work area of the correct monitor
        const int MONITOR_DEFAULTTONEAREST = 0x00000002;
        IntPtr monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);

        // With no monitor found, the structure is written back unchanged.
        if (monitor != IntPtr.Zero) {
            var monitorInfo = new MONITORINFO();
            GetMonitorInfo(monitor, monitorInfo);
            RECT rcWorkArea = monitorInfo.rcWork;
            RECT rcMonitorArea = monitorInfo.rcMonitor;
            // The maximized position is the work area's offset from the monitor origin, and the
            // maximized size is the work area's size. Example: monitor (0,0,1920,1080) with work
            // area (0,0,1920,1040) gives position (0,0) and size 1920x1040, leaving the strip
            // outside the work area uncovered.
            mmi.ptMaxPosition.x = Math.Abs(rcWorkArea.left - rcMonitorArea.left);
            mmi.ptMaxPosition.y = Math.Abs(rcWorkArea.top - rcMonitorArea.top);
            mmi.ptMaxSize.x = Math.Abs(rcWorkArea.right - rcWorkArea.left);
            mmi.ptMaxSize.y = Math.Abs(rcWorkArea.bottom - rcWorkArea.top);
        }

        // Writing back into the memory lParam points to is how the adjusted limits reach the
        // system.
        Marshal.StructureToPtr(mmi, lParam, true);
    }
    #endregion

    #region UIHandling
    /// <summary>
    /// Called by _OnBadgeButtonClicked when set; if left null, clicking the badge only marks the
    /// event handled.
    /// </summary>
    public Action BadgeAction { get; set; }
    /// <summary>
    /// Both badge visibilities default to Hidden, so a badge appears only when a caller sets it.
    /// </summary>
    public static DependencyProperty BadgeButtonVisibilityProperty
        = DependencyProperty.Register("BadgeButtonVisibility", typeof(Visibility), typeof(CustomWindowContainer),
                new FrameworkPropertyMetadata(Visibility.Hidden));

    public static DependencyProperty BetaBadgeButtonVisibilityProperty
        = DependencyProperty.Register("BetaBadgeButtonVisibility", typeof(Visibility), typeof(CustomWindowContainer),
                new FrameworkPropertyMetadata(Visibility.Hidden));

    public Visibility BadgeButtonVisibility
    {
        get { return (Visibility)GetValue(BadgeButtonVisibilityProperty); }
        set { SetValue(BadgeButtonVisibilityProperty, value); }
    }

    public Visibility BetaBadgeButtonVisibility
    {
        get { return (Visibility)GetValue(BetaBadgeButtonVisibilityProperty); }
        set { SetValue(BetaBadgeButtonVisibilityProperty, value); }
    }
    
    /// <summary>
    /// Text shown on the badge; defaults to empty.
    /// </summary>
    public static readonly DependencyProperty BadgeLabelProperty
       = DependencyProperty.Register("BadgeLabel", typeof(string), typeof(CustomWindowContainer), new PropertyMetadata(string.Empty));

    public string BadgeLabel
    {
        get { return (string)GetValue(BadgeLabelProperty); }
        set { SetValue(BadgeLabelProperty, value); }
    }
    
    /// <summary>
    /// Defaults to true. The change callback is empty, so changing the value does nothing at once;
    /// _ShowSystemMenu and _OnDragButtonDoubleClick read it when they run.
    /// _WindowController_OnLoaded sets it false for size-to-content windows.
    /// </summary>
    public static readonly DependencyProperty AllowResizeProperty
       = DependencyProperty.Register("AllowResize", typeof(bool), typeof(CustomWindowContainer), new PropertyMetadata(true, (o, e) => {
        }));

    public bool AllowResize
    {
        get { return (bool)GetValue(AllowResizeProperty); }
        set { SetValue(AllowResizeProperty, value); }
    }

    private void
    _Resize(ResizeDirection direction)
    {
        // Sends the size system command with the direction value added to SC_SIZE to select the
        // edge or corner, leaving the sizing to the system; SendMessage returns after the window
        // has processed it.
        User32.SendMessage(_WindowInteropHelper.Handle, User32.WMSG.WM_SYSCOMMAND, (IntPtr)((int)User32.WMSYSCOMMAND_MSG.SC_SIZE + (int)direction), IntPtr.Zero);
    }

    private void
    _UpdateSizeAndPosition()
    {
        // PointToScreen gives device pixels while Left and Top are device-independent units, so
        // the point is mapped through TransformFromDevice. Example at 150% scaling: (300,150)
        // becomes (200,100). This needs a PresentationSource, so every caller runs it only after
        // load.
        Point p = _ContentArea.PointToScreen(new Point(0, 0));
        PresentationSource source = PresentationSource.FromVisual(this);
        p = source.CompositionTarget.TransformFromDevice.Transform(p);
        _WindowController.Left = p.X;
        _WindowController.Top = p.Y;
        // The content window takes the content area's actual size, so it covers that area exactly.
        _WindowController.Width = _ContentArea.ActualWidth;
        _WindowController.Height = _ContentArea.ActualHeight;
    }

    private void
    _DisableSystemMenuItem(IntPtr menu, User32.WMSYSCOMMAND_MSG itemID)
    {
        // If the state query fails (uint.MaxValue) or the item's low state bit is set, the system
        // menu is fetched again with the revert flag before the item is disabled.
        uint menu_state = User32.GetMenuState(menu, itemID, 0);
        if (menu_state == uint.MaxValue || (0 != (menu_state & 1u))) {
            menu = User32.GetSystemMenu(_WindowInteropHelper.Handle, true);
        }
        // The menu bar is redrawn only when EnableMenuItem does not return -1.
        if (-1 != User32.EnableMenuItem(menu, itemID, 1u)) {
            User32.DrawMenuBar(_WindowInteropHelper.Handle);
        }
    }

    private void
    _ShowSystemMenu(Point p)
    {
        IntPtr hMenu = User32.GetSystemMenu(_WindowInteropHelper.Handle, false);
        if (AllowResize == false)
        {
            // For custom window, we haven't managed resizing yet
            // Against the same behavior of a regular window (which can't
            // be resized) we disable resizing whenever allow resize is false
            _DisableSystemMenuItem(hMenu, User32.WMSYSCOMMAND_MSG.SC_RESTORE);
            _DisableSystemMenuItem(hMenu, User32.WMSYSCOMMAND_MSG.SC_SIZE);
            _DisableSystemMenuItem(hMenu, User32.WMSYSCOMMAND_MSG.SC_MAXIMIZE);
        }
        // TPM_RETURNCMD makes TrackPopupMenuEx return the chosen command id instead of sending it,
        // and 0 means the menu was dismissed. p must be in screen coordinates; both callers get it
        // from PointToScreen.
        int clicked = User32.TrackPopupMenuEx(hMenu,
                                              (uint)(User32.TPM_RETURNCMD | User32.TPM_LEFTBUTTON), (int)p.X, (int)p.Y,
                                              _WindowInteropHelper.Handle, IntPtr.Zero);
        if (clicked == 0) {
            // Menu was aborted
            return;
        }

        // The chosen command is posted as WM_SYSCOMMAND to this window, so moving, sizing,
        // minimizing or closing acts on the container and not on the content window.
        User32.PostMessage(_WindowInteropHelper.Handle, User32.WMSG.WM_SYSCOMMAND, new IntPtr(clicked), IntPtr.Zero);
    }

    private void
    _OnLoaded(object sender, RoutedEventArgs e)
    {
        // Runs once: the handler unsubscribes itself first.
        Loaded -= _OnLoaded;

        // The content window stays invisible until its own Loaded handler runs, matching the
        // container's zero opacity from the constructor.
        _WindowController.Opacity = 0;

        _WindowController.Loaded += _WindowController_OnLoaded;

        // The chrome is the container's size minus the content area's, and adding it to the
        // content window's sizes gives the container's. Example: container 500 wide with a
        // 480-wide content area has 20 of chrome, so a content window 400 wide with minimum 300
        // makes the container 420 wide with minimum 320.
        MinWidth = _WindowController.MinWidth + (Width - _ContentArea.ActualWidth);
        MinHeight = _WindowController.MinHeight + (Height - _ContentArea.ActualHeight);
        Width = _WindowController.Width + (Width - _ContentArea.ActualWidth);
        Height = _WindowController.Height + (Height - _ContentArea.ActualHeight);
        // As an owned window, the content window stays above the container and is minimized and
        // closed with it; only the container shows in the taskbar.
        _WindowController.ShowInTaskbar = false;
        _WindowController.Owner = this;
        _UpdateSizeAndPosition();
            
        // Move and size tracking is attached only after the content window has been placed and
        // shown.
        _WindowController.Show();
        LocationChanged += _OnLocationChanged;
        SizeChanged += _OnSizeChanged;
    }

    private void
    _OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // A false result cancels the close and keeps both windows open; otherwise a still-visible
        // content window is closed along with the container.
        if (WindowShouldClose != null && WindowShouldClose(this, _WindowController) == false)
        {
            e.Cancel = true;
            return;
        }
        else if (_WindowController != null && _WindowController.IsVisible) {
            _WindowController.Close();
        }

        // Focus goes back to the owner as this window closes.
        if (Owner != null) {
            Owner.Focus();
        }
    }

    protected void
    _CustomWindowContainer_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Any key pressed while the container is focused moves activation to the content window;
        // the event itself is not marked handled.
        _WindowController.Activate();
    }

    protected void
    _WindowController_OnLoaded(object sender, RoutedEventArgs e)
    {
        // Runs once; Closed is subscribed only now, so the content window closes the container
        // only after it has loaded.
        _WindowController.Loaded -= _WindowController_OnLoaded;
        _WindowController.Closed += _WindowController_OnClosed;

        // Centres the container on its owner and moves the content window along. Example: owner at
        // Left 100 and 800 wide, container 400 wide gives Left = 100 + (800 - 400) / 2 = 300.
        if (WindowStartupLocation == WindowStartupLocation.CenterOwner && Owner != null)
        {
            Left = Owner.Left + (Owner.ActualWidth - ActualWidth) / 2;
            Top = Owner.Top + (Owner.ActualHeight - ActualHeight) / 2;
            _UpdateSizeAndPosition();
        }

        // A size-to-content window sets its own size, so the container wraps it plus chrome,
        // resizing is turned off, and later content size changes are followed through
        // _WindowController_OnSizeChanged.
        if (_WindowController.SizeToContent == SizeToContent.WidthAndHeight)
        {
            Width = _WindowController.ActualWidth + (ActualWidth - _ContentArea.ActualWidth);
            Height = _WindowController.ActualHeight + (ActualHeight - _ContentArea.ActualHeight);
            AllowResize = false;
            _WindowController.SizeChanged += _WindowController_OnSizeChanged;
        }
        // Only after positions and sizes are final are the title copied, both windows made visible
        // and the container put in the taskbar.
        Title = _WindowController.Title;
        Opacity = 1.0;
        _WindowController.Opacity = 1.0;
        ShowInTaskbar = true;
    }

    protected void
    _WindowController_OnClosed(object sender, EventArgs e)
    {
        // Cleared first, so the container's own closing does not close the content window again
        // and WindowShouldClose receives null. The container's Close is queued on the dispatcher
        // rather than called from inside the Closed event.
        _WindowController = null;
        Dispatcher.BeginInvoke(new Action(() => { Close(); } ));
    }

    protected void
    _WindowController_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Recomputes the container size from the new content size plus the current chrome
        // difference, as _WindowController_OnLoaded does.
        Width = e.NewSize.Width + (ActualWidth - _ContentArea.ActualWidth);
        Height = e.NewSize.Height + (ActualHeight - _ContentArea.ActualHeight);
    }

    protected void
    _OnLocationChanged(object sender, EventArgs e)
    {
        // Moves and resizes that come before load are ignored, because _UpdateSizeAndPosition
        // needs the presentation source.
        if(!IsLoaded) return;
        _UpdateSizeAndPosition();
    }

    protected void
    _OnSizeChanged(object sender, EventArgs e)
    {
        if(!IsLoaded) return;
        _UpdateSizeAndPosition();
    }

    private void
    _OnIconButtonClicked(object sender, RoutedEventArgs e)
    {
        // The system menu opens at the content area's top-left corner, in screen coordinates.
        Point p = _ContentArea.PointToScreen(new Point(0, 0));
        _ShowSystemMenu(p);
        e.Handled = true;
    }

    private void
    _BetaVersionButtonClicked(object sender, RoutedEventArgs e)
    {
        Application.OpenLink("http://www.vendor.example/diskaid/download/pc-windows-beta");
    }

    private void
    _OnMinimizeButtonClicked(object sender, RoutedEventArgs e)
    {
        WindowState = WindowState.Minimized;
        e.Handled = true;
    }

    private void
    _OnMaximizeButtonClicked(object sender, RoutedEventArgs e)
    {
        // Maximized goes to Normal, and any other state, minimized included, goes to Maximized.
        WindowState = (WindowState == WindowState.Maximized) ? WindowState.Normal : WindowState.Maximized;
        e.Handled = true;
    }

    private void
    _OnCloseButtonClicked(object sender, RoutedEventArgs e)
    {
        Close();
        e.Handled = true;
    }

    private void
    _OnDragButtonClicked(object sender, MouseButtonEventArgs e)
    {
        // Lets the user drag the container; the content window follows through the LocationChanged
        // handler.
        DragMove();
        e.Handled = true;
    }

    private void
    _OnDragButtonRightClicked(object sender, MouseButtonEventArgs e)
    {
        // A sender that is not a UIElement falls back to the icon position; otherwise the menu
        // opens where the mouse was clicked.
        UIElement target = sender as UIElement;
        if (target == null) {
            // On Icon
            _OnIconButtonClicked(sender, e);
            return;
        }
        Point p = target.PointToScreen(e.GetPosition(target));
        _ShowSystemMenu(p);
        e.Handled = true;
    }

    private void
    _OnDragButtonDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Toggles maximize only for resizable windows, but the double-click is always consumed.
        if (AllowResize) {
            _OnMaximizeButtonClicked(sender, e);
        }
        e.Handled = true;
    }

    private void
    _OnResizeTopLeftButtonClicked(object sender, MouseButtonEventArgs e)
    {
        // Each resize handle starts the system sizing for its own edge or corner through _Resize.
        _Resize(ResizeDirection.TopLeft);
        e.Handled = true;
    }

    private void
    _OnResizeTopButtonClicked(object sender, MouseButtonEventArgs e)
    {
        _Resize(ResizeDirection.Top);
        e.Handled = true;
    }

    private void
    _OnResizeTopRightButtonClicked(object sender, MouseButtonEventArgs e)
    {
        _Resize(ResizeDirection.TopRight);
        e.Handled = true;
    }

    private void
    _OnResizeLeftButtonClicked(object sender, MouseButtonEventArgs e)
    {
        _Resize(ResizeDirection.Left);
        e.Handled = true;
    }

    private void
    _OnResizeRightButtonClicked(object sender, MouseButtonEventArgs e)
    {
        _Resize(ResizeDirection.Right);
        e.Handled = true;
    }

    private void
    _OnResizeBottomLeftButtonClicked(object sender, MouseButtonEventArgs e)
    {
        _Resize(ResizeDirection.BottomLeft);
        e.Handled = true;
    }

    private void
    _OnResizeBottomButtonClicked(object sender, MouseButtonEventArgs e)
    {
        _Resize(ResizeDirection.Bottom);
        e.Handled = true;
    }

    private void
    _OnResizeBottomRightButtonClicked(object sender, MouseButtonEventArgs e)
    {
        _Resize(ResizeDirection.BottomRight);
        e.Handled = true;
    }

    private void
    _OnBadgeButtonClicked(object sender, RoutedEventArgs e)
    {
        if (BadgeAction != null) {
            BadgeAction();
        }
        e.Handled = true;
    }
    #endregion

    #region Members
    /// <summary>
    /// Wraps this window's handle for the Win32 menu and sizing calls.
    /// </summary>
    private WindowInteropHelper _WindowInteropHelper;
    /// <summary>
    /// The hosted content window, created by GenericCustomWindowContainer and set to null once it
    /// has closed.
    /// </summary>
    protected Window _WindowController;

    // Sync with Win32
    private enum ResizeDirection
    {
        /// <summary>
        /// Each value is added to SC_SIZE in _Resize to select the edge or corner being dragged.
        /// </summary>
        Left = 1,
        Right = 2,
        Top = 3,
        TopLeft = 4,
        TopRight = 5,
        Bottom = 6,
        BottomLeft = 7,
        BottomRight = 8,
    }
    #endregion
}

// GenericCustomWindowContainer
// specializes CustomWindowContainer to provide a .WindowController
// member
public abstract class GenericCustomWindowContainer<T> : CustomWindowContainer
    where T : Window, new()
{
    #region Properties
    /// <summary>
    /// Typed view of the content window; null after the content window has closed.
    /// </summary>
    public T WindowController
    { get { return _WindowController as T; } }
    #endregion
    #region ctor
    /// <summary>
    /// The base constructor runs first, so the content window is created after the container's
    /// handlers are attached; T needs a public parameterless constructor.
    /// </summary>
    public GenericCustomWindowContainer()
    {
        _WindowController = new T();
    }
    #endregion
}
}
