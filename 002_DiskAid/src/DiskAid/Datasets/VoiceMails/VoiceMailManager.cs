/*
 * Adapts the wrapped NORSANEX voicemail manager for the UI. It gives the DatasetManager base a
 * DatasetUpdater bound to getVoiceMailsASync, together with the voicemail update notification
 * name. When an update request ends, it copies the manager's current voicemails into the public
 * VoiceMails list. The copy and open calls pass voicemail Uid values, one alone or several in a
 * vector, to the wrapped manager with the chosen run type and return the Operation it reports.
 */
using System.Collections.Generic;
using NORSANEX;
using NORSANEX.Data;
using NORSANEX.Debugging;
using Externals.Datasets.BaseClasses;

namespace DiskAid.Datasets.VoiceMails
{
    /// <summary>
    /// Wraps NORSANEX.VoiceMailManager and keeps a local VoiceMails list that is refreshed after each
    /// update.
    /// </summary>
    public class VoiceMailManager : Externals.Datasets.BaseClasses.DatasetManager
    {
        private NORSANEX.VoiceMailManager _NORSANEXVoiceMailManager;
        public List<VoiceMail> VoiceMails { get; private set; }

        #region API
        /// <summary>
        /// Sync and async variants differ only in RunType. All of them return the Operation started
        /// by the NORSANEX manager.
        /// </summary>
        public Operation CopyItemsASyncToPath(List<VoiceMail> items, string path) { return _CopyItemsToPath(items, path, Operation.RunType.RunTypeASync); }
        public Operation CopyItemsSyncToPath(List<VoiceMail> items, string path)  { return _CopyItemsToPath(items, path, Operation.RunType.RunTypeSync); }

        public Operation OpenASync(VoiceMail voiceMail) { return _Open(voiceMail, Operation.RunType.RunTypeASync); }
        public Operation OpenSync(VoiceMail voiceMail)  { return _Open(voiceMail, Operation.RunType.RunTypeSync); }
        public Operation OpenMultipleASync(List<VoiceMail> voiceMails)  { return _OpenMultiple(voiceMails, Operation.RunType.RunTypeASync); }
        public Operation OpenMultipleSync(List<VoiceMail> voiceMails)   { return _OpenMultiple(voiceMails, Operation.RunType.RunTypeSync); }
        #endregion

        public VoiceMailManager(NORSANEX.VoiceMailManager voiceMailManager)
        {
            _NORSANEXVoiceMailManager = voiceMailManager;
            VoiceMails = new List<VoiceMail>();

            InitWithDatasetUpdater(new DatasetUpdater(voiceMailManager, voiceMailManager.getVoiceMailsASync));
            SetUpdateNotificationName(NORSANEX.VoiceMailManager.NotificationVoiceMailsUpdate);
        }

        public override void ConvertDatasetSpecificToolKitUserInfo(System.Collections.Generic.Dictionary<string, object> userInfo)
        {

        }

        /// <summary>
        /// Clears the list before refilling it, so voicemails the manager no longer reports also
        /// drop out of VoiceMails.
        /// </summary>
        public override void UpdateRequestDidEnd(Notification notification)
        {
            // Fill up the 'VoiceMails' of this class with those from the 'voiceMails' of the NORSANEX.VoiceMailsManager...
            VoiceMails.Clear();

            foreach (NORSANEX.VoiceMail voiceMail in ((ObjectVectorBase<NORSANEX.VoiceMail>)_NORSANEXVoiceMailManager.voiceMails().allValues()).ToList())
            {
                VoiceMails.Add(voiceMail);
            }
        }

        #region Helper methods
        private Operation _CopyItemsToPath(List<VoiceMail> items, string path, Operation.RunType runType)
        {
            Int64_Vector vector = new Int64_Vector();

            // Null or empty input never reaches the wrapped manager. The method reports through
            // Obbevik.Error and returns null, so callers of the public copy methods can get a null
            // Operation.
            if (items == null || items.Count == 0)
            {
                Obbevik.Error("items is null or empty...");
                return null;
            }

            foreach(VoiceMail item in items)
            {
                vector.Add(item.Uid);
            }

            // One call covers all items; for example, three voicemails become one vector of three
            // Uids and a single copy Operation.
            return _NORSANEXVoiceMailManager.copyToComputer(vector, path, runType).Operation;
        }

        private Operation _Open(VoiceMail voiceMail, Operation.RunType runType)
        {
            // A single voicemail is opened by its Uid directly, without building a vector.
            return _NORSANEXVoiceMailManager.open(voiceMail.Uid, runType).Operation;
        }

        private Operation _OpenMultiple(List<VoiceMail> voiceMails, Operation.RunType runType)
        {
            Int64_Vector vector = new Int64_Vector();

            // Same null-or-empty guard as the copy helper, so the OpenMultiple methods can also
            // return null.
            if (voiceMails == null || voiceMails.Count == 0)
            {
                Obbevik.Error("voiceMails is null or empty...");
                return null;
            }

            foreach (VoiceMail voiceMail in voiceMails)
            {
                vector.Add(voiceMail.Uid);
            }

            // Uses the vector overload of open, so all listed voicemails share one Operation.
            return _NORSANEXVoiceMailManager.open(vector, runType).Operation;
        }


        #endregion Helper methods
    }
}
