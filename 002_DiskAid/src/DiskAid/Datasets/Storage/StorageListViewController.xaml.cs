namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Folder content as a list of small icons and names, in columns.
    /// </summary>
    public partial class StorageListViewController : StorageContentViewController
    {
        public StorageListViewController()
        {
            InitializeComponent();
            _SetContentElements(_ContentListBox, _EmptyFolderTextBlock);
        }
    }
}
