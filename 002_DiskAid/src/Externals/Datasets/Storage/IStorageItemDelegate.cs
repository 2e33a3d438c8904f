/*
 * Declares the callbacks that report a StorageItem update's start, progress, end and failure. Each
 * callback passes the item and a notification, and failures also pass an error.
 */
using NORSANEX;

namespace Externals.Datasets.Storage
{
    public interface IStorageItemDelegate
    {
        void StorageItemUpdateDidStart(StorageItem storageItem, Notification notification);
        void StorageItemUpdateInProgress(StorageItem storageItem, Notification notification);
        void StorageItemUpdateDidEnd(StorageItem storageItem, Notification notification);
        void StorageItemUpdateDidFailWithError(StorageItem storageItem, ErrorObject error, Notification notification);
    }
}
