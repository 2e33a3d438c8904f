/*
 * Wraps a native map from long keys to PhotoAlbum objects, and every member forwards the stored
 * HandleRef to a NORSANEXToolKitPINVOKE function. Construction through the public constructors
 * creates an owned native map. Dispose deletes an owned map once and zeroes the handle, and the
 * finalizer calls Dispose as well. Collections returned from the map own their native vectors,
 * while single album lookups do not own theirs.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_PhotoAlbum_ObjectMap : ObjectMapBase<long, PhotoAlbum>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native map; cleared during the first Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_PhotoAlbum_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The wrapper itself is the HandleRef target, keeping it alive across native calls that use
    // the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_PhotoAlbum_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_PhotoAlbum_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared first, so this delete runs at most once for an owned map.
          NORSANEXToolKitPINVOKE.delete_Int64_PhotoAlbum_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_PhotoAlbum_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_PhotoAlbum_ObjectMap__SWIG_0(), true) {
  }

  public Int64_PhotoAlbum_ObjectMap(Int64_PhotoAlbum_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_PhotoAlbum_ObjectMap__SWIG_1(Int64_PhotoAlbum_ObjectMap.getCPtr(objectMap)), true) {
    // Throws any exception the native copy constructor flagged.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public PhotoAlbum_ObjectVector allValues() {
    // Returned with ownership true, so the caller should dispose the vector to free its native
    // storage promptly.
    PhotoAlbum_ObjectVector ret = new PhotoAlbum_ObjectVector(NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected PhotoAlbum _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap__objectForKey(swigCPtr, key);
    // Null for a zero pointer; otherwise a non-owning PhotoAlbum wrapper that Dispose will not
    // delete.
    PhotoAlbum ret = (cPtr == IntPtr.Zero) ? null : new PhotoAlbum(cPtr, false);
    return ret;
  }

  public void setObjectForKey(PhotoAlbum arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_setObjectForKey(swigCPtr, PhotoAlbum.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    // Empties the native map in one call; no pending-exception check follows.
    NORSANEXToolKitPINVOKE.Int64_PhotoAlbum_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
