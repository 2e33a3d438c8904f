/*
 * Describes one connected device by handle, serial number, volume name and mount point, and works
 * out a display icon for it on first request. The Icon getter scans the USB device registry for an
 * instance key whose name starts with the serial number, reads its "Icons" value, and extracts
 * that icon resource from a driver DLL at the largest size available. If no registry entry yields
 * an icon, it falls back to the shell icon of the mount point. A found icon is cached in _Icon,
 * but a null result is not cached, so the search runs again on the next read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;

using NORSANEX.Helpers;

namespace DiskAid.Devices {
	public class iPod {
		public string SerialNumber { get; set; }
		public string Name { get; set; }
		public string MountPoint { get; set; }
		public bool IsAlreadyMounted { get; set; }
		public int Handle { get; set; }

		/// <summary>
		/// Holds the icon once a lookup has produced one; stays null until then.
		/// </summary>
		private Icon _Icon;

		public iPod(int handle)
		{
			Handle = handle;
		}

		public Icon Icon {
			get {
				if (_Icon != null) {
					return _Icon;
				}
				// Without a serial number nothing can be matched in the registry, so even a device
				// with a mount point gets no icon here.
				if (SerialNumber == null || SerialNumber.Length == 0) {
					return null;
				}

				// FAT32 iPods
				using (RegistryKey usbKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\")) {
					if (usbKey != null) {
						string[] usbKeyNames = usbKey.GetSubKeyNames();
						foreach (string usbKeyName in usbKeyNames) {
							using (RegistryKey key = usbKey.OpenSubKey(usbKeyName)) {
								if (key != null) {
									foreach (string keyName in key.GetSubKeyNames()) {
										// Prefix match: any instance key whose name begins with
										// the serial number is accepted, so several keys may
										// match, and each is tried until one yields an icon.
										if (keyName.StartsWith(SerialNumber)) {
											using (RegistryKey deviceParametersKey = key.OpenSubKey(keyName + @"\Device Parameters")) {
												if (deviceParametersKey != null) {
													string[] iconsValue;
													try {
														iconsValue = deviceParametersKey.GetValue("Icons") as string[];
													}
													catch {
														continue;
													}
													// A value that is missing, not a string array or
													// empty skips this key and moves on to the next
													// candidate.
													if (iconsValue == null || iconsValue.Length == 0) {
														continue;
													}
													string iconsValueInString = iconsValue[0];
													if (iconsValueInString == null || iconsValueInString.Length == 0) {
														continue;
													}

													try {
														// The first entry is read as text, number: for
														// "abc,12" the part after the first comma, "12",
														// becomes the icon ID. With no comma IndexOf returns
														// -1, so the next Substring(0, -1) throws and the
														// catch moves on to the next key.
														string iconID = iconsValueInString.Substring(iconsValueInString.IndexOf(",") + 1);
														iconsValueInString = iconsValueInString.Substring(0, iconsValueInString.IndexOf(","));
														int iconIntID = Convert.ToInt32(iconID);

														Icon bestIcon = null;
														string filePath = @"C:\Program Files\Common Files\Apple\Mobile Device Support\Drivers\usbaaplrc.dll";
														List<Icon> icons;
														// Sizes are tried from 256 down to 16 pixels,
														// stopping at the first size that returns any icons.
														icons = IconExtension.ExtractFromDLL(filePath, iconIntID, 100, 256, 256);
														if (icons == null || icons.Count == 0) {
															icons = IconExtension.ExtractFromDLL(filePath, iconIntID, 100, 128, 128);
														}
														if (icons == null || icons.Count == 0) {
															icons = IconExtension.ExtractFromDLL(filePath, iconIntID, 100, 64, 64);
														}
														if (icons == null || icons.Count == 0) {
															icons = IconExtension.ExtractFromDLL(filePath, iconIntID, 100, 32, 32);
														}
														if (icons == null || icons.Count == 0) {
															icons = IconExtension.ExtractFromDLL(filePath, iconIntID, 100, 16, 16);
														}
														if (icons != null && icons.Count > 0) {
															// Keeps the tallest candidate; on equal heights the
															// earlier one stays, because only a strictly taller
															// icon replaces it.
															foreach (Icon iconCandidates in icons)
															{
																if (bestIcon != null && iconCandidates.Size.Height <= bestIcon.Size.Height)
																{
																	continue;
																}
																bestIcon = iconCandidates;
															}
														}
														if (bestIcon != null) {
															_Icon = bestIcon;
															return _Icon;
														}
													}
													catch {
														continue;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Macfiled Devices
				if (MountPoint != null && MountPoint.Length > 0)
				{
					// Reached only when the registry scan found no icon; whatever the shell helper
					// returns for the drive root is cached and returned.
					_Icon = NORSANEX.Helpers.FileSystemUtils.IconForPath(MountPoint, NORSANEX.Helpers.FileSystemUtils.ShellIconSize.Large, NORSANEX.Interop.Shell32.SHGFI_ICON);
					return _Icon;
				}
				return null;
			}
		}
	}
}
