using System.Collections.Generic;

using Externals.Datasets.Storage;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// A storage change started from the storage view and the nodes it touches, kept until the
    /// toolkit operation running it ends so the view can update those nodes. Target is the folder
    /// the items go into (drag in, move, new folder), the folder they are deleted from, or the
    /// renamed node itself.
    /// </summary>
    public class StorageOperation
    {
        public enum Type
        {
            DragIn,
            Move,
            Rename,
            NewFolder,
            Delete
        };

        public Type OperationType { get; private set; }
        public StorageItemNode Target { get; private set; }
        public List<StorageItemNode> ItemsList { get; private set; }

        /// <summary>
        /// Rename only: the name shown before, put back if the rename fails, and the new name.
        /// </summary>
        public string OldName { get; private set; }
        public string NewName { get; private set; }

        /// <summary>
        /// The toolkit operation, set once the storage manager has started it.
        /// </summary>
        public NORSANEX.Operation Operation { get; set; }

        private StorageOperation(Type operationType, StorageItemNode target, List<StorageItemNode> itemsList)
        {
            OperationType = operationType;
            Target = target;
            ItemsList = itemsList ?? new List<StorageItemNode>();
        }

        /// <summary>
        /// Items from outside the device (computer files, or nodes copied in the view) copied into
        /// the folder.
        /// </summary>
        public static StorageOperation DragIn(StorageItemNode folderNode, List<StorageItemNode> items)
        {
            return new StorageOperation(Type.DragIn, folderNode, items);
        }

        public static StorageOperation Move(StorageItemNode folderNode, List<StorageItemNode> items)
        {
            return new StorageOperation(Type.Move, folderNode, items);
        }

        public static StorageOperation Rename(StorageItemNode node, string oldName, string newName)
        {
            return new StorageOperation(Type.Rename, node, null) { OldName = oldName, NewName = newName };
        }

        public static StorageOperation NewFolder(StorageItemNode folderNode)
        {
            return new StorageOperation(Type.NewFolder, folderNode, null);
        }

        public static StorageOperation Delete(StorageItemNode folderNode, List<StorageItemNode> items)
        {
            return new StorageOperation(Type.Delete, folderNode, items);
        }
    }
}
