/*
 * Code-behind for a context menu controller that adds no logic of its own beyond loading its XAML
 * in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DiskAid.Datasets.BaseClasses;

namespace DiskAid.MainWindow
{
	/// <summary>
	/// Interaction logic for ViewMenuController.xaml
	/// </summary>
	public partial class MainWindowToolbarViewMenuController : ContextMenuController
	{
		public MainWindowToolbarViewMenuController( ) : base( )
		{
			this.InitializeComponent( );
		}
	}
}
