/*
 * Wraps a native Apple-device object so managed code can use it. Each instance holds a handle to
 * that object, and every instance method passes the handle, plus any arguments, to a matching
 * NORSANEXToolKitPINVOKE entry point and returns the result. Native pointers that come back are
 * wrapped in one of two ways. Manager accessors, amDevice and getInfos build non-owning wrappers
 * and return null for a zero pointer; info vectors, the wake-up token and file-system managers are
 * always wrapped with the ownership flag set. Every call that takes a string checks for a pending
 * native exception afterwards and rethrows it. Disposal frees the native object only when this
 * wrapper owns it, then continues in the Device base.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/** Base class detailing an Apple device.

    Do not instanciate the class manually, always use the functions for that. */
public class iOSDevice : Device {
  /// <summary>
  /// Handle to the native device as this derived type; the base class keeps its own upcast pointer
  /// to the same object. HandleRef ties the handle to this managed object so it is not collected
  /// while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native pointer is upcast before it reaches the base constructor, so Device works with a
  /// pointer valid for the base type. cMemoryOwn decides whether Dispose may delete the native
  /// object; the constructor is internal, so wrappers come from library functions rather than from
  /// callers.
  /// </summary>
  internal iOSDevice(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.iOSDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    // The raw derived pointer is stored unchanged, and all iOSDevice-specific calls below use it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a device to native calls; a null device becomes a handle with a zero
  /// pointer, so no null reference is dereferenced here.
  /// </summary>
  internal static HandleRef getCPtr(iOSDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same release path as an explicit Dispose, so a wrapper that is never
  /// disposed still frees its native object if it owns it.
  /// </summary>
  ~iOSDevice() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless: after the first call the handle is zero and the inner block is
  /// skipped, though SuppressFinalize and base.Dispose still run again.
  /// </summary>
  public override void Dispose() {
    // Locking the instance keeps two threads, or a thread and the finalizer, from both seeing a
    // non-zero handle and deleting the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is not declared here, so it comes from the base class. Only a wrapper
        // created with ownership deletes the native device; non-owning wrappers just drop their
        // handle.
        if (swigCMemOwn) {
          // The ownership flag is cleared before the native delete, so even if the delete call
          // throws, a later Dispose will not try to delete again.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_iOSDevice(swigCPtr);
        }
        // Zeroing the handle marks this wrapper as released; any instance method called afterwards
        // passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The finalizer is no longer needed once the object has been released explicitly; this also
      // stops the finalizer from calling Dispose a second time.
      GC.SuppressFinalize(this);
      // The base class then releases its own upcast handle. This happens inside the lock, after
      // the derived part has been dealt with.
      base.Dispose();
    }
  }

  /// <summary>
  /// Read from native code on every access rather than cached, unlike the error-code fields at the
  /// end of the class, which are read once.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.iOSDevice_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// Gives the raw native device reference that checkAMDeviceConnection accepts as its argument.
  /// </summary>
  public SWIGTYPE_p_void amDevice() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_amDevice(swigCPtr);
    // A zero pointer gives null. Otherwise the wrapper is created without ownership, so disposing
    // it never frees the native value.
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The two counters are unsigned 64-bit values, returned as native code reports them; nothing is
  /// cached on the managed side.
  /// </summary>
  public ulong afcConnectionCounter() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSDevice_afcConnectionCounter(swigCPtr);
    return ret;
  }

  public ulong connectionCounter() {
    ulong ret = NORSANEXToolKitPINVOKE.iOSDevice_connectionCounter(swigCPtr);
    return ret;
  }

  public long chipID() {
    long ret = NORSANEXToolKitPINVOKE.iOSDevice_chipID(swigCPtr);
    return ret;
  }

  public ushort iOSMajorVersion() {
    ushort ret = NORSANEXToolKitPINVOKE.iOSDevice_iOSMajorVersion(swigCPtr);
    return ret;
  }

  public long timeIntervalSince1970() {
    long ret = NORSANEXToolKitPINVOKE.iOSDevice_timeIntervalSince1970(swigCPtr);
    return ret;
  }

  public long timeZoneOffsetFromUTC() {
    long ret = NORSANEXToolKitPINVOKE.iOSDevice_timeZoneOffsetFromUTC(swigCPtr);
    return ret;
  }

