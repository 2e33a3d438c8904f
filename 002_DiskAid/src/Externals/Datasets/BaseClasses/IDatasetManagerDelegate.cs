/*
 * Declares the callbacks a DatasetManager delegate must implement to follow an update. The
 * callbacks cover the start, progress, successful end and failure with an error. Each one receives
 * the manager and a notification.
 */
using NORSANEX;

namespace Externals.Datasets.BaseClasses
{
    public interface IDatasetManagerDelegate
    {
        void DatasetManagerUpdateDidStart(DatasetManager datasetManager, Notification notification);
        void DatasetManagerUpdateInProgress(DatasetManager datasetManager, Notification notification);
        void DatasetManagerUpdateDidEnd(DatasetManager datasetManager, Notification notification);
        void DatasetManagerUpdateDidFailWithError(DatasetManager datasetManager, ErrorObject error, Notification notification);
    }
}
