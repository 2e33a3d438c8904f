/*
 * Middle layer between DatasetManager and managers such as CallManager. It adds accessors that
 * return the manager's device as a Device, iPodDevice or iOSDevice wrapper, each without
 * ownership.
 */
namespace NORSANEX {


using System;
using System.Runtime.InteropServices;

/// <summary> A swig proxy class. </summary>
public class DatasetMobileManager : DatasetManager {
  private HandleRef swigCPtr;

  internal DatasetMobileManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.DatasetMobileManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DatasetMobileManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

	~DatasetMobileManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // If CallManager.Dispose has already cleared the shared flag, this delete is skipped and
          // only the handle is zeroed.
          NORSANEXToolKitPINVOKE.delete_DatasetMobileManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The value is fetched from native code on every read; CallManager declares its own static
  /// ErrorDomain, which hides this one.
  /// </summary>
  public static string ErrorDomain {
    get { 
      string ret = NORSANEXToolKitPINVOKE.DatasetMobileManager_ErrorDomain_get();
      return ret;
    } 
  }

  public Device device() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.DatasetMobileManager_device(swigCPtr);
    // A zero pointer becomes null; other pointers are wrapped without ownership, so disposing the
    // Device does not delete the native device.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    return ret;
  }

  public iPodDevice iPodDevice() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.DatasetMobileManager_iPodDevice(swigCPtr);
    iPodDevice ret = (cPtr == IntPtr.Zero) ? null : new iPodDevice(cPtr, false);
    return ret;
  }

  public iOSDevice iOSDevice() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.DatasetMobileManager_iOSDevice(swigCPtr);
    iOSDevice ret = (cPtr == IntPtr.Zero) ? null : new iOSDevice(cPtr, false);
    return ret;
  }

}

}
