using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using NORSANEX.Data;
using DiskAid.Datasets;
using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Datasets.Calls
{
	/// <summary>
	///	The context menu for a call DataGridListItem
	/// </summary>
	public partial class CallMenuController : ContextMenuController
	{
        /// <summary>
        /// This adds no items in XAML; all menu behavior comes from ContextMenuController.
        /// </summary>
        public CallMenuController()
		{
			this.InitializeComponent();
		}
	}
}
