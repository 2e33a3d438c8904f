using System;
using System.Collections.Generic;
using System.Linq;
using NORSANEX;
using NORSANEX.Debugging;

using Externals.Datasets.BaseClasses;

namespace DiskAid.Datasets.Medias {
    /// <summary>
    /// C#, MediaManager
    /// </summary>
    public class MediaManager : Externals.Datasets.BaseClasses.DatasetManager {

        // =========== public functions ================

        /// <summary>
        /// CopyItemsASyncToPath
        /// <param name="items">items to copy, List, List</param>
        /// <param name="path">destiniation path</param>
        /// <param name="createFolderArtist">create folder's name using artist name</param>
        /// <param name="createFolderAlbum">create folder's name using album name</param>
        /// </summary>
        public NORSANEX.MediaOperationCopyToComputer CopyItemsASyncToPath(List<NORSANEX.MediaTrack> items, string path, bool createFolderArtist, bool createFolderAlbum) {
            return _CopyItemsToPath(items, path, createFolderArtist, createFolderAlbum, NORSANEX.Operation.RunType.RunTypeASync);
        }

        /// <summary>
        /// CopyItemsSyncToPath
        /// <param name="items">items to copy</param>
        /// <param name="path">destiniation path</param>
        /// <param name="createFolderArtist">create folder's name using artist name</param>
        /// <param name="createFolderAlbum">create folder's name using album name</param>
        /// </summary>
        public NORSANEX.MediaOperationCopyToComputer CopyItemsSyncToPath(List<NORSANEX.MediaTrack> items, string path, bool createFolderArtist, bool createFolderAlbum) {
            return _CopyItemsToPath(items, path, createFolderArtist, createFolderAlbum, NORSANEX.Operation.RunType.RunTypeSync);
        }

        /// <summary>
        /// CopyItemsASyncToiTunes
        /// <param name="items">items to copy, List, List</param>
        /// <param name="copyToiTunesImportPlaylists">copy to iTune Import Playlists</param>
        /// </summary>
        public NORSANEX.MediaOperationCopyToComputer CopyItemsASyncToiTunes(List<NORSANEX.MediaTrack> items, bool copyToiTunesImportPlaylists) {
            return _CopyItemsToiTunes(items, copyToiTunesImportPlaylists, NORSANEX.Operation.RunType.RunTypeASync);
        }

        /// <summary>
        /// CopyItemsSyncToiTunes
        /// <param name="items">items to copy, List, List</param>
        /// <param name="copyToiTunesImportPlaylists">copy to iTune Import Playlists</param>
        /// </summary>
        public NORSANEX.MediaOperationCopyToComputer CopyItemsSyncToiTunes(List<NORSANEX.MediaTrack> items, bool copyToiTunesImportPlaylists) {
            return _CopyItemsToiTunes(items, copyToiTunesImportPlaylists, NORSANEX.Operation.RunType.RunTypeSync);
        }

        /// <summary>
        /// OpenASync
        /// <param name="mediaTrack">item to copy and  open in media player</param>
        /// </summary>
        public NORSANEX.Operation OpenASync(NORSANEX.MediaTrack mediaTrack) {
            return _Open(mediaTrack, NORSANEX.Operation.RunType.RunTypeASync);
        }

        /// <summary>
        /// Opensync
        /// <param name="mediaTrack">item to copy and  open in media player</param>
        ///  </summary>
        public NORSANEX.Operation OpenSync(NORSANEX.MediaTrack mediaTrack) {
            return _Open(mediaTrack, NORSANEX.Operation.RunType.RunTypeSync);
        }

        /// <summary>
        /// OpenMultipleASync
        /// <param name="mediaTracks">items to copy and  open in media player</param>
        /// </summary>
        public NORSANEX.Operation OpenMultipleASync(List<NORSANEX.MediaTrack> mediaTracks) {
            return _OpenMultiple(mediaTracks, NORSANEX.Operation.RunType.RunTypeASync);
        }

