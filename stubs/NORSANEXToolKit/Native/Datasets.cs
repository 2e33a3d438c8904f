// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the datasets
// of the stand-in device and what their managers share. Each dataset is read from one plain file of
// the device folder, named in the file of its manager (Contacts.cs, Messages.cs, Media.cs, Apps.cs,
// Backups.cs), and written as tables:
//
// - A table is a line of column names, then one line per record, its fields separated by tabs. The
//   column names are the names of the record's getters (uid, firstName, date...), each of which
//   answers the field of its column; a column may be left out, its getter then answers its default.
// - A file that holds records of several kinds has a table for each, after a line naming the kind
//   in brackets ("[ContactGroup]"); a table of the dataset's main kind needs no such line when it
//   comes first. Blank lines and lines starting with "#" are skipped.
// - In a field, "\t", "\n" and "\\" stand for a tab, a line break and a backslash.
// - uid: a number unique within its kind; a record without one gets its line number in its table.
// - A file with a line of more fields than its table has columns, or a uid that is not a number,
//   is not readable: reading it fails with DatasetManager's ErrorCodeDBNotReadable (its name and
//   the line in the message) and leaves no record. A device without the file has no record.
// - Dates (the columns date, birthday, timeAdded, timePlayed, lastSkipped and those ending in
//   "Date"): "yyyy-MM-dd", "yyyy-MM-dd HH:mm" or "yyyy-MM-dd HH:mm:ss" in UTC, or Unix seconds.
// - kind: the number of the toolkit's Kind, or the name of its member with or without "Kind"
//   ("Company", "iMessage", "Song"). Booleans: true or false. Durations: seconds.
// - A list of records (a contact's groups, a playlist's tracks): their uids, separated by commas.
// - A file a record names (attachment, recording, track: columns path, filePath, deviceFilePath) is
//   a path on the device, "/" being the device folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace NORSANEX.Native
{
    /// <summary>
    /// A record of a dataset: its fields are those of its line, read by the getters of their names.
    /// </summary>
    internal class Record : NObject
    {
        private static readonly string[] _DateFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ssZ" };
        private static readonly string[] _DateColumns = { "date", "birthday", "timeAdded", "timePlayed", "lastSkipped" };

        public readonly DatasetManager Manager;

        public Record(string className, DatasetManager manager, IDictionary<string, string> fields) : base(className)
        {
            Manager = manager;
            foreach (var field in fields)
                Set(field.Key, Parse(className, field.Key, field.Value));
        }

        /// <summary>
        /// The value of a field as the getters answer it: a date as Unix seconds, a kind as its
        /// number, anything else as written.
        /// </summary>
        public static object Parse(string className, string column, string value)
        {
            long number;
            if (value == "" || long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return value;
            if (_DateColumns.Contains(column) || column.EndsWith("Date"))
            {
                System.DateTime date;
                if (System.DateTime.TryParseExact(value, _DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out date))
                    return Files.UnixTime(date);
            }
            if (column == "kind")
            {
                var kind = typeof(BasicObject).Assembly.GetType("NORSANEX." + className + "+Kind");
                foreach (var name in new[] { value, "Kind" + value })
                {
                    var member = kind == null ? null : Enum.GetNames(kind).FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
                    if (member != null)
                        return Convert.ToInt64(Enum.Parse(kind, member));
                }
            }
            return value;
        }

        public long uid() { return Number("uid"); }

        public bool Flag(string name) { return Text(name).Equals("true", StringComparison.OrdinalIgnoreCase); }

        /// <summary>
        /// The uids of a list field.
        /// </summary>
        public List<long> Uids(string name)
        {
            return Text(name).Split(',').Select(s => s.Trim()).Where(s => s != "").Select(s => long.Parse(s, CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>
        /// The text the search filters look in: every field that is not a number.
        /// </summary>
        public virtual string fullTextIndex()
        {
            return string.Join(" ", Fields.Select(f => f.Value as string).Where(v => !string.IsNullOrEmpty(v) && !v.All(c => char.IsDigit(c) || c == ',')));
        }

        public virtual string durationText() { return DatasetManager.getDurationText((uint)Number("duration"), false); }
        public virtual string durationTextSmall() { return DatasetManager.getDurationTextSmall((uint)Number("duration")); }

        /// <summary>
        /// The real path of the file a field names on the device, or "" when it names none.
        /// </summary>
        public string LocalFile(string name)
        {
            return Text(name) == "" ? "" : Manager.Device.FSManager(NORSANEXToolKitPINVOKE.USERNAME_ROOT_get()).Local(Text(name));
        }
    }

    /// <summary>
    /// The manager of a dataset of the device: reads its file, tells the app by its update
    /// notification, and runs the copies and exports of its records.
    /// </summary>
    internal class DatasetManager : NObject
    {
        public const int StatusStarted = 1, StatusInProgress = 2, StatusEnded = 3;

        public readonly iOSDevice Device;
        public readonly string FileName;
        protected readonly string MainKind;
        private readonly string _Notification;
        private readonly int _TrialMax;
        private readonly object _Lock = new object();
        private Dictionary<string, List<Record>> _Tables = new Dictionary<string, List<Record>>();
        private readonly Dictionary<string, List<string>> _Columns = new Dictionary<string, List<string>>();
        private bool _Loading, _StopLoading;

        protected DatasetManager(iOSDevice device, string fileName, string mainKind, string notification, int trialMax)
        {
            Device = device;
            FileName = fileName;
            MainKind = mainKind;
            _Notification = notification;
            _TrialMax = trialMax;
            Set("error", new Error());
            Set("message", "");
        }

        public virtual string FilePath { get { return Path.Combine(Device.Folder, FileName); } }

        public iOSDevice iOSDevice() { return Device; }
        public iOSDevice device() { return Device; }

        // ---------------------------------------------------------------- records

        public List<Record> Records(string kind = null)
        {
            lock (_Lock)
            {
                List<Record> records;
                return _Tables.TryGetValue(kind ?? MainKind, out records) ? records.ToList() : new List<Record>();
            }
        }

        public Record Find(string kind, long uid)
        {
            return Records(kind).FirstOrDefault(r => r.uid() == uid);
        }

        /// <summary>
        /// The records of a kind by uid, as the managers' getters answer them.
        /// </summary>
        public Map MapOf(string kind = null)
        {
            var map = new Map();
            foreach (var record in Records(kind))
                map.Items[record.uid()] = record;
            return map;
        }

        /// <summary>
        /// Makes the record of a line; the managers make their records of behaviour here.
        /// </summary>
        protected virtual Record Make(string kind, Dictionary<string, string> fields)
        {
            return new Record(kind, this, fields);
        }

        /// <summary>
        /// Called once the tables are read, for the managers to add what the file implies.
        /// </summary>
        protected virtual void Loaded() { }

        public void AddRecord(Record record, params string[] columns)
        {
            lock (_Lock)
            {
                List<Record> table;
                if (!_Tables.TryGetValue(record.ClassName, out table))
                    _Tables[record.ClassName] = table = new List<Record>();
                table.Add(record);
                List<string> known;
                if (!_Columns.TryGetValue(record.ClassName, out known))
                    _Columns[record.ClassName] = known = new List<string>();
                known.AddRange(columns.Where(c => !known.Contains(c)));
            }
        }

        public void RemoveRecords(Func<Record, bool> which)
        {
            lock (_Lock)
            {
                foreach (var table in _Tables.Values)
                    table.RemoveAll(r => which(r));
            }
        }

        public long NewUid(string kind)
        {
            return Records(kind).Select(r => r.uid()).DefaultIfEmpty(0).Max() + 1;
        }

        // ---------------------------------------------------------------- the file

        private static string _Unescape(string field)
        {
            var text = new StringBuilder();
            for (int i = 0; i < field.Length; i++)
            {
                if (field[i] == '\\' && i + 1 < field.Length)
                {
                    char c = field[++i];
                    text.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
                }
                else
                    text.Append(field[i]);
            }
            return text.ToString();
        }

        private static string _Escape(string field)
        {
            return (field ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "").Replace("\n", "\\n");
        }

        /// <summary>
        /// Reads the dataset; each table read is told to the progress callback.
        /// </summary>
        public Map Read(Error error = null, Action<int, int> progress = null)
        {
            Dictionary<string, List<Record>> tables;
            try
            {
                tables = ReadTables(progress ?? ((done, total) => { }));
            }
            catch (Exception e)
            {
                Error.Fill(error, new Error(NORSANEXToolKitPINVOKE.DatasetManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.DatasetManager_ErrorCodeDBNotReadable_get(), FileName + ": " + e.Message));
                clearData();
                return new Map();
            }
            lock (_Lock)
                _Tables = tables;
            Loaded();
            return MapOf();
        }

        /// <summary>
        /// The tables of the dataset's file; a device without the file has no record of the dataset.
        /// </summary>
        protected virtual Dictionary<string, List<Record>> ReadTables(Action<int, int> progress)
        {
            var tables = new Dictionary<string, List<Record>>();
            string[] lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath, Encoding.UTF8) : new string[0];
            string kind = MainKind;
            List<string> header = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.TrimEnd().EndsWith("]"))
                {
                    kind = line.Trim().Trim('[', ']').Trim();
                    header = null;
                    progress(i, lines.Length);
                    continue;
                }
                string[] fields = line.Split('\t');
                if (header == null)
                {
                    header = fields.Select(f => f.Trim()).ToList();
                    lock (_Lock)
                        _Columns[kind] = header;
                    continue;
                }
                if (fields.Length > header.Count)
                    throw new FormatException(string.Format(CultureInfo.InvariantCulture, "line {0} has {1} fields for the {2} columns of its table", i + 1, fields.Length, header.Count));
                List<Record> table;
                if (!tables.TryGetValue(kind, out table))
                    tables[kind] = table = new List<Record>();
                var values = new Dictionary<string, string>();
                for (int c = 0; c < header.Count; c++)
                    values[header[c]] = c < fields.Length ? _Unescape(fields[c]) : "";
                long uid;
                if (!values.ContainsKey("uid") || values["uid"] == "")
                    values["uid"] = (table.Count + 1).ToString(CultureInfo.InvariantCulture);
                else if (!long.TryParse(values["uid"], NumberStyles.Integer, CultureInfo.InvariantCulture, out uid))
                    throw new FormatException(string.Format(CultureInfo.InvariantCulture, "line {0}: the uid \"{1}\" is not a number", i + 1, values["uid"]));
                table.Add(Make(kind, values));
            }
            return tables;
        }

        /// <summary>
        /// The files of the device the records name (attachments, recordings, tracks).
        /// </summary>
        public List<string> DevicePaths()
        {
            lock (_Lock)
                return _Tables.Values.SelectMany(t => t).SelectMany(r => new[] { "path", "filePath", "deviceFilePath" }.Select(r.Text)).Where(p => p != "").Distinct().ToList();
        }

        /// <summary>
        /// Writes the records back to the dataset's file, each kind as a table of its columns.
        /// </summary>
        public void Save()
        {
            var text = new StringBuilder();
            lock (_Lock)
            {
                foreach (var table in _Tables.Where(t => t.Value.Count > 0))
                {
                    List<string> columns;
                    if (!_Columns.TryGetValue(table.Key, out columns))
                        columns = new List<string> { "uid" };
                    text.Append("[").Append(table.Key).Append("]\n");
                    text.Append(string.Join("\t", columns)).Append("\n");
                    foreach (var record in table.Value)
                        text.Append(string.Join("\t", columns.Select(c => _Escape(record.Text(c))))).Append("\n");
                    text.Append("\n");
                }
            }
            Write(FilePath, text.ToString());
        }

        // ---------------------------------------------------------------- updates

        /// <summary>
        /// Reads the file on a thread of its own, telling the start, the progress and the end by the
        /// update notification (of the name given, or the manager's).
        /// </summary>
        public void ReadASync(string notification = null)
        {
            lock (_Lock)
            {
                if (_Loading)
                    return;
                _Loading = true;
                _StopLoading = false;
            }
            notification = notification ?? _Notification;
            new Thread(() =>
            {
                var error = new Error();
                PostUpdate(notification, StatusStarted, error, FileName);
                Read(error, (done, total) =>
                {
                    if (!_StopLoading)
                        PostUpdate(notification, StatusInProgress, error, FileName, done * 100.0 / Math.Max(1, total));
                });
                Set("error", error);
                lock (_Lock)
                    _Loading = false;
                PostUpdate(notification, StatusEnded, error, error.failure() ? error.Text("message") : FileName);
            }) { IsBackground = true, Name = ClassName }.Start();
        }

        public void PostUpdate(string notification, int status, Error error, string message, double percent = -1)
        {
            Set("message", message);
            if (percent < 0)
                NotificationCenter.Post(notification, this,
                    NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyStatus_get(), status,
                    NORSANEXToolKitPINVOKE.ErrorObject_NotificationInfoKeyError_get(), new ErrorObject(error),
                    NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyMessage_get(), message);
            else
                NotificationCenter.Post(notification, this,
                    NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyStatus_get(), status,
                    NORSANEXToolKitPINVOKE.ErrorObject_NotificationInfoKeyError_get(), new ErrorObject(error),
                    NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyMessage_get(), message,
                    NORSANEXToolKitPINVOKE.DatasetManager_NotificationInfoKeyProgressPercent_get(), percent);
        }

        public bool loadingInProgress() { lock (_Lock) return _Loading; }
        public void stopLoading() { _StopLoading = true; }

        public virtual void clearData()
        {
            lock (_Lock)
                _Tables = new Dictionary<string, List<Record>>();
        }

        public Error error() { return (Error)Get("error"); }

        public static string getDurationText(uint seconds, bool isReceived)
        {
            var time = TimeSpan.FromSeconds(seconds);
            return time.TotalHours >= 1 ? string.Format(CultureInfo.InvariantCulture, "{0}:{1:mm\\:ss}", (int)time.TotalHours, time) : time.ToString("m\\:ss", CultureInfo.InvariantCulture);
        }

        public static string getDurationTextSmall(uint seconds)
        {
            return seconds >= 60 ? (seconds / 60) + " min" : seconds + " s";
        }

        // ---------------------------------------------------------------- trial

        /// <summary>
        /// True once the app is registered; until then copies hold at most the trial's number of
        /// items.
        /// </summary>
        public static bool Registered { get { return Runtime.To<bool>(Config.getInstance().Get("appRegistered")); } }

        /// <summary>
        /// Whether a copy of that many items may go on: always once registered, else while it holds
        /// no more items than the trial allows.
        /// </summary>
        public bool checkIfTrialModeMaxItemsHasBeenReached(ulong selectedItems, bool refreshRemainingCount = true)
        {
            return Registered || selectedItems <= (ulong)_TrialMax;
        }

        public bool checkIfTrialModeMaxItemsHasBeenReached(Vector items)
        {
            return checkIfTrialModeMaxItemsHasBeenReached((ulong)items.Items.Count);
        }

        /// <summary>
        /// The items a copy of an unregistered app may hold: the first ones, as many as the trial
        /// allows.
        /// </summary>
        public List<T> TrialSelection<T>(List<T> items, Operation operation)
        {
            if (Registered || items.Count <= _TrialMax)
                return items;
            operation.Set("trialLimited", true);
            operation.Set("message", "Not registered: " + _TrialMax + " of the " + items.Count + " items selected are copied");
            return items.Take(_TrialMax).ToList();
        }

        // ---------------------------------------------------------------- operations

        /// <summary>
        /// The records of the main kind the uids name, in their order.
        /// </summary>
        public List<Record> Selection(Vector uids)
        {
            var records = Records();
            return uids.Items.Select(u => records.FirstOrDefault(r => r.uid() == Runtime.To<long>(u))).Where(r => r != null).ToList();
        }

        /// <summary>
        /// Starts an operation on the records the uids name; a copy (trial set) holds no more of
        /// them than the trial allows. The work reports each record done.
        /// </summary>
        protected AutoPointer Run(string className, int type, string title, int runType, Vector uids, bool trial, Action<Operation, List<Record>> work)
        {
            return Run(className, type, title, runType, op =>
            {
                var records = Selection(uids);
                if (trial)
                    records = TrialSelection(records, op);
                op.Set("totalItems", (ulong)records.Count);
                work(op, records);
                op.Set("currentItem", (ulong)records.Count);
            });
        }

        protected AutoPointer Run(string className, int type, string title, int runType, Action<Operation> work)
        {
            return new AutoPointer(new Operation(className, type, title, work).Run(runType));
        }

        /// <summary>
        /// The dataset's copy of records to a folder of the computer; answers the files written.
        /// </summary>
        protected virtual List<string> CopyTo(Operation operation, List<Record> records, string folder)
        {
            throw new OperationError(NORSANEXToolKitPINVOKE.DatasetManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), "This dataset has no copy to the computer");
        }

        public AutoPointer copyToComputer(Vector items, string destinationPath, int runType = Operation.RunTypeASync)
        {
            return Run("Operation", Operation.TypeFileTransfer, "Copy to computer", runType, items, true, (op, records) =>
            {
                op.Set("destinationPath", destinationPath);
                op.Set("destinationFilenames", new Vector(CopyTo(op, records, destinationPath)));
            });
        }

        /// <summary>
        /// Opening: the records are copied to a folder of the temporary folder, whose files the
        /// operation names (destinationFilenames) for the app to show.
        /// </summary>
        public AutoPointer open(Vector items, int runType = Operation.RunTypeASync)
        {
            return Run("Operation", Operation.TypeOpen, "Open", runType, items, true, (op, records) =>
            {
                string folder = Path.Combine(Config.getInstance().Text("tempFolder"), "Open", Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                op.Set("destinationPath", folder);
                op.Set("destinationFilenames", new Vector(CopyTo(op, records, folder)));
            });
        }

        public AutoPointer open(long item, int runType = Operation.RunTypeASync)
        {
            return open(new Vector(new object[] { item }), runType);
        }

        /// <summary>
        /// Sets the text an export answers (the operation's stringResult).
        /// </summary>
        protected AutoPointer Export(string title, int runType, Vector items, Func<Operation, List<Record>, string> export)
        {
            return Run("Operation", Operation.TypeInternal, title, runType, items, true, (op, records) => op.Set("stringResult", export(op, records)));
        }

        // ---------------------------------------------------------------- output

        /// <summary>
        /// Copies the recordings of the records, each named from the record.
        /// </summary>
        protected List<string> CopyRecordings(Operation operation, List<Record> records, string folder, Func<Record, string> name)
        {
            var files = new List<string>();
            foreach (var record in records)
            {
                string source = record.LocalFile("deviceFilePath");
                string target = NewFile(folder, name(record), Path.GetExtension(source));
                CopyFile(operation, source, target);
                files.Add(target);
                operation.Progress((ulong)files.Count, (ulong)records.Count, Path.GetFileName(target));
            }
            return files;
        }


        /// <summary>
        /// A path in the folder for a new file of that name: its characters a file name can't hold
        /// replaced, and a number added when the name is taken.
        /// </summary>
        public static string NewFile(string folder, string name, string extension)
        {
            Directory.CreateDirectory(folder);
            string clean = CleanName(name);
            string path = Path.Combine(folder, clean + extension);
            for (int i = 2; File.Exists(path) || Directory.Exists(path); i++)
                path = Path.Combine(folder, clean + " " + i + extension);
            return path;
        }

        /// <summary>
        /// The name as a file name: the characters a file name can't hold replaced.
        /// </summary>
        public static string CleanName(string name)
        {
            string clean = new string((name ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == ':' ? '_' : c).ToArray()).Trim();
            return clean == "" ? "Untitled" : clean;
        }

        public static string Write(string path, string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content, new UTF8Encoding(false));
            return path;
        }

        /// <summary>
        /// The delimiter of exported tables, chosen in the preferences.
        /// </summary>
        public static string Delimiter
        {
            get { string delimiter = Config.getInstance().Text("dataExportDelimiter"); return delimiter == "" ? "," : delimiter; }
        }

        /// <summary>
        /// A table as comma-separated values: a field holding the delimiter, a quote or a line break
        /// is quoted, so every line keeps its columns.
        /// </summary>
        public static string Csv(IEnumerable<IEnumerable<string>> rows, string delimiter = null)
        {
            delimiter = delimiter ?? Delimiter;
            return string.Concat(rows.Select(row => string.Join(delimiter, row.Select(f => CsvField(f, delimiter))) + "\r\n"));
        }

        public static string CsvField(string field, string delimiter)
        {
            field = field ?? "";
            return field.Contains(delimiter) || field.Contains("\"") || field.Contains("\n") || field.Contains("\r")
                ? "\"" + field.Replace("\"", "\"\"") + "\""
                : field;
        }

        public static string DateText(long unixSeconds)
        {
            return unixSeconds == 0 ? "" : new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixSeconds).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Copies a file of the device to the computer, reporting its bytes to the operation.
        /// </summary>
        public static void CopyFile(Operation operation, string source, string target)
        {
            if (!File.Exists(source))
                throw new OperationError(NORSANEXToolKitPINVOKE.DatasetManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), Files.Missing(source));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(source, target, true);
            operation.Set("processedBytes", (ulong)operation.Number("processedBytes") + Files.Size(target));
        }
    }

    /// <summary>
    /// The managers of the device's datasets, made on first use.
    /// </summary>
    internal partial class iOSDevice
    {
        public ContactManager contactManager() { return Manager("contactManager", () => new ContactManager(this)); }
        public MessageManager messageManager() { return Manager("messageManager", () => new MessageManager(this)); }
        public CallManager callManager() { return Manager("callManager", () => new CallManager(this)); }
        public NoteManager noteManager() { return Manager("noteManager", () => new NoteManager(this)); }
        public VoiceMailManager voiceMailManager() { return Manager("voiceMailManager", () => new VoiceMailManager(this)); }
        public VoiceMemoManager voiceMemoManager() { return Manager("voiceMemoManager", () => new VoiceMemoManager(this)); }
        public MediaManager mediaManager() { return Manager("mediaManager", () => new MediaManager(this)); }
        public PhotoManager photoManager() { return Manager("photoManager", () => new PhotoManager(this)); }
        public iOSAppManager appManager() { return Manager("appManager", () => new iOSAppManager(this)); }
        public StorageManager storageCameraRollManager() { return Manager("storageCameraRollManager", () => PhotoManager.Storage(this, PhotoManager.CameraRollFolder)); }
        public StorageManager storagePhotoLibraryManager() { return Manager("storagePhotoLibraryManager", () => PhotoManager.Storage(this, PhotoManager.PhotoLibraryFolder)); }

        /// <summary>
        /// The Files apps are installed when their folders (/Applications/(bundle ID)) are there;
        /// their documents are the Documents folders in them.
        /// </summary>
        public bool fileAppInstalled() { return Directory.Exists(appManager().AppFolder(NORSANEXToolKitPINVOKE.PASSWORD_FILEAPP_get())); }
        public bool fileAppProInstalled() { return Directory.Exists(appManager().AppFolder(NORSANEXToolKitPINVOKE.PASSWORD_FILEAPP_PRO_get())); }
    }
}
