// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the module's
// functions, the configuration and the localization tables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace NORSANEX.Native
{
    internal static class NORSANEXToolKit
    {
        private static string _Hash(HashAlgorithm algorithm, string text)
        {
            using (algorithm)
                return string.Concat(algorithm.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
        }

        public static string md5(string str) { return _Hash(MD5.Create(), str); }
        public static string sha1(string str) { return _Hash(SHA1.Create(), str); }

        public static ulong itemSize(string path) { return Files.Size(path); }
        public static ulong itemSize(Vector paths) { return (ulong)paths.Items.Sum(p => (decimal)Files.Size((string)p)); }
        public static ulong childrenCount(string path) { return Directory.Exists(path) ? (ulong)Directory.EnumerateFileSystemEntries(path).Count() : 0; }
        public static string bytesToHumanReadable(ulong size) { return NORSANEX.Helpers.FileSize.StringForDataSizeAppleFlavor(size); }
        public static string fileExtension(string path) { return Path.GetExtension(path).TrimStart('.'); }
        public static string pathSeparator() { return Path.DirectorySeparatorChar.ToString(); }

        public static string readFile(string path, Error error = null)
        {
            if (File.Exists(path))
                return File.ReadAllText(path);
            Error.Fill(error, new Error(NORSANEXToolKitPINVOKE.ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), Files.Missing(path)));
            return "";
        }

        public static bool writeFile(string path, string content, ulong length, Error error = null)
        {
            return writeTextFile(path, content.Substring(0, (int)Math.Min(length, (ulong)content.Length)), error);
        }

        public static bool writeTextFile(string path, string content, Error error = null)
        {
            try
            {
                File.WriteAllText(path, content);
                return true;
            }
            catch (Exception e)
            {
                Error.Fill(error, new Error(NORSANEXToolKitPINVOKE.ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), e.Message));
                return false;
            }
        }

        public static bool createDirectories(string path, bool silent = false, Error error = null)
        {
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception e)
            {
                Error.Fill(error, new Error(NORSANEXToolKitPINVOKE.ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), e.Message));
                return false;
            }
        }
    }

    internal class Config : NObject
    {
        private static readonly Config _Instance = new Config();

        public static Config getInstance() { return _Instance; }

        private Config()
        {
            string temp = Path.Combine(Path.GetTempPath(), "DiskAid");
            Set("appRegistered", false);
            Set("tempFolder", temp);
            Set("cacheFolder", Path.Combine(temp, "Cache"));
            Set("prefFolder", Path.Combine(temp, "Preferences"));
            Set("dataExportDelimiter", ",");
            Set("rootPathForiOSApps", true);
            Set("lang", "en");
        }

        public bool rootPathForiOSApps() { return Runtime.To<bool>(Get("rootPathForiOSApps")); }

        public void dataExportDelimiter(char delimiter) { Set("dataExportDelimiter", delimiter.ToString()); }
    }

    /// <summary>
    /// Localized texts, read from tables of "key=value" lines; with no table, no text is found.
    /// </summary>
    internal class LocalizationManager : NObject
    {
        private static readonly LocalizationManager _Instance = new LocalizationManager();
        private readonly Dictionary<string, Dictionary<string, string>> _Tables = new Dictionary<string, Dictionary<string, string>>();

        public static LocalizationManager getInstance() { return _Instance; }

        public bool addTable(string name, string filePath, Error error = null)
        {
            if (!File.Exists(filePath))
            {
                Error.Fill(error, new Error(NORSANEXToolKitPINVOKE.LocalizationManager_ErrorDomain_get(), NORSANEXToolKitPINVOKE.LocalizationTable_ErrorCodeFileNotFound_get(), Files.Missing(filePath)));
                return false;
            }
            var table = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(filePath))
            {
                int equal = line.IndexOf('=');
                if (equal > 0)
                    table[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
            }
            lock (_Tables)
                _Tables[name] = table;
            return true;
        }

        public string utf8ValueForKey(string key, string tableName = null)
        {
            lock (_Tables)
            {
                foreach (var table in _Tables.Where(t => tableName == null || t.Key == tableName))
                {
                    string value;
                    if (table.Value.TryGetValue(key, out value))
                        return value;
                }
            }
            return "";
        }
    }

    /// <summary>
    /// Replaces the tags of a text, written "%name%", by their values.
    /// </summary>
    internal class StringTemplate : NObject
    {
        private readonly Dictionary<string, string> _Variables = new Dictionary<string, string>();

        public static string replaceTag(string input, string key, string value, Error error = null)
        {
            return (input ?? "").Replace("%" + key + "%", value);
        }

        public static string replaceTags(string input, Map variables, Error error = null)
        {
            return variables.Items.Aggregate(input ?? "", (text, pair) => replaceTag(text, (string)pair.Key, (string)pair.Value));
        }

        public void setVariable(string name, string value) { _Variables[name] = value; }
        public void setVariables(Map variables) { foreach (var pair in variables.Items) _Variables[(string)pair.Key] = (string)pair.Value; }
        public string startTag(string name = "") { return "%"; }
        public string endTag(string name = "") { return "%"; }
    }
}
