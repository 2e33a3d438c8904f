/*
 * Wraps a native map from 64-bit keys to Photo objects, forwarding every query and update through
 * NORSANEXToolKitPINVOKE with the stored native pointer. A flag tracks whether this wrapper owns
 * the native map: maps built by the public constructors are owned and deleted on Dispose or
 * finalization, while maps wrapped from an existing pointer may be borrowed. The copy constructor
 * and removeObjectsForKeys check SWIGPendingException after the native call and rethrow any error
 * it holds.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_Photo_ObjectMap : ObjectMapBase<long, Photo> , IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a P/Invoke call using the pointer is
  /// still running; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native map; Dispose clears it before deleting, so
  /// a second Dispose cannot free the map twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_Photo_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Photo_ObjectMap obj) {
    // A null map becomes a zero handle, so native code receives a null pointer instead of failing
    // on a managed null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Photo_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes concurrent Dispose calls run one at a time, so the ownership check and the
    // delete happen at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_Photo_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a fresh native map and marks this wrapper as its owner.
  /// </summary>
  public Int64_Photo_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_Photo_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Makes a native copy of the given map; a null argument is passed as a zero handle, and any
  /// native error recorded during the copy is thrown here.
  /// </summary>
  public Int64_Photo_ObjectMap(Int64_Photo_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_Photo_ObjectMap__SWIG_1(Int64_Photo_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    // The returned vector is marked as owner of the native key list it wraps.
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Photo_ObjectVector allValues() {
    Photo_ObjectVector ret = new Photo_ObjectVector(NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected Photo _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap__objectForKey(swigCPtr, key);
    // A zero pointer yields null; otherwise the Photo wrapper is built with cMemoryOwn false, so
    // it is not marked as owner of the native object.
    Photo ret = (cPtr == global::System.IntPtr.Zero) ? null : new Photo(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The value comes before the key; a null Photo is sent as a zero handle.
  /// </summary>
  public void setObjectForKey(Photo arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_setObjectForKey(swigCPtr, Photo.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_Photo_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
