/*
 * Context-menu controller that the toolbar creates anew on each open; InitializeComponent loads
 * its content from markup.
 */
using System.Windows;

using NORSANEX.Helpers;

using DiskAid.Datasets.Media;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.Storage;

namespace DiskAid.MainWindow
{
    public partial class MainWindowToolbarCopyToDeviceMenuController : ContextMenuController
    {
        public MainWindowToolbarCopyToDeviceMenuController()
        {
            InitializeComponent();
        }
    }
}
