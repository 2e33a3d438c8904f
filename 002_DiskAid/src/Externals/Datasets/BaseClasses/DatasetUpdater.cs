/*
 * Couples a NORSANEX dataset manager with a caller-supplied load delegate so callers can start,
 * refresh, abort or poll a dataset load. Loading starts only through the delegate, while abort and
 * progress queries go to the manager. RefreshData clears the data first and then reloads.
 */
using System;


namespace Externals.Datasets.BaseClasses
{
    /// <summary>
    /// Wraps a NORSANEX dataset manager: starts a load through a supplied delegate, and aborts or
    /// queries loading through the manager.
    /// </summary>
    public class DatasetUpdater
    {
        

        #region Initialization & Destruction Methods

        /// <summary>
        /// The delegate defaults to null, and PerformUpdateRequest and RefreshData invoke it
        /// without a check, so both need a delegate passed here or they throw a
        /// NullReferenceException.
        /// </summary>
        public DatasetUpdater(NORSANEX.DatasetManager norsanexDatasetManager,
            Action datasetUpdateMethod = null)
        {
            _NORSANEXDatasetManager = norsanexDatasetManager;
            _DatasetUpdateMethod = datasetUpdateMethod;
        }

        ~DatasetUpdater()
        {
            _NORSANEXDatasetManager = null;
        }

        #endregion

        #region Public Methods
        public void PerformUpdateRequest()
        {
            _DatasetUpdateMethod();
        }

        public bool UpdateInProgress()
        {
            return _NORSANEXDatasetManager.loadingInProgress();
        }

        public void AbortUpdateRequest()
        {
            _NORSANEXDatasetManager.stopLoading();
        }

        public void RefreshData()
        {
            // A ClearDataMethod set by the caller replaces the manager's own clearData rather than
            // running alongside it. Clearing runs before the delegate, so the reload always
            // follows the clear.
            if (ClearDataMethod != null)
            {
                ClearDataMethod();
            }
            else
            {
                _NORSANEXDatasetManager.clearData();
            }

            _DatasetUpdateMethod();
        }
        #endregion

        #region Properties
        public NORSANEX.DatasetManager NORSANEXDatasetManager
        {
            get { return _NORSANEXDatasetManager; }
        }
        #endregion

        #region Public Accessors

        public Action ClearDataMethod { get; set; }

        #endregion

        #region Private Instance Members

        NORSANEX.DatasetManager _NORSANEXDatasetManager;
        Action _DatasetUpdateMethod;


        #endregion

    }
}