  public long timeLastBackup() {
    long ret = NORSANEXToolKitPINVOKE.iOSDevice_timeLastBackup(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike most pointer accessors, this one always builds a wrapper, even for a zero pointer, and
  /// marks it as owning the returned dictionary.
  /// </summary>
  public SWIGTYPE_p_CF__Dictionary cfWakeUpToken() {
    SWIGTYPE_p_CF__Dictionary ret = new SWIGTYPE_p_CF__Dictionary(NORSANEXToolKitPINVOKE.iOSDevice_cfWakeUpToken(swigCPtr), true);
    return ret;
  }

  public uint usbInterfaceSpeed() {
    uint ret = NORSANEXToolKitPINVOKE.iOSDevice_usbInterfaceSpeed(swigCPtr);
    return ret;
  }

  public uint usbDeviceID() {
    uint ret = NORSANEXToolKitPINVOKE.iOSDevice_usbDeviceID(swigCPtr);
    return ret;
  }

  public uint usbProductID() {
    uint ret = NORSANEXToolKitPINVOKE.iOSDevice_usbProductID(swigCPtr);
    return ret;
  }

  public uint usbLocationID() {
    uint ret = NORSANEXToolKitPINVOKE.iOSDevice_usbLocationID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The string getters below each make a fresh native call and return whatever string the
  /// marshaller produces; nothing is stored in this wrapper.
  /// </summary>
  public string deviceClass() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_deviceClass(swigCPtr);
    return ret;
  }

  public string fullServiceName() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_fullServiceName(swigCPtr);
    return ret;
  }

  public string phoneNumber() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_phoneNumber(swigCPtr);
    return ret;
  }

