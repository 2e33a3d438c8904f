/*
 * Checks the app's license and update status against a remote script and turns each reply into
 * dialogs and browser pages. sendRequestToServer sends an action, email and key as a query string,
 * loads the XML reply, and copies its nodes into the public serverResponse fields. checkVersion
 * and checkRegistrationOnline read those fields right after each call, and their dialogs go
 * through the shared DAHandler singleton. The constructor starts a registration check straight
 * away with the stored settings. checkTrialMode allows or blocks a paid feature by reading
 * daActivated.
 */
using System;
using System.Web;
using System.Xml;
using System.Windows.Forms;

namespace DiskAid
{
    public partial class ProductCheckerHandler : IDisposable
    {
        /// <summary>
        /// Starts false; checkTrialMode treats false as unlicensed and shows the purchase prompt.
        /// </summary>
        public bool daActivated = false;
        public bool displayMessageUpToDate;
        /// <summary>
        /// Filled only by sendRequestToServer from the latest reply. They are reset to empty at the
        /// start of every request, so after a failed request they hold empty strings and no earlier
        /// values.
        /// </summary>
        public String serverResponseStatus;
        public String serverResponseMessage;
        public String serverResponseRegistrationKey;
        public String serverResponseStorePageURL;
        public String serverResponseMessageScreenURL;
        public String serverResponseLatestVersionDownloadPageURL;
        public String serverResponseWhatsNewPageURL;
        public String serverResponseAvailableVersionDownloadPageURL;
        /// <summary>
        /// Set by checkRegistrationOnline when the server rejects a registration, and used again
        /// for the reset_registration request.
        /// </summary>
        public String registrationEmail;
        public String registrationKey;

        /// <summary>
        /// Shared handler that gives access to settings, the main window's dialogs and their
        /// response constants, error reporting and the app folder.
        /// </summary>
        DAHandler dg;


        public ProductCheckerHandler()
        {
            // Must run first, because the settings read below are reached through this handler.
            dg = DAHandler.getInstance();

            // Empty strings rather than null, so the Equals checks on these fields cannot meet
            // null before the first request.
            serverResponseStatus = "";
            serverResponseMessage = "";
            serverResponseRegistrationKey = "";
            serverResponseStorePageURL = "";
            serverResponseMessageScreenURL = "";
            serverResponseLatestVersionDownloadPageURL = "";
            serverResponseWhatsNewPageURL = "";
            serverResponseAvailableVersionDownloadPageURL = "";

            // A missing registrationKey setting (null) is replaced by an empty key. The
            // activationEmail value has ToString called on it directly.
            Object currentKey = dg.daSettings.getSetting("registrationKey");

            if (currentKey != null) checkRegistration(dg.daSettings.getSetting("activationEmail").ToString(), currentKey.ToString());
            else checkRegistration(dg.daSettings.getSetting("activationEmail").ToString(), "");

        }


        /// <summary>
        /// Returns true when activated. Otherwise it shows a purchase prompt, opens the buy screen
        /// if the first button is chosen, and returns false in both cases. Any exception is
        /// reported, and the method also returns false.
        /// </summary>
        public bool checkTrialMode()
        {
            string mess;
            

            try
            {
                if (daActivated == false)
                {
                    mess = "This feature is not free." + "\n\n" + "To copy data such as Music, Videos, Contacts, Notes, Text Messages (SMS), Voicemails and Voice Memos you need to purchase a license." + "\n\n" + "If you wish to unlock all features click on \"Buy DiskAid\".";
                    // The chosen button is read from dg.daWin.dialogResponse right after this
                    // call; CMD_DIALOG_1 matches the first label, "Buy DiskAid".
                    dg.daWin.showCommonDialog(400, 200, null, null, "DiskAid is not registered",
                   mess, "Buy DiskAid", "Not now", null, null, null, false, dg.hmp.MB_OK_CANCEL, dg.daWin.imgIconInfo48);

                    if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1) openBuyScreen();

                    return false;
                }

                return true;

            }
            catch (Exception e)
            {
                dg.errorOccured("Registration Check", "Sorry, DiskAid can't check if its regisration has been done.", "Check Registration", e.Message + ", StackTrace : " + e.StackTrace, false, true);
                return false;
            }
        }


