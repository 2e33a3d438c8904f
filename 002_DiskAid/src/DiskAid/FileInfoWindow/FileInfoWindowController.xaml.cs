using System.Windows;

using Externals.Datasets.Storage;

namespace DiskAid.FileInfoWindow
{
    /// <summary>
    /// The "get info" window of a storage item (shown inside a FileInfoWindowContainer): its icon,
    /// name, kind, size, location and dates, read from StorageItemNode.
    /// </summary>
    public partial class FileInfoWindowController : Window
    {
        private StorageItemNode _StorageItemNode;

        /// <summary>
        /// The node shown; the window takes its name as title.
        /// </summary>
        public StorageItemNode StorageItemNode
        {
            get { return _StorageItemNode; }
            set
            {
                _StorageItemNode = value;
                DataContext = value;
                Title = value != null ? value.LocalizedName : "";
            }
        }

        public FileInfoWindowController()
        {
            InitializeComponent();
        }
    }
}
