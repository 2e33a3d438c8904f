/*
 * Adds attached Source and HTMLContent properties so XAML can drive a WPF WebBrowser by URI or by
 * an HTML string. Each change first hooks a one-shot LoadCompleted handler and then navigates.
 * When the page finishes loading, the handler unhooks itself and reads the desktop DPI. If the
 * scale is not 100%, it sets the browser's optical zoom through the hidden ActiveX object using
 * reflection.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using NORSANEX.Interop;

using System.Windows.Interop;

namespace DiskAid.Helpers
{
    public static class WebBrowserBehavior
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.RegisterAttached(
                "Source",
                typeof(string),
                typeof(WebBrowserBehavior),
                new PropertyMetadata(string.Empty, (o, e) =>
                {
                    
                    var webBrowser = o as WebBrowser;
                    var newValue = e.NewValue as string;

                    // Targets that are not a WebBrowser, and null values, are ignored. Any other
                    // string must parse as an absolute URI, or the Uri constructor throws.
                    if (webBrowser == null || newValue == null) { return; }

                    var uri = new Uri(newValue);
                    // The handler is hooked before navigating so it is already in place when the
                    // load finishes.
                    webBrowser.LoadCompleted += _WebBrowser_LoadCompleted;
                    webBrowser.Source = uri;
                }));

        public static string GetSource(DependencyObject o)
        {
            return (string)o.GetValue(SourceProperty);
        }

        public static void SetSource(DependencyObject o, string value)
        {
            o.SetValue(SourceProperty, value);
        }

        public static readonly DependencyProperty HTMLContentProperty =
            DependencyProperty.RegisterAttached(
                "HTMLContent",
                typeof(string),
                typeof(WebBrowserBehavior),
                new PropertyMetadata(string.Empty, (o, e) =>
                {
                    
                    var webBrowser = o as WebBrowser;
                    var newValue = e.NewValue as string;

                    if (webBrowser == null || newValue == null) { return; }

                    // Same sequence as Source, except that the string is rendered as HTML rather
                    // than parsed as a URI.
                    webBrowser.LoadCompleted += _WebBrowser_LoadCompleted;
                    webBrowser.NavigateToString(newValue);
        
                }));

        public static string GetHTMLContent(DependencyObject o)
        {
            return (string)o.GetValue(HTMLContentProperty);
        }

        public static void SetHTMLContent(DependencyObject o, string value)
        {
            o.SetValue(HTMLContentProperty, value);
        }

        /// <summary>
        /// Divides the desktop's logical pixels per inch by 96, the 100% baseline, so 144 dpi gives
        /// 1.5. If any step throws, it returns the 1.0 default instead. SetProcessDPIAware runs
        /// first so Windows reports the real DPI rather than a virtualized 96.
        /// </summary>
        static PointF GetCurrentDIPScale ()
        {
            PointF returnValue = new PointF(1.0f, 1.0f);

            try {
                User32.SetProcessDPIAware();
                var g = Graphics.FromHwnd(IntPtr.Zero);
                var desktop = g.GetHdc();
                int LogicalPixelsX = GDI32.GetDeviceCaps(desktop, (int)DeviceCap.LOGPIXELSX);
                int LogicalPixelsY = GDI32.GetDeviceCaps(desktop, (int)DeviceCap.LOGPIXELSY);

                returnValue.X = LogicalPixelsX / 96f;
                returnValue.Y = LogicalPixelsY / 96f;

                return returnValue;
            } catch ( Exception ) {}

            return returnValue;
        }

        static void _WebBrowser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            WebBrowser webBrowser = sender as WebBrowser;
            // Unhooking here keeps the zoom from being reapplied on later navigations unless a
            // property change hooks it again.
            webBrowser.LoadCompleted -= _WebBrowser_LoadCompleted;

            PointF DIPScale = GetCurrentDIPScale();
            // Compares the truncated X percentage against 100. At 1.25 the zoom becomes 1.25 ×
            // 1.25 × 100 = 156.25, truncated to 156.
            if (100 != (int)(DIPScale.X * 100)) {
                _WebBrowser_SetZoom(webBrowser, (int)((DIPScale.X * DIPScale.Y) * 100));
            }
        }

        static void _WebBrowser_SetZoom(WebBrowser webBrowser, int zoom)
        {
            int OLECMDID_OPTICAL_ZOOM = 63;
            int OLECMDEXECOPT_DONTPROMPTUSER = 0;
            webBrowser.SnapsToDevicePixels = true;
            
            // Reads a non-public WebBrowser field by name. It returns quietly if the field does
            // not exist or the ActiveX object has not been created yet.
            FieldInfo fieldInfo = typeof(WebBrowser).GetField("_axIWebBrowser2",
                                                              BindingFlags.Instance | BindingFlags.NonPublic);
            if (fieldInfo == null)
            {
                return;
            }

            object activeXInstance = fieldInfo.GetValue(webBrowser);
            if (activeXInstance == null)
            {
                return;
            }

            try {
                // Calls ExecWB late-bound with the optical-zoom command, no prompt, and the zoom
                // percent. Any exception is swallowed, so zoom failures leave the page at its
                // default size.
                activeXInstance.GetType().InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, activeXInstance, new object[] { OLECMDID_OPTICAL_ZOOM, OLECMDEXECOPT_DONTPROMPTUSER, zoom, System.IntPtr.Zero });
            } catch ( Exception ) {}
        }
    }
}