       /// <summary>
       /// Sends check_for_update with the stored email and key. On "update_available" it offers the
       /// download or what's new pages. For any other status it shows the server message only when
       /// displayMessage is true. A missing connection is thrown on purpose so it reaches the same
       /// catch as other failures.
       /// </summary>
       public void checkVersion(bool displayMessage)
       {
           try 
           {
               if (Module1.checkConnexionToPrivaZa())
               {
                   // sendRequestToServer handles its own errors, so a failed request comes back as
                   // an empty status and falls through to the displayMessage branch.
                   this.sendRequestToServer("check_for_update", dg.daSettings.getSetting("activationEmail").ToString(), dg.daSettings.getSetting("registrationKey").ToString());

                   if (this.serverResponseStatus.Equals("update_available"))
                   {
                       dg.daWin.showCommonDialog(330, 140, null, null, "Check for Update", this.serverResponseMessage, "Download", "What's new ?", "Close", null, null, false, dg.hmp.MB_YES_NO_CANCEL, dg.daWin.imgIconInfo48);

                       if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1)
                       {
                           Module1.openUrlToBrowser(this.serverResponseLatestVersionDownloadPageURL, dg.daWin);
                           // The main window is closed after the download page opens.
                           dg.daWin.Close();
                       }
                       else if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_2)
                       {
                           Module1.openUrlToBrowser(this.serverResponseWhatsNewPageURL, dg.daWin);
                       }
                   }
                   else if (displayMessage)
                   {
                       dg.daWin.showCommonDialog(330, 140, null, null, "Check for Update", this.serverResponseMessage, "OK", null, null, null, null, false, dg.hmp.MB_YES_NO_CANCEL, dg.daWin.imgIconInfo48);
                   }
               }
               else throw new Exception("Connexion to www.vendor.example unavailable !");
           }
           catch (Exception)
           {
               // Background checks (displayMessage false) fail silently. Otherwise the message
               // says whether the internet itself is down or only the server is unreachable.
               if (displayMessage)
               {
                   if (!Module1.checkInternetAvailability()) dg.daWin.showMsgDialog("DiskAid" + " must be connected to the internet to check for updates.\nPlease make sure you have a working Internet Connection and your firewall doesn't block " + "DiskAid" + ".", "Check for Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   else dg.daWin.showMsgDialog("DiskAid" + " cannot connect to PrivaZa, please try again later or contact us at support@vendor.example.", "Check for Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
           }
       }


        /// <summary>
        /// An empty email returns false at once without contacting the server. With no connection,
        /// the given key goes straight to checkRegistration. With a connection, a rejection status
        /// triggers a dialog for that status, and the key the server returns is then checked.
        /// </summary>
        public bool checkRegistrationOnline(bool displayMessages, String email, String key)
        {

            Exception ex = null;

            try
            {
                // A null email throws here; the catch below reports an error, and the method
                // returns false.
                if(email.Equals("")){
                    return false;
                }
                if (Module1.checkConnexionToPrivaZa())
                {
                    this.sendRequestToServer("check_registration", email, key);

                    // Each of these five statuses counts as a rejection. The email and key are
                    // kept so a later reset can resend them.
                    if ((this.serverResponseStatus.Equals("not_registered")) || (this.serverResponseStatus.Equals("invalid_key")) || (this.serverResponseStatus.Equals("expired")) || (this.serverResponseStatus.Equals("no_slot_available")) || (this.serverResponseStatus.Equals("pirate")))
                    {
                        this.registrationEmail = email;
                        this.registrationKey = key;

                        // displayMessages only decides the not_registered and invalid_key dialogs.
                        // The expired, no_slot_available and pirate dialogs below are shown
                        // whatever its value.
                        if (displayMessages && this.serverResponseStatus.Equals("not_registered"))
                        {
                            dg.daWin.showCommonDialog(400, 140, null, null, "DiskAid" + " Registration", this.serverResponseMessage, "Buy DiskAid", "Get help", "OK", null, null, false, dg.hmp.MB_YES_NO_CANCEL, dg.daWin.imgIconError48);

                            if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1)
                            {
                                openBuyScreen();
                            }
                            else if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_2) Module1.openUrlToBrowser("http://www.vendor.example/help/diskaid/user-guides/registration", dg.daWin);
                        }
                        else if (displayMessages && this.serverResponseStatus.Equals("invalid_key"))
                        {
                            dg.daWin.showCommonDialog(400, 140, null, null, "DiskAid" + " Registration", this.serverResponseMessage, "Lost key", "Get help", "OK", null, null, false, dg.hmp.MB_YES_NO_CANCEL, dg.daWin.imgIconError48);

                            if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1) Module1.openUrlToBrowser("http://www.vendor.example/help/lost-key", dg.daWin);
                            else if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_2) Module1.openUrlToBrowser("http://www.vendor.example/help/diskaid/user-guides/registration", dg.daWin);

                        }
                        else if (this.serverResponseStatus.Equals("expired"))
                        {
                            dg.daWin.showCommonDialog(400, 260, null, null, "DiskAid" + " Registration", this.serverResponseMessage, "Download older version", "Buy latest version", "OK", null, null, false, dg.hmp.MB_YES_NO_CANCEL, dg.daWin.imgIconWarning48);

                            if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1) Module1.openUrlToBrowser(this.serverResponseAvailableVersionDownloadPageURL, dg.daWin);
                            else if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_2) Module1.openUrlToBrowser(dg.productChecker.serverResponseStorePageURL, dg.daWin);
                        }
                        else if (this.serverResponseStatus.Equals("no_slot_available"))
                        {
                            dg.daWin.showCommonDialog(400, 300, null, null, "DiskAid" + " Registration", this.serverResponseMessage, "Buy a new license", "Reset All", "OK", null, null, false, dg.hmp.MB_YES_NO_CANCEL, dg.daWin.imgIconWarning48);

                            // The store URL here is also read through dg.productChecker.
                            if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1) Module1.openUrlToBrowser(dg.productChecker.serverResponseStorePageURL, dg.daWin);
                            else if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_2)
                            {
                                dg.daWin.Cursor = Cursors.WaitCursor;
                                // This second request overwrites every response field, including
                                // serverResponseRegistrationKey, which the return below then
                                // passes to checkRegistration.
                                this.sendRequestToServer("reset_registration", registrationEmail, registrationKey);
                                dg.daWin.Cursor = Cursors.Default;
                            }
                        }
                        else if (this.serverResponseStatus.Equals("pirate"))
                        {
                            dg.daWin.showCommonDialog(400, 170, null, null, "DiskAid" + " Registration", this.serverResponseMessage, "Buy DiskAid", "OK", null, null, null, false, dg.hmp.MB_OK_CANCEL, dg.daWin.imgIconWarning48);

                            if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1) openBuyScreen();

                        }
                    }

                    // Passes the key from the server reply, not the one supplied. After a failed
                    // request this is an empty string.
                    return this.checkRegistration(email, this.serverResponseRegistrationKey);
                }
                else return this.checkRegistration(email, key);
            }
            catch (Exception e)
            {
                ex = e;
                dg.errorOccured("DiskAid" + " Registration", "DiskAid" + " couldn't connect to the server to check your registration.", "Registration Check", ex.Message + ", StackTrace : " + ex.StackTrace, true, true);
            }

            return false;

        }


        public void sendRequestToServer(String action, String email, String key)
        {

            XmlDocument xmlDoc = null;

            email = email.ToLower().Trim();
            key = key.ToUpper().Trim();

            // Cleared before the request, so callers never see values from an earlier reply.
            serverResponseStatus = "";
            serverResponseMessage = "";
            serverResponseRegistrationKey = "";
            serverResponseStorePageURL = "";
            serverResponseMessageScreenURL = "";
            serverResponseLatestVersionDownloadPageURL = "";
            serverResponseWhatsNewPageURL = "";
            serverResponseAvailableVersionDownloadPageURL = "";

            
            // Both values are sent as the product_id and version query parameters.
            const int productId = 2;

            double currentVersion = 5.43;

            try
            {
                xmlDoc = new XmlDocument();

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Any DTD in the reply is skipped; with the default setting (Prohibit), the reader
                // would throw.
                readerSettings.DtdProcessing = DtdProcessing.Ignore;

                // Each parameter is URL-encoded. device_serial comes from Module1.getDeviceID,
                // based on the email.
                using (XmlReader reader = XmlReader.Create("http://www.vendor.example/vendor/" + "apps-scripts/product_checker_v2.php?action=" + action + "&product_id=" + HttpUtility.UrlEncode(productId.ToString()) +
                                    "&version=" + HttpUtility.UrlEncode(currentVersion.ToString()) + "&sys=win&sys_version=" + HttpUtility.UrlEncode(Module1.operatingSystemVersion()) +
                                    "&device_serial=" + HttpUtility.UrlEncode(Module1.getDeviceID(email)) + "&email=" + HttpUtility.UrlEncode(email) + "&key=" + HttpUtility.UrlEncode(key), readerSettings))
                {
                    xmlDoc.Load(reader);
                }
                

                // Fields are copied only when the expected root element exists. A missing child
                // node makes SelectSingleNode return null, so InnerText throws and the catch stops
                // the copy part way. For example, status and message may be set while the later
                // URLs stay empty.
                if ((xmlDoc != null) && (xmlDoc.SelectSingleNode("//privaza") != null))
                {
                    this.serverResponseStatus = xmlDoc.SelectSingleNode("//status").InnerText;
                    this.serverResponseMessage = xmlDoc.SelectSingleNode("//message").InnerText;
                    this.serverResponseRegistrationKey = xmlDoc.SelectSingleNode("//registration_key").InnerText;
                    this.serverResponseStorePageURL = xmlDoc.SelectSingleNode("//store_page_url").InnerText;
                    this.serverResponseMessageScreenURL = xmlDoc.SelectSingleNode("//message_screen_url").InnerText;
                    this.serverResponseLatestVersionDownloadPageURL = xmlDoc.SelectSingleNode("//latest_version/download_page_url").InnerText;
                    this.serverResponseWhatsNewPageURL = xmlDoc.SelectSingleNode("//latest_version/whats_new_page_url").InnerText;
                    this.serverResponseAvailableVersionDownloadPageURL = xmlDoc.SelectSingleNode("//available_version/download_page_url").InnerText;
                }

            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Shows the promo page, giving a local html file under the app folder and a remote page to
        /// the dialog. The first two buttons open the same buy page, and the third closes without
        /// action.
        /// </summary>
        public void openBuyScreen()
        {
            dg.daWin.showCommonDialog(640, 469, (dg.appFolder + "\\html\\promo-screen_pc.html"), "http://www.vendor.example/special-pages/diskaid-promo-screen-pc", "Buy DiskAid", null, "Buy DiskAid", "More infos", "Not now", null, null, false, dg.hmp.MB_YES_NO_CANCEL, null);
            if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_1)
            {
                Module1.openUrlToBrowser("http://www.vendor.example/products/diskaid/buy", dg.daWin);
            }
            else if (dg.daWin.dialogResponse == dg.hmp.CMD_DIALOG_2) Module1.openUrlToBrowser("http://www.vendor.example/products/diskaid/buy", dg.daWin);
        }


        /// <summary>
        /// Called by Dispose(true). It has no body, so disposing changes no state.
        /// </summary>
        private void releaseResources()
        {
        }


        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path calls releaseResources; a call with disposing false
            // does nothing.
            if (disposing) { releaseResources(); }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run finalization for this object.
            GC.SuppressFinalize(this);
        }

    }
}
