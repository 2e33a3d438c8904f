/*
 * A singleton front for iCloud. It reports availability through the wrapped iCloud manager, which
 * it fetches once in its private constructor, and it hands out one iCloud StorageManager that is
 * created on first use.
 */
using NORSANEX;
using Externals.Datasets.Storage;

namespace DiskAid.Datasets.iCloud {
    /// <summary>
    /// iCloudManager
    /// </summary>
    public class iCloudManager : Singleton<iCloudManager> {
        private NORSANEX.iCloudManager _DDNAiCloudManager;
        private Externals.Datasets.Storage.StorageManager _StorageManager;


        /// <summary>
        /// The constructor is private, so other code reaches this class through
        /// Singleton&lt;iCloudManager&gt;.Instance, as iCloudViewController does.
        /// </summary>
        private iCloudManager() {
            _DDNAiCloudManager = NORSANEX.iCloudManager.getInstance();
        }

        /// <summary>
        /// IsAvailable
        /// </summary>
        public bool IsAvailable {
            get {
                // If the NORSANEX iCloud manager could not be obtained, iCloud counts as unavailable
                // rather than throwing.
                if (_DDNAiCloudManager == null) {
                    return false;
                }
                // The if/else returns exactly what isiCloudAvailable returns.
                if (_DDNAiCloudManager.isiCloudAvailable()) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// StorageManager
        /// </summary>
        public Externals.Datasets.Storage.StorageManager StorageManager {
            get {
                // The StorageManager is created on the first read and cached, so every later read
                // returns the same instance.
                if (_StorageManager == null) {
                    _StorageManager = Externals.Datasets.Storage.StorageManager.StorageManagerForiCloud();
                }
                return _StorageManager;
            }
        }
    }
}
