/*
 * Wraps a native map from long keys to Message objects, and each method calls the corresponding
 * NORSANEXToolKitPINVOKE function with the stored handle. A wrapper created by the public
 * constructors owns its map. Dispose or the finalizer deletes an owned map, then zeroes the handle
 * under a lock on the wrapper. Lookups return Message wrappers that do not own the native message.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_Message_ObjectMap : ObjectMapBase<long, Message>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: true means this wrapper deletes the native map on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_Message_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Message_ObjectMap obj) {
    // Returns the zero handle for null so native code sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Message_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs inside lock(this), so concurrent Dispose calls cannot both reach this delete.
          NORSANEXToolKitPINVOKE.delete_Int64_Message_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_Message_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_Message_ObjectMap__SWIG_0(), true) {
  }

  public Int64_Message_ObjectMap(Int64_Message_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_Message_ObjectMap__SWIG_1(Int64_Message_ObjectMap.getCPtr(objectMap)), true) {
    // A failure in the native copy surfaces here as a thrown exception rather than as a silently
    // bad map.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Message_ObjectVector allValues() {
    Message_ObjectVector ret = new Message_ObjectVector(NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected Message _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap__objectForKey(swigCPtr, key);
    // A zero pointer yields null; otherwise the wrapper is non-owning, so disposing it does not
    // delete the message.
    Message ret = (cPtr == IntPtr.Zero) ? null : new Message(cPtr, false);
    return ret;
  }

  public void setObjectForKey(Message arg0, long key) {
    // Only the message's handle is passed; this map wrapper keeps no managed reference to arg0.
    NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_setObjectForKey(swigCPtr, Message.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_Message_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
