/*
 * Wraps a native message record in a managed class. Each lowercase method forwards to
 * NORSANEXToolKitPINVOKE with the stored handle. Each PascalCase property calls its method once
 * and keeps the result in a backing field. When HasSwigHandle() is false, the properties fall back
 * to fixed values instead of calling native code: 0, false, "n/a", an empty list or a new
 * MessageGroup. The public constructor passes a zero pointer, so an object built that way starts
 * with no native record behind it. Dispose deletes the native object only when this wrapper owns
 * it.
 */
namespace NORSANEX
{

using System;
using System.Runtime.InteropServices;

public class Message : BasicObject, IDatasetObject {
  /// <summary>
  /// Handle used for every Message_* call; Dispose replaces it with a zero handle so later calls
  /// get a null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public Message() : this(IntPtr.Zero, true) {
  }

  /// <summary>
  /// The base class receives the pointer converted by Message_SWIGUpcast, while this field keeps
  /// the original pointer for Message_* calls; a HandleRef holding this keeps the wrapper reachable
  /// for the length of each P/Invoke call.
  /// </summary>
  internal Message(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Message_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Message obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than the
    // call failing on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Message() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before delete_Message and the handle is zeroed, all under the
  /// lock, so a second Dispose (explicit or from the finalizer) deletes nothing again; base.Dispose
  /// then releases the base-class part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Message(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public enum Kind {
    KindSMS = 1,
    KindMMS = 2,
    KindiMessage = 3
  }

  public enum Flag {
    FlagDefault = 0,
    FlagIsOutgoing = 1
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.Message_uid(swigCPtr);
    return ret;
  }

  public long dbID() {
    long ret = NORSANEXToolKitPINVOKE.Message_dbID(swigCPtr);
    return ret;
  }

  public long sortID() {
    long ret = NORSANEXToolKitPINVOKE.Message_sortID(swigCPtr);
    return ret;
  }

