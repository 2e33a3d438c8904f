namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Folder content as a table: name, size, kind, modification and creation dates.
    /// </summary>
    public partial class StorageDetailedViewController : StorageContentViewController
    {
        public StorageDetailedViewController()
        {
            InitializeComponent();
            _SetContentElements(_ContentListBox, _EmptyFolderTextBlock);
        }
    }
}
