/*
 * Wraps a native map from 64-bit keys to Tone objects, passing the stored native pointer to a
 * NORSANEXToolKitPINVOKE function for every operation. Whether the native map is deleted on
 * Dispose depends on an ownership flag that the public constructors set to true. The copy
 * constructor and removeObjectsForKeys rethrow any error recorded in SWIGPendingException during
 * their native call.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_Tone_ObjectMap : ObjectMapBase<long, Tone> , IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so this object stays alive for the length of each
  /// P/Invoke call; zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only for maps this wrapper must delete; cleared before the delete so repeated Dispose
  /// calls free the map once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_Tone_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Tone_ObjectMap obj) {
    // Null maps are sent to native code as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Tone_ObjectMap() {
    // The finalizer delegates to Dispose, which calls GC.SuppressFinalize so an explicitly
    // disposed map is not finalized later.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_Tone_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_Tone_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_Tone_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the given map natively and owns the copy; a pending native error is thrown before the
  /// new wrapper is returned.
  /// </summary>
  public Int64_Tone_ObjectMap(Int64_Tone_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_Tone_ObjectMap__SWIG_1(Int64_Tone_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Tone_ObjectVector allValues() {
    Tone_ObjectVector ret = new Tone_ObjectVector(NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected Tone _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap__objectForKey(swigCPtr, key);
    // A zero pointer becomes null; any other pointer is wrapped with cMemoryOwn false, so the Tone
    // is not marked as owner of the native object.
    Tone ret = (cPtr == global::System.IntPtr.Zero) ? null : new Tone(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Argument order is value first, key second.
  /// </summary>
  public void setObjectForKey(Tone arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_setObjectForKey(swigCPtr, Tone.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    // Errors reported while removing the listed keys surface here as a managed exception.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_Tone_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