        /// <summary>
        /// OpenMultipleSync
        /// <param name="mediaTracks">items to copy and  open in media player</param>
        ///  </summary>
        public NORSANEX.Operation OpenMultipleSync(List<NORSANEX.MediaTrack> mediaTracks) {
            return _OpenMultiple(mediaTracks, NORSANEX.Operation.RunType.RunTypeSync);
        }

        /// <summary>
        /// checkIfTrialModeMaxItemsHasBeenReached
        /// </summary>
        public bool CheckIfTrialModeMaxItemsHasBeenReached(int selectedItems) {

            // The int count is cast to ulong, so a negative selectedItems would become a very
            // large value.
            return _NORSANEXMediaManager.checkIfTrialModeMaxItemsHasBeenReached((ulong)selectedItems, false);
        }

        // ================

        // Dataset classes
        private NORSANEX.MediaManager _NORSANEXMediaManager;
        private MediaManagerDelegate _MediaManagerDelegate;

        // =========================
        private string _iTunesMediaFolder;
        /// <summary>
        /// Guards Tracks and Playlists while UpdateRequestDidEnd rebuilds them; it is created in
        /// the constructor.
        /// </summary>
        private object _lock = null;

        // helper functions
        private NORSANEX.MediaOperationCopyToComputer _CopyItemsToPath(
            List<NORSANEX.MediaTrack> items, string path, bool createFolderArtist, bool createFolderAlbum, NORSANEX.Operation.RunType runType) {

            // Param, mediaTracks
            NORSANEX.Int64_Vector mediaTracksUidVector = new Int64_Vector();
            // An empty list logs an error and returns null without calling NORSANEX, so callers must
            // handle a null operation. A null list throws here.
            if (items.Count == 0) {
                Obbevik.Error("items is empty...");
                return null;
            }
            // Only the track Uids are passed to NORSANEX; three tracks become a vector of three Int64
            // ids.
            foreach (var item in items) {
                mediaTracksUidVector.Add(item.Uid);
            }
            // runType decides whether NORSANEX runs the copy synchronously or asynchronously; the
            // operation is returned in both cases.
            return _NORSANEXMediaManager.copyToComputer(mediaTracksUidVector, path, createFolderArtist, createFolderAlbum, runType).Operation;
        }

        // helper functions
        private NORSANEX.MediaOperationCopyToComputer _CopyItemsToiTunes(
            List<NORSANEX.MediaTrack> items, bool copyToiTunesImportPlaylists, NORSANEX.Operation.RunType runType) {

            // Param, mediaTracks
            NORSANEX.Int64_Vector mediaTracksUidVector = new Int64_Vector();
            // Same rule as the path copy: an empty list gives null and no NORSANEX call.
            if (items.Count == 0) {
                Obbevik.Error("items is empty...");
                return null;
            }
            foreach (var item in items) {
                mediaTracksUidVector.Add(item.Uid);
            }
            return _NORSANEXMediaManager.copyToiTunes(mediaTracksUidVector, copyToiTunesImportPlaylists, runType).Operation;
        }

        // helper functions
        private NORSANEX.Operation _Open(NORSANEX.MediaTrack mediaTrack, NORSANEX.Operation.RunType runType) {
            // mediaTrack must not be null; its Uid is dereferenced without a check.
            return _NORSANEXMediaManager.open(mediaTrack.Uid, runType).Operation;
        }

        // helper functions
        private NORSANEX.Operation _OpenMultiple(List<NORSANEX.MediaTrack> mediaTracks, NORSANEX.Operation.RunType runType) {

            // Param, mediaTracks
            NORSANEX.Int64_Vector mediaTracksUidVector = new Int64_Vector();
            // Unlike the copy helpers, this one also accepts null and returns null for it.
            if (mediaTracks == null || mediaTracks.Count == 0) {
                Obbevik.Error("voiceMemos is null or empty...");
                return null;
            }
            foreach (var mediaTrack in mediaTracks) {
                mediaTracksUidVector.Add(mediaTrack.Uid);
            }
            return _NORSANEXMediaManager.open(mediaTracksUidVector, runType).Operation;
        }

