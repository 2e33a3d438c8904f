/*
 * Wraps a native import operation that holds a media track and an error, reached through P/Invoke
 * on a native pointer. Dispose deletes the native object only if this wrapper owns it, then zeroes
 * the handle and passes cleanup on to the base class.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class MediaOperationImportIniTunesData : BasicObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, while swigCPtr keeps the derived pointer that this
  /// class's own native calls need.
  /// </summary>
  internal MediaOperationImportIniTunesData(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaOperationImportIniTunesData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaOperationImportIniTunesData() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaOperationImportIniTunesData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  static public string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_ErrorDomain_get();
      return ret;
    } 
  }

  public MediaTrack track() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_track(swigCPtr);
    // The track wrapper does not own its native object, so disposing it frees nothing, and a zero
    // pointer comes back as null.
    MediaTrack ret = (cPtr == IntPtr.Zero) ? null : new MediaTrack(cPtr, false);
    return ret;
  }

  public Error error() {
    Error ret = new Error(NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_error__SWIG_0(swigCPtr), true);
    return ret;
  }

  public void error(Error value) {
    NORSANEXToolKitPINVOKE.MediaOperationImportIniTunesData_error__SWIG_1(swigCPtr, Error.getCPtr(value));
    // If native code records an error while setting the value, it is rethrown here as a .NET
    // exception.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public MediaOperationImportIniTunesData(MediaTrack track) : this(NORSANEXToolKitPINVOKE.new_MediaOperationImportIniTunesData(MediaTrack.getCPtr(track)), true) {
  }

}

}
