/*
 * Wraps a native copy operation. Each lower-case method passes swigCPtr to its matching
 * NORSANEXToolKitPINVOKE entry point. The capitalised properties sit on top of those calls and
 * substitute a fallback value whenever HasSwigHandle() is false. The native object is deleted in
 * Dispose, whether called directly or by the finalizer, and only if this wrapper owns it.
 */
namespace NORSANEX {

using System;
using System.Linq;
using System.Runtime.InteropServices;

public class MediaOperationCopyToComputer : DatasetMobileOperation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer produced by the upcast call, while swigCPtr keeps the original
  /// pointer, so this class and its base each hold their own handle to the same native object.
  /// </summary>
  internal MediaOperationCopyToComputer(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer rather than
  /// failing here.
  /// </summary>
  internal static HandleRef getCPtr(MediaOperationCopyToComputer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaOperationCopyToComputer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the native delete and the handle is zeroed afterwards, so a
      // repeated Dispose neither deletes twice nor reuses the freed pointer; base disposal runs
      // either way.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_MediaOperationCopyToComputer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    /// <summary>
    /// Without a handle this returns "n/a"; a null message from native becomes an empty string, so
    /// this property never returns null.
    /// </summary>
    public string CopyMessage {
        get {
            return HasSwigHandle()?(copyMessage() ?? ""):"n/a";
        }
    }
    
    /// <summary>
    /// Returns null, not an empty list, when there is no handle. Otherwise each access fetches a
    /// fresh map from native and copies its values into a new list.
    /// </summary>
    public global::System.Collections.Generic.List<MediaTrack> ProcessedTracks {
        get {
            if (!HasSwigHandle()) {
                return null;
            }
            return this.processedTracks().allValues().ToList();
        }
    }
    
    /// <summary>
    /// With no handle these report false or 0, which cannot be told apart from a real native result
    /// of the same value.
    /// </summary>
    public bool ITunesIsBusy {
        get {
            return HasSwigHandle()?iTunesIsBusy():false;
        }
    }

    public bool CopyToiTunesMediaFolder {
        get {
            return HasSwigHandle()?copyToiTunesMediaFolder():false;
        }
    }

    public ulong DuplicatedItems {
        get {
            return HasSwigHandle()?duplicatedItems():0;
        }
    }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationOperationLaunchiTunes {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_NotificationOperationLaunchiTunes_get();
      return ret;
    } 
  }

  public static string NotificationOperationImportTrackIniTunes {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_NotificationOperationImportTrackIniTunes_get();
      return ret;
    } 
  }

  public static string NotificationOperationImportPlaylistsIniTunes {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_NotificationOperationImportPlaylistsIniTunes_get();
      return ret;
    } 
  }

  public static string NotificationInfoKeyImportIniTunesData {
    get {
      string ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_NotificationInfoKeyImportIniTunesData_get();
      return ret;
    } 
  }

  /// <summary>
  /// Unlike the properties, these methods do not check for a handle and pass swigCPtr as it is.
  /// </summary>
  public ulong copiedItems() {
    ulong ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_copiedItems(swigCPtr);
    return ret;
  }

  public ulong duplicatedItems() {
    ulong ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_duplicatedItems(swigCPtr);
    return ret;
  }

  public ulong errors() {
    ulong ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_errors(swigCPtr);
    return ret;
  }

  public string copyMessage() {
    string ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_copyMessage(swigCPtr);
    return ret;
  }

  public ulong iTunes() {
    ulong ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_iTunes__SWIG_0(swigCPtr);
    return ret;
  }

  public void iTunes(ulong value) {
    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_iTunes__SWIG_1(swigCPtr, value);
  }

  public bool iTunesIsBusy() {
    bool ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_iTunesIsBusy__SWIG_0(swigCPtr);
    return ret;
  }

  public void iTunesIsBusy(bool value) {
    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_iTunesIsBusy__SWIG_1(swigCPtr, value);
  }

  public bool copyToiTunesMediaFolder() {
    bool ret = NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_copyToiTunesMediaFolder__SWIG_0(swigCPtr);
    return ret;
  }

  public void copyToiTunesMediaFolder(bool value) {
    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_copyToiTunesMediaFolder__SWIG_1(swigCPtr, value);
  }

  public override void start() {
    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_start(swigCPtr);
  }

  /// <summary>
  /// The map wrapper gets ownership flag true, the flag that makes the Dispose methods shown here
  /// delete their native object.
  /// </summary>
  public Int64_MediaTrack_ObjectMap processedTracks() {
    Int64_MediaTrack_ObjectMap ret = new Int64_MediaTrack_ObjectMap(NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_processedTracks(swigCPtr), true);
    return ret;
  }

  public void exportProcessedTracks(string filePath) {
    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_exportProcessedTracks(swigCPtr, filePath);
    // A native failure during export is left as a pending exception, which is rethrown here as a
    // managed exception once the call returns.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This class keeps no lock state of its own, so pairing each doLock with an unlock is left to
  /// the caller.
  /// </summary>
  public void doLock() {
    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_doLock(swigCPtr);
  }

  public void unlock() {
    NORSANEXToolKitPINVOKE.MediaOperationCopyToComputer_unlock(swigCPtr);
  }

}

}
