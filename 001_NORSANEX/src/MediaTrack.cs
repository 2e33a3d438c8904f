/*
 * Wraps a native media track object in a managed class whose properties read each value from the
 * native library through NORSANEXToolKitPINVOKE on first access, then keep it in a nullable
 * backing field. The public lowercase methods are thin native calls that take swigCPtr. The
 * capitalized properties call them only when HasSwigHandle() holds and otherwise fall back to 0,
 * false or "n/a". Property setters change only the managed cache, while the lowercase setter
 * methods write to the native object without touching that cache. Read-only properties turn Kind,
 * Status and CopyStatus values into image names and a column key, and Dispose frees the native
 * object only when this instance owns it.
 */
namespace NORSANEX {

using global::System;
using global::System.Runtime.InteropServices;


/// <summary>
/// Each instance holds two forms of one native pointer: swigCPtr for this class's own native calls,
/// and the upcast pointer handed to BasicObject, whose inherited swigCMemOwn flag decides whether
/// Dispose deletes it.
/// </summary>
public class MediaTrack : BasicObject, IDatasetObject
{
    /// <summary>
    /// Bit flags, declared new to hide an inherited member of the same name. Each kind owns one bit
    /// from 1 to 1024, so a native value may combine several, and KindUnknown (0) passes no HasFlag
    /// test.
    /// </summary>
    public new enum Kind : int {
        KindUnknown	   = 0,
        KindSong	   = 1 << 0,
        KindMusicVideo     = 1 << 1,
        KindMovie	   = 1 << 2,
        KindTVShow	   = 1 << 3, 
        KindRingtone	   = 1 << 4,
        KindVoiceMemo	   = 1 << 5,
        KindPodcast	   = 1 << 6,
        KindDigitalBooklet = 1 << 7,
        KindBook	   = 1 << 8,
        KindAudioBook	   = 1 << 9,
        KindiTunesU	   = 1 << 10,
    };

    /// <summary>
    /// Song plus music video: 1 | 2 = 3.
    /// </summary>
    public const MediaTrack.Kind KindMusicGroup = MediaTrack.Kind.KindSong | MediaTrack.Kind.KindMusicVideo;
    /// <summary>
    /// All eleven kind bits ORed together, bits 0 through 10, giving 2047; KindUnknown adds
    /// nothing.
    /// </summary>
    public const MediaTrack.Kind KindAny = KindMusicGroup | MediaTrack.Kind.KindMovie | MediaTrack.Kind.KindTVShow | MediaTrack.Kind.KindRingtone | MediaTrack.Kind.KindVoiceMemo | MediaTrack.Kind.KindPodcast | MediaTrack.Kind.KindDigitalBooklet | MediaTrack.Kind.KindBook | MediaTrack.Kind.KindAudioBook | MediaTrack.Kind.KindiTunesU;

    /// <summary>
    /// StatusAlreadyIniTunes (2) is the bit StatusImageNamed tests. There is no zero member, so a
    /// track without a handle reports 0, which sets no flag.
    /// </summary>
    public new enum Status : int {
        StatusNormal            = 1 << 0,
        StatusAlreadyIniTunes   = 1 << 1
    };

    /// <summary>
    /// CopyStatusImageNamed compares these by equality, so only the single values 1, 2 and 4 map to
    /// an image; a combination such as 3 falls through to "Clear".
    /// </summary>
    public enum CopyStatus : int {
        CopyStatusUnknown       = 0,
        CopyStatusCopied        = 1 << 0,
        CopyStatusDuplicate     = 1 << 1,
        CopyStatusError         = 1 << 2
    };
    
    /// <summary>
    /// Lazy caches: a null field means not yet read, the first get fills it and later gets reuse
    /// it. For the string fields, assigning null through the property makes the next get read the
    /// native value again.
    /// </summary>
    private long? _Uid = null;
    private uint? _TrackNumber = null;
    private uint? _TrackCount = null;
    private uint? _DiscNumber = null;
    private uint? _DiscCount = null;
    private uint? _Rating = null;
    private uint? _PlayCount = null;
    private uint? _SkipCount = null;
    private uint? _Bpm = null;
    private MediaTrack.Kind? _MediaTrackKind = null;
    private ulong? _Length = null;
    private ulong? _Size = null;
    private ulong? _StartTime = null;
    private ulong? _StopTime = null;
    private long? _ITunesLibraryTrackID = null;
    private string _ITunesLibraryPersistentID = null;

    private bool? _IsOniTunesMatch = null;
    private bool? _IsAlreadyIniTunes = null;

