using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using Externals.Datasets.Storage;
using DiskAid.Datasets.BaseClasses.ToolbarView;
using Debugging = NORSANEX.Debugging;

namespace DiskAid.Datasets.Photos
{
	/// <summary>
	/// View over the synced photo library. The left pane stays visible so its subdirectories can be
	/// browsed.
	/// </summary>
	public class PhotoLibraryViewController : PhotosBaseViewController
	{
		public PhotoLibraryViewController( Device device ) : base( device )
		{
			// We need to create a storage manager
			StorageManager = Externals.Datasets.Storage.StorageManager.StorageManagerForPhotoLibraryOnDevice( device );
			
			// A storage item node instance
			RootItemNode = new StorageItemNode( StorageManager.RootItem );
			
			// Set the tree view items source
			this._StorageTreeView.ItemsSource = RootItemNode.Subdirectories;
		}
		
		protected override void _CreateToolbarView()
		{
			// Same guard as the camera roll view: a repeated call warns and returns without
			// rebuilding.
			if( ToolbarViewController != null )
			{
				Debugging.Obbevik.Warning( "The toolbar view has already been created..." );
				return;
			}
			
			this.ToolbarViewController = new ToolbarViewController();
			
			this.ToolbarViewController.AddButton( "ButtonExport", "ToolbarViewExport", DiskAid.MainWindow.MainWindowController.CopyToComputerCommandName ); // Copy selected item(s) to the computer
			// In this view, add to shortcuts takes the place of delete, so the library toolbar has
			// no delete button.
			this.ToolbarViewController.AddButton( "MainMenuAddToShortcuts", "ToolbarViewShortcut", DiskAid.MainWindow.MainWindowController.AddToShortcutCommandName ); // Add selected item to the shortcuts
			this.ToolbarViewController.AddButton( "MainMenuGetInfo", "ToolbarViewGetInfo", DiskAid.MainWindow.MainWindowController.GetInfoCommandName ); // Get info on selected items
		}
	}
}
