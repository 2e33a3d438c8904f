/*
 * Hosts CrashReportWindow in a fixed-size custom window container that opens centered on its
 * owner.
 */
using System.Windows;

namespace DiskAid.CrashReportWindow
{
    public class CrashReportWindowContainer : CustomWindow.GenericCustomWindowContainer<CrashReportWindow>
    {
        public CrashReportWindowContainer() : base()
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.AllowResize = false;
            this.Loaded += this._OnLoaded;
            this.InitializeComponent();
        }

        private void _OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself on first load, so it runs only once and does nothing
            // further.
            this.Loaded -= this._OnLoaded;
        }

    }
}
