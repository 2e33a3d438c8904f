/*
 * Wraps a native map from string keys to ButtonData objects so managed code can read and change it
 * through P/Invoke calls into NORSANEXToolKitPINVOKE. Each wrapper holds a native pointer and an
 * ownership flag, and Dispose or the finalizer deletes the native map only when that flag is set.
 * Lookups return ButtonData wrappers that do not own their native object. The key and value
 * collections come back as new owning wrappers. Calls that can fail natively are followed by a
 * check of the pending-exception slot, which rethrows the native error in managed code.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class String_ButtonData_ObjectMap : ObjectMapBase<string, ButtonData>, IDisposable {
  /// <summary>
  /// Native map pointer paired with this wrapper, so the wrapper stays reachable for the duration
  /// of each native call; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal String_ButtonData_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_ButtonData_ObjectMap obj) {
    // A null map becomes a zero handle, so native code receives a null pointer instead of a
    // managed exception being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_ButtonData_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that a second Dispose, or the finalizer after
          // an explicit Dispose, cannot free the native map twice.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_ButtonData_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_ButtonData_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_String_ButtonData_ObjectMap__SWIG_0(), true) {
  }

  public String_ButtonData_ObjectMap(String_ButtonData_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_String_ButtonData_ObjectMap__SWIG_1(String_ButtonData_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public ButtonData_ObjectVector allValues() {
    ButtonData_ObjectVector ret = new ButtonData_ObjectVector(NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_keyExists(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected ButtonData _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap__objectForKey(swigCPtr, key);
    // Ownership is false, so disposing the returned ButtonData performs no native delete of the
    // object held in the map; a zero pointer maps to null.
    ButtonData ret = (cPtr == IntPtr.Zero) ? null : new ButtonData(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectForKey(ButtonData arg0, string key) {
    NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_setObjectForKey(swigCPtr, ButtonData.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectsForKeys(String_Vector keys) {
    NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.String_ButtonData_ObjectMap_removeAllObjects(swigCPtr);
  }

}
}
