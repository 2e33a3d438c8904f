/*
 * Exposes a native map from long keys to MediaPlaylist objects through a thin wrapper whose
 * methods each hand the stored HandleRef to a NORSANEXToolKitPINVOKE function. Its lifetime
 * follows an ownership flag. Wrappers made by the public constructors own their map and delete it
 * when disposed or finalized. Lookups hand back playlist wrappers that do not own what they point
 * at.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_MediaPlaylist_ObjectMap : ObjectMapBase<long, MediaPlaylist>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether this wrapper deletes the native map; set once at construction and cleared on
  /// first disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_MediaPlaylist_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_MediaPlaylist_ObjectMap obj) {
    // Null becomes a zero handle, which lets the copy constructor and other callers pass a missing
    // map without dereferencing it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_MediaPlaylist_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the map was already released, so repeated Dispose calls only suppress
      // finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_MediaPlaylist_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Wraps a freshly created native map with ownership set, making this wrapper responsible for
  /// deleting it.
  /// </summary>
  public Int64_MediaPlaylist_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_MediaPlaylist_ObjectMap__SWIG_0(), true) {
  }

  public Int64_MediaPlaylist_ObjectMap(Int64_MediaPlaylist_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_MediaPlaylist_ObjectMap__SWIG_1(Int64_MediaPlaylist_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public MediaPlaylist_ObjectVector allValues() {
    MediaPlaylist_ObjectVector ret = new MediaPlaylist_ObjectVector(NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected MediaPlaylist _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap__objectForKey(swigCPtr, key);
    // No entry or a null native result yields null. A found playlist is wrapped with ownership
    // false, so Dispose on it does not free it.
    MediaPlaylist ret = (cPtr == IntPtr.Zero) ? null : new MediaPlaylist(cPtr, false);
    return ret;
  }

  public void setObjectForKey(MediaPlaylist arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_setObjectForKey(swigCPtr, MediaPlaylist.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    // The pending-exception check turns an error raised during the native bulk removal into a
    // managed exception thrown from here.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_MediaPlaylist_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
