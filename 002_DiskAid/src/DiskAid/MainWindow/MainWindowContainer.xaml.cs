/*
 * Code-behind for the main window shell. On load it restores the saved window position and then
 * saves it on every move. It shows a register badge while the app is unregistered and updates it
 * when the registration flag changes. It also installs a Win32 message hook that forwards
 * WM_COPYDATA payloads to the window controller.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;

using NORSANEX;

using NORSANEX.Helpers;
using NORSANEX.Interop;

using System.Drawing;
using DiskAid.Base;
using DiskAid.CustomWindow;
using DiskAid.Datasets.Books;
using DiskAid.Datasets.Calls;
using DiskAid.Datasets.Contacts;
using DiskAid.Datasets.iOSApps;
using DiskAid.Datasets.Medias;
using DiskAid.Datasets.Messages;
using DiskAid.Datasets.Notes;
using DiskAid.Datasets.Shortcuts;
using DiskAid.Datasets.Storage;
using DiskAid.Datasets.Tones;
using DiskAid.Datasets.VoiceMails;
using DiskAid.Datasets.VoiceMemos;
using System.Drawing.Drawing2D;

namespace DiskAid.MainWindow
{
    public partial class MainWindowContainer : GenericCustomWindowContainer<MainWindowController>
    {
        public MainWindowContainer()
        {
            // Hooked before InitializeComponent. The handler unhooks itself, so the setup inside
            // it runs once.
            Loaded += _OnLoaded;

            BadgeLabel = L10N.Localize("MainMenuRegister");
            BadgeAction = () => { WindowController.ShowBuyScreen(); };
            BetaBadgeButtonVisibility = Visibility.Hidden;

            InitializeComponent();
        }

        void _OnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= _OnLoaded;

            // The position is restored before LocationChanged is hooked, so only later moves write
            // back to settings. They are written as truncated integer coordinates.
            Left = Properties.Settings.Default.mainWindowPosition.X;
            Top = Properties.Settings.Default.mainWindowPosition.Y;

            LocationChanged += _MainWindowConainer_OnLocationChanged;

            if (!ToolKitConfig.Instance.AppRegistered)
            {
                BadgeButtonVisibility = Visibility.Visible;
            }

            ToolKitConfig.Instance.PropertyChanged += _OnToolKitConfigPropertyChanged;

            // The hook needs the window's HwndSource, which exists only once the window has a
            // handle, so it is installed here in Loaded.
            var source = PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
            source.AddHook(new HwndSourceHook(WndProc));
        }

        void _MainWindowConainer_OnLocationChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.mainWindowPosition = new System.Drawing.Point((int)this.Left, (int)this.Top);
        }

        void _OnToolKitConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // BeginInvoke runs the badge update on the window's dispatcher thread whichever thread
            // raised the event. Other property names are ignored.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (e.PropertyName == "AppRegistered")
                {
                    BadgeButtonVisibility = ToolKitConfig.Instance.AppRegistered ? Visibility.Hidden : Visibility.Visible;
                }
            }));
        }

        private IntPtr WndProc(System.IntPtr hwnd, int msg, System.IntPtr wParam, System.IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                // Decodes the COPYDATA structure that lParam points to, routes it, and marks it
                // handled. Every other message passes through with handled left false, and the
                // hook always returns IntPtr.Zero.
                case (int)User32.WMSG.WM_COPYDATA:
                    var dataMessage = NORSANEX.Interop.WndProc.CopyDataMessage.DataMessageFromCopyDataStruct(lParam);
                    WindowController.RouteDataMessage(dataMessage);
                    handled = true;
                    break;
                default:
                    break;
            }

            return IntPtr.Zero;
        }
    }
}
