/*
 * Builds an in-memory DataSet with one table, DeviceShortcuts: an auto-incremented integer id is
 * the primary key, and five string columns follow it. The constructor only defines the schema and
 * adds no rows.
 */
using System;
using System.Data;

// DShortcutsDataSet.cs --- 
//
public class DAShortcuts : System.Data.DataSet
{
    
    public DAShortcuts()
    {
        System.Data.DataTable tmpDataTable1 = default(System.Data.DataTable);
        System.Data.DataColumn[] tmpColumnArray1 = null;
        System.Data.DataColumn tmpDataColumn1 = null;
        DataSetName = "PrivaZa";
        tmpDataTable1 = Tables.Add("DeviceShortcuts");
        tmpDataColumn1 = tmpDataTable1.Columns.Add("id", System.Type.GetType("System.Int32"));
        // AutoIncrement gives each new row a unique id without the caller setting one. The primary
        // key set on the next lines needs that id to be unique.
        tmpDataColumn1.AutoIncrement = true;
        tmpColumnArray1 = new System.Data.DataColumn[1];
        tmpColumnArray1[0] = tmpDataColumn1;
        tmpDataTable1.PrimaryKey = tmpColumnArray1;
        tmpDataTable1.Columns.Add("place", System.Type.GetType("System.String"));
        tmpDataTable1.Columns.Add("name", System.Type.GetType("System.String"));
        tmpDataTable1.Columns.Add("path", System.Type.GetType("System.String"));
        tmpDataTable1.Columns.Add("ext", System.Type.GetType("System.String"));
        tmpDataTable1.Columns.Add("type", System.Type.GetType("System.String"));
    }
}
