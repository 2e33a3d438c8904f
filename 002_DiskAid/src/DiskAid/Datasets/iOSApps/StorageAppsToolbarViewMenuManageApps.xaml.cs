/*
 * Menu control whose content is defined in its XAML markup; the constructor only loads that markup
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DiskAid.Datasets.iOSApps
{
    /// <summary>
    /// Interaction logic for StorageAppsToolbarViewMenuManageApps.xaml
    /// </summary>
    public partial class StorageAppsToolbarViewMenuManageApps : Menu
    {
        public StorageAppsToolbarViewMenuManageApps()
        {
            InitializeComponent();
        }
    }
}
