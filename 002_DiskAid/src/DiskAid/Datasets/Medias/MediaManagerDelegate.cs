/*
 * Fans one IDatasetManagerDelegate out to many. MediaManager is given this single object as its
 * delegate, and every update callback it receives is forwarded, with the same arguments, to each
 * object added through addDelegate, in the order they were added.
 */
using System.Collections.Generic;
using Externals.Datasets.BaseClasses;

namespace DiskAid.Datasets.Medias {
    /// <summary>
    /// MediaManagerDelegate
    /// </summary>
    public class MediaManagerDelegate : IDatasetManagerDelegate {
        /// <summary>
        /// Because this is a List, an object added twice is called twice, and removeDelegate
        /// removes only its first occurrence.
        /// </summary>
        private List<IDatasetManagerDelegate> _DelegateObjectsList = new List<IDatasetManagerDelegate>();

        /// <summary>
        /// Add a delegate object
        /// </summary>
        public void addDelegate(IDatasetManagerDelegate obj) {
            // Adding or removing during a forwarding loop makes that foreach throw
            // InvalidOperationException, since the list changes while it is being enumerated.
            _DelegateObjectsList.Add(obj);
        }

        /// <summary>
        /// Remove a delegate object
        /// </summary>
        public void removeDelegate(IDatasetManagerDelegate obj) {
            _DelegateObjectsList.Remove(obj);
        }

        /// <summary>
        /// IDatasetManagerDelegate, DatasetManagerUpdateDidStart()
        /// </summary>
        public void DatasetManagerUpdateDidStart(DatasetManager datasetManager, NORSANEX.Notification notification) {
            // Forwarding follows list order; if one delegate throws, the later ones are not called
            // for this event.
            foreach (var item in _DelegateObjectsList) {
                item.DatasetManagerUpdateDidStart(datasetManager, notification);
            }
        }

        /// <summary>
        /// IDatasetManagerDelegate, DatasetManagerUpdateInProgress()
        /// </summary>
        public void DatasetManagerUpdateInProgress(DatasetManager datasetManager, NORSANEX.Notification notification) {
            foreach (var item in _DelegateObjectsList) {
                item.DatasetManagerUpdateInProgress(datasetManager, notification);
            }
        }

        /// <summary>
        /// IDatasetManagerDelegate, DatasetManagerUpdateDidEnd()
        /// </summary>
        public void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, NORSANEX.Notification notification) {
            foreach (var item in _DelegateObjectsList) {
                item.DatasetManagerUpdateDidEnd(datasetManager, notification);
            }
        }

        /// <summary>
        /// IDatasetManagerDelegate, DatasetManagerUpdateDidFailWithError()
        /// </summary>
        public void DatasetManagerUpdateDidFailWithError(DatasetManager datasetManager, NORSANEX.ErrorObject error, NORSANEX.Notification notification) {
            // The error object is passed unchanged to each delegate.
            foreach (var item in _DelegateObjectsList) {
                item.DatasetManagerUpdateDidFailWithError(datasetManager, error, notification);
            }
        }
    }
}
