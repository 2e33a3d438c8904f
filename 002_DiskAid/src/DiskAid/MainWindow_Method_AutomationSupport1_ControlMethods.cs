/*
 * Declares public delegate types whose signatures match window operations: status and clipboard
 * updates, message and password dialogs, loading of list data, progress and status windows, folder
 * and places trees, camera-roll lookup, registration, copy-media dialogs, help and disconnect. A
 * delegate type lets an operation be held as a delegate object, which is the form Control.Invoke
 * and BeginInvoke accept. No type is bound to a method in this code.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Drawing;
using System.Management;
using System.CodeDom.Compiler;
using Microsoft.Win32;

namespace DiskAid
{
    public partial class MainWindow
    {

        #region METHOD AutomationSupport 1 ControlMethods

        public delegate void setStatusCallBack(string text);
        public delegate void copyTextToClipboardCallBack(string text);
        /// <summary>
        /// Returns the DialogResult of the message box. Called through Control.Invoke, the result
        /// comes back as object and must be cast.
        /// </summary>
        public delegate DialogResult showMsgDialogCallBack(string message, string title, MessageBoxButtons buttons,
                                                MessageBoxIcon icon);
        /// <summary>
        /// The load delegates share the trailing sortColumn, sortDirection and dGridSortColumn
        /// parameters. Contacts also take a table name and a flag telling whether the data set
        /// holds contacts.
        /// </summary>
        public delegate void loadContactsCallBack(bool clearSearchFilter, string tableName,
                                                bool isDatasetContact, string sortColumn, string sortDirection,
                                                string dGridSortColumn);
        public delegate void loadContactDetailsCallBack();
        public delegate void loadNoteCallBack();
        public delegate void loadCallsCallBack(bool clearSearchFilter, string sortColumn, string sortDirection,
                                                string dGridSortColumn);
        public delegate void loadVoicemailCallBack(bool clearSearchFilter, string sortColumn, string sortDirection,
                                                string dGridSortColumn);
        public delegate void loadMessagesCallBack(bool clearSearchFilter, string sortColumn, string sortDirection,
                                                string dGridSortColumn);
        public delegate void loadNotesCallBack(bool clearSearchFilter, string sortColumn, string sortDirection,
                                                string dGridSortColumn);
        public delegate void loadVoiceMemosCallBack(bool clearSearchFilter, string sortColumn, string sortDirection,
                                               string dGridSortColumn);
        /// <summary>
        /// The iPod loader takes separate clear flags for the genre, artist and album filters.
        /// These line up with the three media browser filters toggled from the menus.
        /// </summary>
        public delegate void loadIPodItemsCallBack(bool clearSearchFilter, bool clearGenreFilter,
                                                   bool clearArtistFilter, bool clearAlbumFilter,
                                                   string sortColumn, string sortDirection, string dGridSortColumn);

        public delegate void showPasswordDialogCallBack(string message);
        /// <summary>
        /// Opens the status window with a title and status text. The flag controls whether its
        /// cancel button is shown.
        /// </summary>
        public delegate void openStatusWinCallBack(string title, string status, bool cancelButtonVisible);
        public delegate void closeStatusWinCallBack();
        /// <summary>
        /// The progress bar delegates cover a set maximum, an absolute value, a single step, a
        /// marquee mode, start and stop.
        /// </summary>
        public delegate void setProgressBarMaxCallBack(int max);
        public delegate void setProgressBarValueCallBack(int value);
        public delegate void setProgressBarNextStepCallBack();
        public delegate void startProgressBarAsMarqueeCallBack();
        public delegate void startProgressBarCallBack();
        public delegate void stopProgressBarCallBack();
        /// <summary>
        /// Total and free space are passed as ulong, so device sizes above the int and uint ranges
        /// fit.
        /// </summary>
        public delegate void setDeviceMemorySpaceStatusCallBack(ulong total, ulong free);
        /// <summary>
        /// displayStatus is a plain int. Its meaning is defined by the method bound to this
        /// delegate, not here.
        /// </summary>
        public delegate void setControlsCallBack(int displayStatus, string loadingMessage,
                                                bool showDataGridViewContacts);
        public delegate void displayCallBack();

        /// <summary>
        /// Folder and item identifiers in these delegates are doubles, not integers.
        /// </summary>
        public delegate void expandFolderCallBack(double folderID);
        public delegate void buildFolderTreeCallBack();

        public delegate void buildPlacesTreeCallBack();
        public delegate void colapsePlacesTreeCallBack(String selectedParentPlace);
        public delegate void selectPlaceNodeCallBack(TreeNode node);
        public delegate void buildFolderItemsListCallBack(bool clearSearchFilter, double folderID);
        public delegate void selectItemOnListViewItemCallBack(double itemID);
        public delegate void changeItemsViewCallBack(string viewType);
        public delegate void goToCameraRollDrivesFolderCallBack();
        /// <summary>
        /// One of only two delegates here that return a value. It takes the device index, name and
        /// class plus a live WMI enumerator from System.Management, and returns a bool.
        /// </summary>
        public delegate bool findCameraRollMountPointCallBack(int index, string deviceName, string deviceClass,
                                                        ManagementObjectCollection.ManagementObjectEnumerator devicesEnum);
        public delegate void openRegistrationWindowCallBack();
        public delegate void setInterfaceForRegistrationCallBack(bool isRegistered);

        public delegate void openCopyMediaDialogCallBack(int step);
        public delegate void openCopyMediaLogsWindowCallBack();
        public delegate void showHelpCallBack();

        /// <summary>
        /// A single signature for a configurable dialog. It takes the size, local and remote URLs,
        /// title and message, the texts for four buttons, an optional do-not-show-again check box
        /// with its initial state, a default response code and an icon bitmap.
        /// </summary>
        public delegate void showCommonDialogCallBack(int width, int height, string urlLocal, string urlRemote,
                                                    string title, string message, string button1Text,
                                                    string button2Text, string button3Text, string button4Text,
                                                    string doNotShowAgainText, bool doNotShowAgainIsChecked,
                                                    int defaultDialogResponse, Bitmap iconImage);
        public delegate void disconnectDeviceCallBack();


        #endregion

    }
}
