/*
 * Provides managed access to a native map from long keys to Note objects by passing the held
 * HandleRef into NORSANEXToolKitPINVOKE for every operation. Cleanup depends on ownership. Maps
 * created through the public constructors are owned and are deleted on the first Dispose or on
 * finalization. Maps wrapped without ownership are only detached.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_Note_ObjectMap : ObjectMapBase<long, Note>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for maps wrapped without ownership, in which case Dispose only clears the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_Note_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Note_ObjectMap obj) {
    // Maps null to a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Note_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Called only once per owned map, because the flag was just cleared and the handle is
          // zeroed next.
          NORSANEXToolKitPINVOKE.delete_Int64_Note_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_Note_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_Note_ObjectMap__SWIG_0(), true) {
  }

  public Int64_Note_ObjectMap(Int64_Note_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_Note_ObjectMap__SWIG_1(Int64_Note_ObjectMap.getCPtr(objectMap)), true) {
    // Rethrows an exception flagged by the native copy of objectMap.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Note_ObjectVector allValues() {
    Note_ObjectVector ret = new Note_ObjectVector(NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    // Count arrives as ulong, so callers narrowing it to int must handle values above
    // int.MaxValue.
    ulong ret = NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected Note _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap__objectForKey(swigCPtr, key);
    Note ret = (cPtr == IntPtr.Zero) ? null : new Note(cPtr, false);
    return ret;
  }

  public void setObjectForKey(Note arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_setObjectForKey(swigCPtr, Note.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    // Checks for and throws any exception the native bulk removal left pending.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_Note_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
