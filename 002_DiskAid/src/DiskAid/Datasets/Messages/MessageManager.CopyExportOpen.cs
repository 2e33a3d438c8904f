/*
 * Exposes the message manager's copy, export and open actions as sync and async public pairs, each
 * forwarding to one private helper with a fixed RunType. The list helpers convert the given
 * messages into a NORSANEX.Int64_Vector of Uid values and return the Operation produced by the
 * wrapped NORSANEX.MessageManager. Callers therefore get back that manager's operation, or null
 * for rejected input. Opening a single message skips both the vector and the empty check. The
 * trial-mode check goes through the wrapped manager viewed as a NORSANEX.DatasetManager.
 */
using System.Collections.Generic;
using Externals.Datasets.BaseClasses;

namespace DiskAid.Datasets.Messages
{
    public partial class MessageManager : DatasetManager
    {
        #region Public methods
        
        #region Copying
        /// <summary>
        /// ASync variants pass RunType.RunTypeASync and Sync variants pass RunType.RunTypeSync. Every
        /// variant returns null instead of an operation when the list is null or empty.
        /// </summary>
        public NORSANEX.Operation CopyItemsAsHTMLASyncToPath(List<NORSANEX.Message> items, string path)
        {
            // Copy-as-HTML ends in exportAsHTML with the given path, the same call the HTML export
            // variants make.
            return this._CopyItemsAsHTMLToPath(items, path, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation CopyItemsAsHTMLSyncToPath(List<NORSANEX.Message> items, string path)
        {
            return this._CopyItemsAsHTMLToPath(items, path, NORSANEX.Operation.RunType.RunTypeSync);
        }
        
        public NORSANEX.Operation CopyItemsAsTextASyncToPath(List<NORSANEX.Message> items, string path)
        {
            return this._CopyItemsAsTextToPath(items, path, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation CopyItemsAsTextSyncToPath(List<NORSANEX.Message> items, string path)
        {
            return this._CopyItemsAsTextToPath(items, path, NORSANEX.Operation.RunType.RunTypeSync);
        }
        
        public NORSANEX.Operation CopyItemsAsCSVASyncToPath(List<NORSANEX.Message> items, string path)
        {
            return this._CopyItemsAsCSVToPath(items, path, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation CopyItemsAsCSVSyncToPath(List<NORSANEX.Message> items, string path)
        {
            return this._CopyItemsAsCSVToPath(items, path, NORSANEX.Operation.RunType.RunTypeSync);
        }
        
        public NORSANEX.Operation CopyItemsAttachmentsASyncToPath(List<NORSANEX.Message> items, string path)
        {
            return this._CopyItemsAttachmentsToPath(items, path, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation CopyItemsAttachmentsSyncToPath(List<NORSANEX.Message> items, string path)
        {
            return this._CopyItemsAttachmentsToPath(items, path, NORSANEX.Operation.RunType.RunTypeSync);
        }
        #endregion
        
        #region Exporting
        /// <summary>
        /// HTML export takes a destination path. Text and CSV export pass none to the NORSANEX manager.
        /// </summary>
        public NORSANEX.Operation ExportItemsAsHTMLASync(List<NORSANEX.Message> items, string path)
        {
            return this._ExportItemsAsHTML(items, path, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation ExportItemsAsHTMLSync(List<NORSANEX.Message> items, string path)
        {
            return this._ExportItemsAsHTML(items, path, NORSANEX.Operation.RunType.RunTypeSync);
        }
        
        public NORSANEX.Operation ExportItemsAsTextASync(List<NORSANEX.Message> items)
        {
            return this._ExportItemsAsText(items, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation ExportItemsAsTextSync(List<NORSANEX.Message> items)
        {
            return this._ExportItemsAsText(items, NORSANEX.Operation.RunType.RunTypeSync);
        }
        
        public NORSANEX.Operation ExportItemsAsCSVASync(List<NORSANEX.Message> items)
        {
            return this._ExportItemsAsCSV(items, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation ExportItemsAsCSVSync(List<NORSANEX.Message> items)
        {
            return this._ExportItemsAsCSV(items, NORSANEX.Operation.RunType.RunTypeSync);
        }
        #endregion
        
        #region Opening
        /// <summary>
        /// Passes the message straight through; unlike the list variants, nothing here catches a
        /// null argument.
        /// </summary>
        public NORSANEX.Operation OpenASync(NORSANEX.Message message)
        {
            return this._Open(message, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation OpenSync(NORSANEX.Message message)
        {
            return this._Open(message, NORSANEX.Operation.RunType.RunTypeSync);
        }
        
        public NORSANEX.Operation OpenMultipleASync(List<NORSANEX.Message> messages)
        {
            return this._OpenMultiple(messages, NORSANEX.Operation.RunType.RunTypeASync);
        }
        
        public NORSANEX.Operation OpenMultipleSync(List<NORSANEX.Message> messages)
        {
            return this._OpenMultiple(messages, NORSANEX.Operation.RunType.RunTypeSync);
        }
        #endregion
        
        #region Trial mode
        public bool CheckIfTrialModeMaxItemsHasBeenReached(int selectedItems)
        {
            // Reaches checkIfTrialModeMaxItemsHasBeenReached through the NORSANEX.DatasetManager
            // type. The int-to-ulong cast is unchecked by default, so a negative count wraps; for
            // example, -1 becomes 18446744073709551615.
            return ((NORSANEX.DatasetManager)this._NORSANEXMessageManager).checkIfTrialModeMaxItemsHasBeenReached((ulong)selectedItems, true);
        }
        #endregion
        #endregion
        
        #region Private methods
        
        #region Copying
        /// <summary>
        /// All list helpers below share one shape: reject a null or empty list, collect the UIDs,
        /// then hand the vector to one NORSANEX call and return its Operation.
        /// </summary>
        NORSANEX.Operation _CopyItemsAsHTMLToPath(List<NORSANEX.Message> items, string path, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (items == null || items.Count == 0) {
                // Logs through Obbevik and returns before any NORSANEX call, so no operation is
                // started for this request.
                NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in items) {
                // Uids are added in list order. Nothing removes duplicates, so a message listed
                // twice appears twice in the vector.
                messageUIDs.Add(message.Uid);
            }
            
            // Reads Operation from the object exportAsHTML returns; the helper adds nothing beyond
            // the UID conversion.
            return this._NORSANEXMessageManager.exportAsHTML(messageUIDs, path, runType).Operation;
        }
        
        NORSANEX.Operation _CopyItemsAsTextToPath(List<NORSANEX.Message> items, string path, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (items == null || items.Count == 0) {
                NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in items) {
                messageUIDs.Add(message.Uid);
            }
            
            // copyToComputerAsText receives the destination path together with the UIDs and run
            // type.
            return this._NORSANEXMessageManager.copyToComputerAsText(messageUIDs, path, runType).Operation;
        }
        
        NORSANEX.Operation _CopyItemsAsCSVToPath(List<NORSANEX.Message> items, string path, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (items == null || items.Count == 0) {
                NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in items) {
                messageUIDs.Add(message.Uid);
            }
            
            // copyToComputerAsCSV receives the destination path together with the UIDs and run
            // type.
            return this._NORSANEXMessageManager.copyToComputerAsCSV(messageUIDs, path, runType).Operation;
        }
        
        NORSANEX.Operation _CopyItemsAttachmentsToPath(List<NORSANEX.Message> items, string path, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (items == null || items.Count == 0) {
                NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in items) {
                messageUIDs.Add(message.Uid);
            }
            
            // copyAttachmentsToComputer receives the same UID vector; which attachments are
            // written is left to the wrapped manager.
            return this._NORSANEXMessageManager.copyAttachmentsToComputer(messageUIDs, path, runType).Operation;
        }
        #endregion
        
        #region Exporting
        NORSANEX.Operation _ExportItemsAsHTML(List<NORSANEX.Message> items, string path, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (items == null || items.Count == 0) {
                NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in items) {
                messageUIDs.Add(message.Uid);
            }
            
            // Makes exactly the same call as _CopyItemsAsHTMLToPath, so both entry points produce
            // identical requests for identical arguments.
            return this._NORSANEXMessageManager.exportAsHTML(messageUIDs, path, runType).Operation;
        }
        
        NORSANEX.Operation _ExportItemsAsText(List<NORSANEX.Message> items, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (items == null || items.Count == 0) {
                NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in items) {
                messageUIDs.Add(message.Uid);
            }
            
            // exportAsText receives only the UIDs and the run type.
            return this._NORSANEXMessageManager.exportAsText(messageUIDs, runType).Operation;
        }
        
        NORSANEX.Operation _ExportItemsAsCSV(List<NORSANEX.Message> items, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (items == null || items.Count == 0) {
                NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in items) {
                messageUIDs.Add(message.Uid);
            }
            
            // exportAsCSV receives only the UIDs and the run type.
            return this._NORSANEXMessageManager.exportAsCSV(messageUIDs, runType).Operation;
        }
        #endregion
        
        #region Opening
        NORSANEX.Operation _Open(NORSANEX.Message message, NORSANEX.Operation.RunType runType)
        {
            // A null message throws NullReferenceException at message.Uid before the wrapped
            // manager is reached. This overload of open takes a single Uid rather than a vector.
            return this._NORSANEXMessageManager.open(message.Uid, runType).Operation;
        }
        
        NORSANEX.Operation _OpenMultiple(List<NORSANEX.Message> messages, NORSANEX.Operation.RunType runType)
        {
            NORSANEX.Int64_Vector messageUIDs = new NORSANEX.Int64_Vector();
            
            if (messages == null || messages.Count == 0) {
                // The log text names "messages" to match this parameter; otherwise the rejection
                // is the same as in the other list helpers.
                NORSANEX.Debugging.Obbevik.Error("messages is null or empty...");
                return null;
            }
            
            foreach(NORSANEX.Message message in messages) {
                messageUIDs.Add(message.Uid);
            }
            
            // Uses the vector overload of open, so several messages go out in one request and
            // yield one Operation.
            return this._NORSANEXMessageManager.open(messageUIDs, runType).Operation;
        }
        #endregion
        
        #endregion
    }
}
