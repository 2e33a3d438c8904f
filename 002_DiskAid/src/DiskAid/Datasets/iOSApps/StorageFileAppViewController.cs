/*
 * Shows the documents of a file-sharing app on an iOS device as a storage tree. The Pro variant is
 * chosen when the device's element set includes it and it is installed. Otherwise the plain
 * variant is tried under the same two conditions. For non-iOS devices, or when neither applies,
 * the constructor returns without setting a root, storage manager or tree source here.
 */
using System;

using NORSANEX;

using Externals.Datasets.Storage;
using StorageItem = Externals.Datasets.Storage.StorageItem;

namespace DiskAid.Datasets.iOSApps
{
    public class StorageFileAppViewController : Storage.StorageViewController
    {

        public StorageFileAppViewController(Device device) : base(device)
        {
            if (device.type() != Device.Type.TypeiOS) return;

            Device.ElementSet elementSet = (Device.ElementSet)device.elementSet();
            iOSDevice iosDevice = device.convertToType<iOSDevice>();

            if ((elementSet & Device.ElementSet.ElementSetFileAppPro) != 0 && iosDevice.fileAppProInstalled())
            {
                this.RootItemNode = new StorageItemNode(StorageItem.StorageItemForFileAppProDocumentsOnDevice(device));
            }
            else if ((elementSet & Device.ElementSet.ElementSetFileApp) != 0 && iosDevice.fileAppInstalled())
            {
                this.RootItemNode = new StorageItemNode(StorageItem.StorageItemForFileAppDocumentsOnDevice(device));
            }
            else return;

            this.StorageManager = Externals.Datasets.Storage.StorageManager.StorageManagerForRootItem(this.RootItemNode.StorageItem);
            this._StorageTreeView.ItemsSource = this.RootItemNode.Subdirectories;
        }
    }

}
