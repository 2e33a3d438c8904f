/*
 * Provides a managed view of a native string-keyed map that holds iOSApp objects, keeping nothing
 * on the managed side beyond the native pointer and its ownership flag. Most calls into
 * NORSANEXToolKitPINVOKE are followed by a check that rethrows any native error parked in the
 * pending-exception slot; allKeys, allValues, count and removeAllObjects skip that check. Objects
 * fetched by key are wrapped without ownership, whereas the default and copying constructors
 * produce a wrapper that owns its native map. Dispose releases an owned map once and leaves a zero
 * handle that every later call passes along.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class String_iOSApp_ObjectMap : ObjectMapBase<string, iOSApp>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal String_iOSApp_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Wrapping the pointer in a HandleRef keeps this wrapper alive for the duration of each native
    // call that receives the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_iOSApp_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_iOSApp_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_iOSApp_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A fresh native map is created and the wrapper owns it, so Dispose will delete it.
  /// </summary>
  public String_iOSApp_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_String_iOSApp_ObjectMap__SWIG_0(), true) {
  }

  public String_iOSApp_ObjectMap(String_iOSApp_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_String_iOSApp_ObjectMap__SWIG_1(String_iOSApp_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public iOSApp_ObjectVector allValues() {
    iOSApp_ObjectVector ret = new iOSApp_ObjectVector(NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    // The native side decides whether the marshalled key string is present; a native error is
    // rethrown before the result is returned.
    bool ret = NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_keyExists(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected iOSApp _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap__objectForKey(swigCPtr, key);
    iOSApp ret = (cPtr == IntPtr.Zero) ? null : new iOSApp(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectForKey(iOSApp arg0, string key) {
    NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_setObjectForKey(swigCPtr, iOSApp.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectsForKeys(String_Vector keys) {
    NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    // Clears every entry natively without checking for a pending native exception.
    NORSANEXToolKitPINVOKE.String_iOSApp_ObjectMap_removeAllObjects(swigCPtr);
  }

}
}
