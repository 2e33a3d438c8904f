/*
 * Code-behind for the voice mail context menu, a ContextMenuController whose constructor only
 * loads the menu content declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DiskAid.MainWindow;
using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Datasets.VoiceMails
{
    /// <summary>
    /// Interaction logic for VoiceMailMenuController.xaml
    /// </summary>
    public partial class VoiceMailMenuController : ContextMenuController
    {
        public VoiceMailMenuController()
        {
            InitializeComponent();
        }
    }
}
