/*
 * Wraps a native map from 64-bit keys to Book objects, with lookup, insertion, removal and
 * snapshots of its keys and values. It has no BasicObject base, so it holds the native pointer and
 * the ownership flag itself. Dispose deletes the native map only when that flag is set. Key and
 * value lists come back as new owning vector wrappers, while a looked-up Book is a non-owning view
 * of the map's entry.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Int64_Book_ObjectMap : ObjectMapBase<long, Book> , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native map; when it is false, the native map is
  /// left alone.
  /// </summary>
  internal Int64_Book_ObjectMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64_Book_ObjectMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64_Book_ObjectMap() {
    Dispose();
  }

  /// <summary>
  /// After the first call the handle is zero, so repeated calls skip the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Int64_Book_ObjectMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64_Book_ObjectMap() : this(NORSANEXToolKitPINVOKE.new_Int64_Book_ObjectMap__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side builds a new map from objectMap, and this wrapper owns the copy; a pending
  /// native error is rethrown after construction.
  /// </summary>
  public Int64_Book_ObjectMap(Int64_Book_ObjectMap objectMap) : this(NORSANEXToolKitPINVOKE.new_Int64_Book_ObjectMap__SWIG_1(Int64_Book_ObjectMap.getCPtr(objectMap)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Disposing the returned vector deletes its native key list, because the wrapper is created as
  /// owner.
  /// </summary>
  public Int64_Vector allKeys() {
    Int64_Vector ret = new Int64_Vector(NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_allKeys(swigCPtr), true);
    return ret;
  }

  public Book_ObjectVector allValues() {
    Book_ObjectVector ret = new Book_ObjectVector(NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_allValues(swigCPtr), true);
    return ret;
  }

  public ulong count() {
    ulong ret = NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_count(swigCPtr);
    return ret;
  }

  public bool keyExists(long key) {
    bool ret = NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_keyExists(swigCPtr, key);
    return ret;
  }

  /// <summary>
  /// A missing key yields a zero pointer and thus null. A found Book is wrapped without ownership,
  /// so disposing it does not delete the map's entry.
  /// </summary>
  protected Book _objectForKey(long key) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap__objectForKey(swigCPtr, key);
    Book ret = (cPtr == IntPtr.Zero) ? null : new Book(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The value comes first and the key second.
  /// </summary>
  public void setObjectForKey(Book arg0, long key) {
    NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_setObjectForKey(swigCPtr, Book.getCPtr(arg0), key);
  }

  public void removeObjectForKey(long key) {
    NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_removeObjectForKey(swigCPtr, key);
  }

  /// <summary>
  /// Bulk removal is the only removal that checks for a pending native error.
  /// </summary>
  public void removeObjectsForKeys(Int64_Vector keys) {
    NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_removeObjectsForKeys(swigCPtr, Int64_Vector.getCPtr(keys));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Int64_Book_ObjectMap_removeAllObjects(swigCPtr);
  }

}

}