    private string _Title = null;
    private string _Comment = null;
    private string _FileType = null;
    private string _Path = null;

    private string _Composer = null;

    private string _DurationText = null;
    private string _DurationTextSmall = null;

    /// <summary>
    /// These are not nullable: default(DateTime) has Year 1, which the getters treat as not yet
    /// loaded.
    /// </summary>
    private global::System.DateTime _TimeAdded;
    private global::System.DateTime _TimePlayed;
    private global::System.DateTime _LastSkipped;
    private string _iTunesImportPath = null;

    private string _Genre = null;
    private string _Artist = null;
    private string _Album = null;

    private ulong? _PhysicalOrder = null;

    /// <summary>
    /// Pointer used for this class's native calls; it is zero after Dispose or when no native
    /// object was supplied.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes a zero pointer, so no native object is attached and values come from the property
    /// setters.
    /// </summary>
    public MediaTrack() : this(IntPtr.Zero, true) {
    }

    /// <summary>
    /// Shares the other track's native pointer without owning it, so disposing this copy never
    /// deletes the native object. Cached values and Playlist are not carried over, so the copy
    /// reads its values from native code afresh.
    /// </summary>
    public MediaTrack(MediaTrack track) : this(track.swigCPtr.Handle, false) {
    }

    /// <summary>
    /// Pattern shared by the numeric properties: read once from native code when a handle exists,
    /// else cache 0; a set replaces the cache without writing to the native object.
    /// </summary>
    public long Uid { get { if (!_Uid.HasValue) { _Uid = (this.HasSwigHandle() ? uid() : 0); } return (long)_Uid; } set { _Uid = value; }}
    public uint TrackNumber { get { if (!_TrackNumber.HasValue) { _TrackNumber = (this.HasSwigHandle() ? trackNumber() : 0); } return (uint)_TrackNumber; } set { _TrackNumber = value; }}
    public uint TrackCount { get { if (!_TrackCount.HasValue) { _TrackCount = (this.HasSwigHandle() ? trackCount() : 0); } return (uint)_TrackCount; } set { _TrackCount = value; }}
    public uint DiscNumber { get { if (!_DiscNumber.HasValue) { _DiscNumber = (this.HasSwigHandle() ? discNumber() : 0); } return (uint)_DiscNumber; } set { _DiscNumber = value; }}
    public uint DiscCount { get { if (!_DiscCount.HasValue)  { _DiscCount = (this.HasSwigHandle() ? discCount() : 0); } return (uint)_DiscCount; } set { _DiscCount = value; }}
    /// <summary>
    /// The native rating is divided by 20 with integer division, so 100 gives 5, 60 gives 3 and 59
    /// gives 2. A value assigned here is stored as given, not scaled.
    /// </summary>
    public uint Rating { get { if (!_Rating.HasValue) { _Rating = (this.HasSwigHandle() ? (rating() / 20) : 0); } return (uint)_Rating; } set { _Rating = value; }}
    public uint PlayCount { get { if (!_PlayCount.HasValue) { _PlayCount = (this.HasSwigHandle() ? playCount() : 0); } return (uint)_PlayCount; } set { _PlayCount = value; }}
    public uint SkipCount { get { if (!_SkipCount.HasValue) { _SkipCount = (this.HasSwigHandle() ? skipCount() : 0); } return (uint)_SkipCount; } set { _SkipCount = value; }}
    public uint Bpm { get { if (!_Bpm.HasValue) { _Bpm = (this.HasSwigHandle() ? bpm() : 0); } return (uint)_Bpm; } set { _Bpm = value; }}
    /// <summary>
    /// kind() casts the native int, so undefined bits survive; without a handle KindUnknown (0) is
    /// cached.
    /// </summary>
    public MediaTrack.Kind MediaTrackKind { get { if (!_MediaTrackKind.HasValue) { _MediaTrackKind = (this.HasSwigHandle() ? kind() : 0); } return (MediaTrack.Kind)_MediaTrackKind; } set { _MediaTrackKind = value; }}
    public ulong Length { get { if (!_Length.HasValue) { _Length = (this.HasSwigHandle() ? length() : 0); } return (ulong)_Length; } set { _Length = value; }}
    public ulong Size { get { if (!_Size.HasValue) { _Size = (this.HasSwigHandle() ? size() : 0); } return (ulong)_Size; } set { _Size = value; }}
    public ulong StartTime { get { if (!_StartTime.HasValue) { _StartTime = (this.HasSwigHandle() ? startTime() : 0); } return (ulong)_StartTime; } set { _StartTime = value; }}
    public ulong StopTime { get { if (!_StopTime.HasValue) { _StopTime = (this.HasSwigHandle() ? stopTime() : 0); } return (ulong)_StopTime; } set { _StopTime = value; }}
    public long ITunesLibraryTrackID { get { if (!_ITunesLibraryTrackID.HasValue) { _ITunesLibraryTrackID = (this.HasSwigHandle() ? iTunesLibraryTrackID() : 0); } return (long)_ITunesLibraryTrackID; } set { _ITunesLibraryTrackID = value; }}
    /// <summary>
    /// String pattern: without a handle the cache gets "n/a", and a null from native code becomes
    /// "", so later gets do not call native code again.
    /// </summary>
    public string ITunesLibraryPersistentID { get { if (_ITunesLibraryPersistentID == null) { _ITunesLibraryPersistentID = (this.HasSwigHandle() ? iTunesLibraryPersistentID() : "n/a") ?? ""; } return _ITunesLibraryPersistentID; } set { _ITunesLibraryPersistentID = value; }}
        
