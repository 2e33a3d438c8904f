/// <summary>
/// Builds a standalone dataset holding only a DeviceShortcuts table whose columns match the
/// shortcuts table of DiskAidData, keyed by an auto-increment Int32 id. The set name it assigns
/// becomes the root element name when the set is written as XML.
/// </summary>
internal class DiskAidShortcuts : System.Data.DataSet
{
    public DiskAidShortcuts()
    {
        DataSetName = "PrivaZa";
        System.Data.DataTable shortcuts = Tables.Add("DeviceShortcuts");
        System.Data.DataColumn idColumn = shortcuts.Columns.Add("id", System.Type.GetType("System.Int32"));
        idColumn.AutoIncrement = true;
        shortcuts.PrimaryKey = new System.Data.DataColumn[] { idColumn };
        shortcuts.Columns.Add("place", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("name", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("path", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("ext", System.Type.GetType("System.String"));
        shortcuts.Columns.Add("type", System.Type.GetType("System.String"));
    }
}
