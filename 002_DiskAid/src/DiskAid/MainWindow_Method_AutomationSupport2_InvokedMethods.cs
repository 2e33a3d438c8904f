/*
 * Declares three private delegate types, one for folder-tree updates and two for image-list
 * upkeep. Unlike the public callback types, only MainWindow can name them.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Web;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;
using System.CodeDom.Compiler;
using Microsoft.Win32;

namespace DiskAid
{
    public partial class MainWindow
    {

        #region METHOD AutomationSupport 2 InvokedMethods

        private delegate void updateItemsInFolderTreeCallBack();
        /// <summary>
        /// Takes a single string argument.
        /// </summary>
        private delegate void addToImageListsCallBack(string ext);
        private delegate void cleanOrCreateImageListsCallBack();

        #endregion

    }
}
