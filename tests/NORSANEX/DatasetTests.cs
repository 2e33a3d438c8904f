using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using NORSANEX;
using NORSANEX.Notifications;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    /// <summary>
    /// The device's datasets as the app's managers reach them: device.xxxManager(), an update told
    /// by the manager's notification, the records, then exports and copies.
    /// </summary>
    public class DatasetTests : IDisposable
    {
        private const Operation.RunType Sync = Operation.RunType.RunTypeSync;
        private readonly DeviceFolder _Folder = new DeviceFolder();
        private readonly string _Computer = Path.Combine(Path.GetTempPath(), "DiskAidComputer" + Guid.NewGuid().ToString("N"));
        private readonly iOSDevice _Device;

        public DatasetTests()
        {
            Directory.CreateDirectory(_Computer);
            _Folder.Write("contacts.tsv", "[ContactStore]\nuid\tname\tkind\n1\tiPhone\tLocal\n\n[ContactGroup]\nuid\tstore\tname\n1\t1\tFamily\n\n"
                + "[Contact]\nuid\tgroups\tfirstName\tlastName\torganization\n1\t1\tJohn\tAppleseed\tApple\n2\t\tJane\tDoe\t\n3\t1\t\t\tAcme, Inc.\n\n"
                + "[ContactDetail]\nuid\tcontact\tkind\tlabel\tvalue\n1\t1\tPhoneNumber\tmobile\t+1 555 0100\n2\t1\tEMailAddress\thome\tjohn@example.com\n3\t2\tPhoneNumber\twork\t+1 555 0199\n");
            _Device = _Folder.Attach();
        }

        public void Dispose()
        {
            _Folder.Dispose();
            Directory.Delete(_Computer, true);
        }

        /// <summary>
        /// Starts an update and waits for the manager's notification that it ended; answers its
        /// error, which must be none unless a failure is expected.
        /// </summary>
        private static ErrorObject Update(BasicObject manager, string notification, Action start, bool succeeds = true)
        {
            ErrorObject error = null;
            var ended = new ManualResetEvent(false);
            var observer = new GenericObserver(n =>
            {
                var infos = n.infos();
                if (n.sender() == manager && infos[DatasetManager.NotificationInfoKeyStatus].convertToType<NumberObject>().int32Value() == (int)DatasetManager.NotificationStatus.NotificationStatusDataUpdateEnded)
                {
                    error = infos[ErrorObject.NotificationInfoKeyError].convertToType<ErrorObject>();
                    ended.Set();
                }
            }, new[] { notification });
            start();
            Assert.True(ended.WaitOne(TimeSpan.FromSeconds(10)));
            observer.RemoveAllNotifications();
            Assert.Equal(succeeds, error.success());
            return error;
        }

        private static Operation Wait(Operation operation)
        {
            for (int i = 0; i < 200 && operation.status() < Operation.Status.StatusSuccess; i++)
                Thread.Sleep(50);
            return operation;
        }

        private static Int64_Vector Uids(params long[] uids) { return new Int64_Vector(uids); }

        private static StorageItem_ObjectVector Items(params string[] urls)
        {
            var items = new StorageItem_ObjectVector();
            foreach (var url in urls)
                items.addObject(new StorageItem(url));
            return items;
        }

        [Fact]
        public void ContactsAreReadWithTheirStoresAndGroupsAndExported()
        {
            var manager = _Device.contactManager();
            Update(manager, ContactManager.NotificationContactsUpdate, manager.getContactsASync);

            var store = Assert.Single(manager.stores().allValues().ToList());
            Assert.Equal(new[] { "All Contacts", "Family" }, store.Groups.Select(g => g.Name));
            Assert.Equal(3, store.GroupAll.Contacts.Count);
            Assert.Equal(new[] { "Appleseed", "" }, store.Groups[1].Contacts.Select(c => c.LastName));
            string vcard = manager.exportAsVCard(Uids(1), Sync).Operation.StringResult;
            Assert.Contains("FN:John Appleseed", vcard);
            Assert.Contains("TEL;TYPE=mobile:+1 555 0100", vcard);
            Assert.Equal(Operation.Status.StatusSuccess, manager.copyToComputerAsCSV(Uids(1, 2, 3), _Computer, Sync).Operation.status());
            Assert.Equal(4, File.ReadAllLines(Path.Combine(_Computer, "Contacts.csv")).Length);
        }

        [Fact]
        public void ContactsAreCopiedToTheDeviceAndDeletedFromIt()
        {
            var manager = _Device.contactManager();
            var copy = manager.copyToDeviceFromVCardData("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;Anna;;;\r\nEMAIL;TYPE=work:anna@example.com\r\nEND:VCARD\r\n", Sync).Operation;

            Assert.Equal(Operation.Status.StatusSuccess, copy.status());
            var anna = manager.getContactsSync().allValues().ToList().Single(c => c.FirstName == "Anna");
            Assert.Equal("anna@example.com", Assert.Single(anna.Details).Value);
            Assert.Equal(Operation.Status.StatusSuccess, manager.deleteFromDevice(Uids(anna.Uid), Sync).Operation.status());
            Assert.Equal(new[] { "John", "Jane", "" }, manager.getContactsSync().allValues().ToList().Select(c => c.FirstName));
        }

        [Fact]
        public void ContactsAreImportedIntoTheDesktopContacts()
        {
            var manager = _Device.contactManager();
            manager.getContactsSync();
            var api = ContactAPI.getInstance();
            var observer = new GenericObserver(n =>
            {
                var contact = n.infos()[ContactOperationCopyToComputer.NotificationInfoKeyImportInDesktopContactAppData].convertToType<ContactOperationImportInContactDesktopAppData>().contact();
                api.CreateNewContact(contact, Path.Combine(_Computer, api.GetContactFilenameAsString(contact)));
            }, new[] { ContactOperationCopyToComputer.NotificationOperationImportContactInDesktopContactApp });

            manager.copyToDesktopContactApp(Uids(1, 2), _Computer, Sync);
            observer.RemoveAllNotifications();

            Assert.Equal(2, Directory.GetFiles(_Computer, "*.contact").Length);
            var john = api.ContactFromIContactFile(Path.Combine(_Computer, "John Appleseed.contact")).__ref__();
            Assert.Equal("Appleseed", john.LastName);
            Assert.Contains(john.Details, d => d.Value == "+1 555 0100");
        }

        [Fact]
        public void MessagesAreExportedWithTheirAttachments()
        {
            _Folder.Write("Library/SMS/Attachments/photo.jpg", "jpeg");
            _Folder.Write("messages.tsv", "[MessageGroup]\nuid\tcontacts\n1\t+1 (555) 0100\n\n[Message]\nuid\tgroup\tdate\tkind\tisOutgoing\tsender\ttext\n"
                + "1\t1\t2024-05-01 10:00\tiMessage\tfalse\t+1 555 0100\tHello, Jane\n2\t1\t2024-05-01 10:05\tiMessage\ttrue\t\tHi John\n3\t1\t2024-05-01 10:06\tMMS\tfalse\t+1 555 0100\t\n\n"
                + "[MessagePiece]\nuid\tmessage\tkind\tfilePath\n1\t3\tImage\t/Library/SMS/Attachments/photo.jpg\n");
            var manager = _Device.messageManager();
            Update(manager, MessageManager.NotificationMessagesUpdate, manager.getMessagesASync);

            var messages = manager.messages().allValues().ToList();
            Assert.Equal(3, messages.Count);
            Assert.Equal("John Appleseed", messages[0].group().name());
            manager.exportAsHTML(Uids(1, 2, 3), _Computer, Sync);
            string html = File.ReadAllText(Path.Combine(_Computer, "Messages.html"));
            Assert.Contains("Hello, Jane", html);
            Assert.Contains("Messages%20Attachments/photo.jpg", html);
            Assert.True(File.Exists(Path.Combine(_Computer, "Messages Attachments", "photo.jpg")));
            Assert.Equal(4, manager.exportAsCSV(Uids(1, 2, 3), Sync).Operation.StringResult.TrimEnd().Split('\n').Length);
            Assert.Contains("Hi John", manager.exportAsText(Uids(2), Sync).Operation.StringResult);
        }

        [Fact]
        public void CallsAreNamedFromTheContactsAndExported()
        {
            _Folder.Write("calls.tsv", "uid\tdate\tduration\taddress\n1\t2024-05-02 09:00\t65\t+1 555 0199\n2\t2024-05-02 12:00\t5\t+1 555 0123\n");
            var manager = _Device.callManager();
            Update(manager, CallManager.NotificationCallsUpdate, manager.getCallsASync);

            Assert.Equal(new[] { "Jane Doe", "+1 555 0123" }, manager.calls().allValues().ToList().Select(c => c.CallerName));
            Assert.Contains("Jane Doe,+1 555 0199,1:05", manager.exportAsCSV(Uids(1, 2), Sync).Operation.StringResult);
            manager.copyToComputer(Uids(1, 2), _Computer, Sync);
            Assert.Equal(3, File.ReadAllLines(Path.Combine(_Computer, "Call History.csv")).Length);
        }

        [Fact]
        public void NotesAreCopiedAsTextFiles()
        {
            _Folder.Write("notes.tsv", "uid\ttitle\tcontent\tmodificationDate\n1\tShopping\tMilk\\nBread\t2024-05-03\n2\tIdeas\tA song\t2024-05-04\n");
            var manager = _Device.noteManager();
            Update(manager, NoteManager.NotificationNotesUpdate, manager.getNotesASync);

            manager.copyToComputer(Uids(1, 2), _Computer, Sync);

            Assert.Equal(new[] { "Ideas.txt", "Shopping.txt" }, Directory.GetFiles(_Computer).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Contains("Milk\nBread", File.ReadAllText(Path.Combine(_Computer, "Shopping.txt")));
        }

        [Fact]
        public void VoiceMailAndVoiceMemosAreCopiedAsRecordings()
        {
            _Folder.Write("Library/Voicemail/1.amr", "voicemail");
            _Folder.Write("Recordings/memo.m4a", "memo");
            _Folder.Write("voicemail.tsv", "uid\tdate\tduration\taddress\tdeviceFilePath\n1\t2024-05-05 08:30\t12\t+1 555 0100\t/Library/Voicemail/1.amr\n");
            _Folder.Write("voicememos.tsv", "uid\tdate\tduration\tlabel\tdeviceFilePath\n1\t2024-05-06\t30\tLecture\t/Recordings/memo.m4a\n");
            var voiceMails = _Device.voiceMailManager();
            var voiceMemos = _Device.voiceMemoManager();
            Update(voiceMails, VoiceMailManager.NotificationVoiceMailsUpdate, voiceMails.getVoiceMailsASync);
            Update(voiceMemos, VoiceMemoManager.NotificationVoiceMemosUpdate, voiceMemos.getVoiceMemosASync);

            Assert.Equal("John Appleseed", voiceMails.voiceMails().allValues().ToList().Single().CallerName);
            voiceMails.copyToComputer(Uids(1), _Computer, Sync);
            voiceMemos.copyToComputer(Uids(1), _Computer, Sync);

            Assert.Equal("voicemail", File.ReadAllText(Path.Combine(_Computer, "2024-05-05 08-30-00 John Appleseed.amr")));
            Assert.Equal("memo", File.ReadAllText(Path.Combine(_Computer, "Lecture.m4a")));
        }

        [Fact]
        public void PhotosAreCopiedFromTheCameraRollAndRemoved()
        {
            _Folder.Write("DCIM/100APPLE/IMG_0001.JPG", "jpeg 1");
            _Folder.Write("DCIM/100APPLE/IMG_0002.PNG", "png 2");
            _Folder.Write("PhotoLibrary/Holidays/beach.jpg", "jpeg 3");
            var photos = _Device.photoManager();
            Update(photos, PhotoManager.NotificationPhotosUpdate, photos.getPhotosASync);
            Assert.Equal(new[] { "Camera Roll", "Holidays" }, photos.albums().allValues().ToList().Select(a => a.title()));

            var root = _Device.storageCameraRollManager().rootItem();
            var cameraRoll = root.storageManager();
            Assert.True(cameraRoll == _Device.storageCameraRollManager());
            var album = Assert.Single(root.getChildrenSync().ToList());
            Assert.Equal(Operation.Status.StatusSuccess, cameraRoll.copy(album, new StorageItem(new Uri(_Computer).AbsoluteUri), Sync).Operation.status());
            Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0002.PNG" }, Directory.GetFiles(_Computer).Select(Path.GetFileName).OrderBy(n => n));
            var first = album.getChildrenSync().ToList().First();
            Assert.Equal(Operation.Status.StatusSuccess, cameraRoll.remove(first, Sync).Operation.status());
            Assert.False(File.Exists(Path.Combine(_Folder.Path, "DCIM", "100APPLE", "IMG_0001.JPG")));
            var library = _Device.storagePhotoLibraryManager();
            Assert.Equal(Operation.Status.StatusFailed, library.remove(library.rootItem().getChildrenSync().ToList().First(), Sync).Operation.status());
        }

        [Fact]
        public void MediaIsCopiedToTheComputer()
        {
            _Folder.Write("iTunes_Control/Music/F00/AAAA.mp3", "song a");
            _Folder.Write("iTunes_Control/Music/F01/BBBB.mp3", "song b");
            _Folder.Write("iTunes_Control/Music/F02/CCCC.m4b", "book");
            _Folder.Write("media.tsv", "[MediaTrack]\nuid\ttitle\tartist\talbum\tkind\ttrackNumber\tlength\tpath\n1\tSong A\tArtist\tAlbum\tSong\t1\t185000\t/iTunes_Control/Music/F00/AAAA.mp3\n"
                + "2\tSong B\tArtist\tAlbum\tSong\t2\t200000\t/iTunes_Control/Music/F01/BBBB.mp3\n3\tA Book\tWriter\tStories\tAudioBook\t\t3600000\t/iTunes_Control/Music/F02/CCCC.m4b\n\n"
                + "[MediaPlaylist]\nuid\tname\ttracks\n1\tFavourites\t2,1\n");
            var manager = _Device.mediaManager();
            Update(manager, MediaManager.NotificationMediaUpdate, manager.getMediaASync);

            Assert.Equal(MediaTrack.Kind.KindAudioBook, manager.tracks().allValues().ToList()[2].MediaTrackKind);
            Assert.Equal(new[] { "Song B", "Song A" }, manager.playlists().allValues().ToList().Single().Tracks.Select(t => t.Title));
            var copy = manager.copyToComputer(Uids(1, 2), _Computer, true, true, Sync).Operation;
            Assert.Equal(2UL, copy.copiedItems());
            Assert.Equal("song a", File.ReadAllText(Path.Combine(_Computer, "Artist", "Album", "01 Song A.mp3")));
            copy.convertToType<MediaOperationCopyToComputer>().exportProcessedTracks(Path.Combine(_Computer, "log.csv"));
            Assert.Equal("Copied,Song B,Artist,Album," + Path.Combine(_Computer, "Artist", "Album", "02 Song B.mp3"), File.ReadAllLines(Path.Combine(_Computer, "log.csv"))[2]);
        }

        [Fact]
        public void BooksAndTonesAreTheMediaTracksOfTheirKinds()
        {
            _Folder.Write("media.tsv", "uid\ttitle\tkind\n1\tSong\tSong\n2\tNovel\tBook\n3\tTale\tAudioBook\n4\tBell\tRingtone\n");
            var manager = _Device.mediaManager();
            Update(manager, MediaManager.NotificationMediaUpdate, manager.getMediaASync);

            var tracks = manager.tracks().allValues().ToList();
            Assert.Equal(new[] { "Novel", "Tale" }, tracks.Where(t => t.MediaTrackKind == MediaTrack.Kind.KindBook || t.MediaTrackKind == MediaTrack.Kind.KindAudioBook).Select(t => t.Title));
            Assert.Equal("Bell", tracks.Single(t => t.MediaTrackKind == MediaTrack.Kind.KindRingtone).Title);
        }

        [Fact]
        public void FilesAppDocumentsAreListedAndAppsInstalledExtractedAndUninstalled()
        {
            string ipa = Path.Combine(_Computer, "Notes.ipa");
            using (var zip = ZipFile.Open(ipa, ZipArchiveMode.Create))
            {
                using (var plist = new StreamWriter(zip.CreateEntry("Payload/Notes.app/Info.plist").Open()))
                    plist.Write("<?xml version=\"1.0\"?><plist version=\"1.0\"><dict><key>CFBundleIdentifier</key><string>com.example.notes</string><key>CFBundleName</key><string>Notes</string><key>CFBundleVersion</key><string>2.1</string></dict></plist>");
            }
            Assert.False(_Device.fileAppInstalled());
            _Folder.Write("Applications/" + NORSANEXToolKit.PASSWORD_FILEAPP + "/Documents/List.txt", "list");
            Assert.True(_Device.fileAppInstalled() && !_Device.fileAppProInstalled());
            var files = new StorageItem("mobile://apps:" + NORSANEXToolKit.PASSWORD_FILEAPP + "@" + _Device.udid() + "/Documents");
            Assert.Equal("List.txt", Assert.Single(files.getChildrenSync().ToList()).name());

            var apps = new StorageItem("mobile://apps@" + _Device.udid());
            var storage = apps.storageManager().convertToType<StorageiOSManager>();

            Assert.Equal(Operation.Status.StatusSuccess, Wait(storage.installApp(Items(new Uri(ipa).AbsoluteUri), Operation.RunType.RunTypeASync).Operation).status());
            var app = _Device.appManager().getAppsSync(iOSAppManager.AppType.AppTypeAll).ToDictionary()["com.example.notes"];
            Assert.Equal("2.1", app.bundleVersion());
            var installed = Items("mobile://apps@" + _Device.udid() + "/com.example.notes");
            string extracted = Path.Combine(_Computer, "Extracted");
            Directory.CreateDirectory(extracted);
            Wait(storage.extractApp(installed, new StorageItem(new Uri(extracted).AbsoluteUri), Operation.RunType.RunTypeASync).Operation);
            using (var zip = ZipFile.OpenRead(Path.Combine(extracted, "Notes.ipa")))
                Assert.Contains(zip.Entries, e => e.FullName == "Payload/Notes.app/Info.plist");
            Assert.Equal(Operation.Status.StatusSuccess, Wait(storage.uninstallApp(installed, Operation.RunType.RunTypeASync).Operation).status());
            Assert.Empty(_Device.appManager().getAppsSync(iOSAppManager.AppType.AppTypeAll).ToDictionary());
            Assert.False(Directory.Exists(Path.Combine(_Folder.Path, "Applications", "com.example.notes")));
        }

        [Fact]
        public void BackupPasswordIsAskedForWhenSetAndToRestore()
        {
            var backup = BackupManager.getInstance().backupForDevice(_Device);
            Wait(backup.BackupASync(0));
            string[] typed = null;
            var observer = new GenericObserver(n =>
            {
                var dialog = n.infos()[DialogBoxData.NotificationInfoKeyDialogBoxData].convertToType<DialogBoxData>();
                dialog.promptTextValue(typed[0]);
                dialog.promptTextSecondValue(typed[1]);
                dialog.promptTextThirdValue(typed[2]);
                dialog.clickedButton(dialog.buttons()[0].Key);
            }, new[] { DialogBoxData.NotificationUserInteraction });
            Func<Operation, string[], Operation.Status> run = (operation, answers) => { typed = answers; return Wait(operation).status(); };

            Assert.Equal(Operation.Status.StatusFailed, run(backup.changePasswordASync().Operation, new[] { "", "secret", "secrte" }));
            Assert.Equal(Operation.Status.StatusSuccess, run(backup.changePasswordASync().Operation, new[] { "", "secret", "secret" }));
            Assert.True(backup.Encrypted);
            Assert.Equal(Operation.Status.StatusFailed, run(backup.RestoreToDeviceASync(_Device, (uint)DataSetType.Contacts, 0), new[] { "guess", "", "" }));
            Assert.Equal(Operation.Status.StatusSuccess, run(backup.RestoreToDeviceASync(_Device, (uint)DataSetType.Contacts, 0), new[] { "secret", "", "" }));
            observer.RemoveAllNotifications();
            Assert.Equal(Operation.Status.StatusFailed, Wait(backup.removePasswordASync().Operation).status());
            Assert.True(backup.Encrypted);
        }

        [Fact]
        public void BackupsAreListedWithTheDatasetsTheyHold()
        {
            _Folder.Write("backups/A/backup.txt", "name=Old iPad\ndeviceName=iPad\ndeviceUDID=aaaa\ndate=2024-01-02\n");
            _Folder.Write("backups/A/notes.tsv", "uid\ttitle\n1\tA\n");
            _Folder.Write("backups/B/backup.txt", "deviceName=Test iPhone\nencrypted=true\n");
            _Folder.Write("backups/C/readme.txt", "not a backup");

            BackupManager.getInstance().cleanupAppBackupFolder();
            var backups = BackupManager.getInstance().getBackupsSync().ToDictionary().Values.OrderBy(b => b.BackupName).ToList();

            Assert.Equal(new[] { "B", "Old iPad" }, backups.Select(b => b.BackupName));
            Assert.Equal(new[] { true, false }, backups.Select(b => b.Encrypted));
            Assert.Equal((uint)DataSetType.Notes, backups[1].DataSets);
        }

        [Fact]
        public void ShortcutsAreAddedListedAndRemoved()
        {
            var manager = new ShortcutManager();
            string dcim = "mobile://root@" + _Device.udid() + "/DCIM";
            manager.addShortcut(dcim, "");
            manager.addShortcut("mobile://root@" + _Device.udid(), "SidebarDeviceIcon");
            manager.addShortcut(dcim, "SidebarPhotosIcon");

            var shortcuts = new ShortcutManager().getShortcutsSync().ToDictionary();
            Assert.Equal(new[] { "DCIM", "Test iPhone" }, shortcuts.Values.Select(s => s.Name).OrderBy(n => n));
            Assert.Equal("SidebarPhotosIcon", shortcuts[dcim].IconPath);
            manager.removeShortcut(dcim);
            Assert.Equal("Test iPhone", new ShortcutManager().getShortcutsSync().ToDictionary().Values.Single().Name);
        }

        [Fact]
        public void UnreadableRecordFileFailsItsUpdateAndMissingFileHasNoRecords()
        {
            var calls = _Device.callManager();
            Update(calls, CallManager.NotificationCallsUpdate, calls.getCallsASync);
            Assert.Equal(0UL, calls.calls().count());

            _Folder.Write("notes.tsv", "uid\ttitle\n1\tShopping\n2\tIdeas\textra field\n");
            var notes = _Device.noteManager();
            var error = Update(notes, NoteManager.NotificationNotesUpdate, notes.getNotesASync, false);
            Assert.Equal(DatasetManager.ErrorCodeDBNotReadable, error.code());
            Assert.Contains("notes.tsv: line 3", error.message());
            Assert.Equal(0UL, notes.notes().count());
            _Folder.Write("notes.tsv", "uid\ttitle\nfirst\tShopping\n");
            Assert.Equal(0UL, notes.getNotesSync().count());
        }

        [Fact]
        public void UnregisteredCopyHoldsNoMoreItemsThanTheTrialAllows()
        {
            _Folder.Write("notes.tsv", "uid\ttitle\n" + string.Concat(Enumerable.Range(1, 12).Select(i => i + "\tNote " + i + "\n")));
            var manager = _Device.noteManager();
            manager.getNotesSync();

            var copy = manager.copyToComputer(Uids(Enumerable.Range(1, 12).Select(i => (long)i).ToArray()), _Computer, Sync).Operation;

            Assert.Equal(10, Directory.GetFiles(_Computer).Length);
            Assert.Contains("Not registered", copy.message());
            Assert.False(manager.checkIfTrialModeMaxItemsHasBeenReached(12, true));
            Assert.True(manager.checkIfTrialModeMaxItemsHasBeenReached(10, true));
            _Device.mediaManager().trialCopy(false);
            Assert.True(_Device.mediaManager().trialCopy());
        }

        [Fact]
        public void RecordWithEmptyFieldsKeepsTheColumnsOfTheExport()
        {
            var manager = _Device.contactManager();
            manager.getContactsSync();

            var lines = manager.exportAsCSV(Uids(1, 2, 3), Sync).Operation.StringResult.TrimEnd().Split('\n');

            Assert.Equal(4, lines.Length);
            Assert.All(lines, line => Assert.Equal(15, line.Split('"').Where((part, i) => i % 2 == 0).Sum(part => part.Count(c => c == ',')) + 1));
        }
    }
}
