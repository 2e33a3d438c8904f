/*
 * Wraps the native device manager. getInstance hands out a non-owning wrapper, devices() exposes a
 * string-keyed native device map, and Devices and DeviceWithUDID build on that map in managed
 * code. The other members pass swigCPtr to NORSANEXToolKitPINVOKE to start and stop notifications,
 * register iPods, maintain the device and app caches, send notifications about a given Device and
 * broadcast data. Calls with string arguments and the wifiAMDeviceCache accessors check
 * SWIGPendingException afterwards and rethrow what the native side queued; the others return
 * without checking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NORSANEX
{
	public class DeviceManager : BasicObject {
  /// <summary>
  /// Native pointer as a DeviceManager; Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Copies the map's values, dropping the keys, into an array sorted by timeLastConnection,
  /// largest first. For example, devices stamped 100, 300 and 200 come out as 300, 200, 100. Each
  /// access calls devices() again and reads timeLastConnection once per device, so keep the array
  /// when you need it several times.
  /// </summary>
  public Device[] Devices {
    get {
      String_Device_ObjectMap _map = devices();
      List<Device> _result = new List<Device>();
      foreach (KeyValuePair<string, Device> _item in _map.ToDictionary()) {
        _result.Add(_item.Value);
      }
      return _result.OrderByDescending(o => o.timeLastConnection()).ToArray();
      }
    }

    /// <summary>
    /// Linear search over a freshly built Devices array using ordinal == comparison. It returns
    /// null when nothing matches. If two entries share a UDID, the one with the larger
    /// timeLastConnection wins, because it comes first.
    /// </summary>
    public Device DeviceWithUDID(string udid) { 
      foreach(Device obj in Devices) { 
      if(obj.udid() == udid)
      return obj;
      } 
      return null;
      }
  /// <summary>
  /// cMemoryOwn is checked by Dispose to decide whether delete_DeviceManager runs.
  /// </summary>
  internal DeviceManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.DeviceManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceManager() {
    Dispose();
  }

  /// <summary>
  /// Same lock-and-zero pattern as Device.Dispose. An instance from getInstance was created with
  /// ownership false, so disposing it never calls delete_DeviceManager.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_DeviceManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.DeviceManager_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// The notification names below are read from native code on every access.
  /// </summary>
  public static string NotificationDeviceAvailable {
    get {
      string ret = NORSANEXToolKitPINVOKE.DeviceManager_NotificationDeviceAvailable_get();
      return ret;
    } 
  }

  public static string NotificationDeviceStatusChanged {
    get {
      string ret = NORSANEXToolKitPINVOKE.DeviceManager_NotificationDeviceStatusChanged_get();
      return ret;
    } 
  }

  public static string NotificationDeviceRemoved {
    get {
      string ret = NORSANEXToolKitPINVOKE.DeviceManager_NotificationDeviceRemoved_get();
      return ret;
    } 
  }

  public static string NotificationDeviceConnectionFailed {
    get {
      string ret = NORSANEXToolKitPINVOKE.DeviceManager_NotificationDeviceConnectionFailed_get();
      return ret;
    } 
  }

  public static string NotificationSelectDevice {
    get {
      string ret = NORSANEXToolKitPINVOKE.DeviceManager_NotificationSelectDevice_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyDevice {
    get {
      string ret = NORSANEXToolKitPINVOKE.DeviceManager_NotificationInfoKeyDevice_get();
      return ret;
    } 
  }

  /// <summary>
  /// The getter wraps the returned pointer with ownership true, so the caller's wrapper owns it.
  /// Both the getter and the setter rethrow a queued native exception.
  /// </summary>
  public SWIGTYPE_p_CF__Dictionary wifiAMDeviceCache {
    set {
      NORSANEXToolKitPINVOKE.DeviceManager_wifiAMDeviceCache_set(swigCPtr, SWIGTYPE_p_CF__Dictionary.getCPtr(value));
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      SWIGTYPE_p_CF__Dictionary ret = new SWIGTYPE_p_CF__Dictionary(NORSANEXToolKitPINVOKE.DeviceManager_wifiAMDeviceCache_get(swigCPtr), true);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each call creates a new wrapper around the pointer native code returns, or returns null when
  /// that pointer is zero. Ownership false means neither Dispose nor finalization deletes the
  /// native manager.
  /// </summary>
  public static DeviceManager getInstance() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.DeviceManager_getInstance();
    DeviceManager ret = (cPtr == IntPtr.Zero) ? null : new DeviceManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The returned map wrapper owns its native storage; Devices reads it through ToDictionary.
  /// </summary>
  public String_Device_ObjectMap devices() {
    String_Device_ObjectMap ret = new String_Device_ObjectMap(NORSANEXToolKitPINVOKE.DeviceManager_devices(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_CF__Dictionary appCache() {
    SWIGTYPE_p_CF__Dictionary ret = new SWIGTYPE_p_CF__Dictionary(NORSANEXToolKitPINVOKE.DeviceManager_appCache(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Each notification control comes in an ASync and a plain form; none of the six returns a status
  /// or checks for a pending exception.
  /// </summary>
  public void startNotificationsASync() {
    NORSANEXToolKitPINVOKE.DeviceManager_startNotificationsASync(swigCPtr);
  }

  public void startNotifications() {
    NORSANEXToolKitPINVOKE.DeviceManager_startNotifications(swigCPtr);
  }

  public void stopNotificationsASync() {
    NORSANEXToolKitPINVOKE.DeviceManager_stopNotificationsASync(swigCPtr);
  }

  public void stopNotifications() {
    NORSANEXToolKitPINVOKE.DeviceManager_stopNotifications(swigCPtr);
  }

  public void restartNotificationsASync() {
    NORSANEXToolKitPINVOKE.DeviceManager_restartNotificationsASync(swigCPtr);
  }

  public void restartNotifications() {
    NORSANEXToolKitPINVOKE.DeviceManager_restartNotifications(swigCPtr);
  }

  /// <summary>
  /// Strings are marshalled to native code. Any exception the native side queued during the call is
  /// rethrown here as a managed exception.
  /// </summary>
  public void registeriPodDevice(string deviceUDID, string deviceName, string deviceMountPoint) {
    NORSANEXToolKitPINVOKE.DeviceManager_registeriPodDevice(swigCPtr, deviceUDID, deviceName, deviceMountPoint);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void registeriPodDeviceASync(string deviceUDID, string deviceName, string deviceMountPoint) {
    NORSANEXToolKitPINVOKE.DeviceManager_registeriPodDeviceASync(swigCPtr, deviceUDID, deviceName, deviceMountPoint);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unregisteriPodDevice(string deviceUDID) {
    NORSANEXToolKitPINVOKE.DeviceManager_unregisteriPodDevice(swigCPtr, deviceUDID);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeDevice(string deviceUDID) {
    NORSANEXToolKitPINVOKE.DeviceManager_removeDevice(swigCPtr, deviceUDID);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void loadDevicesFromCache() {
    NORSANEXToolKitPINVOKE.DeviceManager_loadDevicesFromCache(swigCPtr);
  }

  /// <summary>
  /// Accepts only an iOSDevice. A null device passes a zero pointer, and no pending-exception check
  /// follows.
  /// </summary>
  public void addDeviceToCache(iOSDevice device) {
    NORSANEXToolKitPINVOKE.DeviceManager_addDeviceToCache(swigCPtr, iOSDevice.getCPtr(device));
  }

  public void removeDeviceFromCache(string deviceUDID) {
    NORSANEXToolKitPINVOKE.DeviceManager_removeDeviceFromCache(swigCPtr, deviceUDID);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void loadAppsFromCache() {
    NORSANEXToolKitPINVOKE.DeviceManager_loadAppsFromCache(swigCPtr);
  }

  public void addAppToCache(string appBundleID, string appBundleName, string appBundleVersion) {
    NORSANEXToolKitPINVOKE.DeviceManager_addAppToCache(swigCPtr, appBundleID, appBundleName, appBundleVersion);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAppFromCache(string bundleID) {
    NORSANEXToolKitPINVOKE.DeviceManager_removeAppFromCache(swigCPtr, bundleID);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Device.getCPtr turns a null device into a zero pointer for each of these senders.
  /// </summary>
  public void sendNotificationDeviceAvailable(Device device) {
    NORSANEXToolKitPINVOKE.DeviceManager_sendNotificationDeviceAvailable(swigCPtr, Device.getCPtr(device));
  }

  public void sendNotificationDeviceStatusChanged(Device device) {
    NORSANEXToolKitPINVOKE.DeviceManager_sendNotificationDeviceStatusChanged(swigCPtr, Device.getCPtr(device));
  }

  public void sendNotificationDeviceRemoved(Device device) {
    NORSANEXToolKitPINVOKE.DeviceManager_sendNotificationDeviceRemoved(swigCPtr, Device.getCPtr(device));
  }

  /// <summary>
  /// error also goes through getCPtr, so a null Error becomes a zero pointer.
  /// </summary>
  public void sendNotificationDeviceConnectionFailed(Device device, NORSANEX.Error error) {
    NORSANEXToolKitPINVOKE.DeviceManager_sendNotificationDeviceConnectionFailed(swigCPtr, Device.getCPtr(device), NORSANEX.Error.getCPtr(error));
  }

  public void sendNotificationSelectDevice(Device device) {
    NORSANEXToolKitPINVOKE.DeviceManager_sendNotificationSelectDevice(swigCPtr, Device.getCPtr(device));
  }

  /// <summary>
  /// Same null handling and non-owning wrapper as getInstance.
  /// </summary>
  public OperationManager operationManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.DeviceManager_operationManager(swigCPtr);
    OperationManager ret = (cPtr == IntPtr.Zero) ? null : new OperationManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The overloads drop trailing arguments. The no-argument form does not check for a pending
  /// exception.
  /// </summary>
  public void showConnectionScreen(string scheme, Device device) {
    NORSANEXToolKitPINVOKE.DeviceManager_showConnectionScreen__SWIG_0(swigCPtr, scheme, Device.getCPtr(device));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void showConnectionScreen(string scheme) {
    NORSANEXToolKitPINVOKE.DeviceManager_showConnectionScreen__SWIG_1(swigCPtr, scheme);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void showConnectionScreen() {
    NORSANEXToolKitPINVOKE.DeviceManager_showConnectionScreen__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// length is passed separately from data and is not compared with data.Length here. Only this
  /// overload takes nTimes.
  /// </summary>
  public void broadcastData(string data, uint length, SWIGTYPE_p_sockaddr_in addr, uint nTimes) {
    NORSANEXToolKitPINVOKE.DeviceManager_broadcastData__SWIG_0(swigCPtr, data, length, SWIGTYPE_p_sockaddr_in.getCPtr(addr), nTimes);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void broadcastData(string data, uint length, SWIGTYPE_p_sockaddr_in addr) {
    NORSANEXToolKitPINVOKE.DeviceManager_broadcastData__SWIG_1(swigCPtr, data, length, SWIGTYPE_p_sockaddr_in.getCPtr(addr));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These are static readonly, so each code is fetched from native code once, when the class is
  /// initialised. If the native library cannot be loaded, that failure surfaces as a
  /// TypeInitializationException.
  /// </summary>
  public static readonly int ErrorCodeInvalidAMDevice = NORSANEXToolKitPINVOKE.DeviceManager_ErrorCodeInvalidAMDevice_get();
  public static readonly int ErrorCodeCannotConnect = NORSANEXToolKitPINVOKE.DeviceManager_ErrorCodeCannotConnect_get();
  public static readonly int ErrorCodeCannotPair = NORSANEXToolKitPINVOKE.DeviceManager_ErrorCodeCannotPair_get();
  public static readonly int ErrorCodeCannotValidatePairing = NORSANEXToolKitPINVOKE.DeviceManager_ErrorCodeCannotValidatePairing_get();
}
}
