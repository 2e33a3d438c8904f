/*
 * Exposes a native shortcut object, holding its own HandleRef alongside the base BasicObject's
 * upcast handle. Lowercase methods call straight into native code and may return null. Capitalized
 * properties first check HasSwigHandle and map a missing handle or a null result to an empty
 * string, except IconPath. Dispose deletes the native shortcut only when swigCMemOwn is set, then
 * lets the base release its handle.
 */
namespace NORSANEX {

using System;
using System.Runtime.InteropServices;

public class Shortcut : BasicObject {
  private const string InfoKeyShortcutURL = "StorageItemNodeShortcutInfoKeyShortcutURL";
  private const string InfoKeyIconLocation = "StorageItemNodeShortcutInfoKeyIconLocation";
  private const string InfoKeyIconLocationType = "StorageItemNodeShortcutInfoKeyIconLocationType";
  private const string InfoKeyIconLocationTypeNamedImage = "StorageItemNodeShortcutInfoKeyIconLocationTypeNamedImage";
  private const string InfoKeyIconLocationTypeImagePath = "StorageItemNodeShortcutInfoKeyIconLocationTypeImagePath";
  private const string InfoKeyIconLocationTypePathExtension = "StorageItemNodeShortcutInfoKeyIconLocationTypePathExtension";
  private const string InfoKeyIconLocationTypeSystemIcon = "StorageItemNodeShortcutInfoKeyIconLocationTypeSystemIcon";
  private const string InfoArchiverDataKey = "StorageItemNodeShortcutInfoArchiverDataKey";

  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the BasicObject type, while this class keeps the
  /// original pointer for Shortcut-specific native calls.
  /// </summary>
  internal Shortcut(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Shortcut_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Shortcut obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Shortcut() {
    Dispose();
  }

  /// <summary>
  /// Clears swigCMemOwn before the native delete so a repeated call, such as from the finalizer,
  /// does not delete again; base.Dispose runs inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_Shortcut(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string Name {
    get {
      // We've failed to take ownership of the object
      if (!HasSwigHandle())
        return string.Empty;

      var retval = name();
      return retval ?? string.Empty;
    }
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.Shortcut_name(swigCPtr);
    return ret;
  }

  public string Url {
    get {
      // We've failed to take ownership of the object
      if (!HasSwigHandle())
        return string.Empty;

      var retval = url();
      return retval ?? string.Empty;
	 }
  }

  public string url() {
    string ret = NORSANEXToolKitPINVOKE.Shortcut_url(swigCPtr);
    return ret;
  }

  public Uri Uri {
    get {
      // We've failed to take ownership of the object
      if (!HasSwigHandle())
        return new Uri(string.Empty);
		  
     // Builds the Uri from the URL; a null or relative URL makes the
     // constructor throw.
     var retval = new Uri(url());
     return retval ?? new Uri(string.Empty);
    }
  }

  /// <summary>
  /// Unlike Name and Url, a null native result is passed through as null rather than mapped to an
  /// empty string.
  /// </summary>
  public string IconPath {
    get {
      // We've failed to take ownership of the object
      if (!HasSwigHandle())
        return string.Empty;

      var retval = iconPath();
      return retval;
    }
  }

  public string iconPath() {
    string ret = NORSANEXToolKitPINVOKE.Shortcut_iconPath__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Setter overload of iconPath; a native error surfaces as an exception thrown after the call
  /// returns.
  /// </summary>
  public void iconPath(string value) {
    NORSANEXToolKitPINVOKE.Shortcut_iconPath__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native shortcut from the URL and owns it, so Dispose will delete it.
  /// </summary>
  public Shortcut(string url) : this(NORSANEXToolKitPINVOKE.new_Shortcut(url), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
