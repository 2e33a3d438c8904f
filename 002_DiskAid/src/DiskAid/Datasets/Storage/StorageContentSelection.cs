using System.Collections.Generic;

using Externals.Datasets.Storage;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// What the storage commands act on: the selected nodes, one file node and one folder node
    /// (see StorageViewController.GetContentSelection for how they are chosen).
    /// </summary>
    public class StorageContentSelection
    {
        public List<StorageItemNode> SelectedNodes { get; private set; }
        public StorageItemNode FileNode { get; private set; }
        public StorageItemNode FolderNode { get; private set; }

        public StorageContentSelection(List<StorageItemNode> selectedNodes, StorageItemNode fileNode, StorageItemNode folderNode)
        {
            SelectedNodes = selectedNodes ?? new List<StorageItemNode>();
            FileNode = fileNode;
            FolderNode = folderNode;
        }
    }
}
