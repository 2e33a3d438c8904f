/*
 * Wraps a native media manager that extends DatasetMobileManager, exposing its track and playlist
 * data and starting operations on them. Static members read library-wide tracks and error strings
 * without an instance. Instance members either return map or vector wrappers marked as owned, or
 * return Operation_AutoPointer or MediaOperationCopyToComputer_AutoPointer handles for open, copy,
 * delete and playlist work, with an optional Operation.RunType. After most calls that take object
 * or string arguments, a pending native exception is rethrown as a managed one. Disposal deletes
 * the native object through this class first and then runs the base Dispose.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MediaManager : DatasetMobileManager {
  /// <summary>
  /// Holds the handle to the derived native object, while the base keeps a second handle to the
  /// same object cast to the base type.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast natively before it reaches the base constructor, because in C++ a
  /// base-class address can differ from the derived one. Both wrappers share the single inherited
  /// ownership flag.
  /// </summary>
  internal MediaManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MediaManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaManager() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived entry point first. Ownership is cleared before the delete, so
  /// base.Dispose, which runs afterwards, sees the flag already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Static strings are fetched from native code on each read, not cached.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaManager_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationMediaUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaManager_NotificationMediaUpdate_get();
      return ret;
    } 
  }

  /// <summary>
  /// The three iTunesLocalTracks overloads differ only in which arguments they pass, and omitted
  /// arguments take native defaults. The returned map wrapper owns its native map, so disposing it
  /// frees that map.
  /// </summary>
  public static Int64_MediaTrack_ObjectMap iTunesLocalTracks(bool onlyExistingFiles, MediaPlaylist_ObjectVector playlists) {
    Int64_MediaTrack_ObjectMap ret = new Int64_MediaTrack_ObjectMap(NORSANEXToolKitPINVOKE.MediaManager_iTunesLocalTracks__SWIG_0(onlyExistingFiles, MediaPlaylist_ObjectVector.getCPtr(playlists)), true);
    return ret;
  }

  public static Int64_MediaTrack_ObjectMap iTunesLocalTracks(bool onlyExistingFiles) {
    Int64_MediaTrack_ObjectMap ret = new Int64_MediaTrack_ObjectMap(NORSANEXToolKitPINVOKE.MediaManager_iTunesLocalTracks__SWIG_1(onlyExistingFiles), true);
    return ret;
  }

  public static Int64_MediaTrack_ObjectMap iTunesLocalTracks() {
    Int64_MediaTrack_ObjectMap ret = new Int64_MediaTrack_ObjectMap(NORSANEXToolKitPINVOKE.MediaManager_iTunesLocalTracks__SWIG_2(), true);
    return ret;
  }

  /// <summary>
  /// Works on the two maps that are passed in, with updateIDs forwarded unchanged. A null map
  /// reaches native code as a zero handle, and failures surface as a rethrown pending exception.
  /// </summary>
  public static void setTrackCopyStatusFromTrackSource(Int64_MediaTrack_ObjectMap tracks, Int64_MediaTrack_ObjectMap source, bool updateIDs) {
    NORSANEXToolKitPINVOKE.MediaManager_setTrackCopyStatusFromTrackSource(Int64_MediaTrack_ObjectMap.getCPtr(tracks), Int64_MediaTrack_ObjectMap.getCPtr(source), updateIDs);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// trialCopy is a getter and setter pair over one native setting; the setter checks no pending
  /// exception.
  /// </summary>
  public bool trialCopy() {
    bool ret = NORSANEXToolKitPINVOKE.MediaManager_trialCopy__SWIG_0(swigCPtr);
    return ret;
  }

  public void trialCopy(bool value) {
    NORSANEXToolKitPINVOKE.MediaManager_trialCopy__SWIG_1(swigCPtr, value);
  }

  public string getiTunesMediaFolder() {
    string ret = NORSANEXToolKitPINVOKE.MediaManager_getiTunesMediaFolder(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The override routes clearData to the derived native entry point, so a call made through a
  /// DatasetMobileManager reference still reaches MediaManager's version.
  /// </summary>
  public override void clearData() {
    NORSANEXToolKitPINVOKE.MediaManager_clearData(swigCPtr);
  }

  /// <summary>
  /// Each call builds a new owning wrapper around what native code returns. Repeated calls
  /// therefore yield separate objects, and each one needs disposing.
  /// </summary>
  public Int64_MediaTrack_ObjectMap tracks() {
    Int64_MediaTrack_ObjectMap ret = new Int64_MediaTrack_ObjectMap(NORSANEXToolKitPINVOKE.MediaManager_tracks(swigCPtr), true);
    return ret;
  }

  public Int64_MediaPlaylist_ObjectMap playlists() {
    Int64_MediaPlaylist_ObjectMap ret = new Int64_MediaPlaylist_ObjectMap(NORSANEXToolKitPINVOKE.MediaManager_playlists(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// getMediaASync returns no value. getMediaSync returns the track map directly and, when given an
  /// Error argument, can also report failure there.
  /// </summary>
  public void getMediaASync() {
    NORSANEXToolKitPINVOKE.MediaManager_getMediaASync(swigCPtr);
  }

  public Int64_MediaTrack_ObjectMap getMediaSync(Error error) {
    Int64_MediaTrack_ObjectMap ret = new Int64_MediaTrack_ObjectMap(NORSANEXToolKitPINVOKE.MediaManager_getMediaSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public Int64_MediaTrack_ObjectMap getMediaSync() {
    Int64_MediaTrack_ObjectMap ret = new Int64_MediaTrack_ObjectMap(NORSANEXToolKitPINVOKE.MediaManager_getMediaSync__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// open takes either one item identifier or an Int64_Vector of identifiers, and only the vector
  /// overloads check for a pending native exception. Each overload returns an owning
  /// Operation_AutoPointer for the caller to dispose.
  /// </summary>
  public Operation_AutoPointer open(long item, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_open__SWIG_0(swigCPtr, item, (int)runType), true);
    return ret;
  }

  public Operation_AutoPointer open(long item) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_open__SWIG_1(swigCPtr, item), true);
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_open__SWIG_2(swigCPtr, Int64_Vector.getCPtr(items), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Operation_AutoPointer open(Int64_Vector items) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_open__SWIG_3(swigCPtr, Int64_Vector.getCPtr(items)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The destination path and both folder flags are forwarded unchanged; without runType, the
  /// native default run type applies.
  /// </summary>
  public MediaOperationCopyToComputer_AutoPointer copyToComputer(Int64_Vector items, string destinationPath, bool createFolderArtist, bool createFolderAlbum, Operation.RunType runType) {
    MediaOperationCopyToComputer_AutoPointer ret = new MediaOperationCopyToComputer_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToComputer__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, createFolderArtist, createFolderAlbum, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MediaOperationCopyToComputer_AutoPointer copyToComputer(Int64_Vector items, string destinationPath, bool createFolderArtist, bool createFolderAlbum) {
    MediaOperationCopyToComputer_AutoPointer ret = new MediaOperationCopyToComputer_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToComputer__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), destinationPath, createFolderArtist, createFolderAlbum), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// copyToiTunes returns the same MediaOperationCopyToComputer_AutoPointer type as copyToComputer,
  /// so results from both can be handled alike.
  /// </summary>
  public MediaOperationCopyToComputer_AutoPointer copyToiTunes(Int64_Vector items, bool copyToiTunesImportPlaylists, Operation.RunType runType) {
    MediaOperationCopyToComputer_AutoPointer ret = new MediaOperationCopyToComputer_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToiTunes__SWIG_0(swigCPtr, Int64_Vector.getCPtr(items), copyToiTunesImportPlaylists, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MediaOperationCopyToComputer_AutoPointer copyToiTunes(Int64_Vector items, bool copyToiTunesImportPlaylists) {
    MediaOperationCopyToComputer_AutoPointer ret = new MediaOperationCopyToComputer_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToiTunes__SWIG_1(swigCPtr, Int64_Vector.getCPtr(items), copyToiTunesImportPlaylists), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an existing Operation instead of creating one, and returns only a bool rather than a new
  /// operation handle.
  /// </summary>
  public virtual bool copyTrackToComputer(MediaTrack track, string destinationPath, Operation operation) {
    bool ret = NORSANEXToolKitPINVOKE.MediaManager_copyTrackToComputer(swigCPtr, MediaTrack.getCPtr(track), destinationPath, Operation.getCPtr(operation));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// copyToDevice accepts either track objects or plain file paths. Its four overloads differ only
  /// in the argument kind and in whether runType is given.
  /// </summary>
  public virtual Operation_AutoPointer copyToDevice(MediaTrack_ObjectVector tracks, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToDevice__SWIG_0(swigCPtr, MediaTrack_ObjectVector.getCPtr(tracks), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer copyToDevice(MediaTrack_ObjectVector tracks) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToDevice__SWIG_1(swigCPtr, MediaTrack_ObjectVector.getCPtr(tracks)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer copyToDevice(String_Vector paths, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToDevice__SWIG_2(swigCPtr, String_Vector.getCPtr(paths), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer copyToDevice(String_Vector paths) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_copyToDevice__SWIG_3(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The tracks vector is read through its handle, and a null vector becomes a zero handle. The
  /// result is an owned operation, like those of the copy calls.
  /// </summary>
  public virtual Operation_AutoPointer deleteTracksFromDevice(MediaTrack_ObjectVector tracks, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_deleteTracksFromDevice__SWIG_0(swigCPtr, MediaTrack_ObjectVector.getCPtr(tracks), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer deleteTracksFromDevice(MediaTrack_ObjectVector tracks) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_deleteTracksFromDevice__SWIG_1(swigCPtr, MediaTrack_ObjectVector.getCPtr(tracks)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unnamed createPlaylist overloads leave naming to native code and skip the
  /// pending-exception check. Only the named ones check for a pending exception.
  /// </summary>
  public virtual Operation_AutoPointer createPlaylist(Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_createPlaylist__SWIG_0(swigCPtr, (int)runType), true);
    return ret;
  }

  public virtual Operation_AutoPointer createPlaylist() {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_createPlaylist__SWIG_1(swigCPtr), true);
    return ret;
  }

  public virtual Operation_AutoPointer createPlaylist(string name, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_createPlaylist__SWIG_2(swigCPtr, name, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer createPlaylist(string name) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_createPlaylist__SWIG_3(swigCPtr, name), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Several playlists can be deleted in one operation by passing them together in the vector.
  /// </summary>
  public virtual Operation_AutoPointer deletePlaylist(MediaPlaylist_ObjectVector playlists, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_deletePlaylist__SWIG_0(swigCPtr, MediaPlaylist_ObjectVector.getCPtr(playlists), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer deletePlaylist(MediaPlaylist_ObjectVector playlists) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_deletePlaylist__SWIG_1(swigCPtr, MediaPlaylist_ObjectVector.getCPtr(playlists)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a name, only the playlist is passed and no pending exception is checked; the overloads
  /// with a name perform that check.
  /// </summary>
  public virtual Operation_AutoPointer renamePlaylist(MediaPlaylist playlist, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_renamePlaylist__SWIG_0(swigCPtr, MediaPlaylist.getCPtr(playlist), (int)runType), true);
    return ret;
  }

  public virtual Operation_AutoPointer renamePlaylist(MediaPlaylist playlist) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_renamePlaylist__SWIG_1(swigCPtr, MediaPlaylist.getCPtr(playlist)), true);
    return ret;
  }

  public virtual Operation_AutoPointer renamePlaylist(MediaPlaylist playlist, string name, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_renamePlaylist__SWIG_2(swigCPtr, MediaPlaylist.getCPtr(playlist), name, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer renamePlaylist(MediaPlaylist playlist, string name) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_renamePlaylist__SWIG_3(swigCPtr, MediaPlaylist.getCPtr(playlist), name), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// copyToDevice here is a bool flag forwarded to native code, not a call to the copyToDevice
  /// methods.
  /// </summary>
  public virtual Operation_AutoPointer addToPlaylist(MediaPlaylist playlist, MediaTrack_ObjectVector tracks, bool copyToDevice, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_addToPlaylist__SWIG_0(swigCPtr, MediaPlaylist.getCPtr(playlist), MediaTrack_ObjectVector.getCPtr(tracks), copyToDevice, (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer addToPlaylist(MediaPlaylist playlist, MediaTrack_ObjectVector tracks, bool copyToDevice) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_addToPlaylist__SWIG_1(swigCPtr, MediaPlaylist.getCPtr(playlist), MediaTrack_ObjectVector.getCPtr(tracks), copyToDevice), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors addToPlaylist but without the device flag.
  /// </summary>
  public virtual Operation_AutoPointer removeFromPlaylist(MediaPlaylist playlist, MediaTrack_ObjectVector tracks, Operation.RunType runType) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_removeFromPlaylist__SWIG_0(swigCPtr, MediaPlaylist.getCPtr(playlist), MediaTrack_ObjectVector.getCPtr(tracks), (int)runType), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Operation_AutoPointer removeFromPlaylist(MediaPlaylist playlist, MediaTrack_ObjectVector tracks) {
    Operation_AutoPointer ret = new Operation_AutoPointer(NORSANEXToolKitPINVOKE.MediaManager_removeFromPlaylist__SWIG_1(swigCPtr, MediaPlaylist.getCPtr(playlist), MediaTrack_ObjectVector.getCPtr(tracks)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning vector wrapper built from the given paths; native failures surface as a
  /// rethrown pending exception.
  /// </summary>
  public MediaTrack_ObjectVector mediaTracksFromFiles(String_Vector paths) {
    MediaTrack_ObjectVector ret = new MediaTrack_ObjectVector(NORSANEXToolKitPINVOKE.MediaManager_mediaTracksFromFiles(swigCPtr, String_Vector.getCPtr(paths)), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike mediaTracksFromFiles, the result is an owning wrapper of an opaque type rather than a
  /// MediaTrack collection.
  /// </summary>
  public SWIGTYPE_p_NORSANEX__AutoPointerT_NORSANEX__MediaTrack_t mediaTrackFromFile(string path) {
    SWIGTYPE_p_NORSANEX__AutoPointerT_NORSANEX__MediaTrack_t ret = new SWIGTYPE_p_NORSANEX__AutoPointerT_NORSANEX__MediaTrack_t(NORSANEXToolKitPINVOKE.MediaManager_mediaTrackFromFile(swigCPtr, path), true);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null track reaches native code as a zero handle, and no pending exception is checked.
  /// </summary>
  public bool trackExists(MediaTrack track) {
    bool ret = NORSANEXToolKitPINVOKE.MediaManager_trackExists(swigCPtr, MediaTrack.getCPtr(track));
    return ret;
  }

  /// <summary>
  /// The identifier is requested from native code on each call. It is a long, matching the Int64
  /// keys of the track maps.
  /// </summary>
  public long uniqueIDForNewTrack() {
    long ret = NORSANEXToolKitPINVOKE.MediaManager_uniqueIDForNewTrack(swigCPtr);
    return ret;
  }

}

}
