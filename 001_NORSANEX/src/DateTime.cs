/*
 * Exposes a native date-time object to managed code: each instance method passes the held native
 * pointer to a NORSANEXToolKitPINVOKE function and returns its result. Public constructors create
 * a native object and take ownership of it, and Dispose, also run by the finalizer, deletes it
 * when owned. Some calls rethrow an exception left pending by the native side.
 * SystemDateTimeFromUnixTimestamp is purely managed.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX
{

public class DateTime : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted for its BasicObject part, while swigCPtr keeps
  /// the original for DateTime calls; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal DateTime(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.DateTime_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DateTime obj) {
    // A null wrapper yields a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DateTime() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the native delete and the handle is zeroed afterwards, so a
      // second Dispose call skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_DateTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public long timestamp() {
    long ret = NORSANEXToolKitPINVOKE.DateTime_timestamp(swigCPtr);
    return ret;
  }

  public TimestampType timestampStyle() {
    TimestampType ret = (TimestampType)NORSANEXToolKitPINVOKE.DateTime_timestampStyle(swigCPtr);
    return ret;
  }

  public DateTime() : this(NORSANEXToolKitPINVOKE.new_DateTime__SWIG_0(), true) {
  }
  public DateTime(string dt) : this(NORSANEXToolKitPINVOKE.new_DateTime__SWIG_1(dt), true) {
// Checked after construction: if the native side recorded an error while parsing the string, it is
// thrown here.
if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }
  public DateTime(long timestamp, TimestampType timestampType, bool nanoSeconds) : this(NORSANEXToolKitPINVOKE.new_DateTime__SWIG_2(timestamp, (int)timestampType, nanoSeconds), true) {
  }
  public DateTime(long timestamp, TimestampType timestampType) : this(NORSANEXToolKitPINVOKE.new_DateTime__SWIG_3(timestamp, (int)timestampType), true) {
  }
  public DateTime(SWIGTYPE_p_FILETIME ft) : this(NORSANEXToolKitPINVOKE.new_DateTime__SWIG_4(SWIGTYPE_p_FILETIME.getCPtr(ft)), true) {
if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public static long currentTimestamp() {
    long ret = NORSANEXToolKitPINVOKE.DateTime_currentTimestamp();
    return ret;
  }

  public long appleTimestamp() {
    long ret = NORSANEXToolKitPINVOKE.DateTime_appleTimestamp(swigCPtr);
    return ret;
  }

  public long unixTimestamp() {
    long ret = NORSANEXToolKitPINVOKE.DateTime_unixTimestamp(swigCPtr);
    return ret;
  }

	public static System.DateTime SystemDateTimeFromUnixTimestamp (long unixTimestamp)
	{
		// The epoch is built with Unspecified kind; 86400 gives one day after it. If AddSeconds
		// throws because the result is out of range, the exception is swallowed and the epoch
		// itself is returned.
		System.DateTime ret = new System.DateTime (1970, 1, 1);
		try
		{
			ret = ret.AddSeconds (unixTimestamp);
		}
		catch { }
		return ret;
	}

  public SWIGTYPE_p_FILETIME fileTime() {
    // The returned wrapper takes ownership of the native FILETIME it receives.
    SWIGTYPE_p_FILETIME ret = new SWIGTYPE_p_FILETIME(NORSANEXToolKitPINVOKE.DateTime_fileTime(swigCPtr), true);
    return ret;
  }

  public void convertToAppleTimestamp() {
    NORSANEXToolKitPINVOKE.DateTime_convertToAppleTimestamp(swigCPtr);
  }

  public void convertToUnixTimestamp() {
    NORSANEXToolKitPINVOKE.DateTime_convertToUnixTimestamp(swigCPtr);
  }

  public string formattedString(string format) {
    string ret = NORSANEXToolKitPINVOKE.DateTime_formattedString(swigCPtr, format);
if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string formattedShortString() {
    string ret = NORSANEXToolKitPINVOKE.DateTime_formattedShortString(swigCPtr);
    return ret;
  }

  public string formattedLongString() {
    string ret = NORSANEXToolKitPINVOKE.DateTime_formattedLongString(swigCPtr);
    return ret;
  }

  public string formattedAltLongString() {
    string ret = NORSANEXToolKitPINVOKE.DateTime_formattedAltLongString(swigCPtr);
    return ret;
  }

  public enum TimestampType {
    TimestampTypeUnix = 1,
    TimestampTypeApple = 2
  }

}

}
