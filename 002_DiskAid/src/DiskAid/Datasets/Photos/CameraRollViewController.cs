using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using Externals.Datasets.Storage;
using DiskAid.Datasets.BaseClasses.ToolbarView;
using Debugging = NORSANEX.Debugging;

namespace DiskAid.Datasets.Photos
{
	/// <summary>
	/// View over the device's camera roll. Unlike the photo library view, it hides the left pane,
	/// so the subdirectory tree is never shown.
	/// </summary>
	public class CameraRollViewController : PhotosBaseViewController
	{
		public CameraRollViewController( iOSDevice device ) : base( device )
		{
			// We need to create a storage manager
			StorageManager = Externals.Datasets.Storage.StorageManager.StorageManagerForCameraRollOnDevice( device );
			
			// A storage item node instance
			RootItemNode = new StorageItemNode( StorageManager.RootItem );
			
			// Set the tree view items source
			this._StorageTreeView.ItemsSource = RootItemNode.Subdirectories;
			
			// Since we don't need to see the list of subdirectories, simply hide the left pane
			this.HideLeftPane();
		}
		
		protected override void _CreateToolbarView()
		{
			// The toolbar is built only once. A second call logs a warning and keeps the existing
			// toolbar, so buttons are never added twice.
			if( ToolbarViewController != null )
			{
				Debugging.Obbevik.Warning( "The toolbar view has already been created..." );
				return;
			}
			
			this.ToolbarViewController = new ToolbarViewController();
			
			// Buttons appear in the order they are added: export, delete, get info. Each one runs
			// the main window command named by its third argument.
			this.ToolbarViewController.AddButton( "ButtonExport", "ToolbarViewExport", DiskAid.MainWindow.MainWindowController.CopyToComputerCommandName ); // Copy selected item(s) to the computer
			this.ToolbarViewController.AddButton( "MainMenuDelete", "ToolbarViewDelete", DiskAid.MainWindow.MainWindowController.DeleteSelectedItemsCommandName ); // Delete selected items from the current storage
			this.ToolbarViewController.AddButton( "MainMenuGetInfo", "ToolbarViewGetInfo", DiskAid.MainWindow.MainWindowController.GetInfoCommandName ); // Get info on selected items
		}
	}
}
