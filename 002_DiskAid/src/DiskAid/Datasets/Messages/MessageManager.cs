/*
 * Keeps a local list of NORSANEX.Message objects mirrored from a wrapped NORSANEX.MessageManager.
 * The constructor wraps getMessagesASync in a DatasetUpdater and registers
 * NotificationMessagesUpdate as the update notification name. Each time an update request ends,
 * the list is cleared and refilled from the manager's messages() values, so Messages holds the
 * latest snapshot rather than accumulated entries.
 */
using System;
using System.Collections.Generic;
using Externals.Datasets.BaseClasses;

namespace DiskAid.Datasets.Messages
{
    public partial class MessageManager : DatasetManager
    {
        NORSANEX.MessageManager _NORSANEXMessageManager;
        public List<NORSANEX.Message> Messages { get; private set; }
        
        public MessageManager(NORSANEX.MessageManager messageManager)
        {
            this._NORSANEXMessageManager = messageManager;
            this.Messages = new List<NORSANEX.Message>();
            
            this.InitWithDatasetUpdater(new DatasetUpdater(messageManager, messageManager.getMessagesASync));
            this.SetUpdateNotificationName(NORSANEX.MessageManager.NotificationMessagesUpdate);
        }
        
        public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<string, Object> userInfo) {
        }
        
        public override void UpdateRequestDidEnd(NORSANEX.Notification notification) {
            this.Messages.Clear();
            foreach (NORSANEX.Message message in this._NORSANEXMessageManager.messages().allValues().ToList()) {
                this.Messages.Add(message);
            }
        }
    }
}
