/*
 * Wraps a native playlist, exposing read methods and properties that substitute defaults when
 * HasSwigHandle() is false. Name caches its first read, and its setter can override that value.
 * Tracks copies the native track vector into a new list and tags each copy with this playlist and
 * its one-based position.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MediaPlaylist : BasicObject, IDatasetObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// Starts from a zero pointer, which also goes through the upcast for the base.
  /// </summary>
  public MediaPlaylist() : this(IntPtr.Zero, true) {
  }

  internal MediaPlaylist(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MediaPlaylist_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaPlaylist obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaPlaylist() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaPlaylist(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.MediaPlaylist_uid(swigCPtr);
    return ret;
  }

  public uint kind() {
    uint ret = NORSANEXToolKitPINVOKE.MediaPlaylist_kind(swigCPtr);
    return ret;
  }

  public MediaPlaylist.DistinguishedKind distinguishedKind() {
    MediaPlaylist.DistinguishedKind ret = (MediaPlaylist.DistinguishedKind)NORSANEXToolKitPINVOKE.MediaPlaylist_distinguishedKind(swigCPtr);
    return ret;
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.MediaPlaylist_name(swigCPtr);
    return ret;
  }

  public string persistentID() {
    string ret = NORSANEXToolKitPINVOKE.MediaPlaylist_persistentID(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.MediaPlaylist_fullTextIndex(swigCPtr);
    return ret;
  }

    public long Uid {
        get {
            return HasSwigHandle()?uid():0;
        }
    }
    
    /// <summary>
    /// Without a handle this returns 0, which is none of the declared Kind values (1 to 3).
    /// Otherwise the native uint is cast directly, so an undeclared number passes through as an
    /// unnamed Kind.
    /// </summary>
    public MediaPlaylist.Kind MediaPlaylistKind {
        get {
            return HasSwigHandle()? (Kind)kind():0;
        }
    }
    
    /// <summary>
    /// The first get stores the native name, or "" for null, or "n/a" without a handle, and later
    /// gets reuse it without calling native. A non-null set replaces it for good, while setting
    /// null makes the next get read again.
    /// </summary>
    private string _Name = null;
    public string Name {
        get {
            if (_Name == null) {
                _Name = HasSwigHandle()?(name() ?? ""):"n/a";
            }
            return _Name;
        }
        set {
            _Name = value;
        }
    }
    
    /// <summary>
    /// Rebuilt on every access. For a native vector of three tracks, the copies get PhysicalOrder
    /// 1, 2 and 3 in vector order, and each has Playlist set to this wrapper.
    /// </summary>
    public global::System.Collections.Generic.List<MediaTrack> Tracks {
        get {
            if (!HasSwigHandle()) {
                NORSANEX.Debugging.Obbevik.Warning("This MediaPlaylist object has not SWIG Hadle...(returninfg an empty array)");
                return new global::System.Collections.Generic.List<MediaTrack>();
            }
            global::System.Collections.Generic.List<MediaTrack> ret = new global::System.Collections.Generic.List<MediaTrack>();
            MediaTrack local_mt;
            ulong ponr = 1;
            foreach(MediaTrack media_track in this.tracks()) {
                local_mt = new MediaTrack(media_track);
                local_mt.Playlist=this;
                local_mt.PhysicalOrder=ponr;
                ret.Add(local_mt);
                ponr++;
            }
            return ret;
        }
    }
    
    /// <summary>
    /// Not cached, unlike Name, so each read calls native again.
    /// </summary>
    public string FullTextIndex {
        get {
            return HasSwigHandle()?(fullTextIndex() ?? ""):"n/a";
        }
    }

  public MediaTrack_ObjectVector tracks() {
    MediaTrack_ObjectVector ret = new MediaTrack_ObjectVector(NORSANEXToolKitPINVOKE.MediaPlaylist_tracks(swigCPtr), true);
    return ret;
  }

  public enum Kind {
    KindUser = 1,
    KindSmart = 2,
    KindUnknown = 3
  }


  /// <summary>
  /// The values are not contiguous, and the native int is cast straight to this enum, so a number
  /// not listed here still converts, as an unnamed value.
  /// </summary>
  public enum DistinguishedKind {
    DistinguishedKindUnknown = 0,
    DistinguishedKindMovies = 2,
    DistinguishedKindTVShows = 3,
    DistinguishedKindMusic = 4,
    DistinguishedKindAudioBooks = 5,
    DistinguishedKindPodcast = 10,
    DistinguishedKindPurchasedMusic = 19,
    DistinguishedKindGenius = 26,
    DistinguishedKindITunesU = 31
  }


}

}