    public bool IsOniTunesMatch { get { if (!_IsOniTunesMatch.HasValue) { _IsOniTunesMatch = (this.HasSwigHandle() ? isOniTunesMatch() : false); } return (bool)_IsOniTunesMatch; } set { _IsOniTunesMatch = value; }}
    public bool IsAlreadyIniTunes { get { if (!_IsAlreadyIniTunes.HasValue) { _IsAlreadyIniTunes = (this.HasSwigHandle() ? isAlreadyIniTunes() : false); } return (bool)_IsAlreadyIniTunes; } set { _IsAlreadyIniTunes = value; }}

    public string Title { get { if (_Title == null) { _Title = (this.HasSwigHandle() ? title() : "n/a") ?? ""; } return _Title; } set { _Title = value; }}
    public string Comment { get { if (_Comment == null) { _Comment = (this.HasSwigHandle() ? comment() : "n/a") ?? ""; } return _Comment; } set { _Comment = value; }}
    public string FileType { get { if (_FileType == null) { _FileType = (this.HasSwigHandle() ? fileType() : "n/a") ?? ""; } return _FileType; } set { _FileType = value; }}
    public string Path { get { if (_Path == null) { _Path = (this.HasSwigHandle() ? path() : "n/a") ?? ""; } return _Path; } set { _Path = value; }}

    public string Composer { get { if (_Composer == null) { _Composer = (this.HasSwigHandle() ? composer() : "n/a") ?? ""; } return _Composer; } set { _Composer = value; }}

    public string DurationText { get { if (_DurationText == null) { _DurationText = (this.HasSwigHandle() ? durationText() : "n/a") ?? ""; } return _DurationText; } set { _DurationText = value; }}
    public string DurationTextSmall { get { if (_DurationTextSmall == null) { _DurationTextSmall = (this.HasSwigHandle() ? durationTextSmall() : "n/a") ?? ""; } return _DurationTextSmall; } set { _DurationTextSmall = value; }}

    /// <summary>
    /// Year &lt; 2 marks the field unloaded; the native timestamp, or 0 without a handle, is
    /// converted by DateTime.SystemDateTimeFromUnixTimestamp. These three properties have no
    /// setter.
    /// </summary>
    public global::System.DateTime TimeAdded { get { if (_TimeAdded.Year < 2) { if (this.HasSwigHandle()) { _TimeAdded = DateTime.SystemDateTimeFromUnixTimestamp(timeAdded()); } else { _TimeAdded = DateTime.SystemDateTimeFromUnixTimestamp(0); }} return _TimeAdded; }}
    public global::System.DateTime TimePlayed { get { if (_TimePlayed.Year < 2) { if (this.HasSwigHandle()) { _TimePlayed = DateTime.SystemDateTimeFromUnixTimestamp(timePlayed()); } else { _TimePlayed = DateTime.SystemDateTimeFromUnixTimestamp(0); }} return _TimePlayed; }}
    public global::System.DateTime LastSkipped { get { if (_LastSkipped.Year < 2) { if (this.HasSwigHandle()) { _LastSkipped = DateTime.SystemDateTimeFromUnixTimestamp(lastSkipped()); } else { _LastSkipped = DateTime.SystemDateTimeFromUnixTimestamp(0); }} return _LastSkipped; }}

