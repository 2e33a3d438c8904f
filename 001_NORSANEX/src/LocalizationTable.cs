/*
 * Wraps a native localization table. A caller points it at a file with setFilePath, then calls
 * load, and can check isLoaded afterwards. The path style and encoding enums are passed to native
 * code as their integer values. The error domain and error codes are read from the native library
 * so they can be compared with Error results. Owned instances are deleted once, either on Dispose
 * or on finalization.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class LocalizationTable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LocalizationTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocalizationTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LocalizationTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_LocalizationTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// These values cross the native boundary as plain ints through (int) casts, so they must stay
  /// equal to the native enum values; renumbering them would change what setFilePath receives.
  /// </summary>
  public enum Encoding {
    EncodingUTF8 = 1,
    EncodingUTF16BE = 2,
    EncodingUTF16LE = 3
  }

  public enum PathStyle {
    PathStylePOSIX = 1,
    PathStyleHFS = 2,
    PathStyleWindows = 3
  }

  public static string ErrorDomain {
    get {
      // Fetched from native code on every access rather than cached.
      string ret = NORSANEXToolKitPINVOKE.LocalizationTable_ErrorDomain_get();
      return ret;
    } 
  }

  /// <summary>
  /// These codes are read once, when the class is first initialized, so that first use already
  /// needs the native library to be loadable.
  /// </summary>
  public static readonly int ErrorCodeMissingURL = NORSANEXToolKitPINVOKE.LocalizationTable_ErrorCodeMissingURL_get();
  public static readonly int ErrorCodeFileNotFound = NORSANEXToolKitPINVOKE.LocalizationTable_ErrorCodeFileNotFound_get();
  public static readonly int ErrorCodeLoadingError = NORSANEXToolKitPINVOKE.LocalizationTable_ErrorCodeLoadingError_get();
  public LocalizationTable() : this(NORSANEXToolKitPINVOKE.new_LocalizationTable__SWIG_0(), true) {
  }

  public LocalizationTable(LocalizationTable table) : this(NORSANEXToolKitPINVOKE.new_LocalizationTable__SWIG_1(LocalizationTable.getCPtr(table)), true) {
    // Any exception the native side left pending during the copy is rethrown here once the call
    // returns; a null table is passed as a zero handle.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFilePath(string filePath, LocalizationTable.PathStyle pathStyle, LocalizationTable.Encoding pathEncoding) {
    NORSANEXToolKitPINVOKE.LocalizationTable_setFilePath__SWIG_0(swigCPtr, filePath, (int)pathStyle, (int)pathEncoding);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFilePath(string filePath, LocalizationTable.PathStyle pathStyle) {
    NORSANEXToolKitPINVOKE.LocalizationTable_setFilePath__SWIG_1(swigCPtr, filePath, (int)pathStyle);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// In the shorter overloads, native code chooses the missing path style and encoding.
  /// </summary>
  public void setFilePath(string filePath) {
    NORSANEXToolKitPINVOKE.LocalizationTable_setFilePath__SWIG_2(swigCPtr, filePath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Failure details go into the passed Error object, and the method returns only the success flag;
  /// neither load overload checks for a pending exception.
  /// </summary>
  public bool load(Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalizationTable_load__SWIG_0(swigCPtr, Error.getCPtr(error));
    return ret;
  }

  public bool load() {
    bool ret = NORSANEXToolKitPINVOKE.LocalizationTable_load__SWIG_1(swigCPtr);
    return ret;
  }

  public bool isLoaded() {
    bool ret = NORSANEXToolKitPINVOKE.LocalizationTable_isLoaded(swigCPtr);
    return ret;
  }

}

}
