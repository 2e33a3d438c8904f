/*
 * Wraps a native ordered list of MediaTrack objects and exposes it through ObjectVectorBase, whose
 * count and objectAtIndex it overrides. Searches, lookups and edits each forward to native code
 * through swigCPtr, and no state is kept on the managed side. Tracks handed back are borrowed
 * wrappers, while the index vector from indexesOfObject is owned by the caller.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MediaTrack_ObjectVector : ObjectVectorBase<MediaTrack>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MediaTrack_ObjectVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaTrack_ObjectVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaTrack_ObjectVector() {
    Dispose();
  }

  /// <summary>
  /// Dispose may run twice, once by hand and once from the finalizer. The cleared ownership flag
  /// and the zeroed handle make the second run free nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaTrack_ObjectVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  static public UInt64 NotFound {
    get {
      UInt64 ret = NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_NotFound_get();
      return ret;
    } 
  }

  public MediaTrack_ObjectVector() : this(NORSANEXToolKitPINVOKE.new_MediaTrack_ObjectVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates a separate native vector that this wrapper owns, seeded from objectVector's handle. A
  /// pending native error is thrown once the new wrapper exists.
  /// </summary>
  public MediaTrack_ObjectVector(MediaTrack_ObjectVector objectVector) : this(NORSANEXToolKitPINVOKE.new_MediaTrack_ObjectVector__SWIG_1(MediaTrack_ObjectVector.getCPtr(objectVector)), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public override UInt64 count() {
    UInt64 ret = NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_count(swigCPtr);
    return ret;
  }

  public bool containsObject(MediaTrack o) {
    bool ret = NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_containsObject(swigCPtr, MediaTrack.getCPtr(o));
    return ret;
  }

  /// <summary>
  /// The result is UInt64, so a miss cannot come back as -1. Compare results with values read from
  /// the native side, not with a negative number.
  /// </summary>
  public UInt64 indexOfObject(MediaTrack o) {
    UInt64 ret = NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_indexOfObject(swigCPtr, MediaTrack.getCPtr(o));
    return ret;
  }

  public UInt64_Vector indexesOfObject(MediaTrack o) {
    UInt64_Vector ret = new UInt64_Vector(NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_indexesOfObject(swigCPtr, MediaTrack.getCPtr(o)), true);
    return ret;
  }

  /// <summary>
  /// A zero pointer is mapped to null. Otherwise the MediaTrack wrapper is created without
  /// ownership, so disposing it leaves the element in the list.
  /// </summary>
  public override MediaTrack objectAtIndex(UInt64 pos) {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_objectAtIndex(swigCPtr, pos);
    MediaTrack ret = (cPtr == IntPtr.Zero) ? null : new MediaTrack(cPtr, false);
    return ret;
  }

  public MediaTrack firstObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_firstObject(swigCPtr);
    MediaTrack ret = (cPtr == IntPtr.Zero) ? null : new MediaTrack(cPtr, false);
    return ret;
  }

  public MediaTrack lastObject() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_lastObject(swigCPtr);
    MediaTrack ret = (cPtr == IntPtr.Zero) ? null : new MediaTrack(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Only the track's handle crosses to native code. The list gets no managed reference, and the
  /// HandleRef keeps the track alive only while the call runs.
  /// </summary>
  public void addObject(MediaTrack o) {
    NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_addObject(swigCPtr, MediaTrack.getCPtr(o));
  }

  public void removeObjectAtIndex(UInt64 i) {
    NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_removeObjectAtIndex(swigCPtr, i);
  }

  public void insertObjectAtIndex(MediaTrack o, UInt64 i) {
    NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_insertObjectAtIndex(swigCPtr, MediaTrack.getCPtr(o), i);
  }

  /// <summary>
  /// Replaces by position. Unsigned i is forwarded as is, with no managed bounds check.
  /// </summary>
  public void replaceObjectAtIndex(MediaTrack o, UInt64 i) {
    NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_replaceObjectAtIndex(swigCPtr, MediaTrack.getCPtr(o), i);
  }

  public void removeAllObjects() {
    NORSANEXToolKitPINVOKE.MediaTrack_ObjectVector_removeAllObjects(swigCPtr);
  }

}

}
