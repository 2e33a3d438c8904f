/*
 * Exposes a native string-to-Caller map to managed code, forwarding every operation through
 * NORSANEXToolKitPINVOKE with the native pointer held in swigCPtr. A wrapper built with cMemoryOwn
 * true frees the native map on Dispose or finalization, while one built with false only forgets
 * the pointer. The default constructor creates the map natively and the other public constructor
 * builds it natively from a source map; in both cases the new wrapper owns the result. Callers
 * should dispose the String_Vector and Caller_ObjectVector returned by allKeys and allValues,
 * since those wrappers own their native results.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class String_Caller_ObjectMap : ObjectMapBase<string, Caller>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper is responsible for deleting the native map; wrappers around borrowed
  /// pointers pass false.
  /// </summary>
  protected bool swigCMemOwn;

  internal String_Caller_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_Caller_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_Caller_ObjectMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_Caller_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_Caller_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_String_Caller_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// A null source passes a zero handle to the native constructor, and any native error is rethrown
  /// only after the wrapper has been set up.
  /// </summary>
  public String_Caller_ObjectMap(String_Caller_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_String_Caller_ObjectMap__SWIG_1(String_Caller_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Caller_ObjectVector allValues() {
    Caller_ObjectVector ret = new Caller_ObjectVector(NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_keyExists(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected Caller _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_Caller_ObjectMap__objectForKey(swigCPtr, key);
    // The returned Caller does not own its native object, so disposing it performs no native
    // delete; a missing entry, reported as a zero pointer, yields null.
    Caller ret = (cPtr == IntPtr.Zero) ? null : new Caller(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectForKey(Caller arg0, string key) {
    NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_setObjectForKey(swigCPtr, Caller.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectsForKeys(String_Vector keys) {
    NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.String_Caller_ObjectMap_removeAllObjects(swigCPtr);
  }

}
}
