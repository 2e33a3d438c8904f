/*
 * Bridges a native map of string keys to iCloudApp values into C#, with each method a thin call
 * into NORSANEXToolKitPINVOKE on the stored native pointer. Construction either adopts an existing
 * pointer with a given ownership flag or asks native code for a new map, or one built from a
 * source map, that the wrapper then owns. Values read back by key are non-owning iCloudApp
 * wrappers, while bulk reads return owning vector wrappers. Disposal can be repeated safely: the
 * first call frees an owned map and zeroes the pointer, and later calls find a zero handle and do
 * nothing native.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class String_iCloudApp_ObjectMap : ObjectMapBase<string, iCloudApp>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal String_iCloudApp_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_iCloudApp_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_iCloudApp_ObjectMap() {
    // Finalization reuses Dispose, so an undisposed owning wrapper still frees its native map when
    // it is collected.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper skips the delete but still drops its pointer below.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_iCloudApp_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_iCloudApp_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_String_iCloudApp_ObjectMap__SWIG_0(), true) {
  }

  public String_iCloudApp_ObjectMap(String_iCloudApp_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_String_iCloudApp_ObjectMap__SWIG_1(String_iCloudApp_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public iCloudApp_ObjectVector allValues() {
    iCloudApp_ObjectVector ret = new iCloudApp_ObjectVector(NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    // The entry count comes straight from native code as an unsigned 64-bit value and is read
    // without a pending-exception check.
    ulong ret = NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_keyExists(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected iCloudApp _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap__objectForKey(swigCPtr, key);
    iCloudApp ret = (cPtr == IntPtr.Zero) ? null : new iCloudApp(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectForKey(iCloudApp arg0, string key) {
    NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_setObjectForKey(swigCPtr, iCloudApp.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectsForKeys(String_Vector keys) {
    // String_Vector.getCPtr turns the managed key list into its native handle, so the keys must
    // already be held in a native string vector.
    NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.String_iCloudApp_ObjectMap_removeAllObjects(swigCPtr);
  }

}
}
