/*
 * Exposes a native storage item to C# through a handle: each lowercase method forwards one call
 * through NORSANEXToolKitPINVOKE with swigCPtr, while the capitalized properties read those
 * methods once and keep the answer in a private field. Those caches are filled lazily on first get
 * and fall back to fixed defaults when HasSwigHandle() reports false. Their setters change only
 * the cached copy, never the native object. Wrappers returned for the parent, link target, file
 * handle, device and storage manager do not own their pointers, whereas constructed items,
 * returned vectors and auto-pointer wrappers do, and Dispose deletes the native object only when
 * ownership is held. String setters and two constructors check for a pending native exception
 * after the call and throw it.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX {

public class StorageItem : BasicObject {
  /// <summary>
  /// Pointer for this class's view of the native object; the base class gets the upcast pointer
  /// separately. Dispose zeroes it, so a second Dispose skips the deletion.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Chains with a zero pointer, so there is no native object behind this item and Dispose finds
  /// nothing to delete.
  /// </summary>
  public StorageItem() : this(IntPtr.Zero, true) {
  }
  /// <summary>
  /// Null means not read yet: the getter then fills it from udid(), or "n/a" without a handle, and
  /// a null native result becomes "". Assigning null through the setter makes the next get read the
  /// native value again; the same pattern holds for every string property below.
  /// </summary>
  private string _Udid;
  public string Udid {
    get {
      if (_Udid == null) _Udid = (HasSwigHandle() ? udid() : "n/a")??"";
      return _Udid;
    }
    set {
      _Udid = value;
    }
  }
  /// <summary>
  /// Nullable so that null marks an unread value; without a handle the cache gets (ChildrenStyle)0,
  /// which is ChildrenStyleNormal.
  /// </summary>
  private ChildrenStyle? _StorageItemChildrenStyle;
  public ChildrenStyle StorageItemChildrenStyle {
    get {
      if (_StorageItemChildrenStyle == null) _StorageItemChildrenStyle = (HasSwigHandle() ? childrenStyle() : (ChildrenStyle)0);
      return (ChildrenStyle)_StorageItemChildrenStyle;
    }
    set {
      _StorageItemChildrenStyle = value;
    }
  }
  /// <summary>
  /// Without a handle the fallback (SpecialFolder)0 is SpecialFolderNo.
  /// </summary>
  private SpecialFolder? _StorageItemSpecialFolder;
  public SpecialFolder StorageItemSpecialFolder {
    get {
      if (_StorageItemSpecialFolder == null) _StorageItemSpecialFolder = (HasSwigHandle() ? specialFolder() : (SpecialFolder)0);
      return (SpecialFolder)_StorageItemSpecialFolder;
    }
    set {
      _StorageItemSpecialFolder = value;
    }
  }
  /// <summary>
  /// Without a handle the fallback (FSType)0 is FSTypeUnknown.
  /// </summary>
  private FSType? _StorageItemFSType;
  public FSType StorageItemFSType {
    get {
      if (_StorageItemFSType == null) _StorageItemFSType = (HasSwigHandle() ? fsType() : (FSType)0);
      return (FSType)_StorageItemFSType;
    }
    set {
      _StorageItemFSType = value;
    }
  }
  /// <summary>
  /// Without a handle the fallback (FSPartition)0 is FSPartitionDefault.
  /// </summary>
  private FSPartition? _StorageItemFSPartition;
  public FSPartition StorageItemFSPartition {
    get {
      if (_StorageItemFSPartition == null) _StorageItemFSPartition = (HasSwigHandle() ? fsPartition() : (FSPartition)0);
      return (FSPartition)_StorageItemFSPartition;
    }
    set {
      _StorageItemFSPartition = value;
    }
  }
  /// <summary>
  /// Unlike the value caches, a null native result leaves _Device null, so each get repeats
  /// device() and builds a new non-owning wrapper until a device is found.
  /// </summary>
  private Device _Device;
  public Device Device {
    get {
      if (_Device == null) _Device = (HasSwigHandle() ? device() : null);
      return _Device;
    }
    set {
      _Device = value;
    }
  }
  private string _AppBundleID;
  public string AppBundleID {
    get {
      if (_AppBundleID == null) _AppBundleID = (HasSwigHandle() ? appBundleID() : "n/a")??"";
      return _AppBundleID;
    }
    set {
      _AppBundleID = value;
    }
  }
  private string _Path;
  public string Path {
    get {
      if (_Path == null) _Path = (HasSwigHandle() ? path() : "n/a")??"";
      return _Path;
    }
    // Only the cached string changes; the native path stays as it was, and path(string) is the
    // call that writes it.
    set {
      _Path = value;
    }
  }
  private string _RealPath;
  public string RealPath {
    get {
      if (_RealPath == null) _RealPath = (HasSwigHandle() ? realPath() : "n/a")??"";
      return _RealPath;
    }
    set {
      _RealPath = value;
    }
  }
  private string _Name;
  public string Name {
    get {
      if (_Name == null) _Name = (HasSwigHandle() ? name() : "n/a")??"";
      return _Name;
    }
    set {
      _Name = value;
    }
  }
  private string _Extension;
  public string Extension {
    get {
      if (_Extension == null) _Extension = (HasSwigHandle() ? extension() : "n/a")??"";
      return _Extension;
    }
    set {
      _Extension = value;
    }
  }
  private string _IconPath;
  public string IconPath {
    get {
      if (_IconPath == null) _IconPath = (HasSwigHandle() ? iconPath() : "n/a")??"";
      return _IconPath;
    }
    set {
      _IconPath = value;
    }
  }
  /// <summary>
  /// Without a handle the fallback (Kind)0 is KindUnknown.
  /// </summary>
  private Kind? _StorageItemKind;
  public Kind StorageItemKind {
    get {
      if (_StorageItemKind == null) _StorageItemKind = (HasSwigHandle() ? kind() : (Kind)0);
      return (Kind)_StorageItemKind;
    }
    set {
      _StorageItemKind = value;
    }
  }
  private ulong? _Size;
  public ulong Size {
    get {
      // A real size of 0 and the no-handle fallback look the same; either way the value is cached
      // and not read again unless the setter assigns to it.
      if (_Size == null) _Size = (HasSwigHandle() ? size() : 0);
      return (ulong)_Size;
    }
    set {
      _Size = value;
    }
  }
  private ulong? _Blocks;
  public ulong Blocks {
    get {
      if (_Blocks == null) _Blocks = (HasSwigHandle() ? blocks() : 0);
      return (ulong)_Blocks;
    }
    set {
      _Blocks = value;
    }
  }
  private ulong? _Level;
  public ulong Level {
    get {
      // level() returns a uint that is widened into this ulong cache; a value above uint.MaxValue
      // set here stays in the cache and never reaches level(uint).
      if (_Level == null) _Level = (HasSwigHandle() ? level() : 0);
      return (ulong)_Level;
    }
    set {
      _Level = value;
    }
  }
  /// <summary>
  /// No nullable here: a default System.DateTime is in year 1, so a year below 2 marks a value not
  /// yet read.
  /// </summary>
  private System.DateTime _ModificationTime;
  public System.DateTime ModificationTime {
    get {
      // If the converted time itself falls in year 1, this test stays true and the native read
      // repeats on every get.
      if (_ModificationTime.Year < 2) {
        if (HasSwigHandle()) {
          try {
            _ModificationTime = DateTime.SystemDateTimeFromUnixTimestamp(modificationTime());
          } catch {
            _ModificationTime = DateTime.SystemDateTimeFromUnixTimestamp(0);
          }          
        }
        else {
            _ModificationTime = DateTime.SystemDateTimeFromUnixTimestamp(0);
        }
      }
      return _ModificationTime;
    }
  }
  /// <summary>
  /// Holds only the last value read; the getter calls modificationTime() on every access rather
  /// than caching, and has no setter.
  /// </summary>
  private long _ModificationTimestamp;
  public long ModificationTimestamp {
    get {
        if (HasSwigHandle()) {
          try {
            _ModificationTimestamp = modificationTime();
          } catch {
            _ModificationTimestamp = 0;
          }          
        }
        else {
            _ModificationTimestamp = 0;
        }
      return _ModificationTimestamp;
    }
  }
  /// <summary>
  /// Same scheme as ModificationTime: cached after the first read unless the result falls below
  /// year 2, with timestamp 0 on failure or without a handle.
  /// </summary>
  private System.DateTime _CreationTime;
  public System.DateTime CreationTime {
    get {
      if (_CreationTime.Year < 2) {
        if (HasSwigHandle()) {
          try {
            _CreationTime = DateTime.SystemDateTimeFromUnixTimestamp(creationTime());
          } catch {
            _CreationTime = DateTime.SystemDateTimeFromUnixTimestamp(0);
          }          
        }
        else {
            _CreationTime = DateTime.SystemDateTimeFromUnixTimestamp(0);
        }
      }
      return _CreationTime;
    }
  }
  /// <summary>
  /// Readable, Writable and Editable default to false without a handle; their setters change only
  /// the cache, not the flag that readable(bool) and the others write natively.
  /// </summary>
  private bool? _Readable;
  public bool Readable {
    get {
      if (_Readable == null) _Readable = HasSwigHandle() ? readable() : false;
      return (bool)_Readable;
    }
    set {
      _Readable = value;
    }
  }
  private bool? _Writable;
  public bool Writable {
    get {
      if (_Writable == null) _Writable = HasSwigHandle() ? writable() : false;
      return (bool)_Writable;
    }
    set {
      _Writable = value;
    }
  }
  private bool? _Editable;
  public bool Editable {
    get {
      if (_Editable == null) _Editable = HasSwigHandle() ? editable() : false;
      return (bool)_Editable;
    }
    set {
      _Editable = value;
    }
  }
  /// <summary>
  /// Not cached: each get makes a new native call, unlike the properties above; without a handle it
  /// is false. IsDirectory, IsRegularFile and IsSymLink work the same way.
  /// </summary>
  public bool Exists {
    get {
      if (!HasSwigHandle()) return false;
      return exists();
    }
  }
  public bool IsDirectory {
    get {
      if (!HasSwigHandle()) return false;
      return isDirectory();
    }
  }
  public bool IsRegularFile {
    get {
      if (!HasSwigHandle()) return false;
      return isRegularFile();
    }
  }
  public bool IsSymLink {
    get {
      if (!HasSwigHandle()) return false;
      return isSymlink();
    }
  }
  private string _Url;
  public string Url {
    get {
      if (_Url == null) _Url = (HasSwigHandle() ? url() : "n/a")??"";
      return _Url;
    }
    set {
      _Url = value;
    }
  }

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the base receives the pointer
  /// converted by StorageItem_SWIGUpcast while swigCPtr keeps the one passed in.
  /// </summary>
  internal StorageItem(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.StorageItem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null item be passed to native setters such as parentStorageItem(StorageItem), which
  /// then receive a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(StorageItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }  

  /// <summary>
  /// Runs Dispose when the collector reclaims an item that was never disposed, so owned native
  /// memory is still freed.
  /// </summary>
  ~StorageItem() {
    Dispose();
  }  

  public override void Dispose() {
    // Locked so a finalizer and an explicit Dispose cannot both delete. swigCMemOwn is cleared
    // before delete_StorageItem and the handle zeroed after, so a repeated call skips deletion and
    // only reaches base.Dispose again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StorageItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Stops the finalizer from running Dispose a second time after an explicit call.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Static and uncached: each get fetches the string from the native side again.
  /// </summary>
  public static string NotificationStorageItemUpdate {
    get {
      string ret = NORSANEXToolKitPINVOKE.StorageItem_NotificationStorageItemUpdate_get();
      return ret;
    } 
  }

  public SpecialFolder specialFolder() {
    SpecialFolder ret = (SpecialFolder)NORSANEXToolKitPINVOKE.StorageItem_specialFolder__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Writes to the native object only; if StorageItemSpecialFolder was already read, its cache
  /// keeps the old value. The other enum, number and bool setters behave the same.
  /// </summary>
  public void specialFolder(SpecialFolder value) {
    NORSANEXToolKitPINVOKE.StorageItem_specialFolder__SWIG_1(swigCPtr, (int)value);
  }

  public FSType fsType() {
    FSType ret = (FSType)NORSANEXToolKitPINVOKE.StorageItem_fsType__SWIG_0(swigCPtr);
    return ret;
  }

  public void fsType(FSType value) {
    NORSANEXToolKitPINVOKE.StorageItem_fsType__SWIG_1(swigCPtr, (int)value);
  }

  public FSPartition fsPartition() {
    FSPartition ret = (FSPartition)NORSANEXToolKitPINVOKE.StorageItem_fsPartition__SWIG_0(swigCPtr);
    return ret;
  }

  public void fsPartition(FSPartition value) {
    NORSANEXToolKitPINVOKE.StorageItem_fsPartition__SWIG_1(swigCPtr, (int)value);
  }

  public ChildrenStyle childrenStyle() {
    ChildrenStyle ret = (ChildrenStyle)NORSANEXToolKitPINVOKE.StorageItem_childrenStyle__SWIG_0(swigCPtr);
    return ret;
  }

  public void childrenStyle(ChildrenStyle value) {
    NORSANEXToolKitPINVOKE.StorageItem_childrenStyle__SWIG_1(swigCPtr, (int)value);
  }

  /// <summary>
  /// Each call builds a new wrapper that does not own the pointer, so disposing it leaves the
  /// native parent alive; a zero pointer gives null.
  /// </summary>
  public StorageItem parentStorageItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_parentStorageItem__SWIG_0(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public void parentStorageItem(StorageItem value) {
    NORSANEXToolKitPINVOKE.StorageItem_parentStorageItem__SWIG_1(swigCPtr, StorageItem.getCPtr(value));
  }

  public StorageItem linkTargetItem() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_linkTargetItem__SWIG_0(swigCPtr);
    StorageItem ret = (cPtr == IntPtr.Zero) ? null : new StorageItem(cPtr, false);
    return ret;
  }

  public void linkTargetItem(StorageItem value) {
    NORSANEXToolKitPINVOKE.StorageItem_linkTargetItem__SWIG_1(swigCPtr, StorageItem.getCPtr(value));
  }

  /// <summary>
  /// Non-owning like parentStorageItem(), and null when the native side returns a zero pointer.
  /// </summary>
  public StorageItemFileHandle fileHandle() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_fileHandle(swigCPtr);
    StorageItemFileHandle ret = (cPtr == IntPtr.Zero) ? null : new StorageItemFileHandle(cPtr, false);
    return ret;
  }

  public Device device() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_device__SWIG_0(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    return ret;
  }

  public void device(Device value) {
    NORSANEXToolKitPINVOKE.StorageItem_device__SWIG_1(swigCPtr, Device.getCPtr(value));
  }

  public string appBundleID() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_appBundleID__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// After the native call, an exception left pending by the native side is retrieved and thrown
  /// here, so a failed set surfaces as a C# exception.
  /// </summary>
  public void appBundleID(string value) {
    NORSANEXToolKitPINVOKE.StorageItem_appBundleID__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string rootPath() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_rootPath__SWIG_0(swigCPtr);
    return ret;
  }

  public void rootPath(string value) {
    NORSANEXToolKitPINVOKE.StorageItem_rootPath__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string absolutePath() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_absolutePath__SWIG_0(swigCPtr);
    return ret;
  }

  public void absolutePath(string value) {
    NORSANEXToolKitPINVOKE.StorageItem_absolutePath__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string path() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_path__SWIG_0(swigCPtr);
    return ret;
  }

  public void path(string value) {
    NORSANEXToolKitPINVOKE.StorageItem_path__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string name() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_name__SWIG_0(swigCPtr);
    return ret;
  }

  public void name(string value) {
    NORSANEXToolKitPINVOKE.StorageItem_name__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string iconPath() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_iconPath__SWIG_0(swigCPtr);
    return ret;
  }

  public void iconPath(string value) {
    NORSANEXToolKitPINVOKE.StorageItem_iconPath__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public string thumbnailPath() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_thumbnailPath__SWIG_0(swigCPtr);
    return ret;
  }

  public void thumbnailPath(string value) {
    NORSANEXToolKitPINVOKE.StorageItem_thumbnailPath__SWIG_1(swigCPtr, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public Kind kind() {
    Kind ret = (Kind)NORSANEXToolKitPINVOKE.StorageItem_kind__SWIG_0(swigCPtr);
    return ret;
  }

  public void kind(Kind value) {
    NORSANEXToolKitPINVOKE.StorageItem_kind__SWIG_1(swigCPtr, (int)value);
  }

  /// <summary>
  /// No cached property wraps this count; every call goes to the native side.
  /// </summary>
  public ulong totalChildren() {
    ulong ret = NORSANEXToolKitPINVOKE.StorageItem_totalChildren__SWIG_0(swigCPtr);
    return ret;
  }

  public void totalChildren(ulong value) {
    NORSANEXToolKitPINVOKE.StorageItem_totalChildren__SWIG_1(swigCPtr, value);
  }

  public ulong size() {
    ulong ret = NORSANEXToolKitPINVOKE.StorageItem_size__SWIG_0(swigCPtr);
    return ret;
  }

  public void size(ulong value) {
    NORSANEXToolKitPINVOKE.StorageItem_size__SWIG_1(swigCPtr, value);
  }

  public ulong blocks() {
    ulong ret = NORSANEXToolKitPINVOKE.StorageItem_blocks__SWIG_0(swigCPtr);
    return ret;
  }

  public void blocks(ulong value) {
    NORSANEXToolKitPINVOKE.StorageItem_blocks__SWIG_1(swigCPtr, value);
  }

  public uint level() {
    uint ret = NORSANEXToolKitPINVOKE.StorageItem_level__SWIG_0(swigCPtr);
    return ret;
  }

  public void level(uint value) {
    NORSANEXToolKitPINVOKE.StorageItem_level__SWIG_1(swigCPtr, value);
  }

  /// <summary>
  /// The raw timestamp that ModificationTime converts and ModificationTimestamp returns unchanged.
  /// </summary>
  public long modificationTime() {
    long ret = NORSANEXToolKitPINVOKE.StorageItem_modificationTime__SWIG_0(swigCPtr);
    return ret;
  }

  public void modificationTime(long value) {
    NORSANEXToolKitPINVOKE.StorageItem_modificationTime__SWIG_1(swigCPtr, value);
  }

  public long creationTime() {
    long ret = NORSANEXToolKitPINVOKE.StorageItem_creationTime__SWIG_0(swigCPtr);
    return ret;
  }

  public void creationTime(long value) {
    NORSANEXToolKitPINVOKE.StorageItem_creationTime__SWIG_1(swigCPtr, value);
  }

  public bool writable() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_writable__SWIG_0(swigCPtr);
    return ret;
  }

  public void writable(bool value) {
    NORSANEXToolKitPINVOKE.StorageItem_writable__SWIG_1(swigCPtr, value);
  }

  public bool readable() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_readable__SWIG_0(swigCPtr);
    return ret;
  }

  public void readable(bool value) {
    NORSANEXToolKitPINVOKE.StorageItem_readable__SWIG_1(swigCPtr, value);
  }

  public bool editable() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_editable__SWIG_0(swigCPtr);
    return ret;
  }

  public void editable(bool value) {
    NORSANEXToolKitPINVOKE.StorageItem_editable__SWIG_1(swigCPtr, value);
  }

  public bool rootPathForApps() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_rootPathForApps(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Owning constructor: Dispose deletes the new native item. The pending-exception check runs
  /// after the chained constructor, so a native failure throws from here.
  /// </summary>
  public StorageItem(string url) : this(NORSANEXToolKitPINVOKE.new_StorageItem__SWIG_0(url), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owning like the url constructor, but with no pending-exception check after the native call.
  /// </summary>
  public StorageItem(Device device) : this(NORSANEXToolKitPINVOKE.new_StorageItem__SWIG_1(NORSANEX.Device.getCPtr(device)), true) {
  }

  /// <summary>
  /// Owning, with the manager's pointer and the path passed together; a pending native exception is
  /// thrown after construction.
  /// </summary>
  public StorageItem(iOSFSManager iOSFSManager, string path) : this(NORSANEXToolKitPINVOKE.new_StorageItem__SWIG_2(NORSANEX.iOSFSManager.getCPtr(iOSFSManager), path), true) {
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool loadingInProgress() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_loadingInProgress(swigCPtr);
    return ret;
  }

  public void clearChildren() {
    NORSANEXToolKitPINVOKE.StorageItem_clearChildren(swigCPtr);
  }

  public void clearData() {
    NORSANEXToolKitPINVOKE.StorageItem_clearData(swigCPtr);
  }

  public void stopLoading() {
    NORSANEXToolKitPINVOKE.StorageItem_stopLoading(swigCPtr);
  }

  /// <summary>
  /// The returned vector owns its native memory (true), unlike the single-item getters that return
  /// non-owning wrappers.
  /// </summary>
  public StorageItem_ObjectVector parents() {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageItem_parents(swigCPtr), true);
    return ret;
  }

  public StorageItem_ObjectVector children() {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageItem_children(swigCPtr), true);
    return ret;
  }

  public void getChildrenASync() {
    NORSANEXToolKitPINVOKE.StorageItem_getChildrenASync(swigCPtr);
  }

  public StorageItem_ObjectVector getChildrenSync(Error error) {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageItem_getChildrenSync__SWIG_0(swigCPtr, Error.getCPtr(error)), true);
    return ret;
  }

  /// <summary>
  /// Overload without an Error object; it calls a separate native entry point but also returns an
  /// owning vector.
  /// </summary>
  public StorageItem_ObjectVector getChildrenSync() {
    StorageItem_ObjectVector ret = new StorageItem_ObjectVector(NORSANEXToolKitPINVOKE.StorageItem_getChildrenSync__SWIG_1(swigCPtr), true);
    return ret;
  }

  public StorageManager storageManager() {
    IntPtr cPtr = NORSANEXToolKitPINVOKE.StorageItem_storageManager(swigCPtr);
    StorageManager ret = (cPtr == IntPtr.Zero) ? null : new StorageManager(cPtr, false);
    return ret;
  }

  public string udid() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_udid(swigCPtr);
    return ret;
  }

  public string url() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_url(swigCPtr);
    return ret;
  }

  public string realPath() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_realPath(swigCPtr);
    return ret;
  }

  public string extension() {
    string ret = NORSANEXToolKitPINVOKE.StorageItem_extension(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper around the native auto pointer, unlike storageManager(), whose
  /// wrapper does not own.
  /// </summary>
  public SWIGTYPE_p_NORSANEX__AutoPointerT_NORSANEX__FSManager_t fsManager() {
    SWIGTYPE_p_NORSANEX__AutoPointerT_NORSANEX__FSManager_t ret = new SWIGTYPE_p_NORSANEX__AutoPointerT_NORSANEX__FSManager_t(NORSANEXToolKitPINVOKE.StorageItem_fsManager(swigCPtr), true);
    return ret;
  }

  public iOSFSManager_AutoPointer iOSFSManager() {
    iOSFSManager_AutoPointer ret = new iOSFSManager_AutoPointer(NORSANEXToolKitPINVOKE.StorageItem_iOSFSManager(swigCPtr), true);
    return ret;
  }

  public LocalFSManager_AutoPointer localFSManager() {
    LocalFSManager_AutoPointer ret = new LocalFSManager_AutoPointer(NORSANEXToolKitPINVOKE.StorageItem_localFSManager(swigCPtr), true);
    return ret;
  }

  public ulong childrenSize() {
    ulong ret = NORSANEXToolKitPINVOKE.StorageItem_childrenSize(swigCPtr);
    return ret;
  }

  public bool exists() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_exists(swigCPtr);
    return ret;
  }

  public bool isDirectory() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_isDirectory(swigCPtr);
    return ret;
  }

  public bool isRegularFile() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_isRegularFile(swigCPtr);
    return ret;
  }

  public bool isSymlink() {
    bool ret = NORSANEXToolKitPINVOKE.StorageItem_isSymlink(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Values cross to the native side as plain ints in setters such as childrenStyle(ChildrenStyle),
  /// so these numbers are what the native side receives.
  /// </summary>
  public enum ChildrenStyle {
    ChildrenStyleNormal = 0,
    ChildrenStyleMedium = 1,
    ChildrenStyleLarge = 2,
    ChildrenStyleApp = 3
  }

  public enum FSPartition {
    FSPartitionDefault = 0,
    FSPartitionMobileMedia = 1,
    FSPartitionMobileRoot = 2,
    FSPartitionMobileApp = 3
  }

  public enum FSType {
    FSTypeUnknown = 0,
    FSTypeLocal = 1,
    FSTypeiOS = 2,
    FSTypeiPod = 3,
    FSTypeiCloud = 4
  }

  public enum Kind {
    KindUnknown = 0,
    KindFile = 1,
    KindDirectory = 2,
    KindSymlink = 3
  }

  /// <summary>
  /// Has no member for 0, so a default NotificationStatus holds no named value.
  /// </summary>
  public enum NotificationStatus {
    NotificationStatusDataUpdateStarted = 1,
    NotificationStatusDataUpdateInProgress = 2,
    NotificationStatusDataUpdateEnded = 3
  }

  /// <summary>
  /// SpecialFolderNo at 0 is what StorageItemSpecialFolder reports when no handle exists.
  /// </summary>
  public enum SpecialFolder {
    SpecialFolderNo = 0,
    SpecialFolderRoot = 1,
    SpecialFolderMedia = 2,
    SpecialFolderApps = 3,
    SpecialFolderApp = 4,
    SpecialFolderUSBKey = 5,
    SpecialFolderDCIM = 6,
    SpecialFolderPhotoDataSync = 7,
    SpecialFolderFileApp = 8,
    SpecialFolderPhotoStream = 9,
    SpecialFolderStorage = 10
  }

}

}