    /// <summary>
    /// Not cached: each get makes a native call, so changes made through status(value) show at
    /// once. Without a handle it returns 0, which matches no Status flag.
    /// </summary>
    public MediaTrack.Status MediaTrackStatus { get { return (!this.HasSwigHandle() ? 0 : status()); }}
    public MediaTrack.CopyStatus CopiedStatus { get { return (!this.HasSwigHandle() ? MediaTrack.CopyStatus.CopyStatusUnknown : copyStatus()); }}
    /// <summary>
    /// Read fresh on each get like CopiedStatus, so results of setCopyStatus appear immediately; a
    /// null from native code becomes "".
    /// </summary>
    public string CopiedStatusText { get { return (!this.HasSwigHandle() ? "n/a" : copyStatusText()) ?? ""; }}
    public string CopiedStatusDescription { get { return (!this.HasSwigHandle() ? "n/a" : copyStatusDescription()) ?? ""; }}
    public string ITunesImportPath { get { if (_iTunesImportPath == null) { _iTunesImportPath = (this.HasSwigHandle() ? iTunesImportPath() : "n/a") ?? ""; } return _iTunesImportPath; } set { _iTunesImportPath = value; }}

    public string Genre { get { if (_Genre == null) { _Genre = (this.HasSwigHandle() ? genre() : "n/a") ?? ""; } return _Genre; } set { _Genre = value; }}
    public string Artist { get { if (_Artist == null) { _Artist = (this.HasSwigHandle() ? artist() : "n/a") ?? ""; } return _Artist; } set { _Artist = value; }}
    public string Album { get { if (_Album == null) { _Album = (this.HasSwigHandle() ? album() : "n/a") ?? ""; } return _Album; } set { _Album = value; }}

    /// <summary>
    /// Read on every get and never cached, unlike Title and the other string fields.
    /// </summary>
    public string FullTextIndex { get { return (!this.HasSwigHandle() ? "n/a" : fullTextIndex()) ?? ""; }}
    public ulong PhysicalOrder { get { if (!_PhysicalOrder.HasValue) { _PhysicalOrder = (this.HasSwigHandle() ? physicalOrder() : 0); } return (ulong)_PhysicalOrder; } set { _PhysicalOrder = value; }}

    public string StatusImageNamed
    {
        get {
            // A match takes priority. Otherwise the live native status flag is tested, which is
            // read separately from the cached IsAlreadyIniTunes that ColumnHeaderStatus uses.
            if (IsOniTunesMatch)
                return "ContactStorageiCloud";
            else if (MediaTrackStatus.HasFlag(MediaTrack.Status.StatusAlreadyIniTunes))
                return "MediaStatusAlreadyIniTunes";
            else
                return "Clear";
        }
    }

    public string KindImageNamed
    {
        get {
            // Tests run in a fixed order and the first matching bit wins. A value of 3
            // (KindMusicGroup) yields "MediaKindMusicVideo" because music video is tested before
            // song. Ringtone, voice memo, digital booklet, book and unknown fall through to
            // "Clear".
            if (MediaTrackKind.HasFlag(MediaTrack.Kind.KindAudioBook))
                return "MediaKindAudioBook";
            else if (MediaTrackKind.HasFlag(MediaTrack.Kind.KindiTunesU))
                return "MediaKindiTunesU";
            else if (MediaTrackKind.HasFlag(MediaTrack.Kind.KindMovie))
                return "MediaKindMovie";
            else if (MediaTrackKind.HasFlag(MediaTrack.Kind.KindMusicVideo))
                return "MediaKindMusicVideo";
            else if (MediaTrackKind.HasFlag(MediaTrack.Kind.KindPodcast))
                return "MediaKindPodcast";
            else if (MediaTrackKind.HasFlag(MediaTrack.Kind.KindSong))
                return "MediaKindSong";
            else  if (MediaTrackKind.HasFlag(MediaTrack.Kind.KindTVShow))
                return "MediaKindTVShow";
            else
                return "Clear";
        }
    }

    public string CopyStatusImageNamed
    {
        get {
            // Each comparison reads CopiedStatus again, which is a separate native call per test.
            if (CopiedStatus == MediaTrack.CopyStatus.CopyStatusCopied)
                return "MediaCopyStatusOK";
            else if (CopiedStatus == MediaTrack.CopyStatus.CopyStatusDuplicate)
                return "MediaCopyStatusDuplicate";
            else if (CopiedStatus == MediaTrack.CopyStatus.CopyStatusError)
                return "MediaCopyStatusError";
            else
                return "Clear";
        }
    }

