/*
 * Code-behind for the voice memo context menu controller; it only loads its XAML content and
 * inherits all behavior from ContextMenuController.
 */
using System.Windows;
using System.Windows.Controls;

using NORSANEX;
using NORSANEX.Helpers;

using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Datasets.VoiceMemos
{
    /// <summary>
    /// Interaction logic for VoiceMemoMenuController.xaml
    /// </summary>
    public partial class VoiceMemoMenuController : ContextMenuController
    {
        public VoiceMemoMenuController()
        {
            this.InitializeComponent();
        }
    }
}
