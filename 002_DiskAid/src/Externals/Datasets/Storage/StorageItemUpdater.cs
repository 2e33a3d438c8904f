/*
 * Pairs a library storage item with the action that reloads it, so StorageItem can start, refresh,
 * check or stop loads without knowing which load method is used.
 */
using System;
using NORSANEX.Notifications;
using NORSANEX;

namespace Externals.Datasets.Storage
{
    public class StorageItemUpdater
    {
        private NORSANEX.StorageItem _Item;
        private Action _UpdateMethod;

        public StorageItemUpdater(NORSANEX.StorageItem item, Action updateMethod)
        {
            _UpdateMethod = updateMethod;
            _Item         = item;
        }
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
        /// <summary>
        /// With clearAll true, the default, the item's loaded data is emptied before the reload;
        /// false keeps it while the reload runs.
        /// </summary>
        public void RefreshData(bool clearAll=true)
        {
            if(clearAll)
                _Item.clearData();
            _UpdateMethod();
        }
        public NORSANEX.StorageItem Item()
        {
            return _Item;
        }
    }
}
