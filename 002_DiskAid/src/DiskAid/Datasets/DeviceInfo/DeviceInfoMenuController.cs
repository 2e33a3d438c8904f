/*
 * Context menu for device info; its constructor only loads the markup-defined items.
 */
using DiskAid.Datasets.BaseClasses;
using System.Windows.Controls;

namespace DiskAid.Datasets.DeviceInfo
{
    public partial class DeviceInfoMenuController : ContextMenuController
    {

        #region Constructor

        public DeviceInfoMenuController()
            : base()
        {
            this.InitializeComponent();
        }

        #endregion

    }
}
