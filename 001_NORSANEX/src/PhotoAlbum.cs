/*
 * Wraps a native album record with the same ownership and disposal scheme as Photo: the base gets
 * the upcast pointer, and Dispose deletes the native album only when this wrapper owns it.
 * Accessors forward to native calls; photos() is the one that allocates, returning a vector the
 * caller owns.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class PhotoAlbum : BasicObject {
  private HandleRef swigCPtr;

  internal PhotoAlbum(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.PhotoAlbum_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PhotoAlbum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhotoAlbum() {
    Dispose();
  }

  public override void Dispose() {
    // The lock keeps explicit and finalizer-driven disposal from running at once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_PhotoAlbum(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Member values are explicit and not contiguous, so code must use the named members rather than
  /// assume a sequence.
  /// </summary>
  public enum Kind {
    KindUnknown = 0,
    KindFace = 15,
    KindCameraRoll = 1000,
    KindMyPhotoStream = 1500,
    KindCloudShared = 1505,
    KindAlbum = 1550,
    KindEvent = 1551,
    KindPhotoLibrary = 1552,
    KindVideos = 10000,
    KindPanoramas = 10001
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.PhotoAlbum_uid(swigCPtr);
    return ret;
  }

  public long cachedPhotoCount() {
    long ret = NORSANEXToolKitPINVOKE.PhotoAlbum_cachedPhotoCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a plain int, not Kind; compare it against Kind members cast to int.
  /// </summary>
  public int kind() {
    int ret = NORSANEXToolKitPINVOKE.PhotoAlbum_kind(swigCPtr);
    return ret;
  }

  public string title() {
    string ret = NORSANEXToolKitPINVOKE.PhotoAlbum_title(swigCPtr);
    return ret;
  }

  public string iCloudGUID() {
    string ret = NORSANEXToolKitPINVOKE.PhotoAlbum_iCloudGUID(swigCPtr);
    return ret;
  }

  public string iCloudOwnerFirstname() {
    string ret = NORSANEXToolKitPINVOKE.PhotoAlbum_iCloudOwnerFirstname(swigCPtr);
    return ret;
  }

  public string iCloudOwnerLastname() {
    string ret = NORSANEXToolKitPINVOKE.PhotoAlbum_iCloudOwnerLastname(swigCPtr);
    return ret;
  }

  public string iCloudPublicURL() {
    string ret = NORSANEXToolKitPINVOKE.PhotoAlbum_iCloudPublicURL(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.PhotoAlbum_fullTextIndex(swigCPtr);
    return ret;
  }

  public string thumbnailPath() {
    string ret = NORSANEXToolKitPINVOKE.PhotoAlbum_thumbnailPath(swigCPtr);
    return ret;
  }

  public Photo_ObjectVector photos() {
    // Created with ownership true, so disposing the returned vector frees the native vector; Photo
    // wrappers read from it do not own their photos.
    Photo_ObjectVector ret = new Photo_ObjectVector(NORSANEXToolKitPINVOKE.PhotoAlbum_photos(swigCPtr), true);
    return ret;
  }

}

}
