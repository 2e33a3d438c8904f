namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Folder content as tiles: an icon with the name, kind and size beside it.
    /// </summary>
    public partial class StorageTilesViewController : StorageContentViewController
    {
        public StorageTilesViewController()
        {
            InitializeComponent();
            _SetContentElements(_ContentListBox, _EmptyFolderTextBlock);
        }
    }
}
