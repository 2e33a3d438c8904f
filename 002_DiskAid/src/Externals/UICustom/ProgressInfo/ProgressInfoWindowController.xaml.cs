/*
 * Window that shows a Page in its frame and cancels each Closing event it receives through its own
 * handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Externals.UICustom.ProgressInfo
{
    /// <summary>
    /// Interaction logic for ProgressInfoWindowController.xaml
    /// </summary>
    public partial class ProgressInfoWindowController : Window
    {
        public Page PageContent
        {
            set
            {
                // Write-only: each assignment navigates the frame to the given page, and there is
                // no getter to read it back.
                _ContentFrame.Navigate(value);
            }
        }
        
        public ProgressInfoWindowController(Page pageContent = null)
        {
            InitializeComponent();

            if (pageContent != null)
                PageContent = pageContent;

            Closing += PreventClose;
        }

        public void PreventClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
