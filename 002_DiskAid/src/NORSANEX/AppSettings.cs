/*
 * Keeps application settings as a single row in the settings table, backed by an XML file at
 * settingsFilePath, with a matching one-row table of defaults. Callers fill the defaults through
 * setDefaultSetting and set settingsFilePath before loadSettings runs. loadSettings copies the
 * default columns into the settings table, then reads the file or falls back to the defaults.
 * Every setSetting call rewrites the whole file through saveSettings.
 */
using System;
using System.Data;
using System.IO;

// DAppSettingsDataSets.cs --- 
//
namespace NORSANEX
{
    public class AppSettings : DataSet
    {
        public DataTable settings;
        public DataTable defaultSettings;
        public string settingsFilePath;
      
        public AppSettings()
        {
            DataSetName = "PrivaZa";
            settings = Tables.Add("AppSettings");
            defaultSettings = Tables.Add("AppDefaultSettings");
        }

        public bool loadSettings()
        {
            try
            {
                // Settings columns come only from the defaults table, so a key with no default has
                // no column. loadSettings expects a settings table with no columns yet: a second
                // call adds duplicate column names, the collection throws, and the catch below
                // runs.
                foreach (DataColumn defaultColumn in defaultSettings.Columns)
                {
                    settings.Columns.Add(defaultColumn.ColumnName, defaultColumn.DataType);
                }

                if (File.Exists(settingsFilePath))
                {
                    // Clear drops existing rows so ReadXml leaves no stale row ahead of the file's
                    // row, since getSetting only reads row 0.
                    settings.Clear();
                    settings.ReadXml(settingsFilePath);
                    // fill missing values with their defaults
                    foreach (DataColumn settingColumn in settings.Columns)
                    {
                        // A column missing from the file reads as DBNull and gets its default. A
                        // file with no row makes getSetting return null, which is not DBNull, so
                        // the table stays rowless.
                        if (Convert.IsDBNull(getSetting(settingColumn.ColumnName)))
                        {
                            setSetting(settingColumn.ColumnName, getDefaultSetting(settingColumn.ColumnName));
                        }
                    }
                    return true;
                }

                // With no file yet, each column gets its default, and setSetting saves after every
                // write, so the file is rewritten once per column.
                foreach (DataColumn settingColumn in settings.Columns)
                {
                    setSetting(settingColumn.ColumnName, getDefaultSetting(settingColumn.ColumnName));
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as unreadable XML, deletes the file so a later load falls back
                // to defaults. A failed delete is ignored.
                try
                {
                    File.Delete(settingsFilePath);
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        public void saveSettings()
        {
            try
            {
                // IgnoreSchema writes row data only, so reading it back depends on loadSettings
                // building the columns first. Write errors are swallowed and callers get no
                // signal.
                settings.WriteXml(settingsFilePath, XmlWriteMode.IgnoreSchema);
            }
            catch (Exception)
            {
            }
        }

        public object getSetting(string key)
        {
            DataRow row = null;
            try
            {
                // All settings live in row 0. An unknown key makes row[key] throw, and the catch
                // turns that into null, the same result as having no row.
                if (settings.Rows.Count > 0)
                {
                    row = settings.Rows[0];
                    if (row != null)
                    {
                        return row[key];
                    }
                    return null;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object getDefaultSetting(string key)
        {
            DataRow row = null;
            // Unlike getSetting, an unknown key here throws to the caller.
            if (defaultSettings.Rows.Count > 0)
            {
                row = defaultSettings.Rows[0];
                return row[key];
            }
            return null;
        }

        public void setSetting(string key, object value)
        {
            DataRow row = null;
            // The first write creates the single row, and every other column in that new row
            // starts as DBNull.
            if (settings.Rows.Count == 0)
            {
                row = settings.NewRow();
                row[key] = value;
                settings.Rows.Add(row);
            }
            else
            {
                row = settings.Rows[0];
                row[key] = value;
            }
            saveSettings();
        }

        public void setDefaultSetting(string key, object value)
        {
            DataRow row = null;
            // The column type comes from the first value given for a key, and null or DBNull gives
            // an object column. For example, setDefaultSetting("x", 5) makes an Int32 column, so a
            // later "abc" for x fails conversion and throws.
            if (!defaultSettings.Columns.Contains(key))
                defaultSettings.Columns.Add(key, (value == null || value is DBNull) ? typeof(object) : value.GetType());
            if (defaultSettings.Rows.Count == 0)
            {
                row = defaultSettings.NewRow();
                row[key] = value;
                defaultSettings.Rows.Add(row);
            }
            else
            {
                row = defaultSettings.Rows[0];
                row[key] = value;
            }
        }

    }

}
// DAppSettingsDataSets.cs ends here
