/*
 * Wraps a native ordered vector of albums, exposing lookup, indexed access and in-place editing.
 * Unlike the element wrappers, it holds its own ownership flag and its disposal does not chain to
 * a base. Reads hand back albums as non-owning wrappers, while writes pass album pointers to
 * native code, with a null album sent as a zero pointer.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class PhotoAlbum_ObjectVector : ObjectVectorBase<PhotoAlbum>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for the native vector; Dispose deletes it only while this is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal PhotoAlbum_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PhotoAlbum_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhotoAlbum_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before deleting and zeroes the handle, so a repeat call from the finalizer
  /// does nothing native.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_PhotoAlbum_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static UInt64 NotFound {
    // Read from native on each access rather than stored.
    get {
      UInt64 ret = NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public PhotoAlbum_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_PhotoAlbum_ObjectVector__SWIG_0(), true) {
  }

  public PhotoAlbum_ObjectVector(PhotoAlbum_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_PhotoAlbum_ObjectVector__SWIG_1(PhotoAlbum_ObjectVector.getCPtr(objectVector)), true) {
    // Any failure from the native copy is held as pending; this check rethrows it in managed code.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(PhotoAlbum o) {
    bool ret = NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_containsObject(swigCPtr, PhotoAlbum.getCPtr(o));
    return ret;
  }

  public UInt64 indexOfObject(PhotoAlbum o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_indexOfObject(swigCPtr, PhotoAlbum.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(PhotoAlbum o) {
    // The index vector is owned by the caller and freed when it is disposed.
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_indexesOfObject(swigCPtr, PhotoAlbum.getCPtr(o)), true);
    return ret;
  }

  public override PhotoAlbum objectAtIndex(UInt64 pos) {
    IntPtr ret = NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_objectAtIndex(swigCPtr, pos);
    // A zero pointer becomes null; otherwise the wrapper is non-owning, so disposing it never
    // deletes the album inside the vector.
    PhotoAlbum o = (ret == IntPtr.Zero) ? null : new PhotoAlbum(ret, false);
    return o;
  }

  public PhotoAlbum firstObject() {
    IntPtr ret = NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_firstObject(swigCPtr);
    // Same null and ownership handling as objectAtIndex.
    PhotoAlbum o = (ret == IntPtr.Zero) ? null : new PhotoAlbum(ret, false);
    return o;
  }

  public PhotoAlbum lastObject() {
    IntPtr ret = NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_lastObject(swigCPtr);
    PhotoAlbum o = (ret == IntPtr.Zero) ? null : new PhotoAlbum(ret, false);
    return o;
  }

  public void addObject(PhotoAlbum o) {
    NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_addObject(swigCPtr, PhotoAlbum.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(PhotoAlbum o, UInt64 i) {
    NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_insertObjectAtIndex(swigCPtr, PhotoAlbum.getCPtr(o), i);
  }

  public void replaceObjectAtIndex(PhotoAlbum o, UInt64 i) {
    NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_replaceObjectAtIndex(swigCPtr, PhotoAlbum.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.PhotoAlbum_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
