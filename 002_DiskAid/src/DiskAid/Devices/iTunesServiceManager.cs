/*
 * Connects to a COM device service, keeps one iPod record per device handle, and mounts or
 * releases devices as they come and go. StartiTunesService queues a login on the WPF dispatcher,
 * passing the callback object, then walks the devices already attached. After that, the callback's
 * OnDeviceStateChanged calls RegisterDevice or UnregisterDevice on the single shared instance.
 * Mounting runs on a Task: FAT32 devices are recorded in _iPods, retained if not yet mounted,
 * named, given a cached PNG icon and registered with the device manager, while other formats only
 * raise a warning dialog. StopiTunesService unmounts each recorded device and logs out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.IO;
using System.Drawing.Imaging;
using System.Threading.Tasks;

using IpodServiceLib;
using NORSANEX.Helpers;
using DiskAid.Base;

namespace DiskAid.Devices {
	public class iTunesServiceCallBack : IItunesServiceCallback {
		public iTunesServiceCallBack() {
		}

		/// <summary>
		/// Only the connected and disconnected states act; any other status is ignored.
		/// </summary>
		public void OnDeviceStateChanged(int hDevice, EItunesDeviceClass deviceClass, _EDeviceStatus deviceStatus) {
			switch (deviceStatus) {
				case _EDeviceStatus.kDeviceStatusConnected: {
						iTunesServiceManager.GetInstance().RegisterDevice(hDevice);
						break;
					}
				case _EDeviceStatus.kDeviceStatusDisconnected: {
						iTunesServiceManager.GetInstance().UnregisterDevice(hDevice);
						break;
					}
			}
		}

		public void OnRequestClientCookie(out uint pdwCookie) {
			// Always hands back 0 as the client cookie.
			pdwCookie = (uint)0;
		}
	}

	public class iTunesServiceManager {
		private ItunesDevices _iTunesDevices;
		private ItunesService _iTunesService;
		private iTunesServiceCallBack _iTunesServiceCB;
		/// <summary>
		/// Cookie returned by Login; GetItunesDevices and Logout both need it.
		/// </summary>
		private uint _iTunesCookie;
		/// <summary>
		/// Maps device handle to its record. An entry is added before the serial and drive letter
		/// are read, so a device stays listed even if those steps fail.
		/// </summary>
		private Dictionary<int, iPod> _iPods = new Dictionary<int, iPod>();

		private static iTunesServiceManager _Instance;
		private static int _AppID = 4;
		private static string _AppName = "iTunes";


		[System.STAThreadAttribute()]
		private void _MountDeviceASync(int pDeviceHandle) {
			// The mount runs on a thread-pool task, so RegisterDevice returns before the device
			// record exists.
			Task task = new Task(() => _MountDevice(pDeviceHandle));
			task.Start();
		}

		[System.STAThreadAttribute()]
		private void _MountDevice(int pDeviceHandle) {
			if (_iTunesDevices == null) {
				return;
			}
			// A handle already in _iPods is skipped, so a device that is both found at startup and
			// reported by a connect event is not set up twice once its record exists.
			if (_iPods.ContainsKey(pDeviceHandle) == true) {
				return;
			}

			iPod pod;
			string serialNumber;
			string driveLetter;

			EFormatState formatState = _iTunesDevices.GetDriveFormat(pDeviceHandle);
			switch (formatState) {
				case EFormatState.kFormatFat32:
				case EFormatState.kFormatFat32NoFirmware:
					pod = new iPod(pDeviceHandle);
					_iPods.Add(pDeviceHandle, pod);
					// IsAlreadyMounted records whether this code retained the device itself;
					// _UnMountDevice only unmounts and releases devices it retained.
					if (_iTunesDevices.IsMounted(pDeviceHandle) == false) {
						pod.IsAlreadyMounted = false;
						_iTunesDevices.RetainDevice(pDeviceHandle);
					} else {
						pod.IsAlreadyMounted = true;
					}
					try {
						_iTunesDevices.GetSerialNumber(pDeviceHandle, out serialNumber);
						pod.SerialNumber = serialNumber;
						_iTunesDevices.GetDriveLetter(pDeviceHandle, out driveLetter);
						if (driveLetter != null) {
							// A drive letter "E" becomes the mount point "E:\".
							pod.MountPoint = driveLetter + @":\";
							// A per-serial folder under the configured temp folder holds the
							// exported volume icon.
							string tmpFolder = System.IO.Path.Combine(ToolKitConfig.Instance.TempFolder, serialNumber);
							if (!System.IO.Directory.Exists(tmpFolder)) {
								System.IO.Directory.CreateDirectory(tmpFolder);
							}
							System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(pod.MountPoint);
							if (driveInfo != null) {
								pod.Name = driveInfo.VolumeLabel;
								string iconPath = System.IO.Path.Combine(tmpFolder, ".VolumeIcon.png");
								// The PNG is written only once per serial. Reading pod.Icon here
								// triggers the registry and shell icon lookup.
								if (!System.IO.File.Exists(iconPath) && pod.Icon != null) {
									System.Drawing.Image iconImg = pod.Icon.ToBitmap();
									using (FileStream iconStream = new FileStream(iconPath, FileMode.Create)) {
										iconImg.Save(iconStream, ImageFormat.Png);
									}
								}
								// Registration happens only after the drive letter and volume
								// label are read. Any exception in this block is swallowed,
								// leaving the pod in _iPods but unregistered.
								NORSANEX.DeviceManager.getInstance().registeriPodDevice(pod.SerialNumber, pod.Name, pod.MountPoint);
							}
						}
					} catch {
					}
					break;
				default:
					// Any other format gets no record in _iPods. In the dialog, the first button
					// (index 0) opens a download page and the second only closes it.
					List<Externals.UICustom.DialogBox.DialogButton> buttons = new List<Externals.UICustom.DialogBox.DialogButton> {
						new Externals.UICustom.DialogBox.DialogButton(L10N.Localize("ButtonDownload"), Externals.UICustom.DialogBox.DialogButton.Behavior.Normal, 0),
						new Externals.UICustom.DialogBox.DialogButton(L10N.Localize("ButtonOK"), Externals.UICustom.DialogBox.DialogButton.Behavior.Default, 1),
					};
					Nullable<int> resultIndex = Externals.UICustom.DialogBox.DialogBoxWindow.ShowDialogBoxWithCustomButtons(L10N.Localize("DialogBoxiPodIsMacFormattedTitle"), L10N.Localize("DialogBoxiPodIsMacFormattedMessage"), Externals.UICustom.DialogBox.DialogKind.Warning, buttons, null);
					if (resultIndex != null && resultIndex == 0) {
						NORSANEX.CSharp.Windows.Application.OpenLink("http://www.mediafour.com/products/macdrive");
					}
					break;
			}
		}

		[System.STAThreadAttribute()]
		private void _UnMountDeviceASync(int pDeviceHandle) {
			Task task = new Task(() => _UnMountDevice(pDeviceHandle));
			task.Start();
		}

		[System.STAThreadAttribute()]
		private void _UnMountDevice(int pDeviceHandle) {
			if (_iTunesDevices == null) {
				return;
			}
			if (_iPods.ContainsKey(pDeviceHandle) == false) {
				return;
			}
			iPod pod = _iPods[pDeviceHandle];
			// The device manager is told first, so it drops the device even when this code leaves
			// the device mounted.
			NORSANEX.DeviceManager.getInstance().unregisteriPodDevice(pod.SerialNumber);
			if (pod.IsAlreadyMounted == false && _iTunesDevices.IsMounted(pod.Handle)) {
				// Both calls are asynchronous and are not awaited here.
				_iTunesDevices.UnmountAsync(pod.Handle);
				_iTunesDevices.ReleaseDeviceAsync(pod.Handle);
			}
		}

		public static iTunesServiceManager GetInstance() {
			// Created on first call. The constructor is private, so this is the only way to get an
			// instance.
			if (_Instance == null) {
				_Instance = new iTunesServiceManager();
			}
			return _Instance;
		}

		private iTunesServiceManager() {
            try
            {
                // The callback is created only when the check succeeds. A null callback later
                // makes _StartiTunesService return before contacting the service.
                if (Externals.Helpers.iTunes.Instance.IsInstalled() == true)
                {
                    _iTunesServiceCB = new iTunesServiceCallBack();
                }
                else
                {
                    _iTunesServiceCB = null;
                }
            }
            catch
            {
                _iTunesServiceCB = null;
            }
		}

		public void StopiTunesService() {
			if (Externals.Helpers.iTunes.Instance.IsInstalled() == true) {
				// Work is queued with BeginInvoke on the application dispatcher, so this returns
				// at once and needs Application.Current to exist.
				Application.Current.Dispatcher.BeginInvoke((Action)_StopiTunesService);
			}
		}

		private void _StopiTunesService() {
			if (_iTunesService == null) {
				return;
			}
			// Each unmount is queued on its own task, so Logout below can run before they finish;
			// records stay in _iPods.
			foreach (KeyValuePair<int, iPod> pod in _iPods) {
				_UnMountDeviceASync(pod.Key);
			}
			_iTunesService.Logout(_iTunesCookie);
		}

		public void StartiTunesService() {
			if (Externals.Helpers.iTunes.Instance.IsInstalled() == true) {
				Application.Current.Dispatcher.BeginInvoke((Action)_StartiTunesService);
			}
		}

		private void _StartiTunesService() {
			try
			{
				if (_iTunesServiceCB == null)
				{
					return;
				}
				// The service object is created from its class ID; if the cast yields null, no
				// login is attempted.
				_iTunesService = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("063D34A4-BF84-4B8D-B699-E8CA06504DDE"))) as ItunesService;
                if (_iTunesService == null)
				{
                    return;
				}
				// Login must come first, because GetItunesDevices needs the cookie it returns.
				_iTunesService.Login(_AppID, _AppName, _iTunesServiceCB, out _iTunesCookie);
				_iTunesService.GetItunesDevices(_iTunesCookie, out _iTunesDevices);
				int pDeviceHandle;
				_iTunesDevices.FindFirstDevice(out pDeviceHandle);
				// A handle of zero or less ends the walk over devices attached before login; each
				// handle found is mounted asynchronously.
				while (pDeviceHandle > 0) {
					RegisterDevice(pDeviceHandle);
					_iTunesDevices.FindNextDevice(out pDeviceHandle);
				}
			}
			catch {
			}
		}

		public void RegisterDevice(int pDeviceHandle) {
			_MountDeviceASync(pDeviceHandle);
		}

		public void UnregisterDevice(int pDeviceHandle) {
			// Unmount runs synchronously here, before the record is removed, because
			// _UnMountDevice looks the device up in _iPods.
			_UnMountDevice(pDeviceHandle);
			_iPods.Remove(pDeviceHandle);
		}
	}
}
