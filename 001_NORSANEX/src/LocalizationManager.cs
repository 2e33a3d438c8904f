/*
 * Wraps a native localization manager in a C# class that holds a handle to the native object and a
 * flag saying whether this wrapper must free it. Lookups and table registration pass the handle to
 * NORSANEXToolKitPINVOKE calls, then rethrow any exception the native side left pending. Instances
 * come from getInstance, which never gives the wrapper ownership, so disposing that wrapper leaves
 * the native manager alive.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class LocalizationManager : IDisposable {
  /// <summary>
  /// Native pointer, reset to a zero handle on Dispose, after which later calls pass that zero
  /// handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before deletion so a
  /// second Dispose cannot delete it again.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Same result and exceptions as utf8ValueForKey(key), which does the native lookup.
  /// </summary>
  public string ValueForKey(string key) {
    return utf8ValueForKey(key);
  }

  public string ValueForKey(string key, string tableName) {
    return utf8ValueForKey(key, tableName);
  }

  internal LocalizationManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this object to native calls; a null wrapper becomes a zero handle
  /// rather than throwing.
  /// </summary>
  internal static HandleRef getCPtr(LocalizationManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~LocalizationManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The lock plus the zero check make repeated or concurrent Dispose calls harmless, because
      // only the first one sees a non-zero handle.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_LocalizationManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static string ErrorDomain {
    get { string ret = NORSANEXToolKitPINVOKE.LocalizationManager_ErrorDomain_get(); return ret;}
  }

  public static LocalizationManager getInstance() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.LocalizationManager_getInstance();
    // Created with cMemoryOwn false, so Dispose only clears the handle and never deletes the
    // native manager; a zero pointer yields null.
    LocalizationManager ret = (cPtr == IntPtr.Zero) ? null : new LocalizationManager(cPtr, false);
      return ret;
  }

  public void setPathStyleAndEncoding(LocalizationTable.PathStyle pathStyle, LocalizationTable.Encoding pathEncoding) {
    // Enum values are passed as plain ints, so their numbering must match what the native side
    // expects.
    NORSANEXToolKitPINVOKE.LocalizationManager_setPathStyleAndEncoding__SWIG_0(swigCPtr, (int)pathStyle, (int)pathEncoding);
  }

  public void setPathStyleAndEncoding(LocalizationTable.PathStyle pathStyle) {
    NORSANEXToolKitPINVOKE.LocalizationManager_setPathStyleAndEncoding__SWIG_1(swigCPtr, (int)pathStyle);
  }

  public void setPathStyleAndEncoding() {
    NORSANEXToolKitPINVOKE.LocalizationManager_setPathStyleAndEncoding__SWIG_2(swigCPtr);
  }

  public bool addTable(string tableName, string filePath, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalizationManager_addTable__SWIG_0(swigCPtr, tableName, filePath, Error.getCPtr(error));
    // The native call records an exception instead of throwing across the boundary; checking
    // Pending right after the call turns it into a C# exception before ret is used.
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addTable(string tableName, string filePath) {
    bool ret = NORSANEXToolKitPINVOKE.LocalizationManager_addTable__SWIG_1(swigCPtr, tableName, filePath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addTable(string tableName, LocalizationTable table, Error error) {
    bool ret = NORSANEXToolKitPINVOKE.LocalizationManager_addTable__SWIG_2(swigCPtr, tableName, LocalizationTable.getCPtr(table), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addTable(string tableName, LocalizationTable table) {
    bool ret = NORSANEXToolKitPINVOKE.LocalizationManager_addTable__SWIG_3(swigCPtr, tableName, LocalizationTable.getCPtr(table));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string utf8ValueForKey(string key, string tableName) {
    string ret = NORSANEXToolKitPINVOKE.LocalizationManager_utf8ValueForKey__SWIG_0(swigCPtr, key, tableName);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string utf8ValueForKey(string key) {
    string ret = NORSANEXToolKitPINVOKE.LocalizationManager_utf8ValueForKey__SWIG_1(swigCPtr, key);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during class initialization, like ErrorDomain's value on each get.
  /// </summary>
  public readonly static int ErrorCodeTableExists = NORSANEXToolKitPINVOKE.LocalizationManager_ErrorCodeTableExists_get();
}

}
