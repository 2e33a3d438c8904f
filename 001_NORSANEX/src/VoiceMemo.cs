/*
 * Wraps a native voice memo record. Lowercase methods forward to NORSANEXToolKitPINVOKE, and most
 * PascalCase properties call them on every read without caching. When HasSwigHandle() is false,
 * those properties return 0 or "n/a", and a null native string becomes "". Only Date keeps its
 * converted value. Dispose deletes the native object only when this wrapper owns it.
 */
namespace NORSANEX
{

using System;
using System.Runtime.InteropServices;

public class VoiceMemo : BasicObject, IDatasetObject {
  private HandleRef swigCPtr;

  public VoiceMemo() : this(IntPtr.Zero, true) {
  }

  /// <summary>
  /// The base is given the pointer from VoiceMemo_SWIGUpcast; this class keeps the original one for
  /// VoiceMemo_* calls.
  /// </summary>
  internal VoiceMemo(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.VoiceMemo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VoiceMemo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VoiceMemo() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared and the handle zeroed before base.Dispose, so a later call from the
  /// finalizer does nothing native.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_VoiceMemo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.VoiceMemo_uid(swigCPtr);
    return ret;
  }

  public uint duration() {
    uint ret = NORSANEXToolKitPINVOKE.VoiceMemo_duration(swigCPtr);
    return ret;
  }

  public long date() {
    long ret = NORSANEXToolKitPINVOKE.VoiceMemo_date(swigCPtr);
    return ret;
  }

  public string label() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMemo_label(swigCPtr);
    return ret;
  }

  public string deviceFilePath() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMemo_deviceFilePath(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMemo_fullTextIndex(swigCPtr);
    return ret;
  }

  public string durationText() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMemo_durationText(swigCPtr);
    return ret;
  }

  public string durationTextSmall() {
    string ret = NORSANEXToolKitPINVOKE.VoiceMemo_durationTextSmall(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No cache: every read crosses into native code, so a caller that reads this in a loop pays that
  /// cost each time.
  /// </summary>
  public long Uid {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.uid();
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

  public long Timestamp {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.date();
    }
  }

  /// <summary>
  /// Example: no handle gives "n/a", and a null native label gives "", so callers never see null.
  /// </summary>
  public string Label {
    get {
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.label() ?? "";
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
      // default(DateTime) has Year 1, so Year < 2 marks it as unread; there is no setter, and the
      // cache is only filled by this getter.
      if (_Date.Year < 2 ) {
        if (HasSwigHandle()) {
          // Converted to local time only on the native path; the zero-timestamp fallback is left
          // unconverted.
          _Date = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(this.date()).ToLocalTime();
        } else {
          _Date = NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0);
        }
      }
      return _Date;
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
}

}
