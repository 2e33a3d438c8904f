using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

using DiskAid.MainWindow;

using NORSANEX;

namespace DiskAid.ProcessInfo
{
  /// <summary>
  /// Interaction logic for ProcessInfoDialogWindow.xaml
  /// </summary>
  public partial class ProcessInfoDialogWindow : Window
  {
    // 
    // These are the sub pages that exist inside of the dialog
    // 

    public System.Windows.Controls.Page? PageContent { set { _ContentFrame.Navigate(value); } }

    //
    // Construction
    //
    public ProcessInfoDialogWindow(System.Windows.Controls.Page? pageContent = null)
    {
      this.InitializeComponent();
      if (pageContent != null) PageContent = pageContent;

      // 
      // Closing
      // 
      this.Closing += new CancelEventHandler(this.PreventClose);
    }

    /// <summary>
    /// Every close request is cancelled, including calls to Close, so the window stays open as long
    /// as this handler is attached to Closing.
    /// </summary>
    public void PreventClose(object? sender, CancelEventArgs e)
    {
      e.Cancel = true;
    }
  }
}
