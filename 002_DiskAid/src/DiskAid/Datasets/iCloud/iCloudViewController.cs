/*
 * A storage browser view for iCloud built on StorageViewController. One constructor takes a device
 * and adds nothing. The other takes no device and shows the iCloud StorageManager's tree, starting
 * at the given node or, when that node is null, at a new node for the storage root.
 */
using System.Windows.Controls;
using System.Windows;

using NORSANEX;
using Externals.Datasets.Storage;
using Externals.UICustom;

using DiskAid;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.Storage;

namespace DiskAid.Datasets.iCloud {
    /// <summary>
    /// iCloudViewController
    /// </summary>
    public class iCloudViewController : StorageViewController {

        /// <summary>
        /// iCloudViewController
        /// </summary>
        /// <param name="device"></param>
        public iCloudViewController(NORSANEX.Device device ) : base(device) {            
        }

        /// <summary>
        /// iCloudViewController
        /// </summary>
        public iCloudViewController(StorageItemNode rootNode) : base(null) {
            StorageManager = NORSANEX.Singleton<iCloudManager>.Instance.StorageManager;
            if (rootNode == null) {
                RootItemNode = new StorageItemNode( StorageManager.RootItem );
            } else {
                RootItemNode = rootNode;
            }
            // The tree view shows only the subdirectories of the chosen root node.
            _StorageTreeView.ItemsSource = RootItemNode.Subdirectories;
        }


    }
}
