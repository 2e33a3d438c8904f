/*
 * Holds a device and a list of key/value info pairs for display, and lets the user export that
 * device's info to a text or CSV file.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using DiskAid.Datasets.BaseClasses;
using Externals.UICustom.DialogBox;

#endregion

namespace DiskAid.Datasets.DeviceInfo
{
	public partial class DeviceAdvancedInfoWindowController : Window
	{
		#region Properties

		public Device Device { get; set; }

		ObservableCollection<KeyValuePair<String, String>> _DeviceAdvancedInfoCollection;

		public ObservableCollection<KeyValuePair<string, string>> DeviceAdvancedInfoCollection
		{
			get { return _DeviceAdvancedInfoCollection; }
			set {
				// Setting copies the items into the one existing collection instead of replacing
				// it; a null value leaves it empty, and only a non-null value binds it to the list
				// view.
				_DeviceAdvancedInfoCollection.Clear();
				if (value == null) return;
				foreach (var item in value) _DeviceAdvancedInfoCollection.Add(item);
				this._AdvancedInfoListView.ItemsSource = _DeviceAdvancedInfoCollection;
			}
		}

		#endregion



		public DeviceAdvancedInfoWindowController()
		{
			// Must exist before the setter is used, since the setter clears it with no null check.
			_DeviceAdvancedInfoCollection = new ObservableCollection<KeyValuePair<string, string>>();
			InitializeComponent();
		}

		//Events Handling

		private void _ExportDeviceInfos_Button_Click(object sender, RoutedEventArgs e)
		{
			// Export needs an iOSDevice; any other device, or a cancelled save dialog, ends the
			// handler silently.
			var iOSDevice = this.Device as iOSDevice;
			if (iOSDevice == null) return;

			var path = DialogBoxWindow.ShowSaveDialog(null, iOSDevice.name(), ".txt", "Text Files(*.txt)|*.txt|Comma Delimited(*.csv)|*.csv", null);
			if (path == null) return;

			iOSDevice.exportDeviceInfos(path);
		}
	}
}
