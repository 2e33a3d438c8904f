/*
 * Logs device and operation notifications for debugging. The constructor builds one
 * GenericObserver, kept in a field, from a callback plus the nine notification names it listens
 * for. The callback sorts each notification by name. For device notifications it prints the
 * details of the device found under the device info key. For operation notifications it prints
 * every info pair.
 */
using NORSANEX;
using System.Collections.Generic;
using NORSANEX.Debugging;
using NORSANEX.Notifications;

namespace DiskAid.Test.Dorbetra {
// Notification observer
class DeviceListener {
	protected GenericObserver _Observer;

	public DeviceListener() {
		// The names after the callback are the subscribed notifications, and the callback's two if
		// chains test those same nine names, split into device and operation groups.
		_Observer = new GenericObserver(notification =>
										{
											var infos = notification.infos();
											Debug.Dorbetra.WriteLine("C# notification received: " + notification.name() + " - " + infos + " (" + infos.Count + ")");
											if (notification.name() == DeviceManager.NotificationDeviceAvailable
												|| notification.name() == DeviceManager.NotificationDeviceConnectionFailed
												|| notification.name() == DeviceManager.NotificationDeviceRemoved
												|| notification.name() == DeviceManager.NotificationDeviceStatusChanged)
											{
												iOSDevice device = null;
												Debug.Dorbetra.WriteLine("Device notification: ");
												// Scans the info pairs for the device key. Only the
												// first match is converted and logged, and then the
												// loop stops. If no pair has that key, device stays
												// null and no details are printed.
												foreach (KeyValuePair<string, BasicObject> pair in infos) {
													if (pair.Key == DeviceManager.NotificationInfoKeyDevice) {
														device = pair.Value.convertToType<iOSDevice>();
														Debug.Dorbetra.WriteLine("    Name:        " + device.name());
														Debug.Dorbetra.WriteLine("    UDID:        " + device.udid());
														Debug.Dorbetra.WriteLine("    Type:        " + device.type());
														Debug.Dorbetra.WriteLine("    Color:       " + device.deviceColor());
														Debug.Dorbetra.WriteLine("    Status:      " + device.status());
														Debug.Dorbetra.WriteLine("    Interface:   " + device.interfaceType());
														// The raw element set and feature set values are
														// cast to the Device enums so the log shows them as
														// enum values.
														Debug.Dorbetra.WriteLine("    Element set: " + (Device.ElementSet)device.elementSet());
														Debug.Dorbetra.WriteLine("    Feature set: " + (Device.FeatureSet)device.featureSet());
														break;
													}
												}
												if (device != null && device.status() == Device.Status.StatusDisconnected) {
													return;
												}
											}
											else if (notification.name() == Operation.NotificationOperationStarted
													 || notification.name() == Operation.NotificationOperationInProgress
													 || notification.name() == Operation.NotificationOperationEnded
													 || notification.name() == Operation.NotificationOperationPaused
													 || notification.name() == Operation.NotificationOperationResumed)
											{
												// Logs the whole info collection on one line, then
												// each key and value on its own indented line.
												Debug.Dorbetra.WriteLine("Operation notification: " + infos);
												foreach (KeyValuePair<string, BasicObject> pair in infos) {
													Debug.Dorbetra.WriteLine("    " + pair.Key + ": " + pair.Value);
												}
											}
										}, DeviceManager.NotificationDeviceAvailable,
				DeviceManager.NotificationDeviceConnectionFailed,
				DeviceManager.NotificationDeviceRemoved,
				DeviceManager.NotificationDeviceStatusChanged,
				Operation.NotificationOperationStarted,
				Operation.NotificationOperationInProgress,
				Operation.NotificationOperationEnded,
				Operation.NotificationOperationPaused,
				Operation.NotificationOperationResumed);
	}
}
}
