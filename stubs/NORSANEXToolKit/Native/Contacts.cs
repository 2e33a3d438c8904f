// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the device's
// contacts, and the contacts of the computer's Contacts folder (ContactAPI).
//
// contacts.tsv (tables as Datasets.cs tells):
// - [Contact] uid, store (uid of its store), groups (uids), kind (Person or Company), prefix,
//   firstName, middleName, lastName, suffix, nickname, maidenName, firstPhonetic, middlePhonetic,
//   lastPhonetic, organization, department, jobTitle, birthday, note, imagePath, creationDate,
//   modificationDate.
// - [ContactDetail] uid, contact (uid), kind (PhoneNumber, EMailAddress, Address, Date, Service,
//   WebAddress, RelatedName, SocialProfile), label (mobile, home, work...), value; an address also
//   has street, city, state, zip, country, countryCode; a service has service and username; a date
//   has date.
// - [ContactStore] uid, name, kind (Local, iCloud, Facebook). A file without stores keeps its
//   contacts in one local store named as the device.
// - [ContactGroup] uid, store (uid), name.
// A contact without a store is in the first store; each store also has the group of all its
// contacts (uid 0). Copies to the device and deletions write the file back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace NORSANEX.Native
{
    internal class ContactManager : DatasetManager
    {
        private static readonly string[] _CsvColumns = { "First Name", "Middle Name", "Last Name", "Prefix", "Suffix", "Nickname", "Organization", "Department", "Job Title", "Birthday", "Phones", "E-mails", "Addresses", "Web Pages", "Note" };

        public ContactManager(iOSDevice device)
            : base(device, "contacts.tsv", "Contact", NORSANEXToolKitPINVOKE.ContactManager_NotificationContactsUpdate_get(), NORSANEXToolKitPINVOKE.TRIAL_MODE_MAX_CONTACTS_COPY_get())
        {
        }

        protected override Record Make(string kind, Dictionary<string, string> fields)
        {
            switch (kind)
            {
                case "Contact": return new Contact(this, fields);
                case "ContactDetail": return new ContactDetail(this, fields);
                case "ContactStore": return new ContactStore(this, fields);
                case "ContactGroup": return new ContactGroup(this, fields);
            }
            return base.Make(kind, fields);
        }

        protected override void Loaded()
        {
            if (Records("ContactStore").Count == 0)
                AddRecord(new ContactStore(this, new Dictionary<string, string> { { "uid", "1" }, { "name", Device.name() }, { "kind", ((int)NORSANEX.ContactStore.Kind.KindLocal).ToString() } }), "uid", "name", "kind");
        }

        public void getContactsASync() { ReadASync(); }
        public Map getContactsSync(Error error = null) { return Read(error); }
        public void getLocalContactsASync() { ReadASync(NORSANEXToolKitPINVOKE.ContactManager_NotificationLocalContactsUpdate_get()); }
        public Map getLocalContactsSync(Error error = null) { return Read(error); }
        public void clearLocalData() { clearData(); }

        public Map contacts() { return MapOf(); }
        public Map stores() { return MapOf("ContactStore"); }
        public Map groups() { return MapOf("ContactGroup"); }

        private static IEnumerable<Contact> _Contacts(List<Record> records) { return records.Cast<Contact>(); }

        protected override List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            var files = new List<string>();
            foreach (var contact in _Contacts(records))
            {
                files.Add(DatasetManager.Write(DatasetManager.NewFile(folder, contact.displayName(), ".vcf"), contact.exportAsVCard()));
                operation.Progress((ulong)files.Count, (ulong)records.Count, contact.displayName());
            }
            return files;
        }

        public AutoPointer copyToComputerAsVCard(Vector items, string destinationPath, int runType = Operation.RunTypeASync)
        {
            return Run("ContactOperationCopyToComputer", Operation.TypeFileTransfer, "Copy contacts as vCards", runType, items, true, (op, records) =>
            {
                op.Set("destinationPath", destinationPath);
                var files = Runtime.To<bool>(Config.getInstance().Get("contactExportAsSingleVCard"))
                    ? new List<string> { DatasetManager.Write(DatasetManager.NewFile(destinationPath, "Contacts", ".vcf"), string.Concat(_Contacts(records).Select(c => c.exportAsVCard()))) }
                    : CopyTo(op, records, destinationPath);
                op.Set("destinationFilenames", new Vector(files));
            });
        }

        public AutoPointer copyToComputerAsCSV(Vector items, string destinationPath, int runType = Operation.RunTypeASync)
        {
            return Run("ContactOperationCopyToComputer", Operation.TypeFileTransfer, "Copy contacts as CSV", runType, items, true, (op, records) =>
            {
                op.Set("destinationPath", destinationPath);
                op.Set("destinationFilenames", new Vector(new[] { DatasetManager.Write(DatasetManager.NewFile(destinationPath, "Contacts", ".csv"), _Csv(records)) }));
            });
        }

        public AutoPointer exportAsVCard(Vector items, int runType = Operation.RunTypeASync)
        {
            return Export("Export contacts as vCards", runType, items, (op, records) => string.Concat(_Contacts(records).Select(c => c.exportAsVCard())));
        }

        public AutoPointer exportAsCSV(Vector items, int runType = Operation.RunTypeASync)
        {
            return Export("Export contacts as CSV", runType, items, (op, records) => _Csv(records));
        }

        private static string _Csv(List<Record> records)
        {
            string delimiter = Delimiter;
            return DatasetManager.Csv(new[] { _CsvColumns }) + string.Concat(_Contacts(records).Select(c => c.exportAsCSV(delimiter)));
        }

        /// <summary>
        /// Hands each contact to the app, by NotificationOperationImportContactInDesktopContactApp,
        /// for it to write the contact into the computer's Contacts folder (ContactAPI).
        /// </summary>
        public AutoPointer copyToDesktopContactApp(Vector items, string destinationPath, int runType = Operation.RunTypeASync)
        {
            return Run("ContactOperationCopyToComputer", Operation.TypeFileTransfer, "Copy contacts to Windows Contacts", runType, items, true, (op, records) =>
            {
                op.Set("destinationPath", destinationPath);
                int done = 0;
                foreach (var contact in _Contacts(records))
                {
                    var data = new NObject("ContactOperationImportInContactDesktopAppData");
                    data.Set("contact", contact);
                    data.Set("error", new Error());
                    NotificationCenter.Post(NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_NotificationOperationImportContactInDesktopContactApp_get(), op,
                        NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyOperation_get(), op,
                        NORSANEXToolKitPINVOKE.ContactOperationCopyToComputer_NotificationInfoKeyImportInDesktopContactAppData_get(), data);
                    op.Progress((ulong)++done, (ulong)records.Count, contact.displayName());
                }
            });
        }

        /// <summary>
        /// Adds the contacts (made from files of the computer) to the device's local store.
        /// </summary>
        public AutoPointer copyToDevice(Vector contacts, int runType = Operation.RunTypeASync)
        {
            var list = contacts.Items.OfType<Contact>().ToList();
            return Run("ContactOperationCopyToDevice", Operation.TypeFileTransfer, "Copy contacts to the device", runType, op => _Add(op, list));
        }

        public AutoPointer copyToDeviceFromVCardData(string data, int runType = Operation.RunTypeASync)
        {
            return Run("ContactOperationCopyToDevice", Operation.TypeFileTransfer, "Copy contacts to the device", runType, op => _Add(op, Contact.FromVCard(data)));
        }

        private void _Add(Operation op, List<Contact> contacts)
        {
            Read();
            contacts = TrialSelection(contacts, op);
            op.Set("totalItems", (ulong)contacts.Count);
            var stores = Records("ContactStore");
            var store = stores.FirstOrDefault(s => s.Number("kind") == (int)NORSANEX.ContactStore.Kind.KindLocal) ?? stores.First();
            int done = 0;
            foreach (var source in contacts)
            {
                var fields = source.Fields.Where(f => f.Key != "uid" && f.Key != "store" && f.Key != "groups").ToDictionary(f => f.Key, f => Runtime.To<string>(f.Value));
                fields["uid"] = NewUid("Contact").ToString(CultureInfo.InvariantCulture);
                fields["store"] = store.Text("uid");
                var contact = new Contact(this, fields);
                AddRecord(contact, fields.Keys.ToArray());
                foreach (var detail in source.details().Items.Cast<Record>())
                {
                    var detailFields = detail.Fields.ToDictionary(f => f.Key, f => Runtime.To<string>(f.Value));
                    detailFields["uid"] = NewUid("ContactDetail").ToString(CultureInfo.InvariantCulture);
                    detailFields["contact"] = fields["uid"];
                    AddRecord(new ContactDetail(this, detailFields), detailFields.Keys.ToArray());
                }
                op.Progress((ulong)++done, (ulong)contacts.Count, contact.displayName());
            }
            Save();
        }

        public AutoPointer deleteFromDevice(Vector items, int runType = Operation.RunTypeASync)
        {
            return Run("ContactOperationDeleteFromDevice", Operation.TypeInternal, "Delete contacts", runType, op =>
            {
                Read();
                var uids = new HashSet<long>(Selection(items).Select(r => r.uid()));
                RemoveRecords(r => (r is Contact && uids.Contains(r.uid())) || (r is ContactDetail && uids.Contains(r.Number("contact"))));
                Save();
                op.Set("totalItems", (ulong)uids.Count);
            });
        }
    }

    internal class ContactStore : Record
    {
        private ContactGroup _GroupAll;

        public ContactStore(ContactManager manager, IDictionary<string, string> fields) : base("ContactStore", manager, fields) { }

        public ContactGroup groupAll()
        {
            return _GroupAll ?? (_GroupAll = new ContactGroup(Manager, new Dictionary<string, string> { { "uid", "0" }, { "store", Text("uid") }, { "name", "All Contacts" } }));
        }

        public Vector groups()
        {
            return new Vector(new object[] { groupAll() }.Concat(Manager.Records("ContactGroup").Where(g => g.Number("store") == uid())));
        }
    }

    internal class ContactGroup : Record
    {
        public ContactGroup(DatasetManager manager, IDictionary<string, string> fields) : base("ContactGroup", manager, fields) { }

        public ContactStore store() { return (ContactStore)Manager.Find("ContactStore", Number("store")); }

        public Vector contacts()
        {
            var holder = store();
            return new Vector(Manager.Records().Cast<Contact>().Where(c => c.store() == holder && (uid() == 0 || c.Uids("groups").Contains(uid()))));
        }
    }

    internal class ContactDetail : Record
    {
        public ContactDetail(DatasetManager manager, IDictionary<string, string> fields) : base("ContactDetail", manager, fields) { }

        public int Kind { get { return (int)Number("kind"); } }

        public Record contact() { return Manager == null ? null : Manager.Find("Contact", Number("contact")); }

        public string address()
        {
            return string.Join(", ", new[] { "street", "zip", "city", "state", "country" }.Select(Text).Where(t => t != ""));
        }

        /// <summary>
        /// The detail as a line of text: its label and value ("mobile: +1 555 0100").
        /// </summary>
        public string Line
        {
            get
            {
                string value = Kind == (int)NORSANEX.ContactDetail.Kind.KindAddress ? address()
                    : Kind == (int)NORSANEX.ContactDetail.Kind.KindDate ? DatasetManager.DateText(Number("date")).Split(' ')[0]
                    : Kind == (int)NORSANEX.ContactDetail.Kind.KindService ? (Text("service") + " " + Text("username")).Trim()
                    : Text("value");
                return Text("label") == "" ? value : Text("label") + ": " + value;
            }
        }
    }

    internal class Contact : Record
    {
        private readonly List<ContactDetail> _Details;

        public Contact(DatasetManager manager, IDictionary<string, string> fields) : this(manager, fields, null) { }

        /// <summary>
        /// A contact made from a file of the computer holds its details itself.
        /// </summary>
        public Contact(DatasetManager manager, IDictionary<string, string> fields, List<ContactDetail> details) : base("Contact", manager, fields)
        {
            _Details = details;
        }

        public ContactStore store()
        {
            if (Manager == null)
                return null;
            var stores = Manager.Records("ContactStore");
            return (ContactStore)(stores.FirstOrDefault(s => s.uid() == Number("store")) ?? stores.FirstOrDefault());
        }

        public List<ContactDetail> DetailList
        {
            get { return _Details ?? (Manager == null ? new List<ContactDetail>() : Manager.Records("ContactDetail").Cast<ContactDetail>().Where(d => d.Number("contact") == uid()).ToList()); }
        }

        public Vector details() { return new Vector(DetailList); }
        public Vector detailsIDs() { return new Vector(DetailList.Select(d => (object)d.uid())); }

        private IEnumerable<string> _Values(NORSANEX.ContactDetail.Kind kind)
        {
            return DetailList.Where(d => d.Kind == (int)kind).Select(d => d.Line);
        }

        public string displayName()
        {
            string name = string.Join(" ", new[] { "prefix", "firstName", "middleName", "lastName", "suffix" }.Select(Text).Where(t => t != ""));
            if (name == "")
                name = Text("organization");
            return name != "" ? name : DetailList.Select(d => d.Text("value")).FirstOrDefault(v => v != "") ?? "";
        }

        public string contactName() { return displayName(); }

        public override string fullTextIndex()
        {
            return string.Join(" ", new[] { displayName(), Text("nickname"), Text("organization"), Text("department"), Text("jobTitle"), Text("note") }.Concat(DetailList.Select(d => d.Line)).Where(t => t != ""));
        }

        // ---------------------------------------------------------------- vCard

        private static string _VCardText(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;").Replace("\r", "").Replace("\n", "\\n");
        }

        public string exportAsVCard()
        {
            var card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            Action<string, string> line = (name, value) => card.Append(name).Append(':').Append(value).Append("\r\n");
            line("N", string.Join(";", new[] { "lastName", "firstName", "middleName", "prefix", "suffix" }.Select(f => _VCardText(Text(f)))));
            line("FN", _VCardText(displayName()));
            if (Text("nickname") != "") line("NICKNAME", _VCardText(Text("nickname")));
            if (Text("organization") != "" || Text("department") != "") line("ORG", _VCardText(Text("organization")) + ";" + _VCardText(Text("department")));
            if (Text("jobTitle") != "") line("TITLE", _VCardText(Text("jobTitle")));
            if (Number("birthday") != 0) line("BDAY", DatasetManager.DateText(Number("birthday")).Split(' ')[0]);
            if (Number("kind") == (int)NORSANEX.Contact.Kind.KindCompany) line("X-ABShowAs", "COMPANY");
            foreach (var detail in DetailList)
            {
                string type = detail.Text("label") == "" ? "" : ";TYPE=" + _VCardText(detail.Text("label"));
                switch ((NORSANEX.ContactDetail.Kind)detail.Kind)
                {
                    case NORSANEX.ContactDetail.Kind.KindPhoneNumber: line("TEL" + type, _VCardText(detail.Text("value"))); break;
                    case NORSANEX.ContactDetail.Kind.KindEMailAddress: line("EMAIL" + type, _VCardText(detail.Text("value"))); break;
                    case NORSANEX.ContactDetail.Kind.KindWebAddress: line("URL" + type, _VCardText(detail.Text("value"))); break;
                    case NORSANEX.ContactDetail.Kind.KindAddress:
                        line("ADR" + type, ";;" + string.Join(";", new[] { "street", "city", "state", "zip", "country" }.Select(f => _VCardText(detail.Text(f)))));
                        break;
                    case NORSANEX.ContactDetail.Kind.KindService: line("IMPP;X-SERVICE-TYPE=" + _VCardText(detail.Text("service")), _VCardText(detail.Text("username"))); break;
                    case NORSANEX.ContactDetail.Kind.KindDate: line("X-ABDATE" + type, DatasetManager.DateText(detail.Number("date")).Split(' ')[0]); break;
                    case NORSANEX.ContactDetail.Kind.KindRelatedName: line("X-ABRELATEDNAMES" + type, _VCardText(detail.Text("value"))); break;
                    default: line("X-ABLABEL" + type, _VCardText(detail.Text("value"))); break;
                }
            }
            if (Text("note") != "") line("NOTE", _VCardText(Text("note")));
            card.Append("END:VCARD\r\n");
            return card.ToString();
        }

        /// <summary>
        /// The contact as a line of the contacts CSV (columns of ContactManager).
        /// </summary>
        public string exportAsCSV(string delimiter)
        {
            var fields = new[] { "firstName", "middleName", "lastName", "prefix", "suffix", "nickname", "organization", "department", "jobTitle" }.Select(Text).ToList();
            fields.Add(Number("birthday") == 0 ? "" : DatasetManager.DateText(Number("birthday")).Split(' ')[0]);
            foreach (var kind in new[] { NORSANEX.ContactDetail.Kind.KindPhoneNumber, NORSANEX.ContactDetail.Kind.KindEMailAddress, NORSANEX.ContactDetail.Kind.KindAddress, NORSANEX.ContactDetail.Kind.KindWebAddress })
                fields.Add(string.Join("; ", _Values(kind)));
            fields.Add(Text("note"));
            return DatasetManager.Csv(new[] { fields }, delimiter);
        }

        private static string _VCardValue(string value)
        {
            var text = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    char c = value[++i];
                    text.Append(c == 'n' || c == 'N' ? '\n' : c);
                }
                else
                    text.Append(value[i]);
            }
            return text.ToString();
        }

        private static List<string> _VCardParts(string value)
        {
            var parts = new List<string>();
            int start = 0;
            for (int i = 0; i <= value.Length; i++)
            {
                if (i == value.Length || (value[i] == ';' && (i == 0 || value[i - 1] != '\\')))
                {
                    parts.Add(_VCardValue(value.Substring(start, i - start)));
                    start = i + 1;
                }
            }
            return parts;
        }

        /// <summary>
        /// The contacts of vCard text (versions 2.1 to 4.0), with their details.
        /// </summary>
        public static List<Contact> FromVCard(string data)
        {
            var contacts = new List<Contact>();
            var lines = new List<string>();
            foreach (var raw in (data ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                if ((raw.StartsWith(" ") || raw.StartsWith("\t")) && lines.Count > 0)
                    lines[lines.Count - 1] += raw.Substring(1);
                else
                    lines.Add(raw);
            }
            Dictionary<string, string> fields = null;
            List<ContactDetail> details = null;
            foreach (var line in lines)
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                string[] nameAndParams = line.Substring(0, colon).Split(';');
                string name = nameAndParams[0].ToUpperInvariant();
                name = name.Contains('.') ? name.Substring(name.IndexOf('.') + 1) : name;
                string value = line.Substring(colon + 1);
                string label = nameAndParams.Skip(1).Select(p => p.StartsWith("TYPE=", StringComparison.OrdinalIgnoreCase) ? p.Substring(5) : p)
                    .Where(p => !p.Contains('=') && !new[] { "INTERNET", "PREF", "VOICE" }.Contains(p.ToUpperInvariant())).FirstOrDefault() ?? "";
                if (name == "BEGIN")
                {
                    fields = new Dictionary<string, string>();
                    details = new List<ContactDetail>();
                    continue;
                }
                if (fields == null)
                    continue;
                Action<NORSANEX.ContactDetail.Kind, Dictionary<string, string>> detail = (kind, values) =>
                {
                    values["uid"] = (details.Count + 1).ToString(CultureInfo.InvariantCulture);
                    values["kind"] = ((int)kind).ToString(CultureInfo.InvariantCulture);
                    values["label"] = label.ToLowerInvariant();
                    details.Add(new ContactDetail(null, values));
                };
                var parts = _VCardParts(value);
                switch (name)
                {
                    case "END":
                        contacts.Add(new Contact(null, fields, details));
                        fields = null;
                        break;
                    case "N":
                        string[] names = { "lastName", "firstName", "middleName", "prefix", "suffix" };
                        for (int i = 0; i < names.Length && i < parts.Count; i++)
                            fields[names[i]] = parts[i];
                        break;
                    case "FN":
                        if (!fields.ContainsKey("firstName") && !fields.ContainsKey("lastName"))
                            fields["firstName"] = _VCardValue(value);
                        break;
                    case "NICKNAME": fields["nickname"] = _VCardValue(value); break;
                    case "TITLE": fields["jobTitle"] = _VCardValue(value); break;
                    case "NOTE": fields["note"] = _VCardValue(value); break;
                    case "BDAY": fields["birthday"] = value.Length >= 10 ? value.Substring(0, 10) : value; break;
                    case "X-ABSHOWAS": if (value.ToUpperInvariant() == "COMPANY") fields["kind"] = ((int)NORSANEX.Contact.Kind.KindCompany).ToString(); break;
                    case "ORG":
                        fields["organization"] = parts[0];
                        if (parts.Count > 1) fields["department"] = parts[1];
                        break;
                    case "TEL": detail(NORSANEX.ContactDetail.Kind.KindPhoneNumber, new Dictionary<string, string> { { "value", _VCardValue(value) } }); break;
                    case "EMAIL": detail(NORSANEX.ContactDetail.Kind.KindEMailAddress, new Dictionary<string, string> { { "value", _VCardValue(value) } }); break;
                    case "URL": detail(NORSANEX.ContactDetail.Kind.KindWebAddress, new Dictionary<string, string> { { "value", _VCardValue(value) } }); break;
                    case "ADR":
                        var address = new Dictionary<string, string>();
                        string[] addressParts = { "street", "city", "state", "zip", "country" };
                        for (int i = 0; i < addressParts.Length && i + 2 < parts.Count; i++)
                            address[addressParts[i]] = parts[i + 2];
                        detail(NORSANEX.ContactDetail.Kind.KindAddress, address);
                        break;
                }
            }
            return contacts;
        }

        public static Vector contactsFromVCardData(ContactManager manager, string data) { return new Vector(FromVCard(data)); }

        public static Vector contactsFromVCardFile(ContactManager manager, string filePath)
        {
            return new Vector(File.Exists(filePath) ? FromVCard(File.ReadAllText(filePath)) : new List<Contact>());
        }
    }

    /// <summary>
    /// The contacts of the computer's Contacts folder, as Windows Contacts files (.contact, XML).
    /// </summary>
    internal class ContactAPI : NObject
    {
        private static readonly XNamespace _C = "http://schemas.microsoft.com/Contact";
        private static readonly ContactAPI _Instance = new ContactAPI();

        public static ContactAPI getInstance() { return _Instance; }

        public string GetContactsFolderAsString()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Contacts");
        }

        public string GetContactFilenameAsString(Contact contact)
        {
            return Path.GetFileName(DatasetManager.NewFile(Path.GetTempPath(), contact.displayName(), ".contact"));
        }

        private static XElement _Collection(string collection, string item, IEnumerable<ContactDetail> details, Func<ContactDetail, object[]> content)
        {
            return new XElement(_C + collection, details.Select(d => new XElement(_C + item, content(d),
                new XElement(_C + "LabelCollection", d.Text("label") == "" ? null : new XElement(_C + "Label", d.Text("label"))))));
        }

        public bool CreateNewContact(Contact contact, string filePath)
        {
            var details = contact.DetailList;
            Func<NORSANEX.ContactDetail.Kind, IEnumerable<ContactDetail>> of = kind => details.Where(d => d.Kind == (int)kind);
            var document = new XDocument(new XElement(_C + "contact", new XAttribute(XNamespace.Xmlns + "c", _C), new XAttribute(_C + "Version", "1"),
                new XElement(_C + "NameCollection", new XElement(_C + "Name",
                    new XElement(_C + "FormattedName", contact.displayName()),
                    new XElement(_C + "Prefix", contact.Text("prefix")), new XElement(_C + "GivenName", contact.Text("firstName")),
                    new XElement(_C + "MiddleName", contact.Text("middleName")), new XElement(_C + "FamilyName", contact.Text("lastName")),
                    new XElement(_C + "Suffix", contact.Text("suffix")), new XElement(_C + "NickName", contact.Text("nickname")))),
                new XElement(_C + "PositionCollection", new XElement(_C + "Position",
                    new XElement(_C + "Company", contact.Text("organization")), new XElement(_C + "Department", contact.Text("department")),
                    new XElement(_C + "JobTitle", contact.Text("jobTitle")))),
                _Collection("PhoneNumberCollection", "PhoneNumber", of(NORSANEX.ContactDetail.Kind.KindPhoneNumber), d => new object[] { new XElement(_C + "Number", d.Text("value")) }),
                _Collection("EmailAddressCollection", "EmailAddress", of(NORSANEX.ContactDetail.Kind.KindEMailAddress), d => new object[] { new XElement(_C + "Address", d.Text("value")) }),
                _Collection("WebsiteCollection", "Website", of(NORSANEX.ContactDetail.Kind.KindWebAddress), d => new object[] { new XElement(_C + "Url", d.Text("value")) }),
                _Collection("PhysicalAddressCollection", "PhysicalAddress", of(NORSANEX.ContactDetail.Kind.KindAddress), d => new object[] {
                    new XElement(_C + "Street", d.Text("street")), new XElement(_C + "Locality", d.Text("city")), new XElement(_C + "Region", d.Text("state")),
                    new XElement(_C + "PostalCode", d.Text("zip")), new XElement(_C + "Country", d.Text("country")) }),
                contact.Number("birthday") == 0 ? null : new XElement(_C + "DateCollection", new XElement(_C + "Date", DatasetManager.DateText(contact.Number("birthday")).Split(' ')[0],
                    new XElement(_C + "LabelCollection", new XElement(_C + "Label", "wab:Birthday")))),
                new XElement(_C + "Notes", contact.Text("note"))));
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                document.Save(filePath);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public AutoPointer ContactFromIContactFile(string filePath)
        {
            return new AutoPointer(File.Exists(filePath) ? _Read(filePath) : null);
        }

        public Vector getContacts(string appName, string appVersion)
        {
            string folder = GetContactsFolderAsString();
            return new Vector(Directory.Exists(folder) ? Directory.GetFiles(folder, "*.contact").OrderBy(f => f, StringComparer.Ordinal).Select(_Read) : Enumerable.Empty<Contact>());
        }

        private static Contact _Read(string filePath)
        {
            var root = XDocument.Load(filePath).Root;
            Func<XElement, string, string> value = (element, name) => element == null ? "" : (string)element.Element(_C + name) ?? "";
            var fullName = root.Descendants(_C + "Name").FirstOrDefault();
            var position = root.Descendants(_C + "Position").FirstOrDefault();
            var fields = new Dictionary<string, string>
            {
                { "prefix", value(fullName, "Prefix") }, { "firstName", value(fullName, "GivenName") }, { "middleName", value(fullName, "MiddleName") },
                { "lastName", value(fullName, "FamilyName") }, { "suffix", value(fullName, "Suffix") }, { "nickname", value(fullName, "NickName") },
                { "organization", value(position, "Company") }, { "department", value(position, "Department") }, { "jobTitle", value(position, "JobTitle") },
                { "note", value(root, "Notes") },
            };
            var birthday = root.Descendants(_C + "Date").FirstOrDefault();
            if (birthday != null)
                fields["birthday"] = birthday.Nodes().OfType<XText>().Select(t => t.Value.Trim()).FirstOrDefault() ?? "";
            var details = new List<ContactDetail>();
            Action<string, NORSANEX.ContactDetail.Kind, Func<XElement, Dictionary<string, string>>> read = (item, kind, values) =>
            {
                foreach (var element in root.Descendants(_C + item))
                {
                    var detail = values(element);
                    detail["uid"] = (details.Count + 1).ToString(CultureInfo.InvariantCulture);
                    detail["kind"] = ((int)kind).ToString(CultureInfo.InvariantCulture);
                    detail["label"] = element.Descendants(_C + "Label").Select(l => l.Value).FirstOrDefault() ?? "";
                    details.Add(new ContactDetail(null, detail));
                }
            };
            read("PhoneNumber", NORSANEX.ContactDetail.Kind.KindPhoneNumber, e => new Dictionary<string, string> { { "value", value(e, "Number") } });
            read("EmailAddress", NORSANEX.ContactDetail.Kind.KindEMailAddress, e => new Dictionary<string, string> { { "value", value(e, "Address") } });
            read("Website", NORSANEX.ContactDetail.Kind.KindWebAddress, e => new Dictionary<string, string> { { "value", value(e, "Url") } });
            read("PhysicalAddress", NORSANEX.ContactDetail.Kind.KindAddress, e => new Dictionary<string, string>
                { { "street", value(e, "Street") }, { "city", value(e, "Locality") }, { "state", value(e, "Region") }, { "zip", value(e, "PostalCode") }, { "country", value(e, "Country") } });
            return new Contact(null, fields, details);
        }
    }
}
