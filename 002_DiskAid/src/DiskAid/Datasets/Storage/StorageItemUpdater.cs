/*
 * Holds a NORSANEX item and its loading action. PerformUpdateRequest and RefreshData both run the
 * action, and RefreshData first clears the item's data unless clearAll is false.
 */
using NORSANEX;
using System;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Pairs a NORSANEX item with the action that loads it. Status and cancellation go straight to the
    /// item.
    /// </summary>
    public class StorageItemUpdater
    {
        private NORSANEX.StorageItem _Item;
        private Action _UpdateMethod;

        public StorageItemUpdater(NORSANEX.StorageItem item, Action updateMethod)
        {
            _UpdateMethod = updateMethod;
            _Item = item;
        }

        /// <summary>
        /// The finalizer only drops the item reference.
        /// </summary>
        ~StorageItemUpdater()
        {
            _Item = null;
        }

        public void PerformUpdateRequest()
        {
            _UpdateMethod();
        }

        public bool UpdateInProgress()
        {
            return _Item.loadingInProgress();
        }

        public void AbortUpdateRequest()
        {
            _Item.stopLoading();
        }

        public void RefreshData(bool clearAll = true)
        {
            // Passing false reloads on top of the existing data.
            if(clearAll) _Item.clearData();
            _UpdateMethod();
        }

        public NORSANEX.StorageItem Item()
        {
            return _Item;
        }
    }
}
