using System;
using System.Data;
using System.IO;

namespace PrivaZa
{
	// This class manages the settings of the application.
	// The settings are saved to file in XML format.
	//
	// Don't forget to load and save the settings file
	// when the application starts and exits.
	public class PrivaZaAppSettings : DataSet
	{
		// The DataTable object of the application settings.
		public DataTable settings;
		/// <summary>
		/// Holds one row of fallback values, and its columns define the columns of settings when
		/// loadSettings runs.
		/// </summary>
		public DataTable defaultSettings;

		public String settingsFilePath;

		public PrivaZaAppSettings()
		{
			try
			{
				DataSetName = "PrivaZa";
				
				// Add the settings table to the tables collection.
				settings = this.Tables.Add("AppSettings");
				defaultSettings = this.Tables.Add("AppDefaultSettings");
			}
			catch (Exception e)
			{
				this.Dispose(true);
				throw e;
			}
		}

		// This function loads the settings from the XML file to the DataSet object.
		public bool loadSettings()
		{
			try
			{
				foreach(DataColumn dc in defaultSettings.Columns)
				{
					// Columns are copied from the defaults, so setDefaultSetting must be called
					// for every key before loadSettings. A second call would add duplicate column
					// names and end in the catch.
					settings.Columns.Add(dc.ColumnName, dc.DataType);
				}
			
				// Check if the settings file exists.
				if (File.Exists(settingsFilePath))
				{
					// load the settings file to the settings table.
					settings.Clear();
					// ReadXml can add columns found in the file that have no default, and
					// getDefaultSetting would then throw for them.
					settings.ReadXml(settingsFilePath);

					foreach (DataColumn dc in settings.Columns)
					{
						// A key missing from the file reads as DBNull and is filled from the
						// defaults. Each setSetting call also rewrites the file.
						if (Convert.IsDBNull(this.getSetting(dc.ColumnName)))
                        {
							this.setSetting(dc.ColumnName, this.getDefaultSetting(dc.ColumnName));
						}
					}

					return true;
				}
				else
				{
					foreach (DataColumn dc in settings.Columns)
					{
						this.setSetting(dc.ColumnName, this.getDefaultSetting(dc.ColumnName));
					}

					return true;
				}
			}
			catch (Exception)
			{
				try
				{
					// A file that cannot be read is deleted, so the next load starts from
					// defaults. False tells the caller that nothing was loaded.
					File.Delete(settingsFilePath);
				}
				catch (Exception)
				{
				}

				return false;
			}
		}

		// This function save the settings in the XML file.
		public void saveSettings()
		{
			try
			{
                // Every failure to write is swallowed, so a setting can change in memory without
                // reaching the file.
                settings.WriteXml(settingsFilePath, XmlWriteMode.IgnoreSchema);
			}
			catch(Exception) {}
		}

		// This function returns the value of a setting.
		public object getSetting(string key)
		{
			DataRow row;

			// Only row 0 is used. With no rows this returns null, and an unknown key throws.
			if (settings.Rows.Count > 0)
			{
				row = settings.Rows[0];
				return row[key];
			}
			else
				return null;
		}

		// This function returns the value of a default setting.
		public object getDefaultSetting(string key)
		{
			DataRow row;

			if (defaultSettings.Rows.Count > 0)
			{
				row = defaultSettings.Rows[0];
				return row[key];
			}
			else
				return null;
		}

		// This function sets the value of a setting.
		public void setSetting(string key, object value)
		{
			DataRow row = null;

			// The first set creates the single row, and later calls change that same row.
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

			// Saving happens on every change, not only at exit.
			saveSettings();
		}

		// This function sets the value of a default setting.
		public void setDefaultSetting(string key, object value)
		{
			DataRow row = null;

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