        /// <summary>
        /// Media tracks
        /// </summary>
        public List<NORSANEX.MediaTrack> Tracks { get; private set; }

        /// <summary>
        /// Media playlists
        /// </summary>
        public List<NORSANEX.MediaPlaylist> Playlists { get; private set; }

        /// <summary>
        /// MediaManager
        /// </summary>
        public MediaManager(NORSANEX.MediaManager mediaManager) {
            // The fan-out delegate is installed as the base delegate, so several listeners can
            // receive dataset updates through addDelegate.
            _MediaManagerDelegate = new MediaManagerDelegate();
            // The lock has to exist before any update notification can reach UpdateRequestDidEnd.
            _lock = new object();
            
            _NORSANEXMediaManager = mediaManager;
            base.DatasetManagerDelegate = _MediaManagerDelegate;

            this.Tracks = new List<NORSANEX.MediaTrack>();
            this.Playlists = new List<NORSANEX.MediaPlaylist>();

            // Datasetupdater
            this.InitWithDatasetUpdater(new Externals.Datasets.BaseClasses.DatasetUpdater(mediaManager, mediaManager.getMediaASync));
            this.SetUpdateNotificationName(NORSANEX.MediaManager.NotificationMediaUpdate);
        }
        
        /// <summary>
        /// _iTunesMediaFolder
        /// </summary>
        public string iTunesMediaFolder() {
            // The folder is cached after the first non-null lookup. A null result returns an empty
            // string and is not cached, so the next call asks NORSANEX again.
            if (_iTunesMediaFolder == null) {
                _iTunesMediaFolder = _NORSANEXMediaManager.getiTunesMediaFolder();
                if (_iTunesMediaFolder == null) {
                    return "";
                }
            }
            return _iTunesMediaFolder;
        }

        /// <summary>
        /// DatasetManagerDelegate
        /// </summary>
        public new Externals.Datasets.BaseClasses.IDatasetManagerDelegate DatasetManagerDelegate {
            // Hides the base property: reading or setting it always throws, so listeners must use
            // addDelegate and removeDelegate.
            get {
                string msg = "DatasetManagerDeleagte cannot be get this way! Use addDelegate() and removeDelegate().";
                Obbevik.Error(msg);
                throw new ArgumentException(msg);
            }
            set {
                string msg = "DatasetManagerDeleagte cannot be get this way! Use addDelegate() and removeDelegate().";
                Obbevik.Error(msg);
                throw new ArgumentException(msg);
            }
        }

        /// <summary>
        /// Augmented DatasetManagerDelegate, Add a delegate object
        /// </summary>
        public void addDelegate(Externals.Datasets.BaseClasses.IDatasetManagerDelegate obj) {
            _MediaManagerDelegate.addDelegate(obj);
        }

        /// <summary>
        /// Augmented DatasetManagerDelegate, Remove a delegate object
        /// </summary>
        public void removeDelegate(Externals.Datasets.BaseClasses.IDatasetManagerDelegate obj) {
            _MediaManagerDelegate.removeDelegate(obj);
        }

        /// <summary>
        /// ConvertDatasetSpecificToolKitUserInfo
        /// </summary>
        public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<string, object> userInfo) {

        }

        // ============ Notification callbacks =============
        /// <summary>
        /// UpdateRequestDidEnd
        /// </summary>
        public override void UpdateRequestDidEnd(NORSANEX.Notification notification) {
            try {
                // Both lists are cleared and refilled under the lock, so a reader holding the same
                // lock never sees a half-built list.
                System.Threading.Monitor.Enter(_lock);
                this.Tracks.Clear();
                this.Playlists.Clear();
                foreach (var item in _NORSANEXMediaManager.tracks().allValues().ToList()) {
                    // The as cast adds null for any value that is not a MediaTrack.
                    this.Tracks.Add(item as NORSANEX.MediaTrack);
                }

                foreach (var item in _NORSANEXMediaManager.playlists().allValues().ToList()) {
                    this.Playlists.Add(item as NORSANEX.MediaPlaylist);
                }

            } finally {
                System.Threading.Monitor.Exit(_lock);
            }
        }
    }
}
