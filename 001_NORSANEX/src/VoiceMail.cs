/*
 * Wraps a native voicemail record. Lowercase methods forward to NORSANEXToolKitPINVOKE. Most
 * PascalCase properties are not cached and call native code on every read. When HasSwigHandle() is
 * false they return 0, null or "n/a", and when native code returns a null string they return "".
 * Only Date and CallerImageNamed keep a computed value. CallerName returns the native value
 * whenever a handle exists, and uses a value assigned through its setter only when there is none.
 * Dispose deletes the native object only when this wrapper owns it.
 */
namespace NORSANEX
{

using System;
using System.Runtime.InteropServices;

public class VoiceMail : BasicObject, IDatasetObject {
  private HandleRef swigCPtr;

  public VoiceMail() : this(IntPtr.Zero, true) {
  }

  /// <summary>
  /// The base receives the pointer converted by VoiceMail_SWIGUpcast; swigCPtr keeps the original
  /// for VoiceMail_* calls.
  /// </summary>
  internal VoiceMail(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.VoiceMail_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VoiceMail obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VoiceMail() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership and zeroes the handle under the lock before base.Dispose, so repeated calls
  /// delete nothing twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_VoiceMail(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.VoiceMail_uid(swigCPtr);
    return ret;
  }

  public long fileID() {
    long ret = NORSANEXToolKitPINVOKE.VoiceMail_fileID(swigCPtr);
    return ret;
  }

  public uint duration() {
    uint ret = NORSANEXToolKitPINVOKE.VoiceMail_duration(swigCPtr);
    return ret;
  }

  public Caller caller() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMail_caller(swigCPtr);
    // The returned Caller does not own its native object (false), so disposing it leaves the
    // voicemail's data intact.
    Caller ret = (cPtr == IntPtr.Zero) ? null : new Caller(cPtr, false);
    return ret;
  }

  public Contact contact() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.VoiceMail_contact(swigCPtr);
    Contact ret = (cPtr == IntPtr.Zero) ? null : new Contact(cPtr, false);
    return ret;
  }

  public long date() {
    long ret = NORSANEXToolKitPINVOKE.VoiceMail_date(swigCPtr);
    return ret;
  }

  public string deviceFilePath() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMail_deviceFilePath(swigCPtr);
    return ret;
  }

  /// <summary>
  /// new hides the base class's address(), so which method runs depends on the static type of the
  /// reference.
  /// </summary>
  public new string address() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMail_address(swigCPtr);
    return ret;
  }

  public string callerName() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMail_callerName(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMail_fullTextIndex(swigCPtr);
    return ret;
  }

  public string durationText() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMail_durationText(swigCPtr);
    return ret;
  }

  public string durationTextSmall() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMail_durationTextSmall(swigCPtr);
    return ret;
  }

  public long Uid {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.uid();
    }
  }

  public long FileID {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.fileID();
    }
  }

  public uint Duration {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.duration();
    }
  }

  /// <summary>
  /// Example: no handle gives "n/a", and a handle whose native address is null gives ""; hidden
  /// like address(), so a BasicObject reference reaches the base member.
  /// </summary>
  public new string Address {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.address() ?? "";
    }
  }

  public long Timestamp {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.date();
    }
  }

  public Caller Caller {
    get {
      if (!HasSwigHandle()) {
        return null;
      }
      return this.caller();
    }
  }

  public Contact Contact {
    get {
      if (!HasSwigHandle()) {
        return null;
      }
      return this.contact();
    }
  }

  public string DurationText {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.durationText() ?? "";
    }
  }

  public string DurationTextSmall {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.durationTextSmall() ?? "";
    }
  }

  public string DeviceFilePath {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.deviceFilePath() ?? "";
    }
  }

  private System.DateTime _Date;
  public System.DateTime Date {
    get {
      if (_Date.Year < 2 ) {
        if (HasSwigHandle()) {
          // Converted to local time here, while the no-handle fallback is not; the Year < 2 test
          // treats default(DateTime) as not yet read.
          _Date = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(this.date()).ToLocalTime();
        } else {
          _Date = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0);
        }
      }
      return _Date;
    }
  }

  private string _CallerName;
  public string CallerName {
    get {
      // With a handle the setter's value is ignored and native code is asked on every read;
      // without one, an assigned value is returned and "n/a" only when nothing was assigned.
      if (HasSwigHandle()) {
        return callerName() ?? "";
      } else if (_CallerName == null) {
        return @"n/a";
      }
      return _CallerName;
    }
    set {
        _CallerName = value;
    }
  }

  public string FullTextIndex {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.fullTextIndex() ?? "";
    }
  }

  private string _CallerImageNamed;
  public string CallerImageNamed {
    get {
      // Computed once. With no contact the person image name is used; a non-empty ImagePath wins;
      // otherwise a company contact gets the company image name and any other contact the person
      // one. Without a handle it is "MissingImageIcon". Each Contact read calls native code again.
      if (_CallerImageNamed == null) {
        if (HasSwigHandle()) {
          if (Contact == null) {
            _CallerImageNamed = "PersonDetailContactImage";
          } else if (Contact.ImagePath != "") {
            _CallerImageNamed = Contact.ImagePath;
          } else if (Contact.ContactKind == NORSANEX.Contact.Kind.KindCompany) {
            _CallerImageNamed = "CompanyDetailContactImage";
          } else {
            _CallerImageNamed = "PersonDetailContactImage";
          }
        } else {
          _CallerImageNamed = "MissingImageIcon";
        }
      }
      return _CallerImageNamed;
    }
    set {
      _CallerImageNamed = value;
    }
  }
}

}
