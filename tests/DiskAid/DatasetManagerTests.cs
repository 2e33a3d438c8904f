/*
 * Attaches a device folder whose tsv files describe contacts, messages, calls, recordings and
 * media. Each test wraps a toolkit manager in the app's manager and drives it as a view would.
 * Updated starts an update and waits for the toolkit's end notification, then passes it to the
 * manager and its delegate. Listed does the same for storage items. Exports go to a temp computer
 * folder, which Computer reads back. The constructor's contacts are shared: calls, voice mail and
 * messages get their names by matching these numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Externals.Datasets.BaseClasses;
using NORSANEX;
using NORSANEX.Notifications;
using Xunit;
using TK = NORSANEX;
using AppDatasetManager = Externals.Datasets.BaseClasses.DatasetManager;
using BackupManager = DiskAid.Datasets.Backups.BackupManager;
using CallManager = DiskAid.Datasets.Calls.CallManager;
using ContactManager = DiskAid.Datasets.Contacts.ContactManager;
using MediaManager = DiskAid.Datasets.Medias.MediaManager;
using MessageManager = DiskAid.Datasets.Messages.MessageManager;
using StorageItem = Externals.Datasets.Storage.StorageItem;
using StorageManager = Externals.Datasets.Storage.StorageManager;
using VoiceMailManager = DiskAid.Datasets.VoiceMails.VoiceMailManager;
using VoiceMemoManager = DiskAid.Datasets.VoiceMemos.VoiceMemoManager;

namespace DiskAid.Tests
{
    /// <summary>
    /// The dataset jobs through the app's managers, called as their views call them. The managers'
    /// own handlers of the toolkit's update notifications need WPF (Application.Current), so the
    /// tests do their part: once the toolkit tells an update's end, they call the manager's
    /// UpdateRequestDidEnd and its delegate.
    /// </summary>
    public class DatasetManagerTests : IDisposable
    {
        private readonly DeviceFolder _Folder = new DeviceFolder();
        /// <summary>
        /// A fresh folder for the computer side of every copy; Dispose deletes it.
        /// </summary>
        private readonly string _Computer = Path.Combine(Path.GetTempPath(), "DiskAidComputer" + Guid.NewGuid().ToString("N"));
        private readonly iOSDevice _Device;

        public DatasetManagerTests()
        {
            Directory.CreateDirectory(_Computer);
            // One store and one group. Three contacts: the first in the group with a name and
            // organization, the second without a group, and the third in the group with only a
            // quoted-worthy organization and no names. Three details: two for the first contact
            // and one for the second.
            _Folder.Write("contacts.tsv", "[ContactStore]\nuid\tname\tkind\n1\tiPhone\tLocal\n\n[ContactGroup]\nuid\tstore\tname\n1\t1\tFamily\n\n"
                + "[Contact]\nuid\tgroups\tfirstName\tlastName\torganization\n1\t1\tJohn\tAppleseed\tApple\n2\t\tJane\tDoe\t\n3\t1\t\t\tAcme, Inc.\n\n"
                + "[ContactDetail]\nuid\tcontact\tkind\tlabel\tvalue\n1\t1\tPhoneNumber\tmobile\t+1 555 0100\n2\t1\tEMailAddress\thome\tjohn@example.com\n3\t2\tPhoneNumber\twork\t+1 555 0199\n");
            // Attaching here gives every test the same device; if no announcement arrives, _Device
            // is null.
            _Device = _Folder.Attach();
        }

        public void Dispose()
        {
            _Folder.Dispose();
            Directory.Delete(_Computer, true);
        }

        private static bool Ended(Notification n)
        {
            // Only the DataUpdateEnded status counts; start and progress posts with the same
            // notification name are ignored.
            return n.infos()[TK.DatasetManager.NotificationInfoKeyStatus].convertToType<NumberObject>().int32Value() == (int)TK.DatasetManager.NotificationStatus.NotificationStatusDataUpdateEnded;
        }

        /// <summary>
        /// Starts the update (the manager's PerformUpdateRequest unless told otherwise) and waits
        /// for the toolkit manager to tell its end, which the manager then gets.
        /// </summary>
        private static T Updated<T>(T manager, BasicObject toolkitManager, string notification, Action start = null) where T : AppDatasetManager
        {
            // Its handler would fail for want of WPF each time the toolkit posts.
            ((IDisposable)manager).Dispose();
            Notification end = null;
            var ended = new ManualResetEvent(false);
            // The observer is registered before the update starts, and it filters on the toolkit
            // manager as sender, so an early end is caught and posts from other managers are
            // skipped.
            var observer = new GenericObserver(n =>
            {
                if (n.sender() == toolkitManager && Ended(n))
                {
                    end = n;
                    ended.Set();
                }
            }, notification);
            (start ?? manager.PerformUpdateRequest)();
            // The test fails if no end arrives within 10 s.
            Assert.True(ended.WaitOne(TimeSpan.FromSeconds(10)));
            observer.RemoveAllNotifications();
            // The end notification goes to the manager before its delegate, so the delegate sees
            // the manager's data already refreshed.
            manager.UpdateRequestDidEnd(end);
            // The delegate is read through the base type and may be null.
            var managerDelegate = ((AppDatasetManager)manager).DatasetManagerDelegate;
            if (managerDelegate != null)
                managerDelegate.DatasetManagerUpdateDidEnd(manager, end);
            return manager;
        }

        /// <summary>
        /// The children of a storage item, read as the storage views read them.
        /// </summary>
        private static List<StorageItem> Listed(StorageItem item)
        {
            // Same pattern as Updated for a storage item. The sender must be the wrapped toolkit
            // item. UpdateRequestDidEnd runs before the event is set, so Children is filled when
            // it is returned.
            var ended = new ManualResetEvent(false);
            var observer = new GenericObserver(n =>
            {
                if (n.sender() == item.NORSANEXStorageItem && Ended(n))
                {
                    item.UpdateRequestDidEnd(n);
                    ended.Set();
                }
            }, TK.StorageItem.NotificationStorageItemUpdate);
            item.RefreshData();
            Assert.True(ended.WaitOne(TimeSpan.FromSeconds(10)));
            observer.RemoveAllNotifications();
            return item.Children;
        }

        /// <summary>
        /// Joins the computer folder with the given parts; for example Computer("Pasted",
        /// "Messages.html") reads _Computer/Pasted/Messages.html. A missing file throws and fails
        /// the test.
        /// </summary>
        private string Computer(params string[] path) { return File.ReadAllText(Path.Combine(new[] { _Computer }.Concat(path).ToArray())); }

        [Fact]
        public void ContactsAreListedAndExportedAsVCardAndCSV()
        {
            // The contacts are listed through one full update and then exported.
            var manager = Updated(new ContactManager(_Device.contactManager()), _Device.contactManager(), TK.ContactManager.NotificationContactsUpdate);

            // The app adds an "All Contacts" group ahead of the device's group. The device group
            // holds the first and third contacts, and the third has an empty last name.
            var store = Assert.Single(manager.Stores);
            Assert.Equal(new[] { "All Contacts", "Family" }, store.Groups.Select(g => g.Name));
            Assert.Equal(new[] { "Appleseed", "" }, store.Groups[1].Contacts.Select(c => c.LastName));
            var contacts = store.Groups[0].Contacts.ToList();
            // Take(1) exports only the first contact, into a .vcf named after its full name, with
            // the label kept in TYPE.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(manager.CopyItemsAsVCardASyncToPath(contacts.Take(1).ToList(), _Computer)));
            Assert.Contains("TEL;TYPE=mobile:+1 555 0100", Computer("John Appleseed.vcf"));
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(manager.CopyItemsAsCSVASyncToPath(contacts, _Computer)));
            // The three contacts plus a header give 4 lines. The column check splits each line on
            // quotes and counts commas only in even-indexed parts, which lie outside quotes. A
            // quoted "Acme, Inc." therefore adds no column, and every line must have 15 columns.
            var lines = Computer("Contacts.csv").TrimEnd().Split('\n');
            Assert.Equal(4, lines.Length);
            // The contact with empty names and no details keeps the columns of the others.
            Assert.All(lines, line => Assert.Equal(15, line.Split('"').Where((part, i) => i % 2 == 0).Sum(part => part.Count(c => c == ',')) + 1));
        }

        [Fact]
        public void ContactsDroppedAsVCardAreCopiedToTheDeviceAndDeleted()
        {
            string card = Path.Combine(_Computer, "Anna.vcf");
            File.WriteAllText(card, "BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;Anna;;;\r\nEMAIL;TYPE=work:anna@example.com\r\nEND:VCARD\r\n");
            var manager = new ContactManager(_Device.contactManager());

            // The card is parsed into toolkit contacts bound to the device's contact manager
            // before they are copied.
            var dropped = Contact.contactsFromVCardFile(_Device.contactManager(), card).ToList();
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(manager.CopyToDeviceASync(dropped)));
            // A full update relists the device so that the copied contact appears under GroupAll.
            Updated(manager, _Device.contactManager(), TK.ContactManager.NotificationContactsUpdate);
            var anna = manager.Stores[0].GroupAll.Contacts.Single(c => c.FirstName == "Anna");
            Assert.Equal("anna@example.com", Assert.Single(anna.Details).Value);
            // The contacts view tells a copy to the computer from the other operations that end
            // by converting each to that kind.
            var converted = new List<ContactOperationCopyToComputer>();
            var ended = new ManualResetEvent(false);
            // convertToType gives null for operations of another kind, so an all-null list means
            // the delete never ended as a copy to the computer.
            var observer = new GenericObserver(n => { converted.Add(n.infos()[Operation.NotificationInfoKeyOperation].convertToType<ContactOperationCopyToComputer>()); ended.Set(); }, Operation.NotificationOperationEnded);
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(manager.DeleteFromDeviceASync(new List<Contact> { anna })));
            // The wait follows Done, since the ended notification may arrive after the status
            // changes.
            Assert.True(ended.WaitOne(TimeSpan.FromSeconds(10)));
            observer.RemoveAllNotifications();
            Assert.All(converted, Assert.Null);

            // The deletion is checked in the device's contacts file itself.
            Assert.DoesNotContain("Anna", File.ReadAllText(Path.Combine(_Folder.Path, "contacts.tsv")));
        }

        [Fact]
        public void ContactsAreImportedIntoTheDesktopContacts()
        {
            var manager = Updated(new ContactManager(_Device.contactManager()), _Device.contactManager(), TK.ContactManager.NotificationContactsUpdate);
            var api = ContactAPI.getInstance();
            // The contact view writes each contact the copy hands it.
            var observer = new GenericObserver(n =>
            {
                // Each notification carries one contact. The handler writes it under _Computer,
                // with the file name the contact API gives it.
                var contact = n.infos()[ContactOperationCopyToComputer.NotificationInfoKeyImportInDesktopContactAppData].convertToType<ContactOperationImportInContactDesktopAppData>().contact();
                api.CreateNewContact(contact, Path.Combine(_Computer, api.GetContactFilenameAsString(contact)));
            }, ContactOperationCopyToComputer.NotificationOperationImportContactInDesktopContactApp);

            // The observer stays registered until the copy ends, so every contact handed over is
            // written. Take(2) gives the two .contact files counted below.
            var status = DeviceFolder.Done(manager.CopyToContactDesktopAppASync(manager.Stores[0].GroupAll.Contacts.Take(2).ToList(), _Computer));
            observer.RemoveAllNotifications();

            Assert.Equal(Operation.Status.StatusSuccess, status);
            Assert.Equal(2, Directory.GetFiles(_Computer, "*.contact").Length);
            // Reading the file back checks that details survive, including the first contact's
            // mobile number.
            var john = api.ContactFromIContactFile(Path.Combine(_Computer, "John Appleseed.contact")).__ref__();
            Assert.Contains(john.Details, d => d.Value == "+1 555 0100");
        }

        [Fact]
        public void MessagesAreListedAndExportedWithTheirAttachments()
        {
            _Folder.Write("Library/SMS/Attachments/photo.jpg", "jpeg");
            // One conversation whose address is written with parentheses, unlike the contact's
            // detail, holding three messages. The third is an MMS without text, with one image
            // piece pointing at the attachment written above.
            _Folder.Write("messages.tsv", "[MessageGroup]\nuid\tcontacts\n1\t+1 (555) 0100\n\n[Message]\nuid\tgroup\tdate\tkind\tisOutgoing\tsender\ttext\n"
                + "1\t1\t2024-05-01 10:00\tiMessage\tfalse\t+1 555 0100\tHello, Jane\n2\t1\t2024-05-01 10:05\tiMessage\ttrue\t\tHi John\n3\t1\t2024-05-01 10:06\tMMS\tfalse\t+1 555 0100\t\n\n"
                + "[MessagePiece]\nuid\tmessage\tkind\tfilePath\n1\t3\tImage\t/Library/SMS/Attachments/photo.jpg\n");
            var manager = Updated(new MessageManager(_Device.messageManager()), _Device.messageManager(), TK.MessageManager.NotificationMessagesUpdate);

            var messages = manager.Messages;
            // Each message's group is named after the contact with the matching number despite the
            // different formatting.
            Assert.Equal(new[] { "John Appleseed", "John Appleseed", "John Appleseed" }, messages.Select(m => m.Group.Name));
            // The conversation shows the photo's thumbnail: its file.
            Assert.Equal("jpeg", File.ReadAllText(new Datasets.Messages.MessageItem(messages[2]).Pieces.Single().ImageNamed));
            // The view copies no more messages than the trial allows.
            Assert.True(manager.CheckIfTrialModeMaxItemsHasBeenReached(messages.Count));
            // The check answers true for this count of 3 and false for 11.
            Assert.False(manager.CheckIfTrialModeMaxItemsHasBeenReached(11));
            // The text export is named after the conversation.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(manager.CopyItemsAsTextASyncToPath(messages, _Computer)));
            Assert.Contains("Hello, Jane", Computer("John Appleseed.txt"));
            DeviceFolder.Done(manager.CopyItemsAsCSVASyncToPath(messages, _Computer));
            // A header plus the three messages give 4 lines.
            Assert.Equal(4, Computer("Messages.csv").TrimEnd().Split('\n').Length);
            DeviceFolder.Done(manager.CopyItemsAttachmentsASyncToPath(messages, _Computer));
            // Attachments land by their own file name at the folder's root.
            Assert.Equal("jpeg", Computer("photo.jpg"));
            // Copy: the text now, the HTML page when pasted in a folder.
            Assert.Contains("Hi John", manager.ExportItemsAsTextSync(messages).StringResult);
            Directory.CreateDirectory(Path.Combine(_Computer, "Pasted"));
            // The page links attachments inside a "Messages Attachments" folder, with the space
            // escaped as %20.
            DeviceFolder.Done(manager.CopyItemsAsHTMLASyncToPath(messages, Path.Combine(_Computer, "Pasted")));
            Assert.Contains("Messages%20Attachments/photo.jpg", Computer("Pasted", "Messages.html"));
        }

        [Fact]
        public void CallsAreNamedFromTheContactsAndExported()
        {
            // The first call's number matches the second contact's work phone. The second matches
            // no contact, so its number is shown as the caller name.
            _Folder.Write("calls.tsv", "uid\tdate\tduration\taddress\n1\t2024-05-02 09:00\t65\t+1 555 0199\n2\t2024-05-02 12:00\t5\t+1 555 0123\n");
            var manager = Updated(new CallManager(_Device.callManager()), _Device.callManager(), TK.CallManager.NotificationCallsUpdate);

            Assert.Equal(new[] { "Jane Doe", "+1 555 0123" }, manager.Calls.Select(c => c.CallerName));
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(manager.CopyItemsASyncToPath(manager.Calls, _Computer)));
            // A header plus the two calls give 3 lines.
            Assert.Equal(3, Computer("Call History.csv").TrimEnd().Split('\n').Length);
            // The 65-second duration is written as minutes and seconds, 1:05.
            Assert.Contains("Jane Doe,+1 555 0199,1:05", manager.ExportItemsAsCSVSync(manager.Calls).StringResult);
        }

        [Fact]
        public void VoiceMailAndVoiceMemosAreListedAndCopiedAsRecordings()
        {
            _Folder.Write("Library/Voicemail/1.amr", "voicemail");
            _Folder.Write("Recordings/memo.m4a", "memo");
            _Folder.Write("voicemail.tsv", "uid\tdate\tduration\taddress\tdeviceFilePath\n1\t2024-05-05 08:30\t12\t+1 555 0100\t/Library/Voicemail/1.amr\n");
            // Both memos point to the same recording, and only the first is copied.
            _Folder.Write("voicememos.tsv", "uid\tdate\tduration\tlabel\tdeviceFilePath\n1\t2024-05-06\t30\tLecture\t/Recordings/memo.m4a\n2\t2024-05-07\t45\tIdea\t/Recordings/memo.m4a\n");
            var voiceMails = Updated(new VoiceMailManager(_Device.voiceMailManager()), _Device.voiceMailManager(), TK.VoiceMailManager.NotificationVoiceMailsUpdate);
            var voiceMemos = Updated(new VoiceMemoManager(_Device.voiceMemoManager()), _Device.voiceMemoManager(), TK.VoiceMemoManager.NotificationVoiceMemosUpdate);

            Assert.Equal("John Appleseed", Assert.Single(voiceMails.VoiceMails).CallerName);
            Assert.Equal(2, voiceMemos.VoiceMemos.Count);
            DeviceFolder.Done(voiceMails.CopyItemsASyncToPath(voiceMails.VoiceMails, _Computer));
            DeviceFolder.Done(voiceMemos.CopyItemsASyncToPath(voiceMemos.VoiceMemos.Take(1).ToList(), _Computer));

            // The file is named from the date and time, with dashes instead of colons and seconds
            // added, then the caller's name, and it keeps the recording's extension.
            Assert.Equal("voicemail", Computer("2024-05-05 08-30-00 John Appleseed.amr"));
            // The memo's copy is named from its label.
            Assert.Equal("memo", Computer("Lecture.m4a"));
        }

        [Fact]
        public void PhotosAreListedCopiedOutAndRemovedFromTheCameraRoll()
        {
            _Folder.Write("DCIM/100APPLE/IMG_0001.JPG", "jpeg 1");
            _Folder.Write("DCIM/100APPLE/IMG_0002.PNG", "png 2");
            _Folder.Write("PhotoLibrary/Holidays/beach.jpg", "jpeg 3");
            // The two managers read different places: DCIM files for the camera roll and
            // PhotoLibrary albums for the library.
            var cameraRoll = StorageManager.StorageManagerForCameraRollOnDevice(_Device);
            var library = StorageManager.StorageManagerForPhotoLibraryOnDevice(_Device);

            // The camera roll's view shows no folder tree: its root has the photos.
            var photos = Listed(cameraRoll.RootItem);
            // Names are sorted first, so listing order does not matter.
            Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0002.PNG" }, photos.Select(p => p.Name).OrderBy(n => n));
            Assert.Equal("Holidays", Assert.Single(Listed(library.RootItem)).Name);
            var first = photos.Single(p => p.Name == "IMG_0001.JPG");
            // The computer folder is wrapped as a storage item to serve as the copy target.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(cameraRoll.CopyStorageItemsASync(new List<StorageItem> { first }, StorageItem.StorageItemWithStringURL(_Computer))));
            Assert.Equal("jpeg 1", Computer("IMG_0001.JPG"));
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(cameraRoll.RemoveStorageItemsASync(new List<StorageItem> { first })));
            // Removal deletes the file in the device folder.
            Assert.False(File.Exists(Path.Combine(_Folder.Path, "DCIM", "100APPLE", "IMG_0001.JPG")));
        }

        private class UpdateEnds : IDatasetManagerDelegate
        {
            public int Count;
            public void DatasetManagerUpdateDidStart(AppDatasetManager manager, Notification notification) { }
            public void DatasetManagerUpdateInProgress(AppDatasetManager manager, Notification notification) { }
            public void DatasetManagerUpdateDidEnd(AppDatasetManager manager, Notification notification) { Count++; }
            public void DatasetManagerUpdateDidFailWithError(AppDatasetManager manager, ErrorObject error, Notification notification) { }
        }

        [Fact]
        public void MediaBooksAndTonesAreListedAndCopiedOut()
        {
            _Folder.Write("iTunes_Control/Music/F00/AAAA.mp3", "song a");
            _Folder.Write("iTunes_Control/Music/F01/BBBB.mp3", "song b");
            _Folder.Write("iTunes_Control/Books/CCCC.epub", "book");
            _Folder.Write("iTunes_Control/Ringtones/DDDD.m4r", "tone");
            // Four tracks: two songs, a book and a ringtone. The playlist lists tracks "2,1", in
            // that order.
            _Folder.Write("media.tsv", "[MediaTrack]\nuid\ttitle\tartist\talbum\tkind\ttrackNumber\tpath\n1\tSong A\tArtist\tAlbum\tSong\t1\t/iTunes_Control/Music/F00/AAAA.mp3\n"
                + "2\tSong B\tArtist\tAlbum\tSong\t2\t/iTunes_Control/Music/F01/BBBB.mp3\n3\tA Book\tWriter\tStories\tBook\t\t/iTunes_Control/Books/CCCC.epub\n"
                + "4\tBell\t\t\tRingtone\t\t/iTunes_Control/Ringtones/DDDD.m4r\n\n[MediaPlaylist]\nuid\tname\ttracks\n1\tFavourites\t2,1\n");
            var manager = new MediaManager(_Device.mediaManager());
            var views = new[] { new UpdateEnds(), new UpdateEnds() };
            manager.addDelegate(views[0]);
            manager.addDelegate(views[1]);
            Updated(manager, _Device.mediaManager(), TK.MediaManager.NotificationMediaUpdate);

            // Each of the two registered delegates gets exactly one end from the single update.
            Assert.Equal(new[] { 1, 1 }, views.Select(v => v.Count));
            // The playlist follows its listed order, not the track uids.
            Assert.Equal(new[] { "Song B", "Song A" }, manager.Playlists.Single().Tracks.Select(t => t.Title));
            // The book and tone views list the tracks of their kind and copy them without folders.
            var book = manager.Tracks.Single(t => (t.MediaTrackKind & MediaTrack.Kind.KindBook) != 0);
            var tone = manager.Tracks.Single(t => (t.MediaTrackKind & MediaTrack.Kind.KindRingtone) != 0);
            Assert.Equal(new[] { "A Book", "Bell" }, new[] { book.Title, tone.Title });
            // With both flags true, a song lands under Artist/Album with a two-digit track number.
            // With both false, the book and ringtone land directly in the folder, named by title
            // with their own extensions.
            var copy = manager.CopyItemsASyncToPath(manager.Playlists[0].Tracks.ToList(), _Computer, true, true);
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(copy));
            // Only the playlist's two tracks are counted.
            Assert.Equal(2UL, copy.copiedItems());
            Assert.Equal("song a", Computer("Artist", "Album", "01 Song A.mp3"));
            DeviceFolder.Done(manager.CopyItemsASyncToPath(new List<MediaTrack> { book, tone }, _Computer, false, false));
            Assert.Equal(new[] { "A Book.epub", "Bell.m4r" }, Directory.GetFiles(_Computer).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void AppsAreInstalledListedExtractedAndUninstalled()
        {
            string ipa = Path.Combine(_Computer, "Notes.ipa");
            // The package is a zip holding only an Info.plist with bundle identifier, name and
            // version; that is all the install reads here.
            using (var zip = ZipFile.Open(ipa, ZipArchiveMode.Create))
            using (var plist = new StreamWriter(zip.CreateEntry("Payload/Notes.app/Info.plist").Open()))
                plist.Write("<?xml version=\"1.0\"?><plist version=\"1.0\"><dict><key>CFBundleIdentifier</key><string>com.example.notes</string><key>CFBundleName</key><string>Notes</string><key>CFBundleVersion</key><string>2.1</string></dict></plist>");
            var apps = StorageItem.StorageItemForAppsOnDevice(_Device);
            var storage = StorageManager.StorageManagerForRootItem(apps);

            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(storage.InstallApp(new List<StorageItem> { StorageItem.StorageItemWithStringURL(ipa) })));
            // The installed app is the single child of the apps item.
            var app = Assert.Single(Listed(apps));
            Directory.CreateDirectory(Path.Combine(_Computer, "Extracted"));
            // Extraction writes an .ipa named after the app that keeps the plist entry.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(storage.ExtractApp(new List<StorageItem> { app }, StorageItem.StorageItemWithStringURL(Path.Combine(_Computer, "Extracted")))));
            using (var zip = ZipFile.OpenRead(Path.Combine(_Computer, "Extracted", "Notes.ipa")))
                Assert.Contains(zip.Entries, e => e.FullName == "Payload/Notes.app/Info.plist");
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(storage.UninstallApp(new List<StorageItem> { app })));

            Assert.Empty(Listed(apps));
            // Uninstalling removes the app's folder, named by bundle identifier, under
            // Applications in the device folder.
            Assert.False(Directory.Exists(Path.Combine(_Folder.Path, "Applications", "com.example.notes")));
        }

        [Fact]
        public void BackupsAreMadeAndListed()
        {
            // The backup window backs up through the toolkit's backup of the device.
            Assert.Equal(Operation.Status.StatusSuccess, DeviceFolder.Done(TK.BackupManager.getInstance().backupForDevice(_Device).BackupASync(0)));
            // The app's BackupManager is a singleton and can list backups from other tests, so the
            // match is made on this device's udid.
            var manager = Updated(BackupManager.Instance, TK.BackupManager.getInstance(), TK.BackupManager.NotificationBackupsUpdate);

            var backup = Assert.Single(manager.Backups, b => b.DeviceUDID == _Device.udid());
            Assert.Equal("Test iPhone", backup.DeviceName);
            Assert.Equal((uint)DataSetType.Contacts, backup.DataSets);
        }

        [Fact]
        public void UpdateRequestGoesBackToItsLastStatusWhenAborted()
        {
            var manager = new ContactManager(_Device.contactManager());
            // The local refresh clears the toolkit's data and reads it again.
            Updated(manager, _Device.contactManager(), TK.ContactManager.NotificationLocalContactsUpdate, manager.RefreshLocalContentData);
            Assert.Equal(3, manager.Stores[0].GroupAll.Contacts.Count);

            // The local refresh leaves the status at NeverDone. PerformUpdateRequest moves it to
            // Updating, and aborting returns it to the status it had before the request.
            Assert.Equal(AppDatasetManager.UpdateStatus.NeverDone, manager.CurrentUpdateStatus);
            manager.PerformUpdateRequest();
            Assert.Equal(AppDatasetManager.UpdateStatus.Updating, manager.CurrentUpdateStatus);
            manager.AbortUpdateRequest();
            Assert.Equal(AppDatasetManager.UpdateStatus.NeverDone, manager.CurrentUpdateStatus);
        }
    }
}
