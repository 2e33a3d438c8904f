/*
 * Exposes a native map from string keys to Backup objects as an ObjectMapBase<string, Backup>,
 * forwarding each call through NORSANEXToolKitPINVOKE. Key lists and value lists come back as
 * owned collections, while single lookups return non-owning Backup wrappers. Each call that takes
 * a string key checks afterwards for a pending native error and rethrows it.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class String_Backup_ObjectMap : ObjectMapBase<string, Backup> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal String_Backup_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(String_Backup_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~String_Backup_ObjectMap() {
    Dispose();
  }

  /// <summary>
  /// The finalizer and an explicit Dispose share this path; the ownership flag is cleared before
  /// the native delete, so the delete happens once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_String_Backup_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public String_Backup_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_String_Backup_ObjectMap__SWIG_0(), true) {
  }

  public String_Backup_ObjectMap(String_Backup_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_String_Backup_ObjectMap__SWIG_1(String_Backup_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Vector allKeys() {
    // Returns an owned String_Vector, whose native memory is deleted when the caller disposes it.
    String_Vector ret = new String_Vector(NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Backup_ObjectVector allValues() {
    // Also owned by the caller; the Backup objects read from it are separate wrappers.
    Backup_ObjectVector ret = new Backup_ObjectVector(NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(string key) {
    bool ret = NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_keyExists(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the returned Backup wrapper does not own the
  /// native object.
  /// </summary>
  protected Backup _objectForKey(string key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.String_Backup_ObjectMap__objectForKey(swigCPtr, key);
    Backup ret = (cPtr == IntPtr.Zero) ? null : new Backup(cPtr, false);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the value before the key; the Backup goes across by handle, and a null value becomes a
  /// zero pointer.
  /// </summary>
  public void setObjectForKey(Backup arg0, string key) {
    NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_setObjectForKey(swigCPtr, Backup.getCPtr(arg0), key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeObjectForKey(string key) {
    NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_removeObjectForKey(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes several keys in one native call using the handle of the given String_Vector.
  /// </summary>
  public void removeObjectsForKeys(String_Vector keys) {
    NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_removeObjectsForKeys(swigCPtr, String_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.String_Backup_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
