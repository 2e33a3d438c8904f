/*
 * Wraps a native call-history entry: each raw getter reads the native object, and each capitalized
 * property first checks HasSwigHandle, so a wrapper with no native object returns fixed defaults
 * (0, "n/a" or the set caller name) instead of calling native code.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A call of the device's call history.
/// </summary>
public class Call : BasicObject, IDatasetObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// Parameterless form carries a null pointer, so HasSwigHandle stays false and every property
  /// returns its default (the app makes its "All" row this way).
  /// </summary>
  public Call() : this(IntPtr.Zero, true) {
  }

  /// <summary>
  /// With cMemoryOwn true, Dispose or the finalizer deletes the native call.
  /// </summary>
  internal Call(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Call_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Call obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Call() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Call(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public long uid() {
    long ret = NORSANEXToolKitPINVOKE.Call_uid(swigCPtr);
    return ret;
  }

  public long date() {
    long ret = NORSANEXToolKitPINVOKE.Call_date(swigCPtr);
    return ret;
  }

  public uint duration() {
    uint ret = NORSANEXToolKitPINVOKE.Call_duration(swigCPtr);
    return ret;
  }

  public string address() {
    string ret = NORSANEXToolKitPINVOKE.Call_address(swigCPtr);
    return ret;
  }

  public string callerName() {
    string ret = NORSANEXToolKitPINVOKE.Call_callerName(swigCPtr);
    return ret;
  }

  public string fullTextIndex() {
    string ret = NORSANEXToolKitPINVOKE.Call_fullTextIndex(swigCPtr);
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

  /// <summary>
  /// Returns the raw date() value; unlike Backup.Date, it is not turned into a DateTime.
  /// </summary>
  public long Timestamp {
    get {
      if (!HasSwigHandle()) {
        return 0;
      }
      return this.date();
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

  public string Address {
    get {
      // "n/a" marks a wrapper without a native object; an empty string marks a native null.
      if (!HasSwigHandle()) {
        return @"n/a";
      }
      return this.address() ?? "";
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

  private string _CallerName;
  public string CallerName {
    get {
      // With a native object, the native name always wins, so a set value shows only on the
      // parameterless form, such as the All row.
      if (HasSwigHandle()) {
        return callerName() ?? "";
      } else if (_CallerName == null) {
        return @"n/a";
      }
      return _CallerName;
    }
    // Kept only for display when there is no native object; it is never sent to native code.
    set {
      _CallerName = value;
    }
  }

  private string _CallerImageNamed;
  /// <summary>
  /// Cached after the first read, and replaced by a value set.
  /// </summary>
  public string CallerImageNamed {
    get {
      if (_CallerImageNamed == null) {
        // Chosen once, from whether a native object exists; a later Dispose does not change the
        // cached name.
        _CallerImageNamed = HasSwigHandle() ? "PersonDetailContactImage" : "MissingImageIcon";
      }
      return _CallerImageNamed;
    }
    set {
      _CallerImageNamed = value;
    }
  }

}

}
