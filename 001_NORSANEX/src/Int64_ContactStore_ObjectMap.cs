/*
 * Wraps a native map from 64-bit keys to ContactStore objects, and every member passes the held
 * handle to a matching NORSANEXToolKitPINVOKE function. The public constructors create a native
 * map that this wrapper owns. The internal constructor can also wrap a map that something else
 * owns, and Dispose and the finalizer delete only an owned map. Key and value collections come
 * back as owning wrappers, while a single lookup returns a non-owning ContactStore wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_ContactStore_ObjectMap : ObjectMapBase<long, ContactStore>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native map; false for a map this wrapper only refers to.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_ContactStore_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_ContactStore_ObjectMap obj) {
    // A null wrapper maps to a zero handle, so the native functions receive a null pointer instead
    // of the call failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_ContactStore_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete call means a second Dispose cannot delete the map
          // twice, for example when the finalizer runs after an explicit call.
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_ContactStore_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_ContactStore_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_ContactStore_ObjectMap__SWIG_0(), true) {
  }

  public Int64_ContactStore_ObjectMap(Int64_ContactStore_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_ContactStore_ObjectMap__SWIG_1(Int64_ContactStore_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public ContactStore_ObjectVector allValues() {
    ContactStore_ObjectVector ret = new ContactStore_ObjectVector(NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected ContactStore _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap__objectForKey(swigCPtr, key);
    // A zero pointer from the native lookup becomes null. Otherwise the new wrapper is created
    // without ownership, so disposing it leaves the native object in place.
    ContactStore ret = (cPtr == IntPtr.Zero) ? null : new ContactStore(cPtr, false);
    return ret;
  }

  public void setObjectForKey(ContactStore arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_setObjectForKey(swigCPtr, ContactStore.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_ContactStore_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
