/*
 * Keeps a per-day XML log of application errors under the user's application data folder and can
 * upload it over HTTP. writeLog reloads the day's file into the error table, appends one row and
 * rewrites the file. sendLog wraps the file's error elements in a product envelope and posts it,
 * once a TCP probe confirms the host is reachable. Failures in reading, probing and sending are
 * swallowed, while failures in the constructor and in the final write of writeLog reach the
 * caller.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Xml;

namespace PrivaZa
{
	public class PrivaZaErrorLog : DataSet
	{
        public     DataTable errors;
        public     string    errorsFilePath;

        public PrivaZaErrorLog()
		{
			try
			{
				DataSetName = "PrivaZa";

                errors = this.Tables.Add("error");
                errors.Columns.Add("id",               Type.GetType("System.String"));
                errors.Columns.Add("code",             Type.GetType("System.Int16"));
                errors.Columns.Add("date",             Type.GetType("System.String"));
                errors.Columns.Add("title",            Type.GetType("System.String"));
                errors.Columns.Add("user_error_message", Type.GetType("System.String"));
                errors.Columns.Add("system_error",     Type.GetType("System.String"));
                errors.Columns.Add("system_specs", Type.GetType("System.String"));

                string logFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DiskAid\logs";

                if (!Directory.Exists(logFolderPath))
                {
                    Directory.CreateDirectory(logFolderPath);
                }

                // There is one file per calendar day, with no zero padding: day 5 of month 3 gives
                // error_5-3-<year>.xml, so every writeLog call on that day appends to the same
                // file.
                this.errorsFilePath = logFolderPath + @"\error_" + (DateTime.Now.Day).ToString() + "-" + (DateTime.Now.Month).ToString() + "-" + (DateTime.Now.Year).ToString() + ".xml";

			}
			catch (Exception e)
			{
				this.Dispose(true);
				throw e;
			}
		}

        public void writeLog(string title, string userErrorMsg, string systemError, String systemSpecs)
        {
            DataRow r = null;

            // Clearing first means a missing or unreadable file leaves only the new row, and the
            // write below then replaces whatever was on disk.
            errors.Clear();

            try
            {
                if (File.Exists(errorsFilePath))
                {
                    this.ReadXml(errorsFilePath, System.Data.XmlReadMode.IgnoreSchema);
                    // ReadXml with IgnoreSchema fills the existing tables by name, and the field
                    // is fetched again so it still points at the table named error.
                    errors = this.Tables["error"];
                }
            }
            catch (Exception)
            {
            }
            
            r = errors.NewRow();
            Guid gid = Guid.NewGuid();
            r["id"] = gid.ToString().ToUpper();
            r["code"] = (short)0;
            // Components are unpadded, so 9:05:03 is written as 9:5:3.
            r["date"] = (DateTime.Now.Year).ToString() + "-" + (DateTime.Now.Month).ToString() + "-" + (DateTime.Now.Day).ToString() + " " + (DateTime.Now.Hour).ToString() + ":" + (DateTime.Now.Minute).ToString() + ":" + (DateTime.Now.Second).ToString();
            r["title"] = title;
            r["user_error_message"] = userErrorMsg;
            r["system_error"] = systemError;
            r["system_specs"] = systemSpecs;
            errors.Rows.Add(r);
            this.WriteXml(errorsFilePath, System.Data.XmlWriteMode.IgnoreSchema);
        }

        public void sendLog(string productName, string productVersion, string userEMail)
        {
            string         param = null;
            XmlDocument    xmlErrors = null;
            XmlNode        xmlRoot = null;

            try
            {
                if (File.Exists(errorsFilePath))
                {
                    param = "";

                    param = param + "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    param = param + "<PrivaZa>";
                    // Product, version and email are inserted unescaped, and the body is URL
                    // encoded when it is sent.
                    param = param + "<product>" + productName + "</product>";
                    param = param + "<version>" + productVersion + "</version>";
                    param = param + "<sys>win</sys>";
                    param = param + "<email>" + userEMail + "</email>";
                    param = param + "<errors>";
                    
                    xmlErrors = new XmlDocument();
                    // A null resolver stops the loader from fetching external entities or DTDs
                    // referenced by the file.
                    xmlErrors.XmlResolver = null;
                    xmlErrors.Load(errorsFilePath);
                    // The root element is PrivaZa, the DataSetName, and its inner XML is the list
                    // of error elements that get embedded.
                    xmlRoot = xmlErrors.SelectSingleNode("//PrivaZa");
                    param = param + xmlRoot.InnerXml;

                    param = param + "</errors>";
                    param = param + "</PrivaZa>";

                    // If the host is not reachable, nothing is sent and the file stays in place;
                    // the result of the post is ignored.
                    if (this.internetConnexionExists())
                    {
                        this.httpPost("https://www.vendor-site.example/apps-scripts/logs_reports.php", "xmlData=" + WebUtility.UrlEncode(param));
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
                // The probe only checks that a TCP connection to port 80 opens; any exception,
                // such as a DNS or connection failure, yields false.
                TcpClient client = new TcpClient("www.vendor-site.example", 80);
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
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

            req.ContentType = "application/x-www-form-urlencoded";
            req.Method = "POST";

            //We need to count how many bytes we're sending. Post'ed Faked Forms should be name=value&
            byte[] bytes = Encoding.UTF8.GetBytes(parameters);

            Stream os = null;

            try
            { // send the Post

                // The length is the UTF-8 byte count, not the character count, and must be set
                // before the request stream is opened.
                req.ContentLength = bytes.Length;   //Count bytes to send

                os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);         //Send it
            }
            catch (WebException)
            {
            }
            finally
            { 
                if (os != null) 
                { 
                    os.Close(); 
                }
            }

            try 
            { //get the response

                // A WebException while writing is swallowed, so the response is still requested.
                // The method returns the trimmed body text, or null when the request fails with a
                // WebException.
                WebResponse resp = req.GetResponse();

                if (resp == null) return null;

                StreamReader sr = new StreamReader(resp.GetResponseStream()); 
    
                return sr.ReadToEnd().Trim(); 

            }
            catch (WebException)
            { 
            } 

            return null;
        }
    }
}
