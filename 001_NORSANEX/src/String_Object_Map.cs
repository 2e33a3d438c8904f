/*
 * Wraps a native map from string keys to BasicObject values and adds a C# dictionary surface: an
 * indexer, ContainsKey, Count and enumeration. The native-backed methods forward to
 * NORSANEXToolKitPINVOKE and, after each call that takes an argument, rethrow any exception
 * recorded in SWIGPendingException. It keeps its own ownership flag because it does not derive
 * from BasicObject.
 */
namespace NORSANEX {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A native map from names to objects, such as the infos of a notification.
/// </summary>
public class String_Object_Map : ObjectMapBase<string, BasicObject> , IDisposable, IEnumerable<KeyValuePair<string, BasicObject>> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only for maps this wrapper must delete; it is cleared before the delete, so Dispose frees
  /// the native map at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal String_Object_Map(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_Object_Map obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_Object_Map() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_Object_Map(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_Object_Map() : this(NORSANEXToolKitPINVOKE.new_String_Object_Map__SWIG_0(), true) {
  }

  public String_Object_Map(String_Object_Map objectMap) : this(NORSANEXToolKitPINVOKE.new_String_Object_Map__SWIG_1(String_Object_Map.getCPtr(objectMap)), true) {
    // A null source map is passed as a zero handle; any error from the native copy is rethrown
    // here.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    // The key list owns its native vector, so the caller should dispose it.
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_Object_Map_allKeys(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.String_Object_Map_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_Object_Map_keyExists(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A missing key yields null. The object returned is borrowed from the map.
  /// </summary>
  protected BasicObject _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_Object_Map__objectForKey(swigCPtr, key);
    // This is always a plain, non-owning BasicObject wrapper, not a more specific subclass.
    // Disposing it leaves the value in the map.
    BasicObject ret = (cPtr == IntPtr.Zero) ? null : new BasicObject(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectForKey(BasicObject arg0, string key) {
    // Arguments go value first, then key; the indexer setter puts them in this order.
    NORSANEXToolKitPINVOKE.String_Object_Map_setObjectForKey(swigCPtr, BasicObject.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_Object_Map_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectsForKeys(String_Vector keys) {
    NORSANEXToolKitPINVOKE.String_Object_Map_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public BasicObject this[string key] {
    get { return ObjectForKey(key); }
    set { setObjectForKey(value, key); }
  }

  public bool ContainsKey(string key) {
    return keyExists(key);
  }

  public int Count {
    // Narrows the native ulong count with a plain cast, so the result matches the map's size only
    // while that size is at most int.MaxValue.
    get { return (int)count(); }
  }

  public IEnumerator<KeyValuePair<string, BasicObject>> GetEnumerator() {
    // Enumeration walks the dictionary that ToDictionary returns, not the native map itself.
    return ToDictionary().GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public void removeAllObjects() {
    // Unlike the other mutators, this call does not check for a pending exception.
    NORSANEXToolKitPINVOKE.String_Object_Map_removeAllObjects(swigCPtr);
  }

}

}
