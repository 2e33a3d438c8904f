/*
 * Wraps a native map from string keys to devices, forwarding each lookup and change to
 * NORSANEXToolKitPINVOKE. After every call that takes an argument, it rethrows any exception the
 * native side left in SWIGPendingException. It is not a BasicObject, so it keeps its own ownership
 * flag, and Dispose frees the native map without a base call.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native map from device UDIDs to devices.
/// </summary>
public class String_Device_ObjectMap : ObjectMapBase<string, Device> , IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for maps built by the public constructors, which must delete their native map. It is
  /// cleared before the delete, so a second Dispose cannot free the map again.
  /// </summary>
  protected bool swigCMemOwn;

  internal String_Device_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_Device_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_Device_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_Device_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_Device_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_String_Device_ObjectMap__SWIG_0(), true) {
  }

  public String_Device_ObjectMap(String_Device_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_String_Device_ObjectMap__SWIG_1(String_Device_ObjectMap.getCPtr(objectMap)), true) {
    // A null source map is passed as a zero handle; any error the native copy recorded is rethrown
    // here.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    // The key list is created as the owner of its native vector, so the caller should dispose it.
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_Device_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.String_Device_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_Device_ObjectMap_keyExists(swigCPtr, key);
    // Rethrows any exception the native lookup recorded before the result is returned.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A missing key yields null. The device returned is borrowed from the map, as its most
  /// specific wrapper (iOSDevice, iPodDevice).
  /// </summary>
  protected Device _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_Device_ObjectMap__objectForKey(swigCPtr, key);
    // The temporary wrapper given to DeviceFromNORSANEXObject is non-owning, so disposing it
    // leaves the device in the map.
    Device ret = (cPtr == IntPtr.Zero) ? null : Device.DeviceFromNORSANEXObject(new Device(cPtr, false));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectForKey(Device arg0, string key) {
    // Only the device's handle is passed; the caller's wrapper keeps its own ownership flag
    // unchanged.
    NORSANEXToolKitPINVOKE.String_Device_ObjectMap_setObjectForKey(swigCPtr, Device.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_Device_ObjectMap_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectsForKeys(String_Vector keys) {
    NORSANEXToolKitPINVOKE.String_Device_ObjectMap_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    // Unlike the other mutators, this call does not check for a pending exception.
    NORSANEXToolKitPINVOKE.String_Device_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
