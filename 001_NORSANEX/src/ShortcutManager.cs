/*
 * Managed handle to a native shortcut store built on DatasetManager, with shortcuts kept in a
 * String_Shortcut_ObjectMap keyed by string. addShortcut and removeShortcut pass URLs to the
 * native side and rethrow native errors as managed exceptions. shortcuts, getShortcutsSync and
 * getShortcutsASync read the store back, and the first two return owning map wrappers.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class ShortcutManager : DatasetManager {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to DatasetManager and the raw pointer stays here. The public
  /// constructor passes true, so Dispose deletes the native object.
  /// </summary>
  internal ShortcutManager(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.ShortcutManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShortcutManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ShortcutManager() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_ShortcutManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.ShortcutManager_ErrorDomain_get();
      return ret;
    } 
  }

  public static string NotificationShortcutsUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.ShortcutManager_NotificationShortcutsUpdate_get();
      return ret;
    } 
  }

  public ShortcutManager() : this(NORSANEXToolKitPINVOKE.new_ShortcutManager(), true) {
  }

  public void addShortcut(string url, string iconPath) {
    NORSANEXToolKitPINVOKE.ShortcutManager_addShortcut(swigCPtr, url, iconPath);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeShortcut(string url) {
    NORSANEXToolKitPINVOKE.ShortcutManager_removeShortcut(swigCPtr, url);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public String_Shortcut_ObjectMap shortcuts() {
    String_Shortcut_ObjectMap ret = new String_Shortcut_ObjectMap(NORSANEXToolKitPINVOKE.ShortcutManager_shortcuts(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns nothing to the caller, unlike getShortcutsSync, which hands back a map.
  /// </summary>
  public void getShortcutsASync() {
    NORSANEXToolKitPINVOKE.ShortcutManager_getShortcutsASync(swigCPtr);
  }

  /// <summary>
  /// This overload passes the caller's Error handle to the native call. Both overloads wrap the
  /// returned map with ownership and never return null.
  /// </summary>
  public String_Shortcut_ObjectMap getShortcutsSync(Error error) {
    String_Shortcut_ObjectMap ret = new String_Shortcut_ObjectMap(NORSANEXToolKitPINVOKE.ShortcutManager_getShortcutsSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  public String_Shortcut_ObjectMap getShortcutsSync() {
    String_Shortcut_ObjectMap ret = new String_Shortcut_ObjectMap(NORSANEXToolKitPINVOKE.ShortcutManager_getShortcutsSync__SWIG_1(swigCPtr), true);
    return ret;
  }

}

}
