/*
 * Wraps a native map from 64-bit keys to VoiceMail objects, keeping only the native pointer and an
 * ownership flag on the managed side. Each method passes the pointer to its NORSANEXToolKitPINVOKE
 * counterpart and wraps any returned pointer in a managed object. Owned maps are deleted once, by
 * whichever of Dispose or the finalizer runs first. The copy constructor and removeObjectsForKeys
 * rethrow errors recorded in SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_VoiceMail_ObjectMap : ObjectMapBase<long, VoiceMail> , IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper so the wrapper stays reachable during
  /// each native call; reset to zero by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native map; it is set false before the delete, which makes
  /// a second Dispose skip it.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_VoiceMail_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_VoiceMail_ObjectMap obj) {
    // Returns a zero handle for null so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_VoiceMail_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking serializes concurrent Dispose calls; after the first one the handle is zero and the
    // body is skipped.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_VoiceMail_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native map owned by this wrapper.
  /// </summary>
  public Int64_VoiceMail_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_VoiceMail_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of another map, owned by the new wrapper; a null source becomes a zero handle and
  /// native errors are rethrown.
  /// </summary>
  public Int64_VoiceMail_ObjectMap(Int64_VoiceMail_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_VoiceMail_ObjectMap__SWIG_1(Int64_VoiceMail_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public VoiceMail_ObjectVector allValues() {
    // The vector is created as owner of the native value list it wraps.
    VoiceMail_ObjectVector ret = new VoiceMail_ObjectVector(NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected VoiceMail _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap__objectForKey(swigCPtr, key);
    // Zero means null is returned; otherwise the VoiceMail wrapper is built with cMemoryOwn false
    // and is not marked as owner of the native object.
    VoiceMail ret = (cPtr == global::System.IntPtr.Zero) ? null : new VoiceMail(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Value precedes key in the argument list; a null value is sent as a zero handle.
  /// </summary>
  public void setObjectForKey(VoiceMail arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_setObjectForKey(swigCPtr, VoiceMail.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_VoiceMail_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
