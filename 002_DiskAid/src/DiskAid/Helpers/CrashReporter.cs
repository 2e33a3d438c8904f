/*
 * Collects unhandled exceptions and later sends them as crash reports. The exception handlers
 * write the exception chain and the current ApplicationContext to Exception.txt under the user's
 * application data folder, and show one alert per run. On the next start the singleton's
 * constructor loads that file into _CrashData and deletes it, so HasCrashReport can offer the
 * report. SendCrashReport then wraps the data, system details and the user's comment in XML, posts
 * it, and clears the data whether or not posting worked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;

using NORSANEX;

namespace DiskAid.Helpers
{
    public class CrashReporter : Singleton<CrashReporter>
    {
        private const string ReportURL = "https://reports.example/apps-scripts/logs_reports.php";

        public string ApplicationContext { get; set; }

        protected string _CrashReportPath = null;
        protected string _CrashData = null;

        private bool _Disposed = false;
        /// <summary>
        /// Only marks the instance as disposed; no resources are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._Disposed)
            {
                this._Disposed = true;
            }
        }

        /// <summary>
        /// Set once the first alert appears, so later exceptions in the same run are saved but not
        /// shown again.
        /// </summary>
        private bool _AlertWasShown = false;

        public bool HasCrashReport()
        {
            // Both null and empty count as no report.
            return ((this._CrashData != null) && (this._CrashData.Length > 0));
        }

        /// <summary>
        /// Names of Win32_OperatingSystem properties that _GetSystemInfo copies into the report;
        /// all other properties are dropped.
        /// </summary>
        protected string[] _SystemInfoKeys = new string[]
        {
            "BuildNumber",
            "BuildType",
            "Caption",
            "CodeSet",
            "CountryCode",
            "CSName",
            "CurrentTimeZone",
            "FreePhysicalMemory",
            "FreeVirtualMemory",
            "LocalDateTime",
            "Locale",
            "Manufacturer",
            "MaxNumberOfProcesses",
            "MaxProcessMemorySize",
            "OSArchitecture",
            "OSLanguage",
            "OSProductSuite",
            "OSType",
            "PortableOperatingSystem",
            "ServicePackMajorVersion",
            "ServicePackMinorVersion",
            "TotalVirtualMemorySize",
            "TotalVisibleMemorySize",
            "Version"
        };

        protected CrashReporter()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appData = System.IO.Path.Combine(appData, "DiskAid");
            this._CrashReportPath = System.IO.Path.Combine(appData, "Exception.txt");

            try
            {
                // The file is deleted right after reading, so a saved report lasts only one start:
                // if it is not sent in this run, it is gone. Read or delete errors are ignored,
                // leaving _CrashData null or holding whatever was read.
                if (File.Exists(this._CrashReportPath))
                {
                    this._CrashData = File.ReadAllText(this._CrashReportPath);
                    File.Delete(this._CrashReportPath);
                }
            }
            catch {}
        }

        public void SendCrashReport(string comment)
        {
            try
            {
                // Most fields are fixed values. The id is a fresh GUID per send, and the date uses
                // local time in day.month.year order.
                string xml = "";
                var product = @"DiskAid";
                var version = NORSANEX.CSharp.Windows.Application.ApplicationVersionString();
                var sys = "win";
                var email = Properties.Settings.Default.regEmail;
                var id = Guid.NewGuid().ToString();
                var date = System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                var code = "0";
                var title = "Uncaught exception";
                var specs = "";
                // Requires a loaded report (see HasCrashReport). With none, Replace throws and the
                // catch ends the send without posting.
                var sysError = this._CrashData.Replace("<", "&lt;").Replace(">", "&gt;");
                sysError += "\n";
                sysError += this._GetSystemInfo();
                xml += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
                xml += "<PrivaZa>\n";
                xml += "    <product><![CDATA[" + product + "]]></product>\n";
                xml += "    <version><![CDATA[" + version + "]]></version>\n";
                xml += "    <sys><![CDATA[" + sys + "]]></sys>\n";
                xml += "    <email><![CDATA[" + email + "]]></email>\n";
                xml += "    <errors>\n";
                xml += "        <error>\n";
                xml += "            <user_error_message><![CDATA[" + comment + "]]></user_error_message>\n";
                xml += "            <id><![CDATA[" + id + "]]></id>\n";
                xml += "            <code><![CDATA[" + code + "]]></code>\n";
                xml += "            <title><![CDATA[" + title + "]]></title>\n";
                xml += "            <date><![CDATA[" + date + "]]></date>\n";
                xml += "            <system_error>\n";
                // The system error block holds the crash text followed by the filtered system
                // info.
                xml += "                <![CDATA[";
                xml += sysError;
                xml += "                ]]>";
                xml += "            </system_error>\n";
                xml += "            <system_specs><![CDATA[" + specs + "]]></system_specs>\n";
                xml += "        </error>\n";
                xml += "    </errors>\n";
                xml += "</PrivaZa>";
                ASCIIEncoding encoding = new ASCIIEncoding();
                HttpWebRequest http = WebRequest.Create(CrashReporter.ReportURL) as HttpWebRequest;
                if (http != null)
                {
                    // The whole XML document is sent as one form field. EscapeDataString output is
                    // ASCII only, so encoding the body as ASCII loses nothing.
                    string postData = "xmlData=" + Uri.EscapeDataString(xml);
                    http.Method = "POST";
                    http.ContentType = "application/x-www-form-urlencoded";
                    byte[] data = encoding.GetBytes(postData);
                    using(var stream = http.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    HttpWebResponse response = http.GetResponse() as HttpWebResponse;
                    // The response body is read and discarded; only completing the request
                    // matters.
                    if (response != null) using(var reader = new StreamReader(response.GetResponseStream())) reader.ReadToEnd();
                }
            }
            catch {}

            // Reached after success or after any swallowed failure, so each loaded report is
            // attempted at most once.
            this._CrashData = null;
        }

        /// <summary>
        /// Both handlers save first and then alert, so the report is on disk even if the alert
        /// cannot be shown. Any failure inside is swallowed, so the handler itself never throws.
        /// </summary>
        public void HandleDispatcherException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                this._SaveExceptionInfos(e.Exception);
                this._ShowExceptionAlert(e.Exception);
            }
            catch {}
        }
        public void HandleException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // If ExceptionObject is not an Exception, the cast yields null. Saving then throws
                // into the catch and nothing is written.
                this._SaveExceptionInfos(e.ExceptionObject as Exception);
                this._ShowExceptionAlert(e.ExceptionObject as Exception);
            }
            catch {}
        }

        protected void _ShowExceptionAlert(Exception e)
        {
            if ((e == null) || this._AlertWasShown) return;
            string message = e.Message;
            Exception innerException = e.InnerException;
            // Keeps the deepest non-empty inner message. Example: outer "Load failed", inner "",
            // innermost "Access denied" gives "Access denied". If every inner message is empty,
            // the outer one stays.
            while (innerException != null)
            {
                message = innerException.Message != null && innerException.Message.Length > 0 ? innerException.Message : message;
                innerException = innerException.InnerException;
            }
            // When there is no message text, nothing is shown and the flag stays false, so a later
            // exception can still raise the alert.
            if ((message == null) || (message.Length == 0))
                return;
            this._AlertWasShown = true;
            System.Windows.MessageBox.Show("An error occured. DiskAid will most certainly stop working.\nIf this error persists, please report the error on http://support.example\n\nDetails:\n" + message, "DiskAid - Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
        }

        protected void _SaveExceptionInfos(Exception e)
        {
            string str = "APPLICATION CONTEXT\n";
            str += "-------------------\n";
            str += "\n";
            str += this.ApplicationContext + "\n";
            str += "\n";
            str += this._GetExceptionInfo(e);
            // Overwrites any earlier report, so only the last exception is kept. The folder may
            // not exist yet on a first run.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(this._CrashReportPath));
            File.WriteAllText(this._CrashReportPath, str);
        }
        /// <summary>
        /// Writes the message, source, help link, stack trace and Data entries, then recurses into
        /// the inner exception. The text therefore lists the whole chain from outermost to
        /// innermost.
        /// </summary>
        protected string _GetExceptionInfo(Exception e)
        {
            string str;
            var innerException = e.InnerException;
            var data = e.Data;
            str = "EXCEPTION\n";
            str += "---------\n";
            str += "\n";
            str += "Message:   " + e.Message + "\n";
            str += "Source:    " + e.Source + "\n";
			str += "Help Link: " + e.HelpLink + "\n";
            str += "\n";
            str += "Stack trace:\n";
            str += "\n";
            str += e.StackTrace;
            str += "\n";
            str += "\n";
            str += "Data:\n";
            str += "\n";
            if (data != null)
                foreach (var key in data.Keys)
                {
                    try
                    {
                        var value = data[key];
                        // Entries with a null key or value are skipped. An entry that throws while
                        // being read or converted is also skipped, and the loop continues with the
                        // rest.
                        if ((key != null) && (value != null))
                            str += key.ToString() + ": " + value.ToString() + "\n";
                    }
                    catch {}
                }
            if (innerException != null)
            {
                str += "\n";
                str += this._GetExceptionInfo(innerException);
            }
            return str;
        }
        protected string _GetSystemInfo()
        {
            string str = "SYSTEM INFO\n";
            str += "----------\n";
            str += "\n";
            try
            {
                // Queries WMI for the operating system. If the query fails, only the header is
                // returned.
                var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                var collection = searcher.Get();
                foreach (var mObject in collection)
                {
                    foreach (var prop in mObject.Properties)
                    {
                        try
                        {
                            var data = prop as System.Management.PropertyData;
                            if ((data != null) && (data.Name != null) && (data.Value != null))
                            {
                                if (!this._SystemInfoKeys.Contains(data.Name))
                                    continue;
                                str += data.Name.ToString() + ": " + data.Value.ToString() + "\n";
                            }
                        }
                        catch {}
                    }
                }
            }
            catch {}
            return str;
        }
    }
}
