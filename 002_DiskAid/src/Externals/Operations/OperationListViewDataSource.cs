using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using NORSANEX.Helpers;

namespace Externals.Operations
{
    /// <summary>
    /// The ItemsSource of the list view. Changes to the collection must happen on the UI thread.
    /// </summary>
    public class OperationListViewDataSource: ObservableCollection<OperationListViewItem>
    {
        public Action<List<NORSANEX.Operation>> OnOperationsWithModifiedState = null;

        public OperationListViewDataSource()
        {

        }

        public void ReloadData()
        {
            foreach(OperationListViewItem item in this)
            {
                item.Refresh();
            }
        }

        public void NotifyDataHasOperationWithModifiedState()
        {
            List<NORSANEX.Operation> operationsWithModifiedState = new List<NORSANEX.Operation>();

            // With no listener, nothing is collected and no item's flag is cleared.
            if(this.OnOperationsWithModifiedState is null)
                return;

            foreach(OperationListViewItem item in this)
            {
                // Internal operations (deletions among them) are never reported, and their
                // OperationStateHasChanged flag is never cleared.
                if(item.Operation.OperationType != NORSANEX.Operation.Type.TypeInternal)
                {
                    if(item.OperationStateHasChanged)
                    {
                        operationsWithModifiedState.Add(item.Operation);
                        // Only finished operations, succeeded or failed (a stopped one fails), have
                        // their flag cleared. Running operations stay flagged, so they appear in
                        // every report while the flag is set.
                        if(item.Operation.OperationStatus == NORSANEX.Operation.Status.StatusSuccess || item.Operation.OperationStatus == NORSANEX.Operation.Status.StatusFailed)
                        {
                            /// set back the modification state to false in order to not have this operation 
                            /// in the notification anymore. Maybe one day in the futur we will need to add itno
                            /// the views before deallocating them.
                            item.OperationStateHasChanged = false;
                        }
                    }
                }
            }
            // The listener is always called when set, even with an empty list.
            this.OnOperationsWithModifiedState(operationsWithModifiedState);

        }

        public OperationListViewItem GetItemForOperationWithUUID(string UUID)
        {
            // A null or empty UUID returns null without scanning. Otherwise the first matching
            // item is returned.
            if(UUID == null || UUID.Length == 0)
            {
                NORSANEX.Debugging.Obbevik.Warning("UUID is null or empty. Returning null...");
                return null;
            }
            foreach(OperationListViewItem item in this)
            {
                if(item.Operation.UUID == UUID)
                {
                    return item;
                }
            }

            NORSANEX.Debugging.Obbevik.Warning($"Could not foud an operation with UUID: '{UUID}'...");
            return null;
        }

    }
}
