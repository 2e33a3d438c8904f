namespace NORSANEX {

/// <summary>
/// What a MobileDevice notification tells of a device.
/// </summary>
public enum AMDeviceNotificationMessage {
  AMDeviceNotificationMessageConnected = 1,
  AMDeviceNotificationMessageDisconnected = 2,
  AMDeviceNotificationMessageUnsubscribed = 3
}

}
