namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Folder content as large icons (or thumbnails) with the names under them.
    /// </summary>
    public partial class StorageLargeIconsViewController : StorageContentViewController
    {
        public StorageLargeIconsViewController()
        {
            InitializeComponent();
            _SetContentElements(_ContentListBox, _EmptyFolderTextBlock);
        }
    }
}
