/*
 * Device-info toolbar menu that exposes its auto-backup item to callers.
 */
using System.Windows;
using System.Windows.Controls;

namespace DiskAid.Datasets.DeviceInfo
{
    public partial class DeviceInfoToolbarViewMenuMore : Menu
    {

		public DeviceInfoToolbarViewMenuMore()
        {
            InitializeComponent();
        }

		public MenuItem AutoBackupMenuItem { get { return this._AutoBackupMenuItem; } }

        /// <summary>
        /// Unchecks the item right after it is checked, so it never stays checked.
        /// </summary>
        private void _OnChangeBackupPasswordItemChecked(object sender, RoutedEventArgs e)
        {
            this._ChangeBackupPasswordItem.IsChecked = false;
        }

	}
}
