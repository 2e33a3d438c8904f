/// <summary>
/// Builds an empty in-memory schema of nine named device-data tables: files, shortcuts, apps,
/// messages, calls, contacts, notes, voicemails and voice memos. It defines no relations or foreign
/// keys between them. Rows can only be added by table and column name, so the string names here
/// must match the ones callers use. Clear empties each of those tables by name and leaves the
/// schema in place.
/// </summary>
public class DiskAidData : System.Data.DataSet
{
    public DiskAidData()
    {
        // One variable is reused for each table's id column. It is reassigned at the start of
        // every block, so an earlier table's column is never touched after its own block.
        System.Data.DataColumn idColumn;

        System.Data.DataTable fileSystem = Tables.Add("DeviceFileSystem");
        // The id is a primary key without AutoIncrement, so callers must supply every id. Adding a
        // row whose id is already present throws a ConstraintException, and Rows.Find can locate a
        // row by id.
        idColumn = fileSystem.Columns.Add("id", System.Type.GetType("System.Int32"));
        // parentid is a plain column: no DataRelation or constraint ties it to id, so nothing
        // checks that a parent row exists.
        fileSystem.Columns.Add("parentid", System.Type.GetType("System.Int32"));
        fileSystem.Columns.Add("name", System.Type.GetType("System.String"));
        fileSystem.Columns.Add("path", System.Type.GetType("System.String"));
        fileSystem.Columns.Add("type", System.Type.GetType("System.String"));
        fileSystem.Columns.Add("ext", System.Type.GetType("System.String"));
        // size is stored as text while bytes holds the numeric count; they are independent columns
        // and nothing here keeps them consistent.
        fileSystem.Columns.Add("size", System.Type.GetType("System.String"));
        fileSystem.Columns.Add("bytes", System.Type.GetType("System.Int64"));
        // Dates are kept as Double values, not DateTime, and this class applies no conversion to
        // them.
        fileSystem.Columns.Add("creationdate", System.Type.GetType("System.Double"));
        fileSystem.Columns.Add("modificationdate", System.Type.GetType("System.Double"));
        fileSystem.PrimaryKey = new System.Data.DataColumn[] { idColumn };

        System.Data.DataTable shortcuts = Tables.Add("DeviceShortcuts");
        idColumn = shortcuts.Columns.Add("id", System.Type.GetType("System.Int32"));
        // With the default seed 0 and step 1, the first added row gets id 0, the next gets 1, and
        // so on, so callers need not set it.
        idColumn.AutoIncrement = true;
        shortcuts.PrimaryKey = new System.Data.DataColumn[] { idColumn };
        shortcuts.Columns.Add("place", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("name", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("path", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("ext", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("type", System.Type.GetType("System.String"));

        System.Data.DataTable apps = Tables.Add("DeviceApps");
        // This table has no id or primary key, so duplicate bundleid rows are accepted.
        apps.Columns.Add("bundleid", System.Type.GetType("System.String"));
        apps.Columns.Add("bundlename", System.Type.GetType("System.String"));

        System.Data.DataTable messages = Tables.Add("DeviceMessages");
        idColumn = messages.Columns.Add("id", System.Type.GetType("System.Int64"));
        messages.PrimaryKey = new System.Data.DataColumn[] { idColumn };
        // IntPtr columns store only the pointer value; the table neither owns nor frees whatever
        // it refers to.
        messages.Columns.Add("messageobj", System.Type.GetType("System.IntPtr"));
        messages.Columns.Add("date", System.Type.GetType("System.Double"));
        messages.Columns.Add("groupid", System.Type.GetType("System.Int64"));
        messages.Columns.Add("totalpieces", System.Type.GetType("System.Int64"));
        messages.Columns.Add("isreceived", System.Type.GetType("System.Boolean"));
        messages.Columns.Add("ismms", System.Type.GetType("System.Boolean"));
        messages.Columns.Add("contactname", System.Type.GetType("System.String"));
        messages.Columns.Add("address", System.Type.GetType("System.String"));
        messages.Columns.Add("text", System.Type.GetType("System.String"));
        messages.Columns.Add("xml", System.Type.GetType("System.String"));

        System.Data.DataTable calls = Tables.Add("DeviceCalls");
        // Unlike DeviceMessages, this id column is never made the primary key, so duplicate ids
        // are accepted and Rows.Find cannot be used. The same holds for the contacts, notes,
        // voicemails and voice memos tables below.
        idColumn = calls.Columns.Add("id", System.Type.GetType("System.Int64"));
        calls.Columns.Add("callobj", System.Type.GetType("System.IntPtr"));
        calls.Columns.Add("status", System.Type.GetType("System.Int16"));
        calls.Columns.Add("date", System.Type.GetType("System.Double"));
        calls.Columns.Add("duration", System.Type.GetType("System.Int64"));
        calls.Columns.Add("isreceived", System.Type.GetType("System.Boolean"));
        calls.Columns.Add("contactname", System.Type.GetType("System.String"));
        calls.Columns.Add("address", System.Type.GetType("System.String"));
        // Preformatted text versions of date and duration sit in separate columns beside the raw
        // numbers, and nothing keeps each pair in sync.
        calls.Columns.Add("datetext", System.Type.GetType("System.String"));
        calls.Columns.Add("durationtext", System.Type.GetType("System.String"));

        System.Data.DataTable contacts = Tables.Add("DeviceContacts");
        idColumn = contacts.Columns.Add("id", System.Type.GetType("System.Int64"));
        contacts.Columns.Add("contactobj", System.Type.GetType("System.IntPtr"));
        contacts.Columns.Add("creationdate", System.Type.GetType("System.Double"));
        contacts.Columns.Add("modificationdate", System.Type.GetType("System.Double"));
        contacts.Columns.Add("totaldetails", System.Type.GetType("System.Int64"));
        contacts.Columns.Add("kind", System.Type.GetType("System.Int16"));
        contacts.Columns.Add("first", System.Type.GetType("System.String"));
        contacts.Columns.Add("middle", System.Type.GetType("System.String"));
        contacts.Columns.Add("organization", System.Type.GetType("System.String"));
        contacts.Columns.Add("department", System.Type.GetType("System.String"));
        contacts.Columns.Add("note", System.Type.GetType("System.String"));
        contacts.Columns.Add("birthday", System.Type.GetType("System.String"));
        contacts.Columns.Add("jobtitle", System.Type.GetType("System.String"));
        contacts.Columns.Add("nickname", System.Type.GetType("System.String"));
        contacts.Columns.Add("displayname", System.Type.GetType("System.String"));
        contacts.Columns.Add("imagename", System.Type.GetType("System.String"));
        contacts.Columns.Add("contactname", System.Type.GetType("System.String"));

        System.Data.DataTable notes = Tables.Add("DeviceNotes");
        idColumn = notes.Columns.Add("id", System.Type.GetType("System.Int64"));
        notes.Columns.Add("noteobj", System.Type.GetType("System.IntPtr"));
        notes.Columns.Add("creationdate", System.Type.GetType("System.Double"));
        notes.Columns.Add("modificationdate", System.Type.GetType("System.Double"));
        notes.Columns.Add("creationdatetext", System.Type.GetType("System.String"));
        notes.Columns.Add("modificationdatetext", System.Type.GetType("System.String"));
        notes.Columns.Add("title", System.Type.GetType("System.String"));
        notes.Columns.Add("content", System.Type.GetType("System.String"));

        System.Data.DataTable voicemails = Tables.Add("DeviceVoicemailMessages");
        idColumn = voicemails.Columns.Add("id", System.Type.GetType("System.Int64"));
        voicemails.Columns.Add("voicemailobj", System.Type.GetType("System.IntPtr"));
        voicemails.Columns.Add("date", System.Type.GetType("System.Double"));
        voicemails.Columns.Add("datetext", System.Type.GetType("System.String"));
        voicemails.Columns.Add("duration", System.Type.GetType("System.Int64"));
        voicemails.Columns.Add("durationtext", System.Type.GetType("System.String"));
        voicemails.Columns.Add("contactname", System.Type.GetType("System.String"));
        voicemails.Columns.Add("address", System.Type.GetType("System.String"));
        voicemails.Columns.Add("filename", System.Type.GetType("System.String"));

        System.Data.DataTable voiceMemos = Tables.Add("DeviceVoiceMemos");
        idColumn = voiceMemos.Columns.Add("id", System.Type.GetType("System.Int64"));
        voiceMemos.Columns.Add("voicememoobj", System.Type.GetType("System.IntPtr"));
        voiceMemos.Columns.Add("date", System.Type.GetType("System.Double"));
        voiceMemos.Columns.Add("datetext", System.Type.GetType("System.String"));
        voiceMemos.Columns.Add("duration", System.Type.GetType("System.Int64"));
        voiceMemos.Columns.Add("durationtext", System.Type.GetType("System.String"));
        voiceMemos.Columns.Add("label", System.Type.GetType("System.String"));
    }

    /// <summary>
    /// new hides DataSet.Clear rather than overriding it, so a call made through a DataSet-typed
    /// reference runs the base method instead. Each table is cleared by name, which empties its
    /// rows but keeps its columns and keys. Since no relations exist, the order of the calls does
    /// not matter.
    /// </summary>
    public new void Clear()
    {
        Tables["DeviceFileSystem"].Clear();
        Tables["DeviceShortcuts"].Clear();
        Tables["DeviceApps"].Clear();
        Tables["DeviceMessages"].Clear();
        Tables["DeviceCalls"].Clear();
        Tables["DeviceContacts"].Clear();
        Tables["DeviceNotes"].Clear();
        Tables["DeviceVoicemailMessages"].Clear();
        Tables["DeviceVoiceMemos"].Clear();
    }
}
