/*
 * Wraps a native photo or video record. Each accessor passes the held native pointer to the
 * interop layer and returns its answer, caching nothing on the managed side. Instances are built
 * internally by collection and manager wrappers, and the ownership flag given then decides whether
 * Dispose deletes the native object.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Photo : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer while swigCPtr keeps the Photo pointer; HandleRef keeps
  /// this wrapper reachable during native calls that use it.
  /// </summary>
  internal Photo(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Photo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Photo obj) {
    // Null maps to a zero handle, so null can be passed straight to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Photo() {
    Dispose();
  }

  /// <summary>
  /// Reached from both explicit calls and the finalizer. Ownership is cleared before the native
  /// delete and the handle is zeroed, so a second call deletes nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Photo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public enum Kind {
    KindUnknown,
    KindPhoto,
    KindVideo
  }

  public enum Orientation {
    OrientationPortrait,
    OrientationLandscape
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.Photo_uid(swigCPtr);
    return ret;
  }

  public Photo.Kind kind() {
    // The native integer is cast as is; a value outside the three members still gives a Kind,
    // without error.
    Photo.Kind ret = (Photo.Kind)NORSANEXToolKitPINVOKE.Photo_kind(swigCPtr);
    return ret;
  }

  public int width() {
    int ret = NORSANEXToolKitPINVOKE.Photo_width(swigCPtr);
    return ret;
  }

  public int height() {
    int ret = NORSANEXToolKitPINVOKE.Photo_height(swigCPtr);
    return ret;
  }

  public Photo.Orientation orientation() {
    Photo.Orientation ret = (Photo.Orientation)NORSANEXToolKitPINVOKE.Photo_orientation(swigCPtr);
    return ret;
  }

  public long creationDate() {
    long ret = NORSANEXToolKitPINVOKE.Photo_creationDate(swigCPtr);
    return ret;
  }

  public long modificationDate() {
    long ret = NORSANEXToolKitPINVOKE.Photo_modificationDate(swigCPtr);
    return ret;
  }

  public uint duration() {
    uint ret = NORSANEXToolKitPINVOKE.Photo_duration(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.Photo_name(swigCPtr);
    return ret;
  }

  public string path() {
    string ret = NORSANEXToolKitPINVOKE.Photo_path(swigCPtr);
    return ret;
  }

  public string thumbnailPath() {
    string ret = NORSANEXToolKitPINVOKE.Photo_thumbnailPath(swigCPtr);
    return ret;
  }

  public string contentType() {
    string ret = NORSANEXToolKitPINVOKE.Photo_contentType(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.Photo_fullTextIndex(swigCPtr);
    return ret;
  }

  public ulong fileSize() {
    ulong ret = NORSANEXToolKitPINVOKE.Photo_fileSize(swigCPtr);
    return ret;
  }

  public string durationText() {
    string ret = NORSANEXToolKitPINVOKE.Photo_durationText(swigCPtr);
    return ret;
  }

  public string durationTextSmall() {
    string ret = NORSANEXToolKitPINVOKE.Photo_durationTextSmall(swigCPtr);
    return ret;
  }

}

}
