/*
 * Reads, prompts for and stores the backup-encryption password. getBackupPassword returns the
 * stored setting after passing it through Module1.btx, and returns an empty string when nothing is
 * stored. askForBackupPassword shows the password dialog, can save backupPassword through
 * saveBackupPassword, and then hands it to Module1.bpv. The public backupPassword field is read
 * here but never assigned in this class, so it must be set before askForBackupPassword uses it.
 */
using System;
using System.Windows.Forms;

namespace DiskAid
{
    public class iOSBackupHandler : IDisposable
    {
        public string backupPassword;
        private DAHandler dg;

        public iOSBackupHandler()
        {
            this.dg = DAHandler.getInstance();
        }

        public string getBackupPassword()
        {
            // Null and empty settings both fall through to the empty-string return, so callers
            // never get null.
            if ((this.dg.daSettings.getSetting("backupPassword") != null) && !this.dg.daSettings.getSetting("backupPassword").ToString().Equals(""))
            {
                return Module1.btx(this.dg.daSettings.getSetting("backupPassword").ToString());
            }
            return "";
        }

        public bool askForBackupPassword(bool displayWrongPassText)
        {
            if (displayWrongPassText)
            {
                this.dg.daWin.showPasswordDialog("Wrong password !\nDiskAid now requires access to your device backup, please enter the password you have set in iTunes for backup encryption:");
            }
            else
            {
                this.dg.daWin.showPasswordDialog("DiskAid now requires access to your device backup, please enter the password you have set in iTunes for backup encryption:");
            }
            
            // A response of 1 abandons the request: the controls, the previously selected place
            // node and the "Connected" status are restored, and false tells the caller that no
            // password is available.
            if (this.dg.daWin.dialogResponse == 1)
            {
                this.dg.daWin.setControls(1, "", false);
                this.dg.daWin.selectPlaceNode(this.dg.daWin.previousSelectedPlaceNode);
                this.dg.daWin.setStatus("Connected");
                return false;
            }
            
            // The password is saved only when the remember option was chosen. In either case it
            // goes through Module1.btq to Module1.bpv with the dataset's mdDBP, and the method
            // returns true.
            if (this.dg.daWin.dialogRememberPassword)
            {
                this.saveBackupPassword(this.backupPassword);
            }
            
            Module1.bpv(this.dg.dataset.mdDBP, Module1.btq(this.backupPassword));
            return true;
        }

        private void disposeResources()
        {
        }

        private void saveBackupPassword(string pass)
        {
            // Null or empty input clears the setting to an empty string, so getBackupPassword then
            // returns an empty string rather than a transformed value.
            if ((pass != null) && !pass.Equals(""))
            {
                this.dg.daSettings.setSetting("backupPassword", Module1.btw(pass));
            }
            else
            {
                this.dg.daSettings.setSetting("backupPassword", "");
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.disposeResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