  public MessageGroup group() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Message_group(swigCPtr);
    // Created with cMemoryOwn false, so disposing the returned group never deletes the native
    // group; a null native pointer becomes null here.
    MessageGroup ret = (cPtr == IntPtr.Zero) ? null : new MessageGroup(cPtr, false);
    return ret;
  }

  public Contact sender() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.Message_sender(swigCPtr);
    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
    return ret;
  }

  public Kind kind() {
    Kind ret = (Kind)NORSANEXToolKitPINVOKE.Message_kind(swigCPtr);
    return ret;
  }

  public string senderName() {
    string ret = NORSANEXToolKitPINVOKE.Message_senderName(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.Message_fullTextIndex(swigCPtr);
    return ret;
  }

  public bool isReceived() {
    bool ret = NORSANEXToolKitPINVOKE.Message_isReceived(swigCPtr);
    return ret;
  }

  public uint flags() {
    uint ret = NORSANEXToolKitPINVOKE.Message_flags(swigCPtr);
    return ret;
  }

  public long date() {
    long ret = NORSANEXToolKitPINVOKE.Message_date(swigCPtr);
    return ret;
  }

  public long realDate() {
    long ret = NORSANEXToolKitPINVOKE.Message_realDate(swigCPtr);
    return ret;
  }

  public MessagePiece_ObjectVector pieces() {
    // Unlike group() and sender(), the vector wrapper is created with ownership true, so its own
    // Dispose frees the native vector.
    MessagePiece_ObjectVector ret = new MessagePiece_ObjectVector(NORSANEXToolKitPINVOKE.Message_pieces(swigCPtr), true);
    return ret;
  }

  public bool isOutgoing() {
    bool ret = NORSANEXToolKitPINVOKE.Message_isOutgoing(swigCPtr);
    return ret;
  }

  public string htmlContent(string messageTemplate) {
    string ret = NORSANEXToolKitPINVOKE.Message_htmlContent(swigCPtr, messageTemplate);
    // Native failures are recorded as a pending exception and rethrown here once the call has
    // returned; methods without this check never throw this way.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string formattedTitle(bool withContactName) {
    string ret = NORSANEXToolKitPINVOKE.Message_formattedTitle(swigCPtr, withContactName);
    return ret;
  }

  public string exportAsText(bool withTitle) {
    string ret = NORSANEXToolKitPINVOKE.Message_exportAsText(swigCPtr, withTitle);
    return ret;
  }

  public string exportAsCSV(string delimiter) {
    string ret = NORSANEXToolKitPINVOKE.Message_exportAsCSV(swigCPtr, delimiter);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool exportAttachments(string destinationPath) {
    bool ret = NORSANEXToolKitPINVOKE.Message_exportAttachments(swigCPtr, destinationPath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nullable so that a real 0 from native code is cached too; because the setter takes a long, the
  /// cache can't be cleared back to unread.
  /// </summary>
  private Nullable<long> _Uid;
  public long Uid {
    get {
      if (!_Uid.HasValue) {
        _Uid = HasSwigHandle() ? this.uid() : 0;
      }
      return _Uid.Value;
    }
    set {
      _Uid = value;
    }
  }

  private Nullable<long> _DbID;
  public long DbID {
    get {
      if (!_DbID.HasValue) {
        _DbID = HasSwigHandle() ? this.dbID() : 0;
      }
      return _DbID.Value;
    }
    set {
      _DbID = value;
    }
  }

  private MessageGroup _Group;
  public MessageGroup Group {
    get {
      if (_Group == null) {
        // Never yields null: a null from group() and a missing handle both become a new
        // MessageGroup, which GroupImageNamed and GroupLatestMessageTimestamp rely on.
        _Group = HasSwigHandle() ? this.group() ?? new MessageGroup() : new MessageGroup();
      }
      return _Group;
    }
    set {
      _Group = value;
    }
  }

  private string _SenderName;
  public string SenderName {
    get {
      if (_SenderName == null) {
        // With a handle and a null native string the result is ""; without a handle it is "n/a".
        // Assigning null through the setter makes the next read fetch again.
        _SenderName = HasSwigHandle() ? this.senderName() ?? "" : @"n/a";
      }
      return _SenderName;
    }
    set {
      _SenderName = value;
    }
  }

  private Nullable<Kind> _MessageKind;
  public Kind MessageKind {
    get {
      if (!_MessageKind.HasValue) {
        // Without a handle this stores 0, which matches none of the named Kind values (1 to 3).
        _MessageKind = HasSwigHandle() ? this.kind() : 0;
      }
      return _MessageKind.Value;
    }
    set {
      _MessageKind = value;
    }
  }

  private Nullable<bool> _Received;
  public bool Received {
    get {
      if (!_Received.HasValue) {
        _Received = HasSwigHandle() ? this.isReceived() : false;
      }
      return _Received.Value;
    }
    set {
      _Received = value;
    }
  }

  private System.DateTime _Date;
  public System.DateTime Date {
    get {
      // default(DateTime) has Year 1, so Year < 2 means not yet read. A converted date that itself
      // lands in year 1 would be recomputed on every read. There is no setter, and unlike
      // VoiceMail.Date the value is not passed through ToLocalTime.
      if (_Date.Year < 2 ) {
        if (HasSwigHandle()) {
          _Date = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(this.date()) ;
        } else {
          _Date = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0);
        }
      }
      return _Date;
    }
  }

  private System.DateTime _RealDate;
  public System.DateTime RealDate {
    get {
      if (_RealDate.Year < 2 ) {
        if (HasSwigHandle()) {
          _RealDate = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(this.realDate());
        } else {
          _RealDate = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0);
        }
      }
      return _RealDate;
    }
  }

  private Nullable<long> _SortID;
  public long SortID {
    get {
      if (!_SortID.HasValue) {
        _SortID = HasSwigHandle() ? this.sortID() : 0;
      }
      return _SortID.Value;
    }
    set {
      _SortID = value;
    }
  }

  private Nullable<long> _Timestamp;
  public long Timestamp {
    get {
      if (!_Timestamp.HasValue) {
        // Reads the same native date() as Date but keeps the raw long in its own cache, so
        // assigning Timestamp leaves Date unchanged.
        _Timestamp = HasSwigHandle() ? this.date() : 0;
      }
      return _Timestamp.Value;
    }
    set {
      _Timestamp = value;
    }
  }

  private System.Collections.Generic.List<MessagePiece> _Pieces;
  public System.Collections.Generic.List<MessagePiece> Pieces {
    get {
      if (_Pieces == null) {
        // The native vector is copied into a List once; later edits to that list stay on the
        // managed side and are not written back.
        _Pieces = HasSwigHandle() ? this.pieces().ToList() : new System.Collections.Generic.List<MessagePiece>();
      }
      return _Pieces;
    }
    set {
      _Pieces = value;
    }
  }

  private string _FullTextIndex;
  public string FullTextIndex {
    get {
      if (_FullTextIndex == null) {
        _FullTextIndex = HasSwigHandle() ? this.fullTextIndex() ?? "" : @"n/a";
      }
      return _FullTextIndex;
    }
    set {
      _FullTextIndex = value;
    }
  }

  private string _GroupImageNamed;
  public string GroupImageNamed {
    get {
      if (_GroupImageNamed == null) {
        // Example: one contact gives that contact's ContactImageNamed, three give "GroupIcon", and
        // none give "UserIcon". The result is cached, so changing Group later does not change it
        // unless the setter is used.
        if (Group.Contacts.Count == 1) {
          _GroupImageNamed = Group.Contacts[0].ContactImageNamed;
        } else if (Group.Contacts.Count > 1) {
          _GroupImageNamed = "GroupIcon";
        } else {
          _GroupImageNamed = "UserIcon";
        }
      }
      return _GroupImageNamed;
    }
    set {
      _GroupImageNamed = value;
    }
  }

  private Nullable<long> _GroupLatestMessageTimestamp;
  public long GroupLatestMessageTimestamp {
    get {
      if (!_GroupLatestMessageTimestamp.HasValue) {
        // Copied from Group once; a later change to the group's timestamp is not seen here unless
        // this property is assigned.
        _GroupLatestMessageTimestamp = Group.LatestMessageTimestamp;
      }
      return _GroupLatestMessageTimestamp.Value;
    }
    set {
      _GroupLatestMessageTimestamp = value;
    }
  }

}

}
