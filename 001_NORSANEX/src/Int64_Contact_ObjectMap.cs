/*
 * Gives C# code a handle on a native map from long keys to Contact objects, and each method passes
 * the stored HandleRef to its NORSANEXToolKitPINVOKE counterpart. Ownership decides cleanup. A map
 * built by the public constructors is owned and is deleted on Dispose or finalization. A map
 * wrapped through the internal constructor with cMemoryOwn false is left alone.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class Int64_Contact_ObjectMap : ObjectMapBase<long, Contact>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Read in Dispose and cleared there before deletion, so ownership is given up once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Int64_Contact_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Contact_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Contact_ObjectMap() {
    // Finalization runs the same cleanup as an explicit Dispose, so an owned map that was never
    // disposed is still deleted when the wrapper is collected.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_Contact_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when there was nothing to free, because a wrapper whose handle is already
      // cleared has no use for its finalizer.
      GC.SuppressFinalize(this);
    }
  }

  public Int64_Contact_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_Contact_ObjectMap__SWIG_0(), true) {
  }

  public Int64_Contact_ObjectMap(Int64_Contact_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_Contact_ObjectMap__SWIG_1(Int64_Contact_ObjectMap.getCPtr(objectMap)), true) {
    // If the native copy flagged an exception, it is rethrown here, after the wrapper has already
    // been built around the returned pointer.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Contact_ObjectVector allValues() {
    Contact_ObjectVector ret = new Contact_ObjectVector(NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  protected Contact _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap__objectForKey(swigCPtr, key);
    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
    return ret;
  }

  public void setObjectForKey(Contact arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_setObjectForKey(swigCPtr, Contact.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    // Unlike removeObjectForKey, this call checks for a pending native exception and rethrows it
    // as a managed one.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_Contact_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
