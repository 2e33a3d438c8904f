/*
 * Wraps a native ordered vector of photos, the type PhotoAlbum.photos returns. Callers can count,
 * search, read by position and edit it. Photos read out come back as non-owning wrappers, and
 * photos passed in travel as pointers, with null sent as zero. Disposal frees the native vector
 * only when this wrapper owns it, and does not chain to a base.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Photo_ObjectVector : ObjectVectorBase<Photo>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag read by Dispose; a vector from PhotoAlbum.photos starts with it true.
  /// </summary>
  protected bool swigCMemOwn;

  internal Photo_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Photo_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Photo_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// The lock makes explicit and finalizer calls take turns; clearing ownership and the handle
  /// keeps the native delete to one call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Photo_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static UInt64 NotFound {
    get {
      UInt64 ret = NORSANEXToolKitPINVOKE.Photo_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native vector, owned by this wrapper.
  /// </summary>
  public Photo_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_Photo_ObjectVector__SWIG_0(), true) {
  }

  public Photo_ObjectVector(Photo_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_Photo_ObjectVector__SWIG_1(Photo_ObjectVector.getCPtr(objectVector)), true) {
    // Throws here, as a managed exception, any failure the native copy left pending.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.Photo_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(Photo o) {
    bool ret = NORSANEXToolKitPINVOKE.Photo_ObjectVector_containsObject(swigCPtr, Photo.getCPtr(o));
    return ret;
  }

  public UInt64 indexOfObject(Photo o) {
    // For more than one position, use indexesOfObject, which returns a caller-owned UInt64_Vector.
    UInt64 ret = NORSANEXToolKitPINVOKE.Photo_ObjectVector_indexOfObject(swigCPtr, Photo.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(Photo o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.Photo_ObjectVector_indexesOfObject(swigCPtr, Photo.getCPtr(o)), true);
    return ret;
  }

  public override Photo objectAtIndex(UInt64 pos) {
    IntPtr ret = NORSANEXToolKitPINVOKE.Photo_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer gives null; otherwise a non-owning Photo, so disposing it does not free the
    // vector's element.
    Photo o = (ret == IntPtr.Zero) ? null : new Photo(ret, false);
    return o;
  }

  public Photo firstObject() {
    IntPtr ret = NORSANEXToolKitPINVOKE.Photo_ObjectVector_firstObject(swigCPtr);
    Photo o = (ret == IntPtr.Zero) ? null : new Photo(ret, false);
    return o;
  }

  public Photo lastObject() {
    IntPtr ret = NORSANEXToolKitPINVOKE.Photo_ObjectVector_lastObject(swigCPtr);
    Photo o = (ret == IntPtr.Zero) ? null : new Photo(ret, false);
    return o;
  }

  public void addObject(Photo o) {
    // A null photo goes across as a zero handle.
    NORSANEXToolKitPINVOKE.Photo_ObjectVector_addObject(swigCPtr, Photo.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.Photo_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(Photo o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Photo_ObjectVector_insertObjectAtIndex(swigCPtr, Photo.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(Photo o, UInt64 i) {
    NORSANEXToolKitPINVOKE.Photo_ObjectVector_replaceObjectAtIndex(swigCPtr, Photo.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.Photo_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
