/*
 * Wraps a native piece of message content, such as text, an image or a location, identified by uid
 * and part id. Each property reads its value through the matching lowercase method on first access
 * and keeps it in a nullable field. Later reads and setter assignments never go back to native
 * code. The KindIs properties classify the piece from the cached kind, and Dispose frees the
 * native object when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX
{
	public class MessagePiece : BasicObject {
  
  //Wrapper for content

  public enum Kind
  {
    /// <summary>
    /// Values run 0 to 6 in declaration order. 0, KindUnknown, is also what MessagePieceKind falls
    /// back to when no handle exists.
    /// </summary>
    KindUnknown,
    KindImage,
    KindVideo,
    KindAudio,
    KindVCard,
    KindVLocation,
    KindText
  }
  
  private long? _Uid;
  public long Uid 
  { 
		get {
			if (_Uid == null)
				_Uid = HasSwigHandle() ? uid () : 0;
			return (long) _Uid;
		}
		set { _Uid = value; }
	}

private uint? _PartID;
  public uint PartID
  { 
    get 
    {
      if (_PartID == null)
        _PartID = HasSwigHandle() ? partID () : 0;
      return (uint) _PartID;
    }
    set { _PartID = value; }
  }

private Kind? _MessagePieceKind;
  public Kind MessagePieceKind
  {
    get
    {
      if (_MessagePieceKind == null)
        _MessagePieceKind = HasSwigHandle() ? (Kind) kind () : 0;
      return (Kind) _MessagePieceKind;
    }
    set { _MessagePieceKind = value; }
  }

  private string _ContentType;
  public string ContentType
  {
    get
    {
      if (_ContentType == null)
        _ContentType = HasSwigHandle() ? contentType () ?? "" : "n/a";
      return _ContentType;
    }
    set { _ContentType = value; }
  }

  private string _Text;
  public string Text
  {
    get
    {
      if (_Text == null)
        _Text = HasSwigHandle() ? text () ?? "" : "n/a";
      return _Text;
    }
    set { _Text = value; }
  }

  private string _FilePath;
  public string FilePath
  {
    get
    {
      if (_FilePath == null)
        _FilePath = HasSwigHandle() ? filePath () ?? "" : "n/a";
      return _FilePath;
    }
    set { _FilePath = value; }
  }

  private string _ThumbnailPath;
  public string ThumbnailPath
  {
    get
    {
      if (_ThumbnailPath == null)
        _ThumbnailPath = HasSwigHandle() ? tumbnailPath() ?? "" : "n/a";
      return _ThumbnailPath;
    }
    set { _ThumbnailPath = value; }
  }

  private bool? _ThumbnailNeedsFilp;
  public bool ThumbnailNeedsFilp
  {
    get
    {
      if (_ThumbnailNeedsFilp == null)
        _ThumbnailNeedsFilp = HasSwigHandle() ? thumbnailNeedsFlip() : false;
      return (bool) _ThumbnailNeedsFilp;
    }
    set { _ThumbnailNeedsFilp = value; }
  }

  public bool KindIsText 
  { 
    get { return MessagePieceKind == Kind.KindText; } 
  }
  
  /// <summary>
  /// Only image, video and audio count as media; vCard and location pieces return false here.
  /// </summary>
  public bool KindIsMedia 
  { 
    get 
    { 
      return 
        MessagePieceKind == Kind.KindImage || 
          MessagePieceKind == Kind.KindVideo || 
          MessagePieceKind == Kind.KindAudio; 
    } 
  }
  
  public bool KindIsVCard 
  { 
    get { return MessagePieceKind == Kind.KindVCard; } 
  }
  
  public bool KindIsVLocation 
  { 
    get { return MessagePieceKind == Kind.KindVLocation; } 
  }
  
  public bool KindIsUnknown 
  { 
    get { return MessagePieceKind == Kind.KindUnknown; } 
  }


  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the result of MessagePiece_SWIGUpcast, while swigCPtr keeps the original
  /// pointer for the MessagePiece_ calls.
  /// </summary>
  internal MessagePiece(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MessagePiece_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(MessagePiece obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessagePiece() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      // Native memory is freed only when owned. The handle is zeroed either way, so a second
      // Dispose skips the delete, for example a finalizer run after an explicit call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MessagePiece(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public MessagePiece() : this(IntPtr.Zero, true) { }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.MessagePiece_uid(swigCPtr);
    return ret;
  }

  public uint partID() {
    uint ret = NORSANEXToolKitPINVOKE.MessagePiece_partID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native value is cast straight to Kind with no range check, so an unlisted code yields an
  /// undeclared enum value rather than KindUnknown.
  /// </summary>
  public Kind kind() {
    Kind ret = (Kind)NORSANEXToolKitPINVOKE.MessagePiece_kind(swigCPtr);
    return ret;
  }

  public string contentType() {
    string ret = NORSANEXToolKitPINVOKE.MessagePiece_contentType(swigCPtr);
    return ret;
  }

  public string text() {
    string ret = NORSANEXToolKitPINVOKE.MessagePiece_text(swigCPtr);
    return ret;
  }

  public string filePath() {
    string ret = NORSANEXToolKitPINVOKE.MessagePiece_filePath(swigCPtr);
    return ret;
  }

  public string tumbnailPath() {
    string ret = NORSANEXToolKitPINVOKE.MessagePiece_tumbnailPath(swigCPtr);
    return ret;
  }

  public bool thumbnailNeedsFlip() {
    bool ret = NORSANEXToolKitPINVOKE.MessagePiece_thumbnailNeedsFlip(swigCPtr);
    return ret;
  }

}
}
