/*
 * Holds a native map keyed by long whose values are MediaTrack objects, with every operation
 * forwarded through NORSANEXToolKitPINVOKE using the stored handle. The flag swigCMemOwn links the
 * wrapper to the native lifetime. When it is true, Dispose or the finalizer deletes the map once
 * and then zeroes the handle. Returned key and value vectors are owning wrappers, and single-track
 * lookups are not.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_MediaTrack_ObjectMap : ObjectMapBase<long, MediaTrack>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for maps this wrapper must delete; the internal constructor lets callers wrap a map
  /// without taking ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_MediaTrack_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper so the wrapper stays reachable for the duration
    // of each native call that receives it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_MediaTrack_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_MediaTrack_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_MediaTrack_ObjectMap(swigCPtr);
        }
        // Reset happens whether or not the map was owned, so an unowned wrapper also stops
        // pointing at the native map after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_MediaTrack_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_MediaTrack_ObjectMap__SWIG_0(), true) {
  }

  public Int64_MediaTrack_ObjectMap(Int64_MediaTrack_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_MediaTrack_ObjectMap__SWIG_1(Int64_MediaTrack_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_allKeys(swigCPtr), true);
    // The result is wrapped with ownership true, so disposing the returned vector frees the native
    // vector it was given.
    return ret;
  }

  public MediaTrack_ObjectVector allValues() {
    MediaTrack_ObjectVector ret = new MediaTrack_ObjectVector(NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected MediaTrack _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap__objectForKey(swigCPtr, key);
    // A zero pointer turns into null rather than a wrapper around an invalid address.
    MediaTrack ret = (cPtr == IntPtr.Zero) ? null : new MediaTrack(cPtr, false);
    return ret;
  }

  public void setObjectForKey(MediaTrack arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_setObjectForKey(swigCPtr, MediaTrack.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    // After the native call, any exception it flagged is retrieved and thrown.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_MediaTrack_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