  public string ethernetAddress() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_ethernetAddress(swigCPtr);
    return ret;
  }

  public string wifiAddress() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_wifiAddress(swigCPtr);
    return ret;
  }

  public string bluetoothAddress() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_bluetoothAddress(swigCPtr);
    return ret;
  }

  public string firmwareVersion() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_firmwareVersion(swigCPtr);
    return ret;
  }

  public string basebandVersion() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_basebandVersion(swigCPtr);
    return ret;
  }

  public string productBuildVersion() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_productBuildVersion(swigCPtr);
    return ret;
  }

  public string hardwareModel() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_hardwareModel(swigCPtr);
    return ret;
  }

  public string hardwarePlateform() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_hardwarePlateform(swigCPtr);
    return ret;
  }

  public string cpuArchitecture() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_cpuArchitecture(swigCPtr);
    return ret;
  }

  public string activationState() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_activationState(swigCPtr);
    return ret;
  }

  public string carrier() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_carrier(swigCPtr);
    return ret;
  }

  public string regionInfo() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_regionInfo(swigCPtr);
    return ret;
  }

  public string timeZone() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_timeZone(swigCPtr);
    return ret;
  }

  public string imei() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_imei(swigCPtr);
    return ret;
  }

  public string imsi() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_imsi(swigCPtr);
    return ret;
  }

  public string iccid() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_iccid(swigCPtr);
    return ret;
  }

  public string mlbSerialNumber() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_mlbSerialNumber(swigCPtr);
    return ret;
  }

  public string systemBonjourUniqueID() {
    string ret = NORSANEXToolKitPINVOKE.iOSDevice_systemBonjourUniqueID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The boolean status getters below all query native code on each call, so two reads can differ
  /// if the device state changes in between.
  /// </summary>
  public bool jailbroken() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_jailbroken(swigCPtr);
    return ret;
  }

  public bool passwordProtected() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_passwordProtected(swigCPtr);
    return ret;
  }

  public bool deviceLocked() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_deviceLocked(swigCPtr);
    return ret;
  }

  public bool iTunesHasConnected() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_iTunesHasConnected(swigCPtr);
    return ret;
  }

  public bool iTunesMatchEnabled() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_iTunesMatchEnabled(swigCPtr);
    return ret;
  }

  public bool photoLibraryEnabled() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_photoLibraryEnabled(swigCPtr);
    return ret;
  }

  public bool autoBackupOn() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_autoBackupOn(swigCPtr);
    return ret;
  }

  public bool wirelessConnectionOn() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_wirelessConnectionOn(swigCPtr);
    return ret;
  }

  public bool noHopeForWakeUp() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_noHopeForWakeUp(swigCPtr);
    return ret;
  }

  public bool fileAppInstalled() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_fileAppInstalled(swigCPtr);
    return ret;
  }

  public bool fileAppProInstalled() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_fileAppProInstalled(swigCPtr);
    return ret;
  }

  public bool batteryIsCharging() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_batteryIsCharging(swigCPtr);
    return ret;
  }

  public bool findMyiPhone() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_findMyiPhone(swigCPtr);
    return ret;
  }

  public bool cloudBackupEnabled() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_cloudBackupEnabled(swigCPtr);
    return ret;
  }

  public bool backupEncrypted() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_backupEncrypted(swigCPtr);
    return ret;
  }

  public bool backupWillEncrypt() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_backupWillEncrypt(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Getter half of a pair; the overload taking a bool below calls a separate native entry to set
  /// the same property.
  /// </summary>
  public bool displayActive() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_displayActive__SWIG_0(swigCPtr);
    return ret;
  }

  public void displayActive(bool value) {
    NORSANEXToolKitPINVOKE.iOSDevice_displayActive__SWIG_1(swigCPtr, value);
  }

  /// <summary>
  /// A signed 16-bit value, passed through without range checks or scaling.
  /// </summary>
  public short batteryCurrentCapacity() {
    short ret = NORSANEXToolKitPINVOKE.iOSDevice_batteryCurrentCapacity(swigCPtr);
    return ret;
  }

  public void connectViaWiFi() {
    NORSANEXToolKitPINVOKE.iOSDevice_connectViaWiFi(swigCPtr);
  }

  /// <summary>
  /// Error-taking overloads hand the Error's native handle to the call alongside the device and
  /// return the native success flag. The parameterless overload below calls a separate native
  /// entry.
  /// </summary>
  public bool connect(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_connect__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool connect() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_connect__SWIG_1(swigCPtr);
    return ret;
  }

  public bool disconnect(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_disconnect__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool disconnect() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_disconnect__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only an Error-taking form exists, and it returns a success flag; compare wakeUp, which also
  /// has a form that returns nothing.
  /// </summary>
  public bool tryToWakeUp(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_tryToWakeUp(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  /// <summary>
  /// No result comes back, so success can only be seen later through calls such as checkConnection
  /// or checkIfConnected.
  /// </summary>
  public void wakeUp() {
    NORSANEXToolKitPINVOKE.iOSDevice_wakeUp__SWIG_0(swigCPtr);
  }

  public bool wakeUp(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_wakeUp__SWIG_1(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool checkConnection(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkConnection__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool checkConnection() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkConnection__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Checks a connection for the given native reference, usually one obtained from amDevice. Null
  /// passes through SWIGTYPE_p_void.getCPtr, and its handling is left to that method and to native
  /// code.
  /// </summary>
  public bool checkAMDeviceConnection(SWIGTYPE_p_void amDevice) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkAMDeviceConnection(swigCPtr, SWIGTYPE_p_void.getCPtr(amDevice));
    return ret;
  }

  public bool checkConnectionWithShowAlert(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkConnectionWithShowAlert__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool checkConnectionWithShowAlert() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkConnectionWithShowAlert__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The scheme string is marshalled to native code. A native-side exception raised during the call
  /// is recorded as pending rather than crossing the boundary directly.
  /// </summary>
  public bool checkConnectionWithShowScreen(string scheme, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkConnectionWithShowScreen__SWIG_0(swigCPtr, scheme, Error.getCPtr(error));
    // Rethrows the pending exception here, right after the call, so the caller sees it instead of
    // a possibly meaningless result.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool checkConnectionWithShowScreen(string scheme) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkConnectionWithShowScreen__SWIG_1(swigCPtr, scheme);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool checkIfReachable() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkIfReachable(swigCPtr);
    return ret;
  }

  public bool checkIfConnected() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkIfConnected(swigCPtr);
    return ret;
  }

  public bool checkActivation(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkActivation__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool checkActivation() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_checkActivation__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes the timeout as a double passed straight to native code. It sits beside a blocking
  /// variant below, and removePowerAssertion is the counterpart that ends an assertion.
  /// </summary>
  public void createPowerAssertionASync(double timeout) {
    NORSANEXToolKitPINVOKE.iOSDevice_createPowerAssertionASync(swigCPtr, timeout);
  }

  public void createPowerAssertion(double timeout) {
    NORSANEXToolKitPINVOKE.iOSDevice_createPowerAssertion(swigCPtr, timeout);
  }

  public void removePowerAssertion() {
    NORSANEXToolKitPINVOKE.iOSDevice_removePowerAssertion(swigCPtr);
  }

  public void keepConnectionAlive() {
    NORSANEXToolKitPINVOKE.iOSDevice_keepConnectionAlive(swigCPtr);
  }

  /// <summary>
  /// Reports the native busy state at the moment of the call; the answer can change before the
  /// caller acts on it.
  /// </summary>
  public bool operationInProgress() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_operationInProgress(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The parameterless form returns nothing. The overloads with allInfos report success as a bool,
  /// and one of them also takes an Error.
  /// </summary>
  public void getDeviceInfos() {
    NORSANEXToolKitPINVOKE.iOSDevice_getDeviceInfos__SWIG_0(swigCPtr);
  }

  public bool getDeviceInfos(bool allInfos, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_getDeviceInfos__SWIG_1(swigCPtr, allInfos, Error.getCPtr(error));
    return ret;
  }

  public bool getDeviceInfos(bool allInfos) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_getDeviceInfos__SWIG_2(swigCPtr, allInfos);
    return ret;
  }

  /// <summary>
  /// Overrides the Device virtual, so a call made through a base reference reaches the iOS-specific
  /// native entry.
  /// </summary>
  public override bool refreshDeviceInfos(bool allInfos, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_refreshDeviceInfos__SWIG_0(swigCPtr, allInfos, Error.getCPtr(error));
    return ret;
  }

  public override bool refreshDeviceInfos(bool allInfos) {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_refreshDeviceInfos__SWIG_1(swigCPtr, allInfos);
    return ret;
  }

  /// <summary>
  /// Each call returns a new vector wrapper that owns its native copy, so the caller should dispose
  /// it. deviceAdvancedInfos follows the same pattern.
  /// </summary>
  public override String_String_Pair_Vector deviceInfos() {
    String_String_Pair_Vector ret = new String_String_Pair_Vector(NORSANEXToolKitPINVOKE.iOSDevice_deviceInfos(swigCPtr), true);
    return ret;
  }

  public override String_String_Pair_Vector deviceAdvancedInfos() {
    String_String_Pair_Vector ret = new String_String_Pair_Vector(NORSANEXToolKitPINVOKE.iOSDevice_deviceAdvancedInfos(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Passes the file path to native code and rethrows any exception the native side recorded during
  /// the export.
  /// </summary>
  public void exportDeviceInfos(string filePath) {
    NORSANEXToolKitPINVOKE.iOSDevice_exportDeviceInfos(swigCPtr, filePath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three overloads narrow the query: domain and key, domain only, or nothing. A zero result
  /// becomes null; otherwise a non-owning wrapper is returned.
  /// </summary>
  public SWIGTYPE_p_void getInfos(SWIGTYPE_p_void domain, SWIGTYPE_p_void key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_getInfos__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(domain), SWIGTYPE_p_void.getCPtr(key));
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_void getInfos(SWIGTYPE_p_void domain) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_getInfos__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(domain));
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_void getInfos() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_getInfos__SWIG_2(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public bool findMyiPhoneActivated() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_findMyiPhoneActivated(swigCPtr);
    return ret;
  }

  public bool cloudBackupActivated() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_cloudBackupActivated(swigCPtr);
    return ret;
  }

  public bool backupWillBeEncrypted() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_backupWillBeEncrypted(swigCPtr);
    return ret;
  }

  public bool connectionIsLocked() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_connectionIsLocked(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The methods ending in ASync return nothing and only start the native operation; none of them
  /// reports completion or failure to this wrapper.
  /// </summary>
  public void checkFileAppWelcomeBubbleASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_checkFileAppWelcomeBubbleASync(swigCPtr);
  }

  public void shutdownASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_shutdownASync(swigCPtr);
  }

  public void restartASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_restartASync(swigCPtr);
  }

  public void sleepASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_sleepASync(swigCPtr);
  }

  public void getDeviceInfosASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_getDeviceInfosASync(swigCPtr);
  }

  public void activateWiFiASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_activateWiFiASync(swigCPtr);
  }

  public void disableWiFiASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_disableWiFiASync(swigCPtr);
  }

  public void changeNameASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_changeNameASync(swigCPtr);
  }

  public void removeFromCacheASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_removeFromCacheASync(swigCPtr);
  }

  public void deleteiTunesBackupASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_deleteiTunesBackupASync(swigCPtr);
  }

  /// <summary>
  /// Unlike the neighbouring ASync methods, this one has no suffix and passes the enabled flag
  /// straight through; it returns nothing.
  /// </summary>
  public void setAutoBackup(bool enabled) {
    NORSANEXToolKitPINVOKE.iOSDevice_setAutoBackup(swigCPtr, enabled);
  }

  public void showEnableWiFiScreenASync() {
    NORSANEXToolKitPINVOKE.iOSDevice_showEnableWiFiScreenASync(swigCPtr);
  }

  /// <summary>
  /// The file path is marshalled to native code; a pending exception from the capture is rethrown
  /// before the method returns.
  /// </summary>
  public void takeScreenshot(string screenshotFilePath) {
    NORSANEXToolKitPINVOKE.iOSDevice_takeScreenshot(swigCPtr, screenshotFilePath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The manager accessors below all follow one pattern: null for a zero pointer, otherwise a
  /// wrapper that does not own the native manager, so disposing it leaves the manager intact.
  /// </summary>
  public ContactManager contactManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_contactManager(swigCPtr);
    ContactManager ret = (cPtr == IntPtr.Zero) ? null : new ContactManager(cPtr, false);
    return ret;
  }

  public NoteManager noteManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_noteManager(swigCPtr);
    NoteManager ret = (cPtr == IntPtr.Zero) ? null : new NoteManager(cPtr, false);
    return ret;
  }

  public MessageManager messageManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_messageManager(swigCPtr);
    MessageManager ret = (cPtr == IntPtr.Zero) ? null : new MessageManager(cPtr, false);
    return ret;
  }

  public CallManager callManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_callManager(swigCPtr);
    CallManager ret = (cPtr == IntPtr.Zero) ? null : new CallManager(cPtr, false);
    return ret;
  }

  public VoiceMailManager voiceMailManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_voiceMailManager(swigCPtr);
    VoiceMailManager ret = (cPtr == IntPtr.Zero) ? null : new VoiceMailManager(cPtr, false);
    return ret;
  }

  public VoiceMemoManager voiceMemoManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_voiceMemoManager(swigCPtr);
    VoiceMemoManager ret = (cPtr == IntPtr.Zero) ? null : new VoiceMemoManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// mediaManager, storageManager and storagePhotoLibraryManager override Device virtuals, so
  /// base-typed callers get the iOS native managers.
  /// </summary>
  public override MediaManager mediaManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_mediaManager(swigCPtr);
    MediaManager ret = (cPtr == IntPtr.Zero) ? null : new MediaManager(cPtr, false);
    return ret;
  }

  public override StorageManager storageManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_storageManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  public iOSAppManager appManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_appManager(swigCPtr);
    iOSAppManager ret = (cPtr == IntPtr.Zero) ? null : new iOSAppManager(cPtr, false);
    return ret;
  }

  public ServiceManager serviceManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_serviceManager(swigCPtr);
    ServiceManager ret = (cPtr == IntPtr.Zero) ? null : new ServiceManager(cPtr, false);
    return ret;
  }

  public MobileSyncManager mobileSyncManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_mobileSyncManager(swigCPtr);
    MobileSyncManager ret = (cPtr == IntPtr.Zero) ? null : new MobileSyncManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The native type has no dedicated managed class, so the result is an opaque typed pointer
  /// wrapper that can only be passed back to native calls.
  /// </summary>
  public SWIGTYPE_p_NORSANEX__MobileNotificationProxyManager mobileNotificationProxyManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_mobileNotificationProxyManager(swigCPtr);
    SWIGTYPE_p_NORSANEX__MobileNotificationProxyManager ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_NORSANEX__MobileNotificationProxyManager(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__DiagnosticsRelayManager diagnosticsRelayManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_diagnosticsRelayManager(swigCPtr);
    SWIGTYPE_p_NORSANEX__DiagnosticsRelayManager ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_NORSANEX__DiagnosticsRelayManager(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_NORSANEX__ScreenshotManager screenshotManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_screenshotManager(swigCPtr);
    SWIGTYPE_p_NORSANEX__ScreenshotManager ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_NORSANEX__ScreenshotManager(cPtr, false);
    return ret;
  }

  public PhotoManager photoManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_photoManager(swigCPtr);
    PhotoManager ret = (cPtr == IntPtr.Zero) ? null : new PhotoManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the same StorageManager type as storageManager, but from a separate native entry.
  /// </summary>
  public StorageManager storageCameraRollManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_storageCameraRollManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  public override StorageManager storagePhotoLibraryManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_storagePhotoLibraryManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  public FileAppManager fileAppManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.iOSDevice_fileAppManager(swigCPtr);
    FileAppManager ret = (cPtr == IntPtr.Zero) ? null : new FileAppManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike the manager accessors, the fsManager methods always return a wrapper, even for a zero
  /// pointer, and give it ownership of the native auto-pointer.
  /// </summary>
  public iOSFSManager_AutoPointer fsManagerRoot(string rootPath) {
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iOSDevice_fsManagerRoot__SWIG_0(swigCPtr, rootPath), true);
    // The check runs after the wrapper is built, so when it throws, the owning wrapper is left
    // unreferenced and is released only by its finalizer.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No string is passed, so this form does not check for a pending exception.
  /// </summary>
  public iOSFSManager_AutoPointer fsManagerRoot() {
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iOSDevice_fsManagerRoot__SWIG_1(swigCPtr), true);
    return ret;
  }

  public iOSFSManager_AutoPointer fsManagerMedia(string rootPath) {
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iOSDevice_fsManagerMedia__SWIG_0(swigCPtr, rootPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public iOSFSManager_AutoPointer fsManagerMedia() {
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iOSDevice_fsManagerMedia__SWIG_1(swigCPtr), true);
    return ret;
  }

  public iOSFSManager_AutoPointer fsManagerApp(string appBundleID, string rootPath) {
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iOSDevice_fsManagerApp__SWIG_0(swigCPtr, appBundleID, rootPath), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the bundle ID is passed here; the one-argument form still checks for a pending exception
  /// because it marshals a string.
  /// </summary>
  public iOSFSManager_AutoPointer fsManagerApp(string appBundleID) {
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.iOSDevice_fsManagerApp__SWIG_1(swigCPtr, appBundleID), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// lockSync and unlockSync each return the native success flag; nothing in this class enforces
  /// that they are called in pairs.
  /// </summary>
  public bool lockSync() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_lockSync(swigCPtr);
    return ret;
  }

  public bool unlockSync() {
    bool ret = NORSANEXToolKitPINVOKE.iOSDevice_unlockSync(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Error codes are read from native code once, when the class's static fields are initialized,
  /// and stay fixed after that because they are readonly.
  /// </summary>
  public readonly static int ErrorCodeDeviceConnect = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeDeviceConnect_get();
  public readonly static int ErrorCodeStartSession = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeStartSession_get();
  public readonly static int ErrorCodeStopSession = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeStopSession_get();
  public readonly static int ErrorCodeDeviceDisconnect = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeDeviceDisconnect_get();
  public readonly static int ErrorCodeWakeUpNoUDID = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeWakeUpNoUDID_get();
  public readonly static int ErrorCodeWakeUpNoServiceName = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeWakeUpNoServiceName_get();
  public readonly static int ErrorCodeWakeUpUnavailableDevice = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeWakeUpUnavailableDevice_get();
  public readonly static int ErrorCodeWakeUpTokenCreationError = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeWakeUpTokenCreationError_get();
  public readonly static int ErrorCodeWakeUpOperationCreationError = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeWakeUpOperationCreationError_get();
  public readonly static int ErrorCodeUSBInterfaceTypeNeeded = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeUSBInterfaceTypeNeeded_get();
  public readonly static int ErrorCodeSetDeviceValue = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeSetDeviceValue_get();
  public readonly static int ErrorCodeSetDeviceNotActivated = NORSANEXToolKitPINVOKE.iOSDevice_ErrorCodeSetDeviceNotActivated_get();
}
}
