/*
 * Pairs a native NORSANEX dataset manager with the action that loads its data, and forwards
 * update, abort and refresh calls to them. DatasetManager compares NORSANEXDatasetManager with
 * each notification's sender to filter notifications.
 */
using System;
using NORSANEX;

namespace DiskAid.Datasets.BaseClasses
{
    public class DatasetUpdater
    {
        #region Properties
        private NORSANEX.DatasetManager _NORSANEXDatasetManager;
        private Action _DatasetUpdateMethod;
        public Action ClearDataMethod { get; set; }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// datasetUpdateMethod defaults to null. PerformUpdateRequest and RefreshData invoke it
        /// without a check, so callers of those methods must supply it.
        /// </summary>
        public DatasetUpdater(NORSANEX.DatasetManager norsanexDatasetManager, Action datasetUpdateMethod = null)
        {
            _NORSANEXDatasetManager = norsanexDatasetManager;
            _DatasetUpdateMethod = datasetUpdateMethod;
        }
        ~DatasetUpdater()
        {
            _NORSANEXDatasetManager = null;
        }
        #endregion

        #region Public access to Data
        public void PerformUpdateRequest()
        {
            _DatasetUpdateMethod.Invoke();
        }

        public Boolean UpdateInProgress()
        {
            return _NORSANEXDatasetManager.loadingInProgress();
        }

        public void AbortUpdateRequest()
        {
            _NORSANEXDatasetManager.stopLoading();
        }

        /// <summary>
        /// Clearing comes first so the reload starts from empty data. ClearDataMethod, when set,
        /// replaces the native clearData call.
        /// </summary>
        public void RefreshData()
        {
            if (ClearDataMethod != null)
                ClearDataMethod.Invoke();
            else
                _NORSANEXDatasetManager.clearData();
            _DatasetUpdateMethod.Invoke();
        }
        #endregion
        
        public NORSANEX.DatasetManager NORSANEXDatasetManager { get { return _NORSANEXDatasetManager; } }
    }
}
