using Externals.Datasets.Storage;

using DiskAid.Datasets.Storage;

namespace DiskAid.Datasets.Shortcuts
{
    /// <summary>
    /// The storage view of a shortcut: it browses the shortcut's folder on the device, taken as
    /// the root, with a storage manager of its own for that root.
    /// </summary>
    public class ShortcutViewController : StorageViewController
    {
        public ShortcutViewController(StorageItemNode rootNode) : base(rootNode.StorageItem.Device)
        {
            RootItemNode = rootNode;
            StorageManager = Externals.Datasets.Storage.StorageManager.StorageManagerForRootItem(RootItemNode.StorageItem);

            // The tree lists the subfolders of the shortcut's folder.
            _StorageTreeView.ItemsSource = RootItemNode.Subdirectories;
        }
    }
}
