/*
 * Wraps a native map from 64-bit keys to VoiceMemo objects, with every call passing the stored
 * native pointer to a matching NORSANEXToolKitPINVOKE function. The managed side holds only that
 * pointer and a flag saying whether this wrapper deletes the native map on Dispose or
 * finalization. Returned keys and values arrive as new vector wrappers marked as owners of their
 * native data. The copy constructor and removeObjectsForKeys rethrow any error recorded in
 * SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_VoiceMemo_ObjectMap : ObjectMapBase<long, VoiceMemo> , IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive while a native call uses the pointer; Dispose replaces it
  /// with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native map; cleared before the delete so the map is
  /// freed once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_VoiceMemo_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_VoiceMemo_ObjectMap obj) {
    // Null becomes a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_VoiceMemo_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the map was already disposed, so the delete is skipped.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_VoiceMemo_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Prevents the finalizer from calling Dispose again after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public Int64_VoiceMemo_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_VoiceMemo_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the given map natively and owns the result; native errors raised by the copy are thrown
  /// here.
  /// </summary>
  public Int64_VoiceMemo_ObjectMap(Int64_VoiceMemo_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_VoiceMemo_ObjectMap__SWIG_1(Int64_VoiceMemo_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public VoiceMemo_ObjectVector allValues() {
    VoiceMemo_ObjectVector ret = new VoiceMemo_ObjectVector(NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected VoiceMemo _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap__objectForKey(swigCPtr, key);
    // Null for a zero pointer; otherwise a VoiceMemo wrapper built with cMemoryOwn false, so it is
    // not marked as owner of the native object.
    VoiceMemo ret = (cPtr == global::System.IntPtr.Zero) ? null : new VoiceMemo(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes the value before the key.
  /// </summary>
  public void setObjectForKey(VoiceMemo arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_setObjectForKey(swigCPtr, VoiceMemo.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    // Native errors from removing several keys are rethrown as managed exceptions.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_VoiceMemo_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
