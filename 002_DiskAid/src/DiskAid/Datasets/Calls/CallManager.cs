/*
 * Wraps a NORSANEX call manager for the call history view. It keeps a local Calls list refreshed
 * from the native manager and forwards open, copy and CSV export requests to it. Each public
 * method is a Sync/ASync pair that only picks the run type and hands off to one private helper.
 * That helper turns the Call objects into a vector of Uids before calling the native manager. The
 * constructor wires the base dataset updater to the native asynchronous fetch and its update
 * notification, and UpdateRequestDidEnd rebuilds Calls when an update finishes.
 */
using System.Collections.Generic;
using System.Linq;

using NORSANEX;
using NORSANEX.CSharp;
using NORSANEX.Data;
using NORSANEX.Debugging;

namespace DiskAid.Datasets.Calls {
    public class CallManager : Externals.Datasets.BaseClasses.DatasetManager {
        /// <summary>
        /// Native manager used by every operation and by the dataset updater; it is set once in the
        /// constructor.
        /// </summary>
        private NORSANEX.CallManager _NORSANEXCallManager;

        public Operation CopyItemsASyncToPath(List<Call> items, string path) {
            return this._CopyItemsToPath(items, path, Operation.RunType.RunTypeASync);
        }

        public Operation CopyItemsSyncToPath(List<Call> items, string path) {
            return this._CopyItemsToPath(items, path, Operation.RunType.RunTypeSync);
        }

        public Operation ExportItemsAsCSVASync(List<Call> items) {
            return this._ExportAsCSV(items, Operation.RunType.RunTypeASync);
        }

        public Operation ExportItemsAsCSVSync(List<Call> items) {
            return this._ExportAsCSV(items, Operation.RunType.RunTypeSync);
        }

        public Operation OpenASync(Call call) {
            return this._Open(call, Operation.RunType.RunTypeASync);
        }

        public Operation OpenSync(Call call) {
            return this._Open(call, Operation.RunType.RunTypeSync);
        }

        public Operation OpenMultipleASync(List<Call> calls) {
            return this._OpenMultiple(calls, Operation.RunType.RunTypeASync);
        }

        public Operation OpenMultipleSync(List<Call> calls) {
            return this._OpenMultiple(calls, Operation.RunType.RunTypeSync);
        }

        /// <summary>
        /// Collects each item's Uid in list order, so calls with Uids 5 and 9 become the vector [5,
        /// 9]. An empty list logs an error and returns null instead of an Operation, so callers
        /// must check the result for null.
        /// </summary>
        private Operation _CopyItemsToPath(List<Call> items, string path, NORSANEX.Operation.RunType runType) {
            Int64_Vector vector = new Int64_Vector();
            if(items.Count == 0) {
                Obbevik.Error("items is empty...");
                return null;
            }
            foreach(Call item in items) {
                vector.Add(item.Uid);
            }
            return _NORSANEXCallManager.copyToComputer(vector, path, runType).Operation;
        }

        /// <summary>
        /// Same Uid conversion and null-on-empty rule as _CopyItemsToPath; the CSV result is read
        /// from the returned Operation.
        /// </summary>
        private Operation _ExportAsCSV(List<Call> items, NORSANEX.Operation.RunType runType) {
            Int64_Vector vector = new Int64_Vector();
            if(items.Count == 0) {
                Obbevik.Error("items is empty...");
                return null;
            }
            foreach(Call item in items) {
                vector.Add(item.Uid);
            }
            return _NORSANEXCallManager.exportAsCSV(vector, runType).Operation;
        }

        /// <summary>
        /// Passes a single Uid with no empty or null check, so call must not be null.
        /// </summary>
        private Operation _Open(Call call, NORSANEX.Operation.RunType runType) {
            return _NORSANEXCallManager.open(call.Uid, runType).Operation;
        }

        private Operation _OpenMultiple(List<Call> calls, NORSANEX.Operation.RunType runType) {
            Int64_Vector vector = new Int64_Vector();
            if(calls.Count == 0) {
                Obbevik.Error("calls is empty...");
                return null;
            }
            foreach(Call item in calls) {
                vector.Add(item.Uid);
            }
            return _NORSANEXCallManager.open(vector, runType).Operation;
        }

        public List<Call> Calls {
            get;
            private set;
        }

        /// <summary>
        /// Calls starts empty and is filled only by UpdateRequestDidEnd. The updater fetches
        /// through getCallsASync, and the manager reacts to the native calls-update notification
        /// name.
        /// </summary>
        public CallManager(NORSANEX.CallManager callManager) {
            this._NORSANEXCallManager = callManager;
            this.Calls = new List<Call>();

            InitWithDatasetUpdater(new Externals.Datasets.BaseClasses.DatasetUpdater(callManager, callManager.getCallsASync));
            SetUpdateNotificationName(NORSANEX.CallManager.NotificationCallsUpdate);
        }

        public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<string, object> userInfo) {}

        /// <summary>
        /// Clears first so the list mirrors the native map instead of accumulating across updates,
        /// then copies every value of that map.
        /// </summary>
        public override void UpdateRequestDidEnd(Notification notification) {
            Calls.Clear();
            foreach(Call call in _NORSANEXCallManager.calls().allValues().ToList()) {
                Calls.Add(call);
            }
        }
    }
}
