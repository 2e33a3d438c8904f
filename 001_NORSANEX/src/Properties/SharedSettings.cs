/*
 * Keeps chosen values of an ApplicationSettingsBase in step with an XML file that other instances
 * of the same application read and write, and also exposes settings that exist only in that file.
 * CreateSharedSettings builds an instance from a path, and the first Get or Set runs Initialize.
 * Initialize collects the local property names, loads or creates the XML document, merges the
 * synchronized values, then hooks the local PropertyChanged event and a FileSystemWatcher. After
 * that, local changes to synchronized names are written into the in-memory document and saved.
 * Writes to the file from outside reload the document and raise PropertyChanged for each value
 * whose text changed. SharedSettingsPathInfo composes the file path from a base directory,
 * company, folder, file name and extension.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ComponentModel;
using System.Xml.Linq;
using System.Linq;
using System.Threading;

using NORSANEX.Debugging;
using NORSANEX.Data;

namespace NORSANEX.Properties
{
    // This class allows to programmatically share settings between different instances of the same user's application.
    // The shared settings file will by default be stored in: %localAppData%\CompanyName\FolderName\SharedSettings.config

	public class SharedSettings : INotifyPropertyChanged
	{
        /// <summary>
        /// Set by Initialize. Get and Set call Initialize lazily while this is false.
        /// </summary>
        private bool _Initialized = false;

        private ApplicationSettingsBase _LocalSettings = null;

        /// <summary>
        /// In-memory copy of the shared file. Its root &lt;sharedSettings&gt; holds
        /// &lt;appSettings&gt; and &lt;userSettings&gt;, each with &lt;setting name
        /// type&gt;&lt;value/&gt;&lt;/setting&gt; entries. It is replaced on each successful load
        /// and on file creation.
        /// </summary>
        private XDocument _SharedSettingsXDocument = null;
		private FileSystemWatcher _SharedSettingsFileWatcher = null;

        /// <summary>
        /// Written as the version attribute of a newly created file; nothing here reads it back on
        /// load.
        /// </summary>
        public uint SharedSettingsVersion { get { return 1; ; } }
        /// <summary>
        /// Converts values to and from the text stored in each &lt;value&gt; element, through both
        /// generic and Type-based overloads.
        /// </summary>
        public TypeSerializerCollection SharedSettingsSerializer { get; protected set; }
        
        public string SharedSettingsFilePath { get; protected set; }
        /// <summary>
        /// Local setting names mirrored into the shared file. A null list passed to the constructor
        /// becomes an empty one, so then no setting is synchronized.
        /// </summary>
        public List<string> SynchronizedSettingsNames { get; protected set;  }

        /// <summary>
        /// Decides which store answers a read when a name exists both locally and in the shared
        /// file, as every synchronized setting does.
        /// </summary>
        public SharedSettingsSearchOrder SearchOrder { get; set; }

        /// <summary>
        /// Returns null instead of throwing when either argument is null, or when FullPath is null
        /// because the path info is invalid or its directory could not be created. The returned
        /// instance is not yet initialized.
        /// </summary>
        public static SharedSettings CreateSharedSettings(SharedSettingsPathInfo sharedSettingsPathInfo, ApplicationSettingsBase localSettings, List<string> synchronizedSettingsNames)
        {
            if (sharedSettingsPathInfo == null || localSettings == null) { Obbevik.Error("Neighter of sharedSettingsPathInfo and localSettings can be null..."); return null; }

            string sharedFilePath = sharedSettingsPathInfo.FullPath;
            if (sharedFilePath == null)
                return null;
            else
                return new SharedSettings(localSettings, sharedFilePath, synchronizedSettingsNames);
        }

        #region Construction / Initialization

		/// <summary>
		/// Only stores its arguments; no file access happens until Initialize.
		/// </summary>
		protected SharedSettings(ApplicationSettingsBase localSettings, string sharedFilePath, List<string> synchronizedSettingsNames)
		{
            SharedSettingsSerializer = new TypeSerializerCollection();

            _LocalSettings = localSettings;
            SharedSettingsFilePath = sharedFilePath;

            SynchronizedSettingsNames = ( synchronizedSettingsNames == null ) ? new List<string>() : synchronizedSettingsNames;
		}

        /// <summary>
        /// Read-only indexer. Shared values come back deserialized to the type recorded in their
        /// type attribute, because Get&lt;object&gt; takes that path in _TryGetSharedSetting.
        /// </summary>
        public object this[string propertyName]
        {
            get { return this.Get<object>(propertyName); }
        }

        /// <summary>
        /// A missing name or a type mismatch gives default(T) and is reported, not thrown.
        /// </summary>
        public T Get<T>(string name)
        {
            if (!_Initialized)
                Initialize();

            T netValue;
#pragma warning disable 168, 219
            _TryGet<T>(name, out netValue);
#pragma warning restore 168, 219

            return netValue;
        }

        /// <summary>
        /// A name found locally is written to the local setting and saved, then mirrored into the
        /// shared file if it is synchronized. Because synchronized names are also local, this
        /// branch always takes them, whatever SearchOrder says. Otherwise a shared-only entry is
        /// rewritten. T must match the stored type exactly: for example, Set&lt;int&gt; on a long
        /// setting changes nothing.
        /// </summary>
        public void Set<T>(string name, T value)
        {
            if (!_Initialized)
                Initialize();

            if (_LocalSettingsPropertyNames.Contains(name))
            {
                SettingsProperty settingsProperty = _LocalSettings.Properties[name];
                // The comparison is exact, so a derived or otherwise compatible type is rejected.
                if (settingsProperty.PropertyType != typeof(T))
                {
                    Obbevik.Error("The setting named '" + name + "' is not of type: " + typeof(T) + "\nIts value won't change...");
                    return;
                }

                _LocalSettings[name] = value;
                // Saved with the local handler detached; the explicit call below then mirrors the
                // value once.
                _SaveLocalSettings();

                if (SynchronizedSettingsNames.Contains(name))
                    _SynchronizeSharedSettingForProperty(settingsProperty);
            }
            else if (_SharedSettingsPropertyNames.Contains(name))
            {
                XElement setting = _GetSharedSettingsElement(name);
                // Compared with the assembly-qualified name written when the entry was created.
                if (setting.Attribute("type").Value != typeof(T).AssemblyQualifiedName)
                {
                    Obbevik.Error("The shared setting named '" + name + "' is not of type: " + typeof(T) + "\nIts value won't change...");
                    return;
                }

                string serializedValue;
                SharedSettingsSerializer.TrySerialize<T>(value, out serializedValue);
                // Only the in-memory element changes here; _TrySaveSharedSettings then writes the
                // whole document to disk.
                setting.Element("value").Value = serializedValue;
                _TrySaveSharedSettings();
            }
            else
                Obbevik.Warning("Setting named '" + name + "' could not be found... (this method call will have no effect)");
        }
        #endregion

        #region Setting Management

        /// <summary>
        /// Filled from the local settings' properties by _LoadLocalSettingsPropertyNames during
        /// Initialize.
        /// </summary>
        private List<string> _LocalSettingsPropertyNames = new List<string>();
        /// <summary>
        /// Rebuilt from the document whenever the file is loaded or created, so after a reload it
        /// also lists entries written by other instances.
        /// </summary>
        private List<string> _SharedSettingsPropertyNames = new List<string>();

        /// <summary>
        /// A name present in both lists (every synchronized setting) resolves according to
        /// SearchOrder; any value other than SettingsFirst searches shared first.
        /// </summary>
        private bool _TryGet<T>(string name, out T value)
        {
            switch (SearchOrder)
            {
                case SharedSettingsSearchOrder.SettingsFirst:
                    if (_LocalSettingsPropertyNames.Contains(name))
                        return _TryGetLocalSetting<T>(name, out value);
                    else if (_SharedSettingsPropertyNames.Contains(name))
                        return _TryGetSharedSetting<T>(name, out value);
                    break;
                default:
                    if (_SharedSettingsPropertyNames.Contains(name))
                        return _TryGetSharedSetting<T>(name, out value);
                    else if (_LocalSettingsPropertyNames.Contains(name))
                        return _TryGetLocalSetting<T>(name, out value);
                    break;
            }

            // Reached only when the name is in neither list.
            value = default(T);

            Obbevik.Warning("Could not found a setting named '" + name + "'\nReturning default( " + typeof(T).Name + " ): " + (value == null ? "null" : value.ToString()));
            return false; ;
        }

        /// <summary>
        /// Reads through the ApplicationSettingsBase indexer. Any exception thrown by the indexer
        /// is caught and reported, and the method returns false with default(T).
        /// </summary>
        private bool _TryGetLocalSetting<T>(string name, out T value)
        {
            Object netValue; // Retreive the value choking that the caller uses the right value in type
            bool success = false;
            value = default(T);
            try
            {
                netValue = _LocalSettings[name];

                // The is test is false for null, so a setting holding null comes back as
                // default(T) with an error.
                if (netValue is T)
                {
                    value = (T)netValue;

                    return true;
                }
                else
                    Obbevik.Error("Setting '" + name + "' is not of type: " + typeof(T) + "\nReturning 'default': " + (value == null ? "null" : value.ToString()));
            }
            catch (Exception exception)
            {
                Obbevik.Error("[" + exception.GetType().Name + "] occured while trying to get the value for the setting: '" + name + "'\nMessage: " + exception.Message);
            }

            return success;
        }

        /// <summary>
        /// With T equal to object, the stored type name is resolved and the value is deserialized
        /// to that type. For any other T, the value text is deserialized directly as T. A missing
        /// entry or any exception gives default(T) and false.
        /// </summary>
        private bool _TryGetSharedSetting<T>(string name, out T value)
        {
            XElement setting = null;
            bool success = false;

            try
            {
                setting = _GetSharedSettingsElement(name);

                if (setting != null)
                {
                    if (typeof(T) == typeof(object))
                    {
                        object _value = null;
                        bool deserialized = false;
                        Type type = null;
                        try
                        {
                            // Type.GetType returns null when the assembly-qualified name cannot be
                            // resolved in the current process; that case is handled below.
                            type = Type.GetType(setting.Attribute("type").Value);
                            if (type != null)
                            {
                                deserialized = SharedSettingsSerializer.TryDeserialize(type, setting.Element("value").Value, out _value);
                                value = (T)_value;
                            }
                            else
                            {
                                Obbevik.Error("Could not get the Type reference for: " + setting.Attribute("type").Value);
                                value = default(T);
                            }
                        }
                        catch (Exception deserializeException)
                        {
                            Obbevik.Error("[" + deserializeException.GetType().Name + "] occured while trying to deserialize the setting named '" + name + "'.\nMessage: " + deserializeException.Message);
                            value = default(T);
                        }
                        return deserialized;
                    }
                    else
                        return SharedSettingsSerializer.TryDeserialize<T>(setting.Element("value").Value, out value);
                }
                else
                    Obbevik.Error("Could not found a setting named '" + name + "'\nReturning 'default': " + ((default(T) != null) ? default(T).ToString() : "null"));
            }
            catch (Exception exception)
            {
                Obbevik.Error("[" + exception.GetType().Name + "] occured while trying to get the value for the shared setting: '" + name + "'\nMessage: " + exception.Message);
            }

            value = default(T);
            return success;
        }

        /// <summary>
        /// Searches appSettings, then userSettings, and returns the first element whose name
        /// matches, or null. It throws if the document or either section is missing.
        /// </summary>
        private XElement _GetSharedSettingsElement(string name)
        {
            foreach (XElement setting in _SharedSettingsXDocument.Root.Element("appSettings").Elements("setting"))
                if (setting.Attribute("name").Value == name)
                    return setting;

            foreach (XElement setting in _SharedSettingsXDocument.Root.Element("userSettings").Elements("setting"))
                if (setting.Attribute("name").Value == name)
                    return setting;

            return null;
        }
        #endregion

        #region Shared Settings Document

        /// <summary>
        /// Every property of the local settings is listed, whether it is synchronized or not.
        /// </summary>
        private void _LoadLocalSettingsPropertyNames()
        {
            foreach (SettingsProperty property in _LocalSettings.Properties)
                _LocalSettingsPropertyNames.Add(property.Name);
        }

        /// <summary>
        /// A missing file is created from the current synchronized local values. An existing file
        /// is read and its names indexed. Any failure while reading or indexing, such as malformed
        /// XML or a missing section, recreates the file and overwrites its contents.
        /// </summary>
        private void _LoadSharedSettings()
        {
            if (!File.Exists(SharedSettingsFilePath))
            {
                _CreateSharedSettingsFile();
                return;
            }

            try
            {
                // If every load attempt fails, the previous document stays in place. On the first
                // load that document is null, so the loops below throw and the catch recreates the
                // file.
                _TryLoadSharedSettings(); // will contain <appSettings /> and <userSettings />

                _SharedSettingsPropertyNames = new List<string>();
                foreach (XElement setting in _SharedSettingsXDocument.Root.Element("appSettings").Elements("setting"))
                    _SharedSettingsPropertyNames.Add(setting.Attribute("name").Value);

                foreach (XElement setting in _SharedSettingsXDocument.Root.Element("userSettings").Elements("setting"))
                    _SharedSettingsPropertyNames.Add(setting.Attribute("name").Value);
            }
            catch (Exception exception)
            {
                Obbevik.Error("[" + exception.GetType().Name + "] occured while trying to load:\n" + SharedSettingsFilePath + "\nMessage: " + exception.Message + "\nThe file will be re-created with the current values of the synchronized elements...");
                _CreateSharedSettingsFile();
            }
        }

        /// <summary>
        /// Builds a fresh document holding only the synchronized local settings, each placed under
        /// appSettings or userSettings by its scope attribute. It resets the shared name list to
        /// those names and saves. A synchronized property with neither scope attribute is still
        /// listed by name but written to no section.
        /// </summary>
        private void _CreateSharedSettingsFile()
        {
            XDocument document = new XDocument(new XDeclaration("1.0", null, null));
            XElement appSettingsNode = new XElement("appSettings");
            XElement userSettingsNode = new XElement("userSettings");
            XElement mainNode = new XElement("sharedSettings");

            document.Add(mainNode);
            mainNode.Add(new XAttribute("version", SharedSettingsVersion));
            mainNode.Add(appSettingsNode);
            mainNode.Add(userSettingsNode);

            XElement element;
            SettingsProperty settingsProperty;
            string serializedValue;

            _SharedSettingsPropertyNames = new List<string>();
            foreach (string propertyName in _LocalSettingsPropertyNames)
            {
                if (!SynchronizedSettingsNames.Contains(propertyName))
                    continue;

                settingsProperty = _LocalSettings.Properties[propertyName];
                element = new XElement("setting");
                element.Add(new XAttribute("name", propertyName));
                element.Add(new XAttribute("type", settingsProperty.PropertyType.AssemblyQualifiedName));

                _SharedSettingsPropertyNames.Add(propertyName);

                SharedSettingsSerializer.TrySerialize(_LocalSettings[propertyName], out serializedValue);
                element.Add(new XElement("value", serializedValue));

                // Scope comes from the attribute on the settings property, so an entry goes in the
                // same section that _SynchronizeSharedSettingForProperty and the merge later
                // search.
                if (settingsProperty.Attributes.ContainsKey(typeof(ApplicationScopedSettingAttribute)))
                    appSettingsNode.Add(element);
                else if (settingsProperty.Attributes.ContainsKey(typeof(UserScopedSettingAttribute)))
                    userSettingsNode.Add(element);
            }

            _SharedSettingsXDocument = document;

            _TrySaveSharedSettings();
        }

        /// <summary>
        /// Called after a local change to a synchronized setting. It serializes the current local
        /// value and updates the entry of that name in the matching scope section. The disk write
        /// is skipped when the text is unchanged. If no entry of that name exists, nothing is
        /// written.
        /// </summary>
        private void _SynchronizeSharedSettingForProperty(SettingsProperty property)
        {
            Obbevik.Log("Synchronizing shared settings for property named: '" + property.Name + "'");

            XElement settingsNode;

            if (property.Attributes.ContainsKey(typeof(ApplicationScopedSettingAttribute)))
                settingsNode = _SharedSettingsXDocument.Root.Element("appSettings");
            else if (property.Attributes.ContainsKey(typeof(UserScopedSettingAttribute)))
                settingsNode = _SharedSettingsXDocument.Root.Element("userSettings");
            else
            {
                Obbevik.Error("Property named '" + property.Name + "' is neighter of Application nor of User scope settings...");
                return;
            }

            XElement element;
            string serializedValue;

            if (SharedSettingsSerializer.TrySerialize(_LocalSettings[property.Name], out serializedValue))
            {
                foreach (XElement setting in settingsNode.Elements("setting"))
                    if (setting.Attribute("name").Value == property.Name)
                    {
                        element = setting.Element("value");

                        if (serializedValue != element.Value)
                        {
                            element.Value = serializedValue;
                            Obbevik.Log("Property named: '" + property.Name + "' changed. New value: '" + serializedValue + "'. (will try to save the change)");
                            _TrySaveSharedSettings();
                        }
                        else
                            Obbevik.Log("Property named: '" + property.Name + "' did not changed");

                        break;
                    }
            }
            else
                Obbevik.Error("Could not serialize property named '" + property.Name + "'. Its value won't change...");
        }

        /// <summary>
        /// For each synchronized local property, an existing shared entry overwrites the local
        /// value, so the file wins. A missing entry is added from the local value. Each store is
        /// saved at most once at the end, and only if it changed. Example: local A=1 with file A=2
        /// sets local A to 2; local B with no file entry adds B to the file.
        /// </summary>
        private void _InitialMergeOfSynchronizedSettings()
        {
            XElement settingsNode;
            XElement element;

            object value;
            string serializedValue;
            bool found;

            bool savedLocalsettings = false;
            bool savedSharedsettings = false;

            foreach (SettingsProperty property in _LocalSettings.Properties)
            {
                if (!SynchronizedSettingsNames.Contains(property.Name))
                    continue;

                if (property.Attributes.ContainsKey(typeof(ApplicationScopedSettingAttribute)))
                    settingsNode = _SharedSettingsXDocument.Root.Element("appSettings");
                else if (property.Attributes.ContainsKey(typeof(UserScopedSettingAttribute)))
                    settingsNode = _SharedSettingsXDocument.Root.Element("userSettings");
                else
                {
                    // Skipped so that no entry is placed under an unknown section.
                    Obbevik.Error("Settings property named '" + property.Name + "' is not of Application nor of User scope!\nIt will be ignored although it is present in the synchronized settings names list...");
                    continue;
                }

                found = false;
                foreach (XElement setting in settingsNode.Elements("setting"))
                    if (setting.Attribute("name").Value == property.Name)
                    {
                        SharedSettingsSerializer.TryDeserialize(property.PropertyType, setting.Element("value").Value, out value);
                        _LocalSettings[property.Name] = value;

                        found = true;
                        savedLocalsettings = true;
                        break;
                    }

                if (!found)
                {
                    element = new XElement("setting");
                    element.Add(new XAttribute("name", property.Name));
                    element.Add(new XAttribute("type", property.PropertyType.AssemblyQualifiedName));

                    SharedSettingsSerializer.TrySerialize(_LocalSettings[property.Name], out serializedValue);
                    element.Add(new XElement("value", serializedValue));

                    settingsNode.Add(element);
                    savedSharedsettings = true;
                }
            }

            if (savedLocalsettings)
                _SaveLocalSettings();

            if (savedSharedsettings)
                _TrySaveSharedSettings();
        }
        #endregion

        #region Event Management

        /// <summary>
        /// The order matters. Names must be known before the file can be created from them, the
        /// document must exist before merging, and the handlers come last so the merge's own writes
        /// trigger no synchronization or change notification.
        /// </summary>
        public void Initialize()
        {
            _LoadLocalSettingsPropertyNames();
            _LoadSharedSettings();
            _InitialMergeOfSynchronizedSettings();
            _InstallEventsHandler();
            _Initialized = true;
        }

        /// <summary>
        /// Watches only last-write changes of the shared file within its directory.
        /// FileSystemWatcher raises its events on thread-pool threads, so the Changed handler can
        /// run at the same time as calls on the caller's thread.
        /// </summary>
        private void _InstallEventsHandler()
        {
            _LocalSettings.PropertyChanged += _LocalSettings_PropertyChanged;

            // Relies on FullPath having created the directory; the FileSystemWatcher constructor
            // throws for a directory that does not exist.
            _SharedSettingsFileWatcher = new FileSystemWatcher(Path.GetDirectoryName(SharedSettingsFilePath));
            _SharedSettingsFileWatcher.Filter = Path.GetFileName(SharedSettingsFilePath);
            _SharedSettingsFileWatcher.NotifyFilter = NotifyFilters.LastWrite;

            _SharedSettingsFileWatcher.Changed += _SharedSettingsFileWatcher_Changed;
            _SharedSettingsFileWatcher.Error += _SharedSettingsFileWatcher_Error;
            _SharedSettingsFileWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Keeps the previous document, reloads the file, and raises PropertyChanged for each name
        /// present in the same section of both versions whose value text differs. Names added or
        /// removed by another instance raise nothing. Local settings are not updated here; a
        /// subscriber reading through Get sees the new file value only when the shared store is
        /// searched first.
        /// </summary>
        private void _SharedSettingsFileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            string name;
            XDocument initialSharedSettings = _SharedSettingsXDocument;
            _LoadSharedSettings();

            try
            {
                // A failure while comparing is caught and reported, since this runs on the
                // watcher's thread with no caller to receive it.
                foreach (XElement setting in _SharedSettingsXDocument.Root.Element("appSettings").Elements("setting"))
                {
                    name = setting.Attribute("name").Value;
                    foreach (XElement initialSetting in initialSharedSettings.Root.Element("appSettings").Elements("setting"))
                    {
                        if (initialSetting.Attribute("name").Value == name)
                        {
                            if (initialSetting.Element("value").Value != setting.Element("value").Value)
                                _NotifyPropertyChanged(name);

                            break;

                        }
                    }
                }

                foreach (XElement setting in _SharedSettingsXDocument.Root.Element("userSettings").Elements("setting"))
                {
                    name = setting.Attribute("name").Value;

                    foreach (XElement initialSetting in initialSharedSettings.Root.Element("userSettings").Elements("setting"))
                    {
                        if (initialSetting.Attribute("name").Value == name)
                        {
                            if (initialSetting.Element("value").Value != setting.Element("value").Value)
                                _NotifyPropertyChanged(name);

                            break;

                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Obbevik.Error("[" + exception.GetType().Name + "] occured when trying to compare changes after the shared settings changed from an external source...\nMessage: " + exception.Message);
            }
        }

        /// <summary>
        /// Raised when the watcher itself fails, for example when its internal buffer overflows. If
        /// the failure turned events off, they are turned back on so later external writes are
        /// still noticed.
        /// </summary>
        private void _SharedSettingsFileWatcher_Error(object sender, ErrorEventArgs e)
        {
            string message = "[" + e.GetException().GetType().Name + "] occured for the watched file path: \n" + SharedSettingsFilePath;

            if (!_SharedSettingsFileWatcher.EnableRaisingEvents)
            {
                Obbevik.Warning(message + "\nThe error did disable 'EnableRaisingEvents'. it will be reactivated...");
                _SharedSettingsFileWatcher.EnableRaisingEvents = true;
            }
            else
                Obbevik.Warning(message + "\nBut the error did not disable 'EnableRaisingEvents'...");
        }

        /// <summary>
        /// Also catches changes made directly on the ApplicationSettingsBase outside Set, since it
        /// is hooked to the settings object itself.
        /// </summary>
        private void _LocalSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (SynchronizedSettingsNames.Contains(e.PropertyName))
                _SynchronizeSharedSettingForProperty(_LocalSettings.Properties[e.PropertyName]);
        }


        public event PropertyChangedEventHandler PropertyChanged;

        private void _NotifyPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        #region Load and Save methods

        /// <summary>
        /// Makes up to three attempts, each preceded by a 50 ms sleep, with another 100 ms after a
        /// failure, to ride out a file held open by a concurrent writer. The counter is incremented
        /// in the loop condition. Success on the first try leaves retries at 1 and logs try #1.
        /// Three failures leave it at 4 and report an error.
        /// </summary>
        private void _TryLoadSharedSettings()
        {
            int maxtries = 3; // When settings are loaded at the same time than saved
            int retries = 0;
            int sleep = 50;
            int retrySleep = 100;
            while (retries++ < maxtries)
            {
                try
                {
                    Thread.Sleep(sleep);
                    _SharedSettingsXDocument = XDocument.Load(SharedSettingsFilePath);
                }
                catch (Exception exception)
                {
                    Obbevik.Warning("Failed to load the shared settings at the try #" + retries + "\n[" + exception.GetType().Name + "] Message: " + exception.Message);
                    Thread.Sleep(retrySleep);

                    continue;
                }

                break;
            }

            if (retries >= maxtries)
                Obbevik.Error("Loading the shared settings faild after " + maxtries + " retries.");
            else
                Obbevik.Log("Shared settings have been loaded at the try #" + retries);
        }

        /// <summary>
        /// Detaches the local handler during Save, so notifications raised while saving do not run
        /// synchronization back into the shared file.
        /// </summary>
        private void _SaveLocalSettings()
        {
            _LocalSettings.PropertyChanged -= _LocalSettings_PropertyChanged;

            _LocalSettings.Save();

            _LocalSettings.PropertyChanged += _LocalSettings_PropertyChanged;
        }

        /// <summary>
        /// Turns the watcher off while writing and back on afterwards, so this instance's own save
        /// is not handled as an external change. Before Initialize installs the watcher, it is null
        /// and the toggle is skipped. The timings and the counter behave as in
        /// _TryLoadSharedSettings.
        /// </summary>
        private void _TrySaveSharedSettings()
        {
            int maxtries = 3; // When settings are saved at the same time than one of the task using them
            int retries = 0;
            int sleep = 50; // if FileSystemWatcher is usefull, make sure there is enough time between async operations
            int retrySleep = 100;

            if (_SharedSettingsFileWatcher != null)
                _SharedSettingsFileWatcher.EnableRaisingEvents = false;

            while (retries++ < maxtries)
            {
                try
                {
                    Thread.Sleep(sleep);
                    _SharedSettingsXDocument.Save(SharedSettingsFilePath);
                }
                catch (Exception exception)
                {
                    Obbevik.Warning("Failed to save the shared settings at the try #" + retries + "\n[" + exception.GetType().Name + "] Message: " + exception.Message);
                    System.Threading.Thread.Sleep(retrySleep);

                    continue;
                }

                break;
            }

            if (retries >= maxtries)
                Obbevik.Error("Saving the shared settings faild after " + maxtries + " retries .\na new try will be made the next time a shared property changes...");
            else
                Obbevik.Log("Shared settings have been saved at the try #" + retries);

            if (_SharedSettingsFileWatcher != null)
                _SharedSettingsFileWatcher.EnableRaisingEvents = true;
        }

        #endregion

    }

    /// <summary>
    /// Builds the shared file path as BaseDirectory, then CompanyName\, then FolderName\, then
    /// FileName.FileExtension. Company comes from the entry assembly's AssemblyCompanyAttribute,
    /// and the base directory defaults to local application data.
    /// </summary>
    public class SharedSettingsPathInfo
    {
		private string _FileName = null;
        private string _FileExtension = null;

        public string BaseDirectory { get; protected set; }
        public string CompanyName { get; protected set; }
		public string FolderName { get; set; }

        public string FileName
        {
            // A null field falls back to "SharedSettings". An empty string is stored as it is,
            // giving a path ending in "\.config".
            get { return _FileName != null ? _FileName : "SharedSettings"; }
            set
            {
                // Any character from Path.GetInvalidFileNameChars rejects the value and keeps the
                // old one.
                if (!string.IsNullOrEmpty(value))
                    foreach (char c in Path.GetInvalidFileNameChars())
                        if (value.Contains(c))
                        {
                            Obbevik.Error("value contains illegal character(s). It will remain: " + FileName);
                            return;
                        }
                _FileName = value;
            }
        }

		public string FileExtension
		{
            // A null field falls back to "config". An empty string gives a path ending in
            // "SharedSettings.".
            get { return _FileExtension != null ? _FileExtension : "config"; }
			set
			{
				if (!string.IsNullOrEmpty(value))
					foreach(char c in Path.GetInvalidFileNameChars())
						if (value.Contains(c))
						{
							Obbevik.Error("value contains illegal character(s). It will remain: " + FileExtension);
							return;
						}
				_FileExtension = value;
			}
		}
        /// <summary>
        /// With no company attribute, or an empty one, CompanyName stays null and a FolderName must
        /// be set before IsValid passes. The base directory is not created here if it is missing.
        /// </summary>
        public SharedSettingsPathInfo()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
			object o = System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyCompanyAttribute), false);
			System.Reflection.AssemblyCompanyAttribute companyAttribute = o as System.Reflection.AssemblyCompanyAttribute;

			if (companyAttribute == null || string.IsNullOrEmpty(companyAttribute.Company))
				Obbevik.Warning("Could not found the AssemblyCompanyAttribute (or company is empty)\n" +
                             "For the assembly: " + assembly + "\n" +
                             "A FolderName must be provided for the SharedSettingsPathInfo instance to be valid...\n" + 
                             "Note that the company name can be set from (in VS): Project Properties > Application > Assembly Information");
			else
				CompanyName = companyAttribute.Company;

			SetBaseDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), false);
        }
		
        /// <summary>
        /// Adds a trailing backslash when the path has none. If the path does not exist and
        /// createIfNeeded is false, or if creating it fails, BaseDirectory keeps its previous
        /// value, which is null if it was never set.
        /// </summary>
        public void SetBaseDirectory(string path, bool createIfNeeded = true)
        {
            if (Directory.Exists(path))
                BaseDirectory = path.EndsWith("\\") ? path : path + "\\";
            else
            {
                if (createIfNeeded)
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                        BaseDirectory = path.EndsWith("\\") ? path : path + "\\";
                    }
                    catch (Exception exception)
                    {
                        Obbevik.Error("Failed to create directory: '" + path + "'\n[" + exception.GetType().Name + "] Message: " + exception.Message);
                    }
                }
                else
                    Obbevik.Error("path: '" + path + "' does not exists!\nBaseDirectory will remain: '" + BaseDirectory + "'");
            }
        }

		public bool IsValid {
			get
			{
				// Without either a company or a folder name, the file would sit directly in
				// BaseDirectory.
				if (string.IsNullOrEmpty(CompanyName) && string.IsNullOrEmpty(FolderName))
				{
					Obbevik.Error("When CompanyName is not set, a FolderName must be provided for the SharedSettingsPathInfo instance to be valid...");
					return false;
				}

				return true;
			}
		}

        /// <summary>
        /// Creates the company/folder directory on each read if it is missing. Returns null when
        /// the info is invalid or creation fails. Example: BaseDirectory "D:\Data\", CompanyName
        /// "X" and no FolderName give "D:\Data\X\SharedSettings.config".
        /// </summary>
        public string FullPath
        {
            get
            {
				if (!IsValid)
					return null;
					
                string fullPath = BaseDirectory;

                if (!string.IsNullOrEmpty(CompanyName))
                    fullPath += CompanyName + "\\";

                if (!string.IsNullOrEmpty(FolderName))
                    fullPath += FolderName + "\\";

                if (!Directory.Exists(fullPath))
                {
                    try
                    {
                        Directory.CreateDirectory(fullPath);
                    }
                    catch (Exception exception)
                    {
                        Obbevik.Error("[" + exception.GetType().Name + "] occured while trying to create directory:\n" + fullPath + "\nMessage: " + exception.Message);
                        return null;
                    }
                }

                return fullPath + FileName + "." + FileExtension;
            }
        }

    }
}
