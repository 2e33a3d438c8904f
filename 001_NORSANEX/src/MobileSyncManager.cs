/*
 * Wraps a native manager that returns the device it belongs to and creates sync sessions for a
 * given data class; both come back as non-owning wrappers. The error domain and error codes are
 * read from native code. The domain is read on every property access, and the codes once, when the
 * class's static fields initialize.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {
using System;
using System.Runtime.InteropServices;

public class MobileSyncManager : BasicObject {
  private HandleRef swigCPtr;

  internal MobileSyncManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MobileSyncManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(MobileSyncManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MobileSyncManager() {
    Dispose();
  }

  public override void Dispose() {
  lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MobileSyncManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.MobileSyncManager_ErrorDomain_get();
      return ret;
    } 
  }

  public iOSDevice iOSDevice() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MobileSyncManager_iOSDevice(swigCPtr);
    // Ownership false: disposing the returned device wrapper leaves the native device alone; a
    // zero pointer becomes null.
    iOSDevice ret = (cPtr == IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

  public MobileSync createSync(SWIGTYPE_p_void dataClass) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MobileSyncManager_createSync(swigCPtr, SWIGTYPE_p_void.getCPtr(dataClass));
    // The new MobileSync is wrapped with ownership false, so disposing it does not delete the
    // native session; a zero pointer comes back as null.
    MobileSync ret = (cPtr == IntPtr.Zero) ? null : new MobileSync(cPtr, false);
    return ret;
  }

  /// <summary>
  /// These readonly fields are filled by native calls during static initialization and are never
  /// re-read afterwards.
  /// </summary>
  public readonly static int ErrorCodeMobileSyncServiceNotRunning = NORSANEXToolKitPINVOKE.MobileSyncManager_ErrorCodeMobileSyncServiceNotRunning_get();
  public readonly static int ErrorCodeMobileSyncInvalidResponse = NORSANEXToolKitPINVOKE.MobileSyncManager_ErrorCodeMobileSyncInvalidResponse_get();
  public readonly static int ErrorCodeMobileSyncInvalidVersion = NORSANEXToolKitPINVOKE.MobileSyncManager_ErrorCodeMobileSyncInvalidVersion_get();
  public readonly static int ErrorCodeMobileSyncDeviceNotReady = NORSANEXToolKitPINVOKE.MobileSyncManager_ErrorCodeMobileSyncDeviceNotReady_get();
}

}
