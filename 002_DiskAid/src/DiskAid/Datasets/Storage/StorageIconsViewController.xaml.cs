namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Folder content as icons with the names under them.
    /// </summary>
    public partial class StorageIconsViewController : StorageContentViewController
    {
        public StorageIconsViewController()
        {
            InitializeComponent();
            _SetContentElements(_ContentListBox, _EmptyFolderTextBlock);
        }
    }
}
