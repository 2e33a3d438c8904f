/*
 * Puts the device advanced-info window controller inside a custom window container and forwards
 * the Device and info-collection properties to that controller, so callers set them on the window.
 */
namespace DiskAid.Datasets.DeviceInfo
{
	#region

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Controls;
	using CustomWindow;
	using NORSANEX;
	using Externals.UICustom.DialogBox;

	#endregion

	public class DeviceAdvancedInfoWindow : GenericCustomWindowContainer<DeviceAdvancedInfoWindowController>
	{
		public Device Device
		{
			get { return WindowController.Device; }
			set { WindowController.Device = value; }
		}

		public ObservableCollection<KeyValuePair<String, String>> DeviceAdvancedInfoCollection
		{
			get { return WindowController.DeviceAdvancedInfoCollection; }
			set { WindowController.DeviceAdvancedInfoCollection = value; }
		}

		public DeviceAdvancedInfoWindow()
		{
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			Loaded += _DeviceAdvancedInfoWindow_Loaded;
			InitializeComponent();
		}

		/// <summary>
		/// Runs only once: after the first load it turns off resizing and then unsubscribes itself,
		/// so later Loaded events leave AllowResize alone.
		/// </summary>
		private void _DeviceAdvancedInfoWindow_Loaded(object sender, RoutedEventArgs e)
		{
			AllowResize = false;
			Loaded -= _DeviceAdvancedInfoWindow_Loaded;
		}
	}
}
