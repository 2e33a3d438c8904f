// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the device's
// messages, call history, notes, voicemail and voice memos. Their files (tables as Datasets.cs
// tells):
//
// messages.tsv
// - [MessageGroup] (a conversation) uid, name, contacts (the addresses of the other people: phone
//   numbers or e-mail addresses, separated by commas).
// - [Message] uid, group (uid), date, kind (SMS, MMS, iMessage), isOutgoing (true when sent from
//   the device), sender (the address of the sender of a received message), text (the message's
//   text, if any).
// - [MessagePiece] (an attachment) uid, message (uid), kind (Image, Video, Audio, VCard, VLocation,
//   Text), filePath (its file on the device), contentType, text.
// calls.tsv: uid, date, duration, address (the other party's number), callerName.
// notes.tsv: uid, title, content, creationDate, modificationDate.
// voicemail.tsv: uid, date, duration, address, callerName, deviceFilePath (the recording).
// voicememos.tsv: uid, date, duration, label, deviceFilePath (the recording).
// A name left empty is the name of the contact (contacts.tsv) of that address, else the address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace NORSANEX.Native
{
    /// <summary>
    /// The device's contacts by address, for the datasets that name people by their address.
    /// </summary>
    internal class AddressBook
    {
        private readonly Dictionary<string, Contact> _Contacts = new Dictionary<string, Contact>();

        public AddressBook(iOSDevice device)
        {
            var contacts = new ContactManager(device);
            contacts.Read();
            foreach (var contact in contacts.Records().Cast<Contact>())
            {
                foreach (var detail in contact.DetailList.Where(d => d.Text("value") != ""))
                    _Contacts[Key(detail.Text("value"))] = contact;
            }
        }

        /// <summary>
        /// An address as it is compared: a phone number by its last nine digits, an e-mail address
        /// whatever its case.
        /// </summary>
        public static string Key(string address)
        {
            address = (address ?? "").Trim();
            if (address.Contains("@"))
                return address.ToLowerInvariant();
            string digits = new string(address.Where(char.IsDigit).ToArray());
            return digits.Length > 9 ? digits.Substring(digits.Length - 9) : digits;
        }

        public Contact Find(string address)
        {
            Contact contact;
            return address != null && _Contacts.TryGetValue(Key(address), out contact) ? contact : null;
        }

        public string Name(string address)
        {
            var contact = Find(address);
            return contact != null ? contact.displayName() : address ?? "";
        }
    }

    /// <summary>
    /// A dataset whose records name people by address.
    /// </summary>
    internal class PeopleDatasetManager : DatasetManager
    {
        public AddressBook People { get; private set; }

        protected PeopleDatasetManager(iOSDevice device, string fileName, string mainKind, string notification, int trialMax)
            : base(device, fileName, mainKind, notification, trialMax)
        {
        }

        protected override void Loaded()
        {
            People = new AddressBook(Device);
        }

        /// <summary>
        /// The name of the person a record names: its own, else its contact's, else its address.
        /// </summary>
        public string NameOf(Record record, string nameColumn, string addressColumn)
        {
            return record.Text(nameColumn) != "" ? record.Text(nameColumn) : People == null ? record.Text(addressColumn) : People.Name(record.Text(addressColumn));
        }
    }

    // ==================================================================== messages

    internal class MessageManager : PeopleDatasetManager
    {
        private static readonly string[] _CsvColumns = { "Date", "Conversation", "From", "Sent", "Kind", "Text", "Attachments" };

        public MessageManager(iOSDevice device)
            : base(device, "messages.tsv", "Message", NORSANEXToolKitPINVOKE.MessageManager_NotificationMessagesUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_MESSAGES_COPY_get())
        {
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            switch (kind)
            {
                case "Message": return new Message(this, fields);
                case "MessageGroup": return new MessageGroup(this, fields);
                case "MessagePiece": return new MessagePiece(this, fields);
            }
            return new Record(kind, this, fields);
        }

        public void getMessagesASync() { ReadASync(); }
        public Map getMessagesSync(Error error = null) { return Read(error); }
        public Map messages() { return MapOf(); }

        public Map groups()
        {
            var map = new Map();
            foreach (MessageGroup group in Records("MessageGroup"))
                map.Items[group.key()] = group;
            return map;
        }

        private static IEnumerable<IGrouping<Record, Message>> _ByGroup(List<Record> records)
        {
            return records.Cast<Message>().OrderBy(m => m.date()).GroupBy(m => m.group());
        }

        private static string _Name(Record group) { return group == null ? "Messages" : ((MessageGroup)group).name(); }

        protected override List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            return _ByGroup(records).Select(g => DatasetManager.Write(DatasetManager.NewFile(folder, _Name(g.Key), ".txt"), string.Concat(g.Select(m => m.exportAsText(true))))).ToList();
        }

        public AutoPointer copyToComputerAsText(Vector items, string destinationPath, int runType = Operation.RunTypeASync)
        {
            return copyToComputer(items, destinationPath, runType);
        }

        public AutoPointer exportAsText(Vector items, int runType = Operation.RunTypeASync)
        {
            return Export("Export messages as text", runType, items, (op, records) => string.Join("\n", _ByGroup(records).Select(g => _Name(g.Key) + "\n\n" + string.Concat(g.Select(m => m.exportAsText(true))))));
        }

        private static string _Csv(List<Record> records)
        {
            string delimiter = Delimiter;
            return DatasetManager.Csv(new[] { _CsvColumns }) + string.Concat(records.Cast<Message>().OrderBy(m => m.date()).Select(m => m.exportAsCSV(delimiter)));
        }

        public AutoPointer copyToComputerAsCSV(Vector items, string destinationPath, int runType = Operation.RunTypeASync)
        {
            return Run("Operation", Operation.TypeFileTransfer, "Copy messages as CSV", runType, items, true, (op, records) =>
            {
                op.Set("destinationPath", destinationPath);
                op.Set("destinationFilenames", new Vector(new[] { DatasetManager.Write(DatasetManager.NewFile(destinationPath, "Messages", ".csv"), _Csv(records)) }));
            });
        }

        public AutoPointer exportAsCSV(Vector items, int runType = Operation.RunTypeASync)
        {
            return Export("Export messages as CSV", runType, items, (op, records) => _Csv(records));
        }

        public AutoPointer copyAttachmentsToComputer(Vector items, string destinationPath, int runType = Operation.RunTypeASync)
        {
            return Run("Operation", Operation.TypeFileTransfer, "Copy attachments", runType, items, true, (op, records) =>
            {
                op.Set("destinationPath", destinationPath);
                op.Set("destinationFilenames", new Vector(records.Cast<Message>().SelectMany(m => m.CopyAttachments(op, destinationPath))));
            });
        }

        /// <summary>
        /// Writes the messages as one HTML page, at the file path given or as "Messages.html" in
        /// the folder given, their attachments copied to the folder "(page name) Attachments" beside
        /// it; the page is also the operation's stringResult.
        /// </summary>
        public AutoPointer exportAsHTML(Vector items, string destinationFilePath, int runType = Operation.RunTypeASync)
        {
            return Run("Operation", Operation.TypeFileTransfer, "Export messages as HTML", runType, items, true, (op, records) =>
            {
                string page = Directory.Exists(destinationFilePath) ? DatasetManager.NewFile(destinationFilePath, "Messages", ".html") : destinationFilePath;
                string attachments = Path.Combine(Path.GetDirectoryName(page), Path.GetFileNameWithoutExtension(page) + " Attachments");
                ulong done = 0;
                var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"><title>Messages</title></head>\n<body>\n");
                foreach (var group in _ByGroup(records))
                {
                    html.Append("<h2>").Append(WebUtility.HtmlEncode(_Name(group.Key))).Append("</h2>\n");
                    foreach (var message in group)
                    {
                        html.Append(message.Html(null, attachments));
                        op.Progress(++done, (ulong)records.Count, _Name(group.Key));
                    }
                }
                html.Append("</body>\n</html>\n");
                op.Set("destinationPath", page);
                op.Set("destinationFilenames", new Vector(new[] { DatasetManager.Write(page, html.ToString()) }));
                op.Set("stringResult", html.ToString());
            });
        }
    }

    internal class MessageGroup : Record
    {
        public MessageGroup(MessageManager manager, IDictionary<string, string> fields) : base("MessageGroup", manager, fields) { }

        private PeopleDatasetManager People { get { return (PeopleDatasetManager)Manager; } }
        public List<string> Addresses { get { return Text("contacts").Split(',').Select(a => a.Trim()).Where(a => a != "").ToList(); } }

        public string key() { return string.Join(",", Addresses.Select(AddressBook.Key)); }
        public string name() { return Text("name") != "" ? Text("name") : string.Join(", ", Addresses.Select(a => People.People == null ? a : People.People.Name(a))); }
        public Vector contacts() { return new Vector(Addresses.Select(a => People.People == null ? null : People.People.Find(a)).Where(c => c != null)); }
        public Vector messages() { return new Vector(Manager.Records().Cast<Message>().Where(m => m.Number("group") == uid()).OrderBy(m => m.date())); }
        public long latestMessageDate() { return messages().Items.Cast<Message>().Select(m => m.date()).DefaultIfEmpty(0).Max(); }
    }

    internal class Message : Record
    {
        public Message(MessageManager manager, IDictionary<string, string> fields) : base("Message", manager, fields) { }

        private PeopleDatasetManager People { get { return (PeopleDatasetManager)Manager; } }

        public long dbID() { return uid(); }
        public long sortID() { return uid(); }
        public long date() { return Number("date"); }
        public long realDate() { return date(); }
        public bool isOutgoing() { return Flag("isOutgoing"); }
        public bool isReceived() { return !isOutgoing(); }
        public uint flags() { return isOutgoing() ? (uint)NORSANEX.Message.Flag.FlagIsOutgoing : 0; }
        public MessageGroup group() { return (MessageGroup)Manager.Find("MessageGroup", Number("group")); }
        public Contact sender() { return isOutgoing() || People.People == null ? null : People.People.Find(Text("sender")); }

        public string senderName()
        {
            if (isOutgoing())
                return "Me";
            return Text("sender") != "" ? People.NameOf(this, "senderName", "sender") : group() != null ? group().name() : "";
        }

        /// <summary>
        /// The message's parts: its text, then its attachments.
        /// </summary>
        public Vector pieces()
        {
            var pieces = new List<object>();
            if (Text("text") != "")
                pieces.Add(new Record("MessagePiece", Manager, new Dictionary<string, string> { { "uid", "0" }, { "message", Text("uid") }, { "kind", ((int)NORSANEX.MessagePiece.Kind.KindText).ToString() }, { "text", Text("text") }, { "contentType", "text/plain" } }));
            pieces.AddRange(Attachments);
            return new Vector(pieces);
        }

        public List<Record> Attachments { get { return Manager.Records("MessagePiece").Where(p => p.Number("message") == uid()).ToList(); } }

        public string Body { get { return string.Join("\n", pieces().Items.Cast<Record>().Select(p => p.Text("text")).Where(t => t != "")); } }

        public string formattedTitle(bool withContactName = true)
        {
            return (withContactName ? senderName() + " - " : "") + DatasetManager.DateText(date());
        }

        public override string fullTextIndex() { return senderName() + " " + Body; }

        public string exportAsText(bool withTitle = true)
        {
            var text = new StringBuilder();
            if (withTitle)
                text.Append('[').Append(DatasetManager.DateText(date())).Append("] ").Append(senderName()).Append(":\n");
            if (Body != "")
                text.Append(Body).Append('\n');
            foreach (var attachment in Attachments)
                text.Append("<").Append(Path.GetFileName(attachment.Text("filePath"))).Append(">\n");
            return text.Append('\n').ToString();
        }

        public string exportAsCSV(string delimiter)
        {
            return DatasetManager.Csv(new[] { new[] { DatasetManager.DateText(date()), group() != null ? group().name() : "", senderName(), isOutgoing() ? "yes" : "no",
                Enum.GetName(typeof(NORSANEX.Message.Kind), (NORSANEX.Message.Kind)Number("kind")) ?? "", Body,
                string.Join("; ", Attachments.Select(a => Path.GetFileName(a.Text("filePath")))) } }, delimiter);
        }

        /// <summary>
        /// Copies the message's attachment files into the folder; answers the files written.
        /// </summary>
        public List<string> CopyAttachments(Operation operation, string folder)
        {
            var files = new List<string>();
            foreach (var attachment in Attachments.Where(a => a.Text("filePath") != ""))
            {
                string source = attachment.LocalFile("filePath");
                string target = DatasetManager.NewFile(folder, Path.GetFileNameWithoutExtension(source), Path.GetExtension(source));
                DatasetManager.CopyFile(operation, source, target);
                files.Add(target);
            }
            return files;
        }

        public bool exportAttachments(string folder)
        {
            try
            {
                CopyAttachments(new Operation("Operation", Operation.TypeInternal, "", op => { }), folder);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The message's block of an HTML page, from the template given (its tags %direction%
        /// (sent or received), %sender%, %date%, %text% and %attachments%) or a plain one.
        /// </summary>
        public string htmlContent(string messageTemplate)
        {
            return Html(messageTemplate, null);
        }

        /// <summary>
        /// As htmlContent; when a folder is given, the attachments are copied into it and shown
        /// (images) or linked from there.
        /// </summary>
        public string Html(string template, string attachmentsFolder)
        {
            var attachments = new StringBuilder();
            var files = string.IsNullOrEmpty(attachmentsFolder)
                ? Attachments.Select(a => a.Text("filePath")).ToList()
                : CopyAttachments(new Operation("Operation", Operation.TypeInternal, "", op => { }), attachmentsFolder);
            foreach (var file in files)
            {
                string link = string.IsNullOrEmpty(attachmentsFolder) ? Uri.EscapeUriString(Path.GetFileName(file)) : Uri.EscapeUriString(Path.GetFileName(attachmentsFolder) + "/" + Path.GetFileName(file));
                attachments.Append(new[] { ".jpg", ".jpeg", ".png", ".gif" }.Contains(Path.GetExtension(file).ToLowerInvariant())
                    ? "<p><img src=\"" + link + "\"></p>\n"
                    : "<p><a href=\"" + link + "\">" + WebUtility.HtmlEncode(Path.GetFileName(file)) + "</a></p>\n");
            }
            var tags = new Map();
            tags.Items["direction"] = isOutgoing() ? "sent" : "received";
            tags.Items["sender"] = WebUtility.HtmlEncode(senderName());
            tags.Items["date"] = WebUtility.HtmlEncode(DatasetManager.DateText(date()));
            tags.Items["text"] = Body == "" ? "" : "<p>" + WebUtility.HtmlEncode(Body).Replace("\n", "<br>") + "</p>\n";
            tags.Items["attachments"] = attachments.ToString();
            return StringTemplate.replaceTags(string.IsNullOrEmpty(template) ? _Template : template, tags);
        }

        private const string _Template = "<div class=\"message %direction%\">\n<p class=\"title\"><b>%sender%</b> %date%</p>\n%text%%attachments%</div>\n";
    }

    internal class MessagePiece : Record
    {
        public MessagePiece(MessageManager manager, IDictionary<string, string> fields) : base("MessagePiece", manager, fields) { }

        /// <summary>
        /// An image's or a video's thumbnail: its file.
        /// </summary>
        public string tumbnailPath()
        {
            bool picture = Number("kind") == (int)NORSANEX.MessagePiece.Kind.KindImage || Number("kind") == (int)NORSANEX.MessagePiece.Kind.KindVideo;
            return picture ? LocalFile("filePath") : "";
        }
    }

    // ==================================================================== calls

    internal class CallManager : PeopleDatasetManager
    {
        public CallManager(iOSDevice device)
            : base(device, "calls.tsv", "Call", NORSANEXToolKitPINVOKE.CallManager_NotificationCallsUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_CALLHISTORY_COPY_get())
        {
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            return kind == "Call" ? new Call(this, fields) : base.Make(kind, fields);
        }

        public void getCallsASync() { ReadASync(); }
        public Map getCallsSync(Error error = null) { return Read(error); }
        public Map calls() { return MapOf(); }

        /// <summary>
        /// The people called, by address.
        /// </summary>
        public Map callers()
        {
            var map = new Map();
            foreach (Call call in Records())
                map.Items[call.address()] = call.caller();
            return map;
        }

        private static string _Csv(List<Record> records)
        {
            return DatasetManager.Csv(new[] { new[] { "Date", "Name", "Number", "Duration" } }.Concat(records.Cast<Call>().Select(c =>
                new[] { DatasetManager.DateText(c.Number("date")), c.callerName(), c.address(), c.durationText() })));
        }

        protected override List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            return new List<string> { DatasetManager.Write(DatasetManager.NewFile(folder, "Call History", ".csv"), _Csv(records)) };
        }

        public AutoPointer exportAsCSV(Vector items, int runType = Operation.RunTypeASync)
        {
            return Export("Export calls as CSV", runType, items, (op, records) => _Csv(records));
        }
    }

    internal class Call : Record
    {
        public Call(CallManager manager, IDictionary<string, string> fields) : base("Call", manager, fields) { }

        public string address() { return Text("address"); }
        public string callerName() { return ((PeopleDatasetManager)Manager).NameOf(this, "callerName", "address"); }
        public override string fullTextIndex() { return callerName() + " " + address(); }

        public Record caller()
        {
            return new Record("Caller", Manager, new Dictionary<string, string> { { "name", callerName() }, { "address", address() } });
        }
    }

    // ==================================================================== notes

    internal class NoteManager : DatasetManager
    {
        public NoteManager(iOSDevice device)
            : base(device, "notes.tsv", "Note", NORSANEXToolKitPINVOKE.NoteManager_NotificationNotesUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_NOTES_COPY_get())
        {
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            return kind == "Note" ? new Note(this, fields) : base.Make(kind, fields);
        }

        public void getNotesASync() { ReadASync(); }
        public Map getNotesSync(Error error = null) { return Read(error); }
        public Map notes() { return MapOf(); }

        protected override List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            return records.Cast<Note>().Select(n => DatasetManager.Write(DatasetManager.NewFile(folder, n.Text("title"), ".txt"), n.exportAsText(true))).ToList();
        }

        public AutoPointer exportAsText(Vector items, int runType = Operation.RunTypeASync)
        {
            return Export("Export notes as text", runType, items, (op, records) => string.Join("\n", records.Cast<Note>().Select(n => n.exportAsText(true))));
        }
    }

    internal class Note : Record
    {
        public Note(NoteManager manager, IDictionary<string, string> fields) : base("Note", manager, fields) { }

        public static string htmlContentEmpty() { return "<html><body></body></html>"; }

        public string htmlContent()
        {
            return "<html><body>" + WebUtility.HtmlEncode(Text("content")).Replace("\n", "<br>") + "</body></html>";
        }

        public string exportAsText(bool withTitle = true)
        {
            return (withTitle ? Text("title") + "\n" + DatasetManager.DateText(Number("modificationDate")) + "\n\n" : "") + Text("content") + "\n";
        }
    }

    // ==================================================================== voicemail, voice memos

    internal class VoiceMailManager : PeopleDatasetManager
    {
        public VoiceMailManager(iOSDevice device)
            : base(device, "voicemail.tsv", "VoiceMail", NORSANEXToolKitPINVOKE.VoiceMailManager_NotificationVoiceMailsUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_VOICEMAIL_COPY_get())
        {
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            return kind == "VoiceMail" ? new VoiceMail(this, fields) : base.Make(kind, fields);
        }

        public void getVoiceMailsASync() { ReadASync(); }
        public Map voiceMails() { return MapOf(); }

        protected override List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            return CopyRecordings(operation, records, folder, r => DatasetManager.DateText(r.Number("date")).Replace(':', '-') + " " + ((VoiceMail)r).callerName());
        }
    }

    internal class VoiceMail : Record
    {
        public VoiceMail(VoiceMailManager manager, IDictionary<string, string> fields) : base("VoiceMail", manager, fields) { }

        private PeopleDatasetManager People { get { return (PeopleDatasetManager)Manager; } }

        public long fileID() { return uid(); }
        public string callerName() { return People.NameOf(this, "callerName", "address"); }
        public Contact contact() { return People.People == null ? null : People.People.Find(Text("address")); }
        public override string fullTextIndex() { return callerName() + " " + Text("address"); }

        public Record caller()
        {
            return new Record("Caller", Manager, new Dictionary<string, string> { { "name", callerName() }, { "address", Text("address") } });
        }
    }

    internal class VoiceMemoManager : DatasetManager
    {
        public VoiceMemoManager(iOSDevice device)
            : base(device, "voicememos.tsv", "VoiceMemo", NORSANEXToolKitPINVOKE.VoiceMemoManager_NotificationVoiceMemosUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_VOICEMEMOS_COPY_get())
        {
        }

        public void getVoiceMemosASync() { ReadASync(); }
        public Map voiceMemos() { return MapOf(); }

        protected override List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            return CopyRecordings(operation, records, folder, r => r.Text("label") != "" ? r.Text("label") : DatasetManager.DateText(r.Number("date")).Replace(':', '-'));
        }
    }
}
