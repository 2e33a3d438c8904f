/*
 * Code-behind for a toolbar item: the constructor loads its XAML, and the Button override hands
 * the button named _Button in that markup to the base ToolbarItem.
 */
using System.Windows;
using System.Windows.Controls;

using NORSANEX;

using NORSANEX.UICustom;

namespace DiskAid.MainWindow
{
	/// <summary>
	/// Interaction logic for MainWindowToolbarItem.xaml
	/// </summary>
	public partial class MainWindowToolbarItem : NORSANEX.UICustom.ToolbarItem
	{
		public MainWindowToolbarItem( ) : base( )
		{
			this.InitializeComponent( );
		}

		public override Button Button {
			get {
				return this._Button;
			}
		}
	}
}
