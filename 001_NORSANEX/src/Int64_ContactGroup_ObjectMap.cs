/*
 * Wraps a native map from 64-bit keys to ContactGroup objects, giving key tests, lookups,
 * insertion, single, bulk and full removal, and copies of all keys and values. The wrapper stores
 * its own native pointer and ownership flag, and Dispose deletes the native map only when the flag
 * is set. Key and value snapshots are returned as new wrappers that own their native vectors. A
 * group looked up by key is wrapped without ownership, so it stays part of the map.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Int64_ContactGroup_ObjectMap : ObjectMapBase<long, ContactGroup> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// cMemoryOwn set to true makes Dispose delete the native map; set to false, the map outlives
  /// this wrapper.
  /// </summary>
  internal Int64_ContactGroup_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_ContactGroup_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_ContactGroup_ObjectMap() {
    Dispose();
  }

  /// <summary>
  /// The lock plus the zero-handle check mean only the first call can reach the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_ContactGroup_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_ContactGroup_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_ContactGroup_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// objectMap is copied on the native side into a new map owned by this wrapper; a native error is
  /// rethrown afterwards.
  /// </summary>
  public Int64_ContactGroup_ObjectMap(Int64_ContactGroup_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_ContactGroup_ObjectMap__SWIG_1(Int64_ContactGroup_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The returned vector owns its native storage, which Dispose on it deletes.
  /// </summary>
  public ContactGroup_ObjectVector allValues() {
    ContactGroup_ObjectVector ret = new ContactGroup_ObjectVector(NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  /// <summary>
  /// An absent key comes back as a zero pointer and so as null. A present one is wrapped as
  /// non-owning, so disposing the result does not remove or delete the stored group.
  /// </summary>
  protected ContactGroup _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap__objectForKey(swigCPtr, key);
    ContactGroup ret = (cPtr == IntPtr.Zero) ? null : new ContactGroup(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The group is passed before the key.
  /// </summary>
  public void setObjectForKey(ContactGroup arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_setObjectForKey(swigCPtr, ContactGroup.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  /// <summary>
  /// Unlike the other removals, this bulk call checks for and rethrows a pending native error.
  /// </summary>
  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_ContactGroup_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