    public int ColumnHeaderStatus
    {
        get {
            // Returns 2 for a match, 1 for already present and 0 otherwise; the match wins when
            // both are true.
            if (IsOniTunesMatch)
                return 2;
            else if (IsAlreadyIniTunes)
                return 1;
            else
                return 0;
        }
    }

    public MediaPlaylist Playlist { get; set; }


    /// <summary>
    /// The base receives the pointer converted by MediaTrack_SWIGUpcast, while swigCPtr keeps the
    /// unconverted one. cMemoryOwn decides whether Dispose may delete the native object.
    /// </summary>
    internal MediaTrack(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MediaTrack_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(MediaTrack obj) {
        // Lets a null track be passed to native calls as a zero pointer instead of throwing.
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MediaTrack() {
        // Runs only if Dispose was never called, because Dispose suppresses finalization.
        Dispose();
    }

    public override void Dispose() {
        // Serializes Dispose calls on the same instance, so the zero check, the delete and the
        // reset happen as one step.
        lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
                // The flag is cleared before delete_MediaTrack runs. A copy made by the
                // MediaTrack(MediaTrack) constructor never has the flag set, so only the owning
                // instance deletes.
                if (swigCMemOwn) {
                    swigCMemOwn = false;
                    NORSANEXToolKitPINVOKE.delete_MediaTrack(swigCPtr);
                }
                // Zeroing the handle makes any later Dispose skip the native delete.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            global::System.GC.SuppressFinalize(this);
            // The base releases its own pointer state after this class has finished.
            base.Dispose();
        }
    }

    /// <summary>
    /// Each accessor below is a direct native call with swigCPtr and bypasses the property caches.
    /// After Dispose it passes a zero pointer.
    /// </summary>
    public long uid() {
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_uid(swigCPtr);
      return ret;
    }

    /// <summary>
    /// artistUID, albumUID and syncUID have no caching property in this class.
    /// </summary>
    public long artistUID() {
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_artistUID(swigCPtr);
      return ret;
    }

    public long albumUID() {
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_albumUID(swigCPtr);
      return ret;
    }

    public long syncUID() {
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_syncUID(swigCPtr);
      return ret;
    }

    public uint trackNumber() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_trackNumber(swigCPtr);
      return ret;
    }

    public uint trackCount() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_trackCount(swigCPtr);
      return ret;
    }

