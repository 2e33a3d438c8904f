/*
 * Manages a native photo dataset through its DatasetMobileManager base. Paired flag methods read
 * and set which album kinds are present, and collection methods return Int64-keyed maps of photos
 * and albums. Single-album lookups return albums directly. Photos are requested either by
 * getPhotosASync, which returns nothing, or by getPhotosSync, which returns a map, optionally
 * passing an Error object to native code. Maps handed out are owned by the caller; album wrappers
 * are not.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class PhotoManager : DatasetMobileManager {
  /// <summary>
  /// Pointer to the native PhotoManager; the DatasetMobileManager base holds the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  internal PhotoManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.PhotoManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PhotoManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhotoManager() {
    Dispose();
  }

  /// <summary>
  /// Deletes the manager natively only if owned, then chains to the base so its handle is released
  /// too.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_PhotoManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    // Static string constants are fetched from native on every read, so each access crosses the
    // interop boundary.
    get {
      string ret = NORSANEXToolKitPINVOKE.PhotoManager_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationPhotosUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.PhotoManager_NotificationPhotosUpdate_get();
      return ret;
    } 
  }

  /// <summary>
  /// Each flag is a getter and setter pair sharing one name: the overload without an argument reads
  /// the native value and the bool overload writes it.
  /// </summary>
  public bool trialCopy() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_trialCopy__SWIG_0(swigCPtr);
    return ret;
  }

  public void trialCopy(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_trialCopy__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindPhotoLibrary() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindPhotoLibrary__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindPhotoLibrary(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindPhotoLibrary__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindiCloud() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindiCloud__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindiCloud(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindiCloud__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindCameraRoll() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindCameraRoll__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindCameraRoll(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindCameraRoll__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindFace() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindFace__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindFace(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindFace__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindMyPhotoStream() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindMyPhotoStream__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindMyPhotoStream(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindMyPhotoStream__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindCloudShared() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindCloudShared__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindCloudShared(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindCloudShared__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindAlbum() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindAlbum__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindAlbum(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindAlbum__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindEvent() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindEvent__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindEvent(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindEvent__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindVideos() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindVideos__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindVideos(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindVideos__SWIG_1(swigCPtr, value);
  }

  public bool hasAlbumKindPanoramas() {
    bool ret = NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindPanoramas__SWIG_0(swigCPtr);
    return ret;
  }

  public void hasAlbumKindPanoramas(bool value) {
    NORSANEXToolKitPINVOKE.PhotoManager_hasAlbumKindPanoramas__SWIG_1(swigCPtr, value);
  }

  /// <summary>
  /// As an override, calls made through a DatasetMobileManager reference reach this PhotoManager
  /// native entry point.
  /// </summary>
  public override void clearData() {
    NORSANEXToolKitPINVOKE.PhotoManager_clearData(swigCPtr);
  }

  public Int64_Photo_ObjectMap photos() {
    // The map is owned by the caller; dispose it to free the native map. Each call builds a new
    // wrapper.
    Int64_Photo_ObjectMap ret = new Int64_Photo_ObjectMap(NORSANEXToolKitPINVOKE.PhotoManager_photos(swigCPtr), true);
    return ret;
  }

  public Int64_PhotoAlbum_ObjectMap albums() {
    Int64_PhotoAlbum_ObjectMap ret = new Int64_PhotoAlbum_ObjectMap(NORSANEXToolKitPINVOKE.PhotoManager_albums(swigCPtr), true);
    return ret;
  }

  public PhotoAlbum albumVideos() {
    IntPtr ret = NORSANEXToolKitPINVOKE.PhotoManager_albumVideos(swigCPtr);
    // A zero pointer yields null; the returned album is non-owning, so disposing it leaves the
    // manager's album in place.
    PhotoAlbum o = (ret == IntPtr.Zero) ? null : new PhotoAlbum(ret, false);
    return o;
  }

  public PhotoAlbum albumPanoramas() {
    IntPtr ret = NORSANEXToolKitPINVOKE.PhotoManager_albumPanoramas(swigCPtr);
    PhotoAlbum o = (ret == IntPtr.Zero) ? null : new PhotoAlbum(ret, false);
    return o;
  }

  public PhotoAlbum albumKind(PhotoAlbum.Kind kind) {
    // The enum goes across as its int value; for example, KindVideos is sent as 10000.
    IntPtr ret = NORSANEXToolKitPINVOKE.PhotoManager_albumKind(swigCPtr, (int)kind);
    PhotoAlbum o = (ret == IntPtr.Zero) ? null : new PhotoAlbum(ret, false);
    return o;
  }

  public void getPhotosASync() {
    NORSANEXToolKitPINVOKE.PhotoManager_getPhotosASync(swigCPtr);
  }

  public Int64_Photo_ObjectMap getPhotosSync(Error error) {
    // A null error is passed as a zero handle via getCPtr; the returned map is caller-owned either
    // way.
    Int64_Photo_ObjectMap ret = new Int64_Photo_ObjectMap(NORSANEXToolKitPINVOKE.PhotoManager_getPhotosSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public Int64_Photo_ObjectMap getPhotosSync() {
    // Same as above, but calls the native overload that takes no Error.
    Int64_Photo_ObjectMap ret = new Int64_Photo_ObjectMap(NORSANEXToolKitPINVOKE.PhotoManager_getPhotosSync__SWIG_1(swigCPtr), true);
    return ret;
  }

}

}
