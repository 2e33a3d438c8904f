using System.Windows.Controls;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// The items of the storage toolbar's options button: show or hide hidden files, all apps
    /// and the root path of apps. Their labels follow the settings through
    /// StorageMenuController.LocalizeBrowserOptionsMenu each time the menu opens.
    /// </summary>
    public partial class StorageToolbarViewMenuOptions : Menu
    {
        public StorageToolbarViewMenuOptions()
        {
            InitializeComponent();
        }
    }
}
