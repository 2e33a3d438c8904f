/*
 * Keeps a managed list of voice memos taken from a NORSANEX voice memo manager and turns open and
 * copy requests into NORSANEX operations addressed by memo Uid. The constructor registers an
 * updater built on the native asynchronous fetch, plus the native update notification name. When
 * an update ends, the list is emptied and refilled from the native manager. Each public open or
 * copy method differs from its pair only in the run type passed to a shared private helper, which
 * returns the Operation of the native result.
 */
using NORSANEX;
using System.Collections.Generic;
using System.Linq;
using Externals.Datasets.BaseClasses;

namespace DiskAid.Datasets.VoiceMemos
{
    #region Class

    /// <summary>
    /// Wraps the NORSANEX voice memo manager and keeps a managed VoiceMemos list, rebuilt after each
    /// update.
    /// </summary>
    public class VoiceMemoManager : Externals.Datasets.BaseClasses.DatasetManager
    {
        private NORSANEX.VoiceMemoManager _NORSANEXVoiceMemoManager;
        public List<VoiceMemo> VoiceMemos { get; private set; }

        #region Constructor

        public VoiceMemoManager(NORSANEX.VoiceMemoManager voiceMemoManager)
        {
            _NORSANEXVoiceMemoManager = voiceMemoManager;

            VoiceMemos = new List<VoiceMemo>();

            // The updater calls the native getVoiceMemosASync; completion is matched through the
            // notification name set next.
            InitWithDatasetUpdater(new DatasetUpdater(voiceMemoManager, voiceMemoManager.getVoiceMemosASync));
            SetUpdateNotificationName(NORSANEX.VoiceMemoManager.NotificationVoiceMemosUpdate);
        }

        #endregion

        #region Base class overrides

        public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<string, object> userInfo)
        {
        }

        /// <summary>
        /// Clears first, so memos removed on the device disappear from VoiceMemos; the list follows
        /// the order of the native allValues.
        /// </summary>
        public override void UpdateRequestDidEnd(Notification notification)
        {
            VoiceMemos.Clear();

            // Each value is cast to VoiceMemo by the typed foreach variable.
            foreach (VoiceMemo voiceMemo in _NORSANEXVoiceMemoManager.voiceMemos().allValues().ToList())
            {
                VoiceMemos.Add(voiceMemo);
            }
        }

        #endregion

        #region Copy operations

        public Operation CopyItemsASyncToPath(List<VoiceMemo> items, string path)
        {
            return _CopyItemsToPath(items, path, Operation.RunType.RunTypeASync);
        }

        public Operation CopyItemsSyncToPath(List<VoiceMemo> items, string path)
        {
            return _CopyItemsToPath(items, path, Operation.RunType.RunTypeSync);
        }

        #endregion

        #region Open operation

        public Operation OpenASync(VoiceMemo voiceMemo)
        {
            return _Open(voiceMemo, Operation.RunType.RunTypeASync);
        }

        public Operation OpenSync(VoiceMemo voiceMemo)
        {
            return _Open(voiceMemo, Operation.RunType.RunTypeSync);
        }

        public Operation OpenMultipleASync(List<VoiceMemo> voiceMemos)
        {
            return _OpenMultiple(voiceMemos, Operation.RunType.RunTypeASync);
        }

        public Operation OpenMultipleSync(List<VoiceMemo> voiceMemos)
        {
            return _OpenMultiple(voiceMemos, Operation.RunType.RunTypeSync);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Only Uids are sent to the NORSANEX manager. An empty list logs an error and returns null, so
        /// callers must allow for no operation.
        /// </summary>
        private Operation _CopyItemsToPath(List<VoiceMemo> items, string path, Operation.RunType runType)
        {
            var uidVector = new Int64_Vector();

            if (items.Count == 0)
            {
                NORSANEX.Debugging.Obbevik.Error("items is empty...");
                return null;
            }

            foreach (var voiceMemo in items)
            {
                uidVector.Add(voiceMemo.Uid);
            }

            return _NORSANEXVoiceMemoManager.copyToComputer(uidVector, path, runType).Operation;
        }

        /// <summary>
        /// Unlike the list helpers, this one does no empty check and sends a single Uid.
        /// </summary>
        private Operation _Open(VoiceMemo voiceMemo, Operation.RunType runType)
        {
            return _NORSANEXVoiceMemoManager.open(voiceMemo.Uid, runType).Operation;
        }

        /// <summary>
        /// Accepts null as well as an empty list, logging an error and returning null in both
        /// cases.
        /// </summary>
        private Operation _OpenMultiple(List<VoiceMemo> voiceMemos, Operation.RunType runType)
        {
            var uidVector = new Int64_Vector();

            if (voiceMemos == null || voiceMemos.Count == 0)
            {
                NORSANEX.Debugging.Obbevik.Error("voiceMemos is null or empty...");
                return null;
            }

            foreach (var voiceMemo in voiceMemos)
            {
                uidVector.Add(voiceMemo.Uid);
            }

            return _NORSANEXVoiceMemoManager.open(uidVector, runType).Operation;
        }

        #endregion
    }

    #endregion
}
