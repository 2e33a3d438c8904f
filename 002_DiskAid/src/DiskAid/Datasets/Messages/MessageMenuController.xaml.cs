/*
 * The constructor only loads the XAML-defined content; everything else the class does comes from
 * ContextMenuController or its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using NORSANEX;
using NORSANEX.Helpers;
using Externals.Helpers;
using Externals.Datasets.BaseClasses;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.Messages;

namespace DiskAid.Datasets.Messages
{
	/// <summary>
	/// Interaction logic for MessageMenuController.xaml
	/// </summary>
	public partial class MessageMenuController : ContextMenuController
	{

		public MessageMenuController()
		{
			this.InitializeComponent();
		}
	}
}
