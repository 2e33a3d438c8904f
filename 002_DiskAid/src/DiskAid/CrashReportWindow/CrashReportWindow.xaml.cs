/*
 * Dialog that lets the user add a comment to a pending crash report. Send passes the text box
 * contents to the shared CrashReporter, which posts the report, and either button then closes the
 * window.
 */
using System.Windows;
using System.Windows.Controls;

using NORSANEX;

using DiskAid.Helpers;

namespace DiskAid.CrashReportWindow
{
    /// <summary>
    /// Interaction logic for CrashReportWindow.xaml
    /// </summary>
    public partial class CrashReportWindow : Window
    {
        public CrashReportWindow()
        {
            this.InitializeComponent();
        }

        private void _OnCancelButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }
        private void _OnSendButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Singleton<CrashReporter>.Instance.SendCrashReport(this._TextBox.Text);
            this.Close();
        }
    }
}
