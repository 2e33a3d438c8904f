/*
 * Appends error records to a per-day XML file under the user's application data folder and can
 * upload that file's contents over HTTPS. The constructor defines the error table and fixes the
 * file path from the current date, so an instance kept past midnight keeps writing to the earlier
 * day's file. writeLog reloads the file, adds one row and rewrites it. sendLog wraps the file's
 * rows in an XML envelope and posts it through httpPost after a TCP reachability check.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Data;
using System.Xml;
using System.Text;

// DErrorLogDataSet.cs --- 
// Description: error log data set
// 

namespace NORSANEX
{
    public class ErrorLog : DataSet
    {
        public DataTable errors;
        public string errorsFilePath;

        public ErrorLog()
        {
            string errorsDirPath;

            DataSetName = "PrivaZa";
            errors = Tables.Add("error");
            errors.Columns.Add("id", System.Type.GetType("System.String"));
            errors.Columns.Add("code", System.Type.GetType("System.Int16"));
            errors.Columns.Add("date", System.Type.GetType("System.String"));
            errors.Columns.Add("title", System.Type.GetType("System.String"));
            errors.Columns.Add("user_error_message", System.Type.GetType("System.String"));
            errors.Columns.Add("system_error", System.Type.GetType("System.String"));
            errors.Columns.Add("system_specs", System.Type.GetType("System.String"));

            // The logs folder is created here so writeLog can write without checking for it.
            // CreateDirectory also creates any missing parent folder.
            errorsDirPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\DiskAid\logs";
            if (!Directory.Exists(errorsDirPath))
            {
                Directory.CreateDirectory(errorsDirPath);
            }
            // Day and month are not zero-padded, so day 5 of month 3 gives error_5-3-<year>.xml.
            errorsFilePath = errorsDirPath + "\\error_" + System.DateTime.Now.Day.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Year.ToString() + ".xml";
        }


        public void writeLog(string title, string userErrorMsg, string systemError, string systemSpecs)
        {
            DataRow newrow = null;
            Guid myuuid;

            // Clearing first means rows come only from the file, so repeated calls don't duplicate
            // entries in memory and on disk.
            errors.Clear();
            
            try
            {
                if (File.Exists(errorsFilePath) == true)
                {
                    // IgnoreSchema loads only into the columns already defined. A read failure is
                    // swallowed, and the file is then rewritten with whatever rows were read plus
                    // the new one.
                    this.ReadXml(errorsFilePath, XmlReadMode.IgnoreSchema);
                    this.errors = Tables["error"];
                }
            }
            catch (Exception)
            {
            }

            newrow = errors.NewRow();
            myuuid = Guid.NewGuid();
            newrow["id"] = myuuid.ToString().ToUpper();
            // Every entry gets code 0 and a fresh GUID in upper case as its id.
            newrow["code"] = (short)0;
            // The date text is unpadded, so a time of 9:05:03 is written as 9:5:3.
            newrow["date"] = System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString();
            newrow["title"] = title;
            newrow["user_error_message"] = userErrorMsg;
            newrow["system_error"] = systemError;
            newrow["system_specs"] = systemSpecs;
            errors.Rows.Add(newrow);
            // Rewrites the whole DataSet, whose root element is named after DataSetName; sendLog
            // later looks that element up.
            this.WriteXml(errorsFilePath, XmlWriteMode.IgnoreSchema);
        }
        
        public void sendLog(string productName, string productVersion, string userEMail)
        {
            string xmlData = null;
            XmlDocument xmlDoc = null;
            XmlNode xmlMain = null;
            try
            {
                if (File.Exists(errorsFilePath) == true)
                {
                    // The envelope carries product, version, system and e-mail fields, followed by
                    // the log's rows inside an errors element.
                    xmlData = "";
                    xmlData += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    xmlData += "<PrivaZa>";
                    // product
                    xmlData += "<product>" + productName + "</product>";
                    xmlData += "<version>" + productVersion + "</version>";
                    xmlData += "<sys>win</sys>";
                    xmlData += "<email>" + userEMail + "</email>";
                    xmlData += "<errors>";
                    xmlDoc = new XmlDocument();
                    // A null XmlResolver stops Load from fetching any external DTD or entity that
                    // the file references.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(errorsFilePath);
                    // The root element matches DataSetName, so its InnerXml is the sequence of
                    // error elements from writeLog. If it is missing, xmlMain is null and the
                    // exception that follows is swallowed below.
                    xmlMain = xmlDoc.SelectSingleNode("//PrivaZa");
                    xmlData += xmlMain.InnerXml;
                    xmlData += "</errors>";
                    xmlData += "</PrivaZa>";

                    // The upload runs only if a TCP connection to port 80 on the host succeeds.
                    // The response text is discarded and any failure is swallowed.
                    if (internetConnexionExists() == true)
                    {
                        // The whole envelope is URL-encoded and sent as the single xmlData form
                        // field.
                        httpPost("https://www.privaza.example/privaza/apps-scripts/logs_reports.php", "xmlData=" + WebUtility.UrlEncode(xmlData));
                    }

                }
            }
            catch (Exception)
            {
            }
        }


        public bool internetConnexionExists()
        {
            try
            {
                // Connecting and closing at once is the whole test; a DNS or connection failure
                // returns false.
                TcpClient client = new TcpClient("www.privaza.example", 80);
                client.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string httpPost(string url, string parameters)
        {
            WebRequest req = WebRequest.Create(url);
            req.ContentType = "application/x-www-form-urlencoded";
            req.Method = "POST";
	  
            // turn our request string into a byte stream
            byte[] postBytes = Encoding.Convert(Encoding.Default, Encoding.UTF8, Encoding.ASCII.GetBytes(parameters));
            Stream requestStream = null;
            try
            {
                // ContentLength is set from the converted byte array before the request stream is
                // opened, because the length must be known before any body bytes are written.
                req.ContentLength = postBytes.Length;
                requestStream = req.GetRequestStream();
                // Send the data.
                requestStream.Write(postBytes, 0, postBytes.Length);
            }
            catch (WebException)
            {
            }
            finally
            {
                // Closing the stream completes the request body. A WebException while writing is
                // ignored, and a response is still requested below.
                if (requestStream != null)
                    requestStream.Close();
            }
            try
            {
                // Returns the trimmed response body. It returns null when the response is null or
                // a WebException occurs; other exception types reach the caller, which in sendLog
                // swallows them.
                WebResponse response = req.GetResponse();
                if (response == null)
                {
                    return null;
                }
                StreamReader sr = new StreamReader(response.GetResponseStream());
                return sr.ReadToEnd().Trim();
            }
            catch (WebException)
            {
            }
            return null;
	  
        }



    }
}
// DErrorLogDataSet.cs ends here
