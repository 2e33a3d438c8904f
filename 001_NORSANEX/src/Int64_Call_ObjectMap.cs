/*
 * Wraps a native map from 64-bit keys to Call objects, used for keyed lookup, insertion, removal
 * and snapshots of keys and values. Ownership of the native map is tracked here by swigCMemOwn,
 * and Dispose deletes the native map only when it is set. allKeys and allValues return new
 * wrappers that own their native vectors. _objectForKey returns a Call that only views the stored
 * entry.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Int64_Call_ObjectMap : ObjectMapBase<long, Call> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// cMemoryOwn records whether this wrapper is responsible for deleting the native map.
  /// </summary>
  internal Int64_Call_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Call_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Call_ObjectMap() {
    Dispose();
  }

  /// <summary>
  /// Deletes only if owned, then zeroes the handle; a later call sees the zero handle and deletes
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_Call_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_Call_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_Call_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies objectMap natively into a map this wrapper owns, then rethrows any native error.
  /// </summary>
  public Int64_Call_ObjectMap(Int64_Call_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_Call_ObjectMap__SWIG_1(Int64_Call_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The returned vector is owning, so disposing it deletes the native list of values.
  /// </summary>
  public Call_ObjectVector allValues() {
    Call_ObjectVector ret = new Call_ObjectVector(NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  /// <summary>
  /// A zero pointer for an absent key gives null; otherwise the Call is a non-owning wrapper, and
  /// disposing it leaves the stored entry intact.
  /// </summary>
  protected Call _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap__objectForKey(swigCPtr, key);
    Call ret = (cPtr == IntPtr.Zero) ? null : new Call(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The Call argument precedes the key.
  /// </summary>
  public void setObjectForKey(Call arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_setObjectForKey(swigCPtr, Call.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  /// <summary>
  /// Only this bulk removal checks for and rethrows a pending native error.
  /// </summary>
  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_Call_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
