/*
 * Wraps a native ordered list of MediaPlaylist objects and plugs it into ObjectVectorBase by
 * overriding count and objectAtIndex. Every read and edit goes straight to the native list through
 * swigCPtr, and no managed copy is kept, so another wrapper of the same pointer sees changes at
 * once. Element getters return non-owning wrappers. indexesOfObject returns an owned index vector
 * that is freed when it is disposed.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MediaPlaylist_ObjectVector : ObjectVectorBase<MediaPlaylist>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MediaPlaylist_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaPlaylist_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaPlaylist_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the native delete and zeroing the handle afterwards make a
  /// repeated Dispose, including the one from the finalizer, skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaPlaylist_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  static public UInt64 NotFound {
    get {
      UInt64 ret = NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public MediaPlaylist_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_MediaPlaylist_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new, owned native vector from the other wrapper's handle. A null argument sends a
  /// zero handle, and any native error is rethrown after construction.
  /// </summary>
  public MediaPlaylist_ObjectVector(MediaPlaylist_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_MediaPlaylist_ObjectVector__SWIG_1(MediaPlaylist_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(MediaPlaylist o) {
    bool ret = NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_containsObject(swigCPtr, MediaPlaylist.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// The index is unsigned, so a missing item cannot be reported as a negative number.
  /// </summary>
  public UInt64 indexOfObject(MediaPlaylist o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_indexOfObject(swigCPtr, MediaPlaylist.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// The caller owns the returned index vector, and disposing it frees its native storage.
  /// </summary>
  public UInt64_Vector indexesOfObject(MediaPlaylist o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_indexesOfObject(swigCPtr, MediaPlaylist.getCPtr(o)), true);
    return ret;
  }

  public override MediaPlaylist objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_objectAtIndex(swigCPtr, pos);
    // Range checks are left to the native call. A zero pointer becomes null, and any other result
    // becomes a wrapper that never frees the playlist.
    MediaPlaylist ret = (cPtr == IntPtr.Zero) ? null : new MediaPlaylist(cPtr, false);
    return ret;
  }

  public MediaPlaylist firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_firstObject(swigCPtr);
    MediaPlaylist ret = (cPtr == IntPtr.Zero) ? null : new MediaPlaylist(cPtr, false);
    return ret;
  }

  public MediaPlaylist lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_lastObject(swigCPtr);
    MediaPlaylist ret = (cPtr == IntPtr.Zero) ? null : new MediaPlaylist(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Only o's native handle is passed. HandleRef keeps o reachable just for the call, so the list
  /// keeps no managed reference to it.
  /// </summary>
  public void addObject(MediaPlaylist o) {
    NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_addObject(swigCPtr, MediaPlaylist.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  /// <summary>
  /// The position i is unsigned and goes to native code unchanged, so any bounds handling happens
  /// there.
  /// </summary>
  public void insertObjectAtIndex(MediaPlaylist o, UInt64 i) {
    NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_insertObjectAtIndex(swigCPtr, MediaPlaylist.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(MediaPlaylist o, UInt64 i) {
    NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_replaceObjectAtIndex(swigCPtr, MediaPlaylist.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.MediaPlaylist_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
