/*
 * Wraps a native device object behind a handle and passes swigCPtr to NORSANEXToolKitPINVOKE for
 * each instance query and action. DeviceFromNORSANEXObject picks the wrapper subclass from type().
 * The instance methods read device properties, refresh them either blocking or in the background,
 * and hand out manager wrappers. Dispose deletes the native object only when this wrapper owns it.
 * Integers returned from native code are cast straight to the nested enums, so those enums must
 * keep their numeric values in step with the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX
{
	public class Device : BasicObject {
  /// <summary>
  /// Native pointer for this object seen as a Device; the constructor passes an upcast of the same
  /// pointer to BasicObject, so the base keeps its own view. Dispose zeroes it, and later calls
  /// then pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Reads type() through a Device view of obj, then converts obj again to the matching subclass.
  /// TypeiOS gives iOSDevice and TypeiPod gives iPodDevice, while TypeUnknown and TypeiOSBackup
  /// fall through to the plain Device view. A null obj throws NullReferenceException at the first
  /// convertToType call, and type() is a native call that can run twice here.
  /// </summary>
  public static Device DeviceFromNORSANEXObject(BasicObject obj) { 
  Device o = obj.convertToType<Device>();
  if (o.type() == Device.Type.TypeiOS)
  return obj.convertToType<iOSDevice>();
  if (o.type() == Device.Type.TypeiPod)
  return obj.convertToType<iPodDevice>();
  return o;
  }
  /// <summary>
  /// cMemoryOwn is stored by the base as swigCMemOwn and is checked later by Dispose to decide
  /// whether delete_Device runs.
  /// </summary>
  internal Device(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Device_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand a Device to native code; a null Device becomes a zero handle instead
  /// of an exception.
  /// </summary>
  internal static HandleRef getCPtr(Device obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same cleanup, so an owning wrapper that is never disposed still frees
  /// its native object.
  /// </summary>
  ~Device() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two callers from both reaching delete_Device. Clearing swigCMemOwn first and
  /// zeroing the handle afterwards make a second call skip the delete. base.Dispose then releases
  /// the BasicObject view.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Device(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Static strings are fetched from native code on every access, not cached.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.Device_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationDeviceInfosRefresh {
    get {
      string ret = NORSANEXToolKitPINVOKE.Device_NotificationDeviceInfosRefresh_get();
      return ret;
    } 
  }

  public string udid() {
    string ret = NORSANEXToolKitPINVOKE.Device_udid(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.Device_name(swigCPtr);
    return ret;
  }

  public string modelNumber() {
    string ret = NORSANEXToolKitPINVOKE.Device_modelNumber(swigCPtr);
    return ret;
  }

  public string serialNumber() {
    string ret = NORSANEXToolKitPINVOKE.Device_serialNumber(swigCPtr);
    return ret;
  }

  public string productType() {
    string ret = NORSANEXToolKitPINVOKE.Device_productType(swigCPtr);
    return ret;
  }

  public string productVersion() {
    string ret = NORSANEXToolKitPINVOKE.Device_productVersion(swigCPtr);
    return ret;
  }

  public string deviceColor() {
    string ret = NORSANEXToolKitPINVOKE.Device_deviceColor(swigCPtr);
    return ret;
  }

  public string deviceEnclosureColor() {
    string ret = NORSANEXToolKitPINVOKE.Device_deviceEnclosureColor(swigCPtr);
    return ret;
  }

  public string iconPath() {
    string ret = NORSANEXToolKitPINVOKE.Device_iconPath(swigCPtr);
    return ret;
  }

  public string iconName() {
    string ret = NORSANEXToolKitPINVOKE.Device_iconName(swigCPtr);
    return ret;
  }

  public string model() {
    string ret = NORSANEXToolKitPINVOKE.Device_model(swigCPtr);
    return ret;
  }

  public string modelDetails() {
    string ret = NORSANEXToolKitPINVOKE.Device_modelDetails(swigCPtr);
    return ret;
  }

  public string tempFolder() {
    string ret = NORSANEXToolKitPINVOKE.Device_tempFolder(swigCPtr);
    return ret;
  }

  public string cacheFolder() {
    string ret = NORSANEXToolKitPINVOKE.Device_cacheFolder(swigCPtr);
    return ret;
  }

  public string prefFolder() {
    string ret = NORSANEXToolKitPINVOKE.Device_prefFolder(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Cast of a raw native integer: a value outside the declared members still converts and gives an
  /// unnamed enum value.
  /// </summary>
  public Device.InterfaceType interfaceType() {
    Device.InterfaceType ret = (Device.InterfaceType)NORSANEXToolKitPINVOKE.Device_interfaceType(swigCPtr);
    return ret;
  }

  public Device.Status status() {
    Device.Status ret = (Device.Status)NORSANEXToolKitPINVOKE.Device_status(swigCPtr);
    return ret;
  }

  public Device.ReachabilityStatus reachabilityStatus() {
    Device.ReachabilityStatus ret = (Device.ReachabilityStatus)NORSANEXToolKitPINVOKE.Device_reachabilityStatus(swigCPtr);
    return ret;
  }

  public bool reachable() {
    bool ret = NORSANEXToolKitPINVOKE.Device_reachable(swigCPtr);
    return ret;
  }

  /// <summary>
  /// DeviceManager.Devices sorts on this value, largest first.
  /// </summary>
  public long timeLastConnection() {
    long ret = NORSANEXToolKitPINVOKE.Device_timeLastConnection(swigCPtr);
    return ret;
  }

  public Device.Type type() {
    Device.Type ret = (Device.Type)NORSANEXToolKitPINVOKE.Device_type(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both disk figures are unsigned 64-bit values passed through from native code unchanged.
  /// </summary>
  public ulong availableDiskSpace() {
    ulong ret = NORSANEXToolKitPINVOKE.Device_availableDiskSpace(swigCPtr);
    return ret;
  }

  public ulong totalDiskSpace() {
    ulong ret = NORSANEXToolKitPINVOKE.Device_totalDiskSpace(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Mask to test against ElementSet. For example, 0x0000000A holds ElementSetMusic (0x2) and
  /// ElementSetPhotos (0x8), since 2 + 8 = 10.
  /// </summary>
  public uint elementSet() {
    uint ret = NORSANEXToolKitPINVOKE.Device_elementSet(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Mask to test against FeatureSet, in the same way as elementSet.
  /// </summary>
  public uint featureSet() {
    uint ret = NORSANEXToolKitPINVOKE.Device_featureSet(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns no result and no error; the refreshDeviceInfos overloads that take allInfos return a
  /// bool instead.
  /// </summary>
  public void refreshDeviceInfosASync() {
    NORSANEXToolKitPINVOKE.Device_refreshDeviceInfosASync(swigCPtr);
  }

  public void refreshDeviceInfos() {
    NORSANEXToolKitPINVOKE.Device_refreshDeviceInfos__SWIG_0(swigCPtr);
  }

  public void refreshEssentialDeviceInfosASync() {
    NORSANEXToolKitPINVOKE.Device_refreshEssentialDeviceInfosASync(swigCPtr);
  }

  public void refreshEssentialDeviceInfos() {
    NORSANEXToolKitPINVOKE.Device_refreshEssentialDeviceInfos(swigCPtr);
  }

  /// <summary>
  /// error goes through Error.getCPtr, so a null Error sends a zero pointer. The bool comes
  /// straight from native code, and the method is virtual, so subclasses can replace it.
  /// </summary>
  public virtual bool refreshDeviceInfos(bool allInfos, NORSANEX.Error error) {
    bool ret = NORSANEXToolKitPINVOKE.Device_refreshDeviceInfos__SWIG_1(swigCPtr, allInfos, NORSANEX.Error.getCPtr(error));
    return ret;
  }

  public virtual bool refreshDeviceInfos(bool allInfos) {
    bool ret = NORSANEXToolKitPINVOKE.Device_refreshDeviceInfos__SWIG_2(swigCPtr, allInfos);
    return ret;
  }

  /// <summary>
  /// Each call returns a new vector wrapper that owns the native vector it wraps (true), so
  /// disposing it frees that vector.
  /// </summary>
  public virtual String_String_Pair_Vector deviceInfos() {
    String_String_Pair_Vector ret = new String_String_Pair_Vector(NORSANEXToolKitPINVOKE.Device_deviceInfos(swigCPtr), true);
    return ret;
  }

  public virtual String_String_Pair_Vector deviceAdvancedInfos() {
    String_String_Pair_Vector ret = new String_String_Pair_Vector(NORSANEXToolKitPINVOKE.Device_deviceAdvancedInfos(swigCPtr), true);
    return ret;
  }

  public void forgetASync() {
    NORSANEXToolKitPINVOKE.Device_forgetASync(swigCPtr);
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the wrapper is created with ownership false, so
  /// disposing it does not delete the native manager.
  /// </summary>
  public virtual MediaManager mediaManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Device_mediaManager(swigCPtr);
    MediaManager ret = (cPtr == IntPtr.Zero) ? null : new MediaManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same null and non-owning handling as mediaManager.
  /// </summary>
  public virtual StorageManager storageManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Device_storageManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  public virtual StorageManager storagePhotoLibraryManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Device_storagePhotoLibraryManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Each member is one distinct bit, so members combine with | and match the mask returned by
  /// elementSet().
  /// </summary>
  [global::System.Flags]
  public enum ElementSet {
    ElementSetStorage = 0x00000001,
    ElementSetMusic = 0x00000002,
    ElementSetVideos = 0x00000004,
    ElementSetPhotos = 0x00000008,
    ElementSetPodcasts = 0x00000010,
    ElementSetiTunesU = 0x00000020,
    ElementSetiBooks = 0x00000040,
    ElementSetContacts = 0x00000080,
    ElementSetMessages = 0x00000100,
    ElementSetNotes = 0x00000200,
    ElementSetVoiceMemos = 0x00000400,
    ElementSetPhone = 0x00000800,
    ElementSetPhotoLibrary = 0x00001000,
    ElementSetiTunesMatch = 0x00002000,
    ElementSetFileApp = 0x00004000,
    ElementSetFileAppPro = 0x00008000,
    ElementSetApps = 0x00010000,
    ElementSetCameraRoll = 0x00020000,
    ElementSetMediaOthers = 0x00040000
  }

  [global::System.Flags]
  public enum FeatureSet {
    FeatureSetForgetThisDevice = 0x00000001,
    FeatureSetRemoveFromCache = 0x00000002,
    FeatureSetUnpair = 0x00000004,
    FeatureSetBackup = 0x00000008,
    FeatureSetRestore = 0x00000010,
    FeatureSetAutoBackupOption = 0x00000020,
    FeatureSetWirelessConnectionOption = 0x00000040,
    FeatureSetChangeName = 0x00000080,
    FeatureSetDeleteiTunesBackup = 0x00000100
  }

  /// <summary>
  /// Unlike the flag enums, these members take the values 0, 1, 2 in declaration order. Reordering
  /// or inserting members changes how the integers from interfaceType() map.
  /// </summary>
  public enum InterfaceType {
    InterfaceTypeFireWire,
    InterfaceTypeUSB,
    InterfaceTypeWiFi
  }

  public enum ReachabilityStatus {
    ReachabilityStatusNone,
    ReachabilityStatusSleep,
    ReachabilityStatusUSB,
    ReachabilityStatusWiFi,
    ReachabilityStatusWakeUp
  }

  public enum Status {
    StatusConnectionError,
    StatusDisconnected,
    StatusConnected
  }

  /// <summary>
  /// type() maps by position: 0 TypeUnknown, 1 TypeiPod, 2 TypeiOS, 3 TypeiOSBackup.
  /// DeviceFromNORSANEXObject branches on these.
  /// </summary>
  public enum Type {
    TypeUnknown,
    TypeiPod,
    TypeiOS,
    TypeiOSBackup
  }

}
}
