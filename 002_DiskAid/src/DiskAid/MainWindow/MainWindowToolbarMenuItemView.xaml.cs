/*
 * Keeps a toolbar menu item's image in step with the saved view layout. When the item first loads,
 * it shows the icon for the stored storage layout. After that, it listens to the shared
 * application settings and updates the icon whenever the storage or photos layout setting changes.
 */
using DiskAid.Datasets.Storage;
using DiskAid.Properties;
using Externals.Helpers;

using System.ComponentModel;
using System.Windows;


namespace DiskAid.MainWindow
{
	/// <summary>
	/// Interaction logic for MainWindowToolbarMenuItemView.xaml
	/// </summary>
	public partial class MainWindowToolbarMenuItemView : MainWindowToolbarMenuItem
	{
		public MainWindowToolbarMenuItemView ()
		{
			// Behaviors:
			
			Loaded += _OnLoaded;
			
			// Settings.Default is application-wide, so changes made from any view reach this
			// handler.
			Settings.Default.PropertyChanged += _OnSettingsPropertyChanged;
			
			
			InitializeComponent ();
			
			return;
		}
		
		~MainWindowToolbarMenuItemView ()
		{
			Settings.Default.PropertyChanged -= _OnSettingsPropertyChanged;
			
			return;
		}
		
		
		private void _OnLoaded (object sender, RoutedEventArgs e)
		{
			// Runs once; later layout changes come through the settings handler instead.
			Loaded -= _OnLoaded;
			
			
			_SetToolbarIcon ((StorageViewController.ContentLayout)Settings.Default.storageLastSelectedView);
			
			return;
		}
		
		private void _OnSettingsPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// Both settings map to the same storage layout icons, and whichever setting changed
			// last decides the image.
			if (e.PropertyName == "storageLastSelectedView")
			_SetToolbarIcon ((StorageViewController.ContentLayout)Settings.Default.storageLastSelectedView);
			
			else if (e.PropertyName == "photosLastSelectedView")
			_SetToolbarIcon ((StorageViewController.ContentLayout)Settings.Default.photosLastSelectedView);
			
			return;
		}
		
		
		private void _SetToolbarIcon (StorageViewController.ContentLayout layout)
		{
			switch (layout) {
				
				// Stored values that match no layout fall through to the details icon.
				case StorageViewController.ContentLayout.DetailedView:
				default:
				{
					Image = Externals.Helpers.Image.ImageNamed ("ToolbarView-Details");
					
					break;
				}
				
				case StorageViewController.ContentLayout.IconsView:
				{
					Image = Externals.Helpers.Image.ImageNamed ("ToolbarView-Icons");
					
					break;
				}
				
				case StorageViewController.ContentLayout.LargeIconsView:
				{
					Image = Externals.Helpers.Image.ImageNamed ("ToolbarView-LargeIcons");
					
					break;
				}
				
				case StorageViewController.ContentLayout.ListView:
				{
					Image = Externals.Helpers.Image.ImageNamed ("ToolbarView-List");
					
					break;
				}
				
				case StorageViewController.ContentLayout.TilesView:
				{
					Image = Externals.Helpers.Image.ImageNamed ("ToolbarView-Tiles");
					
					break;
				}
				
			}
			
			return;
		}
		
	}
}