    public uint discNumber() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_discNumber(swigCPtr);
      return ret;
    }

    public uint discCount() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_discCount(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Raw native rating, before the division by 20 that Rating applies.
    /// </summary>
    public uint rating() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_rating(swigCPtr);
      return ret;
    }

    public uint playCount() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_playCount(swigCPtr);
      return ret;
    }

    public uint skipCount() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_skipCount(swigCPtr);
      return ret;
    }

    public uint bpm() {
      uint ret = NORSANEXToolKitPINVOKE.MediaTrack_bpm(swigCPtr);
      return ret;
    }

    public MediaTrack.Kind kind() {
        // Casts the native int, so bits that no Kind member defines are kept.
        MediaTrack.Kind ret = (MediaTrack.Kind)NORSANEXToolKitPINVOKE.MediaTrack_kind(swigCPtr);
        return ret;
    }

    public ulong length() {
      ulong ret = NORSANEXToolKitPINVOKE.MediaTrack_length(swigCPtr);
      return ret;
    }

    public ulong size() {
      ulong ret = NORSANEXToolKitPINVOKE.MediaTrack_size(swigCPtr);
      return ret;
    }

    public ulong startTime() {
      ulong ret = NORSANEXToolKitPINVOKE.MediaTrack_startTime(swigCPtr);
      return ret;
    }

    public ulong stopTime() {
      ulong ret = NORSANEXToolKitPINVOKE.MediaTrack_stopTime(swigCPtr);
      return ret;
    }

    public ulong physicalOrder() {
      ulong ret = NORSANEXToolKitPINVOKE.MediaTrack_physicalOrder(swigCPtr);
      return ret;
    }

    public MediaTrack.Status status() {
        // Casts the native int, so bits outside the Status members are kept.
        MediaTrack.Status ret = (MediaTrack.Status)NORSANEXToolKitPINVOKE.MediaTrack_status__SWIG_0(swigCPtr);
        return ret;
    }

    public void status(MediaTrack.Status value) {
      // Writes the native status. MediaTrackStatus reads it back uncached, so the change shows at
      // once.
      NORSANEXToolKitPINVOKE.MediaTrack_status__SWIG_1(swigCPtr, (int)value);
    }

    public long iTunesLibraryTrackID() {
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_iTunesLibraryTrackID__SWIG_0(swigCPtr);
      return ret;
    }

    public void iTunesLibraryTrackID(long value) {
      // Writes only to the native object; a value already cached by ITunesLibraryTrackID stays
      // until the property is assigned.
      NORSANEXToolKitPINVOKE.MediaTrack_iTunesLibraryTrackID__SWIG_1(swigCPtr, value);
    }

    public String iTunesLibraryPersistentID() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_iTunesLibraryPersistentID__SWIG_0(swigCPtr);
      return ret;
    }

    public void iTunesLibraryPersistentID(String value) {
      NORSANEXToolKitPINVOKE.MediaTrack_iTunesLibraryPersistentID__SWIG_1(swigCPtr, value);
      // A failure recorded during the native call is retrieved and thrown here, after the call
      // returns.
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool isOniTunesMatch() {
      bool ret = NORSANEXToolKitPINVOKE.MediaTrack_isOniTunesMatch(swigCPtr);
      return ret;
    }

    public bool isAlreadyIniTunes() {
      bool ret = NORSANEXToolKitPINVOKE.MediaTrack_isAlreadyIniTunes__SWIG_0(swigCPtr);
      return ret;
    }

    public void isAlreadyIniTunes(bool value) {
      // Native write only; a value already cached by IsAlreadyIniTunes is not refreshed.
      NORSANEXToolKitPINVOKE.MediaTrack_isAlreadyIniTunes__SWIG_1(swigCPtr, value);
    }

    public long timeAdded() {
      // Native timestamp that TimeAdded converts with SystemDateTimeFromUnixTimestamp.
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_timeAdded(swigCPtr);
      return ret;
    }

    public long timePlayed() {
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_timePlayed(swigCPtr);
      return ret;
    }

    public long lastSkipped() {
      long ret = NORSANEXToolKitPINVOKE.MediaTrack_lastSkipped(swigCPtr);
      return ret;
    }

    public String title() {
      // Raw string getters can return null; only the properties turn null into "".
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_title(swigCPtr);
      return ret;
    }

    public String artist() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_artist(swigCPtr);
      return ret;
    }

    public String album() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_album(swigCPtr);
      return ret;
    }

    public String genre() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_genre(swigCPtr);
      return ret;
    }

    public String comment() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_comment(swigCPtr);
      return ret;
    }

    public String fileType() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_fileType(swigCPtr);
      return ret;
    }

    public String path() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_path(swigCPtr);
      return ret;
    }

    public String iTunesImportPath() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_iTunesImportPath__SWIG_0(swigCPtr);
      return ret;
    }

    public void iTunesImportPath(String value) {
      // Updates the native import path but not _iTunesImportPath, so ITunesImportPath keeps
      // returning its old value once it has been read.
      NORSANEXToolKitPINVOKE.MediaTrack_iTunesImportPath__SWIG_1(swigCPtr, value);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    }

    public String composer() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_composer(swigCPtr);
      return ret;
    }

    public String discNumberText() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_discNumberText(swigCPtr);
      return ret;
    }

    public String trackNumberText() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_trackNumberText(swigCPtr);
      return ret;
    }

    public String fullTextIndex() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_fullTextIndex(swigCPtr);
      return ret;
    }

    public MediaTrack.CopyStatus copyStatus() {
        // Casts the native int. CopyStatusImageNamed maps only the exact single values to images.
        MediaTrack.CopyStatus ret = (MediaTrack.CopyStatus)NORSANEXToolKitPINVOKE.MediaTrack_copyStatus(swigCPtr);
        return ret;
    }

    public String copyStatusText() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_copyStatusText(swigCPtr);
      return ret;
    }

    public String copyStatusDescription() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_copyStatusDescription(swigCPtr);
      return ret;
    }

    public String durationText() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_durationText(swigCPtr);
      return ret;
    }

    public String durationTextSmall() {
      string ret = NORSANEXToolKitPINVOKE.MediaTrack_durationTextSmall(swigCPtr);
      return ret;
    }

    public void setCopyStatus(MediaTrack.CopyStatus status, String text, String description) {
      // Sets status, text and description in one native call. The uncached CopiedStatus,
      // CopiedStatusText and CopiedStatusDescription show the change on their next read, and a
      // pending native exception is thrown after the call.
      NORSANEXToolKitPINVOKE.MediaTrack_setCopyStatus(swigCPtr, (int)status, text, description);
      if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    }

}

}
