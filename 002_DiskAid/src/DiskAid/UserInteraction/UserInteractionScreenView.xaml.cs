/*
 * Shows a screen's HTML in a page and steers the browser's navigation. Assigning ScreenData sets
 * the ScreenURL the page displays. Every navigation away from that URL is cancelled. Links whose
 * host is the app's own scheme are handled in-app as a button, a close or a register action, and
 * all other links are opened externally. While the buy screen is shown, the page also closes
 * itself once the app becomes registered.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using NORSANEX;
using DiskAid.Base;
using DiskAid.MainWindow;
using Externals.Helpers;

namespace DiskAid.UserInteraction
{
    public partial class UserInteractionScreenView : Page
    {
        /// <summary>
        /// Stores the URL as a dependency property with an empty-string default, so it can take
        /// part in WPF binding.
        /// </summary>
        public static DependencyProperty ScreenURLProperty = DependencyProperty.Register("ScreenURL", typeof(string), typeof(UserInteractionScreenView), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Called to close the page. After each call the page sets ScreenData to null, which also
        /// unsubscribes from config changes.
        /// </summary>
        public Action CloseCallback;
        protected ScreenData _ScreenData;

        public UserInteractionScreenView()
        {
            InitializeComponent();
        }

        public ScreenData ScreenData
        {
            get { return _ScreenData; }
            set
            {
                // The handler is always removed first, so reassigning ScreenData never subscribes
                // twice. Setting null leaves ScreenURL at its last value.
                _ScreenData = value;
                ToolKitConfig.Instance.PropertyChanged -= _OnToolkitConfigPropertyChanged;
                if (_ScreenData != null)
                {
                    ScreenURL = _ScreenData.htmlURL();
                    // Only the bundled buy screen listens for registration changes, so that it can
                    // close itself when the app becomes registered.
                    if (ScreenURL == Singleton<AppResource>.Instance.PathForResource("screen_buy.html", null))
                    {
                        ToolKitConfig.Instance.PropertyChanged += _OnToolkitConfigPropertyChanged;
                    }
                }
            }
        }

        public string ScreenURL
        {
            get { return (string)GetValue(ScreenURLProperty); }
            set { SetValue(ScreenURLProperty, value); }
        }

        private void _WebBrowser_OnNavigating(object sender, NavigatingCancelEventArgs e)
        {
            WebBrowser browser = sender as WebBrowser;
            if (browser == null || ScreenData == null)
            {
                return;
            }

            // The screen's own page is allowed to load; any other navigation is cancelled below
            // and handled by this code instead.
            if (e.Uri == new Uri(ScreenURL))
            {
                return;
            }

            e.Cancel = true;

            if (e.Uri.Host == "com.privaza.diskaid")
            {
                // Button actions are looked up by the link's full absolute URI, so a link must
                // match a button key exactly.
                ButtonData button = ScreenData.buttons().ObjectForKey(e.Uri.AbsoluteUri);
                if (button != null && button.target() != null)
                {
                    button.invokeAction();
                    if (CloseCallback != null)
                    {
                        CloseCallback();
                        ScreenData = null;
                    }
                    return;
                }

                // A "/close" path closes the page without invoking any button.
                if (e.Uri.AbsolutePath == "/close")
                {
                    if (CloseCallback != null)
                    {
                        CloseCallback();
                        ScreenData = null;
                    }
                    return;
                }

                // A "/register" path opens the register window but leaves this page open.
                if (e.Uri.AbsolutePath == "/register")
                {
                    MainWindowController controller = (Application.Current.MainWindow as MainWindowContainer).WindowController;
                    if (controller != null)
                    {
                        controller.ShowRegisterWindow();
                    }
                }
            }
            else
            {
                // Links on any other host are opened outside the embedded browser.
                NORSANEX.CSharp.Windows.Application.OpenLink(e.Uri.AbsoluteUri);
            }
        }

        private void _OnToolkitConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Acts only when AppRegistered has just become true while a screen and a close
            // callback are present.
            if (e.PropertyName == "AppRegistered" && ScreenData != null && ToolKitConfig.Instance.AppRegistered && CloseCallback != null)
            {
                // The close is run through the page's Dispatcher, so the callback and the reset
                // happen on that dispatcher's thread.
                Dispatcher.Invoke(new Action(() =>
                {
                    CloseCallback();
                    ScreenData = null;
                }));
            }
        }
    }
}
