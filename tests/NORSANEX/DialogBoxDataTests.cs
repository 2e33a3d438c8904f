using System.Collections.Generic;
using NORSANEX;
using NORSANEX.Notifications;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    public class DialogBoxDataTests
    {
        /// <summary>
        /// The app's user interaction manager observes the dialog box request together with the
        /// screen, hint and status bar notifications, and tells them apart by name only.
        /// </summary>
        [Fact]
        public void DialogBoxRequestIsTheOnlyUserInteractionNotificationOfItsName()
        {
            var names = new[] { DialogBoxData.NotificationUserInteraction, ScreenData.NotificationUserInteraction, HintData.NotificationUserInteraction, StatusBarData.NotificationShow, StatusBarData.NotificationHide };
            Assert.Equal(names.Length, new HashSet<string>(names).Count);
            Assert.False(string.IsNullOrEmpty(DialogBoxData.NotificationInfoKeyDialogBoxData));

            var received = new List<string>();
            var observer = new GenericObserver(n => received.Add(n.name()), names);
            try
            {
                NotificationCenter.defaultCenter().postNotification(new Notification(DialogBoxData.NotificationUserInteraction));
            }
            finally
            {
                observer.RemoveAllNotifications();
            }

            Assert.Equal(new[] { DialogBoxData.NotificationUserInteraction }, received);
        }
    }
}
